/*
 * Keeps a child CSLA list of ItemPriceBatch rows. The nested command runs a stored procedure with
 * a ProdId byte array and an optional pricing scheme id, and passes the reader to
 * ItemPriceBatchList.GetItemPriceBatchList. Fetch then clears the list and adds one child per row.
 * Three adding paths each create a child, add it and then set its defaults. CloneFrom swaps the
 * contents for fresh copies of another list, and GetLineNumber reports a child's 1-based position.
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
    public class GenItemPriceBatchList : BusinessListBase<ItemPriceBatchList, ItemPriceBatch>
    {
        /// <summary>
        /// Finds the child by reference identity; a child at index 2 gives 3, and one that is not
        /// here gives null.
        /// </summary>
        public virtual Nullable<int> GetLineNumber(ItemPriceBatch item)
        {

            for (int i = 0; i < this.Count; i++)
            {
                if (object.ReferenceEquals(item, this[i]))
                    return i + 1;
            }
            return null;
        }

        #region Adding Method
        public virtual void AddNewItemPriceBatch()
        {

            // The child is put into the list before its defaults are applied.
            ItemPriceBatch itemPriceBatch = ItemPriceBatch.NewItemPriceBatch();
            this.Add(itemPriceBatch);
            itemPriceBatch.DoSetDefaultValues();
        }

        public ItemPriceBatch AddNew()
        {
            ItemPriceBatch itemPriceBatch = ItemPriceBatch.NewItemPriceBatch();
            Add(itemPriceBatch);
            itemPriceBatch.DoSetDefaultValues();
            return itemPriceBatch;
        }
        /// <summary>
        /// Called by the binding machinery when a bound grid adds a row, in the same order as
        /// AddNew.
        /// </summary>
        protected override object AddNewCore()
        {
            ItemPriceBatch itemPriceBatch = ItemPriceBatch.NewItemPriceBatch();
            Add(itemPriceBatch);
            itemPriceBatch.DoSetDefaultValues();
            return itemPriceBatch;
        }
        #endregion

        #region Factory Methods

        protected GenItemPriceBatchList()
        {
            /* use factory methods instead */
            AllowNew = true;
            MarkAsChild();
        }



        #region CloneFrom

        public virtual void CloneFrom(ItemPriceBatchList source)
        {
            // Events stay off during the rebuild; no reset notice is sent when they come back on.
            RaiseListChangedEvents = false;
            // The snapshot lets children be removed without changing the collection that is being
            // enumerated.
            var toDelete = new List<ItemPriceBatch>(this);
            foreach (var item in toDelete)
            {
                Remove(item);
            }
            foreach (ItemPriceBatch item in source)
            {
                // A separate new object for each source child, so no child belongs to both lists,
                // and each copy is dirty.
                ItemPriceBatch itemPriceBatchChild = ItemPriceBatch.NewItemPriceBatch();
                itemPriceBatchChild.CloneFrom(item);
                Add(itemPriceBatchChild);
            }
            RaiseListChangedEvents = true;
        }
        #endregion

        #region Data Access
        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            // Starts from empty so that only the reader's rows remain; no rows means an empty
            // list.
            Clear();
            while (dr.Read())
            {
                // Called once per row while the reader sits on it.
                Add(ItemPriceBatch.GetItemPriceBatch(dr));
            }
            RaiseListChangedEvents = true;
        }

        #endregion
        #endregion

        public virtual List<ItemPriceBatch> ExportToList()
        {
            // A fresh list that holds the same child references as this one.
            List<ItemPriceBatch> resultList = new List<ItemPriceBatch>();
            foreach (ItemPriceBatch item in this)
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
            /// Filled in by DataPortal_ExecuteBody.
            /// </summary>
            internal ItemPriceBatchList list;
            internal byte[] ProdId;
            internal int? PricingSchemeId;

            public GenGetFromStoredProcedureCommand(byte[] ProdId, int? PricingSchemeId)
            {
                this.ProdId = ProdId;
                this.PricingSchemeId = PricingSchemeId;
            }

            /// <summary>
            /// Output parameters are read only after the reader is disposed, since ADO.NET fills
            /// them once the reader closes.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand command = cn.CreateCommand())
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "_INV_Item_GetPriceBatch";
                        this.AddParameters(command);
                        using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
                        {
                            list = ItemPriceBatchList.GetItemPriceBatchList(dr);
                        }
                        ExtractOutputParameters(command);
                    }
                }

            }


            /// <summary>
            /// Both parameters are always added, and their SQL types are inferred from the field
            /// values; a subclass may add more.
            /// </summary>
            protected virtual void AddParameters(SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@ProdId", ProdId);
                cm.Parameters.AddWithValue("@PricingSchemeId", PricingSchemeId);
            }

            public virtual void ExtractOutputParameters(SqlCommand cm)
            {

            }
        }
        #endregion




    }
}
