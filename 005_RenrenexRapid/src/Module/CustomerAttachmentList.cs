/*
 * CustomerAttachmentList is the concrete child list of customer attachments. It adds factory
 * methods and a back-reference to the owning Customer; everything else comes from
 * GenCustomerAttachmentList.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class CustomerAttachmentList : GenCustomerAttachmentList
    {
        /// <summary>
        /// Excluded from serialization and undo, so after deserialization it is null until the
        /// owner sets it again through the internal setter.
        /// </summary>
        [NonSerialized]
        [Csla.NotUndoable]
        private Customer _ParentCustomer;

        #region Factory Methods

        internal static CustomerAttachmentList NewCustomerAttachmentList()
        {
            return new CustomerAttachmentList();
        }

        /// <summary>
        /// Fetch clears the list and then adds one attachment per remaining row of dr, so the
        /// reader is consumed to its end.
        /// </summary>
        internal static CustomerAttachmentList GetCustomerAttachmentList(NullableDataReader dr)
        {
            CustomerAttachmentList result = new CustomerAttachmentList();
            result.Fetch(dr);
            return result;
        }

        #endregion

        #region Constructor

        public CustomerAttachmentList() { }

        #endregion

        #region Properties and Methods

        public Customer ParentCustomer
        {
            get { return _ParentCustomer; }
            internal set { _ParentCustomer = value; }
        }

        #endregion

    }

}
