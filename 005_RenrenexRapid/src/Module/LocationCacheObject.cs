/*
 * Holds one location record as a read-only snapshot for caching: id, name, active flag and
 * special-record flag. An instance is built from the current row of a data reader, which is how
 * LocationCacheList's PopulateCollection makes one per row, or by copying a Location. Identity
 * rests on LocationId alone, and that drives both the Contains check in
 * LocationCacheList.MergeLists and its CacheLookup dictionary. Display code sees it through
 * IDisplayObject as an id and a name.
 */
using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    #region LocationCacheObject
    /// <summary>
    /// It represents a single record in the Location
    /// table. This is used when caching all the objects in the table.
    /// </summary>
    [Serializable()]
    public class LocationCacheObject : ReadOnlyBase<LocationCacheObject>, IDisplayObject
    {
        #region Properties
        #region LocationId
        /// <summary>
        /// This field has no initializer, so an object made with the default constructor has id 0,
        /// the same id the display data source uses for its default entry.
        /// </summary>
        protected int _LocationId;

        public int LocationId
        {
            get
            {
                return _LocationId;
            }
            set
            {
                _LocationId = value;
            }
        }
        #endregion
        #region Name
        protected string _Name = String.Empty;

        /// <summary>
        /// The name of the aisle, rack or drawer.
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
        #region IsSpecialRecord
        /// <summary>
        /// Copied from the Location or from the IsSpecialRecord column; nothing in this class reads
        /// it.
        /// </summary>
        protected bool _IsSpecialRecord = false;

        public bool IsSpecialRecord
        {
            get
            {
                return _IsSpecialRecord;
            }
            set
            {
                _IsSpecialRecord = value;
            }
        }
        #endregion
        #endregion
        #region Overriden Methods
        #region GetIdValue
        protected override object GetIdValue()
        {
            return _LocationId;
        }
        #endregion
        #region GetHashCode
        /// <summary>
        /// Returns the id itself, keeping the hash consistent with the id-only Equals below.
        /// </summary>
        public override int GetHashCode()
        {
            return _LocationId;
        }
        #endregion
        #region Equals
        /// <summary>
        /// Null and any other type give false through the as-cast; otherwise only the ids are
        /// compared, so a renamed location still equals its older cached copy.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LocationCacheObject p = obj as LocationCacheObject;
            if (((object)p) == null)
            {
                return false;
            }


            return (_LocationId == p._LocationId);
        }

        /// <summary>
        /// Typed overload with the same id-only rule, chosen when the argument's static type is
        /// LocationCacheObject.
        /// </summary>
        public bool Equals(LocationCacheObject p)
        {
            if (((object)p) == null)
            {
                return false;
            }


            return (_LocationId == p._LocationId);
        }
        #endregion
        #endregion
        #region Construction
        #region Default Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public LocationCacheObject()
        {
        }
        #endregion
        #region Static Creation Methods
        /// <summary>
        /// Returns an LocationCacheObject based on the parameter Location.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static LocationCacheObject GetLocationCacheObject(Location o)
        {

            // Copies the four fields from the Location; a null argument throws on the first
            // property read.
            LocationCacheObject obj = new LocationCacheObject();
            obj._LocationId = o.LocationId;
            obj._Name = o.Name;
            obj._IsActive = o.IsActive;
            obj._IsSpecialRecord = o.IsSpecialRecord;

            return obj;
        }
        #endregion
        #region Private Constructors
        #region GetLookupObject
        /// <summary>
        /// returns the base lookup object with the minimum properties set
        /// </summary>
        /// <param name="dr"></param>
        internal LocationCacheObject(NullableDataReader dr)
        {
            // Reads the reader's current row, so the caller must have called Read first; the
            // column names must match the cache stored procedures' result sets.
            _LocationId = dr.GetInt32("LocationId");
            _Name = dr.GetString("Name");
            _IsActive = dr.GetBoolean("IsActive");
            _IsSpecialRecord = dr.GetBoolean("IsSpecialRecord");
        }
        #endregion
        #endregion
        #endregion
        
        
        string IDisplayObject.Name
        {
            get { return Name; }
        }

        /// <summary>
        /// Returns Name, so bound controls without a display member show the location name, or the
        /// empty string by default.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #region IDisplayObject Members


        /// <summary>
        /// This id is the value display controls map a chosen entry back to.
        /// </summary>
        int IDisplayObject.IdObject
        {
            get { return this.LocationId; }
        }

        #endregion
    }
    #endregion
}
