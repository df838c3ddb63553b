/*
 * Keeps the ordered collection of SalesOrderInvoiceLine children for a sales order and moves them
 * through creation, loading, copying and saving. Lines are created through three add paths, and
 * each one adds the line to the list before applying its defaults. Fetch fills the list row by row
 * from a reader. Update is driven by the parent GenSalesOrder on its connection: it deletes
 * removed lines first, then inserts or updates the remaining ones. The before and after save hooks
 * run the list's own hook first, then each line's hook.
 */
using System;
using System.Security;
using Csla;
using Renrenex.Rapid.Base;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{

	/// <summary>
	/// Generated List Base for SalesOrderInvoiceLineList (SalesOrderInvoiceLineList).
	/// </summary>
	/// <remarks>
	/// This is a generated <see cref="GenSalesOrderInvoiceLineList"/> business object.
	/// </remarks>
	[Serializable()]
	public class GenSalesOrderInvoiceLineList : BusinessListBase<SalesOrderInvoiceLineList, SalesOrderInvoiceLine>
	{
		#region " Virtual Properties "

		/// <summary>
		/// Returns the 1-based position of item, found by a linear scan that compares with ==. In a
		/// list of three, the third item gives 3, and an item not in the list gives null.
		/// </summary>
		public virtual int? GetLineNumber(SalesOrderInvoiceLine item)
		{
			for(int i = 0;i<this.Count ;i++)
			{
				if(item == this[i])
				{
					return i + 1;
				}
			}
			return null;
		}

		#endregion // Virtual Properties

		#region " GetItem "
		#endregion // GetItem

		#region " Factory Methods "

        /// <summary>
        /// Defaults are applied only after Add, so the line is already in this list when
        /// DoSetDefaultValues runs. Unlike AddNew, the new line is not returned.
        /// </summary>
        public virtual void AddNewSalesOrderInvoiceLine()
        {
            SalesOrderInvoiceLine newSalesOrderInvoiceLine = SalesOrderInvoiceLine.NewSalesOrderInvoiceLine();
            this.Add(newSalesOrderInvoiceLine);
            newSalesOrderInvoiceLine.DoSetDefaultValues();
        }

        /// <summary>
        /// Hides the base AddNew so the caller gets the typed line back. It uses the same create,
        /// add, then defaults order as the other add paths.
        /// </summary>
        public new SalesOrderInvoiceLine AddNew()
        {
            SalesOrderInvoiceLine retVal = SalesOrderInvoiceLine.NewSalesOrderInvoiceLine();
            this.Add(retVal);
            retVal.DoSetDefaultValues();
            return retVal;
        }

		/// <summary>
		/// The base list calls this when a new item is requested through binding. It follows the
		/// same create, add, then defaults order.
		/// </summary>
		protected override object AddNewCore()
		{
            SalesOrderInvoiceLine newSalesOrderInvoiceLine = SalesOrderInvoiceLine.NewSalesOrderInvoiceLine();
            this.Add(newSalesOrderInvoiceLine);
            newSalesOrderInvoiceLine.DoSetDefaultValues();
			return newSalesOrderInvoiceLine;
		}

		#endregion // Factory Methods

		#region " Constructors "

		/// <summary>
		/// Standard generated constructors
        /// Should only be used by Create, Fetch, and Update methods.
		/// </summary>
        protected GenSalesOrderInvoiceLineList()
		{
			// Prevent direct creation

            this.AllowNew= true;
            // Marks the list as a child, so it is saved through its parent's Update call rather
            // than by a save of its own.
            this.MarkAsChild();
		}

		#endregion // Constructors

		#region " Generated Persistence Helpers "

        /// <summary>
        /// Runs the list's DoBeforeSave hook first, then each line's GenDoBeforeSave, all with the
        /// same parent.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenSalesOrder parent)
        {
            DoBeforeSave(parent);
            foreach (SalesOrderInvoiceLine item in this)
                item.GenDoBeforeSave(parent);
        }

        /// <summary>
        /// Empty hook for subclasses. It is called once per save, before any line hook runs.
        /// </summary>
        internal virtual void DoBeforeSave(GenSalesOrder parent)
        {
        }

        internal virtual void GenDoAfterSave(GenSalesOrder parent)
        {
            DoAfterSave(parent);
            foreach (SalesOrderInvoiceLine item in this)
                item.GenDoAfterSave(parent);
        }

        internal virtual void DoAfterSave(GenSalesOrder parent)
        {
        }

		/// <summary>
		/// Replaces the contents with fresh copies of source's lines. List-changed events are off
		/// during the swap and are switched on at the end, whatever they were before.
		/// </summary>
		public virtual void CloneFrom(SalesOrderInvoiceLineList source)
		{
			this.RaiseListChangedEvents = false;

			// The snapshot is needed because removing items while enumerating the list itself
			// would invalidate the enumerator.
			List<SalesOrderInvoiceLine> removeList = new List<SalesOrderInvoiceLine>(this);
			foreach (SalesOrderInvoiceLine item in removeList)
				Remove(item);

			foreach (SalesOrderInvoiceLine item in source)
			{
				// Each copy is a new line filled from the source line by its CloneFrom, so the two
				// lists share no line objects.
				SalesOrderInvoiceLine newItem = SalesOrderInvoiceLine.NewSalesOrderInvoiceLine();
				newItem.CloneFrom(item);
				this.Add(newItem);
			}
			this.RaiseListChangedEvents = true;
		}

        public void ResetVersion()
        {
            foreach (SalesOrderInvoiceLine item in this)
                item.ResetVersion();
        }

        /// <summary>
        /// Clears the list, then adds one line per remaining reader row. An empty result leaves the
        /// list empty.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				this.Add(SalesOrderInvoiceLine.GetSalesOrderInvoiceLine(dr));
			}
			this.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Persist list changes by doing updates on existing list objects.
		/// </summary>
        /// <param name="cn">Passed in SQL Transaction</param>
        internal virtual void Update(GenSalesOrder parent, System.Data.SqlClient.SqlConnection cn)
		{
			// Lines in the deleted list are written first. That list is then cleared, so the same
			// lines are not deleted again on the next save.
			this.RaiseListChangedEvents = false;

			// Update new and edited objects.
			foreach (SalesOrderInvoiceLine deletedSalesOrderInvoiceLine in base.DeletedList)
				deletedSalesOrderInvoiceLine.DeleteSelf(parent, cn);
			base.DeletedList.Clear();

{
				foreach (SalesOrderInvoiceLine currentSalesOrderInvoiceLine in this)
				{
					// Lines still marked new get an Insert and all others an Update, each on the
					// parent's connection.
					if (currentSalesOrderInvoiceLine.IsNew)
						currentSalesOrderInvoiceLine.Insert(parent, cn);
					else
						currentSalesOrderInvoiceLine.Update(parent, cn);
				}
            this.RaiseListChangedEvents = true;
		}
        }

        /// <summary>
        /// Copies the current line references into a new List, so adding or removing on either side
        /// does not affect the other. The line objects themselves are shared.
        /// </summary>
        public virtual List<SalesOrderInvoiceLine> ExportToList()
        {
            List<SalesOrderInvoiceLine> newList = new List<SalesOrderInvoiceLine>();
            foreach (SalesOrderInvoiceLine item in this)
                newList.Add(item);
            return newList;
        }


		#endregion // Generated Persistence Helpers
	}
}
