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
	/// GenPurchaseOrderStickyList (Generated business list base).<br/>
	/// This is a generated <see cref="GenPurchaseOrderStickyList"/> business object.
	/// This class is the base of the <see cref="PurchaseOrderStickyList"/> collection.
	/// </summary>
	[Serializable]
	public class GenPurchaseOrderStickyList : BusinessListBase<PurchaseOrderStickyList, PurchaseOrderSticky>
	{
		#region Collection Business Methods (from the CSLA template)

		/// <summary>
		/// Find the actual line number from a given child object.
		/// </summary>
		public virtual Nullable<int> GetLineNumber(PurchaseOrderSticky item)
		{
			// Positions are 1-based and matched by reference identity; null means the sticky is
			// not in this list.
			for (int i = 0; i < this.Count; i++)
				if (ReferenceEquals(item, this[i]))
					return i + 1;
			return null;
		}

		/// <summary>
		/// Call this function to create a new <see cref="PurchaseOrderSticky"/> object and automatically it gets added to this <see cref="PurchaseOrderStickyList"/>.
		/// </summary>
		public virtual void AddNewPurchaseOrderSticky()
		{
			var newPurchaseOrderSticky = PurchaseOrderSticky.NewPurchaseOrderSticky();
			this.Add(newPurchaseOrderSticky);
			// Defaults are applied after Add, so DoSetDefaultValues runs when the sticky already
			// belongs to this list.
			newPurchaseOrderSticky.DoSetDefaultValues();
		}
		
		/// <summary>
		/// Call this function to create a new <see cref="PurchaseOrderSticky"/> object and automatically it gets added to this <see cref="PurchaseOrderStickyList"/>.
		/// </summary>
		public PurchaseOrderSticky AddNew()
		{
			var newPurchaseOrderSticky = PurchaseOrderSticky.NewPurchaseOrderSticky();
			this.Add(newPurchaseOrderSticky);
			newPurchaseOrderSticky.DoSetDefaultValues();
			return newPurchaseOrderSticky;
		}

		/// <summary>
		/// Used by data binding when a grid adds a row, with the same create, add, then default
		/// order.
		/// </summary>
		protected override object AddNewCore()
		{
			var newPurchaseOrderSticky = PurchaseOrderSticky.NewPurchaseOrderSticky();
			this.Add(newPurchaseOrderSticky);
			newPurchaseOrderSticky.DoSetDefaultValues();
			return newPurchaseOrderSticky;
		}

		protected GenPurchaseOrderStickyList()
        {
			this.AllowNew = true;
			// The list is a child of the purchase order and is saved only through the parent's
			// Update.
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
			foreach (PurchaseOrderSticky item in this)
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
			foreach (PurchaseOrderSticky item in this)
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
		/// <param name="source">Source PurchaseOrderStickyList that this method will use to make itself a clone from.</param>
		public virtual void CloneFrom(PurchaseOrderStickyList source)
		{
			this.RaiseListChangedEvents = false;

			// Items are removed from a copy, because removing while enumerating the list itself
			// would invalidate the enumerator.
			var O = new List<PurchaseOrderSticky>(this);

			foreach (var item in O)
				this.Remove(item);

			foreach (PurchaseOrderSticky C in source)
			{
				// Any new item in the line list will be inserted into the database on save.
				var L = PurchaseOrderSticky.NewPurchaseOrderSticky();
				// Each copy is a new sticky with its own negative id, so the parent's save inserts
				// new rows.
				L.CloneFrom(C);
				this.Add(L);
			}

			this.RaiseListChangedEvents = true;
		}

		public void ResetVersion()
		{
			foreach (PurchaseOrderSticky item in this)
				item.ResetVersion();
		}

		/// <summary>
		/// Loads a GenPurchaseOrderStickyList collection from the database.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;

			// Clear runs before reading, so fetching again replaces the stickies instead of
			// appending to them.
			Clear();
			
			
			while (dr.Read())
			{
				this.Add(PurchaseOrderSticky.GetPurchaseOrderSticky(dr));
			}
			
			this.RaiseListChangedEvents = true;
		}
		
		
		/// <summary>
		/// Called by the DataPortal.Update() to save all the items in this collection
		/// </summary>
		internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
		{
			// Deletions run before inserts and updates; an exception on the way leaves list change
			// events off.
			this.RaiseListChangedEvents = false;
			
			// Perform items deletion first
			foreach (PurchaseOrderSticky item in this.DeletedList)
					item.DeleteSelf(parent,cn);

			// Clear out the Delete List after we are done with items deletion
			this.DeletedList.Clear();

			// Insert or Update items
			foreach (PurchaseOrderSticky item in this)
			{
				// New stickies go to Insert, which skips those that are not dirty; every other
				// sticky goes to Update.
				if (item.IsNew)
					item.Insert(parent,cn);
				else
					item.Update(parent,cn);
			}
			this.RaiseListChangedEvents = true;
		}

		public virtual List<PurchaseOrderSticky> ExportToList()
		{
			// Returns a separate List sharing the same items, so changing the returned list leaves
			// this collection unchanged.
			var bindingList = new List<PurchaseOrderSticky>();
			foreach (PurchaseOrderSticky item in this)
				bindingList.Add(item);
			return bindingList;
		}

		#endregion
	}
}
