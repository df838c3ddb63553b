using System;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Generic for GenPrintPurchaseOrderLine. Auto-generated on 2020-12-15 23:06:49.
    /// </summary>
    [Serializable()]
    public class GenPrintPurchaseOrderLine : ReadOnlyBase<PrintPurchaseOrderLine>
    {
        // declare private variables here
        private PrintPurchaseOrderLineList _Parent;
        /// <summary>
        /// Keyed to this field: GetIdValue returns it as the identity CSLA uses for this read-only
        /// object.
        /// </summary>
        protected int _PurchaseOrderLineId;
        /// <summary>
        /// Starts as an 8-byte empty array so it is not null before a copy. The copy replaces it
        /// with the source's own array reference.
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
        /// Nullable, unlike Quantity, so "no display quantity" can be told apart from zero. Only
        /// subclasses can read it, since its property is protected.
        /// </summary>
        protected Nullable<decimal> _QuantityDisplay;
        protected decimal _Discount;
        protected bool _DiscountIsPercent;
        protected int _ProdId;
        // validation methods and default constructor are not automatically generated
        // put code in PrintPurchaseOrderLine.cs instead

        // container object property is not automatically generated for ReadOnlyChild types
        // put property in PrintPurchaseOrderLine.cs instead


        #region private and protected methods

        /// <summary>
        /// Copies values from a source local value object.
        /// </summary>
        public virtual void CopyFromPurchaseOrderLine(PurchaseOrderLine o)
        {
            // Plain field assignments, so no setter override runs during the copy. Subclasses that
            // need derived values must use DoAfterCopyFromPurchaseOrderLine.
            this._PurchaseOrderLineId = o.PurchaseOrderLineId;
            // The array is assigned by reference, so later changes to the source line's array also
            // show here.
            this._Timestamp = o.Timestamp;
            this._Version = o.Version;
            this._PurchaseOrderId = o.PurchaseOrderId;
            // Strings come over as they are. A null Description or QuantityUom on the source
            // replaces the String.Empty default with null.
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
            // Runs last, so an override sees every base field already filled from the source.
            this.DoAfterCopyFromPurchaseOrderLine(o);
        }

        /// <summary>
        /// The default implementation of CopyFromPurchaseOrderLine does nothing.
        /// This must be overridden in the PrintPurchaseOrderLine class to copy other necessary fields
        /// </summary>
        public virtual void DoAfterCopyFromPurchaseOrderLine(PurchaseOrderLine o)
        {           
        }

		/// <summary>
		/// Every money string below passes this value to the formatter. It is null here, so those
		/// strings use no foreign currency until a subclass overrides it.
		/// </summary>
		protected virtual Nullable<int> GetDefaultForeignCurrencyId()
		{
			return null;
		}

        #endregion


        #region constructors

        /// <summary>
        /// Requires a non-null source, because the copy reads its members straight away.
        /// </summary>
        public GenPrintPurchaseOrderLine(PurchaseOrderLine o)
        {
            // This is a virtual call from a constructor, so an override runs before the derived
            // class's own constructor body.
            this.CopyFromPurchaseOrderLine(o);
        }
		
        /// <summary>
        /// Leaves every field at its initial value: zeros, empty strings and the 8-byte timestamp.
        /// </summary>
        public GenPrintPurchaseOrderLine()
        {
        }

        #endregion




        #region default methods

        #region getter setter

        #region Parent

        /// <summary>
        /// Not copied from the source. Whoever builds the list must set it.
        /// </summary>
        public PrintPurchaseOrderLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        #endregion
        
        #region PurchaseOrderLineId

        public virtual System.Int32 PurchaseOrderLineId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _PurchaseOrderLineId; }
            set
            {
                
                _PurchaseOrderLineId = value;
            }
        }
		
        /// <summary>
        /// Gets the ID Value for this PrintPurchaseOrderLine
        /// </summary>
        protected override object GetIdValue()
        {
            return _PurchaseOrderLineId;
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
			// Formats on every read from the current field value and GetDefaultForeignCurrencyId,
			// so nothing is cached.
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
			// SubTotal is printed as copied from the source. Nothing here recomputes it from
			// Quantity, UnitPrice or Discount.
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

		/// <summary>
		/// Always formatted as a money figure, even when DiscountIsPercent is true.
		/// </summary>
		public virtual System.String StrDiscount
		{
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

		/// <summary>
		/// Looked up in the shared item cache on every read, keyed by ProdId. It reflects the cache
		/// at print time, not at copy time.
		/// </summary>
		public string ItemName
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemName(ProdId);
            }

        }

		public virtual System.String ItemDescription
        {
            // Same per-read cache lookup by ProdId as ItemName, so both depend on that cache being
            // loaded.
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }
	
        #endregion
        
        #endregion

        #endregion
    }
}
