using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using System.ComponentModel;
namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ForumMessageCacheList : Csla.ReadOnlyListBase<ForumMessageCacheList, ForumMessageCacheObject>, Renrenex.Rapid.Base.ICacheList
	{
		
		//CSLA.NET
		
		#region "CacheHandling"
		private byte[] _Timestamp;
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
		
        /// <summary>
        /// Not serialized, so after a trip through the data portal the lookup is rebuilt from the
        /// list on first use.
        /// </summary>
        [NonSerialized()]
        private Dictionary<int, ForumMessageCacheObject> _cacheLookup;
		public Dictionary<int, ForumMessageCacheObject> CacheLookup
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
        private Dictionary<int, ForumMessageCacheObject> CreateHashTable()
        {
            Dictionary<int, ForumMessageCacheObject> hashtable = new Dictionary<int, ForumMessageCacheObject>();
            foreach (ForumMessageCacheObject o in this)
            {
                // Dictionary.Add throws on a repeated ForumMessageId, so the list must never hold
                // two rows with the same id.
                hashtable.Add(o.ForumMessageId, o);
            }
            return hashtable;
        }
        /// <summary>
        /// Rows from newList replace rows of this with the same ForumMessageId. newList rows go in
        /// first, and an old row is kept only when Contains, which compares by id, finds no match.
        /// Example: this holds ids 1, 2, 3 and newList holds 2, 5; the result is 2 (new), 5, 1, 3.
        /// This list is never modified. A null or empty newList returns this itself with its old
        /// timestamp.
        /// </summary>
        internal ForumMessageCacheList MergeLists(ForumMessageCacheList newList, bool useNewTimestamp, out bool listChanged)
        {
            //this function merged the downloaded list with the carried list
            //it will update changed lines and download new ones
            //it return a new list if "this" is empty


            //if there is no new list or no element, do nothing
            if (newList == null || newList.Count == 0)
            {
                listChanged = false;
                return this;
            }
            
            listChanged = true;


            ForumMessageCacheList combinedList = new ForumMessageCacheList();
            // The list is read-only, so it is opened for Add with list-changed events off during
            // the fill. Both settings are restored before returning.
            combinedList.RaiseListChangedEvents = false;
            combinedList.IsReadOnly = false;

            //add new elements to the list
            foreach (ForumMessageCacheObject o in newList)
            {
                combinedList.Add(o);
            }
            
            //then carry over old elements which have not been updated
            foreach (ForumMessageCacheObject o in this)
            {
                //and only if the have not been loaded as newer element in the previous step
                if (!newList.Contains(o))
                {
                    combinedList.Add(o);
                }
            }

            //set the new timestamp
            if(useNewTimestamp) {
                // Taking the server's timestamp means the next update only asks for rows changed
                // after this one.
                combinedList.Timestamp = newList.Timestamp;
            } else {
                combinedList.Timestamp = this.Timestamp;
            }
            combinedList.IsReadOnly = true;
            combinedList.RaiseListChangedEvents = true;
            return combinedList;
        }
		#endregion
		
		#region Factory Methods

        
		internal static ForumMessageCacheList GetForumMessageList()
		{
            return DataPortal.Fetch<ForumMessageCacheList>(new Criteria());
		}
		private static ForumMessageCacheList GetUpdateForumMessageList(Base.NullableDataReader dr)
		{
			ForumMessageCacheList objList = new ForumMessageCacheList();
			objList.PopulateCollection(dr);
			return objList;
		}
		#endregion
		
		
		
		#region Data Access
		internal static ForumMessageCacheList GetEmptyCache()
		{
			return new ForumMessageCacheList();
		}
		
		internal ForumMessageCacheList GetUpdatedCache(out bool listUpdated)
		{
			// The stored timestamp tells the procedure which rows are already cached; only rows
			// changed since then come back.
			ForumMessageCacheUpdate cmd = new ForumMessageCacheUpdate(this._Timestamp);
			cmd = DataPortal.Execute(cmd);
			return MergeLists(cmd._List, true, out listUpdated);
		}


		[Serializable]
		private class ForumMessageCacheUpdate : Base.RenrenexCommandBase
        {
			public byte[] _OriginalCacheTime;
			public ForumMessageCacheList _List;
            
			public ForumMessageCacheUpdate(byte[] originalCacheTime)
			{
				_OriginalCacheTime = originalCacheTime;
			}
		
			protected override void DataPortal_ExecuteBody()
			{
				using (Base.ConnectionManager cm = Renrenex.Rapid.Base.ConnectionManager.GetManager()) {
					SqlConnection cn = cm.Connection;
					using (SqlCommand cm_ = cn.CreateCommand()) {
						cm_.CommandType = System.Data.CommandType.StoredProcedure;
						cm_.CommandText = "UI_ForumMessage_CacheUpdate";
                        cm_.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
                        SqlParameter newTimestamp = new SqlParameter("@NewCacheTime", System.Data.SqlDbType.Timestamp);
                        newTimestamp.Direction = System.Data.ParameterDirection.Output;
                        cm_.Parameters.Add(newTimestamp);

						using (Base.NullableDataReader dr = new Base.NullableDataReader(cm_.ExecuteReader())) {
							_List = ForumMessageCacheList.GetUpdateForumMessageList(dr);

						}
						// SqlClient fills output parameters only after the reader is closed, so
						// this read must stay after the using block.
						this._List.Timestamp = (byte[])cm_.Parameters["@NewCacheTime"].Value;
					}
				}
			}
		}
		[Serializable]
		private class Criteria
		{
			public Criteria()
			{
			}
		}

		
		
		private ForumMessageCacheList()
		{
        }
		
		
		internal ForumMessageCacheList(ForumMessageCacheObject o)
		{
			RaiseListChangedEvents = false;
			IsReadOnly = false;
			base.Add(o);
			IsReadOnly = true;
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Linear search comparing each item's property value with key by Equals. key must be of
		/// the property's boxed type to match. Returns -1 when nothing matches.
		/// </summary>
		protected override int FindCore(PropertyDescriptor prop, object key)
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

		/// <summary>
		/// Fills a pre-existing ForumMessageList Collection with the passed data
		/// </summary>
		/// <param name="dr"></param>
		/// <remarks></remarks>
		private void PopulateCollection(Base.NullableDataReader dr)
		{
            // Appends to whatever the list already holds; it does not clear it first.
            RaiseListChangedEvents = false;
			IsReadOnly = false;

			while (dr.Read())
			{
                ForumMessageCacheObject line = new ForumMessageCacheObject(dr);
                Add(line);
			}
			IsReadOnly = true;
			RaiseListChangedEvents = true;

		}



        private void DataPortal_Fetch(Criteria criteria)
        {
            RaiseListChangedEvents = false;
            using (Base.ConnectionManager cm = Renrenex.Rapid.Base.ConnectionManager.GetManager()) {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cm_ = cn.CreateCommand()) {
                    cm_.CommandType = System.Data.CommandType.StoredProcedure;
                    cm_.CommandText = "UI_ForumMessage_CacheRetrieve";
                    SqlParameter timestamp = new SqlParameter("@CacheTime", System.Data.SqlDbType.Timestamp);
                    timestamp.Direction = System.Data.ParameterDirection.Output;
                    cm_.Parameters.Add(timestamp);

                    using (Base.NullableDataReader dr = new Base.NullableDataReader(cm_.ExecuteReader())) {
                        PopulateCollection(dr);

                    }
                    // The output parameter is only filled once the reader is closed, so this must
                    // follow the using block.
                    _Timestamp = (byte[])cm_.Parameters["@CacheTime"].Value;
                }
            }
            RaiseListChangedEvents = true;
        }
		#endregion

		#region "unused functions"

        bool System.Collections.IList.IsReadOnly
        {
            get { return this.IsReadOnly; }
        }
		#endregion
	}

		
}
