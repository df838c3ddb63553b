/*
 * Keeps the ordered list of attachments belonging to one purchase order as a CSLA child
 * collection. It fills the list from a data reader and copies items from another list. The
 * parent's save flows through it: the before-save and after-save hooks are forwarded to every
 * item, and Update first deletes the removed items, then inserts new items and updates old ones on
 * the parent's connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using System.Security;
using Csla;
using log4net;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenPurchaseOrderAttachmentList : BusinessListBase<PurchaseOrderAttachmentList, PurchaseOrderAttachment>
    {
        /// <summary>
        /// Returns the 1-based position of the first element equal to item under ==, or null if
        /// there is none. For example, the third element gives 3.
        /// </summary>
        public virtual int? GetLineNumber(PurchaseOrderAttachment item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (item == this[i])
                {
                    return (i + 1);
                }
            }
            return null;
        }

        /// <summary>
        /// The item is added before DoSetDefaultValues runs, so its defaults are set while it
        /// already belongs to the list.
        /// </summary>
        public virtual void AddNewPurchaseOrderAttachment()
        {
            PurchaseOrderAttachment item = PurchaseOrderAttachment.NewPurchaseOrderAttachment();
            Add(item);
            item.DoSetDefaultValues();
        }

        public PurchaseOrderAttachment AddNew()
        {
            PurchaseOrderAttachment item = PurchaseOrderAttachment.NewPurchaseOrderAttachment();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Called by data binding when a user adds a row. It creates and adds the item the same way
        /// AddNew does.
        /// </summary>
        protected override object AddNewCore()
        {
            PurchaseOrderAttachment item = PurchaseOrderAttachment.NewPurchaseOrderAttachment();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        protected GenPurchaseOrderAttachmentList() //factory
        {
            AllowNew = true;
            MarkAsChild();
        }

        /// <summary>
        /// Runs the list's own hook first and then each item's hook, with the same parent.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenPurchaseOrder parent)
        {
            DoBeforeSave(parent);
            foreach (PurchaseOrderAttachment obj in this)
            {
                obj.GenDoBeforeSave(parent);
            }
        }

        internal virtual void DoBeforeSave(GenPurchaseOrder parent)
        {
        }

        internal virtual void GenDoAfterSave(GenPurchaseOrder parent)
        {
            DoAfterSave(parent);
            foreach (PurchaseOrderAttachment obj in this)
            {
                obj.GenDoAfterSave(parent);
            }
        }

        internal virtual void DoAfterSave(GenPurchaseOrder parent)
        {
        }

        /// <summary>
        /// Turns off list-changed events while it works. Each current item is removed through
        /// Remove, so the list's deletion tracking applies, and a new item copied from each source
        /// item is added. A later Update can therefore delete the old rows and insert the copies.
        /// </summary>
        public virtual void CloneFrom(PurchaseOrderAttachmentList source)
        {
            RaiseListChangedEvents = false;
            List<PurchaseOrderAttachment> toRemove = new List<PurchaseOrderAttachment>(this);
            foreach (PurchaseOrderAttachment item in toRemove)
            {
                Remove(item);
            }
            foreach (PurchaseOrderAttachment old in source)
            {
                PurchaseOrderAttachment item = PurchaseOrderAttachment.NewPurchaseOrderAttachment();
                item.CloneFrom(old);
                Add(item);
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Clears the list and builds one child per remaining reader row. Events stay off until the
        /// whole list is loaded.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            Clear();
            while (dr.Read())
            {
                Add(PurchaseOrderAttachment.GetPurchaseOrderAttachment(dr));
            }
            RaiseListChangedEvents = true;

        }

        /// <summary>
        /// Deletes come first, and the deleted list is then emptied so the same rows are not
        /// deleted again on the next save. Each remaining item then chooses Insert or Update by
        /// IsNew, and both skip items that are unchanged.
        /// </summary>
        internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
        {
            RaiseListChangedEvents = false;

            foreach (PurchaseOrderAttachment obj in DeletedList)
            {
                obj.DeleteSelf(parent, cn);
            }
            DeletedList.Clear();
            {
                foreach (PurchaseOrderAttachment obj in this)
                {
                    if (obj.IsNew)
                    {
                        obj.Insert(parent, cn);
                    }
                    else
                    {
                        //old obj, just update
                        obj.Update(parent, cn);
                    }
                }
                RaiseListChangedEvents = true;
            }
        }

        /// <summary>
        /// Returns a new list that holds the same item objects, so changes to an item show through
        /// both lists, but adding to or removing from the result leaves this list unchanged.
        /// </summary>
        public virtual List<PurchaseOrderAttachment> ExportToList()
        {
            List<PurchaseOrderAttachment> retList = new List<PurchaseOrderAttachment>();
            foreach (PurchaseOrderAttachment item in this)
            {
                retList.Add(item);
            }
            return retList;
        }

    }
}
