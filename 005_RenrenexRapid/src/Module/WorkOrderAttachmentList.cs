/*
 * Collection of attachments for one work order. It is created either empty or filled from a reader
 * through the base Fetch.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Security;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class WorkOrderAttachmentList : GenWorkOrderAttachmentList
    {
        #region Factory Methods

        /// <summary>
        /// Back reference to the owning WorkOrder, set only by internal code. It is not serialized
        /// and is excluded from undo, so it is null after deserialization until it is assigned
        /// again.
        /// </summary>
        [field: NonSerialized, NotUndoable()]
        private WorkOrder _ParentWorkOrder;

        internal static WorkOrderAttachmentList NewWorkOrderAttachmentList()
        {
            return new WorkOrderAttachmentList();
        }

        internal static WorkOrderAttachmentList GetWorkOrderAttachmentList(NullableDataReader dr)
        {
            WorkOrderAttachmentList list = new WorkOrderAttachmentList();
            list.Fetch(dr);
            return list;
        }

        public WorkOrder ParentWorkOrder
        {
            get { return _ParentWorkOrder; }
            internal set { _ParentWorkOrder = value; }
        }

        public WorkOrderAttachmentList()
        {

        }

        #endregion
    }
}
