/*
 * Represents one row of the product-by-customer report and adds display helpers on top of its
 * generated base: the item name with its description, and the sales order status shown as text.
 * Rows are created only through the internal factories, either empty or from a data reader.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Csla.Security;
using Csla.Validation;
using System.Security.Principal;
using System.Reflection;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable()]
    public class ReportProductCustomerReport : GenReportProductCustomerReport {


        #region security instance
        /// <summary>
        /// Hides the base field with new, so this class has its own cached instance, built the
        /// first time it is read.
        /// </summary>
        protected new static ReportProductCustomerReport securityInstance = null;
        public static new ReportProductCustomerReport SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportProductCustomerReport();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        internal static ReportProductCustomerReport NewReportProductCustomerReport() {
            return new ReportProductCustomerReport();
        }

        /// <summary>
        /// Passes the reader to the protected constructor, which hands it to the base unchanged.
        /// </summary>
        internal static ReportProductCustomerReport GetReportProductCustomerReport(NullableDataReader dr) {
            return new ReportProductCustomerReport(dr);
        }
        #endregion

        #region constructor
        protected ReportProductCustomerReport() {
            // require use of factory methods
        }

        protected ReportProductCustomerReport(NullableDataReader dr) :
            base(dr) {

        }
        #endregion

        #region new hand coded properties UI formatting
        public string ItemNameDescription {
            get {
                return StringUtil.GetItemNameDescription(this.ItemName, this.ItemDescription);
            }
        }

        /// <summary>
        /// Uses the sales order status enum to turn OrderStatus into display text, recomputed on
        /// each read.
        /// </summary>
        public string StrOrderStatus {
            get {
                return EnumSalesOrderStatus.GetEnumDisplay(this.OrderStatus);
            }
        }

        #endregion

    }
}
