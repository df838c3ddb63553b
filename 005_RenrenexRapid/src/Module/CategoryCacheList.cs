/*
 * Holds the read-only client-side cache of all category rows, together with the database timestamp
 * of that snapshot. The full list is fetched through the data portal with
 * BASE_Category_CacheRetrieve. Later, GetUpdatedCache sends the stored timestamp to
 * BASE_Category_CacheUpdate through a nested command and merges the returned rows over the current
 * ones, matching them by CategoryId. The list is read-only except during the fill and merge steps,
 * which switch IsReadOnly and list-changed events off and back on. An id lookup dictionary is
 * built lazily and not serialized, so it is rebuilt after the list crosses the data portal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using Csla;
using System.Data;
using System.Data.SqlClient;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CategoryCacheList : ReadOnlyListBase<CategoryCacheList, CategoryCacheObject>, ICacheList, IList
    {
        #region State
        byte[] _Timestamp;

        /// <summary>
        /// Not serialized, so it is null after deserialization and CacheLookup rebuilds it.
        /// </summary>
        [NonSerialized()]
        Dictionary<int, CategoryCacheObject> _cacheLookup;
        #endregion

        #region Properties
        public byte[] Timestamp
        {
            get { return _Timestamp; }
            private set { _Timestamp = value; }
        }

        public Dictionary<int, CategoryCacheObject> CacheLookup
        {
            get
            {
                if (_cacheLookup == null)
                    _cacheLookup = CreateHashTable();
                return _cacheLookup;
            }
        }

        /// <summary>
        /// Maps each CategoryId to its row; Add throws if two rows share an id.
        /// </summary>
        private Dictionary<int, CategoryCacheObject> CreateHashTable()
        {
            Dictionary<int, CategoryCacheObject> retHash = new Dictionary<int, CategoryCacheObject>();

            foreach (CategoryCacheObject o in this)
            {
                retHash.Add(o.CategoryId, o);
            }
            return retHash;
        }

        /// <summary>
        /// Returns null instead of throwing when the id is missing, because the lookup's exception
        /// is caught.
        /// </summary>
        public object GetCacheObject(int id)
        {
            try
            {
                return CacheLookup[id];
            }
            catch (Exception)
            {
                return null;
            }
        }

        bool IList.IsReadOnly
        {
            get { return base.IsReadOnly; }
        }
        #endregion

        /// <summary>
        /// Returns the object from the newList or this list.
        /// </summary>        
        internal CategoryCacheList MergeLists(CategoryCacheList newList, bool useNewTimestamp, out bool listChanged)
        {
            // A null or empty update leaves this list as the result and reports no change.
            if (newList == null || newList.Count == 0)
            {
                listChanged = false;
                return this;
            }
            else
            {
                // Any non-empty update counts as a change, even if its rows match the old ones.
                listChanged = true;

                // Builds a new list rather than editing this one. New rows go first, then old rows
                // whose CategoryId is not in the update. Example: this list holds ids 1, 2 and 3
                // and the update holds 2 and 4, giving 2 (new), 4, 1, 3.
                CategoryCacheList newResult = new CategoryCacheList();
                newResult.RaiseListChangedEvents = false;
                newResult.IsReadOnly = false;

                foreach (CategoryCacheObject obj in newList)
                {
                    newResult.Add(obj);
                }
                foreach (CategoryCacheObject obj in this)
                {
                    // Contains compares through CategoryCacheObject equality, which uses only
                    // CategoryId, so an updated row replaces the old one.
                    if (!newList.Contains(obj))
                    {
                        newResult.Add(obj);
                    }
                }

                // GetUpdatedCache passes true, so the merged list takes the timestamp returned by
                // the update.
                if (useNewTimestamp)
                    newResult.Timestamp = newList.Timestamp;
                else
                    newResult.Timestamp = this.Timestamp;

                newResult.IsReadOnly = true;
                newResult.RaiseListChangedEvents = true;

                return newResult;
            }
        }

        #region Factory Methods
        internal static CategoryCacheList GetCategoryList()
        {
            // Full load. The empty Criteria only routes the data portal to DataPortal_Fetch.
            return DataPortal.Fetch<CategoryCacheList>(new Criteria());
        }


        /// Returns a category cache holding the contents of an update call
        /// from the DB
        private static CategoryCacheList GetUpdateCategoryList(NullableDataReader dr)
        {
            CategoryCacheList retVal = new CategoryCacheList();
            retVal.PopulateCollection(dr);
            
            return retVal;
        }       

        internal static CategoryCacheList GetEmptyCache()
        {
            return new CategoryCacheList();
        }

        /// <summary>
        /// Sends _Timestamp to the update command and merges whatever rows it returns; listUpdated
        /// is false when nothing came back.
        /// </summary>
        internal CategoryCacheList GetUpdatedCache(out bool listUpdated)
        {
            // Get the new list
            CategoryCacheUpdate update = new CategoryCacheUpdate(_Timestamp);
            update = DataPortal.Execute<CategoryCacheUpdate>(update);
            return MergeLists(update._List, true, out listUpdated);            
        }
        #endregion

        #region Constructors

        private CategoryCacheList ()
        {
            /* force use of factory methods */
        }

        internal CategoryCacheList(CategoryCacheObject o)
        {
            RaiseListChangedEvents = false;
            IsReadOnly = false;
            this.Add(o);
            IsReadOnly = true;
            RaiseListChangedEvents = true;
        }

        #endregion

        /// <summary>
        /// Linear search that returns the first index whose property value equals key, or -1.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                if (prop.GetValue(this[i]).Equals(key))
                {
                    return i;
                }                
            }

            // Not found
            return -1;
        }

        #region Data Access Portal
        
        /// <summary>
        /// Reads every remaining row into this list; the read-only flag is lifted only while
        /// adding.
        /// </summary>
        private void PopulateCollection(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            IsReadOnly = false;
            while (dr.Read())
            {
                CategoryCacheObject o = new CategoryCacheObject(dr);
                this.Add(o);
            }
            IsReadOnly = true;
            RaiseListChangedEvents = true;
        }
        
        // Fetch root category list
        void DataPortal_Fetch(Criteria criteria)
        {                        
            this.RaiseListChangedEvents = false;

            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "BASE_Category_CacheRetrieve";
                    SqlParameter parmTimestamp = new SqlParameter("@CacheTime", SqlDbType.Timestamp);
                    parmTimestamp.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(parmTimestamp);

                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        PopulateCollection(dr);
                    }

                    // Read after the reader is disposed, because SQL Server output parameters are
                    // only available once the reader is closed.
                    this._Timestamp = (byte[])cmd.Parameters["@CacheTime"].Value;                    
                }
            }
            
            this.RaiseListChangedEvents = true;
        }

        #region Update command

        [Serializable()]
        // The CacheUpdate class is used to pull the new cache.
        private class CategoryCacheUpdate : RenrenexCommandBase
        {
            public byte[] _OriginalCacheTime;
            public CategoryCacheList _List;

            public CategoryCacheUpdate(byte[] originalCacheTime) 
            {
                this._OriginalCacheTime = originalCacheTime;
            }

            // Execute a retrieve against the database when the data portal is called
            // to run the command.
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "BASE_Category_CacheUpdate";
                        // A null timestamp, as on a list that was never fetched, is sent as
                        // DBNull.
                        cmd.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
                        SqlParameter parmTimestamp = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
                        parmTimestamp.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(parmTimestamp);

                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            this._List = CategoryCacheList.GetUpdateCategoryList(dr);
                        }

                        // As in the full fetch, the output value is read only after the reader is
                        // closed.
                        this._List.Timestamp = (byte[])cmd.Parameters["@NewCacheTime"].Value;
                    }
                }
            }
        }
        #endregion // Update command

        #endregion
        #region Criteria

        [Serializable()]
        private class Criteria
        {
            public Criteria() { }
        }

        #endregion
    }
}
