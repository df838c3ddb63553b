/*
 * Keeps the usage-action children of one parent as a CSLA child list and drives their saving. The
 * parent's save runs GenDoBeforeSave and GenDoAfterSave over the list and its items, and Update
 * with the parent's connection. Update first deletes removed items, then inserts new ones and
 * updates stored ones. New entries come from the item factory and get DoSetDefaultValues after
 * being added, and Fetch fills the list from a reader, one item per row.
 */
using System;
using System.Data.SqlClient;
using log4net;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GeninFlowUsageActionList : BusinessListBase<inFlowUsageActionList, inFlowUsageAction> {

        #region Business Properties and Methods
        /// <summary>
        /// Linear scan giving the 1-based position of the first entry equal to item under ==, or
        /// null when none matches; for example, the third entry gives 3.
        /// </summary>
        public virtual int? GetLineNumber(inFlowUsageAction item)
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

        public virtual void AddNewinFlowUsageAction()
        {
            inFlowUsageAction _inFlowUsageAction =  inFlowUsageAction.NewinFlowUsageAction();
            this.Add( _inFlowUsageAction);
            _inFlowUsageAction.DoSetDefaultValues();
        }


        /// <summary>
        /// Defaults are applied after Add, so list events raised by Add see the item before
        /// DoSetDefaultValues runs.
        /// </summary>
        public inFlowUsageAction AddNew()
        {
            inFlowUsageAction _inFlowUsageAction =  inFlowUsageAction.NewinFlowUsageAction();
            this.Add( _inFlowUsageAction);
            _inFlowUsageAction.DoSetDefaultValues();
            return _inFlowUsageAction;
        }
        #endregion
		
        #region Factory Methods

        /// <summary>
        /// This is the path data binding takes for a new row, which AllowNew in the constructor
        /// permits; it follows the same steps as AddNew.
        /// </summary>
        protected override object AddNewCore()
        {
            inFlowUsageAction _inFlowUsageAction =  inFlowUsageAction.NewinFlowUsageAction();
            this.Add( _inFlowUsageAction);
            _inFlowUsageAction.DoSetDefaultValues();
            return _inFlowUsageAction;
        }

        protected  GeninFlowUsageActionList()
        {
            // Prevent direct creation
            AllowNew = true;
            MarkAsChild();
        }
        #endregion


        #region Data Access

        /// <summary>
        /// The list's own hook runs before any item's, and the items follow in list order.
        /// </summary>
        internal virtual void GenDoBeforeSave(GeninFlowUsage parent)
        {
            this.DoBeforeSave(parent);
            foreach (inFlowUsageAction _inFlowUsageAction in this)
            {
                _inFlowUsageAction.GenDoBeforeSave(parent);
            }
        }

        internal virtual void DoBeforeSave(GeninFlowUsage parent)
        {
            
        }        

        internal virtual void GenDoAfterSave(GeninFlowUsage parent)
        {
            this.DoAfterSave(parent);
            foreach (inFlowUsageAction _inFlowUsageAction in this)
            {
                _inFlowUsageAction.GenDoAfterSave(parent);
            }
        }

        internal virtual void DoAfterSave(GeninFlowUsage parent)
        {
            
        }

        /// <summary>
        /// Items are removed from a copy of the list, because removing while enumerating the list
        /// itself would fail. Each source item then goes into a fresh object through CloneFrom, so
        /// the copies are new and get their own rows on the next Update. List events stay off
        /// during the rebuild.
        /// </summary>
        public virtual void CloneFrom(inFlowUsageActionList source)
        {
            this.RaiseListChangedEvents = false;  
            System.Collections.Generic.List<inFlowUsageAction> currentList = new System.Collections.Generic.List<inFlowUsageAction>(this);
            foreach (inFlowUsageAction item in currentList)
            {
                    Remove(item); 
            }
            foreach (inFlowUsageAction itemInSource in source)
            {
                inFlowUsageAction newItem = inFlowUsageAction.NewinFlowUsageAction();
                newItem.CloneFrom(itemInSource);
                Add(newItem);
            }

            this.RaiseListChangedEvents = true;
        }


        /// <summary>
        /// Events stay off while rows are added. Each row becomes one item through
        /// GetinFlowUsageAction, and an empty reader leaves the list empty.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            this.Clear();

            while (dr.Read())
            {
                this.Add(inFlowUsageAction.GetinFlowUsageAction(dr)); 
            }
            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Deletes run before inserts and updates, and DeletedList is cleared only after every
        /// delete has run. Each item then skips itself if it is not dirty.
        /// </summary>
        internal virtual void Update(GeninFlowUsage parent, SqlConnection cn)
        {
            this.RaiseListChangedEvents = false;
            // update (thus deleting) any deleted child objects
            foreach (inFlowUsageAction _inFlowUsageAction in DeletedList)
                _inFlowUsageAction.DeleteSelf(parent, cn);
            // now that they are deleted, remove them from memory too
            DeletedList.Clear();
            {
                // add/update any current child objects
                foreach (inFlowUsageAction _inFlowUsageAction in this)
                {
                   	// IsNew chooses the stored procedure: Insert for items without a row, Update
                   	// for stored ones.
                   	if (_inFlowUsageAction.IsNew)
                    {
                        _inFlowUsageAction.Insert(parent, cn);
                    }
                    else
                    {
                        _inFlowUsageAction.Update(parent, cn);
                    }
                }
                // tell the list to raise its ListChanged event again
                // so the UI can update with the PK or things marked dirty
                this.RaiseListChangedEvents = true;
            }
        } 

        /// <summary>
        /// Returns a new List holding the same item objects, so edits to an item show in both, but
        /// adding to or removing from the result leaves this list alone.
        /// </summary>
        public virtual System.Collections.Generic.List<inFlowUsageAction> ExportToList()
        {
            System.Collections.Generic.List<inFlowUsageAction> result = new System.Collections.Generic.List<inFlowUsageAction>();
            foreach (inFlowUsageAction _inFlowUsageAction in this)
            {
                result.Add(_inFlowUsageAction);
            }
            return result;
        }
        #endregion
    }
}
