/*
 * Holds a read-only print snapshot of one work order put-away line, including the location id and
 * sublocation text the items go to. CopyFromWorkOrderPutLine is called by the one-argument
 * constructor, or later by a caller after the empty one. It copies each field from the source line
 * and then calls the DoAfterCopyFromWorkOrderPutLine hook. Item name and description are looked up
 * in ItemCacheListManager by ProdId on every read, and the Parent link to the owning list is set
 * on its own.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Print copy of a work order put-away line.
    /// </summary>
    [Serializable()]
    public class GenPrintWorkOrderPutLine : ReadOnlyBase<PrintWorkOrderPutLine>
    {
        /// <summary>
        /// Null after either constructor and after a copy; only the Parent setter ever assigns it.
        /// </summary>
        private PrintWorkOrderPutLineList _Parent;
        protected int _WorkOrderPutLineId;
        /// <summary>
        /// Starts as a fresh eight-byte array so it is never null before a copy; the copy replaces
        /// it with whatever array the source's getter returns.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _Version;
        protected int _WorkOrderId;
        protected string _Description = String.Empty;
        protected decimal _Quantity;
        protected string _QuantityUom = String.Empty;
        protected decimal? _QuantityDisplay;
        /// <summary>
        /// A plain int, so every put-away line holds a location id, unlike the nullable location on
        /// the work order header.
        /// </summary>
        protected int _LocationId;
        /// <summary>
        /// Starts empty for an object built with the empty constructor; a copy takes the source
        /// text as it is.
        /// </summary>
        protected string _Sublocation = String.Empty;
        protected int _ProdId;

        #region private and protected methods

        /// <summary>
        /// Copies values from a source object.
        /// </summary>
        public virtual void CopyFromWorkOrderPutLine(WorkOrderPutLine o)
        {
            this._WorkOrderPutLineId = o.WorkOrderPutLineId;
            this._Timestamp = o.Timestamp;
            this._Version = o.Version;
            this._WorkOrderId = o.WorkOrderId;
            this._Description = o.Description;
            this._Quantity = o.Quantity;
            this._QuantityUom = o.QuantityUom;
            this._QuantityDisplay = o.QuantityDisplay;
            this._LocationId = o.LocationId;
            this._Sublocation = o.Sublocation;
            this._ProdId = o.ProdId;
            // The hook runs last, so an override sees every field above already filled from o, and
            // any value it assigns replaces the copied one.
            this.DoAfterCopyFromWorkOrderPutLine(o);
        }

        /// <summary>
        /// Override in PrintWorkOrderPutLine to copy other necessary fields.
        /// </summary>
        public virtual void DoAfterCopyFromWorkOrderPutLine(WorkOrderPutLine o)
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

        public GenPrintWorkOrderPutLine(WorkOrderPutLine o)
        {
            // This virtual call happens inside the base constructor, so a subclass override of the
            // hook runs before the subclass constructor body has executed.
            this.CopyFromWorkOrderPutLine(o);
        }

        public GenPrintWorkOrderPutLine()
        {
        }

        #endregion

        #region getter setter

        /// <summary>
        /// Not copied from the source. Whoever builds the list must set it.
        /// </summary>
        public PrintWorkOrderPutLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public virtual int WorkOrderPutLineId
        {
            get { return _WorkOrderPutLineId; }
            set { _WorkOrderPutLineId = value; }
        }

        protected override object GetIdValue()
        {
            // Gives the CSLA base class the put-away line id as the value that identifies this
            // object; it is zero until a source has been copied.
            return _WorkOrderPutLineId;
        }

        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        public virtual int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public virtual int WorkOrderId
        {
            get { return _WorkOrderId; }
            set { _WorkOrderId = value; }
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

        public virtual string QuantityUom
        {
            get { return _QuantityUom; }
            set { _QuantityUom = value; }
        }

        /// <summary>
        /// Protected, so the copied display quantity is open to subclasses only, while Quantity and
        /// QuantityUom are public.
        /// </summary>
        protected virtual decimal? QuantityDisplay
        {
            get { return _QuantityDisplay; }
            set { _QuantityDisplay = value; }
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
