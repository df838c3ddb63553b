/*
 * Generated collection of count sheet attachment children, marked as a child list so it is saved
 * as part of its parent count sheet. Every add path creates an item with the internal factory and
 * then calls its DoSetDefaultValues. Fetch builds items from reader rows. Update writes deletions
 * before inserts and updates on the parent's connection, and the save hooks run the list hook
 * first, then each item's hook.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Validation;
using System.Data.SqlClient;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenCountSheetAttachmentList : BusinessListBase<CountSheetAttachmentList, CountSheetAttachment>
	{
        
		#region Find Methods



		#region GetLineNumber

		/// <summary>
		/// Compares with == and returns a one-based position: the first item gives 1 and the third
		/// gives 3. Returns null when the item is not in the list.
		/// </summary>
		public virtual int? GetLineNumber(CountSheetAttachment item)
		{
    		for (int i = 0; i < this.Count; i++)
			{
				if (item == this[i]) return i + 1;
			}
			return null;
		}

		#endregion

		#endregion

		#region AddNew methods

		/// <summary>
		/// Adds a new <see cref="CountSheetAttachment"/> object to the collection and 
		/// sets the initial values.
		/// </summary>	   
		public virtual void AddNewCountSheetAttachment()
		{
			CountSheetAttachment aCountSheetAttachment = CountSheetAttachment.NewCountSheetAttachment();
			base.Add(aCountSheetAttachment);
            // Defaults are applied after Add, so the item is already in the list when its hook
            // runs.
            aCountSheetAttachment.DoSetDefaultValues();
		}

        /// <summary>
        /// Hides the base list's AddNew for callers that hold this type, and returns the item with
        /// its defaults applied.
        /// </summary>
        public CountSheetAttachment AddNew()
        {
            //This will hide the Standard AddNew and Ensure that all our Defaults are set
            CountSheetAttachment aCountSheetAttachment = CountSheetAttachment.NewCountSheetAttachment();
            base.Add(aCountSheetAttachment);
            aCountSheetAttachment.DoSetDefaultValues();

            return aCountSheetAttachment;
        }

		#endregion

        #region AddNewCore - Hiding Standard Implementation


        /// <summary>
        /// Data binding adds rows through AddNewCore, so items created from a grid also get their
        /// defaults. AllowNew in the constructor enables this path.
        /// </summary>
        protected override object AddNewCore()
        {
            CountSheetAttachment aCountSheetAttachment = CountSheetAttachment.NewCountSheetAttachment();
            base.Add(aCountSheetAttachment);
            aCountSheetAttachment.DoSetDefaultValues();
            return aCountSheetAttachment;
        }

        #endregion

		#region Constructor

		protected GenCountSheetAttachmentList()
        {
			AllowNew = true;
			// Marked as a child so the list is saved as part of its parent rather than on its own.
			MarkAsChild();
        }

		#endregion

		#region Pseudo Constructors and Destructors

		#endregion

		#region Shared Methods
                
		#endregion

        #region Internal Methods
                
        #endregion

		#region Standard Nested DataPortal

		#region DataPortal Override Private Methods

		#region Fetch

		#endregion

		#region Update

        #endregion
        #region Generated DataPortal Methods
        #region BeforeSave
        internal virtual void GenDoBeforeSave(GenCountSheet parent)
        {
            DoBeforeSave(parent);
            foreach (CountSheetAttachment item in this)
            {
                item.GenDoBeforeSave(parent);
            }
        }

        internal virtual void DoBeforeSave(GenCountSheet parent)
        { }
        #endregion

        #region AfterSave
        internal virtual void GenDoAfterSave(GenCountSheet parent)
        {
            DoAfterSave(parent);
            foreach (CountSheetAttachment item in this)
            {
                item.GenDoAfterSave(parent);
            }
        }

        internal virtual void DoAfterSave(GenCountSheet parent)
        { }
        #endregion

		#region CloneFrom

        public virtual void CloneFrom(CountSheetAttachmentList source)
		{
            //This means that we will be removing items
             this.RaiseListChangedEvents = false;

             // The loop runs over a copy because removing items while enumerating the list itself
             // would break the enumeration. The base list keeps removed items in DeletedList,
             // which the next Update processes.
             List<CountSheetAttachment> itemsToBeRemoved = new List<CountSheetAttachment>(this);
             foreach (CountSheetAttachment item in itemsToBeRemoved)
             {
                 this.Remove(item);
             }

             // Each source item is copied into a freshly created item, so this list shares no
             // objects with the source and every copy gets its own temporary id.
             foreach (CountSheetAttachment item in source)
             {
                 CountSheetAttachment newItem = CountSheetAttachment.NewCountSheetAttachment();
                 newItem.CloneFrom(item);
                 this.Add(newItem);
             }

             this.RaiseListChangedEvents = true;
		}
		#endregion

		#region Fetch
		/// <summary>
		/// Change notifications are off while loading. Clear removes the existing items, then each
		/// reader row becomes a new child until Read returns false.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{
		    this.RaiseListChangedEvents = false;
			this.Clear();
			while (dr.Read())
			{
				this.Add(CountSheetAttachment.GetCountSheetAttachment(dr));
			}
		    this.RaiseListChangedEvents = true;
		}
		#endregion

		#region Update

        internal virtual void Update(GenCountSheet parent, SqlConnection cn)
		{
			// update (thus deleting) any deleted child objects
			this.RaiseListChangedEvents = false;
			// Deletions run first and DeletedList is then emptied, so a later Update won't try to
			// delete the same rows again.
			foreach (CountSheetAttachment item in this.DeletedList)
				item.DeleteSelf(parent, cn);

            // Clear the list of deleted objects because they are really gone now.
            this.DeletedList.Clear();

            // add/update any current child objects
            foreach (CountSheetAttachment item in this)
            {
                // IsNew chooses between Insert and Update. Each of those returns without a
                // database call when the item is not dirty.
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

		#endregion

		#endregion

		#endregion

		#endregion

        #region ExportToList

        /// <summary>
        /// Returns a new list that holds the same item objects. Adding to or removing from the copy
        /// leaves this collection unchanged, while edits to an item show in both.
        /// </summary>
        public virtual List<CountSheetAttachment> ExportToList()
        {
            List<CountSheetAttachment> copy = new List<CountSheetAttachment>();
            foreach (CountSheetAttachment item in this)
                copy.Add(item);
            return copy;
        }
        
        #endregion
	}
}
