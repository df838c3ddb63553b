using System;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Generic for GenPrintPurchaseOrderUnstockLine. Auto-generated on 2020-12-15 23:06:49.
    /// </summary>
    [Serializable()]
    public class GenPrintPurchaseOrderUnstockLine : ReadOnlyBase<PrintPurchaseOrderUnstockLine>
    {
        // declare private variables here
        private PrintPurchaseOrderUnstockLineList _Parent;
        /// <summary>
        /// GetIdValue returns this as the object's CSLA identity.
        /// </summary>
        protected int _PurchaseOrderUnstockLineId;
        /// <summary>
        /// Non-null 8-byte placeholder, replaced by the source's array reference on copy.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _Version;
        protected int _PurchaseOrderId;
        protected System.String _Description = String.Empty;
        protected decimal _Quantity;
        protected int _LocationId;
        protected System.String _Sublocation = String.Empty;
        protected bool _IsUnstocked;
        /// <summary>
        /// Nullable and protected, so a line may have no log detail and only subclasses read it.
        /// </summary>
        protected Nullable<int> _InventoryLogDetailId;
        protected System.String _QuantityUom = String.Empty;
        protected Nullable<decimal> _QuantityDisplay;
        protected int _ProdId;
        /// <summary>
        /// Nullable so a missing cost stays null rather than zero. It is protected, with no
        /// formatted form here.
        /// </summary>
        protected Nullable<decimal> _TotalAverageCost;
        /// <summary>
        /// Copied only; it plays no part in GetDefaultForeignCurrencyId.
        /// </summary>
        protected int _CostCurrencyId;
        // validation methods and default constructor are not automatically generated
        // put code in PrintPurchaseOrderUnstockLine.cs instead

        // container object property is not automatically generated for ReadOnlyChild types
        // put property in PrintPurchaseOrderUnstockLine.cs instead


        #region private and protected methods

        /// <summary>
        /// Copies values from a source local value object.
        /// </summary>
        public virtual void CopyFromPurchaseOrderUnstockLine(PurchaseOrderUnstockLine o)
        {
            // Unlike the ordered and returned lines, this has no VendorItemCode, price, subtotal
            // or discount to copy.
            this._PurchaseOrderUnstockLineId = o.PurchaseOrderUnstockLineId;
            // Shares the timestamp array with the source unstock line.
            this._Timestamp = o.Timestamp;
            this._Version = o.Version;
            this._PurchaseOrderId = o.PurchaseOrderId;
            // A null Description, Sublocation or QuantityUom on the source overwrites the
            // String.Empty defaults.
            this._Description = o.Description;
            this._Quantity = o.Quantity;
            this._LocationId = o.LocationId;
            this._Sublocation = o.Sublocation;
            this._IsUnstocked = o.IsUnstocked;
            this._InventoryLogDetailId = o.InventoryLogDetailId;
            this._QuantityUom = o.QuantityUom;
            this._QuantityDisplay = o.QuantityDisplay;
            this._ProdId = o.ProdId;
            this._TotalAverageCost = o.TotalAverageCost;
            this._CostCurrencyId = o.CostCurrencyId;
            // Runs after all base fields are copied, so an override can depend on them.
            this.DoAfterCopyFromPurchaseOrderUnstockLine(o);
        }

        /// <summary>
        /// The default implementation of CopyFromPurchaseOrderUnstockLine does nothing.
        /// This must be overridden in the PrintPurchaseOrderUnstockLine class to copy other necessary fields
        /// </summary>
        public virtual void DoAfterCopyFromPurchaseOrderUnstockLine(PurchaseOrderUnstockLine o)
        {           
        }

		/// <summary>
		/// No member of this class calls this. It is the same override point the other print lines
		/// use.
		/// </summary>
		protected virtual Nullable<int> GetDefaultForeignCurrencyId()
		{
			return null;
		}

        #endregion


        #region constructors

        /// <summary>
        /// The source must be non-null, because the copy dereferences it.
        /// </summary>
        public GenPrintPurchaseOrderUnstockLine(PurchaseOrderUnstockLine o)
        {
            // This virtual call runs overrides before the derived constructor body.
            this.CopyFromPurchaseOrderUnstockLine(o);
        }
		
        /// <summary>
        /// Defaults remain: zeros, empty strings, null nullable fields and an 8-byte timestamp.
        /// </summary>
        public GenPrintPurchaseOrderUnstockLine()
        {
        }

        #endregion




        #region default methods

        #region getter setter

        #region Parent

        /// <summary>
        /// Not assigned by the copy; the containing list sets it.
        /// </summary>
        public PrintPurchaseOrderUnstockLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        #endregion
        
        #region PurchaseOrderUnstockLineId

        public virtual System.Int32 PurchaseOrderUnstockLineId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _PurchaseOrderUnstockLineId; }
            set
            {
                
                _PurchaseOrderUnstockLineId = value;
            }
        }
		
        /// <summary>
        /// Gets the ID Value for this PrintPurchaseOrderUnstockLine
        /// </summary>
        protected override object GetIdValue()
        {
            return _PurchaseOrderUnstockLineId;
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
        
        #region IsUnstocked

        public virtual System.Boolean IsUnstocked
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _IsUnstocked; }
            set
            {
                
                _IsUnstocked = value;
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
                // Looked up in the item cache by ProdId on every read.
                return ItemCacheListManager.Instance.GetItemName(ProdId);
            }

        }

		public virtual System.String ItemDescription
        {
            // A per-read cache lookup by ProdId, so it follows the cache at print time.
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }
	
        #endregion
        
        #region TotalAverageCost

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
