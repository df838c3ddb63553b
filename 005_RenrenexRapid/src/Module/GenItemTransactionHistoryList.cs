/*
 * Child list of item transaction history objects with helpers for line numbers, adding default
 * items, deep copying from another list, exporting, and loading from a reader. New items are
 * created and added, and their defaults are applied only after they join the list. A nested
 * command runs a stored procedure filtered by product id, builds a list from the resulting reader,
 * and then offers a hook to read output parameters. List change events are turned off during bulk
 * copy and load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using log4net;
using Csla.Core;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public  class GenItemTransactionHistoryList : BusinessListBase<ItemTransactionHistoryList, ItemTransactionHistory>
    {
        #region other methods
        /// <summary>
        /// The match is by reference, not by equality, and numbering is 1-based: the third item
        /// gives 3, and an item not in the list gives null.
        /// </summary>
        public virtual int? GetLineNumber(ItemTransactionHistory item)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (object.ReferenceEquals(item, this[i]))
                {
                    return i + 1;
                }
            }
            return null;
        }
        #endregion
        #region populate data entry properties
        public virtual void AddNewItemTransactionHistory()
        {
            ItemTransactionHistory item = ItemTransactionHistory.NewItemTransactionHistory();
            this.Add(item);
            // Defaults are applied after Add, so the item is already in the list when they are
            // set.
            item.DoSetDefaultValues();
        }
        /// <summary>
        /// Add a new default object to the list.
        /// </summary>
        /// <returns>New default object.</returns>
        public ItemTransactionHistory AddNew()
        {
            ItemTransactionHistory item = ItemTransactionHistory.NewItemTransactionHistory();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }
        /// <summary>
        /// Add a new default object to the list.
        /// </summary>
        /// <returns>New default object.</returns>
        protected override object AddNewCore()
        {
            // BindingList.AddNew calls this override when a bound control adds a row, which the
            // constructor enables through AllowNew.
            ItemTransactionHistory item = ItemTransactionHistory.NewItemTransactionHistory();
            this.Add(item);
            item.DoSetDefaultValues();
            return item;
        }
        #endregion
        #region constructor
        protected GenItemTransactionHistoryList()
        {
            AllowNew = true;
            MarkAsChild();
        }
        #endregion

        #region clone
        public virtual void CloneFrom(ItemTransactionHistoryList source)
        {
            this.RaiseListChangedEvents = false;
            // Removal works from a copy because removing items while enumerating the list itself
            // would throw.
            List<ItemTransactionHistory> removeList = new List<ItemTransactionHistory>(this);
            foreach (ItemTransactionHistory item in removeList)
            {
                Remove(item);
            }
            ItemTransactionHistory newItem;
            foreach (ItemTransactionHistory sourceItem in source)
            {
                newItem = ItemTransactionHistory.NewItemTransactionHistory();
                // Each source item is cloned into a new object, so the two lists share no item
                // references.
                newItem.CloneFrom(sourceItem);
                Add(newItem);
            }            
            this.RaiseListChangedEvents = true;
        }
        #endregion

        #region data access
        internal virtual void Fetch(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            // Any existing items are cleared first, so the list holds only the reader's rows. The
            // reader is advanced here, so callers pass it before the first Read.
            this.Clear();
            while (dr.Read())
            {
                this.Add(ItemTransactionHistory.GetItemTransactionHistory(dr));
            }
            this.RaiseListChangedEvents = true;
        }
        public virtual List<ItemTransactionHistory> ExportToList()
        {
            // Copies only references, so changes to exported items affect this list's items.
            List<ItemTransactionHistory> retList = new List<ItemTransactionHistory>();
            foreach (ItemTransactionHistory item in this)
            {
                retList.Add(item);
            }
            return retList;
        }
        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            public GenGetFromStoredProcedureCommand(Nullable<Int32> ProdId)
            {
                this.ProdId = ProdId;
            }
            internal Nullable<Int32> ProdId;
            internal ItemTransactionHistoryList list;
            protected override void DataPortal_ExecuteBody()
            {
                // The connection comes from the ConnectionManager, so it is shared with other work
                // running inside the same manager scope.
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_BASE_Item_GetItemTransactionHistory";
                        AddParameters(cmd);
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            // The resulting list is kept in the command's field for the caller to
                            // read after execution.
                            list = ItemTransactionHistoryList.GetItemTransactionHistoryList(dr);
                        }
                        // This runs after the reader is disposed, because SQL Server output
                        // parameters are not available until the reader has been closed.
                        ExtractOutputParameters(cmd);
                    }
                }
            }
            /// <summary>
            /// Use this method add any more parameters for this stored procedure cmd
            /// </summary>
            protected virtual void AddParameters(SqlCommand cm)
            {
                // The nullable ProdId is boxed as an object and passed as the stored procedure's
                // only parameter here; subclasses can add more.
                cm.Parameters.AddWithValue("@ProdId", (object)ProdId);
            }
            /// <summary>
            /// Use this method to extract any output parameters
            /// </summary>
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
            }
        }
        #endregion
    }
}
