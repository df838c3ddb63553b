/*
 * Holds the stickies of a purchase order, created empty or filled from a data reader through
 * Fetch, together with a back reference to the owning order.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module {
    /// <summary>
    /// PurchaseOrderStickyList
    /// </summary>
    [System.Serializable()]
    public class PurchaseOrderStickyList : GenPurchaseOrderStickyList {

        /// <summary>
        /// Skipped by serialization and by undo snapshots, so it reads null after deserialization
        /// until it is assigned again.
        /// </summary>
        [NonSerialized]
        [NotUndoable]
        private PurchaseOrder _ParentPurchaseOrder;

        internal static PurchaseOrderStickyList NewPurchaseOrderStickyList() { 
            return new PurchaseOrderStickyList(); 
        }

        internal static PurchaseOrderStickyList GetPurchaseOrderStickyList(Base.NullableDataReader dr) {
            var list = new PurchaseOrderStickyList();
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

        public PurchaseOrderStickyList() { 
            // Default parameterless constructor
        }
}
}
