/*
 * One row of the sales order profit report, created empty or from a data reader through the
 * internal factory methods. It adds the order status display text and the billing and shipping
 * addresses, each formatted by StringUtil.GetFormattedAddress and joined with newlines into a
 * single string.
 */
using System;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Xml.Serialization;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesOrderProfit : GenReportSalesOrderProfit
    {
        protected static ReportSalesOrderProfit securityInstance;
        /// <summary>
        /// Hides the base SecurityInstance with an instance of this type, made lazily on the first
        /// read and reused for every later read.
        /// </summary>
        public static new ReportSalesOrderProfit SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new ReportSalesOrderProfit();
                return securityInstance;
            }
        }

        internal new static ReportSalesOrderProfit NewReportSalesOrderProfit()
        {
            return new ReportSalesOrderProfit();
        }
        internal new static ReportSalesOrderProfit GetReportSalesOrderProfit(NullableDataReader dr)
        {
            return new ReportSalesOrderProfit(dr);
        }

        protected ReportSalesOrderProfit()
        {
        }
        /// <summary>
        /// This class reads nothing from the reader itself; it hands the reader unchanged to the
        /// base constructor.
        /// </summary>
        protected ReportSalesOrderProfit(NullableDataReader dr)
            : base(dr)
        {
        }

        public string StrOrderStatus
        {
            get { return EnumSalesOrderStatus.GetEnumDisplay(this.OrderStatus); }
        }
        public System.String BillingAddress
        {
            get
            {
                string[] lines = StringUtil.GetFormattedAddress(new AddressStruct(this.BillingAddress1, this.BillingAddress2, this.BillingCity, this.BillingState, base.BillingCountry, this.BillingPostalCode, this.BillingAddressRemarks, this.BillingAddressType));
                // Lines are separated by a bare newline with none at the end.
                return string.Join("\n", lines);
            }
        }
        public System.String ShippingAddress
        {
            get
            {
                string[] lines = StringUtil.GetFormattedAddress(new AddressStruct(this.ShippingAddress1, this.ShippingAddress2, this.ShippingCity, this.ShippingState, base.ShippingCountry, this.ShippingPostalCode, this.ShippingAddressRemarks, this.ShippingAddressType));
                return string.Join("\n", lines);
            }
        }
    }
}
