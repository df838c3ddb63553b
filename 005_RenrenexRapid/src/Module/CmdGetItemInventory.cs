/*
 * Fetches, for each distinct product id, its inventory list and its default location, then answers
 * queries over that fetched data. Execute runs DataPortal_ExecuteBody through the data portal,
 * which fills inventoryLists and defaultLocations. The other public methods read those
 * dictionaries, so they are only usable on the command the portal returns. LocationId, if set
 * before execution, is passed to the inventory query and takes precedence over the stored default
 * location in GetDefaultLocation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Csla;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class CmdGetItemInventory : RenrenexCommandBase
    {
        /// <summary>
        /// Copied from the constructor argument, so later changes to the caller's sequence do not
        /// change what is fetched; duplicate ids are skipped during execution.
        /// </summary>
        public List<int> items;
		public Dictionary<int, ItemInventoryList> inventoryLists;
		public Dictionary<int, LocationStruct> defaultLocations;

		private int? _LocationId;
		public int? LocationId
		{
			get { return _LocationId; }
			set { _LocationId = value; }
		}

		public CmdGetItemInventory(IEnumerable<int> items)
        {
            this.items = new List<int>(items);
        }

		/// <summary>
		/// Returns an empty queue for a product that was not fetched. Otherwise the product's list
		/// builds the queue from LocationId and the stored default location, or from null and an
		/// empty sublocation when no default is recorded.
		/// </summary>
		public QuantityQueue<ItemInventory> MakeInventoryQuantityQueue(int prodId)
		{
			if(!inventoryLists.ContainsKey(prodId))
				return new QuantityQueue<ItemInventory>();

			if(defaultLocations.ContainsKey(prodId))
				return inventoryLists[prodId].PrepareInventoryQueue(LocationId, defaultLocations[prodId].LocationId, defaultLocations[prodId].Sublocation);
			else
				return inventoryLists[prodId].PrepareInventoryQueue(LocationId, null, string.Empty);
		}

		public void MakePendingAdjustments(Dictionary<ItemAndLocation, decimal> pendingAdjustments)
		{
			foreach(var iil in inventoryLists.Values)
				iil.MakePendingAdjustments(pendingAdjustments, LocationId);
		}

		public void RemoveSpecialLocations()
		{
			foreach(var iil in inventoryLists.Values)
				iil.RemoveSpecialLocations();
		}

		/// <summary>
		/// LocationId takes precedence over the stored location, while the sublocation always comes
		/// from the stored entry; e.g. LocationId 5 with stored (2, "A") gives (5, "A"). Without a
		/// stored entry, the sublocation keeps the value a new LocationStruct has.
		/// </summary>
		public LocationStruct GetDefaultLocation(int prodId)
		{
			LocationStruct retval = new LocationStruct();

			if(defaultLocations.ContainsKey(prodId))
			{
				retval.LocationId = LocationId ?? defaultLocations[prodId].LocationId;
				retval.Sublocation = defaultLocations[prodId].Sublocation;
			}
			else
				retval.LocationId = LocationId ?? GlobalDefaults.Instance.DefaultLocationId;
			return retval;
		}

		public static CmdGetItemInventory Execute(IEnumerable<int> items)
		{
			CmdGetItemInventory cmd = new CmdGetItemInventory(items);
			return DataPortal.Execute(cmd);
		}

		protected override void DataPortal_ExecuteBody()
		{
			using(ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection conn = cm.Connection;
				inventoryLists = new Dictionary<int, ItemInventoryList>();
				defaultLocations = new Dictionary<int, Rapid.Base.LocationStruct>();

				foreach(int item in items)
				{
					// Only add a new element if it doesn't already exist.
					if(!inventoryLists.ContainsKey(item))
					{
						using(SqlCommand command = conn.CreateCommand())
						{
							command.CommandType = System.Data.CommandType.StoredProcedure;
							command.CommandText = "_BASE_Item_GetItemInventory";
							command.Parameters.AddWithValue("@ProdId", item);

							// @LocationId is sent only when LocationId has a value; otherwise the
							// parameter is left out entirely.
							if(LocationId.HasValue)
								command.Parameters.AddWithValue("@LocationId", LocationId);

							SqlParameter qohp = new SqlParameter("@QuantityOnHand", System.Data.SqlDbType.Decimal);
							qohp.Scale = 4;
							qohp.Precision = 18;
							qohp.Direction = System.Data.ParameterDirection.Output;
							command.Parameters.Add(qohp);

							qohp = new SqlParameter("@QuantitySold", System.Data.SqlDbType.Decimal);
							qohp.Scale = 4;
							qohp.Precision = 18;
							qohp.Direction = System.Data.ParameterDirection.Output;
							command.Parameters.Add(qohp);

							qohp = new SqlParameter("@QuantityOnOrder", System.Data.SqlDbType.Decimal);
							qohp.Scale = 4;
							qohp.Precision = 18;
							qohp.Direction = System.Data.ParameterDirection.Output;
							command.Parameters.Add(qohp);

							command.Parameters.AddWithValue("@IncludeZeros", false);

							using(NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
							{
								inventoryLists[item] = ItemInventoryList.GetItemInventoryList(dr);
								// ProdId is set from the loop value after loading, regardless of
								// what the rows hold.
								inventoryLists[item].ProdId = item;
							}
						}

						using(SqlCommand command = conn.CreateCommand())
						{
							command.CommandType = System.Data.CommandType.StoredProcedure;
							command.CommandText = "_BASE_Product_GetDefaultLocationAndSublocation";
							command.Parameters.AddWithValue("@ProdId", item);

							using(NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
							{
								// When the query returns no row, the product gets the global
								// default location with an empty sublocation. When the row's
								// location is null, the product gets no entry, and readers then
								// fall back as if no default existed.
								if(dr.Read())
								{
									int? loc = dr.GetNullableInt32(0);
									string sloc = dr.GetString(1);

									if(loc != null)
										defaultLocations[item] = new LocationStruct((int)loc, sloc);
								}
								else
									defaultLocations[item] = new LocationStruct(GlobalDefaults.Instance.DefaultLocationId, "");
							}
						}
					}
				}
			}
		}
	}
}
