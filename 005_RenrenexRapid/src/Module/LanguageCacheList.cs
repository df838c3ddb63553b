/*
 * Read-only in-memory list of languages, together with the database timestamp of when it was
 * loaded. A full load runs one stored procedure. An incremental refresh sends the stored
 * timestamp, receives only the returned rows plus a new timestamp, and merges them into a new
 * list, leaving the current list untouched. Lookups by language id go through a dictionary that is
 * built lazily from the items and not serialized, so it is rebuilt on first use after
 * deserialization.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Collections.Generic;
	using log4net;
	using System.Reflection;
	using System.ComponentModel;
	using System.Data.SqlClient;
	using System.Data;
	using Csla;
	using Csla.Core;
	using Csla.Data;
	using Renrenex.Rapid.Module;
	using Renrenex.Rapid.Base;
	using System.Collections;



	[Serializable]
	public class LanguageCacheList : ReadOnlyListBase<LanguageCacheList, LanguageCacheObject>, ICacheList, IList
	{
		#region Business Methods
		
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private byte[] _Timestamp;

		public byte[] Timestamp
		{
			get { return _Timestamp; }
			private set
			{
				_Timestamp = value;
			}
		}

		[NonSerialized]
		private Dictionary<int, LanguageCacheObject> _cacheLookup;

		/// <summary>
		/// Built on the first access and kept afterwards.
		/// </summary>
		public Dictionary<int, LanguageCacheObject> CacheLookup{
			get {
				if( _cacheLookup == null){
					_cacheLookup = CreateHashTable();
				}
				return _cacheLookup;
			}
		}

		#region Create hash table method

		private Dictionary<int, LanguageCacheObject> CreateHashTable()
		{
			Dictionary<int, LanguageCacheObject> lookup = new Dictionary<int, LanguageCacheObject>( );
			
			foreach( LanguageCacheObject o in this )
			{
				// Dictionary.Add throws on a repeated LanguageId, so two items with the same id
				// make building the table fail.
				lookup.Add( o.LanguageId, o);
			}
			return lookup;
		}

		#endregion

		#endregion

		#region Get Cache Object method

		public LanguageCacheObject GetCacheObject(int id)
		{
			try
			{
				// A missing id throws KeyNotFoundException, which becomes null here; the catch
				// also covers a failure while building the table, which gives null as well.
				return CacheLookup[id];
			}
			catch (Exception)
			{
				return null;
			}
		}

		#endregion
		#region Merge Cache Object Lists

		/// <summary>
		/// Builds a fresh list holding every item from newList first, then each old item whose
		/// LanguageId is not in newList, because Contains uses LanguageCacheObject.Equals. Example:
		/// old ids 1, 2, 3 and new ids 2, 4 give 2 (the new copy), 4, 1, 3. Contains scans
		/// linearly, so the cost grows with the old count times the new count.
		/// </summary>
		internal LanguageCacheList MergeLists(LanguageCacheList newList, bool useNewTimestamp, out bool listChanged)
		{
			//If there are no new items, then there is nothing new to merge
			//Therefore return a reference to itself
			//	This assumes that if an item is updated, then it is also put in the updated list
			if (newList == null || newList.Count == 0)
			{
				listChanged = false;
				return this;
			}
			else
			{
				listChanged = true;
			}

			LanguageCacheList list = new LanguageCacheList();
			list.RaiseListChangedEvents = false;
			list.IsReadOnly = false;

			#region Insert the new items
			foreach (LanguageCacheObject o in newList)
			{
				list.Add(o);
			}
			#endregion

			#region Insert all the old objects that do not exist in the new list
			foreach (LanguageCacheObject o in this)
			{
				if (newList.Contains(o) == false)
				{
					list.Add(o);
				}
			}
			#endregion

			// With useNewTimestamp false, the merged list keeps this list's timestamp, so the next
			// GetUpdatedCache call sends the same timestamp again.
			if (useNewTimestamp)
			{
				list.Timestamp = newList.Timestamp;
			}
			else
			{
				list.Timestamp = this.Timestamp;
			}
			list.IsReadOnly = true;
			list.RaiseListChangedEvents = true;

			return list;
		}

		#endregion
		
		#region Factory Methods

		internal static LanguageCacheList GetLanguageList()
		{
			return DataPortal.Fetch<LanguageCacheList>(new Criteria());
		}

		private static LanguageCacheList GetUpdateLanguageList(NullableDataReader dr)
		{
			LanguageCacheList list = new LanguageCacheList();

			list.PopulateCollection( dr );

			return list;
		}

		internal static LanguageCacheList GetEmptyCache()
		{
			return new LanguageCacheList();
		}
		
		#region Cache Update method

		/// <summary>
		/// Sends the current timestamp to the server and merges the returned rows with
		/// useNewTimestamp true. When no rows come back, MergeLists returns this list itself, so
		/// the new timestamp from the server is not kept and listUpdated is false.
		/// </summary>
		internal LanguageCacheList GetUpdatedCache(out bool listUpdated)
		{
			LanguageCacheUpdate cmd = new LanguageCacheUpdate(_Timestamp);

			cmd = DataPortal.Execute<LanguageCacheUpdate>(cmd);

			return MergeLists(cmd._List, true, out listUpdated);
		}

		[Serializable]
		class LanguageCacheUpdate : RenrenexCommandBase
		{
			/// <summary>
			/// Input is the timestamp of the list being refreshed, possibly null; _List is the
			/// output filled during execution.
			/// </summary>
			public byte[] _OriginalCacheTime;
			public LanguageCacheList _List;

			public LanguageCacheUpdate(byte[] originalCacheTime)
			{
				_OriginalCacheTime = originalCacheTime;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (ConnectionManager cm = ConnectionManager.GetManager())
				{
					string timestamp = TimestampToString(_OriginalCacheTime);
					log.Debug("DataPortal_ExecuteBody, _OriginalCacheTime:" + timestamp);

					SqlConnection cn = (SqlConnection)cm.Connection;

					using (SqlCommand cm1 = cn.CreateCommand())
					{
						cm1.CommandType = CommandType.StoredProcedure;
						cm1.CommandText = "GLOBAL_Language_CacheUpdate";
						// A null timestamp is sent as DBNull.
						cm1.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
						SqlParameter newCacheTime = new SqlParameter("@NewCacheTime", SqlDbType.Timestamp);
						newCacheTime.Direction = ParameterDirection.Output;
						cm1.Parameters.Add(newCacheTime);

						using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
						{
							_List = GetUpdateLanguageList(dr);
						}
                        // Read only after the reader is disposed, because SqlClient fills output
                        // parameters once the result set is closed.
                        _List.Timestamp = (byte[])cm1.Parameters["@NewCacheTime"].Value;

						timestamp = TimestampToString(_List.Timestamp);
						log.Debug("DataPortal_ExecuteBody, NewCacheTime:" + timestamp);
					}
				}
			}
		}

		#endregion



		#region Data Access

		///<summary>
		///Converts a binary(8) to a readable string
		///</summary>
		public static string TimestampToString(byte[] binarybytes)
		{
			// Joins the bytes' decimal values with bars, e.g. bytes 0, 7, 209 give "0|7|209"; the
			// Substring removes the trailing bar.
			string s = "";
			foreach (byte b in binarybytes)
			{
				s += b.ToString() + "|";
			}
			s = s.Substring(0, s.Length - 1);
			return s;
		}


		/// <summary>
		/// Linear scan on the given property; returns the first matching index, or -1 when nothing
		/// matches.
		/// </summary>
		protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
		{
			// Return the index of the first item in the List whose 
			// specified property value matches the search key.
			for (int i = 0; i < this.Count; i++)
			{
				// Compare the item only if it is of the desired type.
				if (prop.GetValue(this[i]).Equals(key))
				{
					return i;
				}
			}
			// No match found.
			return -1;
		}

		private void PopulateCollection(NullableDataReader dr)
		{
			#region Bulk loading initialization

			// While rows are added, change events are off and the read-only flag is lifted; both
			// are restored afterwards.
			this.RaiseListChangedEvents = false;
			this.IsReadOnly = false;

			#endregion

			while( dr.Read() )
			{
				LanguageCacheObject obj = new LanguageCacheObject(dr);
				this.Add(obj);
			}
			
			#region Bulk loading cleanup

			this.IsReadOnly = true;
			this.RaiseListChangedEvents = true;

			#endregion
		}
		
		#region Data Portal Methods

		private LanguageCacheList()
		{
		}

		#region non-linq-to-sql

		#region existing code

		[Serializable]
		class Criteria
		{

		}

		internal LanguageCacheList(LanguageCacheObject o)
		{
			// disable list changed events while loading
			RaiseListChangedEvents = false;

			IsReadOnly = false;

			Add(o);

			// enable list changed events again
			IsReadOnly = true;

			RaiseListChangedEvents = true;

		}

		#endregion

		/// <summary>
		/// Full load: the stored procedure returns the cached language rows and the current cache
		/// time as an output parameter, which becomes this list's timestamp. As in the update
		/// command, that value is read after the reader is closed.
		/// </summary>
		private void DataPortal_Fetch(Criteria criteria)
		{
			RaiseListChangedEvents = false;

			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = (SqlConnection)cm.Connection;

				using (SqlCommand cm1 = cn.CreateCommand())
				{
					cm1.CommandType = CommandType.StoredProcedure;
					cm1.CommandText = "GLOBAL_Language_CacheRetrieve";
					SqlParameter cacheTime = new SqlParameter("@CacheTime", SqlDbType.Timestamp);
					cacheTime.Direction = ParameterDirection.Output;
					cm1.Parameters.Add(cacheTime);

					using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
					{
						PopulateCollection(dr);
					}

					_Timestamp = (byte[])cm1.Parameters["@CacheTime"].Value;
				}
			}

			RaiseListChangedEvents = true;
		}
		#endregion

		#endregion





		#region ICacheList Members

		bool IList.IsReadOnly
		{
			get
			{
				return base.IsReadOnly;
			}
		}

		#endregion

		#endregion Data Access

		#endregion

	}
}
