/*
 * Filtered cache list of document templates; GetAllFilter gives a provider with no filters added.
 */
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class DocTemplateFilteredCacheList : GenDocTemplateFilteredCacheList
    {
        public DocTemplateFilteredCacheList(CompoundFilterProvider filter)
        : base(filter)
        {
        }
        
        public static CompoundFilterProvider GetAllFilter()
		{
			return new CompoundFilterProvider();
		}
    }
}
