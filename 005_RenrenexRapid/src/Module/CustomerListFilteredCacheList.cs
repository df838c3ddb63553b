using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CustomerListFilteredCacheList.<br/>
    /// This is a generated base class of <see cref="CustomerListFilteredCacheList"/> business object.
    /// </summary>
    /// <remarks>
    /// The items of the collection are <see cref="CustomerListCacheObject"/> objects.
    ///
    /// </remarks>
    public class CustomerListFilteredCacheList : GenCustomerListFilteredCacheList
    {
        /// <summary>
        /// Construct object.
        /// </summary>
        /// <param name="filter"></param>
        public CustomerListFilteredCacheList(CompoundFilterProvider filter)
            :
        base(filter)
        {
        }

        #region Filter Getters
        /// <summary>
        /// This keeps only entries whose IsActive is true. The property is named by string and must
        /// match the cache object's property name.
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
        #endregion

    }
}
