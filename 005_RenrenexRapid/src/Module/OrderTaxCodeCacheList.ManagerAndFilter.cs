/*
 * Looks up order tax codes by id or by name through one lazily created manager, and builds the
 * filters for order tax code cache lists. The name lookup walks the inherited Cache in order. The
 * id lookup goes through the base class's GetObject. Both give a neutral result ("" or null) when
 * nothing matches.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    public class OrderTaxCodeCacheListManager : GenOrderTaxCodeCacheListManager
    {
        /// <summary>
        /// Set on the first read of Instance; every later read returns this same object.
        /// </summary>
        private static OrderTaxCodeCacheListManager _instance = null;
        public static OrderTaxCodeCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new OrderTaxCodeCacheListManager();
                }
                return _instance;
            }
        }                

        /// <summary>
        /// Get the corresponding order tax code name.
        /// </summary>
        /// <param name="orderTaxCodeId">the corresponding order tax code ID.</param>
        /// <returns>the corresponding order tax code name</returns>
        public string GetOrderTaxCodeName(int? orderTaxCodeId)
        {
            // A null id returns "" without touching the cache; an id that is not cached also
            // returns "".
            if (!orderTaxCodeId.HasValue)
            {
                return "";
            }
            int orderTaxCode = orderTaxCodeId.Value;
            OrderTaxCodeCacheObject result = GetObject(orderTaxCode);
        
            if (result != null)
            {
                return result.Name;
            }
            return "";
        }

        /// <summary>
        /// Get a OrderTaxCodeCacheObject given it's name.
        /// </summary>
        /// <param name="name">
        /// The name of the order tax code.
        /// </param>
        /// <returns>The corresponding OrderTaxCodeCacheObject.</returns>
        public OrderTaxCodeCacheObject GetByName(System.String name)
        {
            // This is a linear scan, so the first cached entry that matches wins when names
            // repeat.
            foreach (OrderTaxCodeCacheObject obj  in Cache)
            {
                // The match ignores surrounding spaces and case: " GST " and "gst" both become
                // "gst" and compare equal. ToLower follows the current culture.
                if (obj.Name.Trim().ToLower() == name.Trim().ToLower())
                {
                    return obj;
                }
            }
            // Reached when no cached name matches, so callers must check for null.
            return null;
        }
    }

    public class OrderTaxCodeFilteredCacheList
        : GenOrderTaxCodeFilteredCacheList
    {
        public OrderTaxCodeFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        {            
        }

        public static CompoundFilterProvider GetIsActiveFilter()
        {
            CompoundFilterProvider _tempfilter = new CompoundFilterProvider();
            // Only rows whose IsActive is true pass.
            _tempfilter.addFilter(new SimpleFilter("IsActive", true));
            return _tempfilter;
        }
        
        public static CompoundFilterProvider GetAllFilter()
        {
            // An empty provider with no conditions.
            return new CompoundFilterProvider();
        }
    }
}
