/*
 * Holds a purchase order's unstock lines, created empty or filled from a data reader. It carries
 * the back reference to the owning order that each line uses for defaults, costs and validation.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module {
    /// <summary>
	/// PurchaseOrderUnstockLineList
	/// </summary>
	[System.Serializable()]
	public class PurchaseOrderUnstockLineList : GenPurchaseOrderUnstockLineList {
        /// <summary>
        /// Left out of serialization and undo snapshots, so it is null after deserialization until
        /// it is set again.
        /// </summary>
        [NonSerialized]
        [NotUndoable]
        private PurchaseOrder _ParentPurchaseOrder;

        internal static PurchaseOrderUnstockLineList NewPurchaseOrderUnstockLineList() {
            return new PurchaseOrderUnstockLineList();
        }

        internal static PurchaseOrderUnstockLineList GetPurchaseOrderUnstockLineList(Base.NullableDataReader dr) {
            var list = new PurchaseOrderUnstockLineList();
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

        public PurchaseOrderUnstockLineList() { 
            // Default parameterless constructor
        }
    }

}
