/*
 * Holds the inventory rows of one product, one row per location and sublocation, together with
 * product-wide totals, and offers ways to read, adjust and order those rows.
 * GetFromStoredProcedure and GetFromStoredProcedureWithSummary run the nested command through the
 * CSLA DataPortal. The command calls a stored procedure, fills the rows from its result set, reads
 * the totals from output parameters and copies them onto the list. Callers can then remove special
 * locations, fold pending movements in with SubtractPendingMovements or MakePendingAdjustments,
 * and get the rows sorted by location preference as a list or a QuantityQueue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
	{
	[Serializable]
	public class ItemInventoryList : GenItemInventoryList
		{
		#region Constructors
		/// <summary>
		/// Product-wide values set by the fetch command, kept apart from the per-row quantities.
		/// </summary>
		private int		_ProdId;
		private	decimal	_QuantityOnHand;
		private	decimal	_QuantityReserved;
		private	decimal	_QuantityOnOrder;

		internal static ItemInventoryList NewItemInventoryList()
			{
			return new ItemInventoryList();
			}

		internal static ItemInventoryList GetItemInventoryList(NullableDataReader dr)
			{
			ItemInventoryList list = new ItemInventoryList();
			list.Fetch(dr);
			return list;
			}

		public ItemInventoryList():base()
			{
			}

		#endregion

		#region Instance Properties
		public int	ProdId
			{
			get { return _ProdId; }
			set { _ProdId = value; }
			}

		public decimal	QuantityOnHand
			{
			get { return _QuantityOnHand; }
			set { _QuantityOnHand = value; }
			}

		public decimal QuantityReserved
			{
			get { return _QuantityReserved; }
			set { _QuantityReserved = value; }
			}

		public decimal QuantityOnOrder
			{
			get { return _QuantityOnOrder; }
			set { _QuantityOnOrder = value; }
			}

		/// <summary>
		/// Worked out on each read: for example, 100 on hand with 30 reserved gives 70.
		/// </summary>
		public decimal QuantityAvailable
			{
			get
				{
				return QuantityOnHand - QuantityReserved;
				}
			}
		#endregion

		#region Methods
		/// <summary>
		/// The returned list already carries the totals in its quantity properties, since the
		/// command copies them there.
		/// </summary>
		public static ItemInventoryList GetFromStoredProcedure(int prodId, bool includeZeros)
			{
			GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(prodId, includeZeros);
			command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
			return command.list;
			}

		/// <summary>
		/// Return the inventory quantity observed at given LocationId and Sublocation, or zero if unknown
		/// </summary>
		/// <param name="LocationId"></param>
		/// <param name="Sublocation"></param>
		/// <returns></returns>
		public decimal GetQuantityOnHand(int LocationId, string Sublocation)
			{
			// Returns the first row whose location and sublocation both match; Sublocation is
			// compared with string Equals, so the case has to match too.
			foreach(ItemInventory		itemInventory in this)
				{
				if( itemInventory.LocationId == LocationId &&
					itemInventory.Sublocation.Equals(Sublocation) )
					{
					return itemInventory.Quantity;
					}
				}
			return new decimal(0);
			}

		/// <summary>
		/// Return the inventory timestamp observed at given LocationId and Sublocation, or null if unknown
		/// </summary>
		/// <param name="LocationId"></param>
		/// <param name="Sublocation"></param>
		/// <returns></returns>
		public byte[] GetInventoryTimestamp(int LocationId, string Sublocation)
			{
			foreach(ItemInventory		itemInventory in this)
				{
				if( itemInventory.LocationId == LocationId &&
					itemInventory.Sublocation.Equals(Sublocation) )
					{
					return itemInventory.Timestamp;
					}
				}
			return null;
			}

		/// <summary>
		/// Runs the same fetch as GetFromStoredProcedure but also hands the three output totals
		/// back through out parameters; quantitySold is the value the list stores as
		/// QuantityReserved.
		/// </summary>
		public static ItemInventoryList GetFromStoredProcedureWithSummary(int prodId, bool includeZeros, out decimal quantityOnHand, out decimal quantitySold, out decimal quantityOnOrder)
			{
			GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(prodId, includeZeros);
			command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
			quantityOnHand = command.QuantityOnHand;
			quantitySold = command.QuantitySold;
			quantityOnOrder = command.QuantityOnOrder;
			return command.list;
			}

		public void RemoveSpecialLocations()
			{
            // Rows to remove are gathered first, because removing them inside the first loop would
            // change the collection its enumerator is walking.
            List<ItemInventory> removeList = new List<ItemInventory>();

			foreach(ItemInventory itemInventory in this)
				{
				if( Location.IsSpecialLocation(itemInventory.LocationId) )
                    removeList.Add(itemInventory);
				}
            foreach (ItemInventory item in removeList)
				{
				Remove(item);
				}
			}

		/// <summary>
		/// Takes pending movements out of the row quantities for one product, optionally limited to
		/// one location; keys for other products, or for other locations when myLocationId is set,
		/// are skipped.
		/// </summary>
		public void SubtractPendingMovements( Dictionary<ItemAndLocation, decimal> delta, int? myLocationId, int prodId )
			{
			#region Iterate through movements
			foreach (ItemAndLocation itemLocation in delta.Keys)
				{
				if( myLocationId != null && myLocationId != itemLocation.LocationId )
					continue;
				if( itemLocation.ProdId != prodId )
					continue;
				#region Look for existing record for LocationId
				bool found = false;
				// The loop does not stop at the first match, so every row with the same location
				// and sublocation has the delta taken off. For example, a delta of 5 on a row
				// holding 12 leaves 7.
				foreach(ItemInventory itemInventory in this)
					{
					if( itemInventory.LocationId == itemLocation.LocationId && 
						itemInventory.Sublocation == itemLocation.Sublocation )
						{
						#region Change the existing record
						// This does not affect the IsNew/IsDeleted status of the InventoryCountDetail
						itemInventory.Quantity -= delta[itemLocation];
						// NOTE: we're subtracting the pending movements on a Item, 
						// so therefore we're subtracting a negative delta.
						found = true;
						#endregion
						}
					}
				#endregion
				#region Add quantity if no pre-existing record
				// When no row exists for that place, a new row starts at the negated delta, so a
				// delta of -4 gives a row of 4.
				if( !found )
					{
					// There was no ProdId in the inventory, so insert/update one
					ItemInventory itemInventory = AddNew();
					itemInventory.LocationId = itemLocation.LocationId;
					itemInventory.Sublocation = itemLocation.Sublocation;
					itemInventory.Quantity = -delta[itemLocation];
					// NOTE we're subtracting the existing negative delta which
					// returns the Item to its former state
					}
				#endregion
				}
			#endregion
			}

		/// <summary>
		/// Adds one pending quantity to the matching row, the opposite sign convention from
		/// SubtractPendingMovements. Keys for a product other than this list's ProdId, or for
		/// another location when myLocationId is set, are ignored.
		/// </summary>
		private void MakePendingAdjustment( ItemAndLocation itemLocation, decimal quantity, int? myLocationId)
			{
			#region Ignore inappropriate items

			if (myLocationId != null && myLocationId != itemLocation.LocationId)
				return;
			if (itemLocation.ProdId != ProdId)
				return;
			#endregion 
			#region Find pre-existing inventory
		    var inventory = (from x in this where x.LocationId == itemLocation.LocationId && x.Sublocation == itemLocation.Sublocation select x).ToArray();
			#endregion 
			#region If pre-existing inventory, update quantity
			// Only the first matching row is changed, unlike SubtractPendingMovements, which
			// changes every match; a quantity of 3 on a row of 10 gives 13.
			if( inventory.Any() )
				inventory[0].Quantity += quantity;
			#endregion
			#region Else, add new record
			else
				{
				var itemInventory = AddNew();
			    itemInventory.LocationId = itemLocation.LocationId;
				itemInventory.Sublocation = itemLocation.Sublocation;
				itemInventory.Quantity = quantity;
				}
			#endregion
			}

		/// <summary>
		/// Applies every key of delta in the dictionary's enumeration order, adding each key's
		/// value to the row for its location and sublocation.
		/// </summary>
		public void MakePendingAdjustments(Dictionary<ItemAndLocation, decimal> delta, int? myLocationId)
			{
			foreach (var itemLocation in delta.Keys)
				MakePendingAdjustment(itemLocation, delta[itemLocation], myLocationId);
			}

		/// <summary>
		/// Sort a list of ItemInventory objects by a pre-determined location preference.
		/// </summary>
		/// <param name="myLocationId">A location ID being handled, e.g. a work order or sales order being worked on.</param>
		/// <param name="defaultLocationId">The default location ID associated with the location to be selected should not be ignored.</param>
		/// <param name="defaultSublocation">The sublocation for default location ID associated with the location to be selected should not be ignored.</param>
		public List<ItemInventory> PrepareInventoryList(int? myLocationId, int? defaultLocationId, string defaultSublocation)
			{
			List<ItemInventory> inventoryList = new List<ItemInventory>();
			// Copies the rows into a separate List, so sorting leaves this collection's own order
			// unchanged.
			inventoryList.AddRange( this );

			ItemInventoryComparer comparer = new ItemInventoryComparer(myLocationId, defaultLocationId, defaultSublocation);
			inventoryList.Sort( new Comparison<ItemInventory>(comparer.Compare) );

		    return inventoryList;
			}

		public QuantityQueue<ItemInventory>	PrepareInventoryQueue(int? myLocationId, int? defaultLocationId, string defaultSublocation)
			{
			List<ItemInventory> inventoryList = PrepareInventoryList(myLocationId, defaultLocationId, defaultSublocation);
            // The quantities are those of the same rows in the same sorted order, so each queue
            // entry lines up with its row.
            return new QuantityQueue<ItemInventory>(inventoryList, from x in inventoryList select x.Quantity);
			}

		private void JumpToHeadOfQueue(List<ItemInventory> inventoryQueue, int? locationId, string sublocation)
			{
		    ItemInventory jumpToHeadOfQueue = null;

		    foreach (ItemInventory itemInventory in inventoryQueue)
		        {
		        if(!(locationId == null && sublocation == itemInventory.Sublocation) &&
		           !(locationId == itemInventory.LocationId && sublocation == itemInventory.Sublocation)) continue;
		        jumpToHeadOfQueue = itemInventory;
		        break;
		        }

		    if (jumpToHeadOfQueue != null)
		        {
		        inventoryQueue.Remove(jumpToHeadOfQueue);
		        inventoryQueue.Insert(0, jumpToHeadOfQueue);
		        }
			}

        /// <summary>
        /// Orders rows by a match class, lower classes first, then by decreasing quantity within a
        /// class. Which class rule applies depends on whether myLocationId was given.
        /// </summary>
        private class ItemInventoryComparer
            {
            int?        myLocationId;
            int?        defaultLocationId;
            string      defaultSublocation;

            public ItemInventoryComparer(int? myLocationId, int? defaultLocationId, string defaultSublocation)
                {
                this.myLocationId = myLocationId;
                this.defaultLocationId = defaultLocationId;
                this.defaultSublocation = defaultSublocation;
                }

            public int Compare(ItemInventory c1, ItemInventory c2)
                {
                // When myLocationId is set, defaultLocationId and the global default location play
                // no part in the ranking.
                if (myLocationId != null)
                    return CompareWithClass(c1, c2,
                        new GetMatchClass(WithMyLocationMatchClass));
                return CompareWithClass(c1, c2,
                        new GetMatchClass(WithoutMyLocationMatchClass));
                }

            private delegate int GetMatchClass(ItemInventory c);

            private int CompareWithClass(ItemInventory c1, ItemInventory c2, GetMatchClass getMatchClass)
                {
                int result1 = getMatchClass(c1);
                int result2 = getMatchClass(c2);
                if (result1 != result2)
                    return result1 - result2;
                return CompareDecreasingQuantities(c1, c2);
                }

            /// <summary>
            /// With myLocationId 3 and defaultSublocation "A", a row at 3/"A" is class 1, a row at
            /// 3/"B" is class 2, and any row elsewhere is class 3.
            /// </summary>
            private int WithMyLocationMatchClass(ItemInventory c)
                {
                if (c.LocationId == myLocationId && c.Sublocation == defaultSublocation)
                    return 1;
                if (c.LocationId == myLocationId)
                    return 2;
                return 3;
                }

            /// <summary>
            /// Ranks the given default location first, then the global default location, each with
            /// the exact sublocation ahead of its other sublocations, and puts everything else in
            /// class 5.
            /// </summary>
            private int WithoutMyLocationMatchClass(ItemInventory c)
                {
                if (c.LocationId == defaultLocationId && c.Sublocation == defaultSublocation)
                    return 1;
                if (c.LocationId == defaultLocationId)
                    return 2;
                if (c.LocationId == GlobalDefaults.Instance.DefaultLocationId && c.Sublocation == defaultSublocation)
                    return 3;
                if (c.LocationId == GlobalDefaults.Instance.DefaultLocationId)
                    return 4;
                return 5;
                }

            private int CompareDecreasingQuantities(ItemInventory c1, ItemInventory c2)
                {
                // For quantities 10 and 4 the difference is 6, giving -1, so the larger row sorts
                // first; equal quantities return 0.
                decimal result = c1.Quantity - c2.Quantity;
                if (result == 0)
                    return 0;	// This will be unusual
                if (result > 0)
                    return -1;
                return 1;
                }
            }
		#endregion

		#region CriteriaObject
		/// <summary>
		/// Carries the fetch criteria to the data portal and brings the fetched list and totals
		/// back; callers read list and the totals from the command that DataPortal.Execute returns.
		/// </summary>
		[Serializable]
		public class GetFromStoredProcedureCommand : RenrenexCommandBase
			{
			#region Variables
			internal bool IncludeZeros;

			internal int ProdId;

            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
            internal decimal QuantityOnHand;

            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
            internal decimal QuantitySold;

            [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
            internal decimal QuantityOnOrder;

            internal ItemInventoryList	list;
			#endregion
			#region Constructor
			public GetFromStoredProcedureCommand(int prodId, bool includeZeros)
				{
				ProdId = prodId;
				IncludeZeros = includeZeros;
				}
			#endregion
		
			#region Data Access
			protected override void DataPortal_ExecuteBody()
				{
				// Get ItemInventoryList
				using (var mgr = ConnectionManager.GetManager())
					{
					SqlConnection connection = mgr.Connection;
					using (SqlCommand cm = (SqlCommand)connection.CreateCommand())
						{
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "_BASE_Item_GetItemInventory";
						AddParameters(cm);	// Input parameters
						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
							{
							// Fill base object's properties
							list = ItemInventoryList.GetItemInventoryList(dr);
							}
						// Output parameters are read only after the reader has been disposed,
						// because SQL Server fills them once the result set is closed.
						ExtractOutputParameters(cm);	// Output parameters
						}
					}

				// Copies the totals onto the list; QuantityReserved is taken from the
				// @QuantitySold output.
				list.ProdId = ProdId;
				list.QuantityOnHand = QuantityOnHand;
				list.QuantityOnOrder = QuantityOnOrder;
				list.QuantityReserved = QuantitySold;
				}
			#endregion
			#region Stored Procedure Parameter Handling
			protected virtual void AddParameters(SqlCommand cm)
				{
				// Input parameters
				cm.Parameters.AddWithValue ("@ProdId", ProdId);
				cm.Parameters.AddWithValue ("@IncludeZeros", IncludeZeros);
				// Output parameters
				SqlParameter p = new SqlParameter("@QuantityOnHand", System.Data.SqlDbType.Decimal);
				// Each decimal output parameter is declared as decimal(18,4), so the returned
				// value keeps four decimal places.
				p.Scale = 4;
				p.Precision = 18;
				p.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(p);

				p = new SqlParameter("@QuantitySold", System.Data.SqlDbType.Decimal);
				p.Scale = 4;
				p.Precision = 18;
				p.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(p);

				p = new SqlParameter("@QuantityOnOrder", System.Data.SqlDbType.Decimal);
				p.Scale = 4;
				p.Precision = 18;
				p.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(p);
				}

			public virtual void ExtractOutputParameters(SqlCommand cm)
				{
				// init our output parameters
				QuantityOnHand = cm.Parameters["@QuantityOnHand"].Value == DBNull.Value ? 0 : (decimal)cm.Parameters["@QuantityOnHand"].Value;
				QuantitySold = cm.Parameters["@QuantitySold"].Value == DBNull.Value ? 0 : (decimal)cm.Parameters["@QuantitySold"].Value;
				QuantityOnOrder = cm.Parameters["@QuantityOnOrder"].Value == DBNull.Value ? 0 : (decimal)cm.Parameters["@QuantityOnOrder"].Value;
				}
			#endregion
			}
		#endregion

		}
	}
