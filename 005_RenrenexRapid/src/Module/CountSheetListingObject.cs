namespace Renrenex.Rapid.Module
{
    using System;
    using System.Data.SqlClient;
    using Csla;
    using Csla.Data;
    using Renrenex.Rapid.Base;

    /// <summary>
    /// CountSheetListingObject (read only object).
    /// </summary>
    [Serializable()]
    public class CountSheetListingObject : GenCountSheetListingObject
    {
        /// <summary>
        /// Translates the numeric status into its display text each time it is read.
        /// </summary>
        public string StatusName { get { return EnumCountSheetStatus.GetDisplayText(this.Status); } }

        #region Constructors

        public CountSheetListingObject(CountSheet o) : base(o) { }

        /// <summary>
        /// Can be used in creating new records.
        /// </summary>
        public CountSheetListingObject() { /* require use of factory method */ }

        #endregion

        #region Data Access - Fetch

        /// <summary>
        /// All fields are read by the base constructor through ReadObject.
        /// </summary>
        internal CountSheetListingObject(NullableDataReader dr) : base(dr) {/* Do nothing */ }

        #endregion
    }
}
