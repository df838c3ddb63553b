using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region LocationCacheList
    /// <summary>
    /// This class is used for caching the location. This is used for displaying them in a drop down
    /// combo box (through MergedLocationCacheList) and is also used in setting the display name for
    /// a combo box location MappedCombo control by mapping the LocationCacheObject names to the Ids (by finding them
    /// in the MergedLocationCacheList).
    /// 
    /// This list can be saved or updated locally, but use the class to keep any changes synchronized
    /// 
    /// This list is sorted by the Name.
    /// </summary>
    [Serializable()]
    public class LocationCacheList : ReadOnlyListBase<LocationCacheList, LocationCacheObject>, ICacheList
    {
        #region Properties
        #region Timestamp

        /// <summary>
        /// Rowversion from the last fetch or update. It is sent back so only rows changed since
        /// then return. It is null for lists made by GetEmptyCache or the single-item constructor.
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
        Dictionary<int, LocationCacheObject> _cacheLookup;

        public Dictionary<int, LocationCacheObject> CacheLookup
        {
            get
            {
                // Built on first use. The list is read-only after loading, so the map does not
                // need rebuilding.
                if (_cacheLookup == null)
                {
                    _cacheLookup = CreateHashTable();
                }

                return _cacheLookup;
            }
        }

        /// <summary>
        /// Keyed by LocationId. Dictionary.Add throws if the same id appears twice.
        /// </summary>
        private Dictionary<int, LocationCacheObject> CreateHashTable()
        {
            Dictionary<int, LocationCacheObject> hashTable = new Dictionary<int, LocationCacheObject>();

            foreach (LocationCacheObject o in this)
            {
                hashTable.Add(o.LocationId, o);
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
            // A missing id gives null rather than throwing, so callers must check for null.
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
        internal LocationCacheList MergeLists(LocationCacheList newList, bool useNewTimestamp, out bool listChanged)
        {
            // Nothing new arrived. The same instance is returned and the timestamp stays as it
            // was.
            if (newList == null || newList.Count == 0)
            {
                listChanged = false;
                return this;
            }

            // Any non-empty update counts as a change, even if the rows match what is cached.
            listChanged = true;

            LocationCacheList mergedList = new LocationCacheList();
            mergedList.RaiseListChangedEvents = false;
            mergedList.IsReadOnly = false;

            //add all of the new items
            foreach (LocationCacheObject o in newList)
            {
                mergedList.Add(o);
            }

            //add the old items (exept for those that are on the new list, since those are obviously newer)
            foreach (LocationCacheObject o in this)
            {
                // Contains matches by LocationId through LocationCacheObject.Equals.
                if (!newList.Contains(o))
                {
                    mergedList.Add(o);
                }
            }

            // True from GetUpdatedCache, so the next update asks for changes since this refresh.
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
        #region GetLocationList

        /// <summary>
        /// Returns a full list of all of the
        /// LocationCacheObjects 
        /// </summary>
        /// <returns></returns>
        internal static LocationCacheList GetLocationList()
        {
            return DataPortal.Fetch<LocationCacheList>(new Criteria());
        }
        #endregion
        #region GetUpdateLocationList
        private static LocationCacheList GetUpdateLocationList(NullableDataReader dr)
        {
            LocationCacheList list = new LocationCacheList();

            list.PopulateCollection(dr);

            return list;
        }
        #endregion
        #region GetEmptyCache
        /// <summary>
        /// Returns an empty list
        /// </summary>
        /// <returns></returns>
        internal static LocationCacheList GetEmptyCache()
        {
            return new LocationCacheList();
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
        internal LocationCacheList GetUpdatedCache(out bool listUpdated)
        {
            LocationCacheUpdate updateCmd = new LocationCacheUpdate(_Timestamp);
            // Execute may return a different instance, so the result is read from the returned
            // command.
            updateCmd = DataPortal.Execute<LocationCacheUpdate>(updateCmd);

            return this.MergeLists(updateCmd._List, true, out listUpdated);

        }
        #endregion
        #endregion
        #region Construction

        private LocationCacheList()
        { /* Require use of factory method */
        }

        /// <summary>
        /// This populates the cache with a single specific
        /// items. This is used when loading a default ID
        /// but we don't want the entire list to load.
        /// </summary>
        internal LocationCacheList(LocationCacheObject o)
        {
            // Add is blocked while the list is read-only. The list is unlocked just for this add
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


            // Items keep the order the procedure returns them in.
            while (dr.Read())
            {
                LocationCacheObject obj = new LocationCacheObject(dr);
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
                    cmd.CommandText = "BASE_Location_CacheRetrieve";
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
        /// LocationCache list
        /// </summary>
        [Serializable()]
        private class LocationCacheUpdate : RenrenexCommandBase
        {
            public byte[] _OriginalCacheTime;

            public LocationCacheList _List;

            public LocationCacheUpdate(byte[] originalCacheTime)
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
                        cmd.CommandText = "BASE_Location_CacheUpdate";
                        cmd.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
                        SqlParameter returnParam = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
                        returnParam.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(returnParam);
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            _List = GetUpdateLocationList(dr);
                        }//close the reader
                        // Read after the reader closes, because only then is the output parameter
                        // filled in.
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
