/*
 * Holds one read-only current-stock row, filled from a data reader by column name. Its identity
 * for CSLA does not come from the row. Each instance, whether built empty or read from a reader,
 * takes the next value of a static negative counter that a lock guards and that all instances in
 * the application domain share, including those of the subclass. IDisplayObject exposes that id
 * and a null name.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenCurrentStockListingObject : ReadOnlyBase<CurrentStockListingObject>,
		IDisplayObject
	{
		/// <summary>
		/// The next id to hand out. It starts at -1 and counts down, so the ids issued are -1, -2,
		/// -3 and so on.
		/// </summary>
		protected static int _lastId = -1;
		/// <summary>
		/// This shared lock on _lastId keeps two objects built at the same moment from taking the
		/// same value.
		/// </summary>
		protected static object _lastLockObject = new object();

		protected int _ProdId;
		public virtual int ProdId
		{
			get { return _ProdId; }
			set { _ProdId = value; }
		}

		protected int? _LocationId;
		public virtual int? LocationId
		{
			get { return _LocationId; }
			set { _LocationId = value; }
		}

		protected string _Sublocation = string.Empty;
		public virtual string Sublocation
		{
			get { return _Sublocation; }
			set { _Sublocation = value; }
		}

		protected decimal? _Quantity;
		public virtual decimal? Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}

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

		/// <summary>
		/// The array is allocated in advance so that ReadObject can copy the 8 timestamp bytes into
		/// it in place.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
			set { _Timestamp = value; }
		}

		protected int _CategoryId;
		public virtual int CategoryId
		{
			get { return _CategoryId; }
			set { _CategoryId = value; }
		}

		protected int? _LastVendorId;
		public virtual int? LastVendorId
		{
			get { return _LastVendorId; }
			set { _LastVendorId = value; }
		}

		protected string _Custom1 = string.Empty;
		public virtual string Custom1
		{
			get { return _Custom1; }
			set { _Custom1 = value; }
		}

		protected string _Custom2 = string.Empty;
		public virtual string Custom2
		{
			get { return _Custom2; }
			set { _Custom2 = value; }
		}

		protected string _Custom3 = string.Empty;
		public virtual string Custom3
		{
			get { return _Custom3; }
			set { _Custom3 = value; }
		}

		protected string _Custom4 = string.Empty;
		public virtual string Custom4
		{
			get { return _Custom4; }
			set { _Custom4 = value; }
		}

		protected string _Custom5 = string.Empty;
		public virtual string Custom5
		{
			get { return _Custom5; }
			set { _Custom5 = value; }
		}

		protected string _Custom6 = string.Empty;
		public virtual string Custom6
		{
			get { return _Custom6; }
			set { _Custom6 = value; }
		}

		protected string _Custom7 = string.Empty;
		public virtual string Custom7
		{
			get { return _Custom7; }
			set { _Custom7 = value; }
		}

		protected string _Custom8 = string.Empty;
		public virtual string Custom8
		{
			get { return _Custom8; }
			set { _Custom8 = value; }
		}

		protected string _Custom9 = string.Empty;
		public virtual string Custom9
		{
			get { return _Custom9; }
			set { _Custom9 = value; }
		}

		protected string _Custom10 = string.Empty;
		public virtual string Custom10
		{
			get { return _Custom10; }
			set { _Custom10 = value; }
		}

		/// <summary>
		/// Returns the id stored for this object when it was built.
		/// </summary>
		protected override object GetIdValue()
		{
			return _idValue;
		}

		/// <summary>
		/// Holds the id issued to this instance.
		/// </summary>
		protected int _idValue;

		/// <summary>
		/// Takes the current counter value and then decrements the counter, both under the lock.
		/// When the value taken is int.MinValue, the counter restarts at -1 and this instance gets
		/// -1 instead.
		/// </summary>
		protected void SetNewId()
		{
			int newId;
			using (TimedLock.Lock(_lastLockObject))
			{
				newId = _lastId--;
				//Make sure not to return int.Minvalue because this value
				//is a marker for "new" objects.
				if (newId == int.MinValue)
				{
					newId = -1;
					_lastId = -1;
				}
				_idValue = newId;
			}
		}

		public GenCurrentStockListingObject() { SetNewId(); }

		/// <summary>
		/// An object built from a reader gets its id at the end of ReadObject rather than from the
		/// default constructor.
		/// </summary>
		internal GenCurrentStockListingObject(NullableDataReader dr)
		{
			ReadObject(dr);
		}

		/// <summary>
		/// LocationId, Quantity and LastVendorId are read as nullable values, while ProdId and
		/// CategoryId are read as plain ints. The column names must match those that both listing
		/// procedures return.
		/// </summary>
		internal virtual void ReadObject(NullableDataReader dr)
		{
			_ProdId = dr.GetInt32("ProdId");
			_LocationId = dr.GetNullableInt32("LocationId");
			_Sublocation = dr.GetString("Sublocation");
			_Quantity = dr.GetNullableDecimal("Quantity");
			_ItemName = dr.GetString("ItemName");
			_ItemDescription = dr.GetString("ItemDescription");
			// Copies exactly 8 bytes into the existing array rather than replacing the array.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_CategoryId = dr.GetInt32("CategoryId");
			_LastVendorId = dr.GetNullableInt32("LastVendorId");
			_Custom1 = dr.GetString("Custom1");
			_Custom2 = dr.GetString("Custom2");
			_Custom3 = dr.GetString("Custom3");
			_Custom4 = dr.GetString("Custom4");
			_Custom5 = dr.GetString("Custom5");
			_Custom6 = dr.GetString("Custom6");
			_Custom7 = dr.GetString("Custom7");
			_Custom8 = dr.GetString("Custom8");
			_Custom9 = dr.GetString("Custom9");
			_Custom10 = dr.GetString("Custom10");
			SetNewId();
		}

		string IDisplayObject.Name { get { return null; }}
		/// <summary>
		/// The boxed int id converts straight back, and 0 would be used only if the id value were
		/// not an int.
		/// </summary>
		int IDisplayObject.IdObject { get { return (GetIdValue() as int?) ?? 0; }}
	}
}
