/*
 * Holds the editable set of sales rep values as a list of SalesRepItem children and saves it
 * through stored procedures. LoadSalesRepItemList goes through the data portal to
 * DataPortal_Fetch, which reads every reference row and turns each into an item marked as old.
 * Saving reaches DataPortal_Update, which takes one connection from ConnectionManager inside a
 * transaction scope. Update then deletes the removed items and inserts or updates the rest on that
 * connection.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

#endregion

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class SalesRepItemList : BusinessListBase<SalesRepItemList, SalesRepItem>
    {
        #region Business Methods

        /// <summary>
        /// Adds a new item to the collection.
        /// </summary>
        public void AddNewItem()
        {
            var obj = SalesRepItem.NewItem();
            Add(obj);
        }

        /// <summary>
        /// Data binding calls this when a row is added. The new child is put in the list and
        /// returned so that the binding source can edit it.
        /// </summary>
        protected override object AddNewCore()
        {
            SalesRepItem obj = SalesRepItem.NewItem();
            Add(obj);
            return obj;
        }

        #endregion

        
        #region Factory Methods

        public static SalesRepItemList LoadSalesRepItemList()                    
        {
            return DataPortal.Fetch<SalesRepItemList>();
        }


        public static SalesRepItemList EmptySalesRepItemList()
        {
            return new SalesRepItemList();
        }

        /// <summary>
        /// Fills a new list from a reader that the caller opened. The reader is read to its end but
        /// not closed here.
        /// </summary>
        internal static SalesRepItemList GetSalesRepItemList(NullableDataReader dr)
        {
            SalesRepItemList obj = new SalesRepItemList();
            obj.Fetch(dr);
            return obj;
        }

        #endregion

        #region Constructors

        private SalesRepItemList()
        {
            // Lets binding clients call AddNew, which runs AddNewCore.
            AllowNew = true;
        }

        #endregion

        #region Data access

        [Transactional(TransactionalTypes.TransactionScope)] 
        protected virtual void DataPortal_Fetch()
        {
            using (var cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "UI_SalesRep_LoadRefEntries";                    
                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        Fetch(dr);
                    }
                }
            }
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            using (var cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (var cmd = cn.CreateCommand())
                {
                    Update(cn);
                }
            }
        }

        /// <summary>
        /// Change events are turned off while rows are added, so bound controls get no event per
        /// row. They are turned back on afterwards.
        /// </summary>
        private void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            while (dr.Read())
            {
                Add(SalesRepItem.NewItem(dr));
            }
            RaiseListChangedEvents = true;
        }
                                               
        /// <summary>
        /// Deletes run first, and DeletedList is cleared so they are not repeated on the next save.
        /// Each remaining child then goes to Insert when IsNew is set, or to Update otherwise. Both
        /// skip children that are not dirty.
        /// </summary>
        internal void Update(SqlConnection cn)
        {
            RaiseListChangedEvents = false;
            // update (thus deleting) any deleted child objects
            foreach (var obj in DeletedList)
                obj.DeleteSelf(cn);
            DeletedList.Clear();

            // now loop through the list and update any dirty objects
            {                
                foreach (SalesRepItem obj in this)
                {
                    if (obj.IsNew)
                    {                        
                        obj.Insert(cn);
                    }
                    else
                    {
                        obj.Update(cn);
                    }
                }

                RaiseListChangedEvents = true;
            }
        }

        #endregion
    }
}
