/*
 * Holds one read-only row of a transaction history listing: batch and transaction dates, product,
 * quantity, from and to locations, and the item's name and description as read from the row.
 * Objects are built empty or from a data reader row. In both cases they get a negative id from a
 * counter shared by this class and its subclasses, and that id is what GetIdValue and
 * IDisplayObject.IdObject report.
 */
using System;
using Csla;
using Csla.Data;
using log4net;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
// This is a generated base class of Renrenex.Rapid.Module.TransactionHistoryListingObject
namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenTransactionHistoryListingObject : ReadOnlyBase<TransactionHistoryListingObject>, IDisplayObject
	{
		#region Property Declaration
		protected SmartDate _BatchDate;
		public virtual SmartDate BatchDate
		{
			get { return _BatchDate; }
			set { _BatchDate = value; }
		}
		protected SmartDate _TransactionDate;
		public virtual SmartDate TransactionDate
		{
			get { return _TransactionDate; }
			set { _TransactionDate = value; }
		}
		protected int _BatchType;
		public virtual int BatchType
		{
			get { return _BatchType; }
			set { _BatchType = value; }
		}
		/// <summary>
		/// RecordId and the two location ids can be null because ReadObject reads them with
		/// GetNullableInt32.
		/// </summary>
		protected int? _RecordId;
		public virtual int? RecordId
		{
			get { return _RecordId; }
			set { _RecordId = value; }
		}
		protected string _Remarks = string.Empty;
		public virtual string Remarks
		{
			get { return _Remarks; }
			set { _Remarks = value; }
		}
		protected int _ProdId;
		public virtual int ProdId
		{
			get { return _ProdId; }
			set { _ProdId = value; }
		}
		protected int? _FromLocationId;
		public virtual int? FromLocationId
		{
			get { return _FromLocationId; }
			set { _FromLocationId = value; }
		}
		protected string _FromSublocation = string.Empty;
		public virtual string FromSublocation
		{
			get { return _FromSublocation; }
			set { _FromSublocation = value; }
		}
		protected int? _ToLocationId;
		public virtual int? ToLocationId
		{
			get { return _ToLocationId; }
			set { _ToLocationId = value; }
		}
		protected string _ToSublocation = string.Empty;
		public virtual string ToSublocation
		{
			get { return _ToSublocation; }
			set { _ToSublocation = value; }
		}
		protected decimal _Quantity;
		public virtual decimal Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}
		/// <summary>
		/// Taken from the row's ItemName column rather than looked up by ProdId.
		/// </summary>
		protected string _ItemName = string.Empty;
		public virtual string ItemName
		{
			get { return _ItemName; }
			set { _ItemName = value; }
		}
		protected string _ItemDescription = string.Empty;
		public virtual string ItemDescription
		{
			get { return _ItemDescription; }
			set { _ItemDescription = value; }
		}
		protected byte[] _Timestamp = new byte[8];
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
			set { _Timestamp = value; }
		}
		protected int _CreatedUserId;
		public virtual int CreatedUserId
		{
			get { return _CreatedUserId; }
			set { _CreatedUserId = value; }
		}
		#endregion
		#region Factory Methods
		public GenTransactionHistoryListingObject()
		{
			SetNewId();
		}
		#endregion
		#region IndexPerTable

		/// <summary>
		/// Shared across instances and guarded by _lastLockObject. SetNewId post-decrements it, so
		/// ids run -1, -2, -3, and on reaching Int32.MinValue both the id and the counter restart
		/// at -1.
		/// </summary>
		static protected int _lastId = -1;
		static protected object _lastLockObject = new object();
		protected override object GetIdValue()
		{
			// Returns the value assigned to this instance when it was created or read.
			return _idValue;
		}
		protected void SetNewId()
		{
			int tempLastId;
			using (TimedLock.Lock(_lastLockObject))
			{
				tempLastId = _lastId--;
				if (tempLastId == Int32.MinValue)
				{
					tempLastId = -1;
					_lastId = -1;
				}
				// _idValue belongs to this instance only.
				_idValue = tempLastId;
			}
		}


		protected int _idValue;
		#endregion
		#region Data Access

		/// <summary>
		/// Does not chain to the parameterless constructor, so the id is taken only once, at the
		/// end of ReadObject.
		/// </summary>
		internal GenTransactionHistoryListingObject(NullableDataReader dr)
		{
			ReadObject(dr);
		}

		/// <summary>
		/// Reads each column into its field, and the timestamp is copied as 8 bytes into the
		/// existing array. SetNewId runs last, so the id is always a fresh counter value and never
		/// comes from a column.
		/// </summary>
		internal virtual void ReadObject(NullableDataReader dr)
		{
			_BatchDate = new SmartDate(dr.GetDateTime("BatchDate"));
			_TransactionDate = new SmartDate(dr.GetDateTime("TransactionDate"));
			_BatchType = dr.GetInt32("BatchType");
			_RecordId = dr.GetNullableInt32("RecordId");
			_Remarks = dr.GetString("Remarks");
			_ProdId = dr.GetInt32("ProdId");
			_FromLocationId = dr.GetNullableInt32("FromLocationId");
			_FromSublocation = dr.GetString("FromSublocation");
			_ToLocationId = dr.GetNullableInt32("ToLocationId");
			_ToSublocation = dr.GetString("ToSublocation");
			_Quantity = dr.GetDecimal("Quantity");
			_ItemName = dr.GetString("ItemName");
			_ItemDescription = dr.GetString("ItemDescription");
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_CreatedUserId = dr.GetInt32("CreatedUserId");
			SetNewId();
		}
		#endregion
		#region IDisplayObject Members

		/// <summary>
		/// Gives no display name; callers get null.
		/// </summary>
		string IDisplayObject.Name
		{
			get { return null; }
		}

		/// <summary>
		/// Reports the counter-assigned id, or 0 if GetIdValue does not return an int.
		/// </summary>
		int IDisplayObject.IdObject
		{
			get
			{
				return (GetIdValue() as int?) ?? 0;
			}
		}

		#endregion
	}
}
