/*
 * Filtered cache list of currency conversions, built from a CompoundFilterProvider; GetAllFilter
 * gives a new provider with no filters added.
 */
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class CurrencyConversionFilteredCacheList : GenCurrencyConversionFilteredCacheList
    {
        public CurrencyConversionFilteredCacheList(CompoundFilterProvider filter)
        : base(filter)
        {
        }
        
        public static CompoundFilterProvider GetAllFilter()
		{
			return new CompoundFilterProvider();
		}
    }
}
