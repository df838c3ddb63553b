/*
 * Holds a read-only print copy of one sales order ship line. The constructor that takes a
 * SalesOrderShipLine fills every field through CopyFromSalesOrderShipLine, which then calls
 * DoAfterCopyFromSalesOrderShipLine so a subclass can copy more, while the parameterless
 * constructor leaves the defaults. Parent links the copy to the PrintSalesOrderShipLineList that
 * holds it, and the ship line id doubles as the identity given to the base class.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Print copy of a sales order ship line.
    /// </summary>
    [Serializable()]
    public class GenPrintSalesOrderShipLine : ReadOnlyBase<PrintSalesOrderShipLine>
    {
        private PrintSalesOrderShipLineList _Parent;
        protected int _SalesOrderShipLineId;
        /// <summary>
        /// Starts as an 8-byte array, which CopyFromSalesOrderShipLine replaces with whatever the
        /// source's Timestamp returns.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _LineNum;
        protected int _Version;
        protected int _SalesOrderId;
        protected SmartDate? _ShippedDate;
        protected bool _IsShipped;

        #region private and protected methods

        /// <summary>
        /// Copies values from a source object.
        /// </summary>
        public virtual void CopyFromSalesOrderShipLine(SalesOrderShipLine o)
        {
            this._SalesOrderShipLineId = o.SalesOrderShipLineId;
            this._Timestamp = o.Timestamp;
            this._LineNum = o.LineNum;
            this._Version = o.Version;
            this._SalesOrderId = o.SalesOrderId;
            this._ShippedDate = o.ShippedDate;
            this._IsShipped = o.IsShipped;
            // The hook runs last, so an override already sees every field above set from the
            // source.
            this.DoAfterCopyFromSalesOrderShipLine(o);
        }

        /// <summary>
        /// Override in PrintSalesOrderShipLine to copy other necessary fields.
        /// </summary>
        public virtual void DoAfterCopyFromSalesOrderShipLine(SalesOrderShipLine o)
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

        public GenPrintSalesOrderShipLine(SalesOrderShipLine o)
        {
            // The copy runs inside the base constructor, so an overriding hook executes before the
            // subclass's own constructor body has run.
            this.CopyFromSalesOrderShipLine(o);
        }

        public GenPrintSalesOrderShipLine()
        {
        }

        #endregion

        #region getter setter

        public PrintSalesOrderShipLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public virtual int SalesOrderShipLineId
        {
            get { return _SalesOrderShipLineId; }
            set { _SalesOrderShipLineId = value; }
        }

        protected override object GetIdValue()
        {
            // The base class is given the ship line's id, not anything of the print copy's own, as
            // this object's identity.
            return _SalesOrderShipLineId;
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

        /// <summary>
        /// Kept protected, so callers read the date only as text through StrShippedDate.
        /// </summary>
        protected virtual SmartDate? ShippedDate
        {
            get { return _ShippedDate; }
            set { _ShippedDate = value; }
        }

        public virtual string StrShippedDate
        {
            // Formatted on every read rather than stored, so a change to the date shows at once.
            get { return StringUtil.GetFormattedDate(_ShippedDate); }
        }

        public virtual bool IsShipped
        {
            get { return _IsShipped; }
            set { _IsShipped = value; }
        }

        #endregion
    }
}
