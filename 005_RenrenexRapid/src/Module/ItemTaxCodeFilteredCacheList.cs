/*
 * Supplies the filters used to build item tax code cache lists: one that keeps only rows whose
 * IsActive is true, and one with no conditions at all.
 */
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    public class ItemTaxCodeFilteredCacheList
        : GenItemTaxCodeFilteredCacheList
    {
        public ItemTaxCodeFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        {            
        }
        public static CompoundFilterProvider GetIsActiveFilter()
        {
            CompoundFilterProvider _tempfilter = new CompoundFilterProvider();
            _tempfilter.addFilter(new SimpleFilter("IsActive", true));
        
            return _tempfilter;
        }
        public static CompoundFilterProvider GetAllFilter()
        {
            // A new provider with no filters added.
            return new CompoundFilterProvider();
        }
    }
}
