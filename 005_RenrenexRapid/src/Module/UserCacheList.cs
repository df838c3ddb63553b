/*
 * Keeps a read-only, versioned list of users for lookups. A full load fills the list from one
 * stored procedure and keeps the row version it returns. GetUpdatedCache sends that version
 * through UserCacheUpdate, gets back a list of rows plus a new version, and MergeLists builds a
 * fresh list from the old and new rows. Lookup by user id goes through a dictionary that is built
 * on first use and not serialized.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Collections.Generic;
using System.Collections;


namespace Renrenex.Rapid.Module
{
	#region UserCacheList

	/// <summary>
	/// A cache list for <see cref="User"/>.
	/// </summary>
	[Serializable]
	public class UserCacheList : ReadOnlyListBase<UserCacheList, UserCacheObject>, ICacheList, IList
	{
		#region Properties

        /// <summary>
        /// Row version from the last full load or merge; GetUpdatedCache sends it back to the
        /// server.
        /// </summary>
        private byte[] _Timestamp;

		/// <summary>
		/// Gets the version timestamp of this cache.
		/// </summary>
		public byte[] Timestamp
		{
			get { return _Timestamp; }
            private set { _Timestamp = value; }
		}

		#endregion

		#region Methods

		#region Lookup: CreateHashTable()
		/// <summary>
		/// Not serialized, so after deserialization it is null and is rebuilt on the next access.
		/// </summary>
		[System.NonSerialized]
		private Dictionary<int, UserCacheObject> _cacheLookup = null;
        public Dictionary<int, UserCacheObject> CacheLookup
		{
			get
			{
				if (_cacheLookup == null)
                    _cacheLookup = CreateHashTable();
				return _cacheLookup;
			}
		}
        /// <summary>
        /// Dictionary.Add throws on a repeated UserId, so the list must hold each id once;
        /// MergeLists keeps to that because its equality test compares ids.
        /// </summary>
        private Dictionary<int, UserCacheObject> CreateHashTable()
        {
            Dictionary<int, UserCacheObject> lookup = new Dictionary<int, UserCacheObject>();
            foreach (UserCacheObject local in this)
            {
                lookup.Add(local.UserId, local);
            }
            return lookup;
        }
		#endregion

        /// <summary>
        /// A missing id makes the dictionary throw KeyNotFoundException, which is caught here so
        /// the caller gets null.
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

		/// <summary>
		/// A null or empty update returns this same instance and reports no change. Otherwise a new
		/// list takes all incoming items first, then old items whose UserId is not among them,
		/// because UserCacheObject equality compares only UserId. For example, old {1,2,3} and new
		/// {2,4} give {2,4,1,3}, with 2 taken from the new data.
		/// </summary>
		internal UserCacheList MergeLists(UserCacheList newList, bool useNewTimestamp, out bool listChanged)
		{
			if (newList == null || newList.Count == 0)
			{
				listChanged = false;
				return this;
			}
			listChanged = true;

			UserCacheList mergedList = new UserCacheList();
			// Events are off and read-only is lifted only while adding; both are restored before
			// returning.
			mergedList.RaiseListChangedEvents = false;
			mergedList.IsReadOnly = false;
			foreach (UserCacheObject item in newList)
				mergedList.Add(item);

            foreach (UserCacheObject item in this)
                if (!newList.Contains(item))
                    mergedList.Add(item);

			if (useNewTimestamp)
				mergedList.Timestamp = newList.Timestamp;
			else
				mergedList.Timestamp = this.Timestamp;

			mergedList.IsReadOnly = true;
			mergedList.RaiseListChangedEvents = true;

			return mergedList;
		}

		#region Factory Methods

		internal static UserCacheList GetUserList()
		{
            return DataPortal.Fetch<UserCacheList>(new Criteria());
		}

        private static UserCacheList GetUpdateUserList(NullableDataReader dr)
        {
            UserCacheList list = new UserCacheList();
            list.PopulateCollection(dr);
            return list;
        }

		internal static UserCacheList GetEmptyCache()
		{
			return new UserCacheList();
		}

		#endregion

		/// <summary>
		/// Always passes true, so the merged list takes the new server version whenever rows came
		/// back; with no rows the old list and its version stay.
		/// </summary>
		internal UserCacheList GetUpdatedCache(out bool listUpdated)
		{
			UserCacheUpdate cacheUpdate = new UserCacheUpdate(this._Timestamp);
            cacheUpdate = DataPortal.Execute<UserCacheUpdate>(cacheUpdate);
            return MergeLists(cacheUpdate._List, true, out listUpdated);
		}

		#endregion

		#region Constructors/Destructors

		private UserCacheList()
		{/* Require use of factory method */ }

		/// <summary>
		/// Builds a one-item list, lifting read-only around the add in the same way
		/// PopulateCollection does.
		/// </summary>
		internal UserCacheList(UserCacheObject o)
		{
			base.RaiseListChangedEvents = false;
			base.IsReadOnly = false;
			base.Add(o);
			base.IsReadOnly = true;
			base.RaiseListChangedEvents = true;
		}

		#endregion

        /// <summary>
        /// Linear search that compares each item's property value with Equals; returns -1 when
        /// nothing matches.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (prop.GetValue(this[i]).Equals(key))
                    return i;
            }
            return -1;
        }

        bool IList.IsReadOnly
        {
            get
            {
                return base.IsReadOnly;
            }
        }

		#region Data Access

		[Serializable()]
		private class UserCacheUpdate : RenrenexCommandBase
		{
			public byte[] _OriginalCacheTime;
			public UserCacheList _List;

            public UserCacheUpdate(byte[] originalCacheTime)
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
                        cmd.CommandText = "BASE_User_CacheUpdate";

                        // setup all the parameters
                        cmd.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);

                        SqlParameter paramNewTimestamp = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
                        paramNewTimestamp.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(paramNewTimestamp);

                        using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            _List = UserCacheList.GetUpdateUserList(dr);
                        }
                        _List.Timestamp = (byte[])cmd.Parameters["@NewCacheTime"].Value;
                    }
                }
            }

		}

		[Serializable()]
		private class Criteria
		{
		}

		private void DataPortal_Fetch(Criteria criteria)
		{
			base.RaiseListChangedEvents = false;
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
                using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "BASE_User_CacheRetrieve";

                    SqlParameter paramCacheTime = new SqlParameter("@CacheTime", SqlDbType.Timestamp);
                    paramCacheTime.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(paramCacheTime);


					using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
					{
						PopulateCollection(dr);
					}
					_Timestamp = (byte[])cmd.Parameters["@CacheTime"].Value;
				}
			}
			base.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Appends one UserCacheObject per row without clearing existing items.
		/// </summary>
		private void PopulateCollection(NullableDataReader dr)
		{
			base.RaiseListChangedEvents = false;
			base.IsReadOnly = false;
			while (dr.Read())
			{
				UserCacheObject cacheObject = new UserCacheObject(dr);
				this.Add(cacheObject);
			}
			base.IsReadOnly = true;
            base.RaiseListChangedEvents = true;
		}
        

		#endregion
	}

	#endregion
}
