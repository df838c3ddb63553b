/*
 * Holds a purchase order's return lines, created empty or loaded from a data reader. It keeps a
 * back reference to the owning order, which the lines use for defaults, totals and validation, and
 * any change to the list makes that order refresh its status.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module {
    /// <summary>
    /// PurchaseOrderReturnLineList
    /// </summary>
    [System.Serializable()]
    public class PurchaseOrderReturnLineList : GenPurchaseOrderReturnLineList {

        /// <summary>
        /// Skipped by serialization and by undo snapshots, so it is null after deserialization
        /// until it is assigned again.
        /// </summary>
        [NonSerialized]
        [NotUndoable]
        private PurchaseOrder _ParentPurchaseOrder;

        internal static PurchaseOrderReturnLineList NewPurchaseOrderReturnLineList() {
            return new PurchaseOrderReturnLineList();
        }

        internal static PurchaseOrderReturnLineList GetPurchaseOrderReturnLineList(Base.NullableDataReader dr) {
            var list = new PurchaseOrderReturnLineList();
            list.Fetch(dr);
            return list;
        }

        public PurchaseOrder ParentPurchaseOrder {
            get {
                return this._ParentPurchaseOrder;
            }
            internal set {
                this._ParentPurchaseOrder = value;
            }
        }

        internal PurchaseOrderReturnLineList() {
        }

        /// <summary>
        /// The base event is raised first; the status refresh is skipped while no order is
        /// attached.
        /// </summary>
        protected override void OnListChanged(System.ComponentModel.ListChangedEventArgs e) {
            base.OnListChanged(e);
            if (ParentPurchaseOrder != null) {
                ParentPurchaseOrder.UpdateOrderStatus();
            }
        }

    }
}
