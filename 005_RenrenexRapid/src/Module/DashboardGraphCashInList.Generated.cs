using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Begin Class: GenDashboardGraphCashInList

	/// <summary>
	///  This is a generated base class of <see cref="GenDashboardGraphCashInList"/> business object.
	///  This class is an root collection.
	/// </summary>
	/// <remarks>
	///  The items of the collection are <see cref="GenDashboardGraphCashIn"/> objects.
	/// </remarks>
	[Serializable()]
	public partial class GenDashboardGraphCashInList : BusinessListBase<DashboardGraphCashInList, DashboardGraphCashIn>
	{
		#region Collection Properties
		
		#region GetLineNumber
        /// <summary>
        /// Compares with ==, so this finds the same instance and not an equal row.
        /// </summary>
        public virtual int? GetLineNumber(DashboardGraphCashIn item)
		{
            for ( int i = 0; i < this.Count; i++)
            {
                if(item == this[i])
                {
                    // One-based position: the first item gives 1. Null means the item is not in
                    // the list.
                    return i + 1;
                }
            }
			return null;
        }		
		#endregion

		#region AddNewDashboardGraphCashIn
		///<summary>
		/// Adds a new <see cref="GenDashboardGraphCashIn"/> object to the list. 
		///</summary>
		public virtual void AddNewDashboardGraphCashIn()
		{
		    //use this to add new item
			DashboardGraphCashIn item = DashboardGraphCashIn.NewDashboardGraphCashIn();
			this.Add(item);
			// Defaults are applied after Add, so they run on an item that is already in the list.
			item.DoSetDefaultValues();
		}
		#endregion	
		#endregion

		#region Construction methods

		/// <summary>
		///  Factory method. Adds a new <see cref="DashboardGraphCashIn"/> object to the list.
		/// </summary>
		/// <returns>A reference to the created <see cref="DashboardGraphCashIn"/> element.</returns>
		public DashboardGraphCashIn AddNew()
		{
			DashboardGraphCashIn item = DashboardGraphCashIn.NewDashboardGraphCashIn();
            this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		/// <summary>
		/// This is the hook behind data-bound "add new" on the list, and it follows the same
		/// create, add, then set-defaults steps.
		/// </summary>
		protected override object AddNewCore()
        {
			DashboardGraphCashIn item = DashboardGraphCashIn.NewDashboardGraphCashIn();
   		    this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}
		/// <summary>
		///  Protected constructor, restricts direct instantiation.
		/// </summary>
		protected GenDashboardGraphCashInList()
		{						
			AllowNew = true;
			// Although the list is returned as the result of a query, it is still marked as a
			// child.
			MarkAsChild();
		}
		#endregion
		
		#region Cloning methods		
		
		public virtual void CloneFrom(DashboardGraphCashInList source)
		{
			// Change events stay off during the rebuild, so bound grids do not redraw for every
			// removal and add.
			RaiseListChangedEvents = false;
			
			// Takes a snapshot first, because removing items while iterating the live list would
			// break the loop.
			var tmpCollection = new List<DashboardGraphCashIn>(this);
		    //Delete items from this list
			foreach (DashboardGraphCashIn item in tmpCollection)
			{
				this.Remove(item);
			}

			//Clone items from the passed in list
			foreach (DashboardGraphCashIn child in source)
			{
				// Each source row is copied into a fresh item with its own new id, so the two
				// lists share no instances.
				DashboardGraphCashIn item = DashboardGraphCashIn.NewDashboardGraphCashIn();
				item.CloneFrom(child);
				this.Add(item);
			}

			RaiseListChangedEvents = true;
		}
		
		#endregion
				
		#region Data Access
		
		/// <summary>
		///  Loads a <see cref="GenDashboardGraphCashInList"/> collection from the database, based on given criteria.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{

			RaiseListChangedEvents = false;
			// Clearing first makes a second fetch replace the rows rather than append to them.
			this.Clear();
			while (dr.Read())
			{
				this.Add(DashboardGraphCashIn.GetDashboardGraphCashIn(dr));
			}
			// Turning events back on does not itself raise a reset, so bound controls may need a
			// refresh of their own.
			RaiseListChangedEvents = true;

		}

        /// <summary>
        /// A shallow copy: the returned list holds the same item instances as this collection.
        /// </summary>
        public virtual List<DashboardGraphCashIn> ExportToList()
		{
			var list = new List<DashboardGraphCashIn>();
			foreach (DashboardGraphCashIn item in this)
			{
				list.Add(item);
			}
			return list;
		}

		#endregion


		#region Nested classes


		/// <summary>
		///  Nested class GenGetFromStoredProcedureCommand is generated for executing a stored procedure
		///  and populating the business objects.
		/// </summary>
		[Serializable()]
		public partial class GenGetFromStoredProcedureCommand : RenrenexCommandBase 
		{
			internal System.Nullable<Csla.SmartDate> FromDate;
			internal System.Nullable<Csla.SmartDate> ToDate;
			internal System.Nullable<int> GroupBy;
			/// <summary>
			/// Passed to the procedure unchanged; null goes in as a null parameter value.
			/// </summary>
			internal byte[] SoStatus;
            internal DashboardGraphCashInList list;

			#region Factory Methods

			public GenGetFromStoredProcedureCommand(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy, byte[] SoStatus)
			{
				this.FromDate = FromDate;
				this.ToDate = ToDate;
				this.GroupBy = GroupBy;
				this.SoStatus = SoStatus;


			}

			#endregion

			#region Exection Method

            protected override void DataPortal_ExecuteBody ()
			{
				using (var mgr = BulkConnection.GetManager())
				{
					SqlConnection cn = mgr.Connection;

					using (SqlCommand cm = cn.CreateCommand())
					{
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "_UI_Dashboard_Graph_CashIn";

						// Parameters must be added before ExecuteReader, because the procedure
						// reads them when it runs.
						AddParameters(cm);

                        using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							// The list is filled while the reader is open; output parameters are
							// read only after it closes.
							list = DashboardGraphCashInList.GetDashboardGraphCashInList(dr);
						}
						// Output parameter values become available only once the reader is closed,
						// which is why this comes after the using block.
						ExtractOutputParameters(cm);
					}
				}
			}

			#endregion
			#region Overridable Methods

			protected virtual void AddParameters (SqlCommand cm)
			{
				// A SmartDate is sent as its DBValue, so an empty date can reach the procedure as
				// a database null.
				cm.Parameters.AddWithValue("@FromDate", (FromDate.HasValue) ? (object) FromDate.Value.DBValue : (object) DBNull.Value);
				cm.Parameters.AddWithValue("@ToDate", (ToDate.HasValue) ? (object) ToDate.Value.DBValue : (object) DBNull.Value);
				// A null GroupBy is sent as DBNull.
				cm.Parameters.AddWithValue("@GroupBy", (GroupBy.HasValue) ? (object) GroupBy.Value : (object) DBNull.Value);
				cm.Parameters.AddWithValue("@SoStatus", (object) SoStatus ?? DBNull.Value);
			}

            public virtual void ExtractOutputParameters(SqlCommand cm)
			{
			}

			#endregion
		}


		#endregion
	} // End of Class GenDashboardGraphCashInList

	#endregion // End of Class GenDashboardGraphCashInList

} // End of namespace
