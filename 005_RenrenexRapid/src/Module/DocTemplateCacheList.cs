/*
 * Holds a read-only, serializable list of document template entries, each with an id and a name,
 * and keeps it in step with the database. A first load runs GLOBAL_DocTemplate_CacheRetrieve and
 * stores the row-version timestamp that procedure returns. Later, GetUpdatedCache sends that
 * timestamp to GLOBAL_DocTemplate_CacheUpdate through a nested command object and merges the
 * changed rows it gets back into a new list. Lookups by id go through a dictionary that is built
 * lazily from the list.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Data;
	using System.Data.SqlClient;
	using System.ComponentModel;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Validation;

	[Serializable]
	public class DocTemplateCacheList : Csla.ReadOnlyListBase<DocTemplateCacheList, DocTemplateCacheObject>, ICacheList, System.Collections.IList
	{
		

		#region Properties

		private byte[] _Timestamp;
		public byte[] Timestamp
		{
			get { return _Timestamp; }
			private set { _Timestamp = value; }
		}

		/// <summary>
		/// The dictionary is not serialized, so it is rebuilt from the list items the first time it
		/// is read after crossing the data portal.
		/// </summary>
		[NonSerialized]
		private Dictionary<int, DocTemplateCacheObject> _cacheLookup;
		public Dictionary<int, DocTemplateCacheObject> CacheLookup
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

		private Dictionary<int, DocTemplateCacheObject> CreateHashTable()
		{
			Dictionary<int, DocTemplateCacheObject> newCache = new Dictionary<int, DocTemplateCacheObject>();
			// Dictionary.Add throws if two items share a DocTemplateId, so the list must hold
			// unique ids.
			foreach (DocTemplateCacheObject lookupObject in this)
			{
				newCache.Add(lookupObject.DocTemplateId, lookupObject);
			}
			return newCache;
		}

		#region Cache Methods

		/// <summary>
		/// Returns null for an unknown id, because the KeyNotFoundException from the dictionary is
		/// caught.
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
		/// Create a new DocTemplateCacheList object with new and changed items from newList
		/// </summary>
		/// <param name="newList"></param>
		internal DocTemplateCacheList MergeLists(DocTemplateCacheList newList, bool useNewTimestamp, out bool listChanged)
		{
			// An empty update leaves the current list in use unchanged and reports no change.
			if (newList == null || newList.Count == 0)
			{
				listChanged = false;
				return this;
			}
			listChanged = true;

			// A fresh list is built so that its lazy lookup dictionary reflects the merged items.
			DocTemplateCacheList TempList = new DocTemplateCacheList();
			TempList.RaiseListChangedEvents = false;
			TempList.IsReadOnly = false;
			// New and changed items come first, then old items whose id is absent from newList;
			// Contains compares by DocTemplateId. Example: this holds ids 1,2,3 and newList holds
			// 2,4, so the result is 2 (new version),4,1,3.
			foreach (DocTemplateCacheObject o in newList)
			{
				TempList.Add(o);
			}

			foreach (DocTemplateCacheObject co in this)
			{
				if (!newList.Contains(co))
				{
					TempList.Add(co);
				}
			}
			if (useNewTimestamp)
			{
				TempList.Timestamp = newList.Timestamp;
			}
			else
			{
				TempList.Timestamp = this.Timestamp;
			}

			TempList.IsReadOnly = true;
			TempList.RaiseListChangedEvents = true;
			return TempList;
		}

		#endregion

		#region Factory Methods

		
		internal static DocTemplateCacheList GetDocTemplateList()
		{
			return DataPortal.Fetch<DocTemplateCacheList>(new Criteria());
		}

		private static DocTemplateCacheList GetUpdateDocTemplateList(NullableDataReader dr)
		{
			DocTemplateCacheList list = new DocTemplateCacheList();
			list.PopulateCollection(dr);
			return list;
		}

		#endregion

		#region ICacheListMethods

		internal static DocTemplateCacheList GetEmptyCache()
		{
			return new DocTemplateCacheList();
		}

		/// <summary>
		/// The update command is sent with the current timestamp, and its returned list carries the
		/// new timestamp, which the merge adopts.
		/// </summary>
		internal DocTemplateCacheList GetUpdatedCache(out bool listUpdated)
		{
			DocTemplateCacheUpdate update = new DocTemplateCacheUpdate(this._Timestamp);
			update = DataPortal.Execute<DocTemplateCacheUpdate>(update);
			
			return MergeLists(update._List, true, out listUpdated);
		}

		#endregion

        #endregion
		
		#region Constructors

        /// <summary>
        /// Private, so outside code must use the factory methods, and DataPortal can create
        /// instances.
        /// </summary>
        private DocTemplateCacheList()
		{
		}

		/// <summary>
		/// Create a new DocTemplateCacheList based on one DocTemplateCacheObject
		/// </summary>
		/// <param name="o">DocTemplateCacheObject to add to new list</param>
		internal DocTemplateCacheList(DocTemplateCacheObject o)
		{
			// The list is read-only, so it is unlocked around Add and list-change events are muted
			// until it is locked again.
			this.RaiseListChangedEvents = false;
			this.IsReadOnly = false;
			this.Add(o);
			this.IsReadOnly = true;
			this.RaiseListChangedEvents = true;
		}

        #endregion

		/// <summary>
		/// See ReadOnlyListBase.FindCore
		/// </summary>
		protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
		{
			// Linear scan that returns the index of the first item whose property value equals
			// key, or -1 if none matches.
			for (int i = 0; i < this.Count; i++)
			{
				if (prop.GetValue(this[i]).Equals(key))
				{
					return i;
				}
			} return -1;
		}

		#region Data Access

		private void PopulateCollection(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			// IsReadOnly is lifted here so Add can succeed, whether called from a fetch or from
			// building an update list.
			this.IsReadOnly = false;

			while (dr.Read())
			{
				DocTemplateCacheObject item = new DocTemplateCacheObject(dr);
				this.Add(item);
			}

			this.IsReadOnly = true;
			this.RaiseListChangedEvents = true;
		}

		#endregion
		
		#region Data Portal
		
		private void DataPortal_Fetch(Criteria criteria)
		{
			RaiseListChangedEvents = false;
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				using (SqlCommand cm1 = cn.CreateCommand())
				{
					cm1.CommandType = CommandType.StoredProcedure;
					cm1.CommandText = "GLOBAL_DocTemplate_CacheRetrieve";
					SqlParameter cacheTimestamp = new SqlParameter("@CacheTime", System.Data.SqlDbType.Timestamp);
					cacheTimestamp.Direction = ParameterDirection.Output;
					cm1.Parameters.Add(cacheTimestamp);

					using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
					{
						PopulateCollection(dr);
					}

					// SqlClient fills output parameters only after the data reader is closed, so
					// this line must come after the using block.
					_Timestamp = (byte[])cm1.Parameters["@CacheTime"].Value;

				}
			}
			RaiseListChangedEvents = true;
		}
		#endregion

		#region ICollection Implementation

		/// <summary>
		/// Makes the non-generic IList report the same read-only state as the base list.
		/// </summary>
		bool System.Collections.IList.IsReadOnly
		{
			get { return base.IsReadOnly; }
		}

		#endregion

		#region Nested classes

		/// <summary>
		/// Runs on the data portal and carries its result back in _List.
		/// </summary>
		[Serializable]
		private class DocTemplateCacheUpdate : RenrenexCommandBase
		{
			#region Members

			public byte[] _OriginalCacheTime;
			public DocTemplateCacheList _List;

			#endregion

			#region Constructor

			/// <summary>
			/// A null timestamp is passed to the procedure as DBNull.Value.
			/// </summary>
			public DocTemplateCacheUpdate(byte[] originalCacheTime)
			{
				_OriginalCacheTime = originalCacheTime;
			}

			#endregion

			#region Data Portal Implementation

			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					SqlConnection cn = cm.Connection;
					using (SqlCommand cm1 = cn.CreateCommand())
					{
						cm1.CommandType = CommandType.StoredProcedure;
						cm1.CommandText = "GLOBAL_DocTemplate_CacheUpdate";

						cm1.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
						SqlParameter cacheTimestamp = new SqlParameter("@NewCacheTime", System.Data.SqlDbType.Timestamp);
						cacheTimestamp.Direction = ParameterDirection.Output;
						cm1.Parameters.Add(cacheTimestamp);

						using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
						{
							_List = DocTemplateCacheList.GetUpdateDocTemplateList(dr);
						}

						// The new timestamp is attached to the returned list so that MergeLists
						// can copy it when useNewTimestamp is true.
						_List.Timestamp = (byte[])cm1.Parameters["@NewCacheTime"].Value;
					}
				}

			}

			#endregion
		}

		/// <summary>
		/// Empty criteria that only routes DataPortal.Fetch to DataPortal_Fetch.
		/// </summary>
		[Serializable]
		private class Criteria
		{
		}
		#endregion

	}
}
