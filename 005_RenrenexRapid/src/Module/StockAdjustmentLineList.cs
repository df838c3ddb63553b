/*
 * A collection of stock adjustment lines. It also holds a back-reference to the owning adjustment,
 * which lines use to reach its inventory cache.
 */
using System;
using Csla;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class StockAdjustmentLineList : GenStockAdjustmentLineList
    {
        #region Factory Methods

        internal static StockAdjustmentLineList
          NewStockAdjustmentLineList()
        {
            return new StockAdjustmentLineList();
        }

        /// <summary>
        /// Creates an empty list, then fills it from the open reader.
        /// </summary>
        internal static StockAdjustmentLineList
          GetStockAdjustmentLineList(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            StockAdjustmentLineList obj = new StockAdjustmentLineList();
            obj.Fetch(dr);
            return obj;
        }

        #endregion

        /// <summary>
        /// Not serialized and not undoable, so after crossing the data portal it is null until code
        /// in this assembly sets it again.
        /// </summary>
        [NonSerialized()]
        [NotUndoable()]
        private StockAdjustment _ParentStockAdjustment = null;
        public StockAdjustment ParentStockAdjustment
        {
            get { return _ParentStockAdjustment; }
            internal set { _ParentStockAdjustment = value; }
        }
    }
}
