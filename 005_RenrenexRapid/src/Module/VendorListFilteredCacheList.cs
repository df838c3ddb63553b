/*
 * A filtered view over the vendor cache whose entries are chosen by a CompoundFilterProvider. The
 * static helpers build the two standard filters: active vendors only, or no conditions.
 */
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region VendorListFilteredCacheList
    public class VendorListFilteredCacheList : GenVendorListFilteredCacheList
    {
        
        #region Static 

        public VendorListFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        { }

        //Active Vendors
        //--
        public static CompoundFilterProvider GetIsActiveFilter()
        {
            // A fresh provider is built on every call. Its single condition keeps only entries
            // whose IsActive field equals true.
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
