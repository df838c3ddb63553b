   /*
    * Keeps a read-only, in-memory list of custom document summaries that is refreshed from the
    * database. The first load calls one stored procedure and stores the database timestamp it
    * returns. Refreshes send that timestamp to a second procedure and merge the rows it returns
    * into a new list. A dictionary keyed by CustomDocumentId is built lazily for lookups. The list
    * is read-only, so every method that adds items first unlocks it and then locks it again.
    */
   using System;
   using Csla;
   using Renrenex.Rapid.Base;
   using Csla.Data;
   using System.Data.SqlClient;
   
   namespace Renrenex.Rapid.Module
   {
   
   	#region CustomDocumentCacheList
   	/// <summary>
   	/// ReadOnly collection to store CustomDocumentCacheObject objects.
   	/// </summary> 
   	[Serializable()]
   	public class CustomDocumentCacheList 
   		: ReadOnlyListBase<CustomDocumentCacheList, CustomDocumentCacheObject>, ICacheList
   	{
   		#region Cache Implementation
   
   		/// <summary>
   		/// The cache time returned by the database. GetUpdatedCache sends it so the update
   		/// procedure can decide which rows to return.
   		/// </summary>
   		private byte[] _Timestamp;
   		/// <summary>
   		/// Not serialized, so after deserialization CacheLookup builds it again from the items.
   		/// </summary>
   		[NonSerialized]
   		private System.Collections.Generic.Dictionary<int, CustomDocumentCacheObject> _cacheLookup;
   
   		/// <summary>
   		/// Gets the timestamp for the current instance of the cache.
   		/// </summary>
   		public byte[] Timestamp
   		{
   			get { return _Timestamp; }
   			private set { _Timestamp = value; }
   		}
   
   		/// <summary>
   		/// Gets the dictionary used for cache lookup.
   		/// </summary>
   		public System.Collections.Generic.Dictionary<int, CustomDocumentCacheObject> CacheLookup
   		{
   			get
   			{
   				if (_cacheLookup == null)
   					_cacheLookup = CreateHashTable();
   				return _cacheLookup;
   			}
   		}
   
   		private System.Collections.Generic.Dictionary<int, CustomDocumentCacheObject> CreateHashTable()
   		{
   			System.Collections.Generic.Dictionary<int, CustomDocumentCacheObject> ht = new System.Collections.Generic.Dictionary<int, CustomDocumentCacheObject>();
   			// Dictionary.Add throws if two items share a CustomDocumentId.
   			foreach (CustomDocumentCacheObject o in this)
   				ht.Add(o.CustomDocumentId, o);
   			return ht;
   		}
   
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
   
   		#endregion
   		/// <summary>
   		/// Instantiates a new CustomDocumentCacheList by merging the new list with this one.
   		/// </summary>
   		/// <param name="newList">The list to merge.</param>
   		/// <param name="useNewTimestamp">Flag to indicate whether the new cache timestamp should be used.</param>
   		/// <param name="listChanged">Whether the list changed.</param>
   		/// <returns>A new CustomDocumentCacheList object.</returns>
   		internal CustomDocumentCacheList MergeLists(CustomDocumentCacheList newList, bool useNewTimestamp, out bool listChanged)
   		{
   			// With nothing new the same instance comes back, and callers can tell from listChanged
   			// that nothing was replaced.
   			if (newList == null || newList.Count == 0)
   			{
   				listChanged = false;
   				return this;
   			}
   
   			listChanged = true;
   			CustomDocumentCacheList merged = new CustomDocumentCacheList();
   			#region Mark New Objects
   			// Change events are turned off and the read-only flag lifted so items can be added in
   			// bulk.
   			merged.RaiseListChangedEvents = false;
   			merged.IsReadOnly = false;
   			foreach (CustomDocumentCacheObject obj in newList)
   				merged.Add(obj);
   			#endregion
   
   			// Add all old objects
   			foreach (CustomDocumentCacheObject obj in this)
   				if (!newList.Contains(obj)) merged.Add(obj);
   
   			// Add the timestamp
   			if (useNewTimestamp)
   				merged.Timestamp = newList.Timestamp;
   			else
   				merged.Timestamp = this.Timestamp;
   
   			#region Mark Old Objects
   			merged.IsReadOnly = true;
   			merged.RaiseListChangedEvents = true;
   			#endregion
   
   			return merged;
   		}
   
   
   		#region Factory Methods
   		/// <summary>
   		/// Returns a CustomDocumentCacheList collection.
   		/// </summary> 
   		internal static CustomDocumentCacheList GetCustomDocumentList()
   		{
   			// The empty Criteria type makes the data portal call DataPortal_Fetch below.
   			return DataPortal.Fetch<CustomDocumentCacheList>(new Criteria());
   		}
   
   		private static CustomDocumentCacheList GetUpdateCustomDocumentList(NullableDataReader dr)
   		{
   			CustomDocumentCacheList list = new CustomDocumentCacheList();
   			// The data portal is not used here. The caller supplies the reader, and the list's
   			// timestamp is set afterwards by the command.
   			list.PopulateCollection(dr);
   			return list;
   		}
   		
   		internal static CustomDocumentCacheList GetEmptyCache()
   		{
   			return new CustomDocumentCacheList();
   		}
   
   		internal CustomDocumentCacheList GetUpdatedCache(out bool listUpdated)
   		{
   			// A null _Timestamp, as in a list from GetEmptyCache, is sent to the procedure as
   			// DBNull.
   			CustomDocumentCacheUpdate command = new CustomDocumentCacheUpdate(this._Timestamp);
   			command = DataPortal.Execute<CustomDocumentCacheUpdate>(command);
   
   			// useNewTimestamp is true, so the merged list carries the time of this refresh.
   			return this.MergeLists(command._List, true, out listUpdated);
   		}
   
   
   		private CustomDocumentCacheList()
   		{/* Require use of factory methods */ }
   
   		#endregion
   
   		/// <summary>
   		/// Builds a one-item list, unlocking the read-only flag just for the Add.
   		/// </summary>
   		internal CustomDocumentCacheList(CustomDocumentCacheObject o)
   		{
   			this.RaiseListChangedEvents = false;
   			this.IsReadOnly = false;
   			this.Add(o);
   			this.IsReadOnly = true;
   			this.RaiseListChangedEvents = true;
   		}
   
   		#region Find
   
           protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
   		{
   			// Linear scan. It returns the first item whose property value equals key, or -1.
   			for (int index = 0; index < this.Count; index++)
   			{
   				if (prop.GetValue(this[index]).Equals(key)) return index;
   			}
   			return -1;
   		}
   
   		#endregion
   
   		#region Data Access
   
   		private void PopulateCollection(NullableDataReader dr)
   		{
   			RaiseListChangedEvents = false;
   			IsReadOnly = false;
   
   			// Each row becomes one cache object. An empty result leaves the list empty.
   			while (dr.Read())
   			{
   				var item = new CustomDocumentCacheObject(dr);
   				Add(item);
   			}
   			IsReadOnly = true;
   			RaiseListChangedEvents = true;
   		}
   
   		private void DataPortal_Fetch(CustomDocumentCacheList.Criteria criteria)
   		{
   			this.RaiseListChangedEvents = false;
   			using (var mgr = ConnectionManager.GetManager())
   			{
   				SqlConnection cn = mgr.Connection;
   				using(SqlCommand cm = cn.CreateCommand())
   				{
   					cm.CommandType = System.Data.CommandType.StoredProcedure;
   					cm.CommandText = "BASE_CustomDocument_CacheRetrieve";
   					SqlParameter p = new SqlParameter("@CacheTime", System.Data.SqlDbType.Timestamp);
   					// InputOutput, so the procedure can return the cache time.
   					p.Direction = System.Data.ParameterDirection.InputOutput;
   					cm.Parameters.Add(p);
   					
   					using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
   					{
   						PopulateCollection(dr);
   					}
   					// Read after the reader is disposed, because the output values of a SqlCommand
   					// are only filled in once its reader is closed.
   					this._Timestamp = (byte[])cm.Parameters["@CacheTime"].Value;
   				}
   			}
   
   			this.RaiseListChangedEvents = true;
   		}
   
   		[Serializable()]
   		private class CustomDocumentCacheUpdate 
   			: RenrenexCommandBase
   		{
   
   			/// <summary>
   			/// Public fields carry the input and result through the data portal. The command is
   			/// serialized, so these values survive being run remotely.
   			/// </summary>
   			public byte[] _OriginalCacheTime;
   			public CustomDocumentCacheList _List;
   
   			public CustomDocumentCacheUpdate(byte[] originalCacheTime)
   			{
   				this._OriginalCacheTime = originalCacheTime;
   			}
   
   			/// <summary>
   			/// Execute the command.
   			/// </summary>
   			protected override void DataPortal_ExecuteBody()
   			{
   				using (var mgr = ConnectionManager.GetManager())
   				{
   					SqlConnection cn = mgr.Connection;
   					using(SqlCommand cm = cn.CreateCommand())
   					{
   						cm.CommandType = System.Data.CommandType.StoredProcedure;
   						cm.CommandText = "BASE_CustomDocument_CacheUpdate";
   						cm.Parameters.AddWithValue("@CacheTime", (object)this._OriginalCacheTime ?? DBNull.Value);
   						SqlParameter p = new SqlParameter("@NewCacheTime", System.Data.SqlDbType.Timestamp);
   						p.Direction = System.Data.ParameterDirection.Output;
   						cm.Parameters.Add(p);
   						
   						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
   						{
   							_List = CustomDocumentCacheList.GetUpdateCustomDocumentList(dr);
   						}
   						// Read after the reader is closed so the output value is available, and
   						// stored on the new list for the next refresh.
   						this._List._Timestamp = (byte[])cm.Parameters["@NewCacheTime"].Value;
   					}
   				}
   			}
   
   		}
   
   		[Serializable()]
   		private class Criteria
   		{
   			public Criteria()
   			{ }
   		}
   
   		#endregion
   
   	}
   
   
   	#endregion
   }
