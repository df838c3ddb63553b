using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// InventoryTotalFilteredCacheList.<br/>
    /// This is a generated base class of <see cref="InventoryTotalFilteredCacheList"/> business object.
    /// </summary>
    /// <remarks>
    /// The items of the collection are <see cref="InventoryTotalCacheObject"/> objects.
    ///
    /// </remarks>
    public class InventoryTotalFilteredCacheList : GenInventoryTotalFilteredCacheList
    {
        /// <summary>
        /// Construct object.
        /// </summary>
        /// <param name="filter"></param>
        public InventoryTotalFilteredCacheList(CompoundFilterProvider filter)
            :
        base(filter)
        {
        }

        #region Filter Getters

        /// <summary>
        /// This returns a provider with no conditions added.
        /// </summary>
        public static CompoundFilterProvider GetAllFilter()
        {
            return new CompoundFilterProvider();
        }
        #endregion

    }
}
