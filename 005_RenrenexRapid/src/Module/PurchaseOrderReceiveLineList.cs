/*
 * Holds a purchase order's receive lines and a back-reference to their order, which is kept out of
 * serialization and CSLA undo. Any list change, whether an added, removed or edited line, first
 * raises the normal event and then asks the order to recompute its status. The status update is
 * skipped while no order is attached.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using System.ComponentModel;


namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Logic for PurchaseOrderReceiveLineList.
    /// </summary>
    [Serializable()]
    public class PurchaseOrderReceiveLineList : GenPurchaseOrderReceiveLineList
    {
        #region Factory Methods

        internal static PurchaseOrderReceiveLineList NewPurchaseOrderReceiveLineList()
        {
            return new PurchaseOrderReceiveLineList();
        }

        internal static PurchaseOrderReceiveLineList GetPurchaseOrderReceiveLineList(NullableDataReader dr)
        {
            PurchaseOrderReceiveLineList child = new PurchaseOrderReceiveLineList();
            child.Fetch(dr);
            return child;
        }
        #endregion
        #region Parent
        /// <summary>
        /// Null after deserialization and after either factory until assembly code assigns it.
        /// </summary>
        [NonSerialized]
        [NotUndoable]
        private PurchaseOrder _ParentPurchaseOrder;

        public PurchaseOrder ParentPurchaseOrder
        {
            get { return _ParentPurchaseOrder; }
            internal set { _ParentPurchaseOrder = value; }
        }

        internal PurchaseOrderReceiveLineList()
        {
        }
        #endregion
        #region Event

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            // The base call runs first, so listeners see the change before the order's status is
            // recomputed.
            base.OnListChanged(e);

            if (ParentPurchaseOrder != null)
            {
                ParentPurchaseOrder.UpdateOrderStatus();
            }
        }
        #endregion
    }
}
