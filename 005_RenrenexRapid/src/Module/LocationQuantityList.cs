/*
 * Builds read-only lists of locations with quantities from the shared location cache.
 * GetRawLocationQuantityList returns every location that passes LocationFilterActive, sorted by
 * name, with a null quantity. GetLocationQuantityList adds entries in three stages. First comes
 * the item's default location, then locations where the item has records (sorted by name), then
 * any remaining filtered cache locations with zero quantity. A HashedSet of ids already added
 * keeps each location from appearing twice. Both builders switch IsReadOnly off while adding and
 * back on before returning, because CSLA rejects Add on a read-only list.
 */
using System;
using Csla;
using System.Data.SqlClient;
using Csla.Data;

using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents a list of locations for an item
	/// </summary>	
	[Serializable]
	public class LocationQuantityList : ReadOnlyListBase<LocationQuantityList, LocationQuantity>, IObjectWithItem
	{

        #region current object values
        /// <summary>
        /// The item id the list was built for. It stays null for lists made by
        /// GetRawLocationQuantityList.
        /// </summary>
        private int? _AssociatedItem;
        
        public static bool CanGetObject()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Constructor required by CSLA
        /// </summary>
        public LocationQuantityList()
        { }

        /// <summary>
        /// Retrieve all locations ordered by name. No current value
        /// </summary>
        public static LocationQuantityList GetRawLocationQuantityList(int? currentValue, bool allowSpecialLocations)
        {
            // The cache is copied into a new List so that the sort below reorders only the copy.
            LocationCacheList locs = LocationCacheListManager.Instance.Cache;
            List<LocationCacheObject> l = new List<LocationCacheObject>(locs);
            l.Sort(CompareLocationByName);
            LocationQuantityList result = new LocationQuantityList();
            result.IsReadOnly = false;
            foreach (LocationCacheObject o in l)
            {
                if (LocationFilterActive(o,currentValue,allowSpecialLocations))
                {
                    LocationQuantity lq = new LocationQuantity();
                    lq.LocationId = o.LocationId;
                    lq.Name = o.Name;
                    lq.Quantity = null;
                    result.Add(lq);
                }

            }
            result.IsReadOnly = true;
            return result;
        }


        #region ProdId property

        public int? AssociatedItem
        {
            get
            {
                return _AssociatedItem;
            }
            set
            {
                _AssociatedItem = value;

            }
        }

        /// <summary>
        /// Returns 0 when no item is associated.
        /// </summary>
        public int ProdId
        {
            get { return _AssociatedItem ?? 0; }
        }
        #endregion



        /// <summary>
        /// The checks run in this order. A location equal to currentValue is always kept, even if
        /// it is inactive or special. After that, special locations are dropped unless allowed, and
        /// inactive ones are dropped. For example, inactive location 7 with currentValue 7 returns
        /// true.
        /// </summary>
        public static bool LocationFilterActive(LocationCacheObject l, int? currentValue, bool allowSpecialLocations)
        {
            if (l.LocationId == currentValue && currentValue != null)
            {
                return true;
            }
            if (!allowSpecialLocations && l.IsSpecialRecord)
            {
                return false;
            }
            if (!l.IsActive)
            {
                return false;
            }
            return true;
        }
        /// <summary>
		/// Retrieves a GetLocationQuantityList object. 
		/// </summary>

        public static LocationQuantityList GetLocationQuantityList(int item, int? currentValue, bool allowSpecialLocations)
		{
            // Loads the item's location records through a stored procedure, then records the item
            // on the list.
            LocationQuantityList lc = GetLocationQuantityListInternal(ItemLocationList.GetFromStoredProcedure(item), currentValue, allowSpecialLocations);
            lc.AssociatedItem = item;
            return lc;
        } 
		/// <summary>
		/// Rertrieves a GetLocationQuantityList object
		/// </summary>
        private static LocationQuantityList GetLocationQuantityListInternal(ItemLocationList inv, int? currentValue, bool allowSpecialLocations)
        {
            // Putting the picked ids into the set first keeps them out of all three stages, since
            // each stage skips ids already present, including a currentValue match.
            HashedSet<int> set = new HashedSet<int>();
            if (allowSpecialLocations==false)
            {
                set.Add(Constants.PickedLocationId);
                set.Add(Constants.WorkOrderPickedLocationId);
            }
            LocationQuantityList result = new LocationQuantityList();
            result.IsReadOnly = false;

            // start with the default location for this item if any
            if (inv.DefaultLocationId!=null)
            {
                // if its a special location, then don't allow it
                if (!set.Contains(inv.DefaultLocationId.Value))
                {
                    // Adds the item's record or records at the default location, with a null
                    // quantity shown as 0.
                    foreach (ItemLocation itl in inv)
                    {
                        if (itl.LocationId == inv.DefaultLocationId && inv.DefaultLocationId != null)
                        {
                            set.Add(inv.DefaultLocationId.Value);
                            LocationQuantity lq = new LocationQuantity();
                            lq.LocationId = itl.LocationId;
                            lq.Name = LocationCacheListManager.Instance.GetLocationName(lq.LocationId);
                            lq.Quantity = itl.Quantity??0;
                            result.Add(lq);
                        }
                    }
                    // If the item has no record at its default location, the default still appears
                    // first, with quantity 0.
                    if (!set.Contains(inv.DefaultLocationId.Value))
                    {
                        set.Add(inv.DefaultLocationId.Value);
                        LocationQuantity lq = new LocationQuantity();
                        lq.LocationId = inv.DefaultLocationId.Value;
                        lq.Name = LocationCacheListManager.Instance.GetLocationName(inv.DefaultLocationId.Value);
                        lq.Quantity = 0;
                        result.Add(lq);
                    }
                }
            }
            {
                // Item records are sorted by their cached location names. Only the first record
                // per location is kept. These records skip LocationFilterActive, so inactive
                // locations that hold the item still appear.
                List<ItemLocation> l = new List<ItemLocation>(inv);
                l.Sort(CompareItemLocationByName);
                foreach (ItemLocation itl in l)
                {
                    if (!set.Contains(itl.LocationId))
                    {
                        set.Add(itl.LocationId);
                        LocationQuantity lq = new LocationQuantity();
                        lq.LocationId = itl.LocationId;
                        lq.Name = LocationCacheListManager.Instance.GetLocationName(itl.LocationId);
                        lq.Quantity = itl.Quantity??0;
                        result.Add(lq);
                    }
                }
            }
            {
                // then display the rest with 0 quantity for the item
                List<LocationCacheObject> l = new List<LocationCacheObject>(LocationCacheListManager.Instance.Cache);
                l.Sort(CompareLocationByName);
                foreach (LocationCacheObject o in l)
                {
                    // Only cache locations not yet listed and passing the filter are added, each
                    // with quantity 0.
                    if (!set.Contains(o.LocationId))
                    {
                        if (LocationFilterActive(o, currentValue, allowSpecialLocations))
                        {
                            set.Add(o.LocationId);
                            LocationQuantity lq = new LocationQuantity();
                            lq.LocationId = o.LocationId;
                            lq.Name = o.Name;
                            lq.Quantity = 0;
                            result.Add(lq);
                        }
                    }
                }

                result.IsReadOnly = true;
                return result;
            }
        }

        /// <summary>
        /// A null object or a null name sorts before the other value. For example, a null name
        /// against "A" gives -1.
        /// </summary>
        static int CompareLocationByName(LocationCacheObject o1, LocationCacheObject o2)
        {
            if (o1 == null && o2 == null) { return 0; }
            else if (o1 == null || o1.Name == null) { return -1; }
            else if (o2 == null || o2.Name == null) { return 1; }
            else { return o1.Name.CompareTo(o2.Name); }
        }

        /// <summary>
        /// Items are compared by the names looked up in the location cache for each LocationId, not
        /// by any name stored on ItemLocation.
        /// </summary>
        static int CompareItemLocationByName(ItemLocation o1, ItemLocation o2)
        {
            if (o1 == null && o2 == null) { return 0; }
            else if (o1 == null ) { return -1; }
            else if (o2 == null ) { return 1; }
            else 
            {
                string n1 = LocationCacheListManager.Instance.GetLocationName(o1.LocationId);
                string n2 = LocationCacheListManager.Instance.GetLocationName(o2.LocationId);
                return n1.CompareTo(n2);  }
        }
	} //class LocationQuantityList
} //namespace Renrenex.Rapid.Module
