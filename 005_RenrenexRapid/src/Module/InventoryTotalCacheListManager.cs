using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// InventoryTotalCacheListManager.
    /// </summary>
    public class InventoryTotalCacheListManager : GenInventoryTotalCacheListManager
    {
        /// <summary>
        /// This is created on the first read of Instance and then reused for the life of the
        /// process.
        /// </summary>
        private static InventoryTotalCacheListManager _instance;
        /// <summary>
        /// The singleton instance.
        /// </summary>
	    public static InventoryTotalCacheListManager Instance
	    {
	        get  {
	                if (_instance == null)
	                {
	                    _instance = new InventoryTotalCacheListManager();
	                }
	                return _instance;
	            }
	    }

	    #region Filters
	    /// <summary>
	    /// prodId must be a boxed int or the cast throws. The second argument is ignored. A product
	    /// with no total entry, or with zero or negative quantity on hand, is filtered out.
	    /// </summary>
	    public static bool FilterOnlyInStock(object prodId, object ignoredValue)
	    {
	        
            // Find the item in the total cache.
	        InventoryTotalCacheObject obj = Instance.GetObject((int)prodId);
	        // If it wasn't there - we return false here to filter it out of the list.
	        if (obj == null)
	        {
	            return false;
	        }
	        // Return true (meaning it's in the list) if the quantity
	        // is greater than zero.
            return (obj.QuantityOnHand > 0);
	    }

	    #endregion



    }
}
