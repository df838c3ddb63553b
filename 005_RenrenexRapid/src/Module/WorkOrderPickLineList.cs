/*
 * A pick-line collection that holds a link to its owning WorkOrder and asks that order to
 * recompute its status whenever the list changes. Factories create either an empty list or one
 * filled from a data reader through the base Fetch. The parent link is set by internal code and is
 * not serialized. It must therefore be set again after deserialization for status updates to
 * resume.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class WorkOrderPickLineList : GenWorkOrderPickLineList
    {
        /// <summary>
        /// NonSerialized drops the back-reference when the list is serialized, and NotUndoable
        /// keeps it out of CSLA undo snapshots.
        /// </summary>
        [NonSerialized, NotUndoable]
        WorkOrder _ParentWorkOrder;


        #region Factory Methods

        ///<summary>
        /// Creates a new instance of this type
        /// </summary>
        internal static WorkOrderPickLineList
            NewWorkOrderPickLineList()
        {
            return new WorkOrderPickLineList();
        }

        ///<summary>
        /// Re-creates an instance from NullableDataReader data
        /// </summary>
        internal static WorkOrderPickLineList
            GetWorkOrderPickLineList(NullableDataReader dr)
        {
            WorkOrderPickLineList obj =
                new WorkOrderPickLineList();
            obj.Fetch(dr);
            return obj;
        }


        #endregion

        public WorkOrder ParentWorkOrder
        {
            get { return _ParentWorkOrder; }
            internal set { _ParentWorkOrder = value; }
        }

        public WorkOrderPickLineList()
        {



        }


        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // Base handling runs first, so the list is already in its new state when the order
            // recalculates. With no parent set, as during the factory's Fetch, no update happens.
            base.OnListChanged(e);
            if (ParentWorkOrder != null)
            {
                ParentWorkOrder.UpdateOrderStatus();
            }
        }
    }

}
