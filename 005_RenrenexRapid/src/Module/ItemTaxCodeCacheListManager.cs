using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// ItemTaxCodeCacheListManager.
    /// </summary>
    public class ItemTaxCodeCacheListManager : GenItemTaxCodeCacheListManager
    {
        /// <summary>
        /// This is created on the first read of Instance and then reused for the life of the
        /// process.
        /// </summary>
        private static ItemTaxCodeCacheListManager _instance;
        /// <summary>
        /// The singleton instance.
        /// </summary>
	    public static ItemTaxCodeCacheListManager Instance
	    {
	        get  {
	                if (_instance == null)
	                {
	                    _instance = new ItemTaxCodeCacheListManager();
	                }
	                return _instance;
	            }
	    }

        /// <summary>
        /// Returns the name of the item tax code based on the ID
        /// number for the item tax code. If the item tax code ID is invalid
        /// an empty string is returned.
        /// </summary>
        /// <param name="itemTaxCodeId"></param>
        /// <returns></returns>
        public string GetItemTaxCodeName(int? itemTaxCodeId)
        {
            // A null id, or a tax code missing from the cache, returns an empty string.
            if (itemTaxCodeId == null)
            {
                return "";
            }

            int id = (int) itemTaxCodeId;

            ItemTaxCodeCacheObject o = GetObject(id);

            if (o != null)
            {
                return o.Name;
            }
            return "";
        }

        /// <summary>
        /// Returns the code of the item tax code based on the ID
        /// number for the item tax code. If the item tax code ID is invalid
        /// an empty string is returned.
        /// </summary>
        /// <param name="itemTaxCodeId"></param>
        /// <returns></returns>
        public string GetItemTaxCodeCode(int? itemTaxCodeId)
        {
            // This returns the Code field, not the Name. A null id or a tax code missing from the
            // cache gives an empty string.
            if (itemTaxCodeId == null)
            {
                return "";
            }

            int id = (int)itemTaxCodeId;

            ItemTaxCodeCacheObject o = GetObject(id);

            if (o != null)
            {
                return o.Code;
            }
            return "";

        }

        /// <summary>
        /// Returns the first item tax code whose name matches the specified name,
        /// ignoring case and leading or trailing whitespace.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>First matching name case insensitive or null if one isn't found.</returns>
        public ItemTaxCodeCacheObject GetByName(string name)
        {
            // name must not be null. Both sides are trimmed and lowercased with the current
            // culture, so " Exempt " matches "exempt". When names repeat, only the first in cache
            // order is returned.
            foreach (ItemTaxCodeCacheObject o in Cache)
            {
                if (o.Name.Trim().ToLower() == name.Trim().ToLower())
                {
                    return o;
                }
            }
            return null;
        }

    }
}
