/*
 * Holds a read-only snapshot of a pricing scheme's id, name, active flag and currency. It is
 * filled either from a PricingScheme object or from a data reader row, and it is shown through
 * IDisplayObject. Identity, hashing and equality all rest on the id alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Cached, read-only copy of a pricing scheme. Identity is PricingSchemeId alone, so
	/// MergeLists matches an updated row to its cached copy.
	/// </summary>
	[Serializable]
    public class PricingSchemeCacheObject : Csla.ReadOnlyBase<PricingSchemeCacheObject>, Renrenex.Rapid.Base.IDisplayObject {
    #region "Fields"
        protected int _PricingSchemeId;
        protected string _Name = string.Empty;
        protected bool _IsActive;
        protected int _CurrencyId;
    #endregion

        #region "Properties"
        public int PricingSchemeId {
            get { return _PricingSchemeId; }
            set
            {
                _PricingSchemeId = value;
            }
        }
        public string Name {
            get { return _Name;}
            set
            {
                _Name = value;
            }
        }
        public bool IsActive {
            get { return _IsActive; }
            set
            {
                _IsActive = value;
            }
        }
        public int CurrencyId {
            get { return _CurrencyId; }
            set
            {
                _CurrencyId = value;
            }
        }
        #endregion


        /// <summary>
        /// Csla uses this value as the object's identity, so it matches Equals and GetHashCode
        /// below.
        /// </summary>
        protected override object GetIdValue()
        {
            return _PricingSchemeId;
        }
        /// <summary>
        /// The hash is the id itself, which keeps it consistent with Equals: equal ids always give
        /// equal hashes.
        /// </summary>
        public override int GetHashCode() {
            return _PricingSchemeId;
        }

        /// <summary>
        /// Only the id is compared. For example, two copies with id 3 but different names or
        /// IsActive flags count as equal.
        /// </summary>
        public override bool Equals(object obj) {

            if (obj == null) {
                return false;
            }
            PricingSchemeCacheObject p = obj as PricingSchemeCacheObject;
            if (p == null) {
                return false;
            }
            return _PricingSchemeId == p._PricingSchemeId;
        }

        #region "Factory Methods"
	    public PricingSchemeCacheObject()
        {
		}

        /// <summary>
        /// Copies the four fields straight from o. A null o throws a NullReferenceException on the
        /// first member access.
        /// </summary>
        public static PricingSchemeCacheObject GetPricingSchemeCacheObject(PricingScheme o) {
            return new PricingSchemeCacheObject {
                _PricingSchemeId = o.PricingSchemeId, _Name = o.Name, _IsActive = o.IsActive, _CurrencyId = o.CurrencyId
            };
        }
	    /// <summary>
	    /// Each value is read by column name, so the row must contain PricingSchemeId, Name,
	    /// IsActive and CurrencyId.
	    /// </summary>
	    internal PricingSchemeCacheObject(Base.NullableDataReader dr)
        {
			_PricingSchemeId = dr.GetInt32("PricingSchemeId");
			_Name = dr.GetString("Name");
			_IsActive = dr.GetBoolean("IsActive");
			_CurrencyId = dr.GetInt32("CurrencyId");
		}
		#endregion

        string Renrenex.Rapid.Base.IDisplayObject.Name
        {
            get { return Name; }
        }
        /// <summary>
        /// Returns Name, so list controls that call ToString display the scheme's name.
        /// </summary>
        public override string ToString() {
            return Name;
        }	
		
        int Renrenex.Rapid.Base.IDisplayObject.IdObject
        {
            get { return PricingSchemeId;}
        }
    }
}
