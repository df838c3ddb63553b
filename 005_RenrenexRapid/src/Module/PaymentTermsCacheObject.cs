/*
 * Read-only cached copy of one payment terms record, holding its id, name, DaysDue count and
 * active flag. Cache loads build it from a data reader row, and it can also be copied from a
 * PaymentTerms object. Equality, hashing and CSLA identity all use PaymentTermsId alone, and Name
 * doubles as the display text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Renrenex.Rapid.Module
{
	[Serializable]
    public class PaymentTermsCacheObject : Csla.ReadOnlyBase<PaymentTermsCacheObject>, Renrenex.Rapid.Base.IDisplayObject {
    #region "Fields"
        protected int _PaymentTermsId;
        protected string _Name = string.Empty;
        protected int _DaysDue;

        protected bool _IsActive;
    #endregion

        #region "Properties"
        public int PaymentTermsId {
            get { return _PaymentTermsId; }
            set
            {
                // Assigned without checks; changing the id of an object already in a cache list
                // leaves that list's CacheLookup keyed by the old value.
                _PaymentTermsId = value;
            }
        }
        public string Name {
            get { return _Name;}
            set
            {
                _Name = value;
            }
        }
        public int DaysDue {
            get { return _DaysDue; }
            set
            {
                _DaysDue = value;
            }
        }
        public bool IsActive {
            get { return _IsActive; }
            set
            {
                _IsActive = value;
            }
        }
        #endregion


        protected override object GetIdValue()
        {
            return _PaymentTermsId;
        }
        public override int GetHashCode() {
            // The hash is the id itself, matching Equals.
            return _PaymentTermsId;
        }

        public override bool Equals(object obj) {

            if (obj == null) {
                return false;
            }
            // Because of the as cast, derived types with the same id also count as equal.
            PaymentTermsCacheObject p = obj as PaymentTermsCacheObject;
            if (p == null) {
                return false;
            }
            return _PaymentTermsId == p._PaymentTermsId;
        }
        public bool Equals(PaymentTermsCacheObject p)
        {
            if (p == null)
            {
                return false;
            }
            return _PaymentTermsId == p._PaymentTermsId;
        }

        #region "Factory Methods"
	    public PaymentTermsCacheObject()
        {
		}

        public static PaymentTermsCacheObject GetPaymentTermsCacheObject(PaymentTerms o) {
            // o must be non-null; each of the four fields is copied as is.
            return new PaymentTermsCacheObject {
                _PaymentTermsId = o.PaymentTermsId, _Name = o.Name, _DaysDue = o.DaysDue, _IsActive = o.IsActive
            };
        }
	    internal PaymentTermsCacheObject(Base.NullableDataReader dr)
        {
			// Expects the PaymentTermsId, Name, DaysDue and IsActive columns in the reader's
			// current row.
			_PaymentTermsId = dr.GetInt32("PaymentTermsId");
			_Name = dr.GetString("Name");
			_DaysDue = dr.GetInt32("DaysDue");
			_IsActive = dr.GetBoolean("IsActive");
		}
		#endregion

        string Renrenex.Rapid.Base.IDisplayObject.Name
        {
            get { return Name; }
        }
        public override string ToString() {
            return Name;
        }	
		
        int Renrenex.Rapid.Base.IDisplayObject.IdObject
        {
            get { return PaymentTermsId;}
        }
    }
}
