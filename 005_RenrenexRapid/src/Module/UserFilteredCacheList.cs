/*
 * A filtered view over the user cache whose entries are chosen by a CompoundFilterProvider. The
 * static helpers build the two standard filters: active users only, or no conditions at all.
 */
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region UserFilteredCacheList
    public class UserFilteredCacheList : GenUserFilteredCacheList
    {

        #region Static 

        public UserFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        { }

        //Active Users
        //--
        public static CompoundFilterProvider GetIsActiveFilter()
        {
            // A new provider is built on every call, so a caller that adds filters to it does not
            // affect filters other callers get.
            CompoundFilterProvider isActiveFilter = new CompoundFilterProvider();
            isActiveFilter.addFilter(new SimpleFilter("IsActive", true));
            return isActiveFilter; 
        }
         //--
        public static CompoundFilterProvider GetAllFilter()
        {
            return new CompoundFilterProvider();
        }
    
        #endregion
    }

    #endregion

}
