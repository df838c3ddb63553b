/*
 * Holds the generated list of completed-sales graph rows and the command that fills it. The
 * command's body runs a stored procedure with optional date, grouping and status filters, wraps
 * the reader in NullableDataReader and turns each row into a child through the list's Fetch. The
 * list also offers a 1-based line lookup, three ways to add a new row, a CloneFrom that replaces
 * all rows with copies, and a plain copy to a List.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenDashboardGraphSalesCompletedList : BusinessListBase<DashboardGraphSalesCompletedList, DashboardGraphSalesCompleted>
	{
		#region Exposed Methods
		public virtual int? GetLineNumber(DashboardGraphSalesCompleted item)
		{
			// Items are matched by reference, so an equal but separate object is not found; the
			// third item gives 3, and an item that is not in the list gives null.
			for (int i = 0; i < Count; i++)
			{
				if (ReferenceEquals(item, this[i]))
				{
					return i + 1;
				}
			}
			return null;
		}

		public virtual void AddNewDashboardGraphSalesCompleted()
		{
			DashboardGraphSalesCompleted item = DashboardGraphSalesCompleted.NewDashboardGraphSalesCompleted();
			// The item joins the list before DoSetDefaultValues runs, so defaults are applied to
			// an item the list already holds.
			Add(item);
			item.DoSetDefaultValues();
		}

		public new DashboardGraphSalesCompleted AddNew()
		{
			DashboardGraphSalesCompleted item = DashboardGraphSalesCompleted.NewDashboardGraphSalesCompleted();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		protected override object AddNewCore()
		{
			DashboardGraphSalesCompleted item = DashboardGraphSalesCompleted.NewDashboardGraphSalesCompleted();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}
		#endregion Exposed Methods

		#region Constructors
		protected GenDashboardGraphSalesCompletedList()
		{
			// AllowNew lets binding code reach AddNewCore, and MarkAsChild makes the list a child
			// collection.
			AllowNew = true;
			MarkAsChild();
		}
		#endregion Constructors

		#region Local Methods
		public virtual void CloneFrom(DashboardGraphSalesCompletedList source)
		{
			RaiseListChangedEvents = false;
			// The items are snapshotted first because removing from the list while enumerating it
			// directly would invalidate the enumerator.
			List<DashboardGraphSalesCompleted> oldItems = new List<DashboardGraphSalesCompleted>(this);
			foreach (DashboardGraphSalesCompleted oldItem in oldItems)
			{
				Remove(oldItem);
			}
			foreach (DashboardGraphSalesCompleted sourceItem in source)
			{
				// Each copy is a new object with its own fresh id, and only GroupNo and Total come
				// from the source item.
				DashboardGraphSalesCompleted newItem = DashboardGraphSalesCompleted.NewDashboardGraphSalesCompleted();
				newItem.CloneFrom(sourceItem);
				Add(newItem);
			}
			RaiseListChangedEvents = true;
		}

		internal virtual void Fetch(NullableDataReader dr)
		{
			// Change events are switched off while rows load and back on at the end, so no event
			// fires for each added row.
			RaiseListChangedEvents = false;
			Clear();
			while (dr.Read())
			{
				Add(DashboardGraphSalesCompleted.GetDashboardGraphSalesCompleted(dr));
			}
			RaiseListChangedEvents = true;
		}

		public virtual List<DashboardGraphSalesCompleted> ExportToList()
		{
			List<DashboardGraphSalesCompleted> result = new List<DashboardGraphSalesCompleted>();
			foreach (DashboardGraphSalesCompleted item in this)
			{
				result.Add(item);
			}
			return result;
		}
		#endregion Local Methods

		#region Generated DataPortal Method Command Objects
		[Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			internal SmartDate? FromDate;
			internal SmartDate? ToDate;
			internal int? GroupBy;
			internal byte[] SoStatus;
			internal DashboardGraphSalesCompletedList list;

			public GenGetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus)
			{
				this.FromDate = FromDate;
				this.ToDate = ToDate;
				this.GroupBy = GroupBy;
				this.SoStatus = SoStatus;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager manager = BulkConnection.GetManager())
				{
					SqlConnection cn = manager.Connection;
					using (SqlCommand cm = cn.CreateCommand())
					{
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "_UI_Dashboard_Graph_SalesCompleted";
						AddParameters(cm);
						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
						{
							list = DashboardGraphSalesCompletedList.GetDashboardGraphSalesCompletedList(dr);
						}
						// This runs after the reader is disposed, because SqlClient fills output
						// parameters only once the reader is closed.
						ExtractOutputParameters(cm);
					}
				}
			}

			protected virtual void AddParameters(SqlCommand cm)
			{
				// A missing date is passed as DBNull.Value, so the parameter is sent as SQL NULL.
				cm.Parameters.AddWithValue("@FromDate", FromDate.HasValue ? FromDate.Value.DBValue : DBNull.Value);
				cm.Parameters.AddWithValue("@ToDate", ToDate.HasValue ? ToDate.Value.DBValue : DBNull.Value);
				// The cast to object gives both branches of the conditional a common type; without
				// it, int and DBNull would not compile together.
				cm.Parameters.AddWithValue("@GroupBy", GroupBy.HasValue ? (object)GroupBy.Value : DBNull.Value);
				// A null array becomes SQL NULL, and otherwise the bytes are sent as they are.
				cm.Parameters.AddWithValue("@SoStatus", (object)SoStatus ?? DBNull.Value);
			}

			public virtual void ExtractOutputParameters(SqlCommand cm)
			{ }
		}
		#endregion Generated DataPortal Method Command Objects
	}
}
