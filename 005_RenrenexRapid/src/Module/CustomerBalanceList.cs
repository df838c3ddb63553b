using System;
using System.Collections.Generic;
using System.Security;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Child list of one customer's balances; the parent's save drives Update inside its own
    /// connection.
    /// </summary>
    [Serializable]
    public class GenCustomerBalanceList : BusinessListBase<CustomerBalanceList, CustomerBalance>
    {
        #region Object Edit Methods
        /// <summary>
        /// Gets the line number of the item.
        /// </summary>
        /// <param name="item">The CustomerBalance item to retrieve the line number from.</param>
        /// <returns>Item's line number, if not found null.</returns>
        public virtual int? GetLineNumber(CustomerBalance item)
        {
            // Matches by reference, not by value; line numbers start at 1.
            for (int i = 0; i < this.Count; i++)
            {
                if (ReferenceEquals(item, this[i]))
                    return i + 1;
            }
            return null;
        }
        /// <summary>
        /// Creates a new CustomerBalance and adds it to the CustomerBalanceList.
        /// </summary>
        public virtual void AddNewCustomerBalance()
        {
            CustomerBalance item = CustomerBalance.NewCustomerBalance();
            this.Add(item);
            // Defaults are set after the add, so the new item is already in the list when
            // DoSetDefaultValues runs.
            item.DoSetDefaultValues();
        }

        /// <summary>
        /// Creates a new CustomerBalance and adds it to the CustomerBalanceList.
        /// </summary>
        public CustomerBalance AddNew()
        {
            CustomerBalance item = CustomerBalance.NewCustomerBalance();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }


        protected override object AddNewCore()
        {
            CustomerBalance item = CustomerBalance.NewCustomerBalance();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        #endregion


        #region Constructor

        protected GenCustomerBalanceList()
        {
            /* Use factory methods instead */
            AllowNew = true;
            MarkAsChild();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Override this to add code in to go before the db actions in Save.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenCustomer parent)
        {
            DoBeforeSave(parent);
            foreach (CustomerBalance obj in this)
            {
                obj.GenDoBeforeSave(parent);
            }

        }

        /// <summary>
        /// Override this to add code in to go before the transaction starts in Save.
        /// </summary>
        internal virtual void DoBeforeSave(GenCustomer parent) { }
        /// <summary>
        /// Override this to add code in to go after the db actions in Save.
        /// </summary>
        internal virtual void GenDoAfterSave(GenCustomer parent)
        {
            DoAfterSave(parent);
            foreach (CustomerBalance obj in this)
            {
                obj.GenDoAfterSave(parent);
            }

        }
        /// <summary>
        /// Override to add code in to go after the transaction completes on Save.
        /// </summary>
        internal virtual void DoAfterSave(GenCustomer parent) { }
        /// <summary>
        /// Clones all properties from another CustomerBalanceList
        /// </summary>
        public virtual void CloneFrom(CustomerBalanceList source)
        {
            // Removed items move to DeletedList, so saved rows from the old contents are deleted
            // on the next save; list change events are paused during the rebuild.
            RaiseListChangedEvents = false;
            var existing = new List<CustomerBalance>(this);
            foreach (var originalDetail in existing)
            {
                Remove(originalDetail);
            }
            foreach (CustomerBalance childObject in source)
            {
                // Each copy is a new item with its own temporary id, so it gets inserted rather
                // than updating the source's row.
                CustomerBalance newDetail = CustomerBalance.NewCustomerBalance();
                newDetail.CloneFrom(childObject);
                Add(newDetail);
            }
            RaiseListChangedEvents = true;
        }
        #endregion
        #region Fetch
        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            // Existing items are cleared before the reader rows are loaded.
            Clear();
            while (dr.Read())
            {
                Add(CustomerBalance.GetCustomerBalance(dr));
            }
            RaiseListChangedEvents = true;
        }
        #endregion
        #region Update
        internal virtual void Update(GenCustomer parent, SqlConnection cn)
        {
            RaiseListChangedEvents = false;
            // Deletes run before inserts and updates, and the deleted list is cleared afterwards
            // so the same rows are not deleted twice on a later save.
            foreach (CustomerBalance obj in DeletedList)
                obj.DeleteSelf(parent, cn);

            DeletedList.Clear();
            foreach (CustomerBalance obj in this)
            {
                {
                    // New items are inserted and the rest updated; clean items return at once
                    // inside each method.
                    if (obj.IsNew)
                        obj.Insert(parent, cn);
                    else
                        obj.Update(parent, cn);
                }
            }
            RaiseListChangedEvents = true;
        }
        #endregion
        /// <summary>
        /// Exports the items of the CustomerBalanceList to a new list.
        /// </summary>
        public virtual List<CustomerBalance> ExportToList()
        {
            List<CustomerBalance> resultList = new List<CustomerBalance>();

            foreach (CustomerBalance customerBalance in this)
            {
                resultList.Add(customerBalance);

            }
            return resultList;
        }
    }

    [Serializable]
    public class CustomerBalanceList : GenCustomerBalanceList
    {
        /// <summary>
        /// Back-reference to the owner; it is not serialized or undone, so it must be set again
        /// after deserialization.
        /// </summary>
        [NonSerialized]
        [NotUndoable]
        private Customer _ParentCustomer;

        #region Factory Methods
        internal static CustomerBalanceList NewCustomerBalanceList()
        {
            return new CustomerBalanceList();
        }
        internal static CustomerBalanceList GetCustomerBalanceList(NullableDataReader dr)
        {
            CustomerBalanceList list = new CustomerBalanceList();
            list.Fetch(dr);
            return list;
        }
        #endregion

        public Customer ParentCustomer
        {
            get { return _ParentCustomer; }
            internal set { _ParentCustomer = value; }
        }

        public CustomerBalanceList()
        { }
    }
}
