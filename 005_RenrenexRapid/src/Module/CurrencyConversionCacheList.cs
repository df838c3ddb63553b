/*
 * Keeps a read-only, in-memory list of currency conversion cache objects that can be refreshed bit
 * by bit. GetCurrencyConversionList fetches the whole set through the CSLA data portal and stores
 * the database timestamp that comes back as an output parameter. GetUpdatedCache later sends that
 * timestamp to an update procedure and builds a list from the rows it returns. MergeLists then
 * combines those rows with the current items into a new list that carries the newer timestamp, and
 * the list it is called on is left unchanged. Lookups by CurrencyConversionId use a dictionary
 * built lazily from the items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CurrencyConversionCacheList : ReadOnlyListBase<CurrencyConversionCacheList, CurrencyConversionCacheObject>, ICacheList, System.Collections.IList
    {

        #region Attributes

        private byte[] _Timestamp;

        #endregion //Attributes
        #region ICacheList Members

public byte[] Timestamp {
	get { 
         return _Timestamp;
    }
	private set { 
          _Timestamp = value;
    }
}

/// <summary>
/// Not serialized, so after deserialization, and in every list that MergeLists builds, it starts as
/// null and CacheLookup builds it on first use. Once built it is never rebuilt.
/// </summary>
[NonSerialized()]
Dictionary<Int32, CurrencyConversionCacheObject> _cacheLookup;

public Dictionary<Int32, CurrencyConversionCacheObject> CacheLookup
{
    get
    {
        if (_cacheLookup == null)
            _cacheLookup = CreateHashTable();

        return _cacheLookup;
    }
}

private Dictionary<Int32, CurrencyConversionCacheObject> CreateHashTable()
{
    Dictionary<Int32, CurrencyConversionCacheObject> hashTable =
        new Dictionary<Int32, CurrencyConversionCacheObject>();
    foreach (CurrencyConversionCacheObject cacheObject in this)
    {
        // Dictionary.Add throws ArgumentException if two items share a CurrencyConversionId.
        hashTable.Add(cacheObject.CurrencyConversionId, cacheObject);
    }
    return hashTable;
}
public object GetCacheObject(int id)
{
    try
    {
        // A missing id throws KeyNotFoundException, which is caught so that the method returns
        // null instead.
        return CacheLookup[id];
    }
    catch (Exception)
    {
        return null;
    }
}

        /// <summary>
        /// This method will merge the current item with the in-parameter
        /// </summary>
        /// <param name="newList"></param>
        /// <returns></returns>
            internal CurrencyConversionCacheList MergeLists(CurrencyConversionCacheList newList, bool useNewTimestamp, out bool listChanged)
            {
                // With nothing new, this same instance is returned with listChanged set to false,
                // and the old timestamp is kept.
                if (newList == null || newList.Count == 0)
                {
                    listChanged = false;
                    return this;
                }
                // Any non-empty result counts as a change, even when the rows match the cached
                // ones.
                listChanged = true;
                CurrencyConversionCacheList newMergedList = new CurrencyConversionCacheList();
                // List events are silenced and the read-only flag lifted while filling; both are
                // restored at the end.
                newMergedList.RaiseListChangedEvents = false;
                newMergedList.IsReadOnly = false;

                // Copy over the new items
                foreach (CurrencyConversionCacheObject ccoFromDatabase in newList)
                    newMergedList.Add(ccoFromDatabase);

                // Copy over the old items that are not inside the new items
                foreach (CurrencyConversionCacheObject ccoCached in this)
                {
                    // New rows come first, and a cached item is dropped when an equal item arrived
                    // in newList. Contains relies on the element type's equality.
                    if (!newList.Contains(ccoCached))
                        newMergedList.Add(ccoCached);
                }

                // Adjust the timestamp
                if (useNewTimestamp)
                {
                    newMergedList.Timestamp = newList.Timestamp;
                }
                else
                {
                    newMergedList.Timestamp = this.Timestamp;
                }

                newMergedList.IsReadOnly = true;
                newMergedList.RaiseListChangedEvents = true;

                return newMergedList;
            }
        #endregion


        #region Shared Methods
        internal static CurrencyConversionCacheList GetCurrencyConversionList()
        {
            // The private Criteria instance routes this fetch to DataPortal_Fetch below.
            return (CurrencyConversionCacheList)DataPortal.Fetch<CurrencyConversionCacheList>(new Criteria());
        }

        private static CurrencyConversionCacheList GetUpdateCurrencyConversionList(NullableDataReader dr)
        {
            CurrencyConversionCacheList c = new CurrencyConversionCacheList();
            // Builds a list from the rows an update returns; only the nested update command calls
            // it.
            c.PopulateCollection(dr);
            return c;
        }

        /// <summary>
        /// Gives an empty list with a null timestamp, so the first GetUpdatedCache sends DBNull.
        /// </summary>
        internal static CurrencyConversionCacheList GetEmptyCache()
        {
            return new CurrencyConversionCacheList();
        }

        internal CurrencyConversionCacheList GetUpdatedCache(out bool listUpdated)
        {
            // Sends the stored timestamp through the data portal command and merges with
            // useNewTimestamp set to true, so the result carries the timestamp the command
            // returned.
            CurrencyConversionCacheUpdate command = new CurrencyConversionCacheUpdate(_Timestamp);
            command = DataPortal.Execute<CurrencyConversionCacheUpdate>(command);
            return MergeLists(command._List, true, out listUpdated);

        }
        #endregion // Shared Methods

        #region Constructors

        private CurrencyConversionCacheList()
        {
        }

        /// <summary>
        /// Builds a list holding one item, lifting the read-only flag only while adding it.
        /// </summary>
        internal CurrencyConversionCacheList(CurrencyConversionCacheObject o)
        {
            RaiseListChangedEvents = false;
            IsReadOnly = false;
            Add(o);
            IsReadOnly = true;
            RaiseListChangedEvents = true;
        }

        #endregion //Constructors

        #region Searching

        protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                // Linear search that compares each item's property value with key using Equals,
                // returning the first matching index or -1.
                if (prop.GetValue(this[i]).Equals(key))
                    return i;
            }
            return -1;
        }

        #endregion //Searching

        #region Data Access

        private void PopulateCollection(NullableDataReader dr)
        {
            // The read-only flag is lifted only while rows are being added.
            RaiseListChangedEvents = false;
            IsReadOnly = false;
            while (dr.Read())
            {
                CurrencyConversionCacheObject cacheObject = new CurrencyConversionCacheObject(dr);
                Add(cacheObject);
            }
            IsReadOnly = true;
            RaiseListChangedEvents = true;
        }

        private void DataPortal_Fetch(Criteria criteria)
        {
            RaiseListChangedEvents = false;
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                System.Data.SqlClient.SqlConnection cn = cm.Connection;
                using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "GLOBAL_CurrencyConversion_CacheRetrieve";
                    // The timestamp comes back as an output parameter and is not a column of the
                    // rows read.
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CacheTime", System.Data.SqlDbType.Timestamp));
                    cmd.Parameters["@CacheTime"].Direction = System.Data.ParameterDirection.Output;
                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        PopulateCollection(dr);
                    }
                    // The output parameter is read after the reader is disposed, because SqlClient
                    // fills output parameters only once the reader is closed.
                    _Timestamp = (Byte[])cmd.Parameters["@CacheTime"].Value;
                }
            }
            RaiseListChangedEvents = true;
        }

        #endregion //Data Access

        #region CacheUpdateClass

        [Serializable]
        private class CurrencyConversionCacheUpdate : RenrenexCommandBase
        {
            /// <summary>
            /// Public fields carry the input timestamp and the resulting list across the data
            /// portal.
            /// </summary>
            public byte[] _OriginalCacheTime;
            public CurrencyConversionCacheList _List;

            public CurrencyConversionCacheUpdate(byte[] originalCacheTime)
            {
                _OriginalCacheTime = originalCacheTime;
            }
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    System.Data.SqlClient.SqlConnection cn = cm.Connection;
                    using (System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.CommandText = "GLOBAL_CurrencyConversion_CacheUpdate";
                        // A null timestamp, as from an empty cache, is sent as DBNull.
                        cmd.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
                        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NewCacheTime", System.Data.SqlDbType.Timestamp));
                        cmd.Parameters["@NewCacheTime"].Direction = System.Data.ParameterDirection.Output;
                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            _List = CurrencyConversionCacheList.GetUpdateCurrencyConversionList(dr);
                        }
                        // Read after the reader closes for the same reason as in DataPortal_Fetch,
                        // and stored on the list that MergeLists takes its new timestamp from.
                        _List.Timestamp = (Byte[])cmd.Parameters["@NewCacheTime"].Value;
                    }    
                }
            }
        }

        #endregion


        #region Criteria Class
        [Serializable()]
        private class Criteria
        {
            public Criteria()
            {
            }
        }
        #endregion //Criteria Class
        /// <summary>
        /// The explicit IList.IsReadOnly reports the CSLA read-only flag.
        /// </summary>
        bool System.Collections.IList.IsReadOnly
        {
            get { return base.IsReadOnly; }
        }
    }
}
