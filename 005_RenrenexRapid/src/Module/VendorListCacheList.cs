using System;
using System.Collections.Generic;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// VendorListCacheList (Read Only list).<br/>
	/// This is a generated base class of <see cref="VendorListCacheList"/> business object.
	///
	/// </summary>
	/// <remarks>
	/// The items of the collection are <see cref="VendorListCacheObject"/> objects.
	/// </remarks>

	[Serializable()]
	public class VendorListCacheList : Csla.ReadOnlyListBase<VendorListCacheList, VendorListCacheObject>, ICacheList
#if !SILVERLIGHT && !WINDOWS_PHONE
	, System.Collections.IList
#endif
	{
		#region CacheLookup

		private byte[] _Timestamp = null;
		public byte[] Timestamp
		{
			get { return _Timestamp; }
			private set { _Timestamp = value; }
		}

		[NonSerialized()]
		private Dictionary<int, VendorListCacheObject> _cacheLookup;
		public Dictionary<int, VendorListCacheObject> CacheLookup
		{
			get
			{
				if (_cacheLookup == null)
				 { _cacheLookup = CreateHashTable(); }
				return _cacheLookup;
			}
		}

		private Dictionary<int, VendorListCacheObject> CreateHashTable()
		{
			Dictionary<int, VendorListCacheObject> result = new Dictionary<int, VendorListCacheObject>();
			foreach (VendorListCacheObject o in this)
			{
				result.Add(o.VendorId, o);
			}
			return result;
		}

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

		internal VendorListCacheList MergeLists(VendorListCacheList newList, bool useNewTimestamp, out bool listChanged)
		{
			if (newList == null || newList.Count == 0)
			{
				listChanged = false;
				return this;
			}
			listChanged = true;
			VendorListCacheList result = new VendorListCacheList();
			result.RaiseListChangedEvents = false;
			result.IsReadOnly = false;
			foreach (VendorListCacheObject o in newList)
			{
				result.Add(o);
			}
			foreach (VendorListCacheObject o in this)
			{
				if (!newList.Contains(o))
				{
					result.Add(o);
				}
			}
			if (useNewTimestamp)
			{
				result.Timestamp = newList.Timestamp;
			}
			else
			{
				result.Timestamp = this.Timestamp;
			}
			result.IsReadOnly = true;
			result.RaiseListChangedEvents = true;
			return result;
		}
		#endregion

		#region Factory Methods

		internal static VendorListCacheList GetVendorListList()
		{
			return Csla.DataPortal.Fetch<VendorListCacheList>(new Criteria());
		}

		private static VendorListCacheList GetUpdateVendorListList(NullableDataReader dr)
		{
			VendorListCacheList result = new VendorListCacheList();
			result.PopulateCollection(dr);
			return result;
		}

		internal static VendorListCacheList GetEmptyCache()
		{
			return new VendorListCacheList();
		}

		internal VendorListCacheList GetUpdatedCache(out bool listUpdated)
		{
			var command = new VendorListCacheUpdate(this._Timestamp);
			command = Csla.DataPortal.Execute<VendorListCacheUpdate>(command);
			return this.MergeLists(command._List, true, out listUpdated);
			
		}
		private VendorListCacheList()
		{ /* Require use of factory method */ }

		internal VendorListCacheList(VendorListCacheObject o)
		{

			this.RaiseListChangedEvents = false;
			this.IsReadOnly = false;
			this.Add(o);
			this.IsReadOnly = true;
			this.RaiseListChangedEvents = true;
		}

		#endregion

		#region Overrides

#if !SILVERLIGHT && !WINDOWS_PHONE
		bool System.Collections.IList.IsReadOnly
		{
			get { return base.IsReadOnly; }
		}
#endif

		protected override int FindCore(System.ComponentModel.PropertyDescriptor prop, object key)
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
		#endregion

		#region Data Access

		private void PopulateCollection(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			this.IsReadOnly = false;
			while (dr.Read())
			{
				VendorListCacheObject obj = new VendorListCacheObject(dr);
				this.Add(obj);
			}
			this.IsReadOnly = true;
			this.RaiseListChangedEvents = true;
		}

		private void DataPortal_Fetch(Criteria criteria)
		{
			this.RaiseListChangedEvents = false;


			using (var cm = ConnectionManager.GetManager())
			{


				var connection = cm.Connection;
				using (var command = connection.CreateCommand())
				{
					command.CommandType = System.Data.CommandType.StoredProcedure;
					command.CommandText = "BASE_VendorList_CacheRetrieve";
					var timestampParam = new System.Data.SqlClient.SqlParameter("@CacheTime",System.Data.SqlDbType.Timestamp);
					timestampParam.Direction = System.Data.ParameterDirection.InputOutput;
					command.Parameters.Add(timestampParam);

					using (var dr = new NullableDataReader(command.ExecuteReader()))
					{
						 this.PopulateCollection(dr);
					}

					this._Timestamp =  (byte[])command.Parameters["@CacheTime"].Value;
				}
			}

			this.RaiseListChangedEvents = true;
		}
		#endregion

		#region Nested Classes
		[Serializable()]
		private class VendorListCacheUpdate : RenrenexCommandBase
		{

			public byte[] _OriginalCacheTime;
			public VendorListCacheList _List;

			public VendorListCacheUpdate(byte[] originalCacheTime)
			{
				this._OriginalCacheTime = originalCacheTime;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (var cm = ConnectionManager.GetManager())
				{


					var connection = cm.Connection;
					using (var command = connection.CreateCommand())
					{
						command.CommandType = System.Data.CommandType.StoredProcedure;
						command.CommandText = "BASE_VendorList_CacheUpdate";
						command.Parameters.AddWithValue("@CacheTime", (object)_OriginalCacheTime ?? DBNull.Value);
						var timestampParam = new System.Data.SqlClient.SqlParameter("@NewCacheTime", System.Data.SqlDbType.Timestamp);
						timestampParam.Direction = System.Data.ParameterDirection.InputOutput;
						command.Parameters.Add(timestampParam);

						using (var dr = new NullableDataReader(command.ExecuteReader()))
						{
							_List = VendorListCacheList.GetUpdateVendorListList(dr);
						}

						this._List.Timestamp = (byte[])command.Parameters["@NewCacheTime"].Value;
					}
				}
			}
		}

		/// <summary>
		/// Criteria for the CRUD methods for the object.
		/// </summary>
		[Serializable()]
		private class Criteria
		{

			public Criteria()
			{ }
		}
		#endregion
	}
}
