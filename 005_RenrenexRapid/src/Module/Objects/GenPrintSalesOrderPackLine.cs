/*
 * Keeps a read-only print snapshot of one sales order pack line, carrying quantity, unit of
 * measure, container number and shipped flag. The SalesOrderPackLine constructor calls
 * CopyFromSalesOrderPackLine, which sets each field in turn and then runs the
 * DoAfterCopyFromSalesOrderPackLine hook for subclass additions. Item name and description are
 * fetched from the shared item cache by ProdId whenever they are read.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Print copy of a sales order pack line.
    /// </summary>
    [Serializable()]
    public class GenPrintSalesOrderPackLine : ReadOnlyBase<PrintSalesOrderPackLine>
    {
        private PrintSalesOrderPackLineList _Parent;
        protected int _SalesOrderPackLineId;
        /// <summary>
        /// Only lines built with the parameterless constructor keep this eight-byte array. The copy
        /// replaces it with the source's Timestamp value.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _LineNum;
        protected int _Version;
        protected int _SalesOrderId;
        protected string _Description = String.Empty;
        protected decimal _Quantity;
        protected string _ContainerNumber = String.Empty;
        protected bool _IsShipped;
        protected string _QuantityUom = String.Empty;
        /// <summary>
        /// Nullable and behind a protected property, so code outside a subclass cannot read it.
        /// </summary>
        protected decimal? _QuantityDisplay;
        protected int _ProdId;

        #region private and protected methods

        /// <summary>
        /// Copies values from a source object.
        /// </summary>
        public virtual void CopyFromSalesOrderPackLine(SalesOrderPackLine o)
        {
            // Reading from a null o throws NullReferenceException at this first step, leaving the
            // object untouched.
            this._SalesOrderPackLineId = o.SalesOrderPackLineId;
            this._Timestamp = o.Timestamp;
            this._LineNum = o.LineNum;
            this._Version = o.Version;
            this._SalesOrderId = o.SalesOrderId;
            this._Description = o.Description;
            this._Quantity = o.Quantity;
            // A null ContainerNumber on the source overwrites the empty-string default with null.
            this._ContainerNumber = o.ContainerNumber;
            // The flag is copied by value, so a later change to the source's IsShipped is not seen
            // here.
            this._IsShipped = o.IsShipped;
            this._QuantityUom = o.QuantityUom;
            this._QuantityDisplay = o.QuantityDisplay;
            this._ProdId = o.ProdId;
            // Called after all base fields are set, so an override sees a complete base copy.
            this.DoAfterCopyFromSalesOrderPackLine(o);
        }

        /// <summary>
        /// Override in PrintSalesOrderPackLine to copy other necessary fields.
        /// </summary>
        public virtual void DoAfterCopyFromSalesOrderPackLine(SalesOrderPackLine o)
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

        public GenPrintSalesOrderPackLine(SalesOrderPackLine o)
        {
            // The virtual copy and hook dispatch to any subclass override, which therefore runs
            // before the subclass constructor body.
            this.CopyFromSalesOrderPackLine(o);
        }

        public GenPrintSalesOrderPackLine()
        {
        }

        #endregion

        #region getter setter

        /// <summary>
        /// Not copied from the source. Whoever builds the list must set it.
        /// </summary>
        public PrintSalesOrderPackLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public virtual int SalesOrderPackLineId
        {
            get { return _SalesOrderPackLineId; }
            set { _SalesOrderPackLineId = value; }
        }

        /// <summary>
        /// CSLA's identity for this object. It stays 0 for a line made without a source until
        /// SalesOrderPackLineId is set.
        /// </summary>
        protected override object GetIdValue()
        {
            return _SalesOrderPackLineId;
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

        public virtual string ContainerNumber
        {
            get { return _ContainerNumber; }
            set { _ContainerNumber = value; }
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
            // Queried from the item cache on every read, so the result tracks the cache's current
            // entry for ProdId.
            get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
        }

        public virtual string ItemDescription
        {
            // Virtual, and like ItemName it performs a fresh cache lookup by ProdId each time.
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }

        #endregion
    }
}
