/*
 * One row of the sales order payment report, built either empty or from a data reader through the
 * internal factory methods. On top of the inherited columns it adds display text for the order
 * status and a count of days until the due date, which is blank once nothing is owed. It also
 * joins the billing and shipping addresses into multi-line strings.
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
    public class ReportSalesOrderPayment : GenReportSalesOrderPayment
    {
        protected static ReportSalesOrderPayment securityInstance;
        public static new ReportSalesOrderPayment SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new ReportSalesOrderPayment();
                return securityInstance;
            }
        }

        internal new static ReportSalesOrderPayment NewReportSalesOrderPayment()
        {
            return new ReportSalesOrderPayment();
        }
        internal new static ReportSalesOrderPayment GetReportSalesOrderPayment(NullableDataReader dr)
        {
            return new ReportSalesOrderPayment(dr);
        }

        protected ReportSalesOrderPayment()
        {
        }
        protected ReportSalesOrderPayment(NullableDataReader dr)
            : base(dr)
        {
        }

        public string StrOrderStatus
        {
            get { return EnumSalesOrderStatus.GetEnumDisplay(this.OrderStatus); }
        }
        /// <summary>
        /// Whole days from today to the due date: a due date five days ahead gives 5, and one two
        /// days past gives -2. It is null when there is no due date or an empty one, and when
        /// NnCuHBalance is zero or negative.
        /// </summary>
        protected int? DaysRemaining
        {
            get
            {
                if (DueDate == null || DueDate.Value.IsEmpty)
                    return null;
                if (this.NnCuHBalance <= 0m)
                    return null;
                System.TimeSpan d = DueDate.Value.Date.Subtract(System.DateTime.Today);
                return d.Days;
            }
        }
        public string StrDaysRemaining
        {
            get
            {
                // A null from DaysRemaining shows as an empty string, so rows without a due date
                // or without a positive balance print nothing here.
                if (DaysRemaining == null)
                    return "";
                return DaysRemaining.ToString();
            }
        }

        public System.String BillingAddress
        {
            get
            {
                string[] lines = StringUtil.GetFormattedAddress(new AddressStruct(this.BillingAddress1, this.BillingAddress2, this.BillingCity, this.BillingState, base.BillingCountry, this.BillingPostalCode, this.BillingAddressRemarks, this.BillingAddressType));
                // Lines are separated by a bare newline with none at the end, and an empty array
                // from the formatter gives an empty string.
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
