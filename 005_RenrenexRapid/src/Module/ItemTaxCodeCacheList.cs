using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using Csla;
using Csla.Validation;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region ItemTaxCodeCacheList
    /******************************************************************
    * Name: ItemTaxCodeCacheList
    * Purpose: To store a a list of ItemTaxCodeCacheObjects.
    ******************************************************************/
    [Serializable()]
    public class ItemTaxCodeCacheList : ReadOnlyListBase<ItemTaxCodeCacheList, ItemTaxCodeCacheObject>, ICacheList
    {
        #region Properties
        #region Timestamp
        /// <summary>
        /// Rowversion value from the last fetch or update. GetUpdatedCache sends it so only rows
        /// changed since then come back. It is null on lists made by GetEmptyCache or the
        /// single-item constructor.
        /// </summary>
        byte[] _Timestamp;

        public byte[] Timestamp
        {
            get
            {
                return _Timestamp;
            }
            private set
            {
                _Timestamp = value;
            }
        }
        #endregion
        #region CacheLookup
        /// <summary>
        /// Not serialized, so it is rebuilt lazily after the list crosses the DataPortal.
        /// </summary>
        [NonSerialized()]
        Dictionary<int, ItemTaxCodeCacheObject> _cacheLookup;

        public Dictionary<int, ItemTaxCodeCacheObject> CacheLookup
        {
            get
            {
                // Built on first use from the current contents. The list is read-only after
                // loading, so the map does not need rebuilding.
                if (_cacheLookup == null)
                {
                    _cacheLookup = CreateHashTable();
                }

                return _cacheLookup;
            }
        }

        /// <summary>
        /// Keyed by ItemTaxCodeId. Dictionary.Add throws if the same id appears twice in the list.
        /// </summary>
        private Dictionary<int, ItemTaxCodeCacheObject> CreateHashTable()
        {
            Dictionary<int, ItemTaxCodeCacheObject> hashTable = new Dictionary<int, ItemTaxCodeCacheObject>();

            foreach (ItemTaxCodeCacheObject o in this)
            {
                hashTable.Add(o.ItemTaxCodeId, o);
            }

            return hashTable;
        }
        #endregion
        #endregion
        #region Shared Methods
        #region GetCacheObject
        /// <summary>
        /// Returns the object that is in the
        /// list with the matching id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public object GetCacheObject(int id)
        {
            // An id missing from the cache gives null rather than an exception. Callers must check
            // for null.
            try
            {
                return CacheLookup[id];
            }
            catch (Exception)
            {
                return null;
            }

        }
        #endregion
        #region MergeLists

        /// <summary>
        /// Merges the this list with the new list. This
        /// is done hen the cache is updated. Any items that 
        /// don't already exist are added. If an item already exists
        /// it is not updated. A new version of the list is returned,
        /// and the underlying lists are not modified.
        /// </summary>
        /// <param name="newList"></param>
        /// <param name="listChanged">True if there are any changes to the list</param>
        /// <returns></returns>
        internal ItemTaxCodeCacheList MergeLists(ItemTaxCodeCacheList newList, bool useNewTimestamp, out bool listChanged)
        {
            // Nothing changed, so the same instance is returned and the timestamp is not advanced.
            if (newList == null || newList.Count == 0)
            {
                listChanged = false;
                return this;
            }

            // Any non-empty update counts as a change, even if the rows match what is cached.
            listChanged = true;

            ItemTaxCodeCacheList mergedList = new ItemTaxCodeCacheList();
            mergedList.RaiseListChangedEvents = false;
            mergedList.IsReadOnly = false;

            //add all of the new items
            foreach (ItemTaxCodeCacheObject o in newList)
            {
                mergedList.Add(o);
            }

            //add the old items (exept for those that are on the new list, since those are obviously newer)
            foreach (ItemTaxCodeCacheObject o in this)
            {
                // Contains compares by ItemTaxCodeId through ItemTaxCodeCacheObject.Equals, not by
                // reference.
                if (!newList.Contains(o))
                {
                    mergedList.Add(o);
                }
            }

            // GetUpdatedCache passes true, so the next update asks for changes since this refresh.
            if (useNewTimestamp)
            {
                mergedList.Timestamp = newList.Timestamp;
            }
            else
            {
                mergedList.Timestamp = this.Timestamp;
            }

            mergedList.IsReadOnly = true;
            mergedList.RaiseListChangedEvents = true;

            return mergedList;
        }
        #endregion
        #region GetItemTaxCodeList

        /// <summary>
        /// Returns a full list of all of the
        /// ItemTaxCodeCacheObjects 
        /// </summary>
        /// <returns></returns>
        internal static ItemTaxCodeCacheList GetItemTaxCodeList()
        {
            return DataPortal.Fetch<ItemTaxCodeCacheList>(new Criteria());
        }
        #endregion
        #region GetUpdateItemTaxCodeList
        private static ItemTaxCodeCacheList GetUpdateItemTaxCodeList(NullableDataReader dr)
        {
            ItemTaxCodeCacheList list = new ItemTaxCodeCacheList();

            list.PopulateCollection(dr);

            return list;
        }
        #endregion
        #region GetEmptyCache
        /// <summary>
        /// Returns an empty list
        /// </summary>
        /// <returns></returns>
        internal static ItemTaxCodeCacheList GetEmptyCache()
        {
            return new ItemTaxCodeCacheList();
        }
        #endregion
        #region GetUpdatedCache
        /// <summary>
        /// checks to see if the cache is updated.
        /// If it is return a new cache.
        /// If it is not, return this cache.
        /// </summary>
        /// <param name="listUpdated">returns true if the list is 
        /// updated, or false if it returned the same list</param>
        /// <returns></returns>
        internal ItemTaxCodeCacheList GetUpdatedCache(out bool listUpdated)
        {
            ItemTaxCodeCacheUpdate updateCmd = new ItemTaxCodeCacheUpdate(_Timestamp);
            // Execute may return a different instance, so the result is read from the returned
            // command.
            updateCmd = DataPortal.Execute<ItemTaxCodeCacheUpdate>(updateCmd);

            return this.MergeLists(updateCmd._List, true, out listUpdated);

        }
        #endregion
        #endregion
        #region Construction

        private ItemTaxCodeCacheList()
        { /* Require use of factory method */
        }

        /// <summary>
        /// This populates the cache with a single specific
        /// items. This is used when loading a default ID
        /// but we don't want the entire list to load.
        /// </summary>
        internal ItemTaxCodeCacheList(ItemTaxCodeCacheObject o)
        {
            // Add is blocked while the list is read-only. The list is unlocked only for this add
            // and events are held back meanwhile.
            this.RaiseListChangedEvents = false;
            this.IsReadOnly = false;
            this.Add(o);
            this.IsReadOnly = true;
            this.RaiseListChangedEvents = true;
        }
        #endregion
        #region Abstract Properties
        #endregion
        #region Abstract Methods
        #endregion

        /// <summary>
        /// Linear scan used by IBindingList.Find. Returns the first index whose property value
        /// Equals the key, or -1.
        /// </summary>
        protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
        {

            for (int i = 0; i < this.Count; i++)
            {
                if (prop.GetValue(this[i]).Equals(key))
                {
                    return i;
                }
            }

            return -1;


        }

        #region Data Access

        /// <summary>
        /// Populates the collection with the records in the data reader
        /// </summary>
        /// <param name="dr"></param>
        private void PopulateCollection(NullableDataReader dr)
        {
            this.RaiseListChangedEvents = false;
            this.IsReadOnly = false;


            // Rows are added in the order the reader returns them.
            while (dr.Read())
            {
                ItemTaxCodeCacheObject obj = new ItemTaxCodeCacheObject(dr);
                this.Add(obj);
            }
            // Relock before returning, so callers cannot add or remove items.
            this.IsReadOnly = true;
            this.RaiseListChangedEvents = true;
        }


        #region DataPortal Calls
        #region Private DataPortal Calls
        #region DataPortal_Fetch
        private void DataPortal_Fetch(Criteria criteria)
        {
            this.RaiseListChangedEvents = false;

            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "BASE_ItemTaxCode_CacheRetrieve";
                    SqlParameter returnParam = new SqlParameter("@CacheTime", SqlDbType.Timestamp);
                    returnParam.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(returnParam);
                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        PopulateCollection(dr);
                    }//close the reader
                    // Output parameters are only filled in after the reader is closed, so this
                    // read must stay after the using block.
                    _Timestamp = (byte[])cmd.Parameters["@CacheTime"].Value;
                }//close the command
            }//close the connection

            this.RaiseListChangedEvents = true;
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region GetSet
        /// <summary>
        /// Grids and binding see the list's own read-only state through IList.
        /// </summary>
        bool System.Collections.IList.IsReadOnly
        {
            get { return base.IsReadOnly; }
        }

        #endregion

        #region Helper Class
        /// <summary>
        /// Represents the command object used for the 
        /// ItemTaxCodeCache list
        /// </summary>
        [Serializable()]
        private class ItemTaxCodeCacheUpdate : RenrenexCommandBase
        {
            public byte[] _OriginalCacheTime;

            public ItemTaxCodeCacheList _List;

            public ItemTaxCodeCacheUpdate(byte[] originalCacheTime)
            {
                _OriginalCacheTime = originalCacheTime;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "BASE_ItemTaxCode_CacheUpdate";
                        cmd.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
                        SqlParameter returnParam = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
                        returnParam.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(returnParam);
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            _List = GetUpdateItemTaxCodeList(dr);
                        }//close the reader
                        // Read after the reader closes for the same reason as in DataPortal_Fetch.
                        _List.Timestamp = (byte[])cmd.Parameters["@NewCacheTime"].Value;
                    }//close the command
                }//close the connection

            }
        }

        /// <summary>
        /// Empty criteria. The fetch always loads the whole table.
        /// </summary>
        [Serializable()]
        private class Criteria
        {
        }
        #endregion
    }


    #endregion
}
