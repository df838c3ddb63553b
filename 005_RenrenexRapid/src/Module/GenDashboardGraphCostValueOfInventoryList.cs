using System;
using Csla.Data;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// DashboardGraphCostValueOfInventoryList (child list)<br/>
	/// This is the generated base class of the <see cref="DashboardGraphCostValueOfInventoryList"/> business object.
	/// This class is a child collection.
	/// </summary>
	/// <remarks>
	/// The items of the collection are <see cref="DashboardGraphCostValueOfInventory"/> objects.
	/// </remarks>
	[Serializable]
	public class GenDashboardGraphCostValueOfInventoryList : Csla.BusinessListBase<DashboardGraphCostValueOfInventoryList, DashboardGraphCostValueOfInventory>
	{
		#region Collection Business Methods
		/// <summary>
		/// Return the Line Number (in its parent list) of a DashboardGraphCostValueOfInventory item  in <see cref="Items"/> property
		/// </summary>
		/// <param name="item">DashboardGraphCostValueOfInventory object in the list</param>
		/// <returns>The position of the item in the list if it is found, otherwise null</returns>
		public virtual int? GetLineNumber(DashboardGraphCostValueOfInventory item)
		{
			// Positions are 1-based, so the first item gives 1; matching is by reference, so an
			// equal but distinct object is not found.
			for(int i = 0; i < Count; i ++)
			{
				if(ReferenceEquals(item, this[i]))
				{
					return i + 1;
				}
			}
			return null;
		}

		/// <summary>
		/// Creates a new <see cref="DashboardGraphCostValueOfInventory"/> object, adds it
		/// and sets its default values.
		/// </summary>
		public virtual void AddNewDashboardGraphCostValueOfInventory()
		{
			DashboardGraphCostValueOfInventory dashboardgraphcostvalueofinventory = DashboardGraphCostValueOfInventory.NewDashboardGraphCostValueOfInventory();

			// The item joins the list before its defaults are set, so the defaults are applied to
			// an object the list already holds.
			Add(dashboardgraphcostvalueofinventory);
			dashboardgraphcostvalueofinventory.DoSetDefaultValues();
		}
		/// <summary>
		/// Creates a new <see cref="DashboardGraphCostValueOfInventory"/> object, adds it
		/// and sets its default values.
		/// </summary>
		/// <returns> A reference to the newly created <see cref="DashboardGraphCostValueOfInventory"/> object. </returns>
		public DashboardGraphCostValueOfInventory AddNew()
		{
			DashboardGraphCostValueOfInventory dashboardgraphcostvalueofinventory = DashboardGraphCostValueOfInventory.NewDashboardGraphCostValueOfInventory();

			Add(dashboardgraphcostvalueofinventory);
			dashboardgraphcostvalueofinventory.DoSetDefaultValues();
			return dashboardgraphcostvalueofinventory;
 		}
		/// <summary>
		/// Creates a new <see cref="DashboardGraphCostValueOfInventory"/> object, adds it
		/// and sets its default values.
		/// </summary>
		/// <returns> A reference to the newly created <see cref="DashboardGraphCostValueOfInventory"/> object. </returns>
		protected override object AddNewCore()
		{
			// Called by data binding when a grid or form asks for a new row; it is allowed because
			// the constructor sets AllowNew.
			DashboardGraphCostValueOfInventory dashboardgraphcostvalueofinventory = DashboardGraphCostValueOfInventory.NewDashboardGraphCostValueOfInventory();

			Add(dashboardgraphcostvalueofinventory);
			dashboardgraphcostvalueofinventory.DoSetDefaultValues();
			return dashboardgraphcostvalueofinventory;
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenDashboardGraphCostValueOfInventoryList"/> class
		/// as a child list that allows new items.
		/// </summary>
		protected GenDashboardGraphCostValueOfInventoryList()
		{
			AllowNew = true;
			// The list is a child, so it is saved through its parent and not on its own.
			MarkAsChild();
		}
		#endregion

		#region Cloning methods

		/// <summary>
		///  Replaces the items of this list with clones of the items of the source list.
		///  Each clone gets a new Id.
		/// </summary>
		public virtual void CloneFrom(DashboardGraphCostValueOfInventoryList source)
		{
			// Events are off while the list is rebuilt, so bound controls do not redraw for each
			// removal and add.
			RaiseListChangedEvents = false;
			// The items are copied to a separate list first because removing from the list while
			// enumerating it would break the enumeration.
			var removeItems = new System.Collections.Generic.List<DashboardGraphCostValueOfInventory>(this);
			foreach (var removeItem in removeItems)
			{
				Remove(removeItem);
			}
			DashboardGraphCostValueOfInventory newInnerObject;
			foreach (var oldInnerObject in source)
			{
				// to avoid replicate ids in the source list, we use a new id to
				// create our new inner list, the for each oldInnerObject, we clone it 
				// later using its generated method.
				newInnerObject = DashboardGraphCostValueOfInventory.NewDashboardGraphCostValueOfInventory();
				// Each clone is made fresh and then filled, so it keeps its own negative id and
				// not the source item's.
				newInnerObject.CloneFrom(oldInnerObject);
				Add(newInnerObject);
			}
			// Events come back on even when the source is empty, leaving an empty list.
			RaiseListChangedEvents = true;
		}
		#endregion

		#region Data Access
		/// <summary>
		/// Loads the <see cref="DashboardGraphCostValueOfInventory"/> items from the given reader.
		/// </summary>
		/// <param name="dr">The NullableDataReader to use.</param>
		internal virtual void Fetch(NullableDataReader dr)
		{
			// Any items already held are dropped before the reader's rows are added.
			RaiseListChangedEvents = false;
			// Clear without firing RemovedEvents
			Clear();
			while (dr.Read())
			{
				// One item is added per row, in the order the procedure returns them.
				Add(DashboardGraphCostValueOfInventory.GetDashboardGraphCostValueOfInventory(dr));
			}
			RaiseListChangedEvents = true;
		}
		#endregion

		#region To List
		public virtual System.Collections.Generic.List<DashboardGraphCostValueOfInventory> ExportToList()
		{
			var list = new System.Collections.Generic.List<DashboardGraphCostValueOfInventory>();
			foreach (DashboardGraphCostValueOfInventory item in this)
			{
				list.Add(item);
			}
			return list;
		}
		#endregion

		#region GenGetFromStoredProcedureCommand
		/// <summary>
		/// Generated base class for GetFromStoredProcedureCommand
		/// </summary>
		[Serializable]
		public class GenGetFromStoredProcedureCommand : Renrenex.Rapid.Base.RenrenexCommandBase
		{
			#region Parameter properties

			/// <summary>
			/// A null date is sent to the procedure as a database null, and not as a SmartDate empty value.
			/// </summary>
			internal System.Nullable<Csla.SmartDate> FromDate = null;
			internal System.Nullable<Csla.SmartDate> ToDate = null;
			internal System.Nullable<int> GroupBy = null;
			internal DashboardGraphCostValueOfInventoryList list;

			#endregion
			#region No additional properties


			#endregion
			#region Constructor
			public GenGetFromStoredProcedureCommand(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy)
			{
				this.FromDate = FromDate;
				this.ToDate = ToDate;
				this.GroupBy = GroupBy;
			}
			#endregion
			#region DataPortal_ExecuteBody
			protected override void DataPortal_ExecuteBody()
			{

				// The connection comes from the shared manager and is released when the block
				// ends.
				using (Renrenex.Rapid.Base.ConnectionManager cm = Renrenex.Rapid.Base.BulkConnection.GetManager())
				{
					var cn = cm.Connection;
					using (var command = cn.CreateCommand())
					{
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "_UI_Dashboard_Graph_CostValueOfInventory";
						AddParameters(command);
						using (var dr = new NullableDataReader(command.ExecuteReader()))
						{
							// The reader is read to the end before it is disposed, which must
							// happen before output parameters are read.
							list = DashboardGraphCostValueOfInventoryList.GetDashboardGraphCostValueOfInventoryList(dr);
						}
						// Output parameters of a SqlCommand are only filled once the reader is
						// closed, so this call comes after the using block.
						ExtractOutputParameters(command);
					}
				}


			}
			#endregion

			protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
			{
				// DBValue is used only when a date is present, and a null date is sent as a database
				// null.
				cm.Parameters.AddWithValue("@FromDate",  FromDate.HasValue ? FromDate.Value.DBValue : DBNull.Value);
				cm.Parameters.AddWithValue("@ToDate",  ToDate.HasValue ? ToDate.Value.DBValue : DBNull.Value);
				cm.Parameters.AddWithValue("@GroupBy", GroupBy.HasValue ? (object)GroupBy.Value : DBNull.Value);
			}

			/// <summary>
			/// This is empty by default; override it to read output parameters.
			/// </summary>
			public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
			{
			}
		} // GenGetFromStoredProcedureCommand

		#endregion
	}
}
