/*
 * Extends the generated purchase order line so that changing the product, quantity, price,
 * discount, tax code or quantity unit recomputes the line subtotal and taxes and pushes totals to
 * the parent order. These paths reach the order through Parent, which must be a
 * PurchaseOrderLineList whose ParentPurchaseOrder is set. Setting ProdId pulls description,
 * quantity, tax code, vendor item code and price from the item cache and the vendor's item list.
 * Tax1 and Tax2 are cached and filled lazily by UpdateSubTotal. Barcode scans step the quantity
 * unit.
 */
using System;

using Csla;
using Csla.Validation;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class PurchaseOrderLine : GenPurchaseOrderLine, IBarcodeScanAnother, IBarcodeScanFirst
    {
        #region SecurityInstance
        /// <summary>
        /// Created on first read and then shared. It is a bare line with no parent list.
        /// </summary>
        protected static PurchaseOrderLine securityInstance;
        public static PurchaseOrderLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new PurchaseOrderLine();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory methods

        internal static PurchaseOrderLine NewPurchaseOrderLine()
        {
            return new PurchaseOrderLine();
        }

        internal static PurchaseOrderLine GetPurchaseOrderLine(NullableDataReader dr)
        {
            return new PurchaseOrderLine(dr);
        }

        protected PurchaseOrderLine(){}

        protected PurchaseOrderLine(NullableDataReader dr) : base(dr) { }

        #endregion

        #region Attributes

        /// <summary>
        /// Assigning a product re-runs UpdateItemDefaults, which overwrites description, quantity,
        /// tax code, vendor code and price unless the product is missing from the item cache.
        /// SetItemWithoutFiringDefaults writes the field directly to avoid this.
        /// </summary>
        public override int ProdId
        {
            get
            {
                return base.ProdId;
            }
            set
            {
                base.ProdId = value;
                UpdateItemDefaults();
            }
        }
        
        /// <summary>
        /// Casts Parent to PurchaseOrderLineList, so any other parent type throws
        /// InvalidCastException. A null Parent throws NullReferenceException on the property read.
        /// </summary>
        private PurchaseOrder ParentPurchaseOrder()
        {
            PurchaseOrderLineList parentList = (PurchaseOrderLineList)(this.Parent);
            return parentList.ParentPurchaseOrder;
        }
        /// <summary>
        /// Null when the parent list has no order attached. Each call re-reads the order through
        /// Parent.
        /// </summary>
        public int? OrderLocationId
        {
            get
            {
                if (ParentPurchaseOrder() != null)
                {
                    return ParentPurchaseOrder().LocationId;
                }
                return null;
            }
        }

        /// <summary>
        /// True only for a valid product whose non-empty description differs from the cached item
        /// description once both are trimmed. For example, " Bolt " against "Bolt" counts as
        /// unchanged.
        /// </summary>
        public bool DescriptionIsUpdated()
        {
            if (!Util.IsValidId(ProdId)) { return false; }
            if (String.IsNullOrEmpty(Description)) { return false; }
            return (Description.Trim() != ItemCacheListManager.Instance.GetItemDescription(ProdId).Trim());
        }

        private void UpdateItemDefaults()
        {
            // A product missing from the cache leaves the line's current values untouched.
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(this.ProdId);
            
            if (item == null)
            {
                return;
            }

            this.Description = String.Copy(item.Description);

            // With a positive reorder quantity, such as 12, the base quantity becomes 12 and the
            // quantity unit switches to the default PO unit. Otherwise the unit is reset to 1 in
            // the PO unit of measure.
            if (item != null && item.ReorderQuantity != null
                && item.ReorderQuantity > 0 )
            {
                // Writes base.Quantity so the overridden setter's subtotal and order refresh does
                // not run mid-update. The order quantities are refreshed once at the end.
                base.Quantity = item.ReorderQuantity.Value;
                this.QuantityStruct = base.QuantityStruct.SetDefaultPoUnits( this.ProdId );
            }
            else {
                QuantityStruct = QuantityUomStruct.CreatePoUom(this.ProdId, 1.0M);
            }
            
            // An item tax code of zero or less falls back to the global default when one is set,
            // otherwise it is kept as is.
            int taxCode = item.ItemTaxCodeId;

            if(taxCode<= 0 && GlobalDefaults.Instance.DefaultItemTaxCodeId != null) {
                taxCode = GlobalDefaults.Instance.DefaultItemTaxCodeId.Value;
            }

            // The base setter skips UpdateSubTotal. The subtotal is recomputed when
            // UpdateUnitPriceFromItemDefault assigns UnitPrice through its override.
            base.ItemTaxCodeId = taxCode;
           
            UpdatePriceAndCodeFromVendor();

            // Runs last so the order sums quantities after this line's quantity and price are
            // final.
            ParentPurchaseOrder().UpdateTotalOrderedQuantities();
        }
        /// <summary>BB2-659
        /// Sets the item Id without firing the default item information (like vendor item 
        /// code, tax code, description, price).  Do not use unless you know what you are doing.
        /// </summary>
        public void SetItemWithoutFiringDefaults(int prodId)
        {
            // Writes the backing field directly, so no defaults are pulled and no subtotal is
            // recomputed.
            this._ProdId = prodId;
        }

        /// <summary>
        /// Requires a parent order. When the order has a vendor, the code of the first vendor item
        /// with a matching ProdId is used. Without a vendor, the existing code stays. The unit
        /// price is reloaded in both cases.
        /// </summary>
        public void UpdatePriceAndCodeFromVendor()
        {
            PurchaseOrder po = ParentPurchaseOrder();
            if (po.Vendor != null)
            {
                VendorItemList vendorItemList = po.Vendor.VendorItemList;
                // Cleared first so a product with no vendor entry ends with an empty code rather
                // than the previous product's code.
                this.VendorItemCode = String.Empty;
                foreach (VendorItem vendorItem in vendorItemList)
                {
                    if (vendorItem.ProdId == ProdId)
                    {
                        this.VendorItemCode = String.Copy(vendorItem.VendorItemCode);
                        break;
                    }
                }
            }
            UpdateUnitPriceFromItemDefault();
        }

        /// <summary>
        /// Keeps the entered amount in QuantityDisplay and converts base Quantity into the standard
        /// unit when the item has a PO unit with a non-zero ratio. For example, entering 2 with
        /// PoUomRatioStd 12 and PoUomRatio 1 stores Quantity 24 under the PO unit name. Base
        /// setters are used, so no subtotal update runs here.
        /// </summary>
        public void SetQuantityInPoUom( decimal quantity )
        {
            QuantityDisplay = quantity;
            base.Quantity = quantity;

            ItemCacheObject item = ItemCacheListManager.Instance.GetObject( this.ProdId );

            if (item == null) { return; }

            // Without a PO unit or with a ratio of 0, the item's base Uom is used and Quantity
            // stays as entered. The zero check also keeps the division below from dividing by
            // zero.
            if (String.IsNullOrEmpty(item.PoUomName) || item.PoUomRatio == 0)
            {
                QuantityUom = item.Uom;
            }
            else
            {
                QuantityUom = item.PoUomName;
                base.Quantity = quantity * item.PoUomRatioStd / item.PoUomRatio;
            }
        }
        /// <summary>
        /// Asks the order for its default price of the product in the line's current quantity unit.
        /// The UnitPrice setter then recomputes the subtotal.
        /// </summary>
        public void UpdateUnitPriceFromItemDefault()
        {
            
            PurchaseOrder po = ((PurchaseOrderLineList)this.Parent).ParentPurchaseOrder;
            this.UnitPrice = po.GetDefaultPoUomPrice(this.ProdId, this.QuantityStruct);
        }

        /// <summary>
        /// This method is used to notify the PO line that the description was changed.  
        /// At that is time, the option to update the product is given and the save occurs here.
        /// </summary>
        public bool SaveProductInformationToProduct(bool saveDescription)
        {
            //check to see the user wanted to save this or not
            if (!saveDescription) { return false; }

            // Loads the product, copies the line description onto it and saves. Any exception is
            // logged and reported as false instead of being thrown.
            try
            {
                Product productObject = Product.GetProduct( ProdId );
        
                //only one changes
                if (saveDescription) { productObject.Description = Description; }

                productObject.Save();
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
            return true;

        }


        /// <summary>
        /// The value -1 marks a tax not yet computed, so the getters call UpdateSubTotal on first
        /// read.
        /// </summary>
        private decimal _Tax1 = -1;
        private decimal _Tax2 = -1;
        public decimal Tax1
        {
            get
            {
                if (_Tax1 == -1)
                {
                    UpdateSubTotal();
                }

                return _Tax1;
            }
        }
        public decimal Tax2
        {
            get
            {
                if (_Tax2 == -1)
                {
                    UpdateSubTotal();
                }
                return _Tax2;
            }
        }
        /// <summary>
        /// Requires a parent order. Each tax rate is the order's percentage, applied only when the
        /// line's tax code marks it applicable. A missing tax code or order rate gives 0. The
        /// quantity used is QuantityDisplay when set, else Quantity.
        /// </summary>
        public void UpdateSubTotal()
        {
            PurchaseOrderLineList pList = (PurchaseOrderLineList)(this.Parent);
            PurchaseOrder po = pList.ParentPurchaseOrder;

            ItemTaxCodeCacheObject tax = ItemTaxCodeCacheListManager.Instance.GetObject(ItemTaxCodeId);

            decimal tax1Rate = 0.0M;
            if (tax != null && tax.Tax1Applicable && po.Tax1Rate != null)
            {
                tax1Rate = (po.Tax1Rate.Value / 100.0M);
            }

            decimal tax2Rate = 0.0M;
            if (tax != null && tax.Tax2Applicable && po.Tax2Rate != null)
            {
                tax2Rate = (po.Tax2Rate.Value / 100.0M);
            }

            decimal preTax;
            if (DiscountIsPercent)
            {
                // Percent discount example: 10 units at 5.00 with a 10 discount gives 10 × 5.00 ×
                // 0.90 = 45.00.
                preTax = (QuantityDisplay ?? Quantity) * UnitPrice * (1.0M - (Discount / 100.0M));
            }
            else
            {
                // A fixed discount is taken per unit: 10 units at 5.00 less 0.50 gives 45.00.
                preTax = ((QuantityDisplay ?? Quantity) * (UnitPrice - Discount));
            }

            // Only SubTotal is rounded by the order. The taxes below use the unrounded preTax.
            SubTotal = po.Round(preTax);

            this._Tax1 = preTax * tax1Rate;

            // With preTax 45.00, Tax1Rate 5 and Tax2Rate 8, Tax1 is 2.25. Tax2 is then 3.78 when
            // charged on tax 1, else 3.60.
            if (po.CalculateTax2OnTax1)
            {
                // _Tax1 was assigned just above, so the getter returns it without recomputing.
                this._Tax2 = (preTax + Tax1) * tax2Rate;
            }
            else
            {
                this._Tax2 = preTax * tax2Rate;
            }

            // Each recomputation also refreshes the order total.
            po.UpdateOrderTotalWithLineAggregate();
        }

            #region Override with subtotal update


        /// <summary>
        /// Unlike the other overrides, this setter also refreshes the order's ordered-quantity
        /// totals.
        /// </summary>
        public override decimal Quantity
        {
            get
            {
                return base.Quantity;
            }
            set
            {
                base.Quantity = value;
                
                UpdateSubTotal();

                PurchaseOrderLineList pList = (PurchaseOrderLineList)(this.Parent);
                PurchaseOrder po = pList.ParentPurchaseOrder;

                po.UpdateTotalOrderedQuantities();
            }
        }

        public override decimal UnitPrice
        {
            get
            {
                return base.UnitPrice;
            }

            set
            {
                base.UnitPrice = value;
                UpdateSubTotal();
            }
        }

        public override decimal Discount
        {
            get
            {
                return base.Discount;
            }
            set
            {
                base.Discount = value;
                UpdateSubTotal();
            }
        }

        public override bool DiscountIsPercent
        {
            get
            {
                return base.DiscountIsPercent;
            }
            set
            {
                base.DiscountIsPercent = value;
                UpdateSubTotal();
            }
        }

        public override PercentOrFixedAmountStruct DiscountStruct
        {
            get
            {
                return base.DiscountStruct;
            }

            set
            {
                base.DiscountStruct = value;
                UpdateSubTotal();
            }
        }

        public override int ItemTaxCodeId
        {
            get
            {
                return base.ItemTaxCodeId;
            }
            set
            {
                base.ItemTaxCodeId = value;
                UpdateSubTotal();
            }
        }

        public override QuantityUomStruct QuantityStruct
        {
            get
            {
                return base.QuantityStruct;
            }
            set
            {
                // The price factor is taken from the new and old units before the old unit is
                // overwritten. For example, a factor of 12 turns a unit price of 1.50 into 18.00,
                // and the UnitPrice setter then recomputes the subtotal.
                double? changeFactor = QuantityUomStruct.UpdateUnitPriceFactor(value, this.QuantityStruct, this.ProdId);
                base.QuantityStruct = value;
                if (changeFactor != null)
                {
                    UnitPrice = Decimal.Round(UnitPrice * (decimal)changeFactor.Value, Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
                }
            }
        }

        #endregion

            #region Property without remote counterpart
            /// <summary>
            /// Name of the item tax code associated with this PO line item
            /// </summary>
            public string StrItemTaxCode
            {
                get
                {
                    // Returns an empty string when the tax code is not in the cache.
                    ItemTaxCodeCacheObject istco = ItemTaxCodeCacheListManager.Instance.GetObject ( this.ItemTaxCodeId );
                    if (istco != null)
                    {
                        return istco.Name;
                    }
                    return "";
                }
            }
            /// <summary>
            /// string repsenatation of the discount associated with this PO line item in %-format if 
            /// the Discount is a percentage, or in 0.00 format if the Discount is an
            /// amount.
            /// </summary>
            public string StrItemDiscount
            {
                get
                {
                    // Formats with the parent order's currency, so a parent order is required.
                    return DiscountStruct.ToString(ParentPurchaseOrder().CurrencyId, true);
                }
            }

            /// <summary>
            /// The total weight of the items in the this purchase order line and is equal to the 
            /// product weight 
            /// </summary>
            public decimal? ItemTotalWeight
            {
                get
                {
                    // Null when ItemWeight returns null, otherwise Quantity times weight; for
                    // example, 24 units at 0.5 gives 12. It uses base Quantity, not
                    // QuantityDisplay.
                    decimal outstandingQty, weight;
                    outstandingQty = this.Quantity;
                    Object tempWeight = this.ItemWeight();
                    if (tempWeight == null)
                    {
                        return null;
                    }
                    else
                    {
                        weight = Convert.ToDecimal(tempWeight);
                        return outstandingQty * weight;
                    }
                }
            }

            #endregion

        #endregion
        #region IBarcodeScaneAnother

        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            // Each scan steps the quantity through IncrementUom. The setter may then rescale the
            // unit price.
            QuantityStruct = QuantityStruct.IncrementUom(ProdId);
        }

        #endregion

        #region IBarcodeScanFirst
        //BB2-365
        public void BarcodeScanFirst()
        {
            //this is a copy of the constructors so they don't get the quantity update
            QuantityStruct = QuantityUomStruct.CreatePoUom(this.ProdId, 1.0M);
        }



        #endregion
    }
	}
