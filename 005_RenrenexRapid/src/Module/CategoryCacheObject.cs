/*
 * Read-only snapshot of one category row, filled from a data reader or copied from a Category.
 * Identity rests on CategoryId alone: the id value, the hash code and both Equals overloads use
 * it, so CategoryCacheList treats two snapshots of the same category as equal. For display, it
 * exposes Name and CategoryId through IDisplayObject and ToString.
 */
using System;
using System.Text;
using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CategoryCacheObject : ReadOnlyBase<CategoryCacheObject>, IDisplayObject
    {
        #region State

        protected int _CategoryId;

        /// <summary>
        /// Preallocated 8-byte buffer that the reader constructor fills in place, matching the size
        /// of a SQL Server rowversion.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        /// <summary>
        /// Null for a top-level category.
        /// </summary>
        protected int? _ParentCategoryId;        
        protected string _Name = String.Empty;
       
        protected bool _IsActive;

        #endregion

        #region Properties

        public int CategoryId
        {
            get { return _CategoryId; }
            set { _CategoryId = value; }
        }

        public byte[] Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        public int? ParentCategoryId
        {
            get { return _ParentCategoryId; }
            set { _ParentCategoryId = value; }
        }        

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        #endregion // properties

        #region Overrides for efficiency

        protected override object GetIdValue()
        {
            return _CategoryId;
        }

        public override int GetHashCode()
        {
            // Simple implementation of the GetHashCode that will not cause the
            // entire entity to be loaded into memory
            return _CategoryId;
        }

        /// <summary>
        /// Equal only to another CategoryCacheObject with the same id; name, parent, flag and
        /// timestamp are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            CategoryCacheObject catstub = obj as CategoryCacheObject;
            if (catstub == null)
                return false;
            else
                return this._CategoryId == catstub._CategoryId;
        }

        public bool Equals(CategoryCacheObject p)
        {
            if (p == null)
                return false;

            return this._CategoryId == p._CategoryId;
        }
        #endregion // overrides for efficiency

        #region Constructors

        public CategoryCacheObject()
        {
        }

        // Create a copy of the passed in GenCategory
        public static CategoryCacheObject GetCategoryCacheObject(Category o)
        {
            CategoryCacheObject retObj = new CategoryCacheObject();
            retObj._CategoryId = o.CategoryId;
            retObj._Timestamp = o.Timestamp;
            retObj._ParentCategoryId = o.ParentCategoryId;
            retObj._Name = o.Name;
            retObj._IsActive = o.IsActive;

            return retObj;
        }

        // internal constructor to fill an object from a data reader
        internal CategoryCacheObject(NullableDataReader dr)
        {
            _CategoryId = dr.GetInt32("CategoryId");
            // Copies 8 bytes of the Timestamp column into the preallocated buffer.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            // A database NULL becomes a null parent, making this a top-level category in the
            // trees.
            _ParentCategoryId = dr.GetNullableInt32("ParentCategoryId");
            _Name = dr.GetString("Name");
            _IsActive = dr.GetBoolean("IsActive");
        }

        #endregion // constructors

        #region IDisplayObject Members

        string IDisplayObject.Name
        {
            get { return this.Name; }
        }

        public override string ToString()
        {
            return Name;
        }

        int IDisplayObject.IdObject
        {
            get { return this.CategoryId; }
        }

        #endregion
    }
}
