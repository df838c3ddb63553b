using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Receiving address cache (<see cref="ReceivingAddressCacheList"/>) Read Only List. This is a generated <see cref="ReceivingAddressCacheList"/> class. 
	/// This class is ReadOnlyListBase.
	/// </summary>
    [Serializable()]
    public class ReceivingAddressCacheList : Csla.ReadOnlyListBase<ReceivingAddressCacheList, ReceivingAddressCacheObject> , ICacheList
	{		    
		/// <summary>
		/// Database rowversion from the last load or update; the next incremental update sends it
		/// to get only rows changed since then.
		/// </summary>
		byte[] _Timestamp;
		        /// <summary>
		        /// Not serialized, so the lookup is rebuilt lazily after the list crosses the data
		        /// portal.
		        /// </summary>
		        [NonSerialized]
		Dictionary<int, ReceivingAddressCacheObject> _cacheLookup = null;
		public byte[] Timestamp
		{
			get { return _Timestamp; }
			private set { _Timestamp = value; }
		}
		
		#region Cache methods
		
		/// <summary>
		/// <para>Creates a hash table containing all the elements in this collection</para>
		/// </summary>
		/// <returns>A hashtable with the business object as the value, keyed by its ID</returns>
		private Dictionary<int, ReceivingAddressCacheObject> CreateHashTable()
		{
			// Add throws on a repeated ReceivingAddressId, so the list must hold each id only
			// once.
			Dictionary<int, ReceivingAddressCacheObject> lkupTable = new Dictionary<int,ReceivingAddressCacheObject>();
			foreach (ReceivingAddressCacheObject item in this)
			{
				lkupTable.Add(item.ReceivingAddressId, item);
			}
			return lkupTable;
		}
		public Dictionary<int, ReceivingAddressCacheObject> CacheLookup
		{
			get
			{
				// Built once on first use. Lists are replaced, never changed in place, so a lookup
				// never goes stale.
				if (_cacheLookup == null)
					{
					_cacheLookup = CreateHashTable();
					}
				return _cacheLookup;
			}
		}
		
		/// <summary>
		/// <para>Gets an element by using its ID as the key. This overloaded version of the method tries to avoid casting.</para>
		/// </summary>
		/// <param name="id">The item ID</param>
		/// <returns>Either an <see cref="object"/> that points to the element, or null if the element was not found</returns>
		public object GetCacheObject(int id)
		{
			// A missing id, or any failure building the lookup, returns null instead of throwing.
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
		/// <para>Merge a collection of cache objects with this list.</para>
		/// This will replace any objects that have the same ID, and add any additional objects.
		/// This is primarily used when we get cache updates from the server.
		/// </summary>
		/// <param name="newList">The list of new objects to merge</param>
		/// <param name="useNewTimestamp">Whether to replace the current timestamp with the one from the new list</param>
		/// <param name="listChanged">Specifies whether there were in fact any changes to the list</param>
		/// <returns>A mrged list (note that this will be a new list)</returns>
		internal ReceivingAddressCacheList MergeLists(ReceivingAddressCacheList newList, bool useNewTimestamp, out bool listChanged)
		{
            // With nothing new, this same instance is returned and the timestamp is kept.
            if (newList == null || newList.Count == 0)
			{
				listChanged = false;
				return this;
			}
			listChanged = true;
			// Let's create a new list without the old items in it
            ReceivingAddressCacheList returnList = new ReceivingAddressCacheList();
			// Events are off and the list is made writable only while it is being filled, then
			// both are restored before it is returned.
			returnList.RaiseListChangedEvents = false;
			returnList.IsReadOnly = false;
			
			// First copy any new items
            foreach (ReceivingAddressCacheObject item in newList)
			{
				returnList.Add(item);
			}
			
			// Next, try to add any items in the old list that might not be in the new list
			// All items that are in the new lists at this point are already added, and we use straight object comparison
			// to make sure that items aren't doubled up.
			foreach (ReceivingAddressCacheObject item in this)
			{
				// Contains compares by ReceivingAddressId through Equals, so a fresh copy of a row
				// replaces its old one, e.g. old {1,2,3} merged with new {2,4} gives {2,4,1,3}.
				if (!(newList.Contains(item)))
				{
					returnList.Add(item);
					}
				}

			// If we've requested that we should use the old timestamp, use that instead
			if (useNewTimestamp)
			{
				returnList.Timestamp = newList.Timestamp;
			}
			else
			{
				returnList.Timestamp = this.Timestamp;
			}
			
			// Then take care of returning the list the way it should be
			returnList.IsReadOnly = true;
			returnList.RaiseListChangedEvents = true;
			return returnList;

		}
		#endregion
		
		#region Factory Methods

		/// <summary>
		/// Full load of every address together with a fresh timestamp.
		/// </summary>
		internal static ReceivingAddressCacheList GetReceivingAddressList()
		{
			return DataPortal.Fetch<ReceivingAddressCacheList>(new Criteria());
		}
		
		private static ReceivingAddressCacheList GetUpdateReceivingAddressList(NullableDataReader dr)
		{
			ReceivingAddressCacheList returnObject = new ReceivingAddressCacheList();
			returnObject.PopulateCollection(dr);
			return returnObject;
		}

		/// <summary>
		/// <para>This creates a new empty cache.</para>
		/// </summary>
		internal static ReceivingAddressCacheList GetEmptyCache()
		{
			return new ReceivingAddressCacheList();
		}
		
		/// <summary>
		/// <para>Update a cache list with any new items from the server.</para>
		/// <para>Note that while this system always gets any new objects from the server, deletes are not
		/// handled this way. If a user deletes an object, the user is responsible for reloading the cache.</para>
		/// </summary>
		/// <param name="listUpdated">Whether or not the list was actually updated</param>
		/// <returns>An updated list</returns>
		internal ReceivingAddressCacheList GetUpdatedCache(out bool listUpdated)
		{
            // Sends the saved timestamp so that only rows changed since the last load come back;
            // deleted rows are never removed this way.
            ReceivingAddressCacheUpdate updateCmd = new ReceivingAddressCacheUpdate(_Timestamp);
			updateCmd = DataPortal.Execute<ReceivingAddressCacheUpdate>(updateCmd);
			return this.MergeLists(updateCmd._List, true, out listUpdated);
		}



		ReceivingAddressCacheList()
		{
			/* Require use of factory methods */
		}
		
		/// <summary>
		/// <para>This is designed so that we can build a list out of one item, for example from an Insert.</para>
		/// </summary>
		internal ReceivingAddressCacheList(ReceivingAddressCacheObject o)
		{
			// The single-item list is returned read-only like any cache list, and it has no
			// timestamp.
			this.RaiseListChangedEvents = false;
			this.IsReadOnly = false;
			this.Add(o);
			this.IsReadOnly = true;
			this.RaiseListChangedEvents = true;
		}

		#endregion
		#region Overrides / overloads
		
		/// <summary>
		/// Linear search comparing each row's property value with the key; a row whose property is
		/// null throws a NullReferenceException.
		/// </summary>
		protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
		{
			for(int i=0;i<this.Count;i++)
			{
				if (prop.GetValue(this[i]).Equals(key)) 
				{
					return i;
				}
			}
			return -1;
		}
		#endregion
		#region Data Access

		private void PopulateCollection(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			this.IsReadOnly = false;
			while (dr.Read())
			{
				ReceivingAddressCacheObject x = new ReceivingAddressCacheObject(dr);
				this.Add(x);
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
	            using (SqlCommand cm1 = cn.CreateCommand())
		        {
	                cm1.CommandType = CommandType.StoredProcedure;
	                cm1.CommandText = "BASE_ReceivingAddress_CacheRetrieve";
	                SqlParameter p1 = new SqlParameter("@CacheTime", SqlDbType.Timestamp);
	                p1.Direction = ParameterDirection.Output;
                    cm1.Parameters.Add(p1);
					using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
					{
						PopulateCollection(dr);
					}
                    // The output parameter can only be read after the reader is closed, which is
                    // why this comes after the using block.
                    _Timestamp = (byte[])cm1.Parameters["@CacheTime"].Value;
				}
			}
			this.RaiseListChangedEvents = true;
		}
		#endregion
        #region Explicit interfaces
        /// <summary>
        /// Lets binding code see the list's actual read-only state through the non-generic IList
        /// interface.
        /// </summary>
        bool System.Collections.IList.IsReadOnly
        {
            get
            {
                return this.IsReadOnly;
            }
        }
        #endregion
        #region Private Command classes
        [Serializable()]
		private class ReceivingAddressCacheUpdate : RenrenexCommandBase
		{
			public byte[] _OriginalCacheTime;

			public ReceivingAddressCacheList _List;

            public ReceivingAddressCacheUpdate(byte[] originalCacheTime)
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
		                cm1.CommandText = "BASE_ReceivingAddress_CacheUpdate";
                        // On the first update the timestamp can still be null; it is sent as DBNull.Value.
                        cm1.Parameters.AddWithValue("@CacheTime",(object)_OriginalCacheTime ?? DBNull.Value);
		                SqlParameter p1 = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
		                p1.Direction = ParameterDirection.Output;
                        cm1.Parameters.Add(p1);
						using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
						{
							_List = ReceivingAddressCacheList.GetUpdateReceivingAddressList(dr);
						}
                        // The new timestamp is read only after the reader is disposed, because the
                        // output value is not available before that.
                        _List.Timestamp = (byte[])cm1.Parameters["@NewCacheTime"].Value;
				    }
				}
			}
		}
			
		#endregion
		#region Parameter classes
		
		/// <summary>
		/// Carries no fields; it only selects which fetch to run.
		/// </summary>
		[Serializable()]
		private class Criteria
		{
			public Criteria()
			{
			}
		}
		#endregion
	}
}
