/*
 * Holds a read-only, serializable in-memory list of `DocTemplateOptionsCacheObject` rows, together
 * with the database timestamp taken when they were read. `DataPortal_Fetch` loads the full list
 * through one stored procedure and records its output timestamp. `GetUpdatedCache` later sends
 * that timestamp to a second procedure, which returns the rows it selects plus a new timestamp.
 * `MergeLists` then builds a fresh list in which each returned row replaces any stored row with
 * the same id, while stored rows absent from the result are kept. Lookups by id go through a
 * dictionary built lazily from the list contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class DocTemplateOptionsCacheList : Csla.ReadOnlyListBase<DocTemplateOptionsCacheList, DocTemplateOptionsCacheObject>, Renrenex.Rapid.Base.ICacheList, IList, ICollection, IEnumerable
    {
        /// <summary>
        /// Server timestamp of the last read. It stays null until a fetch or merge sets it, and it
        /// is sent back as the starting point of the next update query.
        /// </summary>
        byte[] _Timestamp = null;
        public byte[] Timestamp { get { return _Timestamp; } private set { _Timestamp = value; } }

        // This is used for quickly finding a related DocTemplateOptionsCacheObject object in the list.
        [NonSerialized]
        Dictionary<int, DocTemplateOptionsCacheObject> _cacheLookup;
        /// <summary>
        /// The dictionary is marked `NonSerialized`, so after deserialization it is null and is
        /// rebuilt from the list on the next access. The list never changes after it is filled, so
        /// a built dictionary stays in step with it.
        /// </summary>
        public Dictionary<int, DocTemplateOptionsCacheObject> CacheLookup
        {
            get
            {
                if (_cacheLookup == null)
                    _cacheLookup = CreateHashTable();

                return _cacheLookup;
            }
        }


        private Dictionary<int, DocTemplateOptionsCacheObject> CreateHashTable()
        {
            Dictionary<int, DocTemplateOptionsCacheObject> dt = new Dictionary<int, DocTemplateOptionsCacheObject>();
            foreach (DocTemplateOptionsCacheObject dto in this)
            {
                // `Dictionary.Add` throws on a duplicate key, so two items with the same
                // `DocTemplateOptionsId` make building the lookup fail.
                dt.Add(dto.DocTemplateOptionsId, dto);
            }
            return dt;
        }


        public object GetCacheObject(int id)
        {
            try
            {
                // Any exception, whether a missing id or a failure while building the lookup,
                // becomes a null result.
                return CacheLookup[id];
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Returns this same list with `listChanged` false when `newList` is null or empty.
        /// Otherwise it always returns a new list with `listChanged` true, even when the new rows
        /// equal the stored ones.
        /// </summary>
        internal DocTemplateOptionsCacheList MergeLists(DocTemplateOptionsCacheList newList, bool useNewTimestamp, out bool listChanged)
        {
            if (newList == null || newList.Count == 0)
            {
                listChanged = false;
                return this;
            }
            listChanged = true;
            DocTemplateOptionsCacheList mergedList = new DocTemplateOptionsCacheList();
            // `IsReadOnly` is lifted only while filling and restored before returning;
            // list-changed events are held back during the fill.
            mergedList.RaiseListChangedEvents = false;
            mergedList.IsReadOnly = false;

            // New rows go in first, so for an id present in both lists the new version wins. For
            // example, current ids {1, 2} merged with new ids {2, 3} give 2 (new), 3, 1.
            foreach (DocTemplateOptionsCacheObject newo in newList)
            {
                mergedList.Add(newo);
            }

            foreach (DocTemplateOptionsCacheObject o in this)
            {

                // `Contains` uses `DocTemplateOptionsCacheObject.Equals`, which compares only ids,
                // so an older row with a matching id is left out even if its values differ.
                if (!newList.Contains(o))
                    mergedList.Add(o);

            }

            // `GetUpdatedCache` passes true to move to the server's new timestamp. False keeps
            // this list's timestamp, so the next update still asks from the older point.
            if (useNewTimestamp)
                mergedList.Timestamp = newList.Timestamp;
            else
                mergedList.Timestamp = Timestamp;

            mergedList.IsReadOnly = true;
            mergedList.RaiseListChangedEvents = true;
            return mergedList;
        }


        #region Factory Methods

        internal static DocTemplateOptionsCacheList GetDocTemplateOptionsList()
        {
            return DataPortal.Fetch<DocTemplateOptionsCacheList>(new Criteria());
        }

        /// <summary>
        /// Wraps whatever rows the update procedure returned; the calling command sets the
        /// timestamp afterwards.
        /// </summary>
        private static DocTemplateOptionsCacheList GetUpdateDocTemplateOptionsList(NullableDataReader dr)
        {
            DocTemplateOptionsCacheList col = new DocTemplateOptionsCacheList();
            col.PopulateCollection(dr);
            return col;
        }

        internal static DocTemplateOptionsCacheList GetEmptyCache()
        {
            return new DocTemplateOptionsCacheList();
        }

        private DocTemplateOptionsCacheList() { }

        /// <summary>
        /// Wraps one object in a one-item list with a null timestamp, suitable as the `newList`
        /// argument of `MergeLists`.
        /// </summary>
        internal DocTemplateOptionsCacheList(DocTemplateOptionsCacheObject o)
        {
            RaiseListChangedEvents = false;
            IsReadOnly = false;
            Add(o);
            IsReadOnly = true;
            RaiseListChangedEvents = true;
        }

        #endregion

        /// <summary>
        /// Linear search returning the index of the first item whose property value equals `key`,
        /// or -1 when none does.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                if (prop.GetValue(this[i]).Equals(key))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Explicit `IList` member reporting the CSLA `IsReadOnly` flag, so the list reads as
        /// read-only except while it is being filled.
        /// </summary>
        bool IList.IsReadOnly
        {
            get { return IsReadOnly; }
        }

        #region Data Access


        /// <summary>
        /// GetUpdatedCache
        /// Gets the list of DocTemplateOpions objects from the database that have been changed or
        /// added since the Cache was last updated. Each updated DocTemplateOptionsCacheObject is then added,
        /// or updated in the current Cache. Any DocTemplateOptionsCacheObject object in the Cache that is not in the updated
        /// collection we can assume has been deleted from the database table and so is removed from the Cache.
        /// </summary>
        /// <returns>A DocTemplateOptionsCacheList that represents the up-to-date database records.</returns>
        internal DocTemplateOptionsCacheList GetUpdatedCache(out bool listUpdated)
        {
            // The data portal may hand back a different command instance, which is why `cmd` is
            // reassigned before its `_List` is read.
            DocTemplateOptionsCacheUpdate cmd = new DocTemplateOptionsCacheUpdate(_Timestamp);
            cmd = DataPortal.Execute<DocTemplateOptionsCacheUpdate>(cmd);
            return MergeLists(cmd._List, true, out listUpdated);
        }

        private void PopulateCollection(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            IsReadOnly = false;
            // Each reader row becomes one cache object; a reader with no rows leaves the list
            // empty.
            while (dr.Read())
            {
                DocTemplateOptionsCacheObject o = new DocTemplateOptionsCacheObject(dr);
                Add(o);
            }
            IsReadOnly = true;
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Reads the whole table. The output timestamp is read only after the reader is disposed,
        /// because SQL Server output parameters are filled in only once the result set is closed.
        /// </summary>
        private void DataPortal_Fetch(Criteria criteria)
        {
            RaiseListChangedEvents = false;
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cm1 = cn.CreateCommand())
                {
                    cm1.CommandType = CommandType.StoredProcedure;
                    cm1.CommandText = "GLOBAL_DocTemplateOptions_CacheRetrieve";
                    SqlParameter param = new SqlParameter("@CacheTime", SqlDbType.Timestamp);
                    param.Direction = ParameterDirection.Output;
                    cm1.Parameters.Add(param);

                    using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
                    {
                        PopulateCollection(dr);
                    }

                    _Timestamp = (byte[])cm1.Parameters["@CacheTime"].Value;
                }
            }
            RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Get an updated list from the database server
        /// </summary>
        [Serializable()]
        private class DocTemplateOptionsCacheUpdate : RenrenexCommandBase
        {
            // Input
            public byte[] _OriginalCacheTime = null;

            // Output
            public DocTemplateOptionsCacheList _List = null;

            public DocTemplateOptionsCacheUpdate(byte[] originalCacheTime)
            {
                _OriginalCacheTime = originalCacheTime;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand cm1 = cn.CreateCommand())
                    {
                        cm1.CommandType = CommandType.StoredProcedure;
                        cm1.CommandText = "GLOBAL_DocTemplateOptions_CacheUpdate";
                        // A null original timestamp is sent as `DBNull`, since a parameter whose
                        // value is C# null is not sent at all.
                        cm1.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
                        SqlParameter param = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
                        param.Direction = ParameterDirection.Output;
                        cm1.Parameters.Add(param);

                        using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
                        {
                            _List = DocTemplateOptionsCacheList.GetUpdateDocTemplateOptionsList(dr);
                        }

                        // Read after the reader's `using` block, for the same output-parameter
                        // reason as in `DataPortal_Fetch`.
                        _List.Timestamp = (byte[])cm1.Parameters["@NewCacheTime"].Value;

                    }
                }
            }

        }

        /// <summary>
        /// Carries no values; its role is to route `DataPortal.Fetch` to the parameterless-criteria
        /// `DataPortal_Fetch`.
        /// </summary>
        [Serializable()]
        private class Criteria
        {
            public Criteria() { }
        }

        #endregion

    }
}
