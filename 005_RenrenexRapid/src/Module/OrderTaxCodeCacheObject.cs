/*
 * Read-only cached copy of one order tax code, holding its id, name, two tax names and rates, and
 * the CalculateTax2OnTax1, IsActive and TaxOnShipping flags. Instances come either from a data
 * reader row while a cache list loads or from copying an OrderTaxCode object. Equality, hashing
 * and CSLA identity all depend on OrderTaxCodeId alone. Name doubles as the display text through
 * ToString and the explicit IDisplayObject members.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Renrenex.Rapid.Module
{
	[Serializable]
    public class OrderTaxCodeCacheObject : Csla.ReadOnlyBase<OrderTaxCodeCacheObject>, Renrenex.Rapid.Base.IDisplayObject {
    #region "Fields"
        /// <summary>
        /// All fields are copied verbatim from their source; no rate or name is validated.
        /// </summary>
        protected int _OrderTaxCodeId;
        protected string _Name = string.Empty;
        protected string _Tax1Name = string.Empty;

        protected string _Tax2Name = string.Empty;
        protected decimal _Tax1Rate;
        protected decimal _Tax2Rate;
        protected bool _CalculateTax2OnTax1;

        protected bool _IsActive;

        protected bool _TaxOnShipping;
    #endregion

        #region "Properties"
        public int OrderTaxCodeId {
            get { return _OrderTaxCodeId; }
            set
            {
                // Setters assign without checks or change notification. Changing the id of an
                // object already in a cache list leaves that list's CacheLookup keyed by the old
                // id.
                _OrderTaxCodeId = value;
            }
        }
        public string Name {
            get { return _Name;}
            set
            {
                _Name = value;
            }
        }
        public string Tax1Name {
            get { return _Tax1Name;}
            set
            {
                _Tax1Name = value;
            }
        }
        public string Tax2Name {
            get { return _Tax2Name;}
            set
            {
                _Tax2Name = value;
            }
        }
        public decimal Tax1Rate {
            get { return _Tax1Rate; }
            set
            {
                _Tax1Rate = value;
            }
        }
        public decimal Tax2Rate {
            get { return _Tax2Rate; }
            set
            {
                _Tax2Rate = value;
            }
        }
        public bool CalculateTax2OnTax1 {
            get { return _CalculateTax2OnTax1; }
            set
            {
                _CalculateTax2OnTax1 = value;
            }
        }
        public bool IsActive {
            get { return _IsActive; }
            set
            {
                _IsActive = value;
            }
        }
        public bool TaxOnShipping {
            get { return _TaxOnShipping;}
            set
            {
                _TaxOnShipping = value;
            }
        }
        #endregion


        protected override object GetIdValue()
        {
            // CSLA uses this value as the object's identity.
            return _OrderTaxCodeId;
        }
        public override int GetHashCode() {
            // The id itself is the hash, consistent with Equals comparing only the id.
            return _OrderTaxCodeId;
        }

        public override bool Equals(object obj) {

            if (obj == null) {
                return false;
            }
            // Uses as, so an instance of a derived type with the same id also compares equal.
            OrderTaxCodeCacheObject p = obj as OrderTaxCodeCacheObject;
            if (p == null) {
                return false;
            }
            return _OrderTaxCodeId == p._OrderTaxCodeId;
        }
        /// <summary>
        /// Typed overload chosen when the argument is statically an OrderTaxCodeCacheObject,
        /// skipping the cast.
        /// </summary>
        public bool Equals(OrderTaxCodeCacheObject p)
        {
            if (p == null)
            {
                return false;
            }
            return _OrderTaxCodeId == p._OrderTaxCodeId;
        }

        #region "Factory Methods"
	    public OrderTaxCodeCacheObject()
        {
		}

        public static OrderTaxCodeCacheObject GetOrderTaxCodeCacheObject(OrderTaxCode o) {
            // Copies every field from the editable object; o must be non-null.
            return new OrderTaxCodeCacheObject {
                _OrderTaxCodeId = o.OrderTaxCodeId, _Name = o.Name, _Tax1Name = o.Tax1Name, _Tax2Name = o.Tax2Name, _Tax1Rate = o.Tax1Rate, _Tax2Rate = o.Tax2Rate, _CalculateTax2OnTax1 = o.CalculateTax2OnTax1, _IsActive = o.IsActive, _TaxOnShipping = o.TaxOnShipping
            };
        }
	    internal OrderTaxCodeCacheObject(Base.NullableDataReader dr)
        {
			// The result set must supply these column names; each reader row maps to one object.
			_OrderTaxCodeId = dr.GetInt32("OrderTaxCodeId");
			_Name = dr.GetString("Name");
			_Tax1Name = dr.GetString("Tax1Name");
			_Tax2Name = dr.GetString("Tax2Name");
			_Tax1Rate = dr.GetDecimal("Tax1Rate");
			_Tax2Rate = dr.GetDecimal("Tax2Rate");
			_CalculateTax2OnTax1 = dr.GetBoolean("CalculateTax2OnTax1");
			_IsActive = dr.GetBoolean("IsActive");
			_TaxOnShipping = dr.GetBoolean("TaxOnShipping");
		}
		#endregion

        /// <summary>
        /// Explicit interface members let display code read the name, and the id as IdObject,
        /// without a separate wrapper.
        /// </summary>
        string Renrenex.Rapid.Base.IDisplayObject.Name
        {
            get { return Name; }
        }
        public override string ToString() {
            // Returning Name makes bound lists show the tax code's name.
            return Name;
        }	
		
        int Renrenex.Rapid.Base.IDisplayObject.IdObject
        {
            get { return OrderTaxCodeId;}
        }
    }
}
