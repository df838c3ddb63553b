/*
 * Holds a purchase order's receive lines as a child collection that loads from a data reader and
 * saves through its parent's connection. The before-save and after-save passes run the list's own
 * hook first, then each line's hook. Update deletes removed lines, then inserts new lines and
 * updates the rest. CloneFrom replaces the contents with fresh copies of another list's lines.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenPurchaseOrderReceiveLineList : Csla.BusinessListBase<PurchaseOrderReceiveLineList, PurchaseOrderReceiveLine>
	{
		/// <summary>
		/// Returns a 1-based position found with ==, so the third item gives 3, or null when the
		/// item is not in the list.
		/// </summary>
		public virtual Int32? GetLineNumber(PurchaseOrderReceiveLine item)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (item == this[i])
				{
					return i + 1;
				}
			}

			return null;
		}


		public virtual void AddNewPurchaseOrderReceiveLine()
		{
			PurchaseOrderReceiveLine item = PurchaseOrderReceiveLine.NewPurchaseOrderReceiveLine();
			this.Add(item);
			item.DoSetDefaultValues();   
		}

		public PurchaseOrderReceiveLine AddNew()
		{
			PurchaseOrderReceiveLine item = PurchaseOrderReceiveLine.NewPurchaseOrderReceiveLine();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}


		/// <summary>
		/// Data binding calls this when a bound control asks for a new row, which needs AllowNew
		/// set in the constructor.
		/// </summary>
		protected override Object AddNewCore()
		{
			PurchaseOrderReceiveLine item = PurchaseOrderReceiveLine.NewPurchaseOrderReceiveLine();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		protected GenPurchaseOrderReceiveLineList()
		{
			AllowNew = true;
			// Marks the list as a child, so it is saved through its parent and not on its own.
			MarkAsChild();
		}


		internal virtual void GenDoBeforeSave(GenPurchaseOrder parent)
		{
			this.DoBeforeSave(parent);

			foreach(PurchaseOrderReceiveLine child in this)
			{
				child.GenDoBeforeSave(parent);
			}
		}

		internal virtual void DoBeforeSave(GenPurchaseOrder parent)
		{
		}

		internal virtual void GenDoAfterSave(GenPurchaseOrder parent)
		{
			this.DoAfterSave(parent);

			foreach(PurchaseOrderReceiveLine child in this)
			{
				child.GenDoAfterSave(parent);
			}
		}

		internal virtual void DoAfterSave(GenPurchaseOrder parent)
		{
		}

		public virtual void CloneFrom(PurchaseOrderReceiveLineList source)
		{
			this.RaiseListChangedEvents = false;
			// The items are copied first so that removing them does not change the collection
			// being enumerated.
			List<PurchaseOrderReceiveLine> toRemove = new List<PurchaseOrderReceiveLine>(this);

			foreach (PurchaseOrderReceiveLine cloneTarget in toRemove)
			{
				this.Remove(cloneTarget);
			}

			foreach (PurchaseOrderReceiveLine cloneSource in source)
			{
				PurchaseOrderReceiveLine newChild = PurchaseOrderReceiveLine.NewPurchaseOrderReceiveLine();
				newChild.CloneFrom(cloneSource);
				this.Add(newChild);
			}

			this.RaiseListChangedEvents = true;
		}

		public void ResetVersion()
		{
			foreach(PurchaseOrderReceiveLine child in this)
			{
				child.ResetVersion();
			}
		}

		

		internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			// Clearing first stops a repeated fetch from appending duplicates, and each reader row
			// becomes one line.
			this.Clear();


			while (dr.Read())
			{
				this.Add(PurchaseOrderReceiveLine.GetPurchaseOrderReceiveLine(dr));
			}


			this.RaiseListChangedEvents = true;
		}


		internal virtual void Update(GenPurchaseOrder parent, System.Data.SqlClient.SqlConnection cn)
		{
			this.RaiseListChangedEvents = false;

			foreach (PurchaseOrderReceiveLine obj in (base.DeletedList))
			{
				obj.DeleteSelf(parent, cn);
			}

			// Cleared after the deletes so that the same lines are not deleted again on the next
			// save.
			base.DeletedList.Clear();

			foreach (PurchaseOrderReceiveLine child in this)
			{
				if (child.IsNew)
				{
					child.Insert(parent, cn);
				}
				else
				{
					child.Update(parent, cn);
				}
			}

			this.RaiseListChangedEvents = true;
		}

		public virtual List<PurchaseOrderReceiveLine> ExportToList()
		{
			List<PurchaseOrderReceiveLine> export = new List<PurchaseOrderReceiveLine>();

			foreach (PurchaseOrderReceiveLine v in this)
			{
				export.Add(v);
			}
			return export;
		}
	}
}
