/*
 * Holds one item tax code record as a read-only snapshot for caching: its id, name, code, the two
 * tax-applicability flags and the active flag. An instance is built either from the current row of
 * a data reader, which is how ItemTaxCodeCacheList's PopulateCollection makes one per row, or by
 * copying an ItemTaxCode. Identity rests on ItemTaxCodeId alone: Equals, GetHashCode and
 * GetIdValue all use it. So the cache list's Contains check during MergeLists and its CacheLookup
 * dictionary treat two objects with the same id as one item, even when their other fields differ.
 * Display code sees it through IDisplayObject as an id and a name.
 */
using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region ItemTaxCodeCacheObject
    /// <summary>
    /// It represents a single record in the item tax code
    /// table. This is used when caching all the objects in the table.
    /// </summary>
    [Serializable()]
    public class ItemTaxCodeCacheObject : ReadOnlyBase<ItemTaxCodeCacheObject>, IDisplayObject
    {
        #region Properties
        #region ItemTaxCodeId
        protected int _ItemTaxCodeId = 0;

        /// <summary>
        /// The setter is public, but the id is also the hash code, so changing it after the object
        /// has been keyed into CacheLookup leaves it filed under its old id.
        /// </summary>
        public int ItemTaxCodeId
        {
            get
            {
                return _ItemTaxCodeId;
            }
            set
            {
                _ItemTaxCodeId = value;
            }
        }
        #endregion
        #region Name
        protected string _Name = String.Empty;

        /// <summary>
        /// The name of the item tax code.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }
        #endregion
        #region Code
        protected string _Code = String.Empty;

        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }
        #endregion
        #region Tax1Applicable
        protected bool _Tax1Applicable;

        public bool Tax1Applicable
        {
            get
            {
                return _Tax1Applicable;
            }
            set
            {
                _Tax1Applicable = value;
            }
        }
        #endregion
        #region Tax2Applicable
        protected bool _Tax2Applicable;

        public bool Tax2Applicable
        {
            get
            {
                return _Tax2Applicable;
            }
            set
            {
                _Tax2Applicable = value;
            }
        }
        #endregion
        #region IsActive
        protected bool _IsActive;

        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }
        #endregion
        #endregion
        #region Overriden Methods
        #region GetIdValue
        protected override object GetIdValue()
        {
            return _ItemTaxCodeId;
        }
        #endregion
        #region GetHashCode
        /// <summary>
        /// Returns the id itself, so id 42 hashes to 42; objects that Equals calls equal always
        /// share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return _ItemTaxCodeId;
        }
        #endregion
        #region Equals
        /// <summary>
        /// A null argument, or any object that is not an ItemTaxCodeCacheObject, makes the as-cast
        /// yield null and returns false; casting to object keeps that null test a plain reference
        /// comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ItemTaxCodeCacheObject p = obj as ItemTaxCodeCacheObject;
            if (((object)p) == null)
            {
                return false;
            }


            return (_ItemTaxCodeId == p._ItemTaxCodeId);
        }

        /// <summary>
        /// Chosen over the object overload when the argument's static type is
        /// ItemTaxCodeCacheObject; it applies the same id-only rule.
        /// </summary>
        public bool Equals(ItemTaxCodeCacheObject p)
        {
            if (((object)p) == null)
            {
                return false;
            }


            return (_ItemTaxCodeId == p._ItemTaxCodeId);
        }
        #endregion
        #endregion
        #region Construction
        #region Default Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public ItemTaxCodeCacheObject()
        {
        }
        #endregion
        #region Static Creation Methods
        /// <summary>
        /// Returns an ItemTaxCodeCacheObject based on the parameter ItemTaxCode.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static ItemTaxCodeCacheObject GetItemTaxCodeCacheObject(ItemTaxCode o)
        {

            // Copies each field from the ItemTaxCode; a null argument throws
            // NullReferenceException on the first property read.
            ItemTaxCodeCacheObject obj = new ItemTaxCodeCacheObject();
            obj._ItemTaxCodeId = o.ItemTaxCodeId;
            obj._Name = o.Name;
            obj._Code = o.Code;
            obj._Tax1Applicable = o.Tax1Applicable;
            obj._Tax2Applicable = o.Tax2Applicable;
            obj._IsActive = o.IsActive;

            return obj;
        }
        #endregion
        #region Private Constructors
        #region GetLookupObject
        /// <summary>
        /// returns the base lookup object with the minimum properties set
        /// </summary>
        /// <param name="dr"></param>
        internal ItemTaxCodeCacheObject(NullableDataReader dr)
        {
            // Reads the reader's current row, so the caller must already have called Read; the
            // column names must match the result sets the cache list reads with this constructor.
            _ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
            _Name = dr.GetString("Name");
            _Code = dr.GetString("Code");
            _Tax1Applicable = dr.GetBoolean("Tax1Applicable");
            _Tax2Applicable = dr.GetBoolean("Tax2Applicable");
            _IsActive = dr.GetBoolean("IsActive");
        }
        #endregion
        #endregion
        #endregion


        /// <summary>
        /// Returns the same Name as the public property, so display controls and ToString show
        /// identical text.
        /// </summary>
        string IDisplayObject.Name
        {
            get { return Name; }
        }

        /// <summary>
        /// Lets a bound list with no display member show names; an unset name gives the
        /// empty-string default.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #region IDisplayObject Members


        /// <summary>
        /// This id is the value that display controls map a chosen entry back to.
        /// </summary>
        int IDisplayObject.IdObject
        {
            get { return this.ItemTaxCodeId; }
        }

        #endregion
    }
    #endregion
}
