/*
 * A put-line collection that keeps a back-link to its WorkOrder and asks that order to update its
 * status on every list change. Lines reach the order through ParentWorkOrder, so it must be set
 * before their Quantity or ProdId setters run. New lists start empty, and fetched lists are filled
 * by the base Fetch before any parent exists.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class WorkOrderPutLineList : GenWorkOrderPutLineList
    {
        /// <summary>
        /// Not serialized and not tracked by undo, so after deserialization the link is null until
        /// it is reassigned.
        /// </summary>
        [NonSerialized, NotUndoable]
        WorkOrder _ParentWorkOrder;


        #region Factory Methods

        ///<summary>
        /// Creates a new instance of this type
        /// </summary>
        internal static WorkOrderPutLineList
            NewWorkOrderPutLineList()
        {
            return new WorkOrderPutLineList();
        }

        ///<summary>
        /// Re-creates an instance from NullableDataReader data
        /// </summary>
        internal static WorkOrderPutLineList
            GetWorkOrderPutLineList(NullableDataReader dr)
        {
            WorkOrderPutLineList obj =
                new WorkOrderPutLineList();
            obj.Fetch(dr);
            return obj;
        }


        #endregion

        public WorkOrder ParentWorkOrder
        {
            get { return _ParentWorkOrder; }
            internal set { _ParentWorkOrder = value; }
        }

        public WorkOrderPutLineList()
        {



        }


        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            // A null parent, as during Fetch, skips the status update silently.
            if (ParentWorkOrder != null)
            {
                ParentWorkOrder.UpdateOrderStatus();
            }
        }
    }

}
