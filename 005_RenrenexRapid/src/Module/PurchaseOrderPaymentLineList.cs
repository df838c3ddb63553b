/*
 * Holds a purchase order's payment lines and keeps a back-reference to the order they belong to.
 * Lists built by either factory start without that reference, so assembly code must set
 * ParentPurchaseOrder before the lines recalculate, because they dereference it.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Logic for PurchaseOrderPaymentLineList.
    /// </summary>
    [Serializable()]
    public class PurchaseOrderPaymentLineList : GenPurchaseOrderPaymentLineList
    {

        #region Factory Methods

        internal static PurchaseOrderPaymentLineList NewPurchaseOrderPaymentLineList()
        {
            return new PurchaseOrderPaymentLineList();
        }

        internal static PurchaseOrderPaymentLineList GetPurchaseOrderPaymentLineList(NullableDataReader dr)
        {
            PurchaseOrderPaymentLineList child = new PurchaseOrderPaymentLineList();
            child.Fetch(dr);
            return child;
        }
        #endregion
        #region Parent
        /// <summary>
        /// Kept out of serialization and CSLA undo snapshots, so a deserialized list has no order
        /// until one is assigned again.
        /// </summary>
        [NonSerialized]
        [NotUndoable]
        private PurchaseOrder _ParentPurchaseOrder;

        public PurchaseOrder ParentPurchaseOrder
        {
            get { return _ParentPurchaseOrder; }
            internal set { _ParentPurchaseOrder = value; }
        }

        public PurchaseOrderPaymentLineList()
        {

        }
        #endregion
    }
}
