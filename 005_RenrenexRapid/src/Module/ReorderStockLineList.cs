/*
 * Holds the lines of a reorder worksheet, created empty or filled from a data reader, with a back
 * reference to the owning ReorderStock.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module {
    /// <summary>
	/// ReorderStockLineList
	/// </summary>
	[System.Serializable()]
	public class ReorderStockLineList : GenReorderStockLineList {
        /// <summary>
        /// Not serialized and not undoable, so it is null after deserialization until it is set
        /// again.
        /// </summary>
        [NonSerialized]
        [NotUndoable]
        private ReorderStock _ParentReorderStock;

        internal static ReorderStockLineList NewReorderStockLineList() {
            return new ReorderStockLineList();
        }

        internal static ReorderStockLineList GetReorderStockLineList(Renrenex.Rapid.Base.NullableDataReader dr) {
            var list = new ReorderStockLineList();
            list.Fetch(dr);
            return list;
        }

        public ReorderStock ParentReorderStock {
            get {
                return this._ParentReorderStock;
            }
            internal set {
                this._ParentReorderStock = value;
            }
        }

        /// <summary>
        /// Internal, so code outside the assembly cannot construct a list directly and goes through
        /// the factory methods.
        /// </summary>
        internal ReorderStockLineList() {
        }

    }
}
