/*
 * Keeps a child CSLA list of ItemCostsBatch rows. Rows are loaded by the nested command. It runs a
 * stored procedure with a ProdId byte array and passes the open reader to
 * ItemCostsBatchList.GetItemCostsBatchList, and Fetch then adds one child per row. New rows come
 * in through three adding paths that each create a child, add it and then apply its defaults.
 * CloneFrom rebuilds the contents as fresh copies of another list. GetLineNumber turns a child
 * into its 1-based position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Transactions;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Item list
    /// </summary>
    [Serializable()]
    public class GenItemCostsBatchList : BusinessListBase<ItemCostsBatchList, ItemCostsBatch>
    {
        /// <summary>
        /// Matches by reference, not by Equals; the child at index 0 gives 1, and a child not in
        /// this list gives null.
        /// </summary>
        public virtual Nullable<int> GetLineNumber(ItemCostsBatch item)
        {

            for (int i = 0; i < this.Count; i++)
            {
                if (object.ReferenceEquals(item, this[i]))
                    return i + 1;
            }
            return null;
        }

        #region Adding Method
        public virtual void AddNewItemCostsBatch()
        {

            // The child is added before DoSetDefaultValues runs, so the defaults are applied while
            // it is already in the list.
            ItemCostsBatch itemCostsBatch = ItemCostsBatch.NewItemCostsBatch();
            this.Add(itemCostsBatch);
            itemCostsBatch.DoSetDefaultValues();
        }

        public ItemCostsBatch AddNew()
        {
            ItemCostsBatch itemCostsBatch = ItemCostsBatch.NewItemCostsBatch();
            Add(itemCostsBatch);
            itemCostsBatch.DoSetDefaultValues();
            return itemCostsBatch;
        }
        /// <summary>
        /// BindingList hook used when a bound control adds a row; it follows the same create, add
        /// and default order as the public methods.
        /// </summary>
        protected override object AddNewCore()
        {
            ItemCostsBatch itemCostsBatch = ItemCostsBatch.NewItemCostsBatch();
            Add(itemCostsBatch);
            itemCostsBatch.DoSetDefaultValues();
            return itemCostsBatch;
        }
        #endregion

        #region Factory Methods

        protected GenItemCostsBatchList()
        {
            /* use factory methods instead */
            AllowNew = true;
            MarkAsChild();
        }



        #region CloneFrom

        public virtual void CloneFrom(ItemCostsBatchList source)
        {
            // List events are switched off while the contents are rebuilt, and this method raises
            // no reset event when they are switched back on.
            RaiseListChangedEvents = false;
            // Removal goes through a snapshot, because removing items while enumerating this list
            // itself would break the enumeration.
            var toDelete = new List<ItemCostsBatch>(this);
            foreach (var item in toDelete)
            {
                Remove(item);
            }
            foreach (ItemCostsBatch item in source)
            {
                // Each source child is copied into a new object, so the two lists never share
                // children, and every copy is dirty.
                ItemCostsBatch itemCostsBatchChild = ItemCostsBatch.NewItemCostsBatch();
                itemCostsBatchChild.CloneFrom(item);
                Add(itemCostsBatchChild);
            }
            RaiseListChangedEvents = true;
        }
        #endregion

        #region Data Access
        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            // Existing rows are cleared first, so the list matches the reader exactly; an empty
            // result leaves it empty.
            Clear();
            while (dr.Read())
            {
                // The child reads the row the reader is on at that moment; the reader itself
                // belongs to the caller.
                Add(ItemCostsBatch.GetItemCostsBatch(dr));
            }
            RaiseListChangedEvents = true;
        }

        #endregion
        #endregion

        public virtual List<ItemCostsBatch> ExportToList()
        {
            // Returns a new list holding the same child objects, not copies of them.
            List<ItemCostsBatch> resultList = new List<ItemCostsBatch>();
            foreach (ItemCostsBatch item in this)
            {
                resultList.Add(item);
            }
            return resultList;
        }

        #region Data Access - Retrieve
        /// <summary>
        /// Retrieves the list from a stored procedure
        /// </summary>
        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            /// <summary>
            /// Holds the loaded list once the command has run.
            /// </summary>
            internal ItemCostsBatchList list;
            internal byte[] ProdId;

            public GenGetFromStoredProcedureCommand(byte[] ProdId)
            {
                this.ProdId = ProdId;
            }

            /// <summary>
            /// The list is built while the reader is open, and output parameters are read only
            /// after it is disposed, since ADO.NET fills output parameters only once the reader is
            /// closed.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand command = cn.CreateCommand())
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "_INV_Item_GetCostsBatch";
                        this.AddParameters(command);
                        using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
                        {
                            list = ItemCostsBatchList.GetItemCostsBatchList(dr);
                        }
                        ExtractOutputParameters(command);
                    }
                }

            }


            /// <summary>
            /// Virtual, so a subclass can send more parameters; AddWithValue takes the SQL type
            /// from the byte array.
            /// </summary>
            protected virtual void AddParameters(SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@ProdId", ProdId);
            }

            public virtual void ExtractOutputParameters(SqlCommand cm)
            {

            }
        }
        #endregion




    }
}
