using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	///This is a generated <see cref="SalesOrderPackLineList"/> business object.
	///This class is a root collection.
	/// </summary>
	[Serializable()]
	public class GenSalesOrderPackLineList : BusinessListBase<SalesOrderPackLineList, SalesOrderPackLine>
	{
		#region " Factory Methods "
        #region " GetLineNumber "

        /// <summary>
        /// This return the Line Number of the requested item. Line Number is 1-based.
        /// </summary>
        /// <param name="item">A SalesOrderPackLine item</param>
        /// <returns>1-based Line Number of the requested item.</returns>
        public virtual int? GetLineNumber(SalesOrderPackLine item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (item == this[i])
                    return i + 1;
            }
            return null;
        }

        #endregion

        #region " AddNewSalesOrderPackLine "

        /// <summary>
        /// Add a new SalesOrderPackLine to the collection.
        /// </summary>
        public virtual void AddNewSalesOrderPackLine()
        {
            // The item is added before DoSetDefaultValues runs, so defaults that rely on the
            // parent or the line number can see them.
            SalesOrderPackLine item = SalesOrderPackLine.NewSalesOrderPackLine();
            Add(item);
            item.DoSetDefaultValues();
        }

        #endregion

		public SalesOrderPackLine AddNew()
		{
			SalesOrderPackLine item = SalesOrderPackLine.NewSalesOrderPackLine();
			Add(item);
			item.DoSetDefaultValues();
			return item;
		}

        protected override object AddNewCore()
        {
            SalesOrderPackLine item = SalesOrderPackLine.NewSalesOrderPackLine();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        protected GenSalesOrderPackLineList()
		{
			AllowNew = true;
			MarkAsChild();
		}
		#endregion

        #region " To Save Hierarchy "

        internal virtual void GenDoBeforeSave(GenSalesOrder parent)
        {
            DoBeforeSave(parent);
            foreach (SalesOrderPackLine child in this)
                child.GenDoBeforeSave(parent);
        }

        internal virtual void DoBeforeSave(GenSalesOrder parent) { }

        internal virtual void GenDoAfterSave(GenSalesOrder parent)
        {
            DoAfterSave(parent);
            foreach (SalesOrderPackLine child in this)
                child.GenDoAfterSave(parent);
        }

        internal virtual void DoAfterSave(GenSalesOrder parent) { }
        #endregion
		
		#region " Clone "

        public virtual void CloneFrom(SalesOrderPackLineList source)
		{
			// List events are turned off while the list is rebuilt and back on afterwards.
			// Removing existing lines also queues the saved ones in DeletedList, so the next save
			// deletes their rows.
			this.RaiseListChangedEvents = false;

            List<SalesOrderPackLine> theListToRemove = new List<SalesOrderPackLine>(this);

            foreach (SalesOrderPackLine item in theListToRemove) { Remove(item); }


            SalesOrderPackLine newItem;
            foreach (SalesOrderPackLine item in source)
			{
                // Each copy is a new line with its own negative id, so the next save inserts it
                // instead of changing the source's rows.
                newItem = SalesOrderPackLine.NewSalesOrderPackLine();
                newItem.CloneFrom(item);
                this.Add(newItem);
            }
			this.RaiseListChangedEvents = true;
		}
		#endregion

		public void ResetVersion()
		{
			foreach (SalesOrderPackLine item in this)
				item.ResetVersion();
		}

		#region " Data Access "

		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				this.Add(SalesOrderPackLine.GetSalesOrderPackLine(dr));
			}
			RaiseListChangedEvents = true;
		}

		internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
		{
			// Deletes run before inserts and updates, so removed rows are gone before the
			// remaining lines are written. New lines are inserted, existing ones updated.
			RaiseListChangedEvents = false;
			
			// loop through each deleted child object and call its DeleteSelf() method
			foreach (SalesOrderPackLine child in DeletedList)
				child.DeleteSelf(parent, cn);
			
			// then clear the list of deleted objects because they are truly 
			// gone now, and we don't need to track them anymore
			DeletedList.Clear();
			
			// loop through each non-deleted child object and call its Update() method
			foreach (SalesOrderPackLine child in this)
			{
				if (child.IsNew)
					child.Insert(parent, cn);
				else
					child.Update(parent, cn);
			}
			RaiseListChangedEvents = true;
		}
		#endregion

		#region " Export "

		/// <summary>
		/// This method is mainly used by the report.
		/// </summary>
		public virtual List<SalesOrderPackLine> ExportToList()
		{
			List<SalesOrderPackLine> ls = new List<SalesOrderPackLine>();
			foreach (SalesOrderPackLine item in this)
                ls.Add(item);
			return ls;
		}
		#endregion
	}
}
