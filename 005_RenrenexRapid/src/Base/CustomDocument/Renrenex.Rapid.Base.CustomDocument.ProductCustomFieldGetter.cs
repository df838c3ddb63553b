/*
 * Turns one row of a business object into the text of a product property. A delegate gives the
 * product id for the row, the product is looked up in the shared item cache, and the property
 * named by CustomFieldName is read by reflection.
 */
using System.Reflection;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base.CustomDocument
{
    public class ProductCustomFieldGetter
    {
        public string CustomFieldName { get; set; }
        public GetProdIdDelegate ProdIdGetter { get; set; }


        public ProductCustomFieldGetter(string customFieldName, GetProdIdDelegate prodIdGetter)
        {
            this.CustomFieldName = customFieldName;
            this.ProdIdGetter = prodIdGetter;
        }

        /// <summary>
        /// A missing id, product or property, or a null value, gives an empty string rather than an
        /// error.
        /// </summary>
        public string GetColumnValue(object bo, int rowNumber)
        {
            var productId = ProdIdGetter(bo, rowNumber);

            if (!productId.HasValue)
                return "";

            var product = ItemCacheListManager.Instance.GetObject(productId.Value);

            if (product == null)
                return "";

            PropertyInfo propertyInfo = product.GetType().GetProperty(CustomFieldName);
            if (propertyInfo == null)
            {
                return "";
            }

            var value = propertyInfo.GetValue(product, null);

            return value == null ? "" : value.ToString();
        }
    }
}
