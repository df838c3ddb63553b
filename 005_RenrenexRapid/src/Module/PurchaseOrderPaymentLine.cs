/*
 * Represents one payment line of a purchase order and keeps its derived values in step with that
 * order. Setting ProdId pulls defaults from the item cache, the vendor's item codes and the
 * order's price lookup. Changing quantity, price, discount, tax code or unit of measure
 * recalculates the line's subtotal and two taxes, and the order then refreshes its payment total.
 * The line reaches its order only through Parent, which must be a PurchaseOrderPaymentLineList
 * with ParentPurchaseOrder set. Tax1 and Tax2 are cached in fields, with decimal.MinValue marking
 * a value not yet computed.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Logic for PurchaseOrderPaymentLine.
    /// </summary>
    [Serializable()]
    public class PurchaseOrderPaymentLine : GenPurchaseOrderPaymentLine, IBarcodeScanAnother, IBarcodeScanFirst
    {
        protected static PurchaseOrderPaymentLine securityInstance;

        /// <summary>
        /// Created on first access and reused for all later calls. It belongs to no list, so
        /// members that go through Parent cannot run on it.
        /// </summary>
        public static PurchaseOrderPaymentLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new PurchaseOrderPaymentLine();
                }

                return securityInstance;

            }
        }

        internal static PurchaseOrderPaymentLine NewPurchaseOrderPaymentLine()
        {
            return new PurchaseOrderPaymentLine();
        }

        internal static PurchaseOrderPaymentLine GetPurchaseOrderPaymentLine(NullableDataReader dr)
        {
            return new PurchaseOrderPaymentLine(dr);
        }

        /// <summary>
        /// Resetting the sentinels after base() returns discards any tax value set while the base
        /// constructor ran, so the taxes are computed fresh on first read.
        /// </summary>
        protected PurchaseOrderPaymentLine()
            : base()
        {
            _Tax1 = decimal.MinValue;
            _Tax2 = decimal.MinValue;
        }

        protected PurchaseOrderPaymentLine(NullableDataReader dr)
            : base(dr)
        {
            _Tax1 = decimal.MinValue;
            _Tax2 = decimal.MinValue;
        }

        /// <summary>
        /// Each assignment through this property reloads item defaults and overwrites description,
        /// quantity, tax code, vendor code and price. SetProdIdWithoutSettingDefaults changes the
        /// product alone.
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
        /// The cast requires Parent to be a PurchaseOrderPaymentLineList; a missing parent list
        /// fails when its property is read.
        /// </summary>
        private PurchaseOrder ParentPurchaseOrder()
        {
            PurchaseOrderPaymentLineList parentList = (PurchaseOrderPaymentLineList)this.Parent;
            return parentList.ParentPurchaseOrder;
        }

        /// <summary>
        /// Gives null when the parent list has no order attached. The list itself must still be
        /// present.
        /// </summary>
        public int? OrderLocationId
        {
            get
            {
                if ((ParentPurchaseOrder() != null))
                {
                    return ParentPurchaseOrder().LocationId;
                }
                return null;
            }
        }

        internal void SetProdIdWithoutSettingDefaults(int prodId)
        {
            base.ProdId = prodId;
        }

        private void UpdateItemDefaults()
        {
            // When the product is not in the item cache, the method returns before changing
            // anything.
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(this.ProdId);

            if (item == null)
            {
                return;
            }

            this.Description = string.Copy(item.Description);

            // The reorder quantity is written through base, so no subtotal pass or
            // ordered-quantity refresh runs at this point. The later UnitPrice assignment brings
            // the subtotal up to date.
            if (item != null && item.ReorderQuantity != null)
            {
                base.Quantity = item.ReorderQuantity.Value;
                this.QuantityStruct = this.QuantityStruct.SetDefaultPoUnits(this.ProdId);
            }
            else
            {
                // Without a reorder quantity the line becomes one purchase unit of the product.
                this.QuantityStruct = QuantityUomStruct.CreatePoUom(this.ProdId, 1);
            }

            // An item tax code of 0 or below is replaced by the global default when one exists;
            // otherwise the non-positive code is kept. It is written through base to skip a
            // subtotal pass that the price step runs anyway.
            int itemTaxCodeId = item.ItemTaxCodeId;
            if (itemTaxCodeId <= 0)
            {
                if (GlobalDefaults.Instance.DefaultItemTaxCodeId != null)
                {
                    itemTaxCodeId = GlobalDefaults.Instance.DefaultItemTaxCodeId.Value;
                }
            }
            base.ItemTaxCodeId = itemTaxCodeId;

            PurchaseOrderPaymentLineList parentList = (PurchaseOrderPaymentLineList)this.Parent;
            PurchaseOrder parent = parentList.ParentPurchaseOrder;

            if (parent.Vendor != null)
            {
                VendorItemList vendorItemList = parent.Vendor.VendorItemList;
                // Cleared first so a product with no vendor entry does not keep the previous
                // product's code; the first match wins. The code is left unchanged when the order
                // has no vendor.
                this.VendorItemCode = string.Empty;
                foreach (VendorItem vendorItem in vendorItemList)
                {
                    if (vendorItem.ProdId == this.ProdId)
                    {
                        this.VendorItemCode = string.Copy(vendorItem.VendorItemCode);
                        break;
                    }
                }
            }

            // Runs last because the default price depends on the QuantityStruct set above. The
            // UnitPrice setter then recalculates the subtotal and taxes.
            UpdateUnitPriceFromItemDefault();
        }

        public void UpdateUnitPriceFromItemDefault()
        {
            PurchaseOrder parent = ((PurchaseOrderPaymentLineList)Parent).ParentPurchaseOrder;
            this.UnitPrice = parent.GetDefaultPoUomPrice(this.ProdId, QuantityStruct);
        }

        /// <summary>
        /// decimal.MinValue means not computed. Either getter triggers UpdateSubTotal, which fills
        /// both taxes.
        /// </summary>
        private decimal _Tax1 = decimal.MinValue;

        public decimal Tax1
        {
            get
            {
                if (_Tax1 == decimal.MinValue)
                {
                    this.UpdateSubTotal();
                }
                return _Tax1;
            }
        }

        private decimal _Tax2 = decimal.MinValue;

        public decimal Tax2
        {
            get
            {
                if (_Tax2 == decimal.MinValue)
                {
                    this.UpdateSubTotal();
                }
                return _Tax2;
            }
        }

        /// <summary>
        /// Recomputes SubTotal, Tax1 and Tax2 from quantity, price, discount and the order's tax
        /// settings. QuantityDisplay is used when it has a value, otherwise Quantity.
        /// </summary>
        public void UpdateSubTotal()
        {
            PurchaseOrderPaymentLineList parentList = (PurchaseOrderPaymentLineList)this.Parent;
            PurchaseOrder parent = parentList.ParentPurchaseOrder;

            decimal subTotal = 0;

            if (this.DiscountIsPercent)
            {
                // Percent example: quantity 10, price 5 and discount 20 give 10 * 5 * (1 - 0.2) =
                // 40. With a fixed discount of 2 the line below gives 10 * (5 - 2) = 30.
                subTotal = (this.QuantityDisplay ?? Quantity) * UnitPrice * (1 - (Discount / 100));
            }
            else
            {
                subTotal = (this.QuantityDisplay ?? Quantity) * (UnitPrice - Discount);
            }

            // Only SubTotal goes through the order's Round; the taxes below use the unrounded
            // amount.
            this.SubTotal = parent.Round(subTotal);


            ItemTaxCodeCacheObject itemTaxCode = ItemTaxCodeCacheListManager.Instance.GetObject(ItemTaxCodeId);

            // A rate stays 0 unless the tax code exists, marks that tax as applicable and the
            // order has a rate. Rates are held as percentages and divided by 100.
            decimal tax1Rate = 0;
            if (itemTaxCode != null && itemTaxCode.Tax1Applicable && parent.Tax1Rate != null)
            {
                tax1Rate = parent.Tax1Rate.Value / 100;
            }

            decimal tax2Rate = 0;
            if (itemTaxCode != null && itemTaxCode.Tax2Applicable && parent.Tax2Rate != null)
            {
                tax2Rate = parent.Tax2Rate.Value / 100;
            }

            // Example: subtotal 40 and Tax1Rate 5 give Tax1 2. With Tax2Rate 10, compounding gives
            // (40 + 2) * 0.1 = 4.2, otherwise 40 * 0.1 = 4. Tax1 is assigned first so the
            // compounding branch reads the new value.
            _Tax1 = subTotal * tax1Rate;

            if (parent.CalculateTax2OnTax1)
            {
                _Tax2 = (subTotal + this.Tax1) * tax2Rate;
            }
            else
            {
                _Tax2 = subTotal * tax2Rate;
            }

            // Runs after every recalculation so the order's payment total includes this line's new
            // amounts.
            parent.UpdatePaymentTotalWithLineAggregate();
        }

        public override decimal Quantity
        {
            get
            {
                return base.Quantity;
            }
            set
            {
                // The subtotal is recomputed before the order refreshes its total ordered
                // quantities.
                base.Quantity = value;
                UpdateSubTotal();

                PurchaseOrderPaymentLineList parentList = (PurchaseOrderPaymentLineList)this.Parent;
                PurchaseOrder parent = parentList.ParentPurchaseOrder;
                parent.UpdateTotalOrderedQuantities();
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
                this.UpdateSubTotal();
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
                this.UpdateSubTotal();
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
                this.UpdateSubTotal();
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
                this.UpdateSubTotal();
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
                this.UpdateSubTotal();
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
                // The factor is computed before the new struct is stored because it compares the
                // new unit with the current one. A factor of 12 turns a price of 1.50 into 18.00,
                // rounded to the unit-price decimals, and that assignment recomputes the subtotal.
                // A null factor leaves the price as it was.
                double? unitPriceFactor = QuantityUomStruct.UpdateUnitPriceFactor(value, this.QuantityStruct, this.ProdId);
                base.QuantityStruct = value;
                if (unitPriceFactor != null)
                {
                    this.UnitPrice = decimal.Round(this.UnitPrice * (decimal)unitPriceFactor.Value, Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
                }
            }
        }



        /// <summary>
        /// Each further scan of the same product steps the quantity up through IncrementUom.
        /// </summary>
        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            QuantityStruct = QuantityStruct.IncrementUom(this.ProdId);
        }

        /// <summary>
        /// The first scan resets the line to one purchase unit.
        /// </summary>
        public void BarcodeScanFirst()
        {
            QuantityStruct = QuantityUomStruct.CreatePoUom(this.ProdId, 1);            
        }
    }
}
