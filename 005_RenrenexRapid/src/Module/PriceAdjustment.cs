/*
 * Models a bulk price change: a header picks a target pricing scheme, a base price type, an
 * operation and an amount, and each line holds an item and derives a new price from that header.
 * The header's property-changed handler reacts to edits by reloading cached prices, raising
 * display-flag notifications and recalculating every line. The line list's change handler reruns
 * the duplicate-item rule when items are added, removed or re-pointed. Lines reach the header
 * through the list's ParentPriceAdjustment, which is not serialized, so it must be set before
 * lines compute or save prices. SaveUpdatedPrices then writes each line's new price into its
 * product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csla;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;
using Csla.Validation;
using System.Reflection;
using System.Transactions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security;

namespace Renrenex.Rapid.Module
{
	#region PriceAdjustment class

	[Serializable]
	public class PriceAdjustment : GenPriceAdjustment
	{
        #region SecurityInstance

        protected static PriceAdjustment securityInstance = null;

        /// <summary>
        /// Lazily built instance that the factory methods below use to ask permission questions
        /// before any data portal call.
        /// </summary>
        public static PriceAdjustment SecurityInstance
        {
		    get
			{
					if (securityInstance == null) 
					{
						securityInstance = new PriceAdjustment();
					}
					return securityInstance;
			}
        }

        #endregion

        #region Factory methods

		/// <summary>
		/// Adding is checked first and refused with a SecurityException; the object created through
		/// the data portal is then marked clean, so a fresh adjustment starts with no pending
		/// edits.
		/// </summary>
		public static PriceAdjustment NewPriceAdjustment()
		{
            if (!SecurityInstance.CanAddObject())
            {
                throw new System.Security.SecurityException("User not authorized to add PriceAdjustment");
            }

			PriceAdjustment newObj = (PriceAdjustment) DataPortal.Create<PriceAdjustment>();
			newObj.MarkClean();
			return newObj;
		}

		/// <summary>
		/// A denied view check throws before the fetch, so no database access happens for
		/// unauthorized callers.
		/// </summary>
		public static PriceAdjustment GetPriceAdjustment(int id)
		{
            if (!SecurityInstance.CanGetObject())
            {
                throw new System.Security.SecurityException("User not authorized to view a resource");
            }

            return DataPortal.Fetch<PriceAdjustment>(new GenPriceAdjustment.Criteria(id));
		}

		protected PriceAdjustment()
        {
            // Both caches are non-serialized; after deserialization or a data portal round trip
            // they are null until first use, when they are built again.
            costsCache = new ItemCostsCache();
            priceCaches = new Dictionary<int, ItemPriceCache>();
        }
        #endregion

        #region BaseType property

        public virtual PriceAdjustmentBaseType BaseType
        {
            get {
                // Reads and writes are each checked against per-property permission, and a refusal
                // throws instead of returning or keeping a default.
                if (CanReadProperty("BaseType")) {
                return _BaseType;
                }

                throw new SecurityException(string.Format("{0} ({1})",
                    "Resources.PropertyGetNotAllowed", "BaseType"));
            }
            set {
                if (CanWriteProperty("BaseType")) {
                // Assigning a value equal to the current one raises no change. A real change goes
                // through PropertyHasChanged, which the handler below turns into display-flag
                // updates and a full line recalculation.
                if (!(_BaseType == value))
                {
                    _BaseType = value;
                    PropertyHasChanged("BaseType");
                }

                } else {
                    throw new SecurityException(string.Format("{0} ({1})",
                    "Resources.PropertySetNotAllowed", "BaseType"));
                }
            }
        }
        private PriceAdjustmentBaseType _BaseType;
        #endregion

        #region Custom business rules
        /// <summary> Custom business rules </summary>
        protected override void DoAddCustomBusinessRules()
        {
            // The duplicate rule is keyed to the line-list property name, so it runs whenever the
            // list-changed handler reports that property. The scheme rule runs when
            // PricingSchemeId changes.
            ValidationRules.AddRule(ValidationNoDuplicateLineItems, "PriceAdjustmentLineList");
            ValidationRules.AddRule(ValidationPricingSchemeRequired, "PricingSchemeId");
            base.DoAddCustomBusinessRules();
        }

        public static bool ValidationNoDuplicateLineItems(object target, RuleArgs e)
        {
            // The list is read by reflection using the rule's property name. A null list passes,
            // and the first repeated product id fails the rule.
            PriceAdjustmentLineList list =
                (PriceAdjustmentLineList)Utilities.CallByName(target, e.PropertyName, CallType.Get);
            if (list == null)
            {
                return true;
            }
            if (list.HasDuplicateEntries())
            {
                e.Description = "Cannot have duplicate lines with the same item";
                return false;
            }
            return true;
        }

        public static bool ValidationPricingSchemeRequired(object target, RuleArgs e)
        {
            int? PricingSchemeId = (int?)Utilities.CallByName(target, e.PropertyName, CallType.Get);

            // Example: null, 0 or -3 fail with a prompt to choose a scheme, while 5 passes.
            if (!PricingSchemeId.HasValue || (PricingSchemeId.Value <= 0))
            {
                e.Description = LanguageHelper.GetMessage("Please select the pricing scheme that you want to adjust.");
                return false;
            }

            return true;
        }

        #endregion
        #region SetDefaultValues
        protected override System.ComponentModel.ListChangedEventHandler DoPriceAdjustmentLineListChangedHandler()
        {
            return delegate(object sender, ListChangedEventArgs e)
            {
                // Only structural changes, and item edits that touch ProdId or name no property,
                // report the list as changed. Other line edits, such as a recalculated NewPrice,
                // do not rerun the duplicate check.
                if ((e.ListChangedType == ListChangedType.ItemAdded)
                    || (e.ListChangedType == ListChangedType.Reset)
                    || (e.ListChangedType == ListChangedType.ItemDeleted)
                    || ((e.ListChangedType == ListChangedType.ItemChanged) && ((e.PropertyDescriptor == null)
                    || (e.PropertyDescriptor.Name == "ProdId"))))
                {
                    PropertyHasChanged("PriceAdjustmentLineList");
                }
            };
        }

        private bool SelectDefaultPricingScheme()
        {
            PricingSchemeCacheList list = PricingSchemeCacheListManager.Instance.Cache;
            // True only when exactly one cached scheme is active; with none or several,
            // DoSetDefaultValues assigns no scheme and the user must pick one.
            return (list.Count(x => x.IsActive) == 1);
        }

        public override void DoSetDefaultValues()
        {
            if (SelectDefaultPricingScheme())
            {
                // The global default may be null, in which case 0 is stored, and the scheme rule
                // then rejects it.
                PricingSchemeId = GlobalDefaults.Instance.DefaultPricingSchemeId ?? 0;
            }
            // The defaults give cost plus 30 percent. For example, a cost of 10.00 yields 10 ×
            // 1.30 = 13.00 before currency conversion and rounding.
            OperationType = (int)EnumOperationType.Plus;
            BaseType = new PriceAdjustmentBaseType(EnumBasePriceType.Cost);
            OperationIsPercent = true;
            Amount = 30m;
        }
        #endregion

        public void RecalculateNewPrices()
        {
            // List-changed events are suspended so each line's recalculation doesn't fire the list
            // handler. ResetBindings then raises one Reset notification, which refreshes bound
            // views and reruns duplicate validation once.
            PriceAdjustmentLineList.RaiseListChangedEvents = false;
            foreach (var item in PriceAdjustmentLineList)
            {
                item.CalculateNewPrice();
            }
            PriceAdjustmentLineList.RaiseListChangedEvents = true;
            PriceAdjustmentLineList.ResetBindings();
        }

        /// <summary>
        /// Refreshes the target scheme's cached prices for the given items only when a valid scheme
        /// is selected, but always refreshes their costs. Lines keep their stored values until they
        /// call RefreshFromCaches.
        /// </summary>
        public void UpdateCaches(IEnumerable<int> items)
        {
            ItemPriceCache priceCache = GetPriceCache();
            if (priceCache != null)
            {
                priceCache.UpdateItemPrice(items);
            }
            CostsCache.UpdateItemCosts(items);
        }

        public void SaveUpdatedPrices()
        {
            // One connection-manager scope wraps the loop so every line's save is handed the same
            // connection. A line that lacks what it needs returns false and is skipped, and the
            // loop ignores that result.
            using (ConnectionManager conMgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = conMgr.Connection;
                foreach (var item in PriceAdjustmentLineList)
                {
                    item.SaveUpdatedPrice(cn);
                }
            }
        }

        protected override System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return delegate(object sender, PropertyChangedEventArgs e)
            {
                // For a scheme change the order matters: the cache is refreshed for all current
                // items, then each line reloads its old price, and only afterwards does the last
                // block recalculate from those fresh values.
                if (e.PropertyName == "PricingSchemeId")
                {
                    ItemPriceCache priceCache = GetPriceCache();
                    if (priceCache != null)
                    {
                        priceCache.UpdateItemPrice(GetItems());
                    }

                    foreach (PriceAdjustmentLine item in PriceAdjustmentLineList)
                    {
                        item.RefreshFromPriceCache();
                    }
                }
                if (e.PropertyName == "BaseType")
                {
                    // The base type decides what the Show flags below return, so bound controls
                    // are told to re-query each of them.
                    NonPersistentPropertyHasChanged("ShowAdjustmentType");
                    NonPersistentPropertyHasChanged("ShowAmountCurrency");
                    NonPersistentPropertyHasChanged("ShowAmountPercentOrFixedAmount");
                    NonPersistentPropertyHasChanged("ShowAmountFloat");
                    NonPersistentPropertyHasChanged("ShowBasePricingScheme");
                }
                if (e.PropertyName == "OperationType")
                {
                    // The operation decides between the percent-or-fixed editor and the plain
                    // factor editor.
                    NonPersistentPropertyHasChanged("ShowAmountCurrency");
                    NonPersistentPropertyHasChanged("ShowAmountPercentOrFixedAmount");
                    NonPersistentPropertyHasChanged("ShowAmountFloat");
                }
                // Any of these five inputs to the price formula triggers a recalculation of every
                // line.
                if ((e.PropertyName == "PricingSchemeId")
                    || (e.PropertyName == "BaseType")
                    || (e.PropertyName == "OperationType")
                    || (e.PropertyName == "Amount")
                    || (e.PropertyName == "OperationIsPercent"))
                {
                    RecalculateNewPrices();
                }
            };
        }

        public bool ShowAdjustmentType
        {
            get
            {
                // Under Exactly the amount is the new price itself, so there is no operation to
                // choose.
                return (!BaseType.Equals(EnumBasePriceType.Exactly));
            }
        }

        public bool ShowAmountCurrency
        {
            get
            {
                return (BaseType.Equals(EnumBasePriceType.Exactly));
            }
        }

        /// <summary>
        /// Plus and Minus take a percent or a fixed amount, while MultipliedBy and DividedBy take a
        /// plain factor through ShowAmountFloat. Under Exactly both of these are false and only the
        /// currency amount shows.
        /// </summary>
        public bool ShowAmountPercentOrFixedAmount
        {
            get
            {
                return ((!BaseType.Equals(EnumBasePriceType.Exactly))
                    && ((OperationType == (int)EnumOperationType.Minus)
                    || (OperationType == (int)EnumOperationType.Plus)));
            }
        }

        public bool ShowAmountFloat
        {
            get
            {
                return ((!BaseType.Equals(EnumBasePriceType.Exactly))
                    && ((OperationType == (int)EnumOperationType.MultipliedBy)
                    || (OperationType == (int)EnumOperationType.DividedBy)));
            }
        }

        public bool ShowBasePricingScheme
        {
            get
            {
                return (BaseType.IsPricingScheme());
            }
        }

        /// <summary>
        /// Exactly uses the amount as the price, Current starts from the line's price in the target
        /// scheme, and the four cost kinds start from the line's cached costs in home currency.
        /// NoCostPriceTypeList picks entries by the numeric values of Exactly and Current.
        /// </summary>
        public enum EnumBasePriceType
        {
            [Description("Exactly")]
            Exactly = 0,

            [Description("Current")]
            Current = 1,

            [Description("Cost")]
            Cost = 2,

            [Description("Moving Average Cost")]
            MovingAverage = 3,

            [Description("Manual Cost")]
            ManualCost = 4,

            [Description("Last Purchase Cost")]
            LastPurchaseCost = 5
        }

        /// <summary>
        /// The header stores the operation as an int compared against these values. Any other
        /// number leaves NewPrice as it was, apart from rounding.
        /// </summary>
        public enum EnumOperationType
        {
            [Description("Plus")]
            Plus = 0,
            [Description("Minus")]
            Minus = 1,
            [Description("Multiplied By")]
            MultipliedBy = 2,
            [Description("Divided By")]
            DividedBy = 3
        }
        /// <summary>
        /// Lazily yields each line's product id, repeats included, from the list as it stands when
        /// enumerated.
        /// </summary>
        private IEnumerable<int> GetItems()
        {
            foreach (PriceAdjustmentLine l in PriceAdjustmentLineList)
            {
                yield return l.ProdId;
            }
        }

        #region Business Methods

        /// <summary>
        /// NotUndoable keeps the undo mechanism from snapshotting or restoring the caches, and
        /// NonSerialized keeps them out of the serialized state.
        /// </summary>
        [NotUndoable]
        [NonSerialized]
        private ItemCostsCache costsCache;
        [NotUndoable]
        [NonSerialized]
        private Dictionary<int, ItemPriceCache> priceCaches;

        internal ItemCostsCache CostsCache
        {
            get
            {
                // Rebuilt on first use after deserialization, because the constructor's assignment
                // does not run then.
                if (costsCache == null)
                {
                    costsCache = new ItemCostsCache();
                }
                return costsCache;
            }
        }

        internal ItemPriceCache GetPriceCache()
        {
            // Cache for the target scheme, or null when no valid scheme is selected.
            return (GetPriceCache(this.PricingSchemeId));
        }

        /// <summary>
        /// Passes through the base type's scheme id; the line's BasePricingSchemeId maps it to a
        /// currency.
        /// </summary>
        public int? GetBasePricingSchemeId()
        {
            return (BaseType.PricingSchemeId);
        }

        internal ItemPriceCache GetPriceCache(int? nPricingSchemeId)
        {
            // Ids that Util.IsValidId rejects give null without creating anything.
            if (!Util.IsValidId(nPricingSchemeId))
            {
                return null;
            }
            int n = (int)nPricingSchemeId;
            // The dictionary is null after deserialization, so it is recreated here.
            if (priceCaches == null)
            {
                priceCaches = new Dictionary<int, ItemPriceCache>();
            }
            // One cache per scheme id is created on first request and reused afterwards. Asking
            // for scheme 4 twice returns the same object, and switching the target or base scheme
            // back keeps the earlier cache.
            if (!priceCaches.ContainsKey(n))
            {
                priceCaches[n] = new ItemPriceCache(n);
            }
            return priceCaches[n];
        }
        #endregion

        public static EnumDisplay[] BasePriceTypeList
        {
            get
            {
                // Built once on the first read and shared by every instance, because the field is
                // static.
                if (basePriceTypeList == null)
                {
                    basePriceTypeList = EnumDisplay.GetEnumDisplayList(typeof(EnumBasePriceType));
                }
                return basePriceTypeList;
            }
        }

        private static EnumDisplay[] basePriceTypeList = null;

        public static EnumDisplay[] NoCostPriceTypeList
        {
            get
            {
                if (noCostPriceTypeList == null)
                {
                    // Keeps Exactly and Current in display-list order in a two-slot array, whose
                    // size matches the two values selected.
                    int i = 0;
                    noCostPriceTypeList = new EnumDisplay[2];
                    for (int j = 0; j < BasePriceTypeList.Length; j++)
                    {
                        if ((BasePriceTypeList[j].Value == (int)EnumBasePriceType.Exactly)
                            || (BasePriceTypeList[j].Value == (int)EnumBasePriceType.Current))
                        {
                            noCostPriceTypeList[i++] = BasePriceTypeList[j];
                        }
                    }
                }
                return noCostPriceTypeList;
            }
        }

        private static EnumDisplay[] noCostPriceTypeList = null;

        public static EnumDisplay[] OperationTypeList
        {
            get
            {
                if (operationTypeList == null)
                {
                    operationTypeList = EnumDisplay.GetEnumDisplayList(typeof(EnumOperationType));
                }
                return operationTypeList;
            }
        }

        private static EnumDisplay[] operationTypeList = null;

        /// <summary>
        /// Bundles Amount with the percent flag for a single editor. Setting it assigns both, so
        /// the change handler can recalculate the lines once for each value that actually changes.
        /// </summary>
        public PercentOrFixedAmountStruct AmountStruct
        {
            get
            {
                return new PercentOrFixedAmountStruct(Amount, OperationIsPercent);
            }
            set
            {
                Amount = value.Value;
                OperationIsPercent = value.IsPercent;
            }
        }
    }

    #endregion // PriceAdjustment class

    #region PriceAdjustmentLine class

    /// <summary>
    /// Each line reaches its header by casting Parent to PriceAdjustmentLineList, so these members
    /// need the line attached to a list whose ParentPriceAdjustment is set.
    /// </summary>
    [Serializable]
    public class PriceAdjustmentLine : GenPriceAdjustmentLine
    {
        #region SecurityInstance

        protected static PriceAdjustmentLine securityInstance = null;

        public static PriceAdjustmentLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new PriceAdjustmentLine();
                }
                return securityInstance;
            }
        }

        #endregion

        #region Factory methods

        internal static PriceAdjustmentLine NewPriceAdjustmentLine()
        {
            return new PriceAdjustmentLine();
        }

        internal static PriceAdjustmentLine GetPriceAdjustmentLine(NullableDataReader dr)
        {
            return new PriceAdjustmentLine(dr);
        }

        protected PriceAdjustmentLine()
        {
        }

        protected PriceAdjustmentLine(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion

        #region Business methods

        public override int ProdId
        {
            get
            {
                return base.ProdId;
            }
            set
            {
                // Only a real change reloads the costs and old price for the new item and
                // recomputes NewPrice. Assigning the same id does nothing.
                if (base.ProdId != value)
                {
                    base.ProdId = value;
                    RefreshFromCaches();
                    CalculateNewPrice();
                }
            }
        }

        public decimal? BasePricingScheme
        {
            get
            {
                // Display value: the item's price in the base scheme, in that scheme's own
                // currency and not converted. Null when the base type is not a pricing scheme.
                PriceAdjustment pa = ((PriceAdjustmentLineList)Parent).ParentPriceAdjustment;
                if (pa.BaseType.IsPricingScheme())
                {
                    ItemPriceCache priceCache =
                        pa.GetPriceCache(pa.BaseType.PricingSchemeId.Value);
                    return (priceCache.GetPrice(ProdId));
                }

                return null;
            }
        }

        public bool SaveUpdatedPrice(SqlConnection cn)
        {
            PriceAdjustment pa = ((PriceAdjustmentLineList)Parent).ParentPriceAdjustment;
            // The checks run in order: a scheme id of 0 or below, a missing new price, a product
            // id of 0 or below, then a product that can't be loaded. The first one hit returns
            // false with nothing written.
            if (pa.PricingSchemeId <= 0)
            {
                return false;
            }
            if (!NewPrice.HasValue)
            {
                return false;
            }
            if (ProdId <= 0)
            {
                return false;
            }
            Product prod = Product.GetProduct(ProdId);
            if (prod == null)
            {
                return false;
            }
            // The price is set on the product's own price list, and the product is saved as a
            // whole.
            prod.ProductPriceList.SetPrice(pa.PricingSchemeId, NewPrice);
            prod.Save();
            return true;
        }

        /// <summary>
        /// Picks a starting price from the base type, converts it into the target scheme's
        /// currency, applies the operation with the header's amount, then rounds. Example: a Cost
        /// base of 20.00, a target scheme in home currency and Minus 25 percent give 20 × 0.75 =
        /// 15.00.
        /// </summary>
        internal void CalculateNewPrice()
        {
            PriceAdjustment pa = ((PriceAdjustmentLineList)Parent).ParentPriceAdjustment;
            // Exactly bypasses conversion and rounding, and the amount is copied as the new price.
            if (pa.BaseType.Equals(PriceAdjustment.EnumBasePriceType.Exactly))
            {
                SetPriceExactly(pa);
                return;
            }

            decimal? oldPrice = null;

            #region Set oldPrice
            // Scheme base: the base scheme's cached price is converted from that scheme's currency
            // into the target scheme's currency.
            if (pa.BaseType.IsPricingScheme())
            {
                ItemPriceCache priceCache =
                    pa.GetPriceCache(pa.BaseType.PricingSchemeId.Value);
                oldPrice = priceCache.GetPrice(ProdId);
                oldPrice = CurrencyConversion.ToCurrency(oldPrice,
                    PricingSchemeCacheListManager.Instance.GetCurrencyId(priceCache.PricingSchemeId),
                    CurrentCurrencyId);
            }
            else if (pa.BaseType.IsFixedType())
            {
                // Fixed base: each kind reads the matching value that the line copied from the
                // caches.
                switch (pa.BaseType.BasePriceTypeEnum.Value)
                {
                    case PriceAdjustment.EnumBasePriceType.MovingAverage:
                        oldPrice = AverageCost;
                        break;
                    case PriceAdjustment.EnumBasePriceType.ManualCost:
                        oldPrice = ManualCost;
                        break;
                    case PriceAdjustment.EnumBasePriceType.Cost:
                        oldPrice = Cost;
                        break;
                    case PriceAdjustment.EnumBasePriceType.LastPurchaseCost:
                        oldPrice = LastPurchaseCost;
                        break;
                    case PriceAdjustment.EnumBasePriceType.Current:
                        oldPrice = OldPrice;
                        break;
                }
                if (oldPrice.HasValue)
                {
                    // Current is left unconverted because OldPrice came from the target scheme's
                    // cache and is already in its currency. The cost kinds are converted from home
                    // currency.
                    if ((pa.BaseType.BasePriceTypeEnum ?? PriceAdjustment.EnumBasePriceType.Exactly)
                        != PriceAdjustment.EnumBasePriceType.Current)
                    {
                        oldPrice = CurrencyConversion.FromHomeCurrency(oldPrice.Value, CurrentCurrencyId);
                    }
                }
            }
            #endregion

            // A missing base price or amount clears NewPrice rather than leaving a stale value.
            // For example, an item with no manual cost under ManualCost gets a null new price.
            if (!oldPrice.HasValue || !pa.Amount.HasValue)
            {
                NewPrice = null;
                return;
            }

            decimal o = oldPrice.Value;
            decimal a = pa.Amount.Value;
            switch (pa.OperationType)
            {
                default:
                    break;
                case (int)PriceAdjustment.EnumOperationType.DividedBy:
                    // A zero divisor returns early, which keeps the previous NewPrice and skips
                    // rounding.
                    if (a == 0)
                    {
                        return;
                    }
                    NewPrice = o / a;
                    break;
                case (int)PriceAdjustment.EnumOperationType.MultipliedBy:
                    NewPrice = o * a;
                    break;
                case (int)PriceAdjustment.EnumOperationType.Plus:
                    // With o = 50 and a = 10, percent gives 50 × 1.10 = 55, while fixed gives 50 +
                    // 10 = 60.
                    if (pa.OperationIsPercent)
                    {
                        NewPrice = o * (1 + (a / 100));
                    }
                    else
                    {
                        NewPrice = o + a;
                    }
                    break;
                case (int)PriceAdjustment.EnumOperationType.Minus:
                    if (pa.OperationIsPercent)
                    {
                        // With o = 50 and a = 10, percent gives 50 × 0.90 = 45, while fixed gives
                        // 40.
                        NewPrice = o * (1 - (a / 100));
                    }
                    else
                    {
                        NewPrice = o - a;
                    }
                    break;
            }

            // Rounding uses the target scheme's currency, so every calculated result gets that
            // currency's precision.
            NewPrice = CurrencyCacheListManager.Instance.Round(NewPrice, CurrentCurrencyId);
        }

        private void SetPriceExactly(PriceAdjustment pa)
        {
            // A null amount leaves NewPrice as it was, unlike the calculated path, which clears
            // it.
            if (!pa.Amount.HasValue)
            {
                return;
            }

            NewPrice = pa.Amount;
        }

        public void RefreshFromCaches()
        {
            // Costs are loaded first, then the target scheme's old price; both are keyed by
            // ProdId, so ProdId must already hold the new item.
            RefreshFromCostCache();
            RefreshFromPriceCache();
        }

        public void RefreshFromCostCache()
        {
            // Each cost kind is read from the header's shared cost cache and stays in home
            // currency, which matches the company-currency labels on the Currency cost properties.
            ManualCost = ((PriceAdjustmentLineList)Parent).ParentPriceAdjustment
                .CostsCache.GetManualCost(ProdId);
            AverageCost = ((PriceAdjustmentLineList)Parent).ParentPriceAdjustment
                .CostsCache.GetAverageCost(ProdId);
            LastPurchaseCost = ((PriceAdjustmentLineList)Parent).ParentPriceAdjustment
                .CostsCache.GetLastPurchaseCost(ProdId);
            Cost = ((PriceAdjustmentLineList)Parent).ParentPriceAdjustment
                .CostsCache.GetCost(ProdId);
        }

        public void RefreshFromPriceCache()
        {
            ItemPriceCache priceCache =
                (((PriceAdjustmentLineList)Parent)
                .ParentPriceAdjustment).GetPriceCache();

            // With no valid target scheme the old price is cleared. Otherwise it is read from that
            // scheme's cache, which GetPriceCache creates on first use.
            if (priceCache == null)
            {
                OldPrice = null;
                return;
            }

            OldPrice = priceCache.GetPrice(ProdId);
        }

        private int CurrentCurrencyId
        {
            get
            {
                // Currency of the target scheme, used for conversion, rounding and labelling the
                // old price.
                return PricingSchemeCacheListManager.Instance.GetCurrencyId(
                    (Parent as PriceAdjustmentLineList).ParentPriceAdjustment.PricingSchemeId);
            }
        }

        private int? BasePricingSchemeId
        {
            get
            {
                // Returns a currency id mapped from the base scheme id, which CurrencyBasePrice
                // pairs with the base price.
                return PricingSchemeCacheListManager.Instance.GetCurrencyId(
                    (Parent as PriceAdjustmentLineList).ParentPriceAdjustment.GetBasePricingSchemeId());
            }
        }

        public CurrencyValue CurrencyOldPrice
        {
            get
            {
                if (!OldPrice.HasValue)
                {
                    return (null);
                }
                // The old price is labelled with the target scheme's currency, while the cost
                // properties below use the company currency.
                return (new CurrencyValue(CurrentCurrencyId, OldPrice.Value));
            }
        }

        public CurrencyValue CurrencyCost
        {
            get
            {
                if (!Cost.HasValue)
                {
                    return (null);
                }
                return (new CurrencyValue(CompanyPreferences.Instance.CurrencyId, Cost.Value));
            }
        }

        public CurrencyValue CurrencyAverageCost
        {
            get
            {
                if (!AverageCost.HasValue)
                {
                    return (null);
                }
                return (new CurrencyValue(CompanyPreferences.Instance.CurrencyId, AverageCost.Value));
            }
        }

        public CurrencyValue CurrencyManualCost
        {
            get
            {
                if (!ManualCost.HasValue)
                {
                    return (null);
                }
                return (new CurrencyValue(CompanyPreferences.Instance.CurrencyId, ManualCost.Value));
            }
        }

        public CurrencyValue CurrencyLastPurchaseCost
        {
            get
            {
                if (!LastPurchaseCost.HasValue)
                {
                    return (null);
                }
                return (new CurrencyValue(CompanyPreferences.Instance.CurrencyId, LastPurchaseCost.Value));
            }
        }

        public CurrencyValue CurrencyBasePrice
        {
            get
            {
                // Null unless both the base price and its currency id are present. Each read
                // repeats the cache lookups behind both properties.
                if ((!BasePricingScheme.HasValue) || (!BasePricingSchemeId.HasValue))
                {
                    return (null);
                }
                return (new CurrencyValue(BasePricingSchemeId.Value, BasePricingScheme.Value));
            }
        }

        #endregion

    }
    #endregion // PriceAdjustmentLine class

    #region PriceAdjustmentLineList class

    [Serializable]
    public class PriceAdjustmentLineList : GenPriceAdjustmentLineList
    {
        #region Factory Methods
        internal static PriceAdjustmentLineList NewPriceAdjustmentLineList()
        {
            return new PriceAdjustmentLineList();
        }


        internal static PriceAdjustmentLineList GetPriceAdjustmentLineList(NullableDataReader dr)
        {
            PriceAdjustmentLineList PriceAdjustmentLineList = new PriceAdjustmentLineList();
            PriceAdjustmentLineList.Fetch(dr);
            return PriceAdjustmentLineList;
        }

        #endregion

        #region ReferenceProperties

        /// <summary>
        /// Back-reference that every line uses to find its header. It is not serialized or undone,
        /// so it stays null after deserialization until the internal setter assigns it again.
        /// </summary>
        [NotUndoable]
        [NonSerialized]
        private PriceAdjustment _ParentPriceAdjustment;

        public PriceAdjustment ParentPriceAdjustment
        {
            get
            {
                return _ParentPriceAdjustment;
            }
            internal set
            {
                _ParentPriceAdjustment = value;
            }
        }



        #endregion

        #region Business methods

        public PriceAdjustmentLineList()
        {

        }

        /// <summary>
        /// Returns at the first repeated ProdId. For example, ids 3, 7, 3 return true on the third
        /// line, and an empty list returns false.
        /// </summary>
        public bool HasDuplicateEntries()
        {
            HashedSet<int> ids = new HashedSet<int>();
            foreach (PriceAdjustmentLine thePriceAdjustmentLine in this)
            {
                if (ids.Contains(thePriceAdjustmentLine.ProdId))
                {
                    return true;
                }
                ids.Add(thePriceAdjustmentLine.ProdId);
            }
            return false;
        }
        #endregion
	}

	#endregion // PriceAdjustmentLineList class

}
