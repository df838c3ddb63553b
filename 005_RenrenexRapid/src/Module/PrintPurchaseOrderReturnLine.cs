/*
 * Wraps a purchase order return line for printing, with formatted tax code, discount and quantity
 * text. Amount formatting uses the currency of the line's grandparent object, read on every call
 * rather than stored.
 */
#region Using Directives

using System;
using System.Data.SqlClient;
using System.Data.Common;

using Csla;
using Csla.Validation;


using Renrenex.Rapid.Base;

#endregion
namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class PrintPurchaseOrderReturnLine : GenPrintPurchaseOrderReturnLine
    {
        #region Override Parent Properties

        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }

        #endregion

        #region Constructor

        public PrintPurchaseOrderReturnLine(PurchaseOrderReturnLine o) : base(o) { }

        public PrintPurchaseOrderReturnLine() { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Looks the tax code up by id in the shared cache on each read.
        /// </summary>
        public string StrItemTaxCodeName { get { return ItemTaxCodeCacheListManager.Instance.GetItemTaxCodeCode(_ItemTaxCodeId); } }

        public override string StrDiscount
        {
            get
            {
                // Renders the discount as a percent or as a fixed amount according to
                // DiscountIsPercent; a fixed amount is tied to the grandparent's currency.
                return new PercentOrFixedAmountStruct(Discount, DiscountIsPercent).ToString(GetDefaultForeignCurrencyId(), true);
            }
        }

        public string StrQuantityStruct
        {
            get
            {
                return (new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom)).ToString();
            }
        }

        #endregion
    }
}
