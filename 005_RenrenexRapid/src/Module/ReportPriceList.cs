/*
 * Represents one row of the price list report and adds display-ready properties on top of its
 * generated base: the item name combined with its description, and the discounted price formatted
 * in the default foreign currency. Rows are created through internal factories, either empty or
 * from a data reader.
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
    public class ReportPriceList : GenReportPriceList {


        #region security instance
        /// <summary>
        /// Hidden with new, so this class has its own cached instance, created the first time
        /// SecurityInstance is read.
        /// </summary>
        protected new static ReportPriceList securityInstance = null;
        public static new ReportPriceList SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportPriceList();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        internal static ReportPriceList NewReportPriceList() {
            return new ReportPriceList();
        }

        /// <summary>
        /// Passes the reader to the protected constructor; this class reads no columns itself.
        /// </summary>
        internal static ReportPriceList GetReportPriceList(NullableDataReader dr) {
            return new ReportPriceList(dr);
        }
        #endregion

        #region constructor
        protected ReportPriceList() {
            // require use of factory methods
        }

        protected ReportPriceList(NullableDataReader dr) :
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
        /// Overrides the base text. It rounds and formats the backing field using the currency id
        /// from GetDefaultForeignCurrencyId, and recomputes the value on every read.
        /// </summary>
        public override string StrCuFDiscountedPrice {
            get {
                return StringUtil.GetCurrencyFigureAndRound(this.GetDefaultForeignCurrencyId(), _CuFDiscountedPrice);
            }
        }

        #endregion

    }
}
