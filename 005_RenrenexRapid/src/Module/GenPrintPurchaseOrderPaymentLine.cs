using System;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Generic for GenPrintPurchaseOrderPaymentLine. Auto-generated on 2020-12-15 23:06:49.
    /// </summary>
    [Serializable()]
    public class GenPrintPurchaseOrderPaymentLine : ReadOnlyBase<PrintPurchaseOrderPaymentLine>
    {
        // declare private variables here
        private PrintPurchaseOrderPaymentLineList _Parent;
        /// <summary>
        /// Returned by GetIdValue as this object's CSLA identity.
        /// </summary>
        protected int _PurchaseOrderPaymentLineId;
        /// <summary>
        /// The 8-byte array only keeps the field non-null before a copy. The copy swaps in the
        /// source's array reference.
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
        /// Nullable so a missing display quantity is not read as zero. It is protected, so only
        /// subclasses see it.
        /// </summary>
        protected Nullable<decimal> _QuantityDisplay;
        protected decimal _Discount;
        protected bool _DiscountIsPercent;
        protected int _ProdId;
        // validation methods and default constructor are not automatically generated
        // put code in PrintPurchaseOrderPaymentLine.cs instead

        // container object property is not automatically generated for ReadOnlyChild types
        // put property in PrintPurchaseOrderPaymentLine.cs instead


        #region private and protected methods

        /// <summary>
        /// Copies values from a source local value object.
        /// </summary>
        public virtual void CopyFromPurchaseOrderPaymentLine(PurchaseOrderPaymentLine o)
        {
            // Fields are assigned directly, so no property setter logic runs. Anything derived
            // belongs in DoAfterCopyFromPurchaseOrderPaymentLine.
            this._PurchaseOrderPaymentLineId = o.PurchaseOrderPaymentLineId;
            // The array reference is shared with the source payment line, not duplicated.
            this._Timestamp = o.Timestamp;
            this._Version = o.Version;
            this._PurchaseOrderId = o.PurchaseOrderId;
            // A null Description, VendorItemCode or QuantityUom on the source overwrites the
            // String.Empty defaults with null.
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
            // Called only after all base fields are set, so an override can rely on them.
            this.DoAfterCopyFromPurchaseOrderPaymentLine(o);
        }

        /// <summary>
        /// The default implementation of CopyFromPurchaseOrderPaymentLine does nothing.
        /// This must be overridden in the PrintPurchaseOrderPaymentLine class to copy other necessary fields
        /// </summary>
        public virtual void DoAfterCopyFromPurchaseOrderPaymentLine(PurchaseOrderPaymentLine o)
        {           
        }

		/// <summary>
		/// The money strings in this class all pass this in. The base returns null, so
		/// foreign-currency display depends on a subclass override.
		/// </summary>
		protected virtual Nullable<int> GetDefaultForeignCurrencyId()
		{
			return null;
		}

        #endregion


        #region constructors

        /// <summary>
        /// The source must not be null; the copy dereferences it at once.
        /// </summary>
        public GenPrintPurchaseOrderPaymentLine(PurchaseOrderPaymentLine o)
        {
            // This virtual call in the constructor runs overrides before the subclass constructor
            // body.
            this.CopyFromPurchaseOrderPaymentLine(o);
        }
		
        /// <summary>
        /// Leaves default field values: zero numbers, empty strings and an 8-byte timestamp.
        /// </summary>
        public GenPrintPurchaseOrderPaymentLine()
        {
        }

        #endregion




        #region default methods

        #region getter setter

        #region Parent

        /// <summary>
        /// Never set by the copy, so the owning list has to assign it.
        /// </summary>
        public PrintPurchaseOrderPaymentLineList Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        #endregion
        
        #region PurchaseOrderPaymentLineId

        public virtual System.Int32 PurchaseOrderPaymentLineId
        {
            // Note: cannot be readonly because Silverlight warns that it
            // shadows the base class method
            get { return _PurchaseOrderPaymentLineId; }
            set
            {
                
                _PurchaseOrderPaymentLineId = value;
            }
        }
		
        /// <summary>
        /// Gets the ID Value for this PrintPurchaseOrderPaymentLine
        /// </summary>
        protected override object GetIdValue()
        {
            return _PurchaseOrderPaymentLineId;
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
			// Built fresh on each read from the field and GetDefaultForeignCurrencyId.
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
			// Shows SubTotal exactly as copied; it is not derived here from quantity, price or
			// discount.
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
			// Formatted as a currency amount whether or not DiscountIsPercent is set.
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
                // A live lookup in the item cache by ProdId on each read, so a later cache change
                // alters the printed name.
                return ItemCacheListManager.Instance.GetItemName(ProdId);
            }

        }

		public virtual System.String ItemDescription
        {
            // Also a per-read cache lookup by ProdId, not a value copied from the source line.
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
        }
	
        #endregion
        
        #endregion

        #endregion
    }
}
