/*
 * Models one line of a sales order and keeps its derived values in step as it is edited. Changing
 * the product pulls defaults from the item cache: description, one unit in the sales unit of
 * measure, tax code, price and the customer discount. Changing quantity, price, discount or tax
 * code recomputes the subtotal and taxes and pushes the result into the order totals. The owning
 * order is reached through the parent SalesOrderLineList, so most members need the line to sit in
 * a list whose ParentSalesOrder is set. The line can also be compared with cached product prices
 * and descriptions and written back to the product.
 */
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla;
using System;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class SalesOrderLine : GenSalesOrderLine, IBarcodeScanAnother, IBarcodeScanFirst
	{
		/// <summary>
		/// Created on the first read of SecurityInstance and shared after that; it is never added
		/// to a list, so it has no parent order.
		/// </summary>
		protected static SalesOrderLine securityInstance = null;
		private EnumStatusIcon? _InventoryStatus = null;
		/// <summary>
		/// -1 means not yet computed; the Tax1 and Tax2 getters call UpdateSubTotal while the value
		/// is still -1.
		/// </summary>
		private decimal _Tax1 = -1;
		private decimal _Tax2 = -1;
		/// <summary>
		/// Recomputed from the parent order whenever ProdId or QuantityStruct changes, and shown
		/// through QuantityStruct.
		/// </summary>
		private EnumStatusIcon _StatusIcon = EnumStatusIcon.X_not_checked;

		public static SalesOrderLine SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new SalesOrderLine();

				return securityInstance;
			}
		}

		internal static SalesOrderLine NewSalesOrderLine()
		{
			return new SalesOrderLine();
		}

		internal static SalesOrderLine GetSalesOrderLine(NullableDataReader dr)
		{
			return new SalesOrderLine(dr);
		}

		protected SalesOrderLine() : base() { }
		protected SalesOrderLine(NullableDataReader dr) : base(dr) { }

		public EnumStatusIcon? InventoryStatus
		{
			get { return _InventoryStatus; }
			set { _InventoryStatus = value; }
		}

		#region Item defaulting logic

		public override int ProdId
		{
			get
			{
				return base.ProdId;
			}
			set
			{
				// Defaults are only reapplied on a real change, so setting the same product keeps
				// a user-edited description, price and quantity.
				if (base.ProdId != value)
				{
					base.ProdId = value;

					// Defaults run first so the availability check sees the new product's
					// quantity; the notification then refreshes the quantity display and its icon.
					UpdateItemDefaults();
					UpdateQuantityAvailability();
					NonPersistentPropertyHasChanged("QuantityStruct");
				}
			}
		}


		public int? OrderLocationId
		{
			get
			{
				if (ParentSalesOrder() != null)
					return ParentSalesOrder().LocationId;

				return null;
			}
		}

		private void UpdateItemDefaults()
		{
			ItemCacheObject objItem = ItemCacheListManager.Instance.GetObject(this.ProdId);
			// An unknown product leaves the line as it is.
			if (objItem == null) return;

			Description = String.Copy(objItem.Description);
			// Goes through the QuantityStruct setter, which may rescale UnitPrice and refreshes
			// the inventory status.
			this.QuantityStruct = QuantityUomStruct.CreateSoUom(this.ProdId, 1);

			// Written to base so no subtotal is computed yet; the UnitPrice assignment below does
			// that. The item's code is used if above 0, else the global default if one is set,
			// else the item's value is kept.
			base.ItemTaxCodeId = objItem.ItemTaxCodeId > 0
				? objItem.ItemTaxCodeId
				: GlobalDefaults.Instance.DefaultItemTaxCodeId != null
					? GlobalDefaults.Instance.DefaultItemTaxCodeId.Value
					: objItem.ItemTaxCodeId;

			UnitPrice = CmdGetItemPrice.GetDefaultUnitPrice(ProdId, ParentSalesOrder().PricingSchemeId, ParentSalesOrder().ExchangeRate, QuantityStruct, UnitPrice);

			SalesOrder objParentSalesOrder = ParentSalesOrder();
			if (objParentSalesOrder.Customer != null)
				Discount = objParentSalesOrder.Customer.Discount;
			// The order's ordered-quantity totals depend on which product this line now holds.
			objParentSalesOrder.UpdateTotalOrderedQuantities();
		}

		#endregion

		#region Update Unit Price

		public void UpdateUnitPriceFromPricingSchemes(int? oldPricingSchemeId)
		{
			UnitPrice = CmdGetItemPrice.UpdateUnitPriceAfterPricingSchemeChange(ProdId, oldPricingSchemeId, ParentSalesOrder().PricingSchemeId, ParentSalesOrder().ExchangeRate, QuantityStruct, UnitPrice);
		}

		#endregion

		private SalesOrder ParentSalesOrder()
		{
			// A line whose Parent is not a SalesOrderLineList fails this cast, and every member
			// that touches the order goes through here.
			SalesOrderLineList parentLineList = (SalesOrderLineList) this.Parent;
			return parentLineList.ParentSalesOrder;
		}

		#region Price / Description Maintenance on Product 

		public bool DescriptionIsUpdated()
		{
			if (!Util.IsValidId(this.ProdId))
				return false;

			if (String.IsNullOrEmpty(this.Description))
				return false;

			// Both sides are trimmed, so leading or trailing spaces alone do not count as an edit.
			return this.Description.Trim() != ItemCacheListManager.Instance.GetItemDescription(this.ProdId).Trim();
		}

		//NOTE - this is a best practice performance optimisation instead of loading up all the relationships to compare product against qsobject
		public bool PriceIsUpdated(ItemPriceCache cache, ItemPriceCache fallbackCache)
		{
			if (!Util.IsValidId(this.ProdId))
				return false;

			string uom = ItemCacheListManager.Instance.GetObject(this.ProdId).SoUomName;

			// A price in another unit of measure can't be compared with the stored per-sales-unit
			// price, so such a line reports no change.
			if (!String.IsNullOrEmpty(uom))
				if (this.QuantityStruct.QuantityUom != uom)
					return false;

			if (this.UnitPrice == 0)
				return false;

			// The primary cache wins; the fallback is only read when the product is missing from
			// it, and a product in neither cache counts as changed.
			if (cache.Prices.ContainsKey(this.ProdId))
				return cache.Prices[this.ProdId] != this.UnitPrice;

			if (fallbackCache.Prices.ContainsKey(this.ProdId))
				return fallbackCache.Prices[this.ProdId] != this.UnitPrice;

			return true;
		}


		public bool SaveProductInformationToProduct(bool saveDescription, bool savePrice, int? pricingSchemeId)
		{
			// With nothing to save or no valid pricing scheme, false is returned without loading
			// the product.
			if ((!saveDescription && !savePrice) || !Util.IsValidId(pricingSchemeId))
				return false;

			try
			{
				Product prod = Product.GetProduct(this.ProdId);

				if (savePrice)
					prod.ProductPriceList.SetPrice(pricingSchemeId.Value, this.UnitPrice);

				if (saveDescription)
					prod.Description = this.Description;

				prod.Save();
			}
			catch (Exception ex)
			{
				// A failure while loading, changing or saving the product is logged and reported
				// as false, not thrown.
				log.Error(ex);
				return false;
			}
			return true;
		}

		#endregion

		#region Totals Calculation

		public decimal Tax1
		{
			get
			{
				if (_Tax1 == -1)
					UpdateSubTotal();

				return _Tax1;
			}
		}

		public decimal Tax2
		{
			get
			{
				if (_Tax2 == -1)
					UpdateSubTotal();

				return _Tax2;
			}
		}


		/// <summary>
		/// Example: quantity 3, unit price 10, 10% discount gives 27; with rates 5 and 7 and Tax2
		/// on Tax1, Tax1 = 1.35 and Tax2 = 28.35 × 0.07 = 1.9845. Only SubTotal is rounded by the
		/// order.
		/// </summary>
		public void UpdateSubTotal()
		{
			SalesOrder objSalesOrder = ParentSalesOrder();
			ItemTaxCodeCacheObject objTaxCode = ItemTaxCodeCacheListManager.Instance.GetObject(ItemTaxCodeId);

			decimal tax1Rate = 0, tax2Rate = 0;

			// Rates are held as percentages; a missing or inapplicable tax code, or no order rate,
			// leaves the rate at 0.
			if (objTaxCode != null && objTaxCode.Tax1Applicable && objSalesOrder.Tax1Rate.HasValue)
				tax1Rate = objSalesOrder.Tax1Rate.Value / 100;

			if (objTaxCode != null && objTaxCode.Tax2Applicable && objSalesOrder.Tax2Rate.HasValue)
				tax2Rate = objSalesOrder.Tax2Rate.Value / 100;

			// The display quantity takes precedence whenever it has a value.
			decimal qty = QuantityDisplay ?? Quantity;
			decimal val = qty * DiscountedUnitPrice;

			SubTotal = objSalesOrder.Round(val);
			// _Tax1 is set before the branch below reads Tax1, so that getter no longer sees -1
			// and does not call back into this method.
			_Tax1 = val * tax1Rate;

			if (objSalesOrder.CalculateTax2OnTax1 == true)
				_Tax2 = (val + Tax1) * tax2Rate;
			else
				_Tax2 = val * tax2Rate;

			objSalesOrder.UpdateOrderTotalWithLineAggregate();
		}

		public override decimal Quantity
		{
			get { return base.Quantity; }
			set
			{
				base.Quantity = value;
				UpdateSubTotal();
				// Only Quantity updates the order's ordered-quantity totals; QuantityDisplay
				// recomputes just the subtotal.
				ParentSalesOrder().UpdateTotalOrderedQuantities();
			}
		}

		public override decimal? QuantityDisplay
		{
			get { return base.QuantityDisplay; }
			set
			{
				base.QuantityDisplay = value;
				UpdateSubTotal();
			}
		}


		public override decimal UnitPrice
		{
			get { return base.UnitPrice; }
			set
			{
				base.UnitPrice = value;
				UpdateSubTotal();
			}
		}

		public override decimal Discount
		{
			get { return base.Discount; }
			set
			{
				base.Discount = value;
				UpdateSubTotal();
			}
		}

		public override bool DiscountIsPercent
		{
			get { return base.DiscountIsPercent; }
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
				if (base.DiscountStruct != value)
				{
					base.DiscountStruct = value;
					NonPersistentPropertyHasChanged("DiscountStruct");
					UpdateSubTotal();
				}
			}
		}

		public decimal DiscountedUnitPrice
		{
			get
			{
				// Example: unit price 10 with a fixed discount of 1.5 gives 8.5; with 15 percent
				// it gives 10 × 85 / 100 = 8.5.
				if (!DiscountIsPercent)
				{
					return UnitPrice - Discount;
				}
				else
				{
					return UnitPrice * (100 - Discount) / 100;
				}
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

		#endregion

		#region Quantity Availability

		private void UpdateQuantityAvailability()
		{
			_StatusIcon = ParentSalesOrder().GetInventoryStatus(this);
		}

		public EnumStatusIcon StatusIcon
		{
			get { return _StatusIcon; }
			set
			{

				if (value != _StatusIcon)
				{
					_StatusIcon = value;

					// Raised under "QuantityStruct" because the icon is delivered with that
					// property's value.
					NonPersistentPropertyHasChanged("QuantityStruct");
				}
			}
		}

		public override QuantityUomStruct QuantityStruct
		{
			get
			{
				QuantityUomStruct qty = base.QuantityStruct;
				// The current status icon is attached to the value on each read.
				qty.StatusIcon = _StatusIcon;
				return qty;
			}
			set
			{
				// Worked out against the current QuantityStruct before it is replaced; after the
				// assignment it would compare the new value with itself.
				double? newUnitFactor = QuantityUomStruct.UpdateUnitPriceFactor(value, QuantityStruct, ProdId);
				base.QuantityStruct = value;

				if (newUnitFactor != null)
				{
					// Example: a price of 2.50 with a factor of 12 becomes 30.00, rounded to
					// NUMBER_OF_DECIMALS_FOR_UNIT_PRICES.
					this.UnitPrice = decimal.Round(this.UnitPrice * (decimal)newUnitFactor.Value, Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
				}

				this.UpdateQuantityAvailability();
			}
		}

		#endregion

		public string StrItemTaxCode
		{
			get
			{
				ItemTaxCodeCacheObject objItemTaxCode = ItemTaxCodeCacheListManager.Instance.GetObject(ItemTaxCodeId);
				return objItemTaxCode != null ? objItemTaxCode.Name : "";
			}
		}

		public string StrItemDiscount
		{
			get
			{


				return this.DiscountStruct.ToString(ParentSalesOrder().CurrencyId, true);
			}
		}


		public decimal? ItemTotalWeight
		{
			get
			{
				decimal qty = Quantity;
				decimal? wgt = this.ItemWeight();

				// Null when the item has no weight; quantity 4 at weight 2.5 gives 10.
				return wgt == null
					? null
					: (decimal?)(qty * wgt.Value);
			}
		}

		#region Barcode Interface implementation

		public void BarcodeScanAnother(object sender, EventArgs e)
		{
			// Each further scan adds to the quantity through IncrementUom.
			QuantityStruct = QuantityStruct.IncrementUom(ProdId);
		}

		public void BarcodeScanFirst()
		{
			// The first scan resets the quantity to one unit in the sales unit of measure.
			QuantityStruct = QuantityUomStruct.CreateSoUom(ProdId, 1);
		}

		#endregion
	}
}
