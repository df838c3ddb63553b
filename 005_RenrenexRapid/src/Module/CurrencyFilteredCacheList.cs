/*
 * Filtered cache list of currencies built from a CompoundFilterProvider. GetIsActiveFilter adds
 * one filter on IsActive equal to true, and GetAllFilter adds none.
 */
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class CurrencyFilteredCacheList : GenCurrencyFilteredCacheList
    {
        public CurrencyFilteredCacheList(CompoundFilterProvider filter)
        : base(filter)
        {
        }
        
        /// <summary>
        /// A new provider is made on each call, so a caller can add more filters to it without
        /// changing anyone else's.
        /// </summary>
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
