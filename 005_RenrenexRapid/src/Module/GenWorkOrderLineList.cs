using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenWorkOrderLineList : Csla.BusinessListBase<WorkOrderLineList, WorkOrderLine>
	{
		#region Getters

		#region Public methods

		/// <summary>
		/// The line number is 1-based, so the first element returns 1. The lookup compares by
		/// reference and returns null when the item is not in the list.
		/// </summary>
		public virtual int? GetLineNumber(WorkOrderLine item)
		{
			for (int i = 0; i < Count; i++)
			{
			    if (item != this[i]) continue;
			    int lineNumber = i + 1;
			    return lineNumber;
			}

			return null;
		}
		#endregion

		#endregion

		#region Add new root & nonroot items

		public virtual void AddNewWorkOrderLine()
		{
			var item = WorkOrderLine.NewWorkOrderLine();
			base.Add(item);
			// Defaults are set after the line joins the list, so its setters raise events while it
			// is a list member.
			item.DoSetDefaultValues();
		}

		public WorkOrderLine AddNew()
		{
			WorkOrderLine item = WorkOrderLine.NewWorkOrderLine();
			base.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		protected override Object AddNewCore()
		{
			WorkOrderLine item = WorkOrderLine.NewWorkOrderLine();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}
		#endregion

		#region Constructor

		protected GenWorkOrderLineList()
		{
			AllowNew = true;
			MarkAsChild();
		}
		#endregion

		#region Data Access

		/// <summary>
		/// A subclass may decide to override this method to provide custom code that will be executed before the list is persisted.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenWorkOrder parent)
		{
			DoBeforeSave(parent);
			foreach (var item in this)
			    item.GenDoBeforeSave(parent);
		}

		internal virtual void DoBeforeSave(GenWorkOrder parent)
		{
		}

		/// <summary>
		/// A subclass may decide to override this method to provide custom code that will be executed after the list is persisted.
		/// </summary>
		internal virtual void GenDoAfterSave(GenWorkOrder parent)
		{
			DoAfterSave(parent);
			foreach(var item in this)
			    item.GenDoAfterSave(parent);
		}

		internal virtual void DoAfterSave(GenWorkOrder parent)
		{
		}
		#endregion

		#region Clone functionality

		public virtual void CloneFrom(WorkOrderLineList source)
		{
			// List-changed events are off during the rebuild so that bound views do not refresh
			// for each remove and add.
			RaiseListChangedEvents = false;
			// Removes lines from a copy, because Remove changes the list being looped over.
			// Removed lines that are not new go to DeletedList, so the next Update deletes their
			// rows.
			List<WorkOrderLine> removeList = new List<WorkOrderLine>(this);
			foreach (WorkOrderLine workOrderLine in removeList)
			    Remove(workOrderLine);

			foreach(var s in source)
			{
				var item = WorkOrderLine.NewWorkOrderLine();
				// Each clone gets a new negative id and is therefore inserted as a new row, not
				// shared with the source.
				item.CloneFrom(s);
				base.Add(item);
			}
			RaiseListChangedEvents = true;
		}
		#endregion

		#region ResetVersion

		/// <summary>
		/// This will set Version=0 on all the children and their descendants.
		/// </summary>
		public void ResetVersion()
		{
			foreach(var item in this)
				item.ResetVersion();
		}
		#endregion

		#region Data Access

		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// Any lines already present are dropped before the reader's rows are loaded.
			this.Clear();
 			while (dr.Read())
			{
				Add(WorkOrderLine.GetWorkOrderLine(dr));
			}
			RaiseListChangedEvents = true;
		}

		#region Update
		/// <summary>
		/// Update all child objects in the collection.
		/// </summary>
		internal virtual void Update(GenWorkOrder parent, SqlConnection cn)
		{
			#region Handle the Deleted List
			RaiseListChangedEvents = false;
			// update (thus deleting) any deleted child objects
			foreach (WorkOrderLine obj in DeletedList)
				obj.DeleteSelf(parent, cn);

			// now that they are deleted, remove them from memory too
			DeletedList.Clear();
			#endregion

			#region Now handle the active list
			// add/update any active child objects
			foreach (WorkOrderLine obj in this)
			{
				// Update runs even for clean old lines. Only Insert checks IsDirty.
				if (obj.IsNew)
				{
					obj.Insert(parent, cn);
				}
				else
				{
					obj.Update(parent, cn);
				}
			}
			RaiseListChangedEvents = true;
			#endregion
		}
		#endregion

		#region Exporting
		public virtual List<WorkOrderLine> ExportToList()
		{
			List<WorkOrderLine> list = new List<WorkOrderLine>();
			foreach (var item in this)
			{
				list.Add(item);
			}
			return list;
		}
		#endregion

		#endregion
	}
}
