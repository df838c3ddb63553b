/*
 * Filtered cache list of document template options; GetAllFilter gives a provider with no filters
 * added.
 */
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class DocTemplateOptionsFilteredCacheList : GenDocTemplateOptionsFilteredCacheList
    {
        public DocTemplateOptionsFilteredCacheList(CompoundFilterProvider filter)
        : base(filter)
        {
        }
        
        public static CompoundFilterProvider GetAllFilter()
		{
			return new CompoundFilterProvider();
		}
    }
}
