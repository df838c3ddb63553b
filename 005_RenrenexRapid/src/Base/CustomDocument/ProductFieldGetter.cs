/*
 * Reads a product's property for a merge field: a delegate gives the product id for the row, the
 * item cache supplies the product object, and reflection reads the named property as text.
 */
namespace Renrenex.Rapid.Base.CustomDocument
{
	using Renrenex.Rapid.Module;

	public class ProductFieldGetter
	{
		public string FieldName { get; set; }

		public GetProdIdDelegate ProdIdGetter { get; set; }

		public ProductFieldGetter(string fieldName, GetProdIdDelegate prodIdGetter)
		{
			FieldName = fieldName;
			ProdIdGetter = prodIdGetter;
		}

		public string GetColumnValue(object bo, int rowNumber)
		{
			int? prodId = ProdIdGetter(bo, rowNumber);

			// A missing id, a product not in the cache, an unknown property or a null value each
			// give an empty string.
			if (!prodId.HasValue)
			{
				return "";
			}

			var obj = ItemCacheListManager.Instance.GetObject(prodId.Value);

			if (obj == null)
			{
				return "";
			}

			var prop = obj.GetType().GetProperty(FieldName);

			if (prop == null)
			{
				return "";
			}

			var o = prop.GetValue(obj, null);

			if (o != null)
			{
				return o.ToString();
			}

			return "";
		}
	}
}
