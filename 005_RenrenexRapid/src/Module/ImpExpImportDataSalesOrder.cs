/*
 * Extends the generated sales order import row with the resolved product id and the flag linking a
 * row to the order above it, both read by ImportSalesOrders to group rows into orders and lines.
 * The item quantity defaults to 1, and the Has methods tell the importer whether any billing or
 * shipping cell was filled, which drives the shipping-from-billing fallback.
 */
namespace Renrenex.Rapid.Module
{
	using System.Xml.Serialization;

    using Csla;
    using Renrenex.Rapid.Base;
	/// <summary>
	/// A component-based class which inherits
	/// from a generated class.
	/// </summary>
	/// <remarks>
	/// If you add code to any of the pregenerated code, must
    /// delete IT/Renrenex/temp/__gen.update before running
    /// the generator again, or else your changes will be 
    /// overwritten
	/// </remarks>
	public class ImpExpImportDataSalesOrder : GenImpExpImportDataSalesOrder
	{
        /// <summary>
        /// A ProdId of 0 means the row adds no order line.
        /// </summary>
        private int _ProdId;
        //Helper object

        private bool _SameOrderAsAboveLine;

		public ImpExpImportDataSalesOrder()
		{
		}

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();

            // Rows with no quantity assigned default to one unit.
            base.ItemQuantity = 1;
        }

        public int ProdId
        {
            get { return _ProdId; }
            set { _ProdId = value; }
        }

        /// <summary>
        /// False starts a new order with this row's header cells; true appends this row's line to
        /// the order above.
        /// </summary>
        public bool SameOrderAsAboveLine
        {
            get { return _SameOrderAsAboveLine; }
            set { _SameOrderAsAboveLine = value; }
        }

        /// <summary>
        /// True when any billing cell is non-empty; a cell containing only spaces counts as filled.
        /// </summary>
        public bool HasBillingAddress()
        {
            return string.IsNullOrEmpty(BillingAddress1) == false
                || string.IsNullOrEmpty(BillingAddress2) == false
                || string.IsNullOrEmpty(BillingCity) == false
                || string.IsNullOrEmpty(BillingState) == false
                || string.IsNullOrEmpty(BillingCountry) == false
                || string.IsNullOrEmpty(BillingPostalCode) == false
                || string.IsNullOrEmpty(BillingAddressRemarks) == false;
        }

        /// <summary>
        /// The company name counts here, so a row with only a ship-to company name suppresses the
        /// billing fallback and leaves the other shipping fields blank.
        /// </summary>
        public bool HasShippingAddress()
        {
            return string.IsNullOrEmpty(ShipToCompanyName) == false
                || string.IsNullOrEmpty(ShippingAddress1) == false
                || string.IsNullOrEmpty(ShippingAddress2) == false
                || string.IsNullOrEmpty(ShippingCity) == false
                || string.IsNullOrEmpty(ShippingState) == false
                || string.IsNullOrEmpty(ShippingCountry) == false
                || string.IsNullOrEmpty(ShippingPostalCode) == false
                || string.IsNullOrEmpty(ShippingAddressRemarks) == false;
        }
	}
}
