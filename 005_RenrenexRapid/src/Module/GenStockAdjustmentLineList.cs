using System;
using Csla;
using System.Data.SqlClient;
using Csla.Data;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// StockAdjustmentLineList (generated)<br/>
	/// 
	/// </summary>
	[Serializable()]
	public class GenStockAdjustmentLineList : BusinessListBase<StockAdjustmentLineList, StockAdjustmentLine>
	{
		#region Public Methods

		/// <summary>
		/// Returns the 1-based position, found by reference, or null if the line is not in this
		/// list.
		/// </summary>
		public virtual int? GetLineNumber(StockAdjustmentLine item)
		{
			for(int i = 0; i < this.Count; i++)
			{
				if(item == this[i])
					return i+1;
			}
			return null;
		}

		public virtual void AddNewStockAdjustmentLine()
		{
			StockAdjustmentLine obj = StockAdjustmentLine.NewStockAdjustmentLine();
			this.Add(obj);
			// Defaults are set only after Add, so they run with the line already in the list.
			obj.DoSetDefaultValues();
		}

		#endregion
		#region Overrides

		public StockAdjustmentLine AddNew()
		{
			StockAdjustmentLine obj = StockAdjustmentLine.NewStockAdjustmentLine();
			this.Add(obj);
			obj.DoSetDefaultValues();
			return obj;
		}

		protected override object AddNewCore()
		{
			StockAdjustmentLine obj = StockAdjustmentLine.NewStockAdjustmentLine();
			this.Add(obj);
			obj.DoSetDefaultValues();
			return obj;
		}

		#endregion

		#region Constructor

		protected GenStockAdjustmentLineList()
		{
			// Use factory methods and do not use direct creation.
			AllowNew = true;
			MarkAsChild();
		}



		#endregion

		#region Save/Update Methods

		/// <remarks/>
		internal virtual void GenDoBeforeSave(GenStockAdjustment parent)
		{
			DoBeforeSave(parent);
			foreach(StockAdjustmentLine obj in this)
			{
				obj.GenDoBeforeSave(parent);
			}
		}

		/// <remarks/>
		internal virtual void DoBeforeSave(GenStockAdjustment parent)
		{
		}

		/// <remarks/>
		internal virtual void GenDoAfterSave(GenStockAdjustment parent)
		{
			DoAfterSave(parent);
			foreach (StockAdjustmentLine obj in this)
			{
				obj.GenDoAfterSave(parent);
			}
		}
		/// <remarks/>
		internal virtual void DoAfterSave(GenStockAdjustment parent)
		{
		}

		/// <summary>
		/// Removes all items and Clone all items from source to this list.
		/// </summary>
		/// <param name="source"></param>
		public virtual void CloneFrom(StockAdjustmentLineList source)
		{
			// List events are suppressed while the list is rebuilt in bulk and turned back on at
			// the end.
			RaiseListChangedEvents = false;
			// remove all items
			List<StockAdjustmentLine> tobeDeleted = new List<StockAdjustmentLine>(this);
			foreach (StockAdjustmentLine item in tobeDeleted)
				this.Remove(item);
			// Add new items
			StockAdjustmentLine targetChild; 
			foreach (StockAdjustmentLine child in source) 
			{
                // A new line is built instead of reusing the source line, so each clone gets its
                // own negative id.
                targetChild = StockAdjustmentLine.NewStockAdjustmentLine();
                targetChild.CloneFrom(child);
                this.Add(targetChild);
			}
			RaiseListChangedEvents = true;
		}


		/// <remarks/>
		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// The list is cleared first, so it holds only the rows read here.
			this.Clear();
			while (dr.Read())
			{
				this.Add(StockAdjustmentLine.GetStockAdjustmentLine(dr));
			}
			RaiseListChangedEvents = true;
		}

		internal virtual void Update(GenStockAdjustment parent, SqlConnection cn)
		{
			RaiseListChangedEvents = false;

			// Update(insert, update and delete) child objects
			foreach (StockAdjustmentLine obj in DeletedList)
			{
				obj.DeleteSelf(parent, cn);
			}
			DeletedList.Clear();

			// loop through each remaining child object and insert or update it
			foreach (StockAdjustmentLine obj in this)
			{
				// IsNew decides whether a line is inserted or updated; clean lines return early in
				// both cases.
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
			}

		#endregion

		/// <summary>
		/// Exports as untyped generic list, in case the BindingList functionalities is not needed
		/// </summary>
		/// <returns></returns>
		public virtual List<StockAdjustmentLine> ExportToList()
		{
			List<StockAdjustmentLine> exportList = new List<StockAdjustmentLine>();
			foreach (StockAdjustmentLine line in this)
			{
				exportList.Add(line);
			}
			return exportList;
		}
	}
}
