using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;
using log4net;
namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenSalesOrderStickyList : BusinessListBase<SalesOrderStickyList, SalesOrderSticky>
	{
		#region Contributed

        #region Binding related members
		/// <summary>
		/// Returns a 1-based position (the first item gives 1), or null if the item is not in this
		/// list. Matching is by reference.
		/// </summary>
		public virtual int? GetLineNumber(SalesOrderSticky item)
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
		#endregion

		#region AddNew
		/// <summary>
		/// Adds a new SalesOrderSticky to the collection.
		/// </summary>
		public virtual void AddNewSalesOrderSticky()
		{
            SalesOrderSticky item = SalesOrderSticky.NewSalesOrderSticky();
			// The item is added before DoSetDefaultValues runs, so defaults can rely on the item
			// being in the list.
			base.Add(item);
		    item.DoSetDefaultValues();
		}

		/// <summary>
		/// Adds a new SalesOrderSticky to the end of the collection.
		/// </summary>
		public SalesOrderSticky AddNew()
		{
            SalesOrderSticky item = SalesOrderSticky.NewSalesOrderSticky();
			base.Add(item);
		    item.DoSetDefaultValues();
		    return item;
		}
		protected override object AddNewCore()
		{
            SalesOrderSticky item = SalesOrderSticky.NewSalesOrderSticky();
            base.Add(item);
            item.DoSetDefaultValues();
            return item;
        }
		#endregion

		#region Constructor
		protected GenSalesOrderStickyList()
		{
			this.AllowNew = true;
			MarkAsChild();
		}
		#endregion

		#region Bubbling

		#region Save

		/// <summary>
		/// The routine will bubble the BeforeSave down to all the lists and children. If a list overrides this routine,
		/// they should CALL this with children first, and then put their code.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenSalesOrder parent)
		{
		    // The list hook runs before the children's, despite what the summary says.
		    this.DoBeforeSave(parent);
            foreach (SalesOrderSticky item in this)
            {
                item.GenDoBeforeSave(parent);
            }
		}

		/// <summary>
		/// Here the user can place code that performs common actions before the
		/// list will be saved. This code will be executed in server.
		/// </summary>
		internal virtual void DoBeforeSave(GenSalesOrder parent)
		{
		}

		/// <summary>
		/// The routine will bubble the AfterSave down to all the lists and children. If a list overrides this routine,
		/// they should CALL this with children first, and then put their code.
		/// </summary>
		internal virtual void GenDoAfterSave(GenSalesOrder parent)
		{
			this.DoAfterSave(parent);
            foreach (SalesOrderSticky item in this)
            {
                item.GenDoAfterSave(parent);
            }
		}

		/// <summary>
		/// Here the user can place code that performs common actions right after the
		/// list have been saved. This code will be executed in server.
		/// </summary>
		internal virtual void DoAfterSave(GenSalesOrder parent)
		{
		}
		#endregion

		#endregion

		#region Clone

        public virtual void CloneFrom(SalesOrderStickyList source)
        {
            // Events are suppressed while the list is rebuilt so bound controls are not refreshed
            // once per item.
            this.RaiseListChangedEvents = false;

            List<SalesOrderSticky> toDelete = new List<SalesOrderSticky>(this);
            foreach (SalesOrderSticky item in toDelete)
            {
                // Removing saved items moves them to DeletedList, so the next Update deletes them
                // in the database.
                this.Remove(item);
            }

            foreach (SalesOrderSticky sourceChild in source)
            {
                SalesOrderSticky child = SalesOrderSticky.NewSalesOrderSticky();
                // Each copy is a new object with its own negative id, so all copies are inserted
                // on save.
                child.CloneFrom(sourceChild);
                this.Add(child);
            }
            this.RaiseListChangedEvents = true;
        }
		#endregion

		public void ResetVersion()
		{
			foreach (SalesOrderSticky item in this)
			{
				item.ResetVersion();
			}
		}


		#region Data Access - Client-Side

        internal virtual void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            this.Clear();
            while (dr.Read())
            {
                this.Add(SalesOrderSticky.GetSalesOrderSticky(dr));
            }
            this.RaiseListChangedEvents = true;
        }

        internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
        {
            this.RaiseListChangedEvents = false;

            // Deletes run before inserts and updates, and DeletedList is cleared afterwards, so no
            // delete is repeated on a later save.
            foreach (SalesOrderSticky child in this.DeletedList)
                child.DeleteSelf(parent, cn);
           
			//Now the deleted ones are really removed from the database
               

            // Reset DeletedList
            this.DeletedList.Clear();

            foreach (SalesOrderSticky item in this)
            {
                // New items go through Insert, which skips them if they are clean; Update is
                // called for every other item even when it has not changed.
                if (item.IsNew)
                    item.Insert(parent, cn);
                else
                    item.Update(parent, cn);
            }

            this.RaiseListChangedEvents = true;
        }
		#endregion
		#region Export
		public virtual List<SalesOrderSticky> ExportToList()
		{
			List<SalesOrderSticky> ExportedList = new List<SalesOrderSticky>();
			foreach (SalesOrderSticky item in this)
			{
				ExportedList.Add(item);
			}
			return ExportedList;
		}
		#endregion
	}
}
