/*
 * Keeps the CustomerAddress child items of a customer as a CSLA list. Items are created with their
 * defaults, loaded one per reader row, and copied from another list by value. During the parent's
 * save, GenDoBeforeSave stamps each item. Update then deletes removed items before inserting new
 * ones and updating existing ones on the parent's connection.
 */
using System;
using System.Collections.Generic;

using Csla;
using Csla.Data;
using Csla.Validation;

using System.Data.SqlClient;


//---------------------------------------------------------------- 

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents a list of CustomerAddress objects (generated base class).
	/// </summary>
    [Serializable()]
	public class GenCustomerAddressList : BusinessListBase<CustomerAddressList, CustomerAddress>
	{
		#region Methods
        public virtual int? GetLineNumber(CustomerAddress item)
        {
            // Linear scan comparing with ==, returning a 1-based position, for example 3 for the
            // third item, or null when the item is not in the list.
            for (int ix = 0; ix < Count; ix++)
            {
                if (item == this[ix])
                {
                    return (ix + 1);
                }
            }

            return null;
        }

        public virtual void AddNewCustomerAddress()
        {
            // The item is added first and then given its defaults, so DoSetDefaultValues runs
            // while the item is already in the list.
            CustomerAddress item = CustomerAddress.NewCustomerAddress();
            this.Add(item);
            item.DoSetDefaultValues();
        }

        public CustomerAddress AddNew()
        {
            CustomerAddress item = CustomerAddress.NewCustomerAddress();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        /// <summary>
        /// Called by the binding list's AddNew, for example when a bound grid adds a row. It
        /// follows the same add-then-default order.
        /// </summary>
        protected override object AddNewCore()
        {
            CustomerAddress item = CustomerAddress.NewCustomerAddress();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }
		#endregion

        protected GenCustomerAddressList()
        {
            // AllowNew lets data binding add rows, and MarkAsChild makes the list save through its
            // parent.
            AllowNew = true;
            MarkAsChild();
        }

        internal virtual void GenDoBeforeSave(GenCustomer parent)
        {
            // The list hook runs first, then each current item's hook, so LastModUserId is stamped
            // before Update. Items in DeletedList are not visited.
            DoBeforeSave(parent);

            foreach (CustomerAddress item in this)
                item.GenDoBeforeSave(parent);

        }

        internal virtual void DoBeforeSave(GenCustomer parent)
        {
        }

        internal virtual void GenDoAfterSave(GenCustomer parent)
        {
            DoAfterSave(parent);

            foreach (CustomerAddress item in this)
                item.GenDoAfterSave(parent);
        }

        internal virtual void DoAfterSave(GenCustomer parent)
        {
        }

        public virtual void CloneFrom(CustomerAddressList source)
        {
            // List-change events are turned off during the copy and turned back on at the end.
            RaiseListChangedEvents = false;
            // Removal goes through a snapshot, because removing from the list while enumerating it
            // would fail. The removed items take the list's normal removal path, so already saved
            // ones can be deleted at the next Update.
            var buffer = new List<CustomerAddress>(this);
            foreach (CustomerAddress item in buffer)
            {
                Remove(item);
            }
            foreach (CustomerAddress sourceItem in source)
            {
                // Each source item is copied into a fresh item with its own temporary negative id.
                var target = CustomerAddress.NewCustomerAddress();
                target.CloneFrom(sourceItem);
                Add(target);
            }
            RaiseListChangedEvents = true;
        }
        public void ResetVersion()
        {
            foreach (CustomerAddress item in this)
                item.ResetVersion();
        }

        internal virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            // Clears existing items first. Each successful dr.Read then yields one new item from
            // that row.
            Clear();
            while (dr.Read())
            {
                Add(CustomerAddress.GetCustomerAddress(dr));
            }
            RaiseListChangedEvents = true;
        }


        internal virtual void Update(GenCustomer parent, SqlConnection cn)
        {
            // DeletedList is processed before current items, so deletions reach the database
            // before inserts and updates. DeletedList is then emptied.
            RaiseListChangedEvents = false;

            // update (thus deleting) any deleted child objects
            foreach (CustomerAddress item in DeletedList)
            {
                item.DeleteSelf(parent, cn);
            }
            // now that they are deleted, remove them from memory too
            DeletedList.Clear();

            // add/update any current child objects
            foreach (CustomerAddress item in this)
            {
                // IsNew decides between Insert and Update for each current item.
                if (item.IsNew)
                {
                    item.Insert(parent, cn);
                }
                else
                {
                    item.Update(parent, cn);
                }
            }
            RaiseListChangedEvents = true;
        }

        public virtual List<CustomerAddress> ExportToList()
        {
            // Returns a new List holding the same item references.
            List<CustomerAddress> result = new List<CustomerAddress>();
            foreach (CustomerAddress item in this)
                result.Add(item);
            return result;
        }
	}
}
