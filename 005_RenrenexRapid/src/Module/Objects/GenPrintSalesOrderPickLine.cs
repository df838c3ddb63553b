/*
 * Holds a read-only print snapshot of one sales order pick line, including where the goods are
 * picked from (LocationId and Sublocation) and whether they have shipped. Building it from a
 * SalesOrderPickLine runs CopyFromSalesOrderPickLine, which fills each field and then calls
 * DoAfterCopyFromSalesOrderPickLine so a subclass can copy more. Item name and description are
 * looked up in the shared item cache by ProdId on every read rather than stored.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Print copy of a sales order pick line.
    /// </summary>
    [Serializable()]
    public class GenPrintSalesOrderPickLine : ReadOnlyBase<PrintSalesOrderPickLine>
    {
        private PrintSalesOrderPickLineList _Parent;
        protected int _SalesOrderPickLineId;
        /// <summary>
        /// An eight-byte array that stays only when the parameterless constructor is used. Copying
        /// replaces it with the source's Timestamp.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _LineNum;
        protected int _Version;
        protected int _SalesOrderId;
        protected string _Description = String.Empty;
        protected decimal _Quantity;
        protected int _LocationId;
        protected string _Sublocation = String.Empty;
        protected bool _IsShipped;
        protected string _QuantityUom = String.Empty;
        /// <summary>
        /// Nullable and exposed only through a protected property, so only subclasses can read the
        /// copied value.
        /// </summary>
        protected decimal? _QuantityDisplay;
        protected int _ProdId;

        #region private and protected methods

        /// <summary>
        /// Copies values from a source object.
        /// </summary>
        public virtual void CopyFromSalesOrderPickLine(SalesOrderPickLine o)
        {
            // If o is null, the read here throws NullReferenceException before anything is
            // assigned.
            this._SalesOrderPickLineId = o.SalesOrderPickLineId;
            this._Timestamp = o.Timestamp;
            this._LineNum = o.LineNum;
            this._Version = o.Version;
            this._SalesOrderId = o.SalesOrderId;
            this._Description = o.Description;
            this._Quantity = o.Quantity;
            // Copied as an id only. No location details are resolved on this object.
            this._LocationId = o.LocationId;
            // A null Sublocation from the source replaces the empty-string default with null.
            this._Sublocation = o.Sublocation;
            this._IsShipped = o.IsShipped;
            this._QuantityUom = o.QuantityUom;
            this._QuantityDisplay = o.QuantityDisplay;
            this._ProdId = o.ProdId;
            // Placed after every base assignment, so an override works on a fully copied line.
            this.DoAfterCopyFromSalesOrderPickLine(o);
        }

        /// <summary>
        /// Override in PrintSalesOrderPickLine to copy other necessary fields.
        /// </summary>
        public virtual void DoAfterCopyFromSalesOrderPickLine(SalesOrderPickLine o)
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

        public GenPrintSalesOrderPickLine(SalesOrderPickLine o)
        {
            // Both the copy and its hook are virtual, so an override in a subclass runs here,
            // ahead of the subclass's own constructor body.
            this.CopyFromSalesOrderPickLine(o);
        }

        public GenPrintSalesOrderPickLine()
        {
        }

        #endregion

        #region getter setter

        /// <summary>
        /// Not copied from the source. Whoever builds the list must set it.
        /// </summary>
        public PrintSalesOrderPickLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public virtual int SalesOrderPickLineId
        {
            get { return _SalesOrderPickLineId; }
            set { _SalesOrderPickLineId = value; }
        }

        /// <summary>
        /// Identity reported to CSLA. It is 0 for a line created without a source until
        /// SalesOrderPickLineId is assigned.
        /// </summary>
        protected override object GetIdValue()
        {
            return _SalesOrderPickLineId;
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

        public virtual int LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }

        public virtual string Sublocation
        {
            get { return _Sublocation; }
            set { _Sublocation = value; }
        }

        public virtual bool IsShipped
        {
            get { return _IsShipped; }
            set { _IsShipped = value; }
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
            // Resolved through the item cache on each read, never held, so ProdId 0 from an
            // uncopied line is passed straight to the lookup.
            get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
        }

        public virtual string ItemDescription
        {
            // A virtual counterpart to ItemName that also asks the item cache by ProdId on every
            // access.
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }

        #endregion
    }
}
