using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Security;
using System.Transactions;
using System.ServiceProcess;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using log4net;
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenPurchaseOrderReturnLineList (Generated business list base).<br/>
	/// This is a generated <see cref="GenPurchaseOrderReturnLineList"/> business object.
	/// This class is the base of the <see cref="PurchaseOrderReturnLineList"/> collection.
	/// </summary>
	[Serializable]
	public class GenPurchaseOrderReturnLineList : BusinessListBase<PurchaseOrderReturnLineList, PurchaseOrderReturnLine>
	{
		#region Collection Business Methods (from the CSLA template)

		/// <summary>
		/// Find the actual line number from a given child object.
		/// </summary>
		public virtual Nullable<int> GetLineNumber(PurchaseOrderReturnLine item)
		{
			// Returns a 1-based position found by reference identity, not by Equals, so an equal
			// but distinct line is not matched.
			for (int i = 0; i < this.Count; i++)
				if (ReferenceEquals(item, this[i]))
					return i + 1;
			// Null means the item is not in this list; callers must handle it rather than assume a
			// position.
			return null;
		}

		/// <summary>
		/// Call this function to create a new <see cref="PurchaseOrderReturnLine"/> object and automatically it gets added to this <see cref="PurchaseOrderReturnLineList"/>.
		/// </summary>
		public virtual void AddNewPurchaseOrderReturnLine()
		{
			var newPurchaseOrderReturnLine = PurchaseOrderReturnLine.NewPurchaseOrderReturnLine();
			this.Add(newPurchaseOrderReturnLine);
			// Defaults are applied after Add, so DoSetDefaultValues runs when the line already
			// belongs to this list.
			newPurchaseOrderReturnLine.DoSetDefaultValues();
		}
		
		/// <summary>
		/// Call this function to create a new <see cref="PurchaseOrderReturnLine"/> object and automatically it gets added to this <see cref="PurchaseOrderReturnLineList"/>.
		/// </summary>
		public PurchaseOrderReturnLine AddNew()
		{
			var newPurchaseOrderReturnLine = PurchaseOrderReturnLine.NewPurchaseOrderReturnLine();
			this.Add(newPurchaseOrderReturnLine);
			newPurchaseOrderReturnLine.DoSetDefaultValues();
			return newPurchaseOrderReturnLine;
		}

		/// <summary>
		/// Used by data binding when a grid adds a row; it follows the same create, add, then
		/// default order as AddNew.
		/// </summary>
		protected override object AddNewCore()
		{
			var newPurchaseOrderReturnLine = PurchaseOrderReturnLine.NewPurchaseOrderReturnLine();
			this.Add(newPurchaseOrderReturnLine);
			newPurchaseOrderReturnLine.DoSetDefaultValues();
			return newPurchaseOrderReturnLine;
		}

		protected GenPurchaseOrderReturnLineList()
        {
			this.AllowNew = true;
			// The list is a child of the purchase order and is saved only through the parent's
			// Update, never on its own.
			MarkAsChild();
		}

		/// <summary>
		/// This function is normally not used by user code. It is an internal function called by the generated code to give each 
		/// child object a chance to do something before the list is saved.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenPurchaseOrder parent)
		{
			// Give the items in the subcollection a chance to do something
			DoBeforeSave(parent);
			foreach (PurchaseOrderReturnLine item in this)
				item.GenDoBeforeSave(parent);
		}

		/// <summary>
		/// Override this method if you need to run some code before Save operation.
		/// </summary>
		internal virtual void DoBeforeSave(GenPurchaseOrder parent)
		{

		}

		/// <summary>
		/// This function is normally not used by user code. It is an internal function called by the generated code to give each 
		/// child object a chance to do something after the list is saved.
		/// </summary>
		internal virtual void GenDoAfterSave(GenPurchaseOrder parent)
		{
			// Give the items in the subcollection a chance to do something
			DoAfterSave(parent);
			foreach (PurchaseOrderReturnLine item in this)
				item.GenDoAfterSave(parent);
		}

		/// <summary>
		/// Override this method if you need to run some code after Save operation.
		/// </summary>
		internal virtual void DoAfterSave(GenPurchaseOrder parent)
		{

		}

		/// <summary>
		/// This method will make the current collection a clone of the given source collection.
		/// All current items are removed and a new item is created for each item of the source.
		/// These new items will be saved to the database when the parent calls the save method.
		/// </summary>
		/// <param name="source">Source PurchaseOrderReturnLineList that this method will use to make itself a clone from.</param>
		public virtual void CloneFrom(PurchaseOrderReturnLineList source)
		{
			// Events are off while the list is rebuilt, so bound controls do not redraw once per
			// removal and addition.
			this.RaiseListChangedEvents = false;

			// Items are removed from a copy, because removing from the list while enumerating it
			// would invalidate the enumerator.
			var O = new List<PurchaseOrderReturnLine>(this);

			foreach (var item in O)
				this.Remove(item);

			foreach (PurchaseOrderReturnLine C in source)
			{
				// Any new item in the line list will be inserted into the database on save.
				var L = PurchaseOrderReturnLine.NewPurchaseOrderReturnLine();
				// Each copy is a new line with its own id, so saving the parent inserts rows
				// instead of updating the source's rows.
				L.CloneFrom(C);
				this.Add(L);
			}

			// This is not restored if a clone throws, so an exception leaves list change events
			// off.
			this.RaiseListChangedEvents = true;
		}

		public void ResetVersion()
		{
			foreach (PurchaseOrderReturnLine item in this)
				item.ResetVersion();
		}

		/// <summary>
		/// Loads a GenPurchaseOrderReturnLineList collection from the database.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;

			// Clear runs before reading, so a second Fetch replaces the items instead of appending
			// to them.
			Clear();
			
			
			while (dr.Read())
			{
				this.Add(PurchaseOrderReturnLine.GetPurchaseOrderReturnLine(dr));
			}
			
			this.RaiseListChangedEvents = true;
		}
		
		
		/// <summary>
		/// Called by the DataPortal.Update() to save all the items in this collection
		/// </summary>
		internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
		{
			// Events stay off during the save; an exception before the end leaves them off.
			this.RaiseListChangedEvents = false;
			
			// Perform items deletion first
			foreach (PurchaseOrderReturnLine item in this.DeletedList)
					item.DeleteSelf(parent,cn);

			// Clear out the Delete List after we are done with items deletion
			this.DeletedList.Clear();

			// Insert or Update items
			foreach (PurchaseOrderReturnLine item in this)
			{
				// New lines are inserted and all others updated; how each item handles being clean
				// is up to the item.
				if (item.IsNew)
					item.Insert(parent,cn);
				else
					item.Update(parent,cn);
			}
			this.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Returns a separate List, so adding to or removing from it does not change this
		/// collection; the items are shared.
		/// </summary>
		public virtual List<PurchaseOrderReturnLine> ExportToList()
		{
			var bindingList = new List<PurchaseOrderReturnLine>();
			foreach (PurchaseOrderReturnLine item in this)
				bindingList.Add(item);
			return bindingList;
		}

		#endregion
	}
}
