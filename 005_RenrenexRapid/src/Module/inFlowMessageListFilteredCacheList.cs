/*
 * Filtered cache list subclass that passes a compound filter to its generated base. It also offers
 * a factory for a filter with nothing added to it.
 */
using System.Data.SqlClient;

using Csla;
using Csla.Data;
using Csla.Core;
using Csla.Validation;

using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// inFlowMessageListFilteredCacheList
    /// </summary>
    public class inFlowMessageListFilteredCacheList : GeninFlowMessageListFilteredCacheList
    {

        public inFlowMessageListFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        {
        }


        /// <summary>
        /// Returns a new filter with no conditions added here, for use with the constructor above.
        /// </summary>
        public static CompoundFilterProvider GetAllFilter()
        {
            return new CompoundFilterProvider();
        }


    }
}
