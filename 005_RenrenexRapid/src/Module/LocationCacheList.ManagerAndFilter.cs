/*
 * Gives location lookups through a lazily created single manager and builds the filters for
 * location cache lists. GetLocationName turns an optional id into a name by way of the base
 * class's GetObject, and it falls back to an empty string. The filter methods each return a new
 * CompoundFilterProvider, so callers can add to one without touching another.
 */
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    public class LocationCacheListManager : GenLocationCacheListManager
    {
        /// <summary>
        /// Created on the first read of Instance and reused from then on.
        /// </summary>
        private static LocationCacheListManager _instance = null;
        public static LocationCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LocationCacheListManager();
                }
                return _instance;
            }
        }                

        /// <summary>
        /// Get the corresponding location name.
        /// </summary>
        /// <param name="locationId">the corresponding location ID.</param>
        /// <returns>the corresponding location name</returns>
        public string GetLocationName(int? locationId)
        {
            // A missing id and an id with no cached object both give "", so callers can't tell the
            // two cases apart.
            if (!locationId.HasValue)
            {
                return "";
            }
            int location = locationId.Value;
            // May return null; that case is handled below.
            LocationCacheObject result = GetObject(location);
        
            if (result != null)
            {
                return result.Name;
            }
            return "";
        }
    }

    public class LocationFilteredCacheList
        : GenLocationFilteredCacheList
    {
        public LocationFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        {            
        }

        /// <summary>
        /// Compound filter for the list of active locations
        /// </summary>
        /// <returns>the compound filter</returns>
        public static CompoundFilterProvider GetIsActiveFilter()
        {
            CompoundFilterProvider _tempfilter = new CompoundFilterProvider();
            _tempfilter.addFilter(new SimpleFilter("IsActive", true));
            // Besides requiring IsActive, this excludes rows flagged IsSpecialRecord, which
            // GetIsActiveOrPickedFilter does not do.
            _tempfilter.addFilter(new SimpleFilter("IsSpecialRecord", false));
            return _tempfilter;
        }
        
        /// <summary>
        /// Compound filter for the list of active locations.
        /// </summary>
        /// <returns>the compound filter</returns>
        public static CompoundFilterProvider GetIsActiveOrPickedFilter()
        {
            // Only IsActive is checked here, so special records that are active still pass.
            CompoundFilterProvider filter = new CompoundFilterProvider();
            filter.addFilter(new SimpleFilter("IsActive", true));
            return filter;
        }

        public static CompoundFilterProvider GetAllFilter()
        {
            // Carries no conditions.
            return new CompoundFilterProvider();
        }
    }
}
