/*
 * Holds a read-only snapshot of one currency conversion: its conversion id, currency id and
 * exchange rate. The snapshot is filled either by copying a CurrencyConversion through the static
 * factory or by reading the current row of a NullableDataReader. Identity, hashing and both Equals
 * overloads use only the conversion id, so two snapshots with the same id but different rates
 * compare equal. The display name and ToString both return null.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class CurrencyConversionCacheObject : ReadOnlyBase<CurrencyConversionCacheObject>, IDisplayObject
	{
		#region Member Fields


		protected int _CurrencyConversionId;
		protected int _CurrencyId;
		protected decimal _ExchangeRate;
		

		#endregion
		#region Public Members


		public int CurrencyConversionId
		{
			get
			{
				return _CurrencyConversionId;
			}
			set
			{
				_CurrencyConversionId = value;
			}
		}

		public int CurrencyId
		{
			get
			{
				return _CurrencyId;
			}
			set
			{
				_CurrencyId = value;
			}
		}

		public decimal ExchangeRate
		{
			get
			{
				return _ExchangeRate;
			}
			set
			{
				_ExchangeRate = value;
			}
		}

		#endregion
		#region Core Members

		protected override object GetIdValue()
		{
			return _CurrencyConversionId;
		}
		/// <summary>
		/// Returning the id keeps the hash consistent with Equals, which compares ids only.
		/// </summary>
		public override int GetHashCode()
		{
			return _CurrencyConversionId;
		}
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}
			CurrencyConversionCacheObject p = obj as CurrencyConversionCacheObject;
			// The cast to object makes this a plain reference null check, not a call to any
			// user-defined equality operator.
			if((object) p == null)
			{
				return false;
			}
			return (_CurrencyConversionId == p._CurrencyConversionId);
		}
		public bool Equals(CurrencyConversionCacheObject p)
		{
			if((object) p == null)
			{
				return false;
			}
			return (_CurrencyConversionId == p._CurrencyConversionId);
		}
		#endregion
		#region Constructors

		public CurrencyConversionCacheObject()
		{ }
		#endregion
		#region Factory

		/// <summary>
		/// The fields are copied from the supplied object, so passing null throws a
		/// NullReferenceException on the first read.
		/// </summary>
		public static CurrencyConversionCacheObject GetCurrencyConversionCacheObject(CurrencyConversion o)
		{
			var retVal = new CurrencyConversionCacheObject(); 
			retVal._CurrencyConversionId = o.CurrencyConversionId;
			retVal._CurrencyId = o.CurrencyId;
			retVal._ExchangeRate = o.ExchangeRate;
			return retVal;
		}
		/// <summary>
		/// The column names read here must match those returned by the query that produced the
		/// reader.
		/// </summary>
		internal CurrencyConversionCacheObject(NullableDataReader dr)
		{
			_CurrencyConversionId = dr.GetInt32("CurrencyConversionId");
			_CurrencyId = dr.GetInt32("CurrencyId");
			_ExchangeRate = dr.GetDecimal("ExchangeRate");
		}

		#endregion
		#region IDisplayObject Members

		string IDisplayObject.Name
		{ 
			get
			{
				return null;
			}
		}

		public override string ToString()
		{
			return null;
		}
		int IDisplayObject.IdObject
		{
			get { return CurrencyConversionId; }
		}

		#endregion

	}
}
