/*
 * Caches one ItemInventoryList per item id. Each list is loaded by a stored procedure the first
 * time it is requested and reused after that, with no expiry. Every quantity and timestamp getter
 * goes through GetItemInventoryList. The item-wide, reserved, available and per-location totals
 * catch exceptions, log them and return zero. The sublocation overload and the timestamp getter
 * let exceptions reach the caller. IncludeZeros is passed into each load, so changing it affects
 * only lists loaded after the change.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// A cache for item inventories.
	/// </summary>	
	public class InventoryOnDemandCache {
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Keyed by item id. Because the field is public and mutable, entries added or removed here
        /// change what later calls return without a reload.
        /// </summary>
        public Dictionary<int, ItemInventoryList> items;

        private bool _IncludeZeros;

        public InventoryOnDemandCache(bool includeZeros)
        {
            _IncludeZeros = includeZeros;
            items = new Dictionary<int, ItemInventoryList>();
        }
        #region Public Properties

        public bool IncludeZeros
        { 
            get
            {
                return _IncludeZeros;
            }
            set
            {
                _IncludeZeros = value;
            }
        }


		#endregion

		#region Methods

		/// <summary>
		/// On a miss, the loaded list is stored before it is returned, so a second call for the
		/// same id does not run the stored procedure again.
		/// </summary>
		public ItemInventoryList GetItemInventoryList(int id)
		{
            if (items.ContainsKey(id))
            {
                return (items[id]);
            }
            else
            {
                ItemInventoryList iil = ItemInventoryList.GetFromStoredProcedure(id,IncludeZeros);
                items[id] = iil;
                return iil;
            }
        }
        /// <summary>
        /// There is no try/catch here, so a failed load or lookup throws to the caller instead of
        /// returning zero.
        /// </summary>
        public decimal GetQuantityOnHand(int id, int locationId, string sublocation)
        {
            ItemInventoryList iil = GetItemInventoryList(id);
            return iil.GetQuantityOnHand(locationId, sublocation);
        }
        public decimal GetQuantityAvailable(int id)
        {
            try
            {
                ItemInventoryList iil = GetItemInventoryList(id);
                return iil.QuantityAvailable;
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return 0m;
        }
        public decimal GetQuantityReserved(int id)
        {
            try
            {
                ItemInventoryList iil = GetItemInventoryList(id);
                return iil.QuantityReserved;
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return 0m;
        }

        /// <summary>
        /// A null location falls back to the item-wide total. Otherwise it adds up the Quantity of
        /// every entry that matches both this item and the location, across all sublocations. For
        /// example, entries of 2 and 3 at location 5 return 5.
        /// </summary>
        public decimal GetQuantityOnHand(int id, int? LocationId)
        {
            if (LocationId == null) { return GetQuantityOnHand(id); }
            int Lid = LocationId.Value;
            try
            {
                ItemInventoryList iil = GetItemInventoryList(id);
                decimal sum = 0;
                foreach (ItemInventory itin in iil)
                {
                    if (itin.ProdId == id)
                    {
                        if (itin.LocationId == Lid)
                        {
                            sum += itin.Quantity;
                        }
                    }
                }
                return sum;
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return 0m;
        }
        public decimal GetQuantityOnHand(int id)
        {
            try
            {
                ItemInventoryList iil = GetItemInventoryList(id);
                return iil.QuantityOnHand;
            }
            catch (Exception e)
            {
                log.Error(e);

            }
            return 0m;
        }

        /// <summary>
        /// The sublocation overload passes straight through to the cached list, and exceptions
        /// propagate as they do there.
        /// </summary>
        public byte[] GetInventoryTimestamp(int id, int locationId, string sublocation)
        {
            ItemInventoryList iil = GetItemInventoryList(id);
            return iil.GetInventoryTimestamp(locationId, sublocation);
        }

		#endregion
	}
} //namespace Renrenex.Rapid.Module
