/*
 * Represents one row of the purchase order details report and adds three display helpers on top of
 * its generated base: the item name with its description, the purchase order status as text, and
 * the currency code for CurrencyId. Rows are made only through the internal factories, either
 * empty or from a data reader.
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
    public class ReportPurchaseOrderDetails : GenReportPurchaseOrderDetails {


        #region security instance
        /// <summary>
        /// Hides the base class field, so this class has its own cached instance, created the first
        /// time SecurityInstance is read.
        /// </summary>
        protected new static ReportPurchaseOrderDetails securityInstance = null;
        public static new ReportPurchaseOrderDetails SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportPurchaseOrderDetails();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        internal static ReportPurchaseOrderDetails NewReportPurchaseOrderDetails() {
            return new ReportPurchaseOrderDetails();
        }

        /// <summary>
        /// Passes the reader through the protected constructor to the base unchanged.
        /// </summary>
        internal static ReportPurchaseOrderDetails GetReportPurchaseOrderDetails(NullableDataReader dr) {
            return new ReportPurchaseOrderDetails(dr);
        }
        #endregion

        #region constructor
        protected ReportPurchaseOrderDetails() {
            // require use of factory methods
        }

        protected ReportPurchaseOrderDetails(NullableDataReader dr) :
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
        /// Uses the purchase order status enum, not the sales one, so the text matches purchase
        /// order status values.
        /// </summary>
        public string StrOrderStatus {
            get {
                return EnumPurchaseOrderStatus.GetEnumDisplay(this.OrderStatus);
            }
        }

        /// <summary>
        /// Looked up in the shared currency cache on every read; the row stores no code of its own.
        /// </summary>
        public string StrCurrencyCode {
            get {
                return CurrencyCacheListManager.Instance.GetCurrencyCode(this.CurrencyId);
            }
        }

        #endregion

    }
}
