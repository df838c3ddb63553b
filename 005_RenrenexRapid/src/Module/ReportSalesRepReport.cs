/*
 * One row of the sales rep report, created empty or from a data reader through the internal
 * factory methods. Its order status is turned into display text by
 * EnumSalesOrderStatus.GetEnumDisplay.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Xml.Serialization;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesRepReport : GenReportSalesRepReport
    {
        protected static ReportSalesRepReport securityInstance;
        /// <summary>
        /// Hides the base SecurityInstance with a lazily built instance of this type, which is
        /// shared by every later read.
        /// </summary>
        public static new ReportSalesRepReport SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new ReportSalesRepReport();
                return securityInstance;
            }
        }

        internal new static ReportSalesRepReport NewReportSalesRepReport()
        {
            return new ReportSalesRepReport();
        }
        internal new static ReportSalesRepReport GetReportSalesRepReport(NullableDataReader dr)
        {
            return new ReportSalesRepReport(dr);
        }

        protected ReportSalesRepReport()
        {
        }
        /// <summary>
        /// The reader is passed unchanged to the base constructor.
        /// </summary>
        protected ReportSalesRepReport(NullableDataReader dr)
            : base(dr)
        {
        }

        public string StrOrderStatus
        {
            get { return EnumSalesOrderStatus.GetEnumDisplay(this.OrderStatus); }
        }
    }
}
