/*
 * Manages one product record: its cost, price, unit-of-measure and bill-of-materials logic sits on
 * top of the persisted fields of the GenProduct base. Cost values are not held on the product but
 * forwarded to a ProductCosts child that is loaded on first read. That child is written after the
 * main record in DoAfterSaveServer and marked clean in MarkOld. Change handlers turn edits to
 * stored fields and child lists into notifications for derived display properties such as
 * TypedCost, BomTotalCosts and the cost visibility flags. On save, DoBeforeSave prepares prices
 * and bill-of-materials lines, then the insert or update body uploads any pending picture before
 * the base save runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.ComponentModel;
using System.Data.SqlClient;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
    public class Product : GenProduct
    {

		/// <summary>
		/// Summed bill-of-materials price for one pricing scheme; its name and currency-formatted
		/// string are looked up in the pricing scheme cache on each read rather than stored.
		/// </summary>
		public struct BomTotalPrice
		{
			/// <summary>
			/// GetBomTotalPrices sets this when at least one bill-of-materials line has no price in
			/// the scheme, so that line counted as zero in TotalPrice.
			/// </summary>
			public bool UninitializedWarning { get; set; }
			public decimal TotalPrice { get; set; }
			public int PricingSchemeId { get; set; }
			public string PricingSchemeName
			{
				get { return PricingSchemeCacheListManager.Instance.GetPricingSchemeName(PricingSchemeId); }
			}
			public string TotalPriceString
			{
				get { return new CurrencyValue(PricingSchemeCacheListManager.Instance.GetCurrencyId(PricingSchemeId), TotalPrice).ToString(); }
			}
		}


		#region Protected/Private Variables

		/// <summary>
		/// Shared instance used only to ask CanAddObject and CanGetObject before any real product
		/// exists; SecurityInstance creates it on first access.
		/// </summary>
		protected static Product securityInstance;

        /// <summary>
        /// Not serialized and not undoable, so it is empty again after the object crosses the data
        /// portal, and undo does not restore it; CostsCache rebuilds it when needed.
        /// </summary>
        [NonSerialized]
        [NotUndoable]
        private ItemCostsCache costsCache;

		/// <summary>
		/// Picture waiting to be uploaded; UpdatePictureBeforeSave saves it, copies its id and
		/// clears it.
		/// </summary>
		private FileAttachment _UpdatePicture;
		/// <summary>
		/// When set, DoAfterSaveServer records an inventory cost adjustment to this average cost
		/// after the product is saved.
		/// </summary>
		private decimal? _NewlyImportedAuc;

        /// <summary>
        /// Stays null until the ProductCosts getter or LoadCosts fills it.
        /// </summary>
        private ProductCosts _ProductCosts;

		#endregion

		#region Properties Not Requiring Setter Code

		public static Product SecurityInstance
		{ get { if (securityInstance == null) { securityInstance = new Product(); } return securityInstance; } }

        public static Product NewProduct()
        {
            if (!SecurityInstance.CanAddObject())
            { throw new System.Security.SecurityException("User not authorized to add Product"); }

            var result = DataPortal.Create<Product>();
            // Marked clean so a new product holding only default values does not count as edited.
            result.MarkClean();

            return result;
        }

        public static Product GetProduct(int id)
        {
            if (!SecurityInstance.CanGetObject())
            { throw new System.Security.SecurityException("User not authorized to view a resource"); }

            return DataPortal.Fetch<Product>(new GenProduct.Criteria(id));
        }

		public static Product GetProduct(int id, int version, int maxVersion)
		{
			if (!SecurityInstance.CanGetObject())
			{ throw new System.Security.SecurityException("User not authorized to view a resource"); }
			Product result = DataPortal.Fetch<Product>(new GenProduct.Criteria(id, version));
			// The criteria carry only id and version, so maxVersion is set on the fetched object
			// afterwards.
			result.MaxVersion = maxVersion;
			return result;
		}

        protected Product() { /* require use of factory methods */ }

		protected override void PropertyHasChanged(string propertyName)
		{
			base.PropertyHasChanged(propertyName);
		}

		public FileAttachment UpdatePicture
		{
			get { return _UpdatePicture; }
			set
			{
				// Notification is raised only on a real change, so assigning the same attachment
				// does not mark the product dirty.
				if (_UpdatePicture != value)
				{
					_UpdatePicture = value;
					PropertyHasChanged("UpdatePicture");
				}
			}
		}

		public string LastVendorName
		{
			get
			{
                return VendorListCacheListManager.Instance.GetVendorName(LastVendorId);
			}
		}

		public decimal? NewlyImportedAuc
		{
			get { return _NewlyImportedAuc; }
			set { _NewlyImportedAuc = value; }
		}

		/// <summary>
		/// After a save, the costs child is also marked clean so the product and its costs agree
		/// that nothing is pending.
		/// </summary>
		protected override void MarkOld()
		{
			base.MarkOld();

            if (_ProductCosts != null)
                _ProductCosts.MarkAsClean();
		}

		protected override void DoAfterSaveServer(SqlConnection cn)
		{
			// The costs child is written only if it was loaded and edited; ProdId is copied first
			// so the costs record is keyed to this product's id as it stands after the save.
			if (_ProductCosts != null && _ProductCosts.IsDirty)
			{
				_ProductCosts.ProdId = this.ProdId;
				_ProductCosts.SaveChanges(cn);
			}

			// A value set during import becomes an average cost adjustment with reason "Product
			// Import", written after the product row.
			if (this.NewlyImportedAuc.HasValue)
			{
				var adj = new InventoryCostAdjustment(this.ProdId);
				adj.Reason = "Product Import";
				adj.AverageCostAfter = this.NewlyImportedAuc;
				adj.DoAdjustment();
			}
		}

		/// <summary>
		/// Maps changes in stored properties to the derived properties that depend on them. For
		/// example, a CostingMethod change refreshes the three Show flags and TypedCost, and an
		/// ItemType change may rewrite CostingMethod.
		/// </summary>
		protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return delegate (object sender, PropertyChangedEventArgs e)
			{
				if (e.PropertyName == "IsNew")
				{
					NonPersistentPropertyHasChanged("EnableTransferStock");
					NonPersistentPropertyHasChanged("EnableAdjustStock");
				}
				if (e.PropertyName == "SoUomName")
					NonPersistentPropertyHasChanged("SalesUomDisplay");
				if (e.PropertyName == "PoUomName")
					NonPersistentPropertyHasChanged("PurchasingUomDisplay");
				if (e.PropertyName == "Uom")
					NonPersistentPropertyHasChanged("StdUomDisplay");
				if (e.PropertyName == "CostingMethod")
				{
					NonPersistentPropertyHasChanged("ShowCostLastPurchase");
					NonPersistentPropertyHasChanged("ShowCostAverageUnit");
					NonPersistentPropertyHasChanged("ShowCostManual");
					NonPersistentPropertyHasChanged("TypedCost");
				}
				if (e.PropertyName == "StandardCost" || e.PropertyName == "AverageCost" || e.PropertyName == "LastPurchaseCost")
				{ NonPersistentPropertyHasChanged("TypedCost"); }
				// CheckCostingMethodForItemType may set CostingMethod, which raises further
				// notifications through this same handler.
				if (e.PropertyName == "ItemType")
					CheckCostingMethodForItemType();
				if (e.PropertyName == "LastVendorId")
					NonPersistentPropertyHasChanged("LastVendorName");
				if (e.PropertyName == "LocationId" || e.PropertyName == "Sublocation")
					NonPersistentPropertyHasChanged("LocationStruct");
			};
		}

		/// <summary>
		/// A missing default location becomes location id 0.
		/// </summary>
		public LocationStruct LocationStruct
		{ get { return new LocationStruct(DefaultLocationId ?? 0, DefaultSublocation); } }

		/// <summary>
		/// The first read calls LoadCosts, which may query the database; CostingMethod and all
		/// three cost properties read through here.
		/// </summary>
		public ProductCosts ProductCosts
		{
			get
			{
                if (_ProductCosts == null)
                    LoadCosts();

				return _ProductCosts;
			}
		}

		/// <summary>
		/// Each cost property forwards to the costs child, so reading any of them loads costs.
		/// Setting one marks the product itself changed even though the value is stored in the
		/// child.
		/// </summary>
		public int CostingMethod
		{
            get { return ProductCosts.CostingMethod; }
			set
			{
				if (this.ProductCosts.CostingMethod != value)
				{
					this.ProductCosts.CostingMethod = value;
					this.PropertyHasChanged();
				}
			}
		}

		public decimal? StandardCost
		{
            get { return ProductCosts.StandardCost; }
			set
			{
				if (this.ProductCosts.StandardCost != value)
				{
					this.ProductCosts.StandardCost = value;
					this.PropertyHasChanged();
					// Either the display text or the typed cost may depend on this value, so both
					// are refreshed.
					NonPersistentPropertyHasChanged("CostingMethodDisplay");
					NonPersistentPropertyHasChanged("TypedCost");
				}
			}
		}

		public decimal? LastPurchaseCost
		{
            get { return ProductCosts.LastPurchaseCost; }
			set
			{
				if (this.ProductCosts.LastPurchaseCost != value)
				{
					this.ProductCosts.LastPurchaseCost = value;
					this.PropertyHasChanged();
					NonPersistentPropertyHasChanged("CostingMethodDisplay");
					NonPersistentPropertyHasChanged("TypedCost");
				}
			}
		}

		public decimal? AverageCost
		{
            get { return ProductCosts.AverageCost; }
			set
			{
                if (this.ProductCosts.AverageCost != value)
				{
					this.ProductCosts.AverageCost = value;
					this.PropertyHasChanged();
					NonPersistentPropertyHasChanged("CostingMethodDisplay");
					NonPersistentPropertyHasChanged("TypedCost");
				}
			}
		}

		/// <summary>
		/// Moving average is allowed only for stocked products. Other types fall back to Manual
		/// when a standard cost exists, otherwise to LastPurchase. For example, a non-stocked item
		/// on MovingAverage with StandardCost 5.00 becomes Manual; with no standard cost it becomes
		/// LastPurchase.
		/// </summary>
		private void CheckCostingMethodForItemType()
		{
			if (ItemType != (int)EnumItemType.Enums.StockedProduct)
			{
				if (CostingMethod == (int)EnumCostingMethod.Enums.MovingAverage)
				{
					if (StandardCost.HasValue)
					{ CostingMethod = (int)EnumCostingMethod.Enums.Manual; }
					else
					{ CostingMethod = (int)EnumCostingMethod.Enums.LastPurchase; }
				}
			}
		}

		public void RefreshCostVisibility()
		{
			NonPersistentPropertyHasChanged("ShowCostLastPurchase");
			NonPersistentPropertyHasChanged("ShowCostAverageUnit");
			NonPersistentPropertyHasChanged("ShowCostManual");
		}

		/// <summary>
		/// Picks the cost matching the costing method: MovingAverage gives AverageCost,
		/// LastPurchase gives LastPurchaseCost, and Manual or any other value gives StandardCost.
		/// </summary>
		public decimal? TypedCost
		{
			get
			{
				switch (CostingMethod)
				{
					case (int)EnumCostingMethod.Enums.MovingAverage:
						return AverageCost;

					case (int)EnumCostingMethod.Enums.LastPurchase:
						return LastPurchaseCost;
				}

				return StandardCost;
			}
		}

		public bool ShowCostLastPurchase
		{
			// Each Show flag needs the cost view right and compares against a different method, so
			// at most one of the three is true at a time.
			get { return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View) && this.CostingMethod == (int)EnumCostingMethod.Enums.LastPurchase; }
		}

		public bool ShowCostAverageUnit
		{
			get { return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View) && this.CostingMethod == (int)EnumCostingMethod.Enums.MovingAverage; }
		}

        /// <summary>
        /// no option to manually enter average unit cost in edit window unless it is null and there is also
        /// edit cost info security right
        /// </summary>
        public bool ExtraEditAverageUnitCostConditions
        {
            get
            {
                if (ProductCosts != null)
                {
                    if (ProductCosts.AverageCost == null)
                    {
                        return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_Edit);
                    }
                }
                return false;
            }
        }
		
		public bool ShowCostManual
		{
			get { return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View) && this.CostingMethod == (int)EnumCostingMethod.Enums.Manual; }
		}

		/// <summary>
		/// Any unrecognised method value shows as an empty string.
		/// </summary>
		public string CostingMethodDisplay
		{
			get
			{
				switch (CostingMethod)
				{
					case (int)EnumCostingMethod.Enums.Manual:
						return "Manual";
					case (int)EnumCostingMethod.Enums.LastPurchase:
						return "Last Purchase";
					case (int)EnumCostingMethod.Enums.MovingAverage:
						return "Moving Average";
					default:
						return "";
				}
			}
		}

		public void LoadCosts()
		{
			// Without the cost view right, a blank costs object is used and nothing is read from
			// the database. No notifications are raised on this path.
			if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View))
			{ _ProductCosts = ProductCosts.NewProductCosts(); }
			else
			{
				// New products have no stored costs yet, so they start blank. Saved products load
				// by ProdId, and a failed load is logged and replaced with a blank object so the
				// getter still returns one.
				if (this.IsNew)
				{ _ProductCosts = ProductCosts.NewProductCosts(); }
				else
				{
					try
					{ _ProductCosts = ProductCosts.LoadProductCosts(this.ProdId); }
					catch (Exception e)
					{
						log.Error(e);
						_ProductCosts = ProductCosts.NewProductCosts();
					}
				}

				// Bound controls re-read the four cost values once the child has been replaced.
				NonPersistentPropertyHasChanged("CostingMethod");
				NonPersistentPropertyHasChanged("LastPurchaseCost");
				NonPersistentPropertyHasChanged("AverageCost");
				NonPersistentPropertyHasChanged("StandardCost");
			}
		}

		public void RefreshUomDatabinding()
		{
			NonPersistentPropertyHasChanged("SalesUomDisplay");
			NonPersistentPropertyHasChanged("PurchasingUomDisplay");
		}

		/// <summary>
		/// WaitCallback requires a method that takes one object argument, so this wrapper ignores
		/// the argument and calls LoadCosts.
		/// </summary>
		private void LoadCostsDummy(object dummy)
		{
			LoadCosts();
		}
		public void LoadCostsAsync()
		{
			// LoadCosts runs on a thread pool thread, so its change notifications are raised on
			// that thread.
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(LoadCostsDummy));
		}

        internal ItemCostsCache CostsCache
        {
            get {
                // Built only once, from the child ids of lines that pass IsValidItem. Later edits
                // to the bill of materials do not rebuild it while it is non-null.
                if (costsCache == null)
                {
                    costsCache = new ItemCostsCache();
                    costsCache.LoadItemCosts(
                        ProductBomList
                        .Where(x => x.IsValidItem())
                        .Select(x => x.ChildProdId));
                }
                return costsCache; 
            }
        }

		public CurrencyValue BomTotalCosts
		{
            get
            {
                // Sums TotalCost over every bill-of-materials line and states it in the company
                // currency.
                return new CurrencyValue(CompanyPreferences.Instance.CurrencyId, ProductBomList.Sum(x => x.TotalCost.Value));
            }
		}

		protected override ListChangedEventHandler DoProductBomListChangedHandler()
		{
			return delegate (object sender, ListChangedEventArgs e)
			{
				// BomTotalCosts is refreshed on adds, deletes, TotalCost edits, and item changes
				// that carry no property descriptor.
				if (e.ListChangedType == ListChangedType.ItemAdded ||
					e.ListChangedType == ListChangedType.ItemDeleted ||
					(e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor == null || e.PropertyDescriptor.Name == "TotalCost")))
				{
					NonPersistentPropertyHasChanged("BomTotalCosts");
				}
			};
		}

		public decimal? GetPrice(int pricingSchemeId)
		{
			// Uses the first price row for the scheme. The result is null when there is no such
			// row or the row has no unit price.
			var price = ProductPriceList.Where(x => x.PricingSchemeId == pricingSchemeId).FirstOrDefault();

			if (price != null)
			{ return price.UnitPrice; }

			return null;
		}

		public void SetPrice(BomTotalPrice myPrice)
		{
			SetPrice(myPrice.PricingSchemeId, myPrice.TotalPrice);
		}

		public IEnumerable<BomTotalPrice> GetBomTotalPrices()
		{
            // All child prices for lines with a positive id are fetched in one stored procedure
            // call. Each cached pricing scheme then reuses that one result.
            ItemsPricesList bomPrices = ItemsPricesList.GetFromStoredProcedure(ProductBomList.Select(x => x.ChildProdId).Where(x => x>0));

			// For each scheme, the total is price times quantity in sales units, with missing
			// values counted as zero. For example, 3 units at 2.00 plus 1 unpriced unit gives 6.00
			// with UninitializedWarning set. The query is deferred, so the sums are worked out
			// again each time the result is enumerated. Ordering uses the cache manager as
			// comparer.
			return PricingSchemeCacheListManager.Instance.Cache
				.Select(ps => new BomTotalPrice()
				{
					PricingSchemeId = ps.PricingSchemeId,
                    TotalPrice = ProductBomList.Sum(bom => (bomPrices.GetPrice(bom.ChildProdId, ps.PricingSchemeId) ?? 0) * (bom.QuantityStruct.SetDefaultSoUnits(bom.ChildProdId).QuantityDisplay ?? 0)),
					UninitializedWarning = ProductBomList.Any(bom => !bomPrices.GetPrice(bom.ChildProdId, ps.PricingSchemeId).HasValue)
				}).OrderBy(x => x.PricingSchemeId, PricingSchemeCacheListManager.Instance);
		}

		public bool SalesUomDisplay
		{
			get
			{
				// True only when the company shows units of measure and a sales unit name is set;
				// PurchasingUomDisplay follows the same rule for the purchasing unit.
				if (!CompanyPreferences.Instance.ShowUom ||
					string.IsNullOrEmpty(SoUomName))
					return false;
				return true;
			}
		}

		public bool PurchasingUomDisplay
		{
			get
			{
				if (!CompanyPreferences.Instance.ShowUom ||
					string.IsNullOrEmpty(PoUomName))
					return false;
				return true;
			}
		}

		public string StdUomDisplay
		{
			get
			{
				// An empty standard unit displays as "units".
				if (string.IsNullOrEmpty(Uom))
					return "units";
				return Uom;
			}
		}

		#endregion

		#region Other Methods
        
		//Custom business rule additions...
        public static Product NewProduct(EnumItemType.Enums productType)
        {
            if (!SecurityInstance.CanAddObject())
            { throw new System.Security.SecurityException("User not authorized to add Product"); }

            var result = DataPortal.Create<Product>();
            result.ItemType = (int)productType;
			// Non-stocked types are switched to Manual costing before MarkClean, so this default
			// does not count as an edit.
			if (result.ItemType != (int)EnumItemType.Enums.StockedProduct)
				result.CostingMethod = (int)EnumCostingMethod.Enums.Manual;
            result.MarkClean();

            return result;
        }

		public bool EnableTransferStock
		{
			// Stock transfer and adjustment need a saved product and the matching right; the
			// handler refreshes both flags when IsNew changes.
			get { return !IsNew && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_TransferStock_Edit); }
		}

		public bool EnableAdjustStock
		{
			get { return !IsNew && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_AdjustStock_Edit); }
		}

		internal override void DoBeforeSave()
		{
			// The record limit is checked locally for new products; DataPortal_InsertBody repeats
			// the check against the database.
			if (IsNew)
			{ ActivationManager.CheckRecordLimitLocal(); }

			// The category of a new product is remembered per user only when that category is
			// still active.
			if (IsNew && CategoryCacheListManager.Instance.IsActiveCategory(this.CategoryId))
				UserAttributeStore.Instance.SetInt("product.lastcategory", this.CategoryId);

			//mark all prices dirty so they update if changed in child object factory
			foreach (ProductPrice price in ProductPriceList)
			{
				// Only sellable products' priced rows that are not already dirty are forced dirty,
				// so those prices are written on this save.
				if (price.UnitPrice != null && !price.IsDirty && IsSellable)
					price.MarkAsDirty();
			}

            // Lines with no child product assigned (id zero or below) are dropped before saving.
            RemoveNonAssignedLineItems();
		}

        private void RemoveNonAssignedLineItems()
        {
            // ToArray takes a snapshot first, because removing items from the list while
            // enumerating it directly would fail.
            foreach (ProductBom item in ProductBomList.Where(x => x.ChildProdId <= 0).ToArray())
                ProductBomList.Remove(item);
        }

		public void SetPrice(int pricingSchemeId, decimal unitPrice)
		{
			ProductPrice price = null;
			// If several rows share the scheme, the last one found is updated; if none match, a
			// new row is added for the scheme.
			foreach (ProductPrice existing in ProductPriceList)
			{
				if (existing.PricingSchemeId == pricingSchemeId)
					price = existing;
			}

			if (price == null)
			{
				price = ProductPriceList.AddNew();
				price.PricingSchemeId = pricingSchemeId;
			}

			price.UnitPrice = unitPrice;
		}

		public override void DoSetDefaultValues()
		{
			base.DoSetDefaultValues();

			// Fields are set directly here, so these defaults raise no change notifications; the
			// category default applies only when the category cache is not empty.
			if (CategoryCacheListManager.Instance.Cache.Count > 0)
				_CategoryId = Category.GetDefaultCategoryId();
			//if single tax code system wide, default to that
			if (GlobalDefaults.Instance.DefaultItemTaxCodeId != null)
				this._ItemTaxCodeId = (int)GlobalDefaults.Instance.DefaultItemTaxCodeId;

			DateIntroduced = new SmartDate(DateTime.Now);

			//If there is a default pricing scheme, add that to price list
			if (GlobalDefaults.Instance.DefaultPricingSchemeId != null)
			{
				// The default scheme's zero price row is marked clean so it does not make the new
				// product dirty on its own.
				ProductPrice price = ProductPriceList.AddNew();
				price.PricingSchemeId = (int)GlobalDefaults.Instance.DefaultPricingSchemeId;
				price.UnitPrice = 0;
				price.MarkAsClean();
			}

			ReorderPoint = 0;
		}

		protected override void DoAddCustomBusinessRules()
		{
			// Adds rules requiring a category, rejecting numeric unit names, and rejecting zero in
			// each of the four unit ratios. Further rules forbid duplicate vendors and duplicate
			// names on unsaved items.
			ValidationRules.AddRule(CommonValidationRules.FieldIdRequired, "CategoryId");
			ValidationRules.AddRule(UnitsCannotBeNumbers, "Uom");
			ValidationRules.AddRule(UnitsCannotBeNumbers, "SoUomName");
			ValidationRules.AddRule(UnitsCannotBeNumbers, "PoUomName");
			ValidationRules.AddRule(CommonValidationRules.NotZero, "SoUomRatioStd");
			ValidationRules.AddRule(CommonValidationRules.NotZero, "SoUomRatio");
			ValidationRules.AddRule(CommonValidationRules.NotZero, "PoUomRatioStd");
			ValidationRules.AddRule(CommonValidationRules.NotZero, "PoUomRatio");
            ValidationRules.AddRule(ValidationNoDuplicateLineItems, "ProductVendorItemList");
            ValidationRules.AddRule(UnsavedItemsMustHaveUniqueNames, "Name");
		}

        public static bool ValidationNoDuplicateLineItems(object target, RuleArgs e)
        {
            ProductVendorItemList col = (ProductVendorItemList)Utilities.CallByName(target, e.PropertyName, CallType.Get);
            // A missing vendor list passes; a list with duplicate entries fails.
            if (col == null)
                return true;

            if (col.HasDuplicateEntries())
            {
                e.Description = "Cannot have duplicate product vendors";
                return false;
            }
            return true;
        }

        public static bool UnsavedItemsMustHaveUniqueNames(object target, RuleArgs e)
        {
            var me = target as Product;
            // Only unsaved products without a positive id are checked, and an empty name passes.
            // Saved products never fail this rule, even if the name matches another item.
            if (me == null || !me.IsNew || me.ProdId > 0)
                return true;

            string propValue = (Utilities.CallByName(target, e.PropertyName, CallType.Get) ?? "").ToString();
            if (string.IsNullOrEmpty(propValue))
                return true;

            ItemCacheObject existing = ItemCacheListManager.Instance.GetItemByName(propValue);

            if (existing != null)
            {
                e.Description = LanguageHelper.GetMessage("This item name/code is already in use.");
                return false;
            }
            return true;
        }

		protected override ListChangedEventHandler DoProductVendorItemListChangedHandler()
		{
			return delegate(object sender, ListChangedEventArgs e)
				{
					// Raises a ProductVendorItemList notification on adds, deletes, and VendorId
					// edits, which are the changes that can create or remove duplicate vendors.
					if (e.ListChangedType == ListChangedType.ItemAdded ||
						e.ListChangedType == ListChangedType.ItemDeleted ||
						(e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor == null || e.PropertyDescriptor.Name == "VendorId")))
					{ NonPersistentPropertyHasChanged("ProductVendorItemList"); }
				};
		}

		internal override void DoCustomCloneFrom(Product source)
		{
			base.DoCustomCloneFrom(source);

			// A clone gets today's introduced date and no attachments. List events are off while
			// clearing, so no per-item notifications fire.
			DateIntroduced = new SmartDate(DateTime.Now);
			this.ProductAttachmentList.RaiseListChangedEvents = false;
			this.ProductAttachmentList.Clear();
			this.ProductAttachmentList.RaiseListChangedEvents = true;

			// Costs are copied through the property setters, which loads this product's costs
			// child and marks the clone changed.
			CostingMethod = source.CostingMethod;
			LastPurchaseCost = source.LastPurchaseCost;
			AverageCost = source.AverageCost;
			StandardCost = source.StandardCost;

			// Clearing the picture id keeps the clone from referring to the source's picture.
			_PictureFileAttachmentId = null;
		}

		public static bool UnitsCannotBeNumbers(object target, RuleArgs e)
		{
			string unitName = (string)Utilities.CallByName(target, e.PropertyName, CallType.Get);
			decimal test = -1;

			// Any unit name that parses as a decimal fails, such as "12" or "1.5"; "box" and null
			// pass because TryParse returns false for them.
			if (decimal.TryParse(unitName, out test))
			{
				e.Description = "Units cannot be a number.";
				return false;
			}
			return true;
		}

		private void UpdatePictureBeforeSave(SqlConnection cn)
		{
			if (UpdatePicture == null)
				return;

			// The attachment is saved first, so the product row stores the id of the saved
			// picture. The pending picture is then cleared so a later save does not upload it
			// again.
			UpdatePicture = (FileAttachment)UpdatePicture.Save();

			this.PictureFileAttachmentId = UpdatePicture.FileAttachmentId;
			this.UpdatePicture = null;
		}

		protected override void DataPortal_InsertBody(SqlConnection cn)
		{
			// The record limit is checked against the database, then the picture is uploaded,
			// before the base insert writes the row.
			ActivationManager.CheckRecordLimitDb(cn);
			UpdatePictureBeforeSave(cn);
			base.DataPortal_InsertBody(cn);
		}

		protected override void DataPortal_UpdateBody(SqlConnection cn)
		{
			// Uploads any pending picture before the base update, so the new picture id is saved
			// with the row.
			UpdatePictureBeforeSave(cn);
			base.DataPortal_UpdateBody(cn);
		}

		public void UpdateInventoryTableToIncludeLineItems()
		{
		}

		#endregion

	}
}
