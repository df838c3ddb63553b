using System;
using System.Security.Permissions;
using System.Transactions;
using log4net;
using Csla;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla.Validation;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenSalesOrderRestockLineList (editable child list).<br/>
	/// This is a generated <see cref="SalesOrderRestockLineList"/> business object.
	/// </summary>
	/// <remarks>
	/// This class is a collection of <see cref="SalesOrderRestockLine"/> items.
	/// </remarks>
	[Serializable]
	public class GenSalesOrderRestockLineList : BusinessListBase<SalesOrderRestockLineList, SalesOrderRestockLine>
	{
		#region Factory Methods

		/// <summary>
		/// Gets the line number of an item.
		/// </summary>
		/// <returns>The line number of an item</returns>
		public virtual Int32? GetLineNumber(SalesOrderRestockLine item)
		{
			// Line numbers are 1-based positions in the current list order, so removing or
			// reordering items renumbers every line after the change point.
			for (int i = 0; i < this.Count; i++)
			{
				// Matching is by reference, not by Equals, so an equal but separate instance is
				// not found.
				if (item == this[i]) { return i + 1; }
			}

			// Returns null when the item is not in this list, for example after it has been
			// removed into DeletedList.
			return null;
		}
		/// <summary>
		/// Add a new <see cref="SalesOrderRestockLine"/> item to the collection.
		/// </summary>
		public virtual void AddNewSalesOrderRestockLine()
		{
			SalesOrderRestockLine item = SalesOrderRestockLine.NewSalesOrderRestockLine();
			// The item is added before defaults are set, so DoSetDefaultValues can already reach
			// its parent list.
			base.Add(item);

			item.DoSetDefaultValues();
		}

		/// <summary>
		/// Adds a new <see cref="SalesOrderRestockLine"/> item to the collection.
		/// </summary>
		/// <returns>The <see cref="SalesOrderRestockLine"/> object added.</returns>
		public SalesOrderRestockLine AddNew()
		{
			SalesOrderRestockLine item = SalesOrderRestockLine.NewSalesOrderRestockLine();
			
			base.Add(item);

			item.DoSetDefaultValues();
			
			return item;
		}

		/// <summary>
		/// Called by data binding when a grid adds a row; it follows the same add-then-default
		/// order as AddNew.
		/// </summary>
		protected override object AddNewCore()
		{
			SalesOrderRestockLine item = SalesOrderRestockLine.NewSalesOrderRestockLine();
			base.Add(item);

			item.DoSetDefaultValues();

			return item;
		}

		protected GenSalesOrderRestockLineList()
		{
			// Use factory methods and do not use direct creation.
			AllowNew = true;

			// As a child list it is saved only through its parent order, never on its own.
			this.MarkAsChild();
		}

		#endregion

		#region Generated Business Methods

		#region GenDoBeforeSave

		internal virtual void GenDoBeforeSave(GenSalesOrder parent)
		{
			// The list's own hook runs before any line's hook, so list-level preparation is seen
			// by every line.
			DoBeforeSave(parent);

			foreach (SalesOrderRestockLine item in this)
			{
				item.GenDoBeforeSave(parent);
			}
		}

		/// <summary>
		/// edit this to add custom code
		/// 
		/// Override this method to do custom things before save process. Do not need to call adjustments of parents.
		/// </summary>
		internal virtual void DoBeforeSave(GenSalesOrder parent)
		{
		}

		#endregion

		#region GenDoAfterSave

		internal virtual void GenDoAfterSave(GenSalesOrder parent)
		{
			DoAfterSave(parent);

			foreach (SalesOrderRestockLine item in this)
			{
				item.GenDoAfterSave(parent);
			}
		}

		/// <summary>
		/// edit this to add custom code
		/// 
		/// Override this method to do custom things after save process. Do not need to call adjustments of parents.
		/// </summary>
		internal virtual void DoAfterSave(GenSalesOrder parent)
		{
		}

		#endregion

		#region CloneFrom

		/// <summary>
		/// To clone a SalesOrderRestockLineList from another SalesOrderRestockLineList.
		/// </summary>
		public virtual void CloneFrom(SalesOrderRestockLineList source)
		{
			// List-changed events are suppressed while the contents are replaced, so bound views
			// are not refreshed once per removed or added line.
			this.RaiseListChangedEvents = false;

			// Items are removed from a snapshot copy because removing while enumerating the live
			// list would break the enumeration.
			var srcList = new List<SalesOrderRestockLine>(this);
			foreach (var srcItem in srcList)
			{
				// Removed items move to DeletedList, so existing rows are deleted from the
				// database on the next save.
				this.Remove(srcItem);
			}
			
			foreach (var srcItem in source)
			{
				var srcSalesOrderRestockLine = SalesOrderRestockLine.NewSalesOrderRestockLine();
				// Each source line is copied into a fresh new line, so the copies are inserted as
				// new rows rather than updating the source rows.
				srcSalesOrderRestockLine.CloneFrom(srcItem);
				this.Add(srcSalesOrderRestockLine);
			}
							
			this.RaiseListChangedEvents = true;
		}

		#endregion

		#region ResetVersion

		/// <summary>
		/// To reset Version to Zero on SalesOrderRestockLine object and it's children.
		/// </summary>
		public void ResetVersion()
		{
			foreach (var srcItem in this)
			{
				srcItem.ResetVersion();
			}
		}
		#endregion

		#region Data Access

		/// <summary>
		/// Loads a <see cref="SalesOrderRestockLineList"/> object from the given <see cref="NullableDataReader"/>.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			// Clearing before the read loop means a second Fetch replaces the list rather than
			// appending to it.
			this.Clear();
			while (dr.Read())
			{
				this.Add(SalesOrderRestockLine.GetSalesOrderRestockLine(dr));
			}
			this.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// To update/insert all <see cref="SalesOrderRestockLine" /> items within this collection.
		/// </summary>
		internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
		{
			// Deletes run before inserts and updates; each line's LineNum is taken from its
			// position in the remaining list.
			this.RaiseListChangedEvents = false;

			// update (thus deleting) any deleted child objects
			foreach (SalesOrderRestockLine obj in DeletedList)
				obj.DeleteSelf(parent, cn);

			// now that they are deleted, remove them from memory too
			this.DeletedList.Clear();

			// add/update any current child objects
				foreach (SalesOrderRestockLine item in this)
				{
					// New lines are inserted and existing lines are updated.
					if (item.IsNew)
					{
						item.Insert(parent, cn);
					}
					else
					{
						item.Update(parent, cn);
					}
				}
			this.RaiseListChangedEvents = true;
		}

		public virtual List<SalesOrderRestockLine> ExportToList()
		{
			List<SalesOrderRestockLine> lst = new List<SalesOrderRestockLine>();
			foreach (var item in this)
			{
					lst.Add(item);
			}

			return lst;
		}

		#endregion

		#endregion
	}
}
