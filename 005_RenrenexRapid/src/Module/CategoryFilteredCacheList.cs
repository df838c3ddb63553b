using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CategoryFilteredCacheList.<br/>
    /// This is a generated base class of <see cref="CategoryFilteredCacheList"/> business object.
    /// </summary>
    /// <remarks>
    /// The items of the collection are <see cref="CategoryCacheObject"/> objects.
    ///
    /// </remarks>
    public class CategoryFilteredCacheList : GenCategoryFilteredCacheList
    {
        /// <summary>
        /// Construct object.
        /// </summary>
        /// <param name="filter"></param>
        public CategoryFilteredCacheList(CompoundFilterProvider filter)
            :
        base(filter)
        {
        }

        /// <summary>
        /// This keeps only entries whose IsActive is true. The property is named by string, so it
        /// must match the cache object's property name.
        /// </summary>
        public static CompoundFilterProvider GetIsActiveFilter()
        {
            CompoundFilterProvider filter = new CompoundFilterProvider();
            filter.addFilter(new SimpleFilter("IsActive", true));
            return filter;
        }

        /// <summary>
        /// This returns a provider with no conditions added.
        /// </summary>
        public static CompoundFilterProvider GetAllFilter()
        {
            return new CompoundFilterProvider();
        }
    }
}
