/*
 * Extends the generated purchase order import row with two values the importer needs, the resolved
 * product id and the flag that ties a row to the order above it. ImportPurchaseOrders reads both
 * to group rows into orders and lines. Defaults make the item quantity 1, and the Has methods
 * report whether any vendor or ship-to address cell was filled.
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
    public class ImpExpImportDataPurchaseOrder : GenImpExpImportDataPurchaseOrder
    {
        /// <summary>
        /// A ProdId of 0 tells the importer the row carries no order line.
        /// </summary>
        private int _ProdId;

        // this is a helper item. Not a field
        private bool _SameOrderAsAboveLine;

        public ImpExpImportDataPurchaseOrder()
        {
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();

            // A row with no quantity assigned orders one unit.
            base.ItemQuantity = 1;
        }

        public int ProdId
        {
            get { return _ProdId; }
            set { _ProdId = value; }
        }

        /// <summary>
        /// False makes the importer save the current order and start a new one from this row; true
        /// adds this row's line to the current order.
        /// </summary>
        public bool SameOrderAsAboveLine
        {
            get { return _SameOrderAsAboveLine; }
            set { _SameOrderAsAboveLine = value; }
        }

        /// <summary>
        /// True when any vendor address cell is non-empty; a cell containing only spaces counts as
        /// filled, because IsNullOrEmpty does not trim.
        /// </summary>
        public bool HasVendorAddress()
        {
            return string.IsNullOrEmpty(VendorAddress1) == false
                || string.IsNullOrEmpty(VendorAddress2) == false
                || string.IsNullOrEmpty(VendorCity) == false
                || string.IsNullOrEmpty(VendorState) == false
                || string.IsNullOrEmpty(VendorCountry) == false
                || string.IsNullOrEmpty(VendorPostalCode) == false
                || string.IsNullOrEmpty(VendorAddressRemarks) == false;
        }

        /// <summary>
        /// Unlike the vendor check, the ship-to company name alone is enough to count as an
        /// address.
        /// </summary>
        public bool HasShipToAddress()
        {
            return string.IsNullOrEmpty(ShipToCompanyName) == false
                || string.IsNullOrEmpty(ShipToAddress1) == false
                || string.IsNullOrEmpty(ShipToAddress2) == false
                || string.IsNullOrEmpty(ShipToCity) == false
                || string.IsNullOrEmpty(ShipToState) == false
                || string.IsNullOrEmpty(ShipToCountry) == false
                || string.IsNullOrEmpty(ShipToPostalCode) == false
                || string.IsNullOrEmpty(ShipToAddressRemarks) == false;
        }
	}
}
