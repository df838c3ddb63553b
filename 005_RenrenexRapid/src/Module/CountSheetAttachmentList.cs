/*
 * Child collection of count sheet attachments. The generated base class holds the add, save and
 * clone logic. This class adds a back reference to the owning count sheet and builds lists from a
 * data reader.
 */
using System;
using Csla;
using Csla.Validation;
using System.Data.SqlClient;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class CountSheetAttachmentList : GenCountSheetAttachmentList
    {
        #region ParentCountSheet Property

        /// <summary>
        /// Neither serialized nor captured by undo, so after a serialization round trip this is
        /// null until internal code sets it again.
        /// </summary>
        [NotUndoableAttribute()]
        [NonSerialized()]
        private CountSheet _ParentCountSheet = null;
        public CountSheet ParentCountSheet
        {
            get
            {
                return _ParentCountSheet;
            }
            internal set
            {
                _ParentCountSheet = value;
            }
        }
        #endregion
        #region Business Methods

        #endregion

        #region Data Access
        #region Fetch

        internal static CountSheetAttachmentList NewCountSheetAttachmentList()
        {
            return new CountSheetAttachmentList();
        }

        /// <summary>
        /// Fetch reads every remaining row of the reader and creates one child per row.
        /// </summary>
        internal static CountSheetAttachmentList GetCountSheetAttachmentList(NullableDataReader dr)
        {
            CountSheetAttachmentList tmpCountSheetAttachmentList = new CountSheetAttachmentList();
            tmpCountSheetAttachmentList.Fetch(dr);
            return tmpCountSheetAttachmentList;
        }
        #endregion
        #endregion

        public CountSheetAttachmentList()
        {
        }
    }
}
