/*
 * A collection of stock transfer lines with a back-reference to the owning transfer.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class StockTransferLineList : GenStockTransferLineList
    {
        #region Factory Methods

        internal static StockTransferLineList
          NewStockTransferLineList()
        {
            return new StockTransferLineList();
        }

        internal static StockTransferLineList
          GetStockTransferLineList(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            StockTransferLineList obj = new StockTransferLineList();
            obj.Fetch(dr);
            return obj;
        }

        #endregion

        /// <summary>
        /// Not serialized and not undoable, so it is null on a copy that crossed the data portal.
        /// Only code in this assembly can set it.
        /// </summary>
        [NonSerialized()]
        [NotUndoable()]
        private StockTransfer _ParentStockTransfer = null;
        public StockTransfer ParentStockTransfer
        {
            get { return _ParentStockTransfer; }
            internal set { _ParentStockTransfer = value; }
        }
    }
}
