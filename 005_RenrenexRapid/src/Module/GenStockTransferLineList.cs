/*
 * Holds a transfer's lines as a CSLA child list. It creates blank lines for code and for data
 * binding, loads lines from a reader, copies lines from another list, and saves them on the
 * parent's connection. Update handles deleted lines before inserting new ones and updating the
 * rest.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using log4net;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
// This is a generated base class of Renrenex.Rapid.Module.StockTransferLineList
namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenStockTransferLineList : BusinessListBase<StockTransferLineList, StockTransferLine>
	{
		#region GetLineNumber

		/// <summary>
		/// Returns the 1-based position of the first matching item, so the third line gives 3, or
		/// null when the item is not in the list.
		/// </summary>
		public virtual int? GetLineNumber(StockTransferLine item)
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

		#endregion

		#region AddNewStockTransferLine

		public virtual void AddNewStockTransferLine()
		{
			StockTransferLine item = StockTransferLine.NewStockTransferLine();
			this.Add(item);
			item.DoSetDefaultValues();
		}

		#endregion

		#region AddNew

		public StockTransferLine AddNew()
		{
			StockTransferLine item = StockTransferLine.NewStockTransferLine();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		#endregion

		#region AddNewCore

		/// <summary>
		/// Called by data binding when a row is added (AllowNew is set in the constructor); as in
		/// AddNew, the line is added to the list before its defaults are set.
		/// </summary>
		protected override object AddNewCore()
		{
			StockTransferLine item = StockTransferLine.NewStockTransferLine();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		#endregion

		#region Factory Methods

		protected GenStockTransferLineList()
		{
			AllowNew = true;
			MarkAsChild();
		}

		#endregion

		#region Pseudo Events

		internal virtual void GenDoBeforeSave(GenStockTransfer parent)
		{
			DoBeforeSave(parent);

			foreach (StockTransferLine child in this)
				child.GenDoBeforeSave(parent);

		}

		internal virtual void DoBeforeSave(GenStockTransfer parent)
		{

		}

		internal virtual void GenDoAfterSave(GenStockTransfer parent)
		{
			DoAfterSave(parent);

			foreach (StockTransferLine child in this)
				child.GenDoAfterSave(parent);
		}

		internal virtual void DoAfterSave(GenStockTransfer parent)
		{

		}
		#endregion

		#region CloneFrom

		/// <summary>
		/// Replaces the contents with fresh copies of the source's lines. Current items are removed
		/// through a copied list, since the list cannot change while it is being enumerated.
		/// List-changed events are off during the rebuild and turned back on at the end.
		/// </summary>
		public virtual void CloneFrom(StockTransferLineList source)
		{
			this.RaiseListChangedEvents = false;
			List<StockTransferLine> clonedItems = new List<StockTransferLine>(this);
			foreach (StockTransferLine clonedItem in clonedItems)
			{
				Remove(clonedItem);
			}
			StockTransferLine newItem;
			foreach (StockTransferLine item in (IEnumerable<StockTransferLine>)source)
			{
				newItem = StockTransferLine.NewStockTransferLine();
				newItem.CloneFrom(item);
				Add(newItem);
			}
			this.RaiseListChangedEvents = true;
		}
		#endregion

		#region Fetch

		internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				Add(StockTransferLine.GetStockTransferLine(dr));
			}
			this.RaiseListChangedEvents = true;
		}

		#endregion

		#region Update

		/// <summary>
		/// Deleted lines are processed and the deleted list is emptied before the live lines are
		/// saved. Each live line is inserted if new and otherwise updated, and lines that have not
		/// changed are skipped by those methods.
		/// </summary>
		internal virtual void Update(GenStockTransfer parent, SqlConnection cn)
		{
			this.RaiseListChangedEvents = false;

			// handle deletions first
			foreach (StockTransferLine obj in DeletedList)
				obj.DeleteSelf(parent, cn);

			// clear the DeletedObjects collection since all those objects
			// are gone now...
			DeletedList.Clear();

			foreach (StockTransferLine obj in this)
			{
				if (obj.IsNew)
				{
					obj.Insert(parent, cn);
				}
				else
				{
					obj.Update(parent, cn);
				}
			}

			this.RaiseListChangedEvents = true;
		}
		#endregion

		#region Exporting
		public virtual List<StockTransferLine> ExportToList()
		{
			List<StockTransferLine> list = new List<StockTransferLine>();
			foreach (StockTransferLine item in this)
			{
				list.Add(item);
			}
			return list;
		}
		#endregion
	}
}
