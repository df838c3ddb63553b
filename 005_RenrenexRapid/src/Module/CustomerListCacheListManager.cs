using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CustomerListCacheListManager.
    /// </summary>
    public class CustomerListCacheListManager : GenCustomerListCacheListManager
    {
        /// <summary>
        /// This is created on the first read of Instance and then reused for the life of the
        /// process.
        /// </summary>
        private static CustomerListCacheListManager _instance;
        /// <summary>
        /// The singleton instance.
        /// </summary>
	    public static CustomerListCacheListManager Instance
	    {
	        get  {
	                if (_instance == null)
	                {
	                    _instance = new CustomerListCacheListManager();
	                }
	                return _instance;
	            }
	    }

        /// <summary>
        /// Returns the name of the customer based on the ID
        /// number for the customer. If the customer ID is invalid
        /// an empty string is returned.
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public string GetCustomerName(int? customerId)
        {
            // A null id returns an empty string without a cache lookup. A customer missing from
            // the cache also yields an empty string.
            if (customerId == null)
            {
                return "";
            }

            int id = (int)customerId;

            CustomerListCacheObject o = GetObject(id);

            if(o != null)
            {
                return o.Name;
            }
            return "";

        }


        /// <summary>
        /// Returns the first customer whose name matches the specified name,
        /// ignoring case and leading or trailing whitespace.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>First matching name case insensitive or null if one isn't found.</returns>
        public CustomerListCacheObject GetByName(string name)
        {
            // name must not be null. Both sides are trimmed and lowercased with the current
            // culture, so " ACME " matches "acme". When names repeat, only the first in cache
            // order is ever returned.
            foreach(CustomerListCacheObject o in Cache)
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
