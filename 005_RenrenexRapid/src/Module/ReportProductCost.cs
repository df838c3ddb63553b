/*
 * Represents one row of the product cost report and adds two display helpers on top of its
 * generated base: the item name joined with its description, and the currency code for the row's
 * CurrencyId. Rows come only from the internal factories, either empty or read from a data reader.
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
    public class ReportProductCost : GenReportProductCost {


        #region security instance
        /// <summary>
        /// Hides the base field, so this class has its own cached instance, created the first time
        /// SecurityInstance is read.
        /// </summary>
        protected new static ReportProductCost securityInstance = null;
        public static new ReportProductCost SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportProductCost();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        internal static ReportProductCost NewReportProductCost() {
            return new ReportProductCost();
        }

        internal static ReportProductCost GetReportProductCost(NullableDataReader dr) {
            return new ReportProductCost(dr);
        }
        #endregion

        #region constructor
        protected ReportProductCost() {
            // require use of factory methods
        }

        /// <summary>
        /// Hands the reader to the base constructor unchanged.
        /// </summary>
        protected ReportProductCost(NullableDataReader dr) :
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
        /// Looks the code up in the shared currency cache on every read, so the row stores no code
        /// of its own.
        /// </summary>
        public string StrCurrencyCode {
            get {
                return CurrencyCacheListManager.Instance.GetCurrencyCode(this.CurrencyId);
            }
        }

        #endregion

    }
}
