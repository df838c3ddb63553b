/*
 * Wraps a purchase order payment line for printing, adding formatted text properties built from
 * the base line's values. The currency for amounts comes from the line's grandparent object.
 * Discount and quantity text are produced on each read by formatting structs rather than stored.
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
    public class PrintPurchaseOrderPaymentLine : GenPrintPurchaseOrderPaymentLine
    {
        #region Override Parent Properties

        /// <summary>
        /// The currency is read through the line's parent's parent, so a fixed discount prints in
        /// the grandparent's currency.
        /// </summary>
        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }

        #endregion

        #region Constructor

        public PrintPurchaseOrderPaymentLine(PurchaseOrderPaymentLine o) : base(o) { }

        public PrintPurchaseOrderPaymentLine() { }

        #endregion

        #region Public Properties

        public string StrItemTaxCodeName { get { return ItemTaxCodeCacheListManager.Instance.GetItemTaxCodeCode(_ItemTaxCodeId); } }

        /// <summary>
        /// Writes the backing field directly, so later StrQuantityStruct reads pick up the new
        /// display quantity.
        /// </summary>
        public void SetQuantityDisplay(decimal? value)
        {
            _QuantityDisplay = value;
        }

        public override string StrDiscount
        {
            get
            {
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
