/*
 * Builds an item list filtered through the CompoundFilterProvider passed to the base; the static
 * helpers supply either an IsActive-true filter or an empty filter.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class ItemFilteredCacheList : GenItemFilteredCacheList
    {
        #region Constructors
        public ItemFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        {
        }
        #endregion
        
        public static CompoundFilterProvider GetIsActiveFilter()
        {
            CompoundFilterProvider cf = new CompoundFilterProvider();
            cf.addFilter(new SimpleFilter("IsActive", true));
            return cf;
        }

        public static CompoundFilterProvider GetAllFilter()
        {
            // No condition is added here, unlike GetIsActiveFilter.
            return new CompoundFilterProvider();
        }
	}
}
