/*
 * A read-only listing row for one count sheet, holding its id, number, status, counter, start and
 * completion dates, remarks and row timestamp. It is filled either from a CountSheet business
 * object through CopyFromCountSheet, or from the current row of a data reader through ReadObject,
 * which reads the columns by name. The count-sheet id also serves as the Csla identity and as the
 * id the object reports as an IDisplayObject. The properties have public setters even though the
 * base class is ReadOnlyBase.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Csla;
    using Csla.Data;
    using System.Text;
    using Renrenex.Rapid.Base;

    /// <summary>
    /// GenCountSheetListingObject (read only object).<br/>
    /// This is a generated base class of <see cref="CountSheetListingObject"/> business object.
    /// </summary>
    [Serializable()]
    public class GenCountSheetListingObject : ReadOnlyBase<CountSheetListingObject>, IDisplayObject
    {
        #region Business Properties

        protected Int32 _CountSheetId;
        public virtual Int32 CountSheetId
        {
            get { return _CountSheetId; }
            set { _CountSheetId = value; }
        }
        /// <summary>
        /// Returns the count-sheet id as the identity value the Csla base uses for this object.
        /// </summary>
        protected override object GetIdValue() { return _CountSheetId; }
        #region Display value members

        /// <summary>
        /// Not used.
        /// </summary>
        string IDisplayObject.Name { get { return null; } }

        /// <summary>
        /// The id comes back boxed as an Int32, so the "as int?" conversion gives CountSheetId; the
        /// 0 fallback is used only when GetIdValue returns something that is not an int.
        /// </summary>
        int IDisplayObject.IdObject { get { return this.GetIdValue() as int? ?? 0; } }

        #endregion

        protected string _CountSheetNumber = string.Empty;
        public virtual string CountSheetNumber
        {
            get { return _CountSheetNumber; }
            set { _CountSheetNumber = value; }
        }

        protected Int32 _Status;
        public virtual Int32 Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        protected string _CountedBy = string.Empty;
        public virtual string CountedBy
        {
            get { return _CountedBy; }
            set { _CountedBy = value; }
        }

        protected SmartDate _StartedDate;
        public virtual SmartDate StartedDate
        {
            get { return _StartedDate; }
            set { _StartedDate = value; }
        }

        /// <summary>
        /// Nullable here, but ReadObject always stores a SmartDate in it, so only
        /// CopyFromCountSheet can leave it holding whatever the source object has.
        /// </summary>
        protected SmartDate? _CompletedDate;
        public virtual SmartDate? CompletedDate
        {
            get { return _CompletedDate; }
            set { _CompletedDate = value; }
        }

        protected string _Remarks = string.Empty;
        public virtual string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        /// <summary>
        /// An 8-byte buffer. ReadObject copies into this same array, whereas CopyFromCountSheet
        /// replaces the reference with the CountSheet's own array.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; } set { _Timestamp = value; }
        }

        /// <summary>
        /// Copies all eight fields, including the timestamp reference, without raising any change
        /// notification.
        /// </summary>
        public virtual void CopyFromCountSheet(CountSheet o)
        {
            _CountSheetId = o.CountSheetId;
            _CountSheetNumber = o.CountSheetNumber;
            _Status = o.Status;
            _CountedBy = o.CountedBy;
            _StartedDate = o.StartedDate;
            _CompletedDate = o.CompletedDate;
            _Remarks = o.Remarks;
            _Timestamp = o.Timestamp;
        }

        #endregion
        
        #region Constructors

        public GenCountSheetListingObject(CountSheet o)
        {
            CopyFromCountSheet(o);
        }

        /// <summary>
        /// Can be used in creating new records.
        /// </summary>
        public GenCountSheetListingObject() { /* require use of factory method */ }

        #endregion

        #region Data Access - Fetch

        internal GenCountSheetListingObject(NullableDataReader dr)
        {
            ReadObject(dr);
        }

        /// <summary>
        /// Loads a <see cref="CountSheetListingObject"/> object from the given SafeDataReader.
        /// </summary>
        /// <param name="dr">The SafeDataReader to use.</param>
        internal virtual void ReadObject(NullableDataReader dr)
        {
            #region Set object properties

            // Reads the columns by name, so the listing procedures must return CountSheetId,
            // CountSheetNumber, Status, CountedBy, StartedDate, CompletedDate, Remarks and
            // Timestamp.
            _CountSheetId = dr.GetInt32("CountSheetId");
            _CountSheetNumber = dr.GetString("CountSheetNumber");
            _Status = dr.GetInt32("Status");
            _CountedBy = dr.GetString("CountedBy");
            _StartedDate = new SmartDate(dr.GetDateTime("StartedDate"));
            _CompletedDate = new SmartDate(dr.GetDateTime("CompletedDate"));
            _Remarks = dr.GetString("Remarks");
            // Copies up to 8 bytes from the start of the Timestamp column into the existing
            // buffer.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);

            #endregion
        }
        #endregion
    }
}
