/*
 * Holds the vendor items of one vendor as a CSLA child collection and passes the parent's save
 * steps on to each item. New items come from VendorItem.NewVendorItem; each is added and then
 * given its defaults. GenDoBeforeSave, Update and GenDoAfterSave take the parent vendor, and
 * Update also takes its open connection, and pass them to every item. Update deletes removed rows
 * before inserting or updating the rest.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SD = System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenVendorItemList : BusinessListBase<VendorItemList, VendorItem>
    {
        /// <summary>
        /// Returns the 1-based position of the item, compared with ==, or null when it is absent.
        /// The third entry gives 3.
        /// </summary>
        public virtual Nullable<int> GetLineNumber(VendorItem item)
        {
            for (int index = 0; index < this.Count; index++)
            {
                if (item == this[index])
                {
                    return index + 1;
                }
            }
            return null;
        }




        #region AddNewXXX Methods
        public virtual void AddNewVendorItem()
        {
            VendorItem vendorItem = VendorItem.NewVendorItem();
            this.Add(vendorItem);
            // Defaults are set after Add, on an item that is already in the list.
            vendorItem.DoSetDefaultValues();
        }


        public VendorItem AddNew()
        {
            VendorItem vendorItem = VendorItem.NewVendorItem();
            this.Add(vendorItem);
            vendorItem.DoSetDefaultValues();
            return vendorItem;
        }





        /// <summary>
        /// Called when bound controls add a row through the list's AddNew. AllowNew in the
        /// constructor enables this.
        /// </summary>
        protected override object AddNewCore()
        {
            VendorItem vendorItem = VendorItem.NewVendorItem();
            this.Add(vendorItem);
            vendorItem.DoSetDefaultValues();
            return vendorItem;
        }
        #endregion // AddNewXXX Methods





        protected GenVendorItemList()
        {
            // Use factory methods and do not use direct creation.
            AllowNew = true;
            // Child list, saved only through its parent vendor.
            this.MarkAsChild();
        }


        #region generated code for inserting/fetching/deleting

        #region parent specific insert/update/delete methods
        internal virtual void GenDoBeforeSave(GenVendor parent)
        {
            // The list's own hook runs before any item's hook, and each item then stamps its audit
            // user.
            DoBeforeSave(parent);
            foreach (VendorItem vendorItem in this)
            {
                vendorItem.GenDoBeforeSave(parent);
            }
        }

        internal virtual void DoBeforeSave(GenVendor parent)
        {
            // virtual empty method. Exists to be overridden in root lists. Is there so that generated lists always has at least this one method.
        }

        internal virtual void GenDoAfterSave(GenVendor parent)
        {
            DoAfterSave(parent);
            foreach (VendorItem vendorItem in this)
            {
                vendorItem.GenDoAfterSave(parent);
            }
        }

        internal virtual void DoAfterSave(GenVendor parent)
        {
            // virtual empty method. Exists to be overridden in root lists. Is there so that generated lists always has at least this one method.
        }

        public virtual void CloneFrom(VendorItemList source)
        {

            // Events are off while the list is emptied and refilled, so bindings are not notified
            // for each item.
            this.RaiseListChangedEvents = false;
            // The items are copied first, because removing them while enumerating the list itself
            // would break the enumeration.
            List<VendorItem> itemsToRemove = new List<VendorItem>(this);
            foreach (VendorItem item in itemsToRemove)
            {
                this.Remove(item);
            }
            foreach (VendorItem item in source)
            {
                // Each copy is a new item with its own temporary id, so saving inserts new rows
                // rather than touching the source's rows.
                VendorItem newItem = VendorItem.NewVendorItem();
                newItem.CloneFrom(item);
                this.Add(newItem);
            }
            this.RaiseListChangedEvents = true;

        }

        /// <summary>
        /// Replaces the contents with one VendorItem per remaining row of the reader, reading until
        /// Read returns false. An empty result leaves the list empty.
        /// </summary>
        internal virtual void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            Clear();
            while (dr.Read())
            {
                this.Add(VendorItem.GetVendorItem(dr));
            }
            this.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Deletes run first, and DeletedList is cleared once they have all run. Each remaining
        /// item is then inserted if new or updated otherwise, and each item skips itself when
        /// clean.
        /// </summary>
        internal virtual void Update(GenVendor parent, SqlConnection cn)
        {
            this.RaiseListChangedEvents = false;
            foreach (VendorItem vendorItem in this.DeletedList)
            {
                vendorItem.DeleteSelf(parent, cn);
            }
            this.DeletedList.Clear();
            foreach (VendorItem vendorItem in this)
            {
                if (vendorItem.IsNew)
                {
                    vendorItem.Insert(parent, cn);
                }
                else
                {
                    vendorItem.Update(parent, cn);
                }
            }
            this.RaiseListChangedEvents = true;
        }

        #endregion // parent specific insert/update/deleted methods

        #endregion // generated code for inserting/fetching/deleting
        /// <summary>
        /// Returns a new List holding the same item objects, not copies.
        /// </summary>
        public virtual List<VendorItem> ExportToList()
        {
            List<VendorItem> returnList = new List<VendorItem>();
            foreach (VendorItem item in this)
            {
                returnList.Add(item);
            }
            return returnList;
        }
    }
}
