using System;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Generic for GenPrintPurchaseOrderReceiveLine. Auto-generated on 2020-12-15 23:06:49.
    /// </summary>
    [Serializable()]
    public class GenPrintPurchaseOrderReceiveLine : ReadOnlyBase<PrintPurchaseOrderReceiveLine>
    {
        // declare private variables here
        private PrintPurchaseOrderReceiveLineList _Parent;
        /// <summary>
        /// GetIdValue reports this as the object's identity to CSLA.
        /// </summary>
        protected int _PurchaseOrderReceiveLineId;
        /// <summary>
        /// Non-null 8-byte placeholder until the copy assigns the source line's own array
        /// reference.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _Version;
        protected int _PurchaseOrderId;
        /// <summary>
        /// Nullable SmartDate, so a line with no receive date keeps null rather than a default
        /// date.
        /// </summary>
        protected Nullable<SmartDate> _ReceiveDate;
        protected System.String _Description = String.Empty;
        protected System.String _VendorItemCode = String.Empty;
        protected decimal _Quantity;
        protected int _LocationId;
        protected System.String _Sublocation = String.Empty;
        protected bool _IsReceived;
        /// <summary>
        /// Nullable and protected: a line may have no inventory log detail, and only subclasses
        /// read it.
        /// </summary>
        protected Nullable<int> _InventoryLogDetailId;
        protected System.String _QuantityUom = String.Empty;
        protected Nullable<decimal> _QuantityDisplay;
        protected int _ProdId;
        /// <summary>
        /// Nullable so an unknown cost is not printed as zero. It is protected, and no formatted
        /// string is offered for it here.
        /// </summary>
        protected Nullable<decimal> _TotalAverageCost;
        /// <summary>
        /// Copied as is, but it does not feed GetDefaultForeignCurrencyId.
        /// </summary>
        protected int _CostCurrencyId;
        // validation methods and default constructor are not automatically generated
        // put code in PrintPurchaseOrderReceiveLine.cs instead

        // container object property is not automatically generated for ReadOnlyChild types
        // put property in PrintPurchaseOrderReceiveLine.cs instead


        #region private and protected methods

        /// <summary>
        /// Copies values from a source local value object.
        /// </summary>
        public virtual void CopyFromPurchaseOrderReceiveLine(PurchaseOrderReceiveLine o)
        {
            // Direct field writes skip the property setters. Put derived work in
            // DoAfterCopyFromPurchaseOrderReceiveLine.
            this._PurchaseOrderReceiveLineId = o.PurchaseOrderReceiveLineId;
            // Shares the source's timestamp array reference.
            this._Timestamp = o.Timestamp;
            this._Version = o.Version;
            this._PurchaseOrderId = o.PurchaseOrderId;
            this._ReceiveDate = o.ReceiveDate;
            // Null strings on the source (Description, VendorItemCode, Sublocation, QuantityUom)
            // replace the String.Empty defaults.
            this._Description = o.Description;
            this._VendorItemCode = o.VendorItemCode;
            this._Quantity = o.Quantity;
            this._LocationId = o.LocationId;
            this._Sublocation = o.Sublocation;
            this._IsReceived = o.IsReceived;
            this._InventoryLogDetailId = o.InventoryLogDetailId;
            this._QuantityUom = o.QuantityUom;
            this._QuantityDisplay = o.QuantityDisplay;
            this._ProdId = o.ProdId;
            this._TotalAverageCost = o.TotalAverageCost;
            this._CostCurrencyId = o.CostCurrencyId;
            // Runs after every base field, including the date and cost fields, has been copied.
            this.DoAfterCopyFromPurchaseOrderReceiveLine(o);
        }

        /// <summary>
        /// The default implementation of CopyFromPurchaseOrderReceiveLine does nothing.
        /// This must be overridden in the PrintPurchaseOrderReceiveLine class to copy other necessary fields
        /// </summary>
        public virtual void DoAfterCopyFromPurchaseOrderReceiveLine(PurchaseOrderReceiveLine o)
        {           
        }

		/// <summary>
		/// No money string in this class calls this. It is kept as the same override point the
		/// sibling print lines have.
		/// </summary>
		protected virtual Nullable<int> GetDefaultForeignCurrencyId()
		{
			return null;
		}

        #endregion


        #region constructors

        /// <summary>
        /// A null source fails immediately, because the copy reads it.
        /// </summary>
        public GenPrintPurchaseOrderReceiveLine(PurchaseOrderReceiveLine o)
        {
            // A virtual call from the constructor, so overrides run before the derived constructor
            // body.
            this.CopyFromPurchaseOrderReceiveLine(o);
        }
		
        /// <summary>
        /// Fields stay at their defaults, with ReceiveDate, InventoryLogDetailId and
        /// TotalAverageCost null.
        /// </summary>
        public GenPrintPurchaseOrderReceiveLine()
        {
        }

        #endregion




        #region default methods

        #region getter setter

        #region Parent

        /// <summary>
        /// Not filled by the copy; the containing list sets it.
        /// </summary>
        public PrintPurchaseOrderReceiveLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        #endregion
        
        #region PurchaseOrderReceiveLineId

        public virtual System.Int32 PurchaseOrderReceiveLineId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _PurchaseOrderReceiveLineId; }
            set
            {
                
                _PurchaseOrderReceiveLineId = value;
            }
        }
		
        /// <summary>
        /// Gets the ID Value for this PrintPurchaseOrderReceiveLine
        /// </summary>
        protected override object GetIdValue()
        {
            return _PurchaseOrderReceiveLineId;
        }

        #endregion
        
        #region Timestamp

        public virtual System.Byte[] Timestamp
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        #endregion
        
        #region Version

        public virtual System.Int32 Version
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _Version; }
            set
            {
                
                _Version = value;
            }
        }

        #endregion
        
        #region PurchaseOrderId

        public virtual System.Int32 PurchaseOrderId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _PurchaseOrderId; }
            set
            {
                
                _PurchaseOrderId = value;
            }
        }

        #endregion
        
        #region ReceiveDate

        protected virtual Nullable<SmartDate> ReceiveDate
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _ReceiveDate; }
            set
            {
                
                _ReceiveDate = value;
            }
        }

		public virtual System.String StrReceiveDate
		{
			// Passes the nullable date straight to the formatter on each read, so a missing date
			// reaches it as null.
			get { return StringUtil.GetFormattedDate(_ReceiveDate); }
		}

 
        #endregion
        
        #region Description

        public virtual System.String Description
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _Description; }
            set
            {
                
                _Description = value;
            }
        }

        #endregion
        
        #region VendorItemCode

        public virtual System.String VendorItemCode
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _VendorItemCode; }
            set
            {
                
                _VendorItemCode = value;
            }
        }

        #endregion
        
        #region Quantity

        public virtual System.Decimal Quantity
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _Quantity; }
            set
            {
                
                _Quantity = value;
            }
        }

        #endregion
        
        #region LocationId

        public virtual System.Int32 LocationId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _LocationId; }
            set
            {
                
                _LocationId = value;
            }
        }

        #endregion
        
        #region Sublocation

        public virtual System.String Sublocation
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _Sublocation; }
            set
            {
                
                _Sublocation = value;
            }
        }

        #endregion
        
        #region IsReceived

        public virtual System.Boolean IsReceived
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _IsReceived; }
            set
            {
                
                _IsReceived = value;
            }
        }

        #endregion
        
        #region InventoryLogDetailId

        protected virtual Nullable<System.Int32> InventoryLogDetailId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _InventoryLogDetailId; }
            set
            {
                
                _InventoryLogDetailId = value;
            }
        }

        #endregion
        
        #region QuantityUom

        public virtual System.String QuantityUom
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _QuantityUom; }
            set
            {
                
                _QuantityUom = value;
            }
        }

        #endregion
        
        #region QuantityDisplay

        protected virtual Nullable<System.Decimal> QuantityDisplay
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _QuantityDisplay; }
            set
            {
                
                _QuantityDisplay = value;
            }
        }

        #endregion
        
        #region ProdId

        public virtual System.Int32 ProdId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _ProdId; }
            set
            {
                
                _ProdId = value;
            }
        }

		public string ItemName
        {
            get
            {
                // Each read asks the shared item cache for ProdId, so the result follows the cache
                // at print time.
                return ItemCacheListManager.Instance.GetItemName(ProdId);
            }

        }

		public virtual System.String ItemDescription
        {
            // A per-read cache lookup by ProdId, like ItemName.
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }
	
        #endregion
        
        #region TotalAverageCost

        /// <summary>
        /// Protected, so printing code outside subclasses cannot reach the cost.
        /// </summary>
        protected virtual Nullable<System.Decimal> TotalAverageCost
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _TotalAverageCost; }
            set
            {
                
                _TotalAverageCost = value;
            }
        }

        #endregion
        
        #region CostCurrencyId

        public virtual System.Int32 CostCurrencyId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _CostCurrencyId; }
            set
            {
                
                _CostCurrencyId = value;
            }
        }

        #endregion
        
        #endregion

        #endregion
    }
}
