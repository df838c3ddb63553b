/*
 * Singleton option for a product description update that applies to all customers and vendors; it
 * gives InformationUpdatedBase a fixed display text and a preference key base.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;

    public class ProductInformationUpdatedProductDescriptionFromPurchasing : InformationUpdatedBase
    {
        #region Constructors

        /// <summary>
        /// Created once when the type is initialised, and the private constructor keeps this the
        /// only instance.
        /// </summary>
        private static readonly ProductInformationUpdatedProductDescriptionFromPurchasing _Instance = new ProductInformationUpdatedProductDescriptionFromPurchasing();

        private ProductInformationUpdatedProductDescriptionFromPurchasing() { }

        public static ProductInformationUpdatedProductDescriptionFromPurchasing Instance
        {
            get { return ProductInformationUpdatedProductDescriptionFromPurchasing._Instance; }
        }

        #endregion

        public override string DisplayText
        {
            // Returned as is, without going through LanguageHelper as the vendor options do.
            get { return "Product Description (for all customers / vendors)"; }
        }

        protected override string PreferenceAttributeKeyBase
        {
            get { return "purchaseorder.updateproduct.description"; }
        }

    }
}
