/*
 * Holds an order's lines and keeps a back-reference to the order, which PurchaseOrderLine members
 * reach through their Parent. After the base class raises a list change, the order is asked to
 * update its status.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.ComponentModel;

using Csla;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class PurchaseOrderLineList : GenPurchaseOrderLineList
    {
        /// <summary>
        /// NonSerialized and NotUndoable, so the reference is lost after serialization and must be
        /// set again internally.
        /// </summary>
        [NonSerialized][NotUndoable()]
        private PurchaseOrder _ParentPurchaseOrder;

        #region Factory methods

        internal static PurchaseOrderLineList NewPurchaseOrderLineList()
        {
            return new PurchaseOrderLineList();
        }

        internal static PurchaseOrderLineList GetPurchaseOrderLineList(NullableDataReader dr)
        {
            PurchaseOrderLineList aList = new PurchaseOrderLineList();
            // The parent order is not set here. Line events fired during Fetch skip the status
            // update, and the caller assigns ParentPurchaseOrder afterwards.
            aList.Fetch(dr);

            return aList;
        }
        #endregion

        #region Attributes
        public PurchaseOrder ParentPurchaseOrder
        {
            get { return this._ParentPurchaseOrder; }
            internal set { this._ParentPurchaseOrder = value; }
        }

        internal PurchaseOrderLineList() { }
        #endregion

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);

            // No status update happens while no order is attached.
            if (ParentPurchaseOrder != null)
            {
                ParentPurchaseOrder.UpdateOrderStatus();
            }
        }

    }
}
