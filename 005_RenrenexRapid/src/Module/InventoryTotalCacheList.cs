using System;
using SI = System.Security.Permissions;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Read-only cache of stock totals keyed by ProdId. Timestamp marks the database row version it
	/// reflects, so later refreshes fetch only the rows changed since then.
	/// </summary>
	[Serializable()]
	public class InventoryTotalCacheList : ReadOnlyListBase<InventoryTotalCacheList, InventoryTotalCacheObject>, ICacheList, System.Collections.IList
	{
		#region Business Methods
		private byte[] _Timestamp;

		public byte[] Timestamp
		{
			get { return _Timestamp; }
			private set { _Timestamp = value; }
		}
		#region Dictionary Lookup
		/// <summary>
		/// Not serialized. The dictionary is rebuilt lazily after the list crosses the data portal.
		/// </summary>
		[NonSerialized()]
		private Dictionary<int,InventoryTotalCacheObject> _cacheLookup;

		public Dictionary<int,InventoryTotalCacheObject> CacheLookup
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
		
		private Dictionary<int,InventoryTotalCacheObject> CreateHashTable()
		{
			Dictionary<int,InventoryTotalCacheObject> ht = new Dictionary<int,InventoryTotalCacheObject>();
			foreach (InventoryTotalCacheObject t in this)
			{
				// Add throws if two items share a ProdId, so the list must hold at most one item
				// per product.
				ht.Add(t.ProdId, t);
			}
			return ht;
		}
		public object GetCacheObject(int id)
		{
			try 
			{
				// A missing id raises KeyNotFoundException, which is turned into a null return.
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
		/// Merges two InventoryTotalCacheLists together.
		/// </summary>
		/// <param name="newList">The new list.</param>
		/// <param name="useNewTimestamp">if set to <c>true</c> [use new timestamp].</param>
		/// <param name="listChanged">if set to <c>true</c> [list changed].</param>
		/// <returns>A new InventoryTotalCacheList containing the merged data.</returns>
		internal InventoryTotalCacheList MergeLists(InventoryTotalCacheList newList, bool useNewTimestamp, out bool listChanged)
		{
			// When nothing has changed, the same instance is returned unchanged, with its
			// timestamp kept, and listChanged is false.
			if (newList == null || newList.Count == 0)
			{
				listChanged = false;
				return this;
			}
			else
			{
				listChanged = true;
			}
			InventoryTotalCacheList tmpCacheList = new InventoryTotalCacheList();
		
			tmpCacheList.RaiseListChangedEvents = false;
			tmpCacheList.IsReadOnly = false;
			// Changed rows go in first, then old rows that are not among them. For example, old
			// {1,2,3} merged with new {2} gives {2,1,3}. Whether an item counts as "among them"
			// depends on the item's Equals.
			foreach (InventoryTotalCacheObject item in newList)
			{
				tmpCacheList.Add(item);
			}
			foreach (InventoryTotalCacheObject item in this)
			{
				if (!newList.Contains(item))
				{
					tmpCacheList.Add(item);
				}
			}
			// After a refresh, the new timestamp makes the next update ask only for rows changed
			// since this one.
			if (useNewTimestamp)
			{ 
				tmpCacheList.Timestamp = newList.Timestamp;
			}
			else
			{
				tmpCacheList.Timestamp = Timestamp;
			}
			// A new list is always returned; this instance is never modified.
			tmpCacheList.IsReadOnly = true;
			tmpCacheList.RaiseListChangedEvents = true;
			return tmpCacheList;
		}
		#endregion

		#endregion

		#region Factory Methods
		internal static InventoryTotalCacheList GetInventoryTotalList()
		{
			InventoryTotalCacheList.Criteria crit = new InventoryTotalCacheList.Criteria();
			return DataPortal.Fetch<InventoryTotalCacheList>(crit);
		}

		private static InventoryTotalCacheList GetUpdateInventoryTotalList(NullableDataReader dr)
		{
			InventoryTotalCacheList tmpCacheList = new InventoryTotalCacheList();
			tmpCacheList.PopulateCollection(dr);
			return tmpCacheList;
		}
		internal static InventoryTotalCacheList GetEmptyCache()
		{
			return new InventoryTotalCacheList();
		}

		internal InventoryTotalCacheList GetUpdatedCache(out bool listUpdated)
		{
			// Sends the current cache time so that only rows changed since then are returned.
			InventoryTotalCacheList.InventoryTotalCacheUpdate InventoryTotalCacheUpdateCommand = new InventoryTotalCacheList.InventoryTotalCacheUpdate(_Timestamp);
			InventoryTotalCacheUpdateCommand = DataPortal.Execute<InventoryTotalCacheList.InventoryTotalCacheUpdate>(InventoryTotalCacheUpdateCommand);
			return MergeLists(InventoryTotalCacheUpdateCommand._List, true, out listUpdated); 
		}
		#endregion
		#region Constructor
		private InventoryTotalCacheList()
		{
			/* used for factory methods */
		}
		internal InventoryTotalCacheList(InventoryTotalCacheObject o)
		{
			// The list is read-only once built, so the flag is lifted just for the Add.
			RaiseListChangedEvents = false;
			IsReadOnly = false;		
			this.Add(o);		
			IsReadOnly = true;
			RaiseListChangedEvents = true;
		}
		#endregion

		#region Find

		/// <summary>
		/// Finds an object in the list. For internal use.
		/// </summary>
		/// <param name="prop">Property descriptor for the property to use as the key.</param>
		/// <param name="key">The data value of the property to use as the search key.</param>
		/// <returns>The index where the value was found, or -1 if the value isn't found.</returns>
		protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
		{        
			for(int i = 0; i < this.Count; i++)
			{
				// A linear search using the property value's Equals. It returns the first match.
				if (prop.GetValue(this[i]).Equals(key))
				{
					return i;
				}
			}
			return -1;
		}

        
		#endregion

		#region Data Access


      
		/// <summary>
		/// Populates this object with InventoryTotalCacheObjects, generating in its own Timestamp from the SafeDataReader
		/// </summary>
		/// <param name="dr">Datareader contain and opened pointer with records in them.</param>
		private void PopulateCollection(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			IsReadOnly = false;
			while(dr.Read())
			{
				InventoryTotalCacheObject obj = new InventoryTotalCacheObject(dr);
				this.Add(obj);
			}
			// Read-only is restored only after every row has been added.
			IsReadOnly = true;
			RaiseListChangedEvents = true;
		}
		/// <summary>
		/// Retrieves the list of InventoryTotalCacheList from the SQL database from the sproc requested.
		/// </summary>
		private void DataPortal_Fetch(InventoryTotalCacheList.Criteria criteria)
		{
			RaiseListChangedEvents = false;
			using(ConnectionManager cmg = ConnectionManager.GetManager())
			{
				SqlConnection con = cmg.Connection; 
				using(SqlCommand cm = con.CreateCommand())
				{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_InventoryTotal_CacheRetrieve";
				// The output parameter receives the row version that marks this snapshot.
				cm.Parameters.Add(new SqlParameter("@CacheTime", SqlDbType.Timestamp)).Direction = ParameterDirection.Output;
				using(NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
				{
					PopulateCollection(dr);
				}
				// Read after the reader is disposed, because output parameters are filled in only
				// then.
				_Timestamp = (Byte[])cm.Parameters["@CacheTime"].Value;
				}
			}
			RaiseListChangedEvents = true;
		}
		#endregion
		#region /Updatable Methods/ 
			/// <summary>
			/// Exposes CSLA's read-only state through the non-generic IList interface.
			/// </summary>
			bool System.Collections.IList.IsReadOnly { get { return base.IsReadOnly; } }

		#endregion
		#region InventoryTotalCacheUpdate Command
		[Serializable()]
		private class InventoryTotalCacheUpdate : RenrenexCommandBase
		{
			public byte[] _OriginalCacheTime;
			public InventoryTotalCacheList _List;
			public InventoryTotalCacheUpdate(byte[] originalCacheTime)
			{
				this._OriginalCacheTime = originalCacheTime;
			}
			protected override void DataPortal_ExecuteBody()
			{
				using(ConnectionManager cmg = ConnectionManager.GetManager())
				{
					SqlConnection con = cmg.Connection;
					using(SqlCommand cm = con.CreateCommand())
					{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "BASE_InventoryTotal_CacheUpdate";
					// A null original time is passed as DBNull.Value, so the stored procedure decides
					// what a first refresh returns.
					cm.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
					cm.Parameters.Add(new SqlParameter("@NewCacheTime", SqlDbType.Timestamp)).Direction = ParameterDirection.Output;
					using(NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
					{
						_List = InventoryTotalCacheList.GetUpdateInventoryTotalList(dr);
					}
					// The new cache time is read after the reader closes, and it becomes the
					// merged cache's timestamp.
					_List.Timestamp = (Byte[])cm.Parameters["@NewCacheTime"].Value;
					}
				}
			}
		}
		#endregion

		#region Criteria
		/// <summary>
		/// An empty criteria object that exists only so the data portal routes to DataPortal_Fetch.
		/// </summary>
		[Serializable]
		private class Criteria
		{
			public Criteria()
			{}
		}
		#endregion
	}
}
