/*
 * Read-only row of an inventory cost-log listing: a transaction's quantities and average costs
 * before and after, currencies, user, item and remarks. The internal constructor fills the fields
 * from a NullableDataReader by column name. Every instance gets an id from a static counter shared
 * by all instances, counting down from -1. The IDisplayObject members expose that id and a null
 * name.
 */
using System;
using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Marked serializable so instances can be serialized with all their field values.
    /// </summary>
    [Serializable]
    public class GenInventoryCostLogListingObject : ReadOnlyBase<InventoryCostLogListingObject>, IDisplayObject
    {
        #region Business Properties

        protected int _BatchType;
        public virtual int BatchType
        {
        				get { return _BatchType; }
        				set { _BatchType = value; }
        }

        /// <summary>
        /// Built from the reader's DateTime in ReadObject.
        /// </summary>
        protected SmartDate _TransactionDate;
        public virtual SmartDate TransactionDate
        {
        				get { return _TransactionDate; }
        				set { _TransactionDate = value; }
        }

        protected decimal _Quantity;
        public virtual decimal Quantity
        {
        				get { return _Quantity; }
        				set { _Quantity = value; }
        }

        protected Nullable<decimal> _QuantityBefore;
        public virtual Nullable<decimal> QuantityBefore
        {
        				get { return _QuantityBefore; }
        				set { _QuantityBefore = value; }
        }

        protected Nullable<decimal> _QuantityAfter;
        public virtual Nullable<decimal> QuantityAfter
        {
        				get { return _QuantityAfter; }
        				set { _QuantityAfter = value; }
        }

        protected Nullable<decimal> _AverageCostBefore;
        public virtual Nullable<decimal> AverageCostBefore
        {
        				get { return _AverageCostBefore; }
        				set { _AverageCostBefore = value; }
        }

        protected Nullable<decimal> _AverageCostAfter;
        public virtual Nullable<decimal> AverageCostAfter
        {
        				get { return _AverageCostAfter; }
        				set { _AverageCostAfter = value; }
        }

        protected int _CurrencyIdBefore;
        public virtual int CurrencyIdBefore
        {
        				get { return _CurrencyIdBefore; }
        				set { _CurrencyIdBefore = value; }
        }

        protected int _CurrencyIdAfter;
        public virtual int CurrencyIdAfter
        {
        				get { return _CurrencyIdAfter; }
        				set { _CurrencyIdAfter = value; }
        }

        protected int _CostChanged;
        public virtual int CostChanged
        {
        				get { return _CostChanged; }
        				set { _CostChanged = value; }
        }

        protected int _CreatedUserId;
        public virtual int CreatedUserId
        {
        				get { return _CreatedUserId; }
        				set { _CreatedUserId = value; }
        }

        /// <summary>
        /// This and the other string fields start empty, so an instance made with the public
        /// constructor never holds null strings.
        /// </summary>
        protected string _UserName = string.Empty;
        public virtual string UserName
        {
        				get { return _UserName; }
        				set { _UserName = value; }
        }

        protected int _ProdId;
        public virtual int ProdId
        {
        				get { return _ProdId; }
        				set { _ProdId = value; }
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

        protected Nullable<int> _RecordId;
        public virtual Nullable<int> RecordId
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

        /// <summary>
        /// Each instance allocates its own 8-byte buffer, and ReadObject copies into this buffer
        /// rather than replacing it.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        public virtual byte[] Timestamp
        {
        				get { return _Timestamp; }
        				set { _Timestamp = value; }
        }

        #endregion

        #region Factory Methods
      
        /// <summary>
        /// Only assigns an id. All other fields keep their initial values: zeros, empty strings and
        /// a zeroed timestamp buffer.
        /// </summary>
        public GenInventoryCostLogListingObject()
        { 
          SetNewId();
        }        

        /// <summary>
        /// Reads the reader's current row. The reader must already be positioned on a row.
        /// </summary>
        internal GenInventoryCostLogListingObject(NullableDataReader dr)
        {
          ReadObject(dr);
        }

        /// <summary>
        /// Columns are read by name, so the order of columns in the result set does not matter, but
        /// every listed column must exist.
        /// </summary>
        internal virtual void ReadObject(NullableDataReader dr)
        {
          _BatchType = dr.GetInt32("BatchType");
          _TransactionDate = new SmartDate(dr.GetDateTime("TransactionDate"));
          _Quantity = dr.GetDecimal("Quantity");
          _QuantityBefore = dr.GetNullableDecimal("QuantityBefore");
          _QuantityAfter = dr.GetNullableDecimal("QuantityAfter");
          _AverageCostBefore = dr.GetNullableDecimal("AverageCostBefore");
          _AverageCostAfter = dr.GetNullableDecimal("AverageCostAfter");
          _CurrencyIdBefore = dr.GetInt32("CurrencyIdBefore");
          _CurrencyIdAfter = dr.GetInt32("CurrencyIdAfter");
          _CostChanged = dr.GetInt32("CostChanged");
          _CreatedUserId = dr.GetInt32("CreatedUserId");
          _UserName = dr.GetString("UserName");
          _ProdId = dr.GetInt32("ProdId");
          _ItemName = dr.GetString("ItemName");
          _ItemDescription = dr.GetString("ItemDescription");
          _RecordId = dr.GetNullableInt32("RecordId");
          _Remarks = dr.GetString("Remarks");
          // Copies up to 8 bytes, starting at offset 0 of the column, into the existing buffer.
          dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);

          // The id is assigned after the columns are read, so each row read gets a new id.
          SetNewId();
        }
        #endregion

        #region "Id Handling"
      
        /// <summary>
        /// The counter and lock fields are static and shared by every instance; the lock makes each
        /// read-and-decrement of the counter a single step.
        /// </summary>
        protected int _idValue;
        protected static int _lastId = -1;
        protected static object _lastLockObject = new object();
        /// <summary>
        /// Returns the boxed counter value assigned by SetNewId.
        /// </summary>
        protected override object GetIdValue()
        {
          return _idValue;
        }

        /// <summary>
        /// _lastId starts at -1. The first call takes -1 and leaves -2, and the next takes -2, so
        /// ids run -1, -2, -3 and so on. When the value taken is int.MinValue, the decrement would
        /// wrap to int.MaxValue. Instead, both the id and the counter are reset to -1, so ids stay
        /// negative and numbering starts again from -1.
        /// </summary>
        protected void SetNewId()
        {
          int id = 0;
          using (TimedLock.Lock(_lastLockObject))
          {
            id = _lastId--;
            if (id == int.MinValue)
            {
              id = -1;
              _lastId = -1;
            }
            _idValue = id;
          }
        }
        #endregion

        /// <summary>
        /// Always null for this type.
        /// </summary>
        string IDisplayObject.Name => null;

	    /// <summary>
	    /// GetIdValue here returns a boxed int, so the id passes through. The ?? 0 fallback applies
	    /// only if an override returns something other than an int.
	    /// </summary>
	    int IDisplayObject.IdObject => GetIdValue() as int? ?? 0;

    }
}
