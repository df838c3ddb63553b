using System;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Generic for GenPrintPurchaseOrderReturnLine. Auto-generated on 2020-12-15 23:06:49.
    /// </summary>
    [Serializable()]
    public class GenPrintPurchaseOrderReturnLine : ReadOnlyBase<PrintPurchaseOrderReturnLine>
    {
        // declare private variables here
        private PrintPurchaseOrderReturnLineList _Parent;
        /// <summary>
        /// Serves as the CSLA identity through GetIdValue.
        /// </summary>
        protected int _PurchaseOrderReturnLineId;
        /// <summary>
        /// Placeholder 8-byte array until the copy takes the source's array by reference.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _Version;
        protected int _PurchaseOrderId;
        protected System.String _Description = String.Empty;
        protected System.String _VendorItemCode = String.Empty;
        protected decimal _Quantity;
        protected decimal _UnitPrice;
        protected int _ItemTaxCodeId;
        protected decimal _SubTotal;
        protected System.String _QuantityUom = String.Empty;
        /// <summary>
        /// Nullable so "no display quantity" differs from zero. It is visible only to subclasses.
        /// </summary>
        protected Nullable<decimal> _QuantityDisplay;
        protected decimal _Discount;
        protected bool _DiscountIsPercent;
        protected int _ProdId;
        // validation methods and default constructor are not automatically generated
        // put code in PrintPurchaseOrderReturnLine.cs instead

        // container object property is not automatically generated for ReadOnlyChild types
        // put property in PrintPurchaseOrderReturnLine.cs instead


        #region private and protected methods

        /// <summary>
        /// Copies values from a source local value object.
        /// </summary>
        public virtual void CopyFromPurchaseOrderReturnLine(PurchaseOrderReturnLine o)
        {
            // Assigned field by field without setters. Derived values go in
            // DoAfterCopyFromPurchaseOrderReturnLine.
            this._PurchaseOrderReturnLineId = o.PurchaseOrderReturnLineId;
            // The source return line and this object share one timestamp array.
            this._Timestamp = o.Timestamp;
            this._Version = o.Version;
            this._PurchaseOrderId = o.PurchaseOrderId;
            // A null string on the source replaces the String.Empty default here.
            this._Description = o.Description;
            this._VendorItemCode = o.VendorItemCode;
            this._Quantity = o.Quantity;
            this._UnitPrice = o.UnitPrice;
            this._ItemTaxCodeId = o.ItemTaxCodeId;
            this._SubTotal = o.SubTotal;
            this._QuantityUom = o.QuantityUom;
            this._QuantityDisplay = o.QuantityDisplay;
            this._Discount = o.Discount;
            this._DiscountIsPercent = o.DiscountIsPercent;
            this._ProdId = o.ProdId;
            // Called last, so an override sees the fully copied base fields.
            this.DoAfterCopyFromPurchaseOrderReturnLine(o);
        }

        /// <summary>
        /// The default implementation of CopyFromPurchaseOrderReturnLine does nothing.
        /// This must be overridden in the PrintPurchaseOrderReturnLine class to copy other necessary fields
        /// </summary>
        public virtual void DoAfterCopyFromPurchaseOrderReturnLine(PurchaseOrderReturnLine o)
        {           
        }

		/// <summary>
		/// Feeds all three money strings. The base returns null, so amounts print without a foreign
		/// currency unless this is overridden.
		/// </summary>
		protected virtual Nullable<int> GetDefaultForeignCurrencyId()
		{
			return null;
		}

        #endregion


        #region constructors

        /// <summary>
        /// Needs a non-null source line.
        /// </summary>
        public GenPrintPurchaseOrderReturnLine(PurchaseOrderReturnLine o)
        {
            // A virtual call in the constructor, so overrides run before the derived constructor
            // body.
            this.CopyFromPurchaseOrderReturnLine(o);
        }
		
        /// <summary>
        /// Keeps the default values: zeros, empty strings and an 8-byte timestamp.
        /// </summary>
        public GenPrintPurchaseOrderReturnLine()
        {
        }

        #endregion




        #region default methods

        #region getter setter

        #region Parent

        /// <summary>
        /// The copy leaves this unset; the owning list must assign it.
        /// </summary>
        public PrintPurchaseOrderReturnLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        #endregion
        
        #region PurchaseOrderReturnLineId

        public virtual System.Int32 PurchaseOrderReturnLineId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _PurchaseOrderReturnLineId; }
            set
            {
                
                _PurchaseOrderReturnLineId = value;
            }
        }
		
        /// <summary>
        /// Gets the ID Value for this PrintPurchaseOrderReturnLine
        /// </summary>
        protected override object GetIdValue()
        {
            return _PurchaseOrderReturnLineId;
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
        
        #region UnitPrice

        public virtual System.Decimal UnitPrice
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _UnitPrice; }
            set
            {
                
                _UnitPrice = value;
            }
        }

		public virtual System.String StrUnitPrice
		{
			// Recomputed on every read; nothing is cached.
			get { return StringUtil.GetCurrencyFigureShowForeign(this.GetDefaultForeignCurrencyId(),_UnitPrice); }
		}


        #endregion
        
        #region ItemTaxCodeId

        public virtual System.Int32 ItemTaxCodeId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _ItemTaxCodeId; }
            set
            {
                
                _ItemTaxCodeId = value;
            }
        }

        #endregion
        
        #region SubTotal

        public virtual System.Decimal SubTotal
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _SubTotal; }
            set
            {
                
                _SubTotal = value;
            }
        }

		public virtual System.String StrSubTotal
		{
			// Prints the copied SubTotal and does not recompute it.
			get { return StringUtil.GetCurrencyFigureShowForeign(this.GetDefaultForeignCurrencyId(),_SubTotal); }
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
        
        #region Discount

        public virtual System.Decimal Discount
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _Discount; }
            set
            {
                
                _Discount = value;
            }
        }

		public virtual System.String StrDiscount
		{
			// Shown as money even when DiscountIsPercent is true.
			get { return StringUtil.GetCurrencyFigureShowForeign(this.GetDefaultForeignCurrencyId(),_Discount); }
		}


        #endregion
        
        #region DiscountIsPercent

        public virtual System.Boolean DiscountIsPercent
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _DiscountIsPercent; }
            set
            {
                
                _DiscountIsPercent = value;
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
                // Read live from the item cache by ProdId each time, not taken from the source
                // line.
                return ItemCacheListManager.Instance.GetItemName(ProdId);
            }

        }

		public virtual System.String ItemDescription
        {
            // A per-read cache lookup keyed by ProdId.
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }
	
        #endregion
        
        #endregion

        #endregion
    }
}
