/*
 * Holds a read-only cached list of currency rows loaded by stored procedures, together with the
 * row-version timestamp the database returned for that load. GetCurrencyList runs a full load
 * through DataPortal_Fetch, which fills the items and stores the output @CacheTime.
 * GetUpdatedCache sends the stored timestamp to the nested CurrencyCacheUpdate command, which
 * reads whatever rows the update procedure returns plus a new timestamp. MergeLists then builds a
 * fresh list from those rows and the old ones. CacheLookup lazily maps CurrencyId to item for
 * GetCacheObject.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using System.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Implementation of <see cref="CurrencyCacheList"/> business object.
	/// </summary>
	[Serializable()]
	public class CurrencyCacheList : ReadOnlyListBase<CurrencyCacheList, CurrencyCacheObject>, ICacheList, System.Collections.IList
	{	
        /// <summary>
        /// Row-version value from the last full load or merged update; GetUpdatedCache passes it
        /// back to the database, and a null value goes out as DBNull.
        /// </summary>
        private Byte[] _Timestamp;
	    public Byte[] Timestamp
	    {
	        get { return _Timestamp; }
	        private set { _Timestamp = value; }
	    }
		/// <summary>
		/// Not serialized, so after the list crosses the data portal this is null and CacheLookup
		/// rebuilds it on first access.
		/// </summary>
		[NonSerialized()]
		private Dictionary<int, CurrencyCacheObject> _cacheLookup;
		public Dictionary<int, CurrencyCacheObject> CacheLookup
		{
			get
			{
				if (_cacheLookup == null)
				{
					_cacheLookup = CreateHashTable();
				}
				return _cacheLookup;
			}
		}

		/// <summary>
		/// Dictionary.Add throws if two items share a CurrencyId, so the lookup needs unique ids in
		/// the list.
		/// </summary>
		private Dictionary<int, CurrencyCacheObject> CreateHashTable()
		{
			Dictionary<int, CurrencyCacheObject> hTable = new Dictionary<int, CurrencyCacheObject>();
			foreach (CurrencyCacheObject item in this)
			{
                hTable.Add(item.CurrencyId, item);
			}
			return hTable;
		}

		/// <summary>
		/// A missing id raises KeyNotFoundException, which is caught and turned into null; any
		/// other failure while building the lookup, such as a duplicate id, also yields null.
		/// </summary>
		public object GetCacheObject(int id)
		{
			try
			{
				return this.CacheLookup[id];
			}
			catch (Exception)
			{
				return null;
			}
		}

        /// <summary>
        /// Rows from newList go first, then every old item that newList.Contains does not report as
        /// present. Example: old ids {1,2,3} and new {2,4} give {2,4,1,3} when Contains matches the
        /// old item 2, so an updated row replaces its cached copy. A null or empty newList returns
        /// this same instance with listChanged false.
        /// </summary>
        internal CurrencyCacheList MergeLists(CurrencyCacheList newList, bool useNewTimestamp, out bool listChanged)
        {
            //no updates were returned from the database, so just return the old list
            if (newList == null || newList.Count == 0)
            {
                listChanged = false;
                return this;
            }

            listChanged = true;
            //create a result object to contain all the updated lists
            CurrencyCacheList result = new CurrencyCacheList();
            // Change events are paused and the read-only flag lifted so Add is allowed while the
            // result is built; both are restored before it is returned.
            result.RaiseListChangedEvents = false;
            result.IsReadOnly = false;

            //add the updated lists
            foreach (CurrencyCacheObject item in newList)
            {
                result.Add(item);
            }
            foreach (CurrencyCacheObject item in this)
            {
                //if any of the items of the new list contain the same Id of an item in the current
                //cached list, that means that the item was updated, and we should ignore the old list item.
                if (!newList.Contains(item)) result.Add(item);
            }

            //use the new timestamp if specified.
            if (useNewTimestamp) result.Timestamp = newList.Timestamp;
            else result.Timestamp = this.Timestamp;
            result.IsReadOnly = true;
            result.RaiseListChangedEvents = true;

            return result;
        }

        /// <summary>
        /// The data portal answers this by calling DataPortal_Fetch with the empty Criteria.
        /// </summary>
        internal static CurrencyCacheList GetCurrencyList()
        {
			return DataPortal.Fetch<CurrencyCacheList>(new Criteria());
        }

        /// <summary>
        /// Leaves Timestamp null; the update command sets it once the reader is closed.
        /// </summary>
        static private CurrencyCacheList GetUpdateCurrencyList(NullableDataReader dr)
        {
            CurrencyCacheList result = new CurrencyCacheList();
            result.PopulateCollection(dr);

            return result;
        }

        internal static CurrencyCacheList GetEmptyCache()
        {
            return new CurrencyCacheList();
        }

        /// <summary>
        /// listUpdated is true only when the procedure returned at least one row. With no rows the
        /// old list and old timestamp are kept, and the new timestamp from the command is dropped.
        /// </summary>
        internal CurrencyCacheList GetUpdatedCache(out bool listUpdated)
        {
			CurrencyCacheUpdate cmd = new CurrencyCacheUpdate(_Timestamp);
			cmd = DataPortal.Execute<CurrencyCacheUpdate>(cmd);
            return MergeLists(cmd._List, true, out listUpdated);
        }

        /// <summary>
        /// Exposes the base read-only flag through the non-generic IList interface.
        /// </summary>
        bool System.Collections.IList.IsReadOnly
        {
            get { return base.IsReadOnly; }
        }

        /// <summary>
        /// Run through DataPortal.Execute; the input timestamp and result list are fields, so they
        /// come back in the copy the portal returns.
        /// </summary>
        [Serializable]
		class CurrencyCacheUpdate : RenrenexCommandBase
		{
            public byte[] _OriginalCacheTime;

            public CurrencyCacheUpdate(byte[] originalCacheTime)
            {
                _OriginalCacheTime = originalCacheTime;
            }

            public CurrencyCacheList _List;

			protected override void DataPortal_ExecuteBody()
			{
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "GLOBAL_Currency_CacheUpdate";
                        // A list made by GetEmptyCache or the single-item constructor has a null
                        // timestamp, which is sent as DBNull.
                        cmd.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);

                        SqlParameter timestampParam = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
                        timestampParam.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(timestampParam);

                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            _List = GetUpdateCurrencyList(dr);
                        }

                        // Output parameter values are filled only after the reader is closed, so
                        // this read has to follow the using block.
                        _List.Timestamp = (byte[])cmd.Parameters["@NewCacheTime"].Value;
                    }
                }
			}
		}
		[Serializable()]
		class Criteria
		{
			public Criteria()
			{
				
			}
		}

		/// <summary>
		/// Private so lists are made only through the factories and the data portal.
		/// </summary>
		CurrencyCacheList() : base() {}
		/// <summary>
		/// Builds a one-item list; its Timestamp stays null.
		/// </summary>
		internal CurrencyCacheList(CurrencyCacheObject o)
		{
			this.RaiseListChangedEvents = false;
			this.IsReadOnly = false;
			this.Add(o);
			this.IsReadOnly = true;
			this.RaiseListChangedEvents = true;
		}
		/// <summary>
		/// Linear scan returning the first index whose property value equals key, or -1 when no
		/// item matches.
		/// </summary>
		protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
		{
			for (int index = 0; index < this.Count; index++)
			{
				if (prop.GetValue(this[index]).Equals(key))
					return index;
			}
			return -1;
		}

        /// <summary>
        /// Adds one CurrencyCacheObject per reader row; an empty result leaves the list empty.
        /// </summary>
        private void PopulateCollection(NullableDataReader reader)
        {
            this.RaiseListChangedEvents = false;
            this.IsReadOnly = false;

            while(reader.Read())
            {
                CurrencyCacheObject item = new CurrencyCacheObject(reader);
                this.Add(item);
            }

            this.IsReadOnly = true;
            this.RaiseListChangedEvents = true;
        }

		private void DataPortal_Fetch(Criteria criteria)
		{
			this.RaiseListChangedEvents = false;
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "GLOBAL_Currency_CacheRetrieve";
                    SqlParameter timestampParam = new SqlParameter("@CacheTime", SqlDbType.Timestamp);
                    timestampParam.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(timestampParam);

                    using (NullableDataReader natDr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        PopulateCollection(natDr);
                    }
                    // Read after the reader is disposed, since SqlCommand sets output values only
                    // then.
                    _Timestamp = (Byte[])cmd.Parameters["@CacheTime"].Value;
                }
            }

			this.RaiseListChangedEvents = true;
		}
	}//end class
}
