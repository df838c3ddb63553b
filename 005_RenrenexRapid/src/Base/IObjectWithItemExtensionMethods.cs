/*
 * Gives anything carrying a ProdId item lookups against the shared ItemCacheListManager instance.
 * Each method either passes the id to a cache query or fetches the cached item object and reads
 * one field from it.
 */
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public static class IObjectWithItemExtensionMethods
    {
        public static bool IsService(this IObjectWithItem o)
        {
            return ItemCacheListManager.Instance.IsService(o.ProdId);
        }

        public static bool IsProduct(this IObjectWithItem o)
        {
            return ItemCacheListManager.Instance.IsProduct(o.ProdId);
        }

        //return true if this product has IsInventory=true, and product is NOT a service
        public static bool IsStockableProduct(this IObjectWithItem o)
        {
            return ItemCacheListManager.Instance.IsStockableProduct(o.ProdId);
        }

        public static bool IsValidItem(this IObjectWithItem o)
        {
            // Only checks that the id is positive; the cache is not consulted, so a positive id
            // unknown to the cache still passes.
            return o.ProdId > 0;
        }

        public static decimal? ItemWeight(this IObjectWithItem o)
        {
            ItemCacheObject i = ItemCacheListManager.Instance.GetObject(o.ProdId);
            // A ProdId the cache does not hold yields null instead of throwing; GetLastVendorId
            // handles it the same way.
            if (i != null)
            {
                return i.ProductWeight;
            }
            return null;
        }

        public static int? GetLastVendorId(this IObjectWithItem o)
        {
            ItemCacheObject i = ItemCacheListManager.Instance.GetObject(o.ProdId);
            if (i != null)
            {
                return i.LastVendorId;
            }
            return null;
        }

        public static string GetItemName(this IObjectWithItem o)
        {
            return ItemCacheListManager.Instance.GetItemName(o.ProdId);
        }

        public static string GetItemDescription(this IObjectWithItem o)
        {
            return ItemCacheListManager.Instance.GetItemDescription(o.ProdId);
        }
    }
}
