/*
 * Holds a read-only print snapshot of one sales order return line. CopyFromSalesOrderReturnLine is
 * called by the one-argument constructor, or later by a caller after the empty one. It copies each
 * field from the source line and then calls the DoAfterCopyFromSalesOrderReturnLine hook. Money
 * amounts are turned into text through StringUtil.GetCurrencyFigureShowForeign, in the currency
 * that the overridable GetDefaultForeignCurrencyId returns. Item name and description are looked
 * up in ItemCacheListManager by ProdId on every read, and the Parent list link is the only state
 * not taken from the source.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Print copy of a sales order return line.
    /// </summary>
    [Serializable()]
    public class GenPrintSalesOrderReturnLine : ReadOnlyBase<PrintSalesOrderReturnLine>
    {
        /// <summary>
        /// Null after either constructor and after a copy; only the Parent setter ever assigns it.
        /// </summary>
        private PrintSalesOrderReturnLineList _Parent;
        protected int _SalesOrderReturnLineId;
        /// <summary>
        /// Starts as a fresh eight-byte array, so an object built with the empty constructor never
        /// has a null timestamp; a copy replaces it with whatever array the source's Timestamp
        /// getter returns.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _LineNum;
        protected int _Version;
        protected int _SalesOrderId;
        protected string _Description = String.Empty;
        protected decimal _Quantity;
        protected decimal _UnitPrice;
        protected decimal _Discount;
        protected bool _DiscountIsPercent;
        protected decimal _SubTotal;
        protected int _ItemTaxCodeId;
        protected string _QuantityUom = String.Empty;
        /// <summary>
        /// Nullable and readable only through the protected QuantityDisplay property, so it is
        /// carried over from the source but hidden from outside callers.
        /// </summary>
        protected decimal? _QuantityDisplay;
        protected int _ProdId;

        #region private and protected methods

        /// <summary>
        /// Copies values from a source object.
        /// </summary>
        public virtual void CopyFromSalesOrderReturnLine(SalesOrderReturnLine o)
        {
            this._SalesOrderReturnLineId = o.SalesOrderReturnLineId;
            this._Timestamp = o.Timestamp;
            this._LineNum = o.LineNum;
            this._Version = o.Version;
            this._SalesOrderId = o.SalesOrderId;
            this._Description = o.Description;
            this._Quantity = o.Quantity;
            this._UnitPrice = o.UnitPrice;
            this._Discount = o.Discount;
            this._DiscountIsPercent = o.DiscountIsPercent;
            this._SubTotal = o.SubTotal;
            this._ItemTaxCodeId = o.ItemTaxCodeId;
            this._QuantityUom = o.QuantityUom;
            this._QuantityDisplay = o.QuantityDisplay;
            this._ProdId = o.ProdId;
            // The hook runs last, so an override sees every field above already filled from o, and
            // any value it assigns replaces the copied one.
            this.DoAfterCopyFromSalesOrderReturnLine(o);
        }

        /// <summary>
        /// Override in PrintSalesOrderReturnLine to copy other necessary fields.
        /// </summary>
        public virtual void DoAfterCopyFromSalesOrderReturnLine(SalesOrderReturnLine o)
        {
        }

        /// <summary>
        /// Every money string passes this value to the formatter. It is null here, so those
        /// strings use no foreign currency until a subclass overrides it.
        /// </summary>
        protected virtual Nullable<int> GetDefaultForeignCurrencyId()
        {
            return null;
        }

        #endregion

        #region constructors

        public GenPrintSalesOrderReturnLine(SalesOrderReturnLine o)
        {
            // This virtual call happens inside the base constructor, so a subclass override of the
            // hook runs before the subclass constructor body has executed.
            this.CopyFromSalesOrderReturnLine(o);
        }

        /// <summary>
        /// Leaves every field at its initializer: empty strings, zero numbers, a null
        /// QuantityDisplay and a null Parent.
        /// </summary>
        public GenPrintSalesOrderReturnLine()
        {
        }

        #endregion

        #region getter setter

        /// <summary>
        /// Not copied from the source. Whoever builds the list must set it.
        /// </summary>
        public PrintSalesOrderReturnLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public virtual int SalesOrderReturnLineId
        {
            get { return _SalesOrderReturnLineId; }
            set { _SalesOrderReturnLineId = value; }
        }

        /// <summary>
        /// Gives the CSLA base class the line id as the value that identifies this object; it is
        /// zero until a source has been copied.
        /// </summary>
        protected override object GetIdValue()
        {
            return _SalesOrderReturnLineId;
        }

        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        public virtual int LineNum
        {
            get { return _LineNum; }
            set { _LineNum = value; }
        }

        public virtual int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public virtual int SalesOrderId
        {
            get { return _SalesOrderId; }
            set { _SalesOrderId = value; }
        }

        public virtual string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public virtual decimal Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        public virtual decimal UnitPrice
        {
            get { return _UnitPrice; }
            set { _UnitPrice = value; }
        }

        public virtual string StrUnitPrice
        {
            // Built on each read from the stored amount, so setting UnitPrice changes the next
            // string returned.
            get { return StringUtil.GetCurrencyFigureShowForeign(this.GetDefaultForeignCurrencyId(), _UnitPrice); }
        }

        public virtual decimal Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }

        public virtual string StrDiscount
        {
            // Always formatted as a currency figure, whatever DiscountIsPercent holds; to print a
            // percentage a caller must read Discount and DiscountIsPercent itself.
            get { return StringUtil.GetCurrencyFigureShowForeign(this.GetDefaultForeignCurrencyId(), _Discount); }
        }

        public virtual bool DiscountIsPercent
        {
            get { return _DiscountIsPercent; }
            set { _DiscountIsPercent = value; }
        }

        public virtual decimal SubTotal
        {
            // Holds the value copied from the source; nothing here recomputes it from Quantity,
            // UnitPrice and Discount.
            get { return _SubTotal; }
            set { _SubTotal = value; }
        }

        public virtual string StrSubTotal
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(this.GetDefaultForeignCurrencyId(), _SubTotal); }
        }

        public virtual int ItemTaxCodeId
        {
            get { return _ItemTaxCodeId; }
            set { _ItemTaxCodeId = value; }
        }

        public virtual string QuantityUom
        {
            get { return _QuantityUom; }
            set { _QuantityUom = value; }
        }

        protected virtual decimal? QuantityDisplay
        {
            get { return _QuantityDisplay; }
            set { _QuantityDisplay = value; }
        }

        public virtual int ProdId
        {
            get { return _ProdId; }
            set { _ProdId = value; }
        }

        public string ItemName
        {
            // Not stored on the line: each read asks the cache for the name of the current ProdId,
            // so it follows later changes to ProdId or to the cache.
            get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
        }

        public virtual string ItemDescription
        {
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }

        #endregion
    }
}
