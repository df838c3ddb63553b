/*
 * Filtered cache list of languages built from a CompoundFilterProvider; GetIsActiveFilter adds one
 * filter on IsActive equal to true, and GetAllFilter adds none.
 */
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class LanguageFilteredCacheList : GenLanguageFilteredCacheList
    {
        public LanguageFilteredCacheList(CompoundFilterProvider filter)
        : base(filter)
        {
        }
        
        public static CompoundFilterProvider GetIsActiveFilter()
		{
			CompoundFilterProvider filter = new CompoundFilterProvider();
			
			filter.addFilter(new SimpleFilter("IsActive", true));			
			
			return filter;
		}
        
        public static CompoundFilterProvider GetAllFilter()
		{
			return new CompoundFilterProvider();
		}
    }
}
