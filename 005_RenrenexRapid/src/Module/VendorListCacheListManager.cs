/*
 * Provides one shared vendor cache manager and adds lookups by vendor id for name and currency,
 * plus a lookup by name. The id lookups call the base GetObject and map a null id or a missing
 * vendor to an empty name or a null currency. The name lookup scans the whole cache.
 */
using System;
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module 
{
    #region VendorListCacheListManager
    public class VendorListCacheListManager : GenVendorListCacheListManager
    {
        
        #region Singleton
        private static VendorListCacheListManager _instance;

        public static VendorListCacheListManager Instance
        {
            get
            {
                if (null==_instance)
                {
                    _instance = new VendorListCacheListManager();
                }
                return _instance;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both a null id and an unknown id give an empty string, unlike
        /// UserCacheListManager.GetUserName, which returns "Unknown User" for an unknown id.
        /// </summary>
        public string GetVendorName(int? vendorId)
        {
            if (vendorId == null)
                return "";

            Module.VendorListCacheObject vendorCacheObj = GetObject((int)vendorId);
            if (vendorCacheObj != null) 
            {
                return vendorCacheObj.Name;
            }
            return "";
        }

        /// <summary>
        /// Returns null both for a null id and for a vendor missing from the cache.
        /// </summary>
        public int? GetCurrencyId(int? vendorId)
        {
            if (vendorId == null)
                return null;

            VendorListCacheObject vendorCacheObj = GetObject((int)vendorId);
            if (vendorCacheObj != null)
                return vendorCacheObj.CurrencyId;
            return null;
        }

        /// <summary>
        /// Linear scan returning the first vendor whose name matches after trimming and
        /// lower-casing both sides. For example, " North Supply " matches "north supply". The name
        /// must not be null, because Trim is called on it.
        /// </summary>
        public VendorListCacheObject GetByName(string name)
        {
            foreach (VendorListCacheObject vendCacheObj in Cache)
            {
                if (vendCacheObj.Name.Trim().ToLower() == name.Trim().ToLower())
                    return vendCacheObj;
            }
            return null;
        }
#endregion
    }
    #endregion
}
