/*
 * Implements the purchase order business object on top of the generated GenPurchaseOrder base
 * class. It holds order, receive, payment (invoice), return and unstock line lists, recomputes
 * rounded totals, quantities and status as lines change, and on save posts inventory, cost and
 * vendor balance changes to the database. The Quick* methods fill each stage from the quantities
 * still outstanding in the stage before it (order, receive, invoice, return, unstock), with
 * DontUpdateTotals set so totals are recomputed once at the end. TakeStateSnapshot records
 * checkpoints on create, on fetch and after each save, and DoAfterSaveServer posts only the
 * difference between those checkpoints and the current state. A property-changed handler and
 * per-list handlers turn edits into total recalculation and into the Enable* flags that the bound
 * view reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csla;
using Csla.Validation;
using log4net;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Security;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable so the object can travel through the CSLA DataPortal. Everything that is not
    /// marked NonSerialized, including the pending vendor name and the state checkpoints, goes with
    /// it.
    /// </summary>
    [Serializable()]
    public class PurchaseOrder : GenPurchaseOrder
    {
        //Security
        protected static PurchaseOrder securityInstance;

        /// <summary>
        /// A lazily built, blank instance that the static factories use only to ask CanAddObject
        /// and CanGetObject before they touch the data portal. The instance is created the first
        /// time it is needed and then kept in the static field for later calls.
        /// </summary>
        public static PurchaseOrder SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new PurchaseOrder();
                return securityInstance;
            }
        }

        /// <summary>
        /// Checks add permission first and throws SecurityException when it is missing, so no data
        /// portal call runs for an unauthorised user. After the create, MarkClean clears the dirty
        /// state left by default values, so a brand-new order does not count as changed until the
        /// user edits it.
        /// </summary>
        public static PurchaseOrder NewPurchaseOrder()
        {
            if (!SecurityInstance.CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add PurchaseOrder");
            PurchaseOrder obj = DataPortal.Create<PurchaseOrder>();
            obj.MarkClean();
            return obj;
        }

        /// <summary>
        /// Fetches the current record by id through DataPortal_FetchBody, which also takes the
        /// state snapshot that later saves are compared against.
        /// </summary>
        public static PurchaseOrder GetPurchaseOrder(int id)
        {
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");
            return DataPortal.Fetch<PurchaseOrder>(new Criteria(id));
        }

        /// <summary>
        /// Fetches one stored version of the order. It sets MaxVersion afterwards so the caller can
        /// tell whether this version is the latest one, for example version 2 of 5.
        /// </summary>
        public static PurchaseOrder GetPurchaseOrder(int id, int version, int maxVersion)
        {
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");
            PurchaseOrder obj = DataPortal.Fetch<PurchaseOrder>(new Criteria(id, version));
            obj.MaxVersion = maxVersion;
            return obj;
        }

        /// <summary>
        /// Vendor name handed in through Save(string). SaveNewVendorIfNeeded reads it on the server
        /// when the order has no vendor yet.
        /// </summary>
        private string newVendorName = string.Empty; 
        /// <summary>
        /// Status as of the last snapshot. DoBeforeSaveServer and DoAfterSaveServer compare it with
        /// OrderStatus to find a move into or out of a completed status, which decides whether
        /// costs are posted or reversed.
        /// </summary>
        private int oldOrderStatus = (int)EnumPurchaseOrderStatus.Enums.Open;
        /// <summary>
        /// Payment balance and return credit as of the last snapshot. TakeStateSnapshot keeps these
        /// fields current.
        /// </summary>
        private decimal oldPaymentBalance;
        private decimal oldReturnCredit;
        /// <summary>
        /// Set by the ExchangeRate setter when the user types a different rate. After the save,
        /// DoAfterSaveServer writes the rate back to the currency conversion table, and
        /// TakeStateSnapshot then clears the flag.
        /// </summary>
        private bool _ExchangeRateManuallyChanged;
        
        //Constructors
        protected PurchaseOrder()
        { }

        /// <summary>
        /// Wraps the basic factory and applies the two workflow flags. A null flag counts as false.
        /// MarkClean runs again because setting the flags would otherwise leave the new order
        /// dirty.
        /// </summary>
        public static PurchaseOrder NewPurchaseOrder(bool? IsFullWorkflow, bool? ShowShipping)
        {
            PurchaseOrder res = NewPurchaseOrder();
            res.IsFullWorkflow = IsFullWorkflow ?? false;
            res.ShowShipping = ShowShipping ?? false;
            res.MarkClean();
            return res;
        }

        /// <summary>
        /// Reads the workflow and shipping flags from the logged-in user's preferences. When the
        /// user has no saved preferences, it falls back to a freshly created default preferences
        /// object.
        /// </summary>
        public static PurchaseOrder NewPurchaseOrderDefaults()
        {
            UserPreferences prefs = UserPreferences.LoadUserPreferences(CurrentSession.LoggedInUserId);
            if (prefs == null)
                prefs = UserPreferences.NewUserPreferences();
            return NewPurchaseOrder(prefs.PurchasingFullWorkflow, prefs.PurchasingShowShipping);
        }

        #region Business Methods

        //Overriding Default Values:

        public override int CurrencyId
        {
            get
            {
                return base.CurrencyId;
            }
            set
            {
                // The exchange rate is refreshed only when the currency really changes, so setting
                // the same currency again keeps any rate the user typed in.
                if (base.CurrencyId != value)
                {
                    base.CurrencyId = value;
                    SetExchangeRateFromCurrency();
                }
            }
        }

        public override decimal ExchangeRate
        {
            get
            {
                // The getter forces the base rate to 1 whenever the order uses the company's home
                // currency. A home-currency order therefore always converts at 1 to 1, whatever
                // rate was stored.
                if (CurrencyId == CompanyPreferences.Instance.CurrencyId)
                    base.ExchangeRate = 1;
                return base.ExchangeRate;
            }
            set
            {
                // Only a real change marks the rate as manual. Assigning the same value leaves the
                // flag alone, so the conversion table is not rewritten on save.
                if (base.ExchangeRate != value)
                {
                    _ExchangeRateManuallyChanged = true;
                    base.ExchangeRate = value;
                }
            }
        }

        /// <summary>
        /// Writes the backing field directly. This neither marks the rate as manually changed nor
        /// raises a change notification, so a rate set this way is never saved back to the
        /// conversion table.
        /// </summary>
        public void SetExchangeRateNonManual(decimal exchangeRate)
        {
            _ExchangeRate = exchangeRate;
        }

        /// <summary>
        /// Total landed cost in the order currency. Once the order is completed it is the sum of
        /// the distributed per-product costs. Before that it is subtotal plus extra plus ancillary
        /// cost. For example, subtotal 150, extra 15 and 10% ancillary give 165 + 16.5 = 181.5.
        /// </summary>
        public CurrencyValue TotalCosts
        {
            get
            {
                if (IsCompleted())
                    return new CurrencyValue(CurrencyId, GetCompletionCostUpdatesForeignCurrency().Sum(x => x.Value.Cost));
                // A null OrderExtra counts as 0.
                decimal subTotal = this.OrderSubTotal + (this.OrderExtra ?? 0);
                decimal ancillaryCost = GetAncillaryCost(subTotal);
                return new CurrencyValue(CurrencyId, subTotal + ancillaryCost);
            }
        }

        /// <summary>
        /// Converts TotalCosts to home currency by dividing by the exchange rate. For example, 125
        /// at rate 1.25 gives 100. A zero rate returns 0 instead of dividing by zero.
        /// </summary>
        public CurrencyValue TotalCostsHome
        {
            get
            {
                int homeCurrencyId = CompanyPreferences.Instance.CurrencyId;
                if (ExchangeRate != 0)
                    return new CurrencyValue(homeCurrencyId, TotalCosts.Value / this.ExchangeRate);
                else
                    return new CurrencyValue(homeCurrencyId, 0);
            }
        }


        /// <summary>
        /// Runs for new orders only. It sets the status, date, tax code, currency, ship-to address
        /// from the company record and the user's location, in that order.
        /// </summary>
        public override void DoSetDefaultValues()
        {
            base.DoSetDefaultValues();
            //Status is set before calendar initialization to avoid recalculating the due date
            OrderStatus = (int)EnumPurchaseOrderStatus.Enums.Open;
            OrderDate = new SmartDate(DateTime.Now);
            if (GlobalDefaults.Instance.DefaultOrderTaxCodeId != null)
                OrderTaxCodeId = GlobalDefaults.Instance.DefaultOrderTaxCodeId.Value;
            CalculatedDueDate = true;

            // The explicit rate refresh is needed because the CurrencyId setter refreshes the rate
            // only when the value differs. A default that already equals the home currency would
            // otherwise leave the rate unset.
            CurrencyId = CompanyPreferences.Instance.CurrencyId;
            SetExchangeRateFromCurrency();
            
            ShipToCompanyName = Company.Instance.Name;
            ShipToAddress1 = Company.Instance.Address1;
            ShipToAddress2 = Company.Instance.Address2;
            ShipToCity = Company.Instance.City;
            ShipToState = Company.Instance.State;
            ShipToCountry = Company.Instance.Country;
            ShipToPostalCode = Company.Instance.PostalCode;

            // The location comes from the logged-in user's cached record. Receive lines created by
            // QuickReceive copy it, and QuickUnstock filters inventory by it.
            LocationId = UserCacheListManager.Instance.GetLocationId(CurrentSession.LoggedInUserId);
        }

        /// <summary>
        /// Looks up the cached conversion rate for the current currency and falls back to 1 when
        /// none exists. It writes the field directly so the rate does not count as manually
        /// changed, then raises the change notification itself.
        /// </summary>
        private void SetExchangeRateFromCurrency()
        {
            _ExchangeRate = CurrencyConversionCacheListManager.Instance.GetExchangeRate(CurrencyId) ?? 1;
            PropertyHasChanged("ExchangeRate");
        }

        /// <summary>
        /// Packs the ancillary amount and its percent flag into one struct, and unpacks it on set.
        /// GetAncillaryCost reads it to decide between a percentage and a fixed amount.
        /// </summary>
        public virtual PercentOrFixedAmountStruct AncillaryStruct
        {
            get
            {
                return new PercentOrFixedAmountStruct(this.AncillaryExpenses, this.AncillaryIsPercent);
            }
            set
            {
                AncillaryExpenses = value.Value;
                AncillaryIsPercent = value.IsPercent;
            }
        }

        /// <summary>
        /// Estimates metrics such as size or weight from the order lines, treating each line as an
        /// item with a quantity.
        /// </summary>
        public IEstimatedMetricsProvider EstimateMetricsFromOrder()
        {
            return EstimatedMetricsLibrary.EstimateMetrics(this.PurchaseOrderLineList.Cast<IObjectWithItemAndQuantity>());
        }

        /// <summary>
        /// Groups the eight vendor address fields into one struct and spreads a struct back over
        /// them. The Formatted* properties and the vendor defaults use this same set of fields.
        /// </summary>
        public AddressStruct VendorAddress
        {
            get
            {
                return new AddressStruct(VendorAddress1, VendorAddress2, VendorCity, VendorState, VendorCountry, VendorPostalCode, VendorAddressRemarks, VendorAddressType);
            }
            set
            {
                VendorAddress1 = value.Address1;
                VendorAddress2 = value.Address2;
                VendorCity = value.City;
                VendorState = value.State;
                VendorCountry = value.Country;
                VendorPostalCode = value.PostalCode;
                VendorAddressRemarks = value.AddressRemarks;
                VendorAddressType = value.AddressType;
            }
        }

        public AddressStruct ShipToAddress
        {
            get
            {
                return new AddressStruct(ShipToAddress1, ShipToAddress2, ShipToCity, ShipToState, ShipToCountry, ShipToPostalCode, ShipToAddressRemarks, ShipToAddressType);
            }
            set
            {
                ShipToAddress1 = value.Address1;
                ShipToAddress2 = value.Address2;
                ShipToCity = value.City;
                ShipToState = value.State;
                ShipToCountry = value.Country;
                ShipToPostalCode = value.PostalCode;
                ShipToAddressRemarks = value.AddressRemarks;
                ShipToAddressType = value.AddressType;
            }
        }

        /// <summary>
        /// The answer the view gives to the VendorBeforeChange prompt. Overwrite copies the new
        /// vendor's defaults onto the order, DontOverwrite changes the vendor but keeps the current
        /// details, and Cancel keeps the old vendor.
        /// </summary>
        public enum VendorChangePromptResult
        {
            Overwrite, DontOverwrite, Cancel,
        }

        /// <summary>
        /// Starts as Overwrite and keeps its last value, because nothing in this class resets it
        /// after a vendor change.
        /// </summary>
        private VendorChangePromptResult _CancelVendorChange = VendorChangePromptResult.Overwrite;

        /// <summary>
        /// Set this property from the View in response to the VendorBeforeChange event.
        /// </summary>
        public VendorChangePromptResult CancelVendorChange
        {
            get
            {
                return _CancelVendorChange;
            }
            set
            {
                _CancelVendorChange = value;
            }
        }

        /// <summary>
        /// Raises a change notification named VendorBeforeChange so a bound view can prompt the
        /// user and set CancelVendorChange from its handler. The value is then read straight back,
        /// so this depends on the handler running synchronously.
        /// </summary>
        private VendorChangePromptResult RaiseVendorBeforeChange()
        {
            PropertyHasChanged("VendorBeforeChange");
            return _CancelVendorChange;
        }

        /// <summary>
        /// The vendor setter is where a vendor change starts: it checks write permission, asks the
        /// view, stores the id and copies vendor defaults.
        /// </summary>
        public override int VendorId
        {
            get
            {
                return base.VendorId;
            }
            set
            {
                if (CanWriteProperty("VendorId"))
                {
                    if (_VendorId != value)
                    {
                        // Choosing a real vendor (id above 0) prompts first. Cancel leaves
                        // everything as it was. Otherwise the id is stored and announced before
                        // the defaults are copied.
                        if (value > 0)
                        {
                            VendorChangePromptResult res = RaiseVendorBeforeChange();
                            if (res == VendorChangePromptResult.Cancel)
                                return;
                            _VendorId = value;
                            PropertyHasChanged("VendorId");
                            // A failure while copying defaults is logged and swallowed, so the
                            // vendor id change itself still stands.
                            try
                            {
                                UpdateVendorDefaults(res);
                            }
                            catch (Exception e)
                            {
                                GenPurchaseOrder.log.Error(e);
                            }
                        }
                        else
                        {
                            // Clearing the vendor (id 0 or less) is allowed only when no vendor
                            // was set. Going from, say, vendor 12 to 0 throws
                            // OperationCanceledException and the id stays 12.
                            if (_VendorId > 0)
                                throw new OperationCanceledException();
                            _VendorId = value;
                            PropertyHasChanged("VendorId");
                        }
                    }
                }
                else
                    throw new System.Security.SecurityException(string.Format("{0} ({1})","Resources.PropertySetNotAllowed","VendorId"));
            }
        }

        /// <summary>
        /// Cached vendor record that matches VendorId. It is filled on fetch, on clone and on each
        /// vendor change. GetDefaultPoUomPrice, Fax and GetUpdatedVendorInformation read it, and
        /// SaveNewVendorIfNeeded skips creating a vendor when it is set.
        /// </summary>
        Vendor _Vendor;

        public Vendor Vendor
        {
            get { return _Vendor; }
            set { _Vendor = value; }
        }
        
        /// <summary>
        /// Loads the vendor and caches it, even when the user chose DontOverwrite. With Overwrite
        /// it copies terms, tax code, contact, carrier, address, currency, line prices and mapped
        /// custom fields onto the order.
        /// </summary>
        private void UpdateVendorDefaults(VendorChangePromptResult promptResult)
        {
            Vendor cachedVendor = Vendor.GetVendor(VendorId);
            _Vendor = cachedVendor;
            if (cachedVendor == null)
                return;

            // DontOverwrite keeps all current order details. Only the cached Vendor object
            // changes.
            if (promptResult == VendorChangePromptResult.DontOverwrite)
                return;
            // Payment terms are copied only when the vendor has a default, so an order's terms are
            // never cleared by a vendor without one. When the vendor has no tax code default, the
            // global default tax code is used instead.
            if (cachedVendor.DefaultPaymentTermsId != null)
                this.PaymentTermsId = cachedVendor.DefaultPaymentTermsId;
            if (cachedVendor.DefaultOrderTaxCodeId != null)
                this.OrderTaxCodeId = cachedVendor.DefaultOrderTaxCodeId.Value;
            else if (GlobalDefaults.Instance.DefaultOrderTaxCodeId != null)
                OrderTaxCodeId = GlobalDefaults.Instance.DefaultOrderTaxCodeId.Value;
            this.ContactName = cachedVendor.ContactName;
            this.Phone = cachedVendor.Phone;
            this.Carrier = cachedVendor.DefaultCarrier;
            this.VendorAddress1 = cachedVendor.Address1;
            this.VendorAddress2 = cachedVendor.Address2;
            this.VendorCity = cachedVendor.City;
            this.VendorState = cachedVendor.State;
            this.VendorCountry = cachedVendor.Country;
            this.VendorPostalCode = cachedVendor.PostalCode;
            this.VendorAddressRemarks = cachedVendor.AddressRemarks;
            this.VendorAddressType = cachedVendor.AddressType;

            // Assigning CurrencyId goes through the override, so a different vendor currency also
            // reloads the exchange rate.
            this.CurrencyId = cachedVendor.CurrencyId;

            // Line prices and codes are refreshed from the vendor only while the order is in a
            // non-complete status, so completed orders keep the prices they were closed with.
            if (EnumPurchaseOrderStatus.NonCompleteList.Select(x => x.Value).Contains(OrderStatus))
                foreach (PurchaseOrderLine item in this.PurchaseOrderLineList)
                    item.UpdatePriceAndCodeFromVendor();

            // Each enabled purchase-order custom field takes the vendor's value for the field with
            // the configured name. A missing value becomes an empty string, not null.
            if (CustomFields.Instance.PurchaseOrderCustom1)
                Custom1 = CustomFields.Instance.VendorCustomFieldValue(cachedVendor, CustomFields.Instance.PurchaseOrderCustomName1) ?? "";
            if (CustomFields.Instance.PurchaseOrderCustom2)
                Custom2 = CustomFields.Instance.VendorCustomFieldValue(cachedVendor, CustomFields.Instance.PurchaseOrderCustomName2) ?? "";
            if (CustomFields.Instance.PurchaseOrderCustom3)
                Custom3 = CustomFields.Instance.VendorCustomFieldValue(cachedVendor, CustomFields.Instance.PurchaseOrderCustomName3) ?? "";
            if (CustomFields.Instance.PurchaseOrderCustom4)
                Custom4 = CustomFields.Instance.VendorCustomFieldValue(cachedVendor, CustomFields.Instance.PurchaseOrderCustomName4) ?? "";
            if (CustomFields.Instance.PurchaseOrderCustom5)
                Custom5 = CustomFields.Instance.VendorCustomFieldValue(cachedVendor, CustomFields.Instance.PurchaseOrderCustomName5) ?? "";
        }

        /// <summary>
        /// Tax code setter: after the permission check, a real change copies the tax code's rates
        /// onto the order and lines, and only then notifies, so listeners see the updated taxes.
        /// </summary>
        public override int OrderTaxCodeId
        {
            get
            {
                return base.OrderTaxCodeId;
            }
            set
            {
                if (CanWriteProperty("OrderTaxCodeId"))
                {
                    if (_OrderTaxCodeId != value)
                    {
                        _OrderTaxCodeId = value;
                        // Runs before PropertyHasChanged so the handlers that react to the
                        // notification already see the new rates and totals.
                        UpdateOrderTaxCodeDefaults();
                        PropertyHasChanged("OrderTaxCodeId");
                    }
                }
                else
                    throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "OrderTaxCodeId"));
            }
        }

        /// <summary>
        /// Copies names, rates and shipping options from the cached tax code, recomputes every
        /// line's subtotal, then recomputes the order totals once. An id of 0 or below does
        /// nothing.
        /// </summary>
        private void UpdateOrderTaxCodeDefaults()
        {
            // because of the front-end calculation, calling the WhenChanged method on each line updates the OrderTotal, etc... but takes too long
            if (OrderTaxCodeId <= 0)
                return;

            // While the flag is set, the per-line updates do not recompute order totals each time.
            // This turns recalculation per line into one pass at the end.
            DontUpdateTotals = true;

            OrderTaxCodeCacheObject cachedOrderTaxCode = OrderTaxCodeCacheListManager.Instance.GetObject(OrderTaxCodeId);
            // If the tax code is missing from the cache, the existing tax names and rates stay,
            // but the lines and totals are still recomputed.
            if (cachedOrderTaxCode != null)
            {
                Tax1Name = cachedOrderTaxCode.Tax1Name;
                Tax1Rate = cachedOrderTaxCode.Tax1Rate;
                Tax2Name = cachedOrderTaxCode.Tax2Name;
                Tax2Rate = cachedOrderTaxCode.Tax2Rate;
                CalculateTax2OnTax1 = cachedOrderTaxCode.CalculateTax2OnTax1;
                TaxOnShipping = cachedOrderTaxCode.TaxOnShipping;
            }

            foreach (PurchaseOrderLine item in this.PurchaseOrderLineList)
                item.UpdateSubTotal();
            foreach (PurchaseOrderPaymentLine item in this.PurchaseOrderPaymentLineList)
                item.UpdateSubTotal();
            foreach (PurchaseOrderReturnLine item in this.PurchaseOrderReturnLineList)
                item.UpdateSubTotal();

            // The flag must be cleared before the final recompute, because each Update* method
            // returns early while it is set.
            DontUpdateTotals = false;
            UpdateAllTotalsAfterDontUpdateTotals();
        }

        /// <summary>
        /// Guard flag shared by all total and quantity recalculations. The Quick* methods and the
        /// tax code update set it around bulk edits. The Update*TotalWithLineAggregate methods also
        /// set it while running, so a nested call made from a change handler returns at once
        /// instead of recursing.
        /// </summary>
        private bool _DontUpdateTotals = false;

        public bool DontUpdateTotals
        {
            get { return _DontUpdateTotals; }
            set { _DontUpdateTotals = value; }
        }

        /// <summary>
        /// Runs the three money totals and both quantity totals. Call it only after
        /// DontUpdateTotals is back to false, or every step returns early.
        /// </summary>
        private void UpdateAllTotalsAfterDontUpdateTotals()
        {
            UpdateTotalWithLineAggregate();
            UpdateTotalOrderedQuantities();
            UpdateTotalReceivedQuantities();
        }

        /// <summary>
        /// Updates the totals based on the subtotals of the line objects, and rounds total values.
        /// </summary>
        public void UpdateTotalWithLineAggregate()
        {
            // The order, payment and return sections are independent, so the order of these three
            // calls does not matter. Each one respects DontUpdateTotals.
            UpdateOrderTotalWithLineAggregate();
            UpdatePaymentTotalWithLineAggregate();
            UpdateReturnTotalWithLineAggregate();
        }

        /// <summary>
        /// Rounds the given value to the PO's currency ID if it's not null.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public decimal? Round(decimal? value)
        {
            // Rounds to the precision of the order's currency through the currency cache. The
            // nullable overload keeps null as null.
            return CurrencyCacheListManager.Instance.Round(value, this.CurrencyId);
        }

        /// <summary>
        /// Rounds the given value to the PO's currency ID.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public decimal Round(decimal value)
        {
            return CurrencyCacheListManager.Instance.Round(value, this.CurrencyId);
        }

        /// <summary>
        /// Gets the difference between OrderTotal and AmountPaid in the Invoice section
        /// </summary>
        public decimal SWBalance
        {
            get
            {
                return OrderTotal - AmountPaid;
            }
        }

        /// <summary>
        /// Rebuilds the order section from its lines: subtotal, then the two tax totals from the
        /// line taxes, then optional tax on the extra, then total = subtotal + taxes + extra. Each
        /// part is rounded. The finally block makes sure the guard flag is cleared even if a line
        /// throws.
        /// </summary>
        public void UpdateOrderTotalWithLineAggregate()
        {
            if (DontUpdateTotals)
                return;
            try
            {
                this.DontUpdateTotals = true;
                decimal subTotal = 0;
                foreach (PurchaseOrderLine item in this.PurchaseOrderLineList)
                    subTotal += item.SubTotal;
                base.OrderSubTotal = Round(subTotal);
                decimal tax1 = 0, tax2 = 0;
                foreach (PurchaseOrderLine item in this.PurchaseOrderLineList)
                {
                    tax1 += item.Tax1;
                    tax2 += item.Tax2;
                }
                if (TaxOnShipping)
                {
                    // Tax on the extra is rate percent times the extra. For example, rate 5 on an
                    // extra of 10 adds 0.5 to tax1. A null extra makes the product null, and the
                    // trailing ?? 0 turns that into adding nothing.
                    tax1 += (Tax1Rate ?? 0) / 100 * this.OrderExtra ?? 0;
                    tax2 += (Tax2Rate ?? 0) / 100 * this.OrderExtra ?? 0;
                }
                base.OrderTax1 = Round(tax1);
                base.OrderTax2 = Round(tax2);
                decimal orderTotal = 0;
                orderTotal += OrderSubTotal;
                orderTotal += OrderTax1;
                orderTotal += OrderTax2;
                orderTotal += this.OrderExtra ?? 0;
                // For example, subtotal 100, tax1 5.5, tax2 0 and extra 10 give an order total of
                // 115.5.
                base.OrderTotal = Round(orderTotal);
            }
            finally
            {
                this.DontUpdateTotals = false;
            }
        }

        /// <summary>
        /// Same build as the order section, applied to payment (invoice) lines and PaymentExtra. It
        /// also derives PaymentBalance = PaymentTotal - AmountPaid. For example, a total of 115
        /// with 50 paid leaves a balance of 65, which UpdateOrderStatus and GetCanPayOrder then
        /// read.
        /// </summary>
        public void UpdatePaymentTotalWithLineAggregate()
        {
            if (DontUpdateTotals)
                return;
            try
            {
                this.DontUpdateTotals = true;
                decimal subTotal = 0;
                foreach (PurchaseOrderPaymentLine item in this.PurchaseOrderPaymentLineList)
                    subTotal += item.SubTotal;
                base.PaymentSubtotal = Round(subTotal);
                decimal tax1 = 0, tax2 = 0;
                foreach (PurchaseOrderPaymentLine item in this.PurchaseOrderPaymentLineList)
                {
                    tax1 += item.Tax1;
                    tax2 += item.Tax2;
                }
                if (TaxOnShipping)
                {
                    tax1 += (Tax1Rate ?? 0) / 100 * this.PaymentExtra ?? 0;
                    tax2 += (Tax2Rate ?? 0) / 100 * this.PaymentExtra ?? 0;
                }
                base.PaymentTax1 = Round(tax1);
                base.PaymentTax2 = Round(tax2);
                decimal paymentTotal = 0;
                paymentTotal += PaymentSubtotal;
                paymentTotal += PaymentTax1;
                paymentTotal += PaymentTax2;
                if (PaymentExtra != null)
                    paymentTotal += PaymentExtra.Value;
                base.PaymentTotal = Round(paymentTotal);
                // Uses the just-rounded PaymentTotal, so the balance reflects the rounded figures.
                base.PaymentBalance = Round(PaymentTotal - AmountPaid);
            }
            finally
            {
                this.DontUpdateTotals = false;
            }
        }

        /// <summary>
        /// Same build for return lines and ReturnExtra. The return credit is the total less the fee
        /// and what has already been refunded. For example, 115 - 15 - 0 = 100 of credit still owed
        /// by the vendor.
        /// </summary>
        public void UpdateReturnTotalWithLineAggregate()
        {
            if (DontUpdateTotals)
                return;
            try
            { 
                this.DontUpdateTotals = true;
                decimal subTotal = 0;
                    foreach (PurchaseOrderReturnLine item in this.PurchaseOrderReturnLineList)
                        subTotal += item.SubTotal;
                base.ReturnSubTotal = Round(subTotal);
                decimal tax1 = 0, tax2 = 0;
                    foreach (PurchaseOrderReturnLine item in this.PurchaseOrderReturnLineList)
                    {
                        tax1 += item.Tax1;
                        tax2 += item.Tax2;
                    }
                if (TaxOnShipping)
                {
                    tax1 += (Tax1Rate ?? 0) / 100 * this.ReturnExtra ?? 0;
                    tax2 += (Tax2Rate ?? 0) / 100 * this.ReturnExtra ?? 0;
                }
                base.ReturnTax1 = Round(tax1);
                base.ReturnTax2 = Round(tax2);
                decimal returnTotal = 0;
                returnTotal += ReturnSubTotal;
                returnTotal += ReturnTax1;
                returnTotal += ReturnTax2;
                returnTotal += this.ReturnExtra ?? 0;
                base.ReturnTotal = Round(returnTotal);
                base.ReturnCredit = Round(ReturnTotal - ReturnFee - ReturnRefunded);
            }
            finally
            {
                this.DontUpdateTotals = false;
            }
        }

        #endregion

        #region Self

        /// <summary>
        /// Use this public method to set a custom vendor name when saving. Pass null to let the normal changes take effect.
        /// </summary>
        public PurchaseOrder Save(string newVendorName)
        {
            // Keeps the name in a field because the server-side save hook reads it from there
            // rather than taking it as an argument. A null name lets the normal vendor handling
            // apply.
            this.newVendorName = newVendorName;
            return base.Save();
        }

        /// <summary>
        /// Use this public method to set a custom vendor name when saving. Pass null to let the normal changes take effect.
        /// </summary>
        public PurchaseOrder Save(string newVendorName, bool forceUpdate)
        {
            // Same as Save(string), but passes forceUpdate through to the base save.
            this.newVendorName = newVendorName;
            return base.Save(forceUpdate);
        }

        protected override void PropertyHasChanged(string propertyName)
        {
            base.PropertyHasChanged(propertyName);
        }

        /// <summary>
        /// Order matters here. The auto-invoice rebuild runs first so payment lines and the balance
        /// are current. Line currencies are set next. Lines without a product are then dropped.
        /// Status is computed last from what remains.
        /// </summary>
        internal override void DoBeforeSave()
        {
            base.DoBeforeSave();
            UpdateAutoInvoice();
            UpdateLineCurrencies();
            RemoveNonAssignedLineItems();
            UpdateOrderStatus();
        }

        /// <summary>
        /// Receive and unstock line costs are recorded in the company's home currency regardless of
        /// the order currency, matching the home-currency costs that
        /// UpdateTotalAverageCostInReceiveLines writes.
        /// </summary>
        private void UpdateLineCurrencies()
        {
            foreach (PurchaseOrderReceiveLine currentlyNewPurchaseOrderReceiveLine in this.PurchaseOrderReceiveLineList)
                currentlyNewPurchaseOrderReceiveLine.CostCurrencyId = CompanyPreferences.Instance.CurrencyId;
            foreach (PurchaseOrderUnstockLine currentlyNewPurchaseOrderUnstockLine in this.PurchaseOrderUnstockLineList)
                currentlyNewPurchaseOrderUnstockLine.CostCurrencyId = CompanyPreferences.Instance.CurrencyId;
        }
        
        /// <summary>
        /// Resets every baseline after a save, so the next save posts only changes made after this
        /// one.
        /// </summary>
        internal override void DoAfterSave()
        {
            base.DoAfterSave();
            TakeStateSnapshot();
        }

        /// <summary>
        /// Captures the baselines that the save hooks compare against: balances, status, and the
        /// quantity-on-order, receive, unstock and vendor balance checkpoints. The unstock
        /// checkpoint counts only lines already marked unstocked. Call it after the state it
        /// describes has been stored.
        /// </summary>
        private void TakeStateSnapshot()
        {
            this.oldPaymentBalance = this.PaymentBalance;
            this.oldReturnCredit = this.ReturnCredit;
            this.oldOrderStatus = this.OrderStatus;
            this._ExchangeRateManuallyChanged = false;
            this.InitialQuantityOnOrderCheckpoint = GetQuantityOnOrderCheckpoint();
            this.InitialReceiveCheckPoint = GetReceiveCheckPoint();
            this.InitialUnstockCheckPoint = GetUnstockCheckPoint(false);
            this.InitialVendorOrderBalanceCheckPoint = GetVendorOrderBalanceCheckPoint();
            this.InitialVendorOrderBalanceTotalCheckPoint = GetVendorOrderBalanceTotalCheckPoint();
        }

        /// <summary>
        /// After completion, adds each product on the order that is not already in the vendor's
        /// item list, with its vendor item code, and saves the vendor. A product that appears on
        /// several lines is added once, because the first addition is found on the next pass.
        /// </summary>
        private void UpdateVendorItemListAfterSave()
        {
            Vendor v = Vendor.GetVendor(this._VendorId);
            if (v == null)
                return;
            bool itemListAlreadyContains;
            VendorItem addToList;
            foreach (PurchaseOrderLine poLine in this.PurchaseOrderLineList)
            {
                itemListAlreadyContains = false;
                foreach (VendorItem vItem in v.VendorItemList)
                    if (vItem.ProdId == poLine.ProdId)
                    {
                        itemListAlreadyContains = true;
                        break;
                    }
                if (!itemListAlreadyContains)
                {
                    addToList = v.VendorItemList.AddNew();
                    addToList.ProdId = poLine.ProdId;
                    addToList.VendorItemCode = poLine.VendorItemCode;
                }
            }
            v.Save();
        }
        
        /// <summary>
        /// On the server, creates and saves a vendor from the order's contact, terms and address
        /// details when the constant allows it and the order has neither a vendor id nor a cached
        /// vendor. The new id is written to the backing field without going through the VendorId
        /// setter, so no prompt or defaults run.
        /// </summary>
        private void SaveNewVendorIfNeeded(string newVendorName)
        {
            // Returns early, creating no vendor, if automatic vendor creation is off, a vendor id
            // is already set, or a cached vendor exists.
            if (!Constants.AutoSaveNewCustomerAndNewVendorForOrders ||
                VendorId > 0 ||
                _Vendor != null)
                return;

            Vendor newVendor = Vendor.NewVendor();

            newVendor.Name = this.newVendorName;

            newVendor.ContactName = this.ContactName;
            newVendor.Phone = this.Phone;

            newVendor.DefaultPaymentTermsId = this.PaymentTermsId;

            newVendor.Address1 = this.VendorAddress1;
            newVendor.Address2 = this.VendorAddress2;
            newVendor.City = this.VendorCity;
            newVendor.State = this.VendorState;
            newVendor.Country = this.VendorCountry;
            newVendor.PostalCode = this.VendorPostalCode;
            newVendor.AddressRemarks = this.VendorAddressRemarks;
            newVendor.AddressType = this.VendorAddressType;
            newVendor = newVendor.Save();
            _VendorId = newVendor.VendorId;
        }

        /// <summary>
        /// True when every receive line is marked received, and also when there are no receive
        /// lines at all.
        /// </summary>
        public bool AllReceiveLinesAreReceived()
        {
            foreach (PurchaseOrderReceiveLine line in this.PurchaseOrderReceiveLineList)
                if (!line.IsReceived)
                    return false;
            return true;
        }

        /// <summary>
        /// Derives status from the current data. Cancelled is never changed. A completed status
        /// becomes Paid when PaymentBalance is 0 or below, otherwise ReceivedInFull. A
        /// non-completed order is InProgress when its first receive line has a product, otherwise
        /// Open. For example, a completed order with balance 65 stays ReceivedInFull, and the same
        /// order with balance 0 becomes Paid.
        /// </summary>
        public void UpdateOrderStatus()
        {
            if (this.OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                return;
            // Statuses from Received In Full up are treated as completed, and they become Paid once
            // the payment balance is zero or below.
            if (this.OrderStatus >= (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull)
                if (PaymentBalance <= 0)
                    this.OrderStatus = (int)EnumPurchaseOrderStatus.Enums.Paid;
                else
                    this.OrderStatus = (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull;
            else
                if (PurchaseOrderReceiveLineList.Count >= 1 && PurchaseOrderReceiveLineList[0].ProdId > 0)
                    this.OrderStatus = (int)EnumPurchaseOrderStatus.Enums.InProgress;
                else
                    this.OrderStatus = (int)EnumPurchaseOrderStatus.Enums.Open;
        }

        /// <summary>
        /// Drops lines whose product id is 0 or below from all five lists before saving. ToArray
        /// takes a copy first, because removing from a list while enumerating it would throw.
        /// </summary>
        private void RemoveNonAssignedLineItems()
        {
            foreach (PurchaseOrderLine line in this.PurchaseOrderLineList.Where(x => x.ProdId <= 0).ToArray())
                PurchaseOrderLineList.Remove(line);
            foreach (PurchaseOrderReceiveLine line in this.PurchaseOrderReceiveLineList.Where(x => x.ProdId <= 0).ToArray())
                PurchaseOrderReceiveLineList.Remove(line);
            foreach (PurchaseOrderPaymentLine line in this.PurchaseOrderPaymentLineList.Where(x => x.ProdId <= 0).ToArray())
                PurchaseOrderPaymentLineList.Remove(line);
            foreach (PurchaseOrderReturnLine line in this.PurchaseOrderReturnLineList.Where(x => x.ProdId <= 0).ToArray())
                PurchaseOrderReturnLineList.Remove(line);
            foreach (PurchaseOrderUnstockLine line in this.PurchaseOrderUnstockLineList.Where(x => x.ProdId <= 0).ToArray())
                PurchaseOrderUnstockLineList.Remove(line);
        }

        /// <summary>
        /// After the base load, the snapshot makes the stored state the baseline. The quantity
        /// totals are recomputed for display, and the vendor is cached when one is set.
        /// </summary>
        protected override void DataPortal_FetchBody(GenPurchaseOrder.Criteria criteria)
        {
            base.DataPortal_FetchBody(criteria);

            this.TakeStateSnapshot();
            UpdateTotalOrderedQuantities();
            UpdateTotalReceivedQuantities();
            if (_VendorId > 0)
            {
                Vendor cachedVendor = Vendor.GetVendor(VendorId);
                _Vendor = cachedVendor;
            }
        }

        /// <summary>
        /// Cached sum that the view binds to. UpdateTotalOrderedQuantities refreshes it and raises
        /// a notification only when the value actually changes.
        /// </summary>
        private decimal _TotalOrderedQuantities;

        /// <summary>
        /// Gets the following properties based on the order line:
        /// TotalOrderedQuantities
        /// </summary>
        public decimal TotalOrderedQuantities
        {
            get { return _TotalOrderedQuantities; }
        }

        /// <summary>
        /// Sums order line quantities for stock products only, skipping anything the item cache
        /// does not report as a product. It does nothing while DontUpdateTotals is set.
        /// </summary>
        public void UpdateTotalOrderedQuantities()
        {
            if (this.DontUpdateTotals)
                return;
            decimal newTotalOrderedQty = this.PurchaseOrderLineList.Where(x => ItemCacheListManager.Instance.IsProduct(x.ProdId)).Sum(x => x.Quantity);
            if (this._TotalOrderedQuantities != newTotalOrderedQty)
            {
                this._TotalOrderedQuantities = newTotalOrderedQty;
                NonPersistentPropertyHasChanged("TotalOrderedQuantities");
            }
        }

        private decimal _TotalReceivedQuantities;

        /// <summary>
        /// Gets the following properties based on the receive line:
        /// TotalReceivedQuantities
        /// </summary>
        public decimal TotalReceivedQuantities
        {
            get { return _TotalReceivedQuantities; }
        }

        /// <summary>
        /// Sums quantities of receive lines marked received. Unreceived lines do not count. It does
        /// nothing while DontUpdateTotals is set.
        /// </summary>
        public void UpdateTotalReceivedQuantities()
        {
            if (this.DontUpdateTotals)
                return;
            decimal newTotalReceivedQty = this.PurchaseOrderReceiveLineList.Where(x => x.IsReceived).Sum(x => x.Quantity);
            if (this._TotalReceivedQuantities != newTotalReceivedQty)
            {
                this._TotalReceivedQuantities = newTotalReceivedQty;
                NonPersistentPropertyHasChanged("TotalReceivedQuantities");
            }
        }

        /// <summary>
        /// Sets DueDate from the payment terms' days due, counted from the latest received date,
        /// else the requested ship date, else the order date.
        /// </summary>
        public void UpdateCalculatedDueDate()
        {
            // A due date already entered by hand is kept unless the order auto-invoices, in which
            // case it is always recalculated.
            if (!this.AutoInvoice && !Util.IsEmpty(this.DueDate))
                return;
            // No calculation is done when automatic due dates are off or no valid terms id is set.
            if (!this._CalculatedDueDate || !this._PaymentTermsId.HasValue || this._PaymentTermsId <= 0)
                return;
            // MinValue works as a "nothing received" sentinel. Only received lines with a date can
            // move it forward, and each date is cut to the day. For example, lines received on
            // days 3 and 10 of a month with 30-day terms give a due date 30 days after day 10.
            SmartDate latestReceivedOn = new SmartDate(DateTime.MinValue);
            foreach (PurchaseOrderReceiveLine currentlyNewPORL in this.PurchaseOrderReceiveLineList)
                if (currentlyNewPORL.IsReceived)
                    if (currentlyNewPORL.ReceiveDate != null)
                        if (currentlyNewPORL.ReceiveDate.Value.CompareTo(latestReceivedOn) > 0)
                            latestReceivedOn = new SmartDate(currentlyNewPORL.ReceiveDate.Value.Date);
            // If the sentinel is unchanged, no dated received line exists, so the requested ship
            // date or else the order date is used as the start.
            if (latestReceivedOn.Date.Equals(DateTime.MinValue))
                if (!Util.IsEmpty(RequestShipDate))
                    latestReceivedOn = RequestShipDate.Value;
                else
                    latestReceivedOn = this.OrderDate;
            PaymentTermsCacheObject pt = PaymentTermsCacheListManager.Instance.GetObject(this._PaymentTermsId.Value);
            latestReceivedOn.Date = latestReceivedOn.Date.AddDays(pt.DaysDue);
            this.DueDate = latestReceivedOn;
        }
        
        /// <summary>
        /// The Enable* and NotEnable* properties are bound flags. Each one requires edit permission
        /// plus a status or balance condition, and the change handler below re-raises them whenever
        /// status, validity or the relevant amounts change.
        /// </summary>
        public bool EnablePaid
        {
            get
            {
                return CanEditObject() && GetCanPayOrder();
            }
        }

        public bool EnableSWPaid
        {
            get
            {
                return CanEditObject() && GetCanPayOrderSW();
            }
        }

        public bool EnableRefund
        {
            get
            {
                // Refunds are possible only after goods are in, meaning status ReceivedInFull or
                // Paid, and only when GetCanRefundOrder finds return lines with outstanding
                // credit.
                return CanEditObject() && GetCanRefundOrder() && (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull || OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Paid);
            }
        }

        public bool EnableComplete
        {
            get
            {
                // Completing is offered only from Open or InProgress, and only when the object is
                // valid.
                return CanEditObject() && GetCanCompleteOrder() && (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Open || OrderStatus == (int)EnumPurchaseOrderStatus.Enums.InProgress);
            }
        }

        public bool EnableSWComplete
        {
            get
            {
                return CanEditObject() && (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Open || OrderStatus == (int)EnumPurchaseOrderStatus.Enums.InProgress);
            }
        }

        public bool EnableEditOrder
        {
            get
            {
                return CanEditObject() && (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Open || OrderStatus == (int)EnumPurchaseOrderStatus.Enums.InProgress);
            }
        }

        public bool NotEnableEditOrder
        {
            get
            {
                return !EnableEditOrder;
            }
        }

        public bool EnableEditReceive
        {
            get
            {
                return CanEditObject() && (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Open || OrderStatus == (int)EnumPurchaseOrderStatus.Enums.InProgress);
            }
        }

        public bool NotEnableEditReceive
        {
            get
            {
                return !EnableEditReceive;
            }
        }

        public bool EnableEditPayment
        {
            get
            {
                // Invoice lines and the freight on them are read-only while AutoInvoice is on,
                // because UpdateAutoInvoice regenerates them from the order and receive lines.
                return CanEditObject() && !AutoInvoice;
            }
        }

        public bool NotEnableEditPayment
        {
            get
            {
                return !EnableEditPayment;
            }
        }

        public bool EnableEditPaymentFreight
        {
            get
            {
                return CanEditObject() && !AutoInvoice;
            }
        }

        public bool NotEnableEditPaymentFreight
        {
            get
            {
                return !EnableEditPaymentFreight;
            }
        }

        public bool EnableEditReturn
        {
            get
            {
                // Returns and unstocking need a completed order: ReceivedInFull or Paid.
                return CanEditObject() && (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull || OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Paid);
            }
        }

        public bool NotEnableEditReturn
        {
            get
            {
                return !EnableEditReturn;
            }
        }

        public bool EnableEditUnstock
        {
            get
            {
                return CanEditObject() && (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull || OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Paid);
            }
        }

        public bool NotEnableEditUnstock
        {
            get
            {
                return !EnableEditUnstock;
            }
        }

        /// <summary>
        /// Cancelling is not offered for an order that has never been saved.
        /// </summary>
        public bool ShowCancelOrder
        {
            get
            {
                return !IsNew;
            }
        }

        public bool EnableCancelOrder
        {
            get
            {
                return CanEditObject() && !IsNew;
            }
        }

        /// <summary>
        /// This should be the exact same logic as the dialog uses which is based off EnableEditReceive.
        /// </summary>
        public bool EnableReceiveAll
        {
            get
            {
                return EnableEditReceive;
            }
        }

        /// <summary>
        /// True only if unstock editing is allowed and at least one unstock line is still not
        /// unstocked.
        /// </summary>
        public bool EnableUnstockAll
        {
            get
            {
                if (!EnableEditUnstock)
                    return false;
                foreach (PurchaseOrderUnstockLine item in PurchaseOrderUnstockLineList)
                    if (!item.IsUnstocked)
                        return true;
                return false;
            }
        }

        public bool EnableEditSWOrder
        {
            get
            {
                return CanEditObject() && (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Open || OrderStatus == (int)EnumPurchaseOrderStatus.Enums.InProgress);
            }
        }

        public bool NotEnableEditSWOrder
        {
            get
            {
                return !EnableEditSWOrder;
            }
        }

        /// <summary>
        /// Sums weight times quantity over order lines. Items with no weight count as 0.
        /// </summary>
        public decimal TotalOrderWeight
        {
            get
            {
                return PurchaseOrderLineList.Sum(x => (x.ItemWeight() ?? 0) * x.Quantity);
            }
        }

        /// <summary>
        /// Latest receive date across receive lines, using SmartDate's ordering.
        /// </summary>
        public SmartDate? LastReceivedDate
        {
            get
            {
                return this.PurchaseOrderReceiveLineList.Max<PurchaseOrderReceiveLine, SmartDate?>(x => x.ReceiveDate);
            }
        }

        #endregion

        #region Order

        /// <summary>
        /// Fills order lines from the receive lines when any are valid, otherwise from the reorder
        /// report. List events and total updates are switched off during the bulk add. Totals are
        /// then computed once, and ResetBindings makes bound controls reload the whole list.
        /// </summary>
        public void QuickOrder()
        {
            this.PurchaseOrderLineList.RaiseListChangedEvents = false;
            DontUpdateTotals = true;

            if (PurchaseOrderReceiveLineList.Any(x => x.IsValidItem()))
                QuickOrderFromReceive();
            else
                QuickOrderFromReorderStock();

            DontUpdateTotals = false;
            UpdateAllTotalsAfterDontUpdateTotals();
            this.PurchaseOrderLineList.RaiseListChangedEvents = true;

            PurchaseOrderLineList.ResetBindings();
        }

        /// <summary>
        /// Creates order lines for the quantity received beyond what is already ordered, per
        /// product. For example, 12 received and 10 ordered give one new line of 2. A product with
        /// more ordered than received gets a negative pending value and no new line.
        /// </summary>
        private void QuickOrderFromReceive()
        {
            HashList<int, decimal> pendingOrderQuantity = new HashList<int, decimal>();
            foreach (PurchaseOrderReceiveLine line in PurchaseOrderReceiveLineList)
                pendingOrderQuantity[line.ProdId] = pendingOrderQuantity.GetWithDefault(line.ProdId, 0) + line.Quantity;
            foreach (PurchaseOrderLine line in PurchaseOrderLineList)
                pendingOrderQuantity[line.ProdId] = pendingOrderQuantity.GetWithDefault(line.ProdId, 0) - line.Quantity;
            // Products whose received and ordered quantities match are removed. The keys are
            // copied to an array first, because the map is changed inside the loop.
            foreach (int removeZeroId in pendingOrderQuantity.Where(x => x.Value == 0).Select(x => x.Key).ToArray())
                pendingOrderQuantity.Remove(removeZeroId);
            foreach (int prodId in pendingOrderQuantity.Keys)
            {
                decimal amountToCreate = pendingOrderQuantity[prodId];
                // Queues the positive receive lines for the product. The delegate treats two lines
                // with equal description and vendor item code as the same entry. The queue is then
                // advanced past the quantity already ordered, so new lines take their details from
                // the receive lines not yet covered.
                QuantityQueue<PurchaseOrderReceiveLine> receiveGrouping = new QuantityQueue<PurchaseOrderReceiveLine>(PurchaseOrderReceiveLineList.Where(x => x.ProdId == prodId && x.Quantity > 0),
                    delegate(PurchaseOrderReceiveLine x, PurchaseOrderReceiveLine y)
                    {
                        return x.Description == y.Description && x.VendorItemCode == y.VendorItemCode;
                    });
                receiveGrouping.SkipQuantity(PurchaseOrderLineList.Where(x => x.ProdId == prodId).Sum(x => x.Quantity));
                // Each pass takes a chunk from the queue and creates one order line for it. Lines
                // that are backed by a receive line copy its unit of measure, description and
                // vendor code. When UseQuantity returns null, the line uses the product's PO unit
                // of measure.
                while (amountToCreate > 0)
                {
                    receiveGrouping.ClearEmptyItemsAtFront();
                    decimal amount = QuantityQueue.GetQuantityToUse(amountToCreate, receiveGrouping);
                    amountToCreate -= amount;
                    PurchaseOrderReceiveLine usedItem = receiveGrouping.UseQuantity(amount);
                    PurchaseOrderLine newLine = this.PurchaseOrderLineList.AddNew();
                    newLine.ProdId = prodId;
                    if (usedItem != null)
                    {
                        newLine.QuantityStruct = usedItem.QuantityStruct.CreateSameUomFromStandard(prodId, amount);
                        newLine.Description = usedItem.Description;
                        newLine.VendorItemCode = usedItem.VendorItemCode;
                    }
                    else
                        newLine.QuantityStruct = QuantityUomStruct.CreatePoUomFromStandard(prodId, amount);
                }
            }
        }

        /// <summary>
        /// Adds one order line per product on the reorder report, using the PO unit and the
        /// suggested reorder quantity. When the order has a valid vendor, only products last bought
        /// from that vendor are added; otherwise every product is added.
        /// </summary>
        private void QuickOrderFromReorderStock()
        {
            ProductsToReorderList prti = ProductsToReorderList.GetFromStoredProcedure();
            foreach (ProductsToReorder item in prti.Where(x => Util.IsValidId(VendorId) ? x.LastVendorId == VendorId : true))
            {
                PurchaseOrderLine newItem = this.PurchaseOrderLineList.AddNew();
                newItem.ProdId = item.ProdId;
                newItem.Description = item.GetItemDescription();
                newItem.QuantityStruct = QuantityUomStruct.CreatePoUomFromStandard(newItem.ProdId, item.ReorderQuantityThisTime(true));
            }
        }

        /// <summary>
        /// Creates receive lines for ordered but not yet received quantities of non-service
        /// products. For example, 10 ordered and 4 received add receive lines for 6. Totals update
        /// once at the end.
        /// </summary>
        public void QuickReceive()
        {
            this.PurchaseOrderReceiveLineList.RaiseListChangedEvents = false;
            DontUpdateTotals = true;

            HashList<int, decimal> pendingReceiveQuantity = new HashList<int, decimal>();
            // Service lines are left out because services are never received into stock.
            foreach (PurchaseOrderLine poLine in PurchaseOrderLineList.Where(x => !x.IsService()))
                pendingReceiveQuantity[poLine.ProdId] = pendingReceiveQuantity.GetWithDefault(poLine.ProdId, 0) + poLine.Quantity;
            foreach (PurchaseOrderReceiveLine receiveLine in PurchaseOrderReceiveLineList)
                pendingReceiveQuantity[receiveLine.ProdId] = pendingReceiveQuantity.GetWithDefault(receiveLine.ProdId, 0) - receiveLine.Quantity;
            foreach (int removeZeroId in pendingReceiveQuantity.Where(x => x.Value == 0).Select(x => x.Key).ToArray())
                pendingReceiveQuantity.Remove(removeZeroId);
            foreach (int prodId in pendingReceiveQuantity.Keys)
            {
                decimal amountToCreate = pendingReceiveQuantity[prodId];
                // Advancing the queue of PO lines by the quantity already received makes the new
                // receive lines take their unit, description and vendor code from the PO lines not
                // yet covered.
                QuantityQueue<PurchaseOrderLine> poLineGrouping = new QuantityQueue<PurchaseOrderLine>(PurchaseOrderLineList.Where(x => x.ProdId == prodId && x.Quantity > 0));
                poLineGrouping.SkipQuantity(PurchaseOrderReceiveLineList.Where(x => x.ProdId == prodId).Sum(x => x.Quantity));
                while (amountToCreate > 0)
                {
                    poLineGrouping.ClearEmptyItemsAtFront();
                    decimal amount = QuantityQueue.GetQuantityToUse(amountToCreate, poLineGrouping);
                    amountToCreate -= amount;
                    PurchaseOrderLine usedItem = poLineGrouping.UseQuantity(amount);
                    PurchaseOrderReceiveLine newRLItem = this.PurchaseOrderReceiveLineList.AddNew();
                    newRLItem.ProdId = prodId;
                    if (usedItem != null)
                    {
                        newRLItem.QuantityStruct = usedItem.QuantityStruct.CreateSameUomFromStandard(prodId, amount);
                        newRLItem.Description = usedItem.Description;
                        newRLItem.VendorItemCode = usedItem.VendorItemCode;
                        // Only receive lines backed by a PO line get a default receive date. Every
                        // new line gets the order's location when one is set.
                        newRLItem.ReceiveDate = GetDefaultReceiveDate();
                    }
                    else
                        newRLItem.QuantityStruct = QuantityUomStruct.CreatePoUomFromStandard(prodId, amount);
                    if (this.LocationId != null)
                        newRLItem.LocationId = this.LocationId.Value;
                }
            }
            DontUpdateTotals = false;
            UpdateAllTotalsAfterDontUpdateTotals();
            this.PurchaseOrderReceiveLineList.RaiseListChangedEvents = true;
            PurchaseOrderReceiveLineList.ResetBindings();
        }

        /// <summary>
        /// The requested ship date (cut to the day) when one is set, otherwise the current time.
        /// </summary>
        public SmartDate GetDefaultReceiveDate()
        {
            if (!Util.IsEmpty(RequestShipDate))
                return new SmartDate(RequestShipDate.Value.Date);
            return new SmartDate(DateTime.Now);
        }

        /// <summary>
        /// An invoice needs received goods to bill for, so when no valid receive line exists it
        /// receives everything first, then adds invoice lines without clearing existing ones.
        /// </summary>
        public void QuickInvoice()
        {
            if (IsReceiveEmpty())
                QuickReceive();
            QuickInvoiceBody(false);
        }

        /// <summary>
        /// Builds payment lines for what is billable but not yet invoiced. Services are billed on
        /// their ordered quantity and goods on their received quantity, minus anything already on
        /// payment lines. With clearOldData true, existing payment lines are removed first, so the
        /// whole amount is rebuilt.
        /// </summary>
        private void QuickInvoiceBody(bool clearOldData)
        {
            this.PurchaseOrderPaymentLineList.RaiseListChangedEvents = false;
            DontUpdateTotals = true;
            if (clearOldData)
                PurchaseOrderPaymentLineList.Clear();
            HashList<int, decimal> pendingPaymentQuantity = new HashList<int, decimal>();
            // Non-service order lines only add a key with 0. Their billable quantity comes from
            // the receive lines added in the next loop. For example, service product 3 ordered 2,
            // goods product 5 received 6 and 4 already invoiced give pending {3: 2, 5: 2}.
            foreach (PurchaseOrderLine poLine in PurchaseOrderLineList)
                if (poLine.IsService())
                    pendingPaymentQuantity[poLine.ProdId] = pendingPaymentQuantity.GetWithDefault(poLine.ProdId, 0) + poLine.Quantity;
                else
                    pendingPaymentQuantity[poLine.ProdId] = pendingPaymentQuantity.GetWithDefault(poLine.ProdId, 0);
            foreach (PurchaseOrderReceiveLine receiveLine in PurchaseOrderReceiveLineList)
                pendingPaymentQuantity[receiveLine.ProdId] = pendingPaymentQuantity.GetWithDefault(receiveLine.ProdId, 0) + receiveLine.Quantity;
            foreach (PurchaseOrderPaymentLine paymentLine in PurchaseOrderPaymentLineList)
                pendingPaymentQuantity[paymentLine.ProdId] = pendingPaymentQuantity.GetWithDefault(paymentLine.ProdId, 0) - paymentLine.Quantity;
            foreach (int removeZeroId in pendingPaymentQuantity.Where(x => x.Value == 0).Select(x => x.Key).ToArray())
                pendingPaymentQuantity.Remove(removeZeroId);
            foreach (int prodId in pendingPaymentQuantity.Keys)
            {
                decimal amountToCreate = pendingPaymentQuantity[prodId];
                QuantityQueue<PurchaseOrderLine> poLineGrouping = new QuantityQueue<PurchaseOrderLine>(PurchaseOrderLineList.Where(x => x.ProdId == prodId && x.Quantity > 0));
                poLineGrouping.SkipQuantity(PurchaseOrderPaymentLineList.Where(x => x.ProdId == prodId).Sum(x => x.Quantity));
                while (amountToCreate > 0)
                {
                    poLineGrouping.ClearEmptyItemsAtFront();
                    decimal amount = QuantityQueue.GetQuantityToUse(amountToCreate, poLineGrouping);
                    // When only one PO line is left in the queue, the whole remaining amount goes
                    // on one payment line, even if that exceeds the PO line's own quantity.
                    if (poLineGrouping.Count() == 1)
                        amount = amountToCreate;
                    amountToCreate -= amount;
                    // A null usedItem means there is no PO line for the product, for example goods
                    // received but never ordered. The payment line then takes its price from the
                    // item default.
                    PurchaseOrderLine usedItem = poLineGrouping.UseQuantityAllowOverrun(amount, true); // Invoices take any quantities despite originals. We want to use the original to get the full details though
                    PurchaseOrderPaymentLine newPaymentLine = this.PurchaseOrderPaymentLineList.AddNew();
                    if (usedItem != null)
                    {
                        // Set the prodId with defaults off for those details that need it for convenience.
                        newPaymentLine.SetProdIdWithoutSettingDefaults(usedItem.ProdId);
                        newPaymentLine.QuantityStruct = usedItem.QuantityStruct.CreateSameUomFromStandard(usedItem.ProdId, amount);
                        newPaymentLine.ItemTaxCodeId = usedItem.ItemTaxCodeId;
                        newPaymentLine.Description = usedItem.Description;
                        newPaymentLine.UnitPrice = usedItem.UnitPrice;
                        newPaymentLine.Discount = usedItem.Discount;
                        newPaymentLine.DiscountIsPercent = usedItem.DiscountIsPercent;
                        newPaymentLine.VendorItemCode = usedItem.VendorItemCode;
                    }
                    else
                    {
                        newPaymentLine.ProdId = prodId;
                        newPaymentLine.QuantityStruct = QuantityUomStruct.CreatePoUomFromStandard(prodId, amount);
                        newPaymentLine.UpdateUnitPriceFromItemDefault();
                    }
                }
            }

            // Okay lets copy the extra at this point, since it will be gone at the end of this method
            if (PurchaseOrderPaymentLineList.Count > 0)
                this.PaymentExtra = OrderExtra;
            else
                this.PaymentExtra = null;

            DontUpdateTotals = false;
            UpdateAllTotalsAfterDontUpdateTotals();
            this.PurchaseOrderPaymentLineList.RaiseListChangedEvents = true;
            PurchaseOrderPaymentLineList.ResetBindings();
        }
        
        /// <summary>
        /// Builds return lines for everything invoiced but not yet returned, per product. When
        /// there is no invoice and auto-invoice is off, it invoices first. The return freight
        /// copies the payment freight, and the return date defaults to now.
        /// </summary>
        public void QuickReturn()
        {
            // Running the auto-invoice refresh first makes the payment lines current before they
            // are used as the source for returns.
            UpdateAutoInvoice();
            if(!AutoInvoice && IsPaymentEmpty())
                QuickInvoice();
            this.PurchaseOrderReturnLineList.RaiseListChangedEvents = false;
            DontUpdateTotals = true;

            HashList<int, decimal> pendingReturnQuantity = new HashList<int, decimal>();
            foreach (PurchaseOrderPaymentLine payLine in PurchaseOrderPaymentLineList)
                    pendingReturnQuantity[payLine.ProdId] = pendingReturnQuantity.GetWithDefault(payLine.ProdId, 0) + payLine.Quantity;
            foreach (PurchaseOrderReturnLine returnLine in PurchaseOrderReturnLineList)
                pendingReturnQuantity[returnLine.ProdId] = pendingReturnQuantity.GetWithDefault(returnLine.ProdId, 0) - returnLine.Quantity;
            // Products with zero or negative pending quantity are not filtered out here, but the
            // while loop creates nothing for them.
            foreach (int prodId in pendingReturnQuantity.Keys)
            {
                decimal amountToCreate = pendingReturnQuantity[prodId];
                QuantityQueue<PurchaseOrderPaymentLine> payLineGrouping = new QuantityQueue<PurchaseOrderPaymentLine>(PurchaseOrderPaymentLineList.Where(x => x.ProdId == prodId && x.Quantity > 0));
                payLineGrouping.SkipQuantity(PurchaseOrderReturnLineList.Where(x => x.ProdId == prodId).Sum(x => x.Quantity));
                while (amountToCreate > 0)
                {
                    payLineGrouping.ClearEmptyItemsAtFront();
                    decimal amount = QuantityQueue.GetQuantityToUse(amountToCreate, payLineGrouping);
                    amountToCreate -= amount;
                    PurchaseOrderPaymentLine usedItem = payLineGrouping.UseQuantity(amount);
                    PurchaseOrderReturnLine returnLine = this.PurchaseOrderReturnLineList.AddNew();
                    if (usedItem != null)
                    {
                        // Set the prodId with the defaults off for those details that need it for convenience.
                        returnLine.SetProdIdWithoutSettingDefaults(usedItem.ProdId);
                        returnLine.QuantityStruct = usedItem.QuantityStruct.CreateSameUomFromStandard(usedItem.ProdId, amount);
                        returnLine.Description = usedItem.Description;
                        returnLine.VendorItemCode = usedItem.VendorItemCode;
                        returnLine.ItemTaxCodeId = usedItem.ItemTaxCodeId;
                        returnLine.UnitPrice = usedItem.UnitPrice;
                        returnLine.Discount = usedItem.Discount;
                        returnLine.DiscountIsPercent = usedItem.DiscountIsPercent;
                    }
                    else
                    {
                        returnLine.ProdId = prodId;
                        returnLine.QuantityStruct = QuantityUomStruct.CreatePoUomFromStandard(prodId, amount);
                        returnLine.UpdateItemDefaultsFromCache();
                    }
                }
            }

            this.ReturnExtra = this.PaymentExtra;
            if (Util.IsEmpty(ReturnDate))
                this.ReturnDate = new SmartDate(DateTime.Now);

            DontUpdateTotals = false;
            UpdateAllTotalsAfterDontUpdateTotals();
            this.PurchaseOrderReturnLineList.RaiseListChangedEvents = true;
            PurchaseOrderReturnLineList.ResetBindings();
        }

        /// <summary>
        /// Comparison for sorting inventory by descending quantity. For example, c1 = 5 and c2 = 3
        /// give -1, so c1 sorts first. Equal quantities return 0.
        /// </summary>
        public int ItemInventoryComparison(ItemInventory c1, ItemInventory c2)
        {
            decimal compare = c1.Quantity - c2.Quantity;
            if (compare == 0)
                return 0;
            if (compare > 0)
                return -1;
            return 1;
        }

        /// <summary>
        /// Creates unstock lines for returned, non-service quantities that are not yet on an
        /// unstock line. Each line is placed at a location that has inventory at the order's
        /// location. It creates a return first when none exists. New lines start not unstocked, so
        /// no stock moves until UnstockNow or UnstockAll and a save.
        /// </summary>
        public bool QuickUnstock()
        {
            if (this.PurchaseOrderReturnLineList.Count <= 0)
                QuickReturn();
            this.PurchaseOrderUnstockLineList.RaiseListChangedEvents = false;
            bool allCheckedOut = true;
            HashList<int, decimal> pendingUnstockQuantity = new HashList<int, decimal>();
            foreach (PurchaseOrderReturnLine line in PurchaseOrderReturnLineList.Where(x => !x.IsService()))
                pendingUnstockQuantity[line.ProdId] = pendingUnstockQuantity.GetWithDefault(line.ProdId, 0) + line.Quantity;
            foreach (PurchaseOrderUnstockLine line in PurchaseOrderUnstockLineList.Where(x => !x.IsService()))
                pendingUnstockQuantity[line.ProdId] = pendingUnstockQuantity.GetWithDefault(line.ProdId, 0) - line.Quantity;
            foreach (int removeZeroId in pendingUnstockQuantity.Where(x => x.Value == 0).Select(x => x.Key).ToArray())
                pendingUnstockQuantity.Remove(removeZeroId);

            // Loads current inventory for the pending products at the order's location and drops
            // special locations.
            CmdGetItemInventory getInventory = new CmdGetItemInventory(pendingUnstockQuantity.Keys);
            getInventory.LocationId = LocationId;
            getInventory = DataPortal.Execute<CmdGetItemInventory>(getInventory);
            getInventory.RemoveSpecialLocations();
            // Applies the unsaved unstock changes against the unstock baseline, counting lines
            // that are not yet unstocked, so stock already promised to lines in this session is
            // not offered twice.
            getInventory.MakePendingAdjustments(GetUpdateUnstockInventoryTransactionsRequired(this.InitialUnstockCheckPoint, true).ToDictionary(x => x.Key, x => x.Value.Quantity));
            foreach (int prodId in pendingUnstockQuantity.Keys)
            {
                decimal amountToCreate = pendingUnstockQuantity[prodId];
                QuantityQueue<ItemInventory> inventoryGrouping = getInventory.MakeInventoryQuantityQueue(prodId);
                QuantityQueue<PurchaseOrderReturnLine> returnGrouping = new QuantityQueue<PurchaseOrderReturnLine>(PurchaseOrderReturnLineList.Where(x => x.ProdId == prodId && x.Quantity > 0));
                returnGrouping.SkipQuantity(PurchaseOrderUnstockLineList.Where(x => x.ProdId == prodId).Sum(x => x.Quantity));
                while (amountToCreate > 0)
                {
                    inventoryGrouping.ClearEmptyItemsAtFront();
                    returnGrouping.ClearEmptyItemsAtFront();

                    // The chunk size takes both queues into account, the inventory locations and
                    // the return lines, so each new line draws on a single location and a single
                    // return line where possible.
                    decimal amount = QuantityQueue.GetQuantityToUse(amountToCreate, inventoryGrouping, returnGrouping);
                    amountToCreate -= amount;
                    PurchaseOrderReturnLine usedReturnItem = returnGrouping.UseQuantity(amount);
                    ItemInventory usedInventoryItem = inventoryGrouping.UseQuantity(amount);
                    PurchaseOrderUnstockLine newItem = PurchaseOrderUnstockLineList.AddNew();
                    newItem.ProdId = prodId;
                    // With no inventory left to draw from, the product's default location is used.
                    if (usedInventoryItem != null)
                        newItem.LocationStruct = usedInventoryItem.LocationStruct;
                    else
                        newItem.LocationStruct = getInventory.GetDefaultLocation(prodId);
                    if (usedReturnItem != null)
                    {
                        newItem.QuantityStruct = usedReturnItem.QuantityStruct.CreateSameUomFromStandard(prodId, amount);
                        newItem.Description = usedReturnItem.Description;
                    }
                    else
                    {
                        newItem.QuantityStruct = QuantityUomStruct.CreateStandardUom(prodId, amount);
                        // Without a source return line, the line uses the standard unit and
                        // borrows the description from the last unstock line for that product, or
                        // from the item cache.
                        newItem.Description = this.PurchaseOrderUnstockLineList.Where(x => x.ProdId == prodId).Select(x => x.Description).LastOrDefault() ?? ItemCacheListManager.Instance.GetItemDescription(prodId);
                    }
                    newItem.IsUnstocked = false;
                }
            }
            this.PurchaseOrderUnstockLineList.RaiseListChangedEvents = true;
            PurchaseOrderUnstockLineList.ResetBindings();
            return allCheckedOut;
        }

        #endregion

        #region Standard Operations

        // Some partial interface implemented in genbase
        public bool GetCanReopenOrCancelOrder()
        {
            if (IsNew)
                return false;
            return true;
        }

        /// <summary>
        /// Cancelled orders are reopened. Orders with nothing received, returned or unstocked are
        /// cancelled. Anything else is reopened, which clears its processing. New orders return
        /// false without changes.
        /// </summary>
        public bool ReopenOrCancelOrder()
        {
            if (!GetCanReopenOrCancelOrder())
                return false;
            if (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                ReopenCancelledOrder();
            else if (IsOrderUnprocessed())
                CancelOrder();
            else
                ReopenOrder();
            return true;
        }

        /// <summary>
        /// True when the receive, return and unstock stages all have no valid lines. Payment lines
        /// are not considered.
        /// </summary>
        public bool IsOrderUnprocessed()
        {
            if (IsReceiveEmpty() && IsReturnEmpty() && IsUnstockEmpty())
                return true;
            return false;
        }

        /// <summary>
        /// Clears receive, return and unstock lines and the invoice and return money fields. Order
        /// lines and payment lines are kept.
        /// </summary>
        private void ClearOrderProcessing()
        {
            PurchaseOrderReceiveLineList.Clear();
            PurchaseOrderReturnLineList.Clear();
            PurchaseOrderUnstockLineList.Clear();
            this.PaymentMethod = string.Empty;
            this.DueDate = null;
            this.DatePaid = null;
            this.AmountPaid = 0;
            this.ReturnDate = null;
            this.ReturnExtra = null;
            this.ReturnFee = 0;
            this.ReturnRefunded = 0;
        }

        private void CancelOrder()
        {
            ClearOrderProcessing();
            OrderStatus = (int)EnumPurchaseOrderStatus.Enums.Cancelled;
        }

        private void ReopenOrder()
        {
            ClearOrderProcessing();
            OrderStatus = (int)EnumPurchaseOrderStatus.Enums.Open;
        }

        /// <summary>
        /// Only the status changes. Nothing else needs clearing, because the data was already
        /// cleared when the order was cancelled.
        /// </summary>
        private void ReopenCancelledOrder()
        {
            OrderStatus = (int)EnumPurchaseOrderStatus.Enums.Open;
        }

        public bool IsCompleted()
        {
            return EnumPurchaseOrderStatus.IsCompleted(OrderStatus);
        }

        public bool IsOrderEmpty()
        {
            return !this.PurchaseOrderLineList.Any(x => x.IsValidItem());
        }

        public bool IsReceiveEmpty()
        {
            return !this.PurchaseOrderReceiveLineList.Any(x => x.IsValidItem());
        }
        
        public bool IsPaymentEmpty()
        {
            return !this.PurchaseOrderPaymentLineList.Any(x => x.IsValidItem());
        } 

        public bool IsReturnEmpty()
        {
            // A return counts as non-empty when it has freight, a fee, a refund or a subtotal,
            // even if it has no valid lines.
            if (!Util.IsEmpty(ReturnExtra) || ReturnFee != 0 || ReturnRefunded != 0 || ReturnSubTotal != 0)
                return false;
            return !this.PurchaseOrderReturnLineList.Any(x => x.IsValidItem());
        }

        public bool IsUnstockEmpty()
        {
            return !this.PurchaseOrderUnstockLineList.Any(x => x.IsValidItem());
        }

        /// <summary>
        /// RunLocal makes the create run on the client. The snapshot taken afterwards makes the
        /// blank order the baseline, so the first save posts everything entered.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            base.DataPortal_Create();
            this.TakeStateSnapshot();
        }
        
        /// <summary>
        /// Runs on the server inside the save. A new vendor is created first, because the order row
        /// needs its id. The order number is assigned next. When status moves from completed back
        /// to non-completed, the earlier cost postings are reversed and the cached line costs
        /// cleared.
        /// </summary>
        protected override void DoBeforeSaveServer(SqlConnection cn)
        {
            base.DoBeforeSaveServer(cn);
            SaveNewVendorIfNeeded(this.newVendorName); // potentially changes _VendorId
            EnsureHasDocNo(cn);
            if (!EnumPurchaseOrderStatus.IsCompleted(this.OrderStatus) && EnumPurchaseOrderStatus.IsCompleted(oldOrderStatus))
            {
                UnUpdateCosts(cn);
                ClearTotalAverageCostFromReceiveLines();
            }
        }

        /// <summary>
        /// Posts the difference between each baseline and the current state: quantity on order,
        /// received stock, unstocked stock, vendor balance per currency, and vendor balance total.
        /// Negative inventory is allowed when the per-save override or the company preference says
        /// so.
        /// </summary>
        protected override void DoAfterSaveServer(SqlConnection cn)
        {
            base.DoAfterSaveServer(cn);
            UpdateQuantityOnOrder(cn, GetUpdateQuantityOnOrderRequired(this.InitialQuantityOnOrderCheckpoint));
            UpdateReceiveInventoryTransactions(cn, GetUpdateReceiveInventoryTransactionsRequired(this.InitialReceiveCheckPoint), this.overrideAllowNegativeInventory || CompanyPreferences.Instance.AllowNegativeInventory);
            UpdateUnstockInventoryTransactions(cn, GetUpdateUnstockInventoryTransactionsRequired(this.InitialUnstockCheckPoint, false), this.overrideAllowNegativeInventory || CompanyPreferences.Instance.AllowNegativeInventory);
            UpdateVendorOrderBalanceTransactions(cn, GetVendorOrderBalanceTransactionsRequired(this.InitialVendorOrderBalanceCheckPoint));
            UpdateVendorOrderBalanceTotalTransactions(cn, GetVendorOrderBalanceTotalTransactionsRequired(this.InitialVendorOrderBalanceTotalCheckPoint));
            // On the save that moves the order into a completed status, costs are posted, the
            // item's last vendor and the vendor item list are updated, and the item cache is
            // refreshed if any item changed.
            if (!EnumPurchaseOrderStatus.IsCompleted(this.oldOrderStatus) && EnumPurchaseOrderStatus.IsCompleted(this.OrderStatus))
            {
                UpdateCosts(cn);
                bool itemInventoryHasUpdated = UpdateItemLastVendor(cn);
                UpdateVendorItemListAfterSave();
                if (itemInventoryHasUpdated)
                    ItemCacheListManager.Instance.UpdateCache();
            }
            if (_ExchangeRateManuallyChanged)
                CurrencyConversionCacheListManager.Instance.SaveCurrencyConversion(cn, this.CurrencyId, this.ExchangeRate);
        }

        /// <summary>
        /// Assigns an order number only when none is set. It comes from a stored procedure through
        /// a 20-character output parameter and is written to the backing field.
        /// </summary>
        private void EnsureHasDocNo(SqlConnection cn)
        {
            if (this.OrderNumber == null || this.OrderNumber == string.Empty)
                using (SqlCommand c = cn.CreateCommand())
                {
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    c.CommandText = "_PO_PurchaseOrder_GetOrderNo";
                    SqlParameter docNo = new SqlParameter("@DocNo", System.Data.SqlDbType.NVarChar, 20);
                    docNo.Direction = System.Data.ParameterDirection.Output;
                    c.Parameters.Add(docNo);
                    c.ExecuteNonQuery();
                    _OrderNumber = (string)c.Parameters["@DocNo"].Value;
                }
        }

        #endregion

        #region Get Properties

        /// <summary>
        /// The Str* properties turn ids and codes into display text through the cache managers.
        /// </summary>
        public string StrOrderStatus
        {
            get
            {
                return EnumPurchaseOrderStatus.GetEnumDisplay(_OrderStatus);
            }
        }

        public string StrVendorName
        {
            get
            {
                return VendorListCacheListManager.Instance.GetVendorName(_VendorId);
            }
        }

        public string StrCurrencyCode
        {
            get
            {
                return CurrencyCacheListManager.Instance.GetCurrencyCode(CurrencyId);
            }
        }

        public string StrPaymentTermsName
        {
            get
            {
                return PaymentTermsCacheListManager.Instance.GetPaymentTermsName(_PaymentTermsId);
            }
        }

        public string StrOrderTaxCodeName
        {
            get
            {
                return OrderTaxCodeCacheListManager.Instance.GetOrderTaxCodeName(_OrderTaxCodeId);
            }
        }

        /// <summary>
        /// Tax 2 is shown when it has a name or a rate. When it is hidden, the Str*Tax2 properties
        /// return an empty string instead of a formatted amount.
        /// </summary>
        public bool ShowTax2
        {
            get
            {
                return !Util.IsEmpty(_Tax2Name) || !Util.IsEmpty(_Tax2Rate);
            }
        }

        public string StrOrderTax2
        {
            get
            {
                if (!ShowTax2)
                    return "";
                return StringUtil.GetCurrencyFigure(_OrderTax2);
            }
        }

        public string StrPaymentTax2
        {
            get
            {
                if (!ShowTax2)
                    return "";
                return StringUtil.GetCurrencyFigure(_PaymentTax2);
            }
        }

        public string StrReturnTax2
        {
            get
            {
                if (!ShowTax2)
                    return "";
                return StringUtil.GetCurrencyFigure(_ReturnTax2);
            }
        }

        /// <summary>
        /// Each FormattedVendorAddressN property formats the whole address again and returns line
        /// N, index 0 to 4.
        /// </summary>
        public string FormattedVendorAddress1
        {
            get
            {
                return GetFormattedVendorAddress()[0];
            }
        }

        public string FormattedVendorAddress2
        {
            get
            {
                return GetFormattedVendorAddress()[1];
            }
        }

        public string FormattedVendorAddress3
        {
            get
            {
                return GetFormattedVendorAddress()[2];
            }
        }

        public string FormattedVendorAddress4
        {
            get
            {
                return GetFormattedVendorAddress()[3];
            }
        }

        public string FormattedVendorAddress5
        {
            get
            {
                return GetFormattedVendorAddress()[4];
            }
        }

        private string[] GetFormattedVendorAddress()
        {
            return StringUtil.GetFormattedAddress(VendorAddress);
        }

        public string FormattedShipToAddress1
        {
            get
            {
                return GetFormattedShipToAddress()[0];
            }
        }

        public string FormattedShipToAddress2
        {
            get
            {
                return GetFormattedShipToAddress()[1];
            }
        }

        public string FormattedShipToAddress3
        {
            get
            {
                return GetFormattedShipToAddress()[2];
            }
        }

        public string FormattedShipToAddress4
        {
            get
            {
                return GetFormattedShipToAddress()[3];
            }
        }

        public string FormattedShipToAddress5
        {
            get
            {
                return GetFormattedShipToAddress()[4];
            }
        }

        private string[] GetFormattedShipToAddress()
        {
            return StringUtil.GetFormattedAddress(ShipToAddress);
        }

        /// <summary>
        /// Comes from the cached vendor and is empty when no vendor is cached. It is not stored on
        /// the order.
        /// </summary>
        public string Fax //local
        {
            get
            {
                if (this._Vendor != null)
                    return this._Vendor.Fax;
                return "";
            }
        }

        #endregion
        
        #region State Changes

        /// <summary>
        /// Handler for the order's own property changes. Status and validity changes refresh the
        /// Enable* flags. Tax, freight, payment and return fields trigger the matching total
        /// recalculation. AutoInvoice rebuilds the invoice, and payment terms recompute the due
        /// date.
        /// </summary>
        protected override System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "IsValid" ||
                    e.PropertyName == "IsNew" ||
                    e.PropertyName == "OrderStatus")
                {
                    NonPersistentPropertyHasChanged("EnableComplete");
                    NonPersistentPropertyHasChanged("EnableSWComplete");
                    NonPersistentPropertyHasChanged("EnableEditOrder");
                    NonPersistentPropertyHasChanged("NotEnableEditOrder");
                    NonPersistentPropertyHasChanged("EnableEditReceive");
                    NonPersistentPropertyHasChanged("NotEnableEditReceive");
                    NonPersistentPropertyHasChanged("EnableEditReturn");
                    NonPersistentPropertyHasChanged("NotEnableEditReturn");
                    NonPersistentPropertyHasChanged("EnableEditUnstock");
                    NonPersistentPropertyHasChanged("NotEnableEditUnstock");
                    NonPersistentPropertyHasChanged("EnableEditSWOrder");
                    NonPersistentPropertyHasChanged("NotEnableEditSWOrder");
                    NonPersistentPropertyHasChanged("ShowCancelOrder");
                    NonPersistentPropertyHasChanged("EnableCancelOrder");
                    NonPersistentPropertyHasChanged("EnableRefund");
                    NonPersistentPropertyHasChanged("EnablePaid");
                    NonPersistentPropertyHasChanged("EnableUnstockAll");
                    NonPersistentPropertyHasChanged("EnableSWPaid");
                    NonPersistentPropertyHasChanged("EnableCompleteOrderAndPay");
                }

                // These fields feed the order total, so it is recalculated. The guard flag stops
                // this from looping when the recalculation itself sets OrderTax1 or OrderTax2.
                if (e.PropertyName == "OrderTax1" ||
                    e.PropertyName == "OrderTax2" ||
                    e.PropertyName == "OrderExtra")
                {
                    UpdateOrderTotalWithLineAggregate();
                }

                // Payment fields, including AmountPaid, change the balance, so the payment totals
                // are recalculated and EnablePaid is refreshed.
                if (e.PropertyName == "PaymentTotal" ||
                    e.PropertyName == "AmountPaid" ||
                    e.PropertyName == "PaymentTax1" ||
                    e.PropertyName == "PaymentTax2" ||
                    e.PropertyName == "PaymentExtra")
                {
                    UpdatePaymentTotalWithLineAggregate();
                    NonPersistentPropertyHasChanged("EnablePaid");
                }

                if (e.PropertyName == "ReturnTax1" ||
                    e.PropertyName == "ReturnTax2" ||
                    e.PropertyName == "ReturnExtra" ||
                    e.PropertyName == "ReturnFee" ||
                    e.PropertyName == "ReturnRefunded")
                {
                    UpdateReturnTotalWithLineAggregate();
                    NonPersistentPropertyHasChanged("EnableRefund");
                }

                // Turning AutoInvoice on locks the invoice fields and rebuilds the invoice at
                // once. UpdateAutoInvoice does nothing when it is off.
                if (e.PropertyName == "AutoInvoice")
                {
                    NonPersistentPropertyHasChanged("EnableEditPayment");
                    NonPersistentPropertyHasChanged("NotEnableEditPayment");
                    NonPersistentPropertyHasChanged("EnableEditPaymentFreight");
                    NonPersistentPropertyHasChanged("NotEnableEditPaymentFreight");
                    UpdateAutoInvoice();
                }

                if (e.PropertyName == "PaymentTermsId")
                {
                    UpdateCalculatedDueDate();
                }

                // SWBalance has no setter, so its notification is raised by hand here. That in
                // turn cascades to the flags that depend on it.
                if (e.PropertyName == "AmountPaid" || e.PropertyName == "OrderTotal")
                {
                    NonPersistentPropertyHasChanged("SWBalance");
                }

                if (e.PropertyName == "SWBalance")
                {
                    NonPersistentPropertyHasChanged("EnableSWPaid");
                    NonPersistentPropertyHasChanged("EnableCompleteOrderAndPay");
                }
            };
        }

        /// <summary>
        /// Order line list handler. Structural changes and product id edits announce the list. Any
        /// change refreshes EnableComplete. Removals and resets recompute the order total and
        /// ordered quantity through the list's parent order.
        /// </summary>
        protected override System.ComponentModel.ListChangedEventHandler DoPurchaseOrderLineListChangedHandler()
        {
            return delegate(object sender, System.ComponentModel.ListChangedEventArgs e)
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                    ((e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged) && (e.PropertyDescriptor == null || e.PropertyDescriptor.Name == "ProdId")))
                {
                    NonPersistentPropertyHasChanged("PurchaseOrderLineList");
                }

                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged)
                {
                    NonPersistentPropertyHasChanged("EnableComplete");
                }

                // Additions and ordinary edits are not recalculated here; only resets and
                // deletions trigger the totals.
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
                {
                    ((PurchaseOrderLineList)sender).ParentPurchaseOrder.UpdateOrderTotalWithLineAggregate();
                    ((PurchaseOrderLineList)sender).ParentPurchaseOrder.UpdateTotalOrderedQuantities();
                }
            };
        }

        /// <summary>
        /// Receive list handler: the same notifications as the order list, and the received
        /// quantity total is recomputed on reset or delete.
        /// </summary>
        protected override System.ComponentModel.ListChangedEventHandler DoPurchaseOrderReceiveLineListChangedHandler()
        {
            return delegate(object sender, System.ComponentModel.ListChangedEventArgs e)
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                    ((e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged) && (e.PropertyDescriptor == null || e.PropertyDescriptor.Name == "ProdId")))
                {
                    NonPersistentPropertyHasChanged("PurchaseOrderReceiveLineList");
                }

                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged)
                {
                    NonPersistentPropertyHasChanged("EnableComplete");
                }

                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
                {
                    ((PurchaseOrderReceiveLineList)sender).ParentPurchaseOrder.UpdateTotalReceivedQuantities();
                }
            };
        }

        /// <summary>
        /// Payment list handler: announces structural and product changes, and recomputes payment
        /// totals on reset or delete.
        /// </summary>
        protected override System.ComponentModel.ListChangedEventHandler DoPurchaseOrderPaymentLineListChangedHandler()
        {
            return delegate(object sender, System.ComponentModel.ListChangedEventArgs e)
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                    ((e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged) && (e.PropertyDescriptor == null || e.PropertyDescriptor.Name == "ProdId")))
                {
                    NonPersistentPropertyHasChanged("PurchaseOrderPaymentLineList");
                }

                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
                {
                    ((PurchaseOrderPaymentLineList)sender).ParentPurchaseOrder.UpdatePaymentTotalWithLineAggregate();
                }
            };
        }

        /// <summary>
        /// Return list handler: announces structural and product changes, and recomputes return
        /// totals on reset or delete.
        /// </summary>
        protected override System.ComponentModel.ListChangedEventHandler DoPurchaseOrderReturnLineListChangedHandler()
        {
            return delegate(object sender, System.ComponentModel.ListChangedEventArgs e)
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                    ((e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged) && (e.PropertyDescriptor == null || e.PropertyDescriptor.Name == "ProdId")))
                {
                    NonPersistentPropertyHasChanged("PurchaseOrderReturnLineList");
                }

                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
                {
                    ((PurchaseOrderReturnLineList)sender).ParentPurchaseOrder.UpdateReturnTotalWithLineAggregate();
                }
            };
        }

        /// <summary>
        /// Unstock list handler. An edit to IsUnstocked also re-raises EnableUnstockAll, because
        /// that flag depends on whether any line is still pending.
        /// </summary>
        protected override System.ComponentModel.ListChangedEventHandler DoPurchaseOrderUnstockLineListChangedHandler()
        {
            return delegate(object sender, System.ComponentModel.ListChangedEventArgs e)
            {
                if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                    e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                    (e.ListChangedType == System.ComponentModel.ListChangedType.ItemChanged && (e.PropertyDescriptor == null || (e.PropertyDescriptor.Name == "ProdId" || e.PropertyDescriptor.Name == "IsUnstocked"))))
                {
                    NonPersistentPropertyHasChanged("PurchaseOrderUnstockLineList");
                    NonPersistentPropertyHasChanged("EnableUnstockAll");
                }
            };
        }

        #endregion
        
        #region Cross-CSLA Methods

        /// <summary>
        /// Turning shipping on is always allowed. Turning it off is refused while any shipping data
        /// exists, such as freight in any section, a requested ship date or a vendor order number,
        /// so hiding the fields cannot hide values.
        /// </summary>
        public bool CanToggleShipping()
        {
            if (!ShowShipping)
                return true;
            if (!Util.IsEmpty(OrderExtra) || !Util.IsEmpty(PaymentExtra) || !Util.IsEmpty(ReturnExtra))
                return false;
            if (!Util.IsEmpty(RequestShipDate) || !Util.IsEmpty(VendorOrderNumber))
                return false;
            return true;
        }

        /// <summary>
        /// True only for Open or InProgress orders that have at least one receive line not yet
        /// received.
        /// </summary>
        public bool GetCanReceiveAll()
        {
            if (OrderStatus != (int)EnumPurchaseOrderStatus.Enums.Open && OrderStatus != (int)EnumPurchaseOrderStatus.Enums.InProgress)
                return false;
            foreach (PurchaseOrderReceiveLine item in PurchaseOrderReceiveLineList)
                if (!item.IsReceived)
                    return true;
            return false;
        }

        /// <summary>
        /// This requires IsReceived to be true otherwise unstock will not work.
        /// </summary>
        public bool ReceiveAll()
        {
            // Marks every unreceived receive line as received now. It returns false and changes
            // nothing when GetCanReceiveAll says no.
            if (!GetCanReceiveAll())
                return false;
            foreach (PurchaseOrderReceiveLine item in PurchaseOrderReceiveLineList)
                if (!item.IsReceived)
                    item.ReceiveNow();
            return true;
        }

        /// <summary>
        /// This requires IsUnstocked to be false otherwise unstock will not work.
        /// </summary>
        public bool UnstockAll()
        {
            // Unstocks every pending line. It always returns true, even when there is nothing to
            // unstock.
            foreach (PurchaseOrderUnstockLine item in PurchaseOrderUnstockLineList)
                if (!item.IsUnstocked)
                    item.UnstockNow();
            return true;
        }

        /// <summary>
        /// Payment is offered for valid, non-cancelled orders with a non-zero balance. A negative
        /// balance, meaning overpaid, also counts.
        /// </summary>
        public bool GetCanPayOrder()
        {
            if (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                return false;
            if (!IsValid)
                return false;
            if (PaymentBalance != 0)
                return true;
            return false;
        }

        public bool GetCanPayOrderSW()
        {
            if (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                return false;
            if (!IsValid)
                return false;
            if (SWBalance != 0)
                return true;
            return false;
        }

        /// <summary>
        /// A refund is offered for non-cancelled orders that have return lines and a non-zero
        /// return credit.
        /// </summary>
        public bool GetCanRefundOrder()
        {
            if (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                return false;
            if (PurchaseOrderReturnLineList.Count > 0 && ReturnCredit != 0)
                return true;
            return false;
        }

        /// <summary>
        /// The validity check is split out so CompleteOrder can complete an order that is not
        /// currently valid.
        /// </summary>
        public bool GetCanCompleteOrder()
        {
            if (!IsValid)
                return false;
            return GetCanCompleteOrderWithoutValidityCheck();
        }

        public bool GetCanCompleteOrderWithoutValidityCheck()
        {
            if (OrderStatus != (int)EnumPurchaseOrderStatus.Enums.InProgress && OrderStatus != (int)EnumPurchaseOrderStatus.Enums.Open)
                return false;
            return true;
        }

        /// <summary>
        /// Checks the two collections in this BO ensuring they have matching totals for each prodId.
        /// </summary>
        /// <param name="checkForIsReceived">Checks that the IsReceived flag is set.</param>
        private bool TotalOrderQtyEqualsTotalReceiveQty(bool checkForIsReceived)
        {
            // Builds per-product totals for non-service order lines and for receive lines, then
            // requires both maps to have the same keys and equal totals. For example, order lines
            // of 6 and 4 with one receive line of 10 match, but any receive line for a product
            // that was not ordered fails. With checkForIsReceived, any unreceived receive line
            // fails at once.
            Dictionary<int, decimal> totalOrder = new Dictionary<int, decimal>();
            Dictionary<int, decimal> totalReceive = new Dictionary<int, decimal>();
            foreach (PurchaseOrderLine line in PurchaseOrderLineList)
                if (!ItemCacheListManager.Instance.IsService(line.ProdId))
                {
                    if (!totalOrder.ContainsKey(line.ProdId))
                        totalOrder.Add(line.ProdId, 0);
                    totalOrder[line.ProdId] += line.Quantity;
                }
            foreach (PurchaseOrderReceiveLine line in PurchaseOrderReceiveLineList)
            {
                if (checkForIsReceived && !line.IsReceived)
                    return false;
                if (!totalReceive.ContainsKey(line.ProdId))
                    totalReceive.Add(line.ProdId, 0);
                totalReceive[line.ProdId] += line.Quantity;
            }

            foreach (int prodId in totalOrder.Keys)
                if (!totalReceive.ContainsKey(prodId) || totalOrder[prodId] != totalReceive[prodId])
                    return false;
            foreach (int prodId in totalReceive.Keys)
                if (!totalOrder.ContainsKey(prodId) || totalOrder[prodId] != totalReceive[prodId])
                    return false;
            return true;
        }

        /// <summary>
        /// Pays the invoice total in full and stamps today's date if no payment date is set. The
        /// change to AmountPaid then drives PaymentBalance to 0 through the change handler.
        /// </summary>
        public bool PayOrder()
        {
            if (!GetCanPayOrder())
                return false;

            AmountPaid = this.PaymentTotal;
            if (DatePaid == null || DatePaid.Value.IsEmpty)
                DatePaid = new SmartDate(DateTime.Now);
            return true;
        }

        /// <summary>
        /// Pays against the order total rather than the invoice total. It stamps the payment date
        /// the same way.
        /// </summary>
        public bool PayOrderSW() // From Invoice
        {
            if (!GetCanPayOrderSW())
                return false;
            AmountPaid = OrderTotal; //SWBalance is OrderTotal - AmountPaid
            if (DatePaid == null || DatePaid.Value.IsEmpty)
                DatePaid = new SmartDate(DateTime.Now);
            return true;
        }

        /// <summary>
        /// Refunds everything except the fee. For example, a return total of 115 with a fee of 15
        /// sets ReturnRefunded to 100, leaving a credit of 0. It always returns true and stamps the
        /// return date if none is set.
        /// </summary>
        public bool RefundOrder()
        {
            this.ReturnRefunded = ReturnTotal - ReturnFee;
            if (ReturnDate == null || ReturnDate.Value.IsEmpty)
                ReturnDate = new SmartDate(DateTime.Now);
            return true;
        }

        /// <summary>
        /// Receives and invoices everything outstanding, then completes the order.
        /// </summary>
        public bool SWCompleteOrder()
        {
            // Jump straight to Complete Order
            QuickReceive();
            QuickInvoice();
            return CompleteOrder();
        }

        /// <summary>
        /// True while the order is not completed, or once it is completed but still has a non-zero
        /// SWBalance.
        /// </summary>
        public bool EnableCompleteOrderAndPay
        {
            get
            {
                return !IsCompleted() || GetCanPayOrderSW();
            }
        }

        public bool SWCompleteOrderAndPay() // From Invoice
        {
            // Jump straight to Complete Order for Pay
            if (!IsCompleted() && !SWCompleteOrder())
                return false;
            // Once completed, a zero SWBalance needs no payment and counts as success. Otherwise
            // the order is paid through PayOrder.
            if (!GetCanPayOrderSW())
                return true;
            return PayOrder();
        }

        /// <summary>
        /// Only Open or InProgress orders can be completed. It receives all lines, sets
        /// ReceivedInFull, stores home-currency costs on the receive lines, and recalculates the
        /// due date.
        /// </summary>
        public bool CompleteOrder()
        {
            if (!GetCanCompleteOrderWithoutValidityCheck())
                return false;
            ReceiveAll();
            OrderStatus = (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull;
            UpdateTotalAverageCostInReceiveLines();
            UpdateCalculatedDueDate();
            return true;
        }

        #endregion

        #region Duplicate

        /// <summary>
        /// Adjusts a copy made from another order: the vendor is re-cached, and date, number,
        /// status, remarks, freight, returns, invoice fields and every list after the order lines
        /// are reset.
        /// </summary>
        internal override void DoCustomCloneFrom(PurchaseOrder source)
        {
            if (VendorId > 0)
            {
                Vendor cachedVendor = Vendor.GetVendor(VendorId);
                _Vendor = cachedVendor;
            }
            // A copy starts as a new open order dated today. Everything past the order lines is
            // cleared with list events off.
            base._OrderDate = new SmartDate(DateTime.Today);
            base._OrderNumber = "";
            base._OrderStatus = (int)EnumPurchaseOrderStatus.Enums.Open;
            //Following may be customer specific:
            base.ReceiveRemarks = "";
            base.PaymentRemarks = "";
            base.ReturnRemarks = "";
            base.UnstockRemarks = "";
            base.PaymentExtra = null;
            base.ReturnExtra = null;
            base.ReturnFee = 0;
            base.ReturnRefunded = 0;
            base.ReturnDate = null;
            // List events are switched off during each Clear so the change handlers do not
            // recalculate totals against half-cleared data. UpdateOrderStatus at the end
            // recomputes status from the cleared lists.
            this.PurchaseOrderReceiveLineList.RaiseListChangedEvents = false;
            this.PurchaseOrderReceiveLineList.Clear();
            this.PurchaseOrderReceiveLineList.RaiseListChangedEvents = true;
            this.PurchaseOrderPaymentLineList.RaiseListChangedEvents = false;
            this.PurchaseOrderPaymentLineList.Clear();
            this.PurchaseOrderPaymentLineList.RaiseListChangedEvents = true;
            this.PurchaseOrderReturnLineList.RaiseListChangedEvents = false;
            this.PurchaseOrderReturnLineList.Clear();
            this.PurchaseOrderReturnLineList.RaiseListChangedEvents = true;
            this.PurchaseOrderUnstockLineList.RaiseListChangedEvents = false;
            this.PurchaseOrderUnstockLineList.Clear();
            this.PurchaseOrderUnstockLineList.RaiseListChangedEvents = true;
            this.PurchaseOrderAttachmentList.RaiseListChangedEvents = false;
            this.PurchaseOrderAttachmentList.Clear();
            this.PurchaseOrderAttachmentList.RaiseListChangedEvents = true;
            // Invoice
            base.DueDate = null;
            base.DatePaid = null;
            base.AmountPaid = 0;
            UpdateOrderStatus();
        }

        /// <summary>
        /// Builds a new sales order with the user's defaults. It carries over the remarks, a memo
        /// naming this PO's number when it has one, copies of all sticky memos, and every order
        /// line that has a product.
        /// </summary>
        public SalesOrder DuplicateToSO()
        {
            SalesOrder newSO = SalesOrder.NewSalesOrderDefaults();

            newSO.OrderRemarks = OrderRemarks;

            if (!Util.IsEmpty(_OrderNumber))
            {
                SalesOrderSticky newMemo = newSO.SalesOrderStickyList.AddNew();
                newMemo.Text = String.Format("Created from PO {0}", _OrderNumber);
            }

            foreach (PurchaseOrderSticky memo in PurchaseOrderStickyList)
            {
                SalesOrderSticky newMemo = newSO.SalesOrderStickyList.AddNew();
                newMemo.Colour = memo.Colour;
                newMemo.Height = memo.Height;
                newMemo.LocationX = memo.LocationX;
                newMemo.LocationY = memo.LocationY;
                newMemo.Text = memo.Text;
                newMemo.Width = memo.Width;
            }
    
            foreach (PurchaseOrderLine line in PurchaseOrderLineList)
            {
                if (line.ProdId > 0)
                {
                    SalesOrderLine newLine = newSO.SalesOrderLineList.AddNew();
                    newLine.ProdId = line.ProdId;
                    // The quantity struct is assigned as is, so the sales line keeps the PO line's
                    // unit of measure.
                    newLine.QuantityStruct = line.QuantityStruct;
                    newLine.Description = line.Description;
                }
            }
            return newSO;
        }

        #endregion

        #region QuantityOnOrder Checkpointing

        /// <summary>
        /// Quantity-on-order per product as of the last snapshot. The save compares the current
        /// figures with it and posts only the changes.
        /// </summary>
        private Dictionary<int, decimal> InitialQuantityOnOrderCheckpoint;

        /// <summary>
        /// Quantity on order counts only Open and In Progress orders. It is ordered quantity minus
        /// received quantity, floored at zero per product. Example: 10 ordered and 12 received
        /// gives 0, not -2.
        /// </summary>
        public Dictionary<int, decimal> GetQuantityOnOrderCheckpoint()
        {
            // Orders in any other status (completed or cancelled) give an empty map. A save that
            // completes or cancels an order therefore takes all of its outstanding quantity back
            // off order.
            Dictionary<int, decimal> res = new Dictionary<int, decimal>();
            if (this.OrderStatus != (int)EnumPurchaseOrderStatus.Enums.Open && this.OrderStatus != (int)EnumPurchaseOrderStatus.Enums.InProgress)
                return res;
            foreach (PurchaseOrderLine line in this.PurchaseOrderLineList)
            {
                if (!res.ContainsKey(line.ProdId))
                    res[line.ProdId] = 0;
                res[line.ProdId] += line.Quantity;
            }
            foreach (PurchaseOrderReceiveLine line in this.PurchaseOrderReceiveLineList)
            {
                if (line.IsReceived)
                {
                    if (!res.ContainsKey(line.ProdId))
                        res[line.ProdId] = 0;
                    res[line.ProdId] -= line.Quantity;
                }
            }

            // Negative remainders are set to 0 rather than removed. The product keeps an entry, so
            // GetUpdateQuantityOnOrderRequired can still compute its change.
            List<int> removal = new List<int>();
            foreach (int prodId in res.Keys)
                if (res[prodId] < 0)
                    removal.Add(prodId);
            foreach (int prodId in removal)
                res[prodId] = 0;
            return res;
        }

        /// <summary>
        /// Subtracts the baseline from the current figures per product, including products that
        /// dropped out. For example, a baseline of {5: 10} and a current of {5: 4, 7: 3} give {5:
        /// -6, 7: 3}. Zero changes are removed, so unchanged products cause no database call.
        /// </summary>
        public Dictionary<int, decimal> GetUpdateQuantityOnOrderRequired(Dictionary<int, decimal> initial)
        {
            Dictionary<int, decimal> delta = GetQuantityOnOrderCheckpoint();
            foreach (int prodId in initial.Keys)
                if (delta.ContainsKey(prodId))
                    delta[prodId] -= initial[prodId];
                else
                    delta[prodId] = -initial[prodId];
            
            List<int> removal = new List<int>();
            foreach (int prodId in delta.Keys)
                if (delta[prodId] == 0)
                    removal.Add(prodId);
            foreach (int prodId in removal)
                delta.Remove(prodId);
            return delta;
        }

        /// <summary>
        /// Calls the stored procedure once per product to adjust quantity on order by the signed
        /// change.
        /// </summary>
        protected void UpdateQuantityOnOrder(SqlConnection cn, Dictionary<int, decimal> delta)
        {
            foreach (int prodId in delta.Keys)
                using (SqlCommand c = cn.CreateCommand())
                {
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    c.CommandText = "_BASE_Inventory_UpdateQuantityOnOrder";
                    c.Parameters.AddWithValue("ProdId", prodId);
                    c.Parameters.AddWithValue("AdjustQuantity", delta[prodId]);
                    c.ExecuteNonQuery();
                }
        }
        #endregion

        #region Receive Checkpointing

        /// <summary>
        /// Lets one save allow negative inventory even when the company preference does not. It is
        /// NonSerialized, so it is not part of the serialized state of the object.
        /// </summary>
        [NonSerialized]
        private bool overrideAllowNegativeInventory;
        public bool OverrideAllowNegativeInventory { get { return this.overrideAllowNegativeInventory; } set { this.overrideAllowNegativeInventory = value; } }

        /// <summary>
        /// Received quantity and cost per product, location and sublocation as of the last
        /// snapshot.
        /// </summary>
        private Dictionary<ItemAndLocation, QuantityCostStruct> InitialReceiveCheckPoint;

        /// <summary>
        /// Sums quantity and cached cost of received lines per product, location and sublocation. A
        /// cancelled order yields an empty map, so cancelling takes all previously received stock
        /// back out.
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetReceiveCheckPoint()
        {
            Dictionary<ItemAndLocation, QuantityCostStruct> res = new Dictionary<ItemAndLocation, QuantityCostStruct>();
            if (this.OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                return res;
            foreach (PurchaseOrderReceiveLine line in PurchaseOrderReceiveLineList)
            {
                if (line.IsReceived)
                {
                    ItemAndLocation checkpoint = new ItemAndLocation(line.ProdId, line.LocationId, line.Sublocation);
                    if (!res.ContainsKey(checkpoint))
                        res[checkpoint] = new QuantityCostStruct();
                    res[checkpoint].Quantity += line.Quantity;
                    res[checkpoint].Cost += line.TotalAverageCost ?? 0;
                }
            }
            return res;
        }

        /// <summary>
        /// TotalAverageCost should be set before calling this method (happens within Save()).
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetUpdateReceiveInventoryTransactionsRequired(Dictionary<ItemAndLocation, QuantityCostStruct> initial)
        {
            // Current minus baseline per product and location. Locations present only in the
            // baseline appear with negative values. For example, 10 received at location A before
            // and 6 now give -4 at A. Entries whose quantity change is 0 are dropped even if their
            // cost changed.
            Dictionary<ItemAndLocation, QuantityCostStruct> delta = GetReceiveCheckPoint();
            foreach (ItemAndLocation checkpoint in initial.Keys)
            {
                QuantityCostStruct tmp = delta.GetCreateDefault<ItemAndLocation, QuantityCostStruct>(checkpoint, QuantityCostStruct.CreateDelegate);
                tmp.Quantity -= initial[checkpoint].Quantity;
                tmp.Cost -= initial[checkpoint].Cost;
            }
            foreach (ItemAndLocation checkpoint in delta.Keys.Where(x => delta[x].Quantity == 0).ToArray())
                delta.Remove(checkpoint);
            return delta;
        }

        /// <summary>
        /// Accumulates with |= across the receive and unstock postings of a save. Nothing in this
        /// class resets it to false.
        /// </summary>
        private bool _InventoryUpdated;
        /// <summary>
        /// Returns true if there are no negatives or errors on unstock process as a result of a recent Save();
        /// </summary>
        public bool InventoryUpdated { get { return this._InventoryUpdated; } set { this._InventoryUpdated = value; } }

        /// <summary>
        /// Writes one receiving batch. A positive change passes the location as the second location
        /// pair, bringing stock in. A negative change passes it as the first pair with the quantity
        /// made positive, taking stock out.
        /// </summary>
        protected void UpdateReceiveInventoryTransactions(SqlConnection cn, Dictionary<ItemAndLocation, QuantityCostStruct> delta, bool allowNegativeInventory)
        {
            if (delta.Count == 0)
                return;
            InventoryLogUpdate up = new InventoryLogUpdate(cn);
            up.CreateBatchWithCost(null, EnumInventoryBatchType.Enums.Receiving, this.PurchaseOrderId, this.OrderNumber, false);
            foreach (ItemAndLocation location in delta.Keys)
            {
                if (delta[location].Quantity > 0)
                    up.CreateDetailWithCost(location.ProdId, delta[location].Quantity, null, null, location.LocationId, location.Sublocation, null, allowNegativeInventory, false, null);
                else
                    up.CreateDetailWithCost(location.ProdId, -delta[location].Quantity, location.LocationId, location.Sublocation, null, null, null, allowNegativeInventory, false, null);
            }
            this.InventoryUpdated |= up.InventoryUpdated;
        }
        
        #endregion
        
        #region Unstock Checkpointing

        /// <summary>
        /// Unstocked quantity and cost per product and location as of the last snapshot.
        /// TakeStateSnapshot counts only lines already unstocked.
        /// </summary>
        private Dictionary<ItemAndLocation, QuantityCostStruct> InitialUnstockCheckPoint;
        
        /// <summary>
        /// With includePending false, only lines marked unstocked count. QuickUnstock passes true
        /// so that lines still waiting also reserve their stock.
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetUnstockCheckPoint(bool includePending)
        {
            Dictionary<ItemAndLocation, QuantityCostStruct> res = new Dictionary<ItemAndLocation, QuantityCostStruct>();
            foreach (PurchaseOrderUnstockLine line in PurchaseOrderUnstockLineList)
            {
                ItemAndLocation checkpoint = new ItemAndLocation(line.ProdId, line.LocationId, line.Sublocation);
                if (line.IsUnstocked || includePending)
                {
                    if (!res.ContainsKey(checkpoint))
                        res[checkpoint] = new QuantityCostStruct();
                    res[checkpoint].Quantity += line.Quantity;
                    res[checkpoint].Cost += line.TotalAverageCost ?? 0;
                }
            }
            return res;
        }

        /// <summary>
        /// Same baseline subtraction as for receiving, with the pending option passed through.
        /// Entries with a zero quantity change are dropped.
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetUpdateUnstockInventoryTransactionsRequired(Dictionary<ItemAndLocation, QuantityCostStruct> initial, bool includePending)
        {
            Dictionary<ItemAndLocation, QuantityCostStruct> delta = GetUnstockCheckPoint(includePending);
            foreach (ItemAndLocation checkpoint in initial.Keys)
            {
                QuantityCostStruct tmp = delta.GetCreateDefault<ItemAndLocation, QuantityCostStruct>(checkpoint, QuantityCostStruct.CreateDelegate);
                tmp.Quantity -= initial[checkpoint].Quantity;
                tmp.Cost -= initial[checkpoint].Cost;
            }
            foreach (ItemAndLocation checkpoint in delta.Keys.Where(x => delta[x].Quantity == 0).ToArray())
                delta.Remove(checkpoint);
            return delta;
        }

        /// <summary>
        /// Writes one unstocking batch. A positive change takes stock out of the location and a
        /// negative change puts it back, the reverse of receiving. The negated cost change is
        /// passed along as well.
        /// </summary>
        protected void UpdateUnstockInventoryTransactions(SqlConnection cn, Dictionary<ItemAndLocation, QuantityCostStruct> delta, bool allowNegativeInventory)
        {
            if (delta.Count == 0)
                return;
            InventoryLogUpdate up = new InventoryLogUpdate(cn);
            up.CreateBatch(null, EnumInventoryBatchType.Enums.Unstocking, this.PurchaseOrderId, this.OrderNumber);
            foreach (ItemAndLocation location in delta.Keys)
            {
                if (delta[location].Quantity > 0)
                {
                    up.CreateDetailWithCost(location.ProdId, delta[location].Quantity, location.LocationId, location.Sublocation, null, null, null, allowNegativeInventory, true, -delta[location].Cost);
                }
                else
                    up.CreateDetailWithCost(location.ProdId, -delta[location].Quantity, null, null, location.LocationId, location.Sublocation, null, allowNegativeInventory, true, -delta[location].Cost);
            }
            this.InventoryUpdated |= up.InventoryUpdated;
        }


        #endregion
        
        #region VendorOrderBalanceTotal Checkpointing

        /// <summary>
        /// Vendor balance total in home currency as of the last snapshot, keyed by vendor id.
        /// </summary>
        private Dictionary<int, decimal> InitialVendorOrderBalanceTotalCheckPoint;

        public Dictionary<int, decimal> GetVendorOrderBalanceTotalCheckPoint()
        {
            Dictionary<int, decimal> res = new Dictionary<int, decimal>();
            // Only orders with a vendor contribute. Cancelled orders count as 0 so that their
            // earlier balance is reversed. Otherwise the value is (payment balance - return
            // credit) / rate; for example (200 - 50) / 1.5 = 100. A zero rate leaves the vendor
            // out of the map.
            if (VendorId > 0)
                if (OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                    res[VendorId] = 0;
                else if(ExchangeRate != 0)
                    res[VendorId] = (PaymentBalance - ReturnCredit)/ExchangeRate;
            return res;
        }

        /// <summary>
        /// Subtracts the baseline per vendor, so switching vendors yields a negative change for the
        /// old vendor and a positive one for the new vendor. Zero changes are removed.
        /// </summary>
        public Dictionary<int, decimal> GetVendorOrderBalanceTotalTransactionsRequired(Dictionary<int, decimal> initial)
        {
            Dictionary<int, decimal> delta = GetVendorOrderBalanceTotalCheckPoint();
            foreach (int VendorId in initial.Keys)
            {
                if(!delta.ContainsKey(VendorId))
                    delta[VendorId] = 0;
                delta[VendorId] -= initial[VendorId];
            }
            int[] removal = delta.Keys.Where(x => delta[x] == 0).ToArray();
            foreach (int VendorId in removal)
                delta.Remove(VendorId);
            return delta;
        }

        /// <summary>
        /// Calls the stored procedure once per vendor with the signed change in the vendor's
        /// balance total.
        /// </summary>
        protected void UpdateVendorOrderBalanceTotalTransactions(SqlConnection cn, Dictionary<int, decimal> delta)
        {
            foreach (int VendorId in delta.Keys)
            {
                decimal deltaValue = delta[VendorId];
                using (SqlCommand c = cn.CreateCommand())
                {
                    c.CommandType = System.Data.CommandType.StoredProcedure;
                    c.CommandText = "_PO_PurchaseOrder_UpdateVendorBalanceTotal";
                    c.Parameters.AddWithValue("VendorId", VendorId);
                    c.Parameters.AddWithValue("BalanceChange", deltaValue);
                    c.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region VendorOrderBalance Checkpointing

        /// <summary>
        /// Vendor balance per vendor and order currency as of the last snapshot.
        /// </summary>
        private Dictionary<int, Dictionary<int, decimal>> InitialVendorOrderBalanceCheckPoint;
        
        /// <summary>
        /// Records payment balance minus return credit under the vendor and the order's currency. A
        /// cancelled order gets an empty inner map, so its earlier balance is reversed.
        /// </summary>
        public Dictionary<int, Dictionary<int, decimal>> GetVendorOrderBalanceCheckPoint()
        {
            Dictionary<int, Dictionary<int, decimal>> res = new Dictionary<int, Dictionary<int, decimal>>();
            if (VendorId > 0)
            {
                Dictionary<int, decimal> tmp = new Dictionary<int, decimal>();
                if (OrderStatus != (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                    tmp[CurrencyId] = PaymentBalance - ReturnCredit;
                res[VendorId] = tmp;
            }
            return res;
        }

        /// <summary>
        /// Subtracts the baseline for each vendor and currency. For example, changing the currency
        /// from 1 to 2 with an unchanged balance of 100 gives {1: -100, 2: 100}. Zero entries are
        /// removed, then vendors left with no currencies.
        /// </summary>
        public Dictionary<int, Dictionary<int, decimal>> GetVendorOrderBalanceTransactionsRequired(Dictionary<int, Dictionary<int, decimal>> initial)
        {
            Dictionary<int, Dictionary<int, decimal>> delta = GetVendorOrderBalanceCheckPoint();
            foreach (int VendorId in initial.Keys)
            {
                if(!delta.ContainsKey(VendorId))
                    delta[VendorId] = new Dictionary<int, decimal>();
                Dictionary<int, decimal> deltaFor = delta[VendorId];
                foreach (int currencyId in initial[VendorId].Keys.ToArray())
                {
                    if (!deltaFor.ContainsKey(currencyId))
                        deltaFor[currencyId] = 0;
                    deltaFor[currencyId] -= initial[VendorId][currencyId];
                }
            }
            foreach (int VendorId in delta.Keys)
            {
                int[] removal = delta[VendorId].Keys.Where(x => delta[VendorId][x] == 0).ToArray();
                foreach (int currencyId in removal)
                    delta[VendorId].Remove(currencyId);
            }
            int[] removalId = delta.Keys.Where(x => delta[x].Count == 0).ToArray();
            foreach (int VendorId in removalId)
                delta.Remove(VendorId);
            return delta;
        }

        /// <summary>
        /// Calls the stored procedure once per vendor and currency with the signed balance change.
        /// </summary>
        protected void UpdateVendorOrderBalanceTransactions(SqlConnection cn, Dictionary<int, Dictionary<int, decimal>> delta)
        {
            foreach (int VendorId in delta.Keys)
                foreach (int currencyId in delta[VendorId].Keys)
                {
                    decimal deltaValue = delta[VendorId][currencyId];
                    using (SqlCommand c = cn.CreateCommand())
                    {
                        c.CommandType = System.Data.CommandType.StoredProcedure;
                        c.CommandText = "_PO_PurchaseOrder_UpdateVendorBalance";
                        c.Parameters.AddWithValue("VendorId", VendorId);
                        c.Parameters.AddWithValue("CurrencyId", currencyId);
                        c.Parameters.AddWithValue("BalanceChange", deltaValue);
                        c.ExecuteNonQuery();
                    }
                }
        }

        #endregion

        #region Order

        /// <summary>
        /// Clears invoice details if AutoInvoice is set and data in the PO has changed since the last update.
        /// </summary>
        public void UpdateAutoInvoice()
        {
            // When the order is not dirty, nothing has changed since load or save, so the invoice
            // is not rebuilt. Otherwise the payment lines are regenerated from scratch and the due
            // date recalculated.
            if (this.AutoInvoice && IsDirty)
            {
                QuickInvoiceBody(true);
                UpdateCalculatedDueDate();
            }
        }

        /// <summary>
        /// Adds validation: a vendor, order date, payment terms, tax code and currency are
        /// required, and the exchange rate must not be zero, which keeps the divisions by
        /// ExchangeRate elsewhere valid.
        /// </summary>
        protected override void DoAddCustomBusinessRules()
        {
            base.DoAddCustomBusinessRules();
            ValidationRules.AddRule(CommonValidationRules.FieldIdRequired, new RuleArgs("VendorId"));
            ValidationRules.AddRule(CommonValidationRules.FieldDateRequired, new RuleArgs("OrderDate"));
            ValidationRules.AddRule(CommonValidationRules.NotZero, new RuleArgs("ExchangeRate"));
            ValidationRules.AddRule(CommonValidationRules.FieldIdRequired, new RuleArgs("PaymentTermsId"));
            ValidationRules.AddRule(CommonValidationRules.FieldIdNotNullRequired, new RuleArgs("OrderTaxCodeId"));
            ValidationRules.AddRule(CommonValidationRules.FieldIdNotNullRequired, new RuleArgs("CurrencyId"));
        }
        #endregion

        #region Cost Tracking

        /// <summary>
        /// Posts a purchasing cost batch with each product's home-currency quantity and distributed
        /// cost, plus the average cost per unit. For example, a cost of 120 for 10 units gives 12.
        /// </summary>
        private void UpdateCosts(SqlConnection cn)
        {
            // Put the inventory in Home Currency
            Dictionary<int, QuantityCostStruct> costUpdates = GetCompletionCostUpdatesHomeCurrency();
            InventoryCostLogUpdate cu = new InventoryCostLogUpdate(cn);
            cu.CreateBatch(null, EnumInventoryBatchType.Enums.PurchasingCosts, this.PurchaseOrderId, this.OrderNumber);
            foreach (int prodId in costUpdates.Keys)
            {
                // The average stays null for a product with zero quantity.
                decimal? avgCostThisBatch = null;
                if (costUpdates[prodId].Quantity != 0)
                    avgCostThisBatch = costUpdates[prodId].Cost / costUpdates[prodId].Quantity;
                // A product with no received quantity is posted with quantity 0 and a null cost,
                // carrying only the average.
                Dictionary<int, decimal> itemsWithReceivedQuantities = this.PurchaseOrderReceiveLineList.GroupBy(x => x.ProdId).ToDictionary(g => g.Key, g => g.Sum(x => x.Quantity));
                if (itemsWithReceivedQuantities.GetWithDefault(prodId,0) != 0)
                    cu.CreateDetail(prodId, costUpdates[prodId].Quantity, costUpdates[prodId].Cost, avgCostThisBatch);
                else
                    cu.CreateDetail(prodId, 0, null, avgCostThisBatch);
            }
        }

        /// <summary>
        /// Sets the order's vendor as the last vendor for every product with a positive total
        /// ordered quantity. It returns whether any item changed, so the caller refreshes the item
        /// cache only when needed.
        /// </summary>
        private bool UpdateItemLastVendor(SqlConnection cn)
        {
            bool needsUpdate = false;
            Dictionary<int, decimal> costUpdates = new Dictionary<int, decimal>();
            foreach (PurchaseOrderLine line in this.PurchaseOrderLineList)
            {
                if (!costUpdates.ContainsKey(line.ProdId))
                    costUpdates[line.ProdId] = 0;
                costUpdates[line.ProdId] += line.Quantity;
            }
            foreach (int prodId in costUpdates.Keys)
                if (costUpdates[prodId] > 0)
                {
                    CmdUpdateItemLastVendor.UpdateItemLastVendor(prodId, VendorId);
                    needsUpdate = true;
                }
            return needsUpdate;
        }

        /// <summary>
        /// Takes away costs for received inventory. It is possble that items not currently received could not be included in this update though so some
        /// partial readjusting of average cost may occur if other references subtract the inventory in the future.
        /// </summary>
        /// <param name="cn"></param>
        private void UnUpdateCosts(SqlConnection cn)
        {
            // Adds up the receive baseline across locations per product and posts the negated
            // quantity and cost. This reverses what UpdateCosts added when the order was
            // completed.
            Dictionary<int, QuantityCostStruct> negativeCostUpdates = new Dictionary<int, QuantityCostStruct>();
            foreach (ItemAndLocation loc in this.InitialReceiveCheckPoint.Keys)
            {
                negativeCostUpdates.GetCreateDefault(loc.ProdId, QuantityCostStruct.CreateDelegate);
                negativeCostUpdates[loc.ProdId].Quantity += this.InitialReceiveCheckPoint[loc].Quantity;
                negativeCostUpdates[loc.ProdId].Cost += this.InitialReceiveCheckPoint[loc].Cost;
            }
            InventoryCostLogUpdate cu = new InventoryCostLogUpdate(cn);
            cu.CreateBatch(null, EnumInventoryBatchType.Enums.PurchasingCosts, this.PurchaseOrderId, this.OrderNumber);
            foreach (int prodId in negativeCostUpdates.Keys)
            {
                QuantityCostStruct value = negativeCostUpdates[prodId];
                cu.CreateDetail(prodId, -value.Quantity, -value.Cost, null);
            }
        }

        /// <summary>
        /// Clears the cached cost on every receive line, so it is recalculated the next time the
        /// order is completed.
        /// </summary>
        private void ClearTotalAverageCostFromReceiveLines()
        {
            foreach (PurchaseOrderReceiveLine line in this.PurchaseOrderReceiveLineList)
                line.TotalAverageCost = null;
        }

        /// <summary>
        /// Gives each receive line its share of its product's home-currency cost by quantity. For
        /// example, 4 units of a product costing 120 for 10 give 48. Products with no received
        /// quantity or no cost entry are left untouched.
        /// </summary>
        private void UpdateTotalAverageCostInReceiveLines()
        {
            Dictionary<int, QuantityCostStruct> costs = GetCompletionCostUpdatesHomeCurrency();
            Dictionary<int, decimal> itemsWithReceivedQuantities = this.PurchaseOrderReceiveLineList.GroupBy(x => x.ProdId).ToDictionary(g => g.Key, g => g.Sum(x => x.Quantity));
            foreach (PurchaseOrderReceiveLine c in this.PurchaseOrderReceiveLineList)
                if (itemsWithReceivedQuantities.GetWithDefault(c.ProdId,0) !=0 && costs.ContainsKey(c.ProdId) && costs[c.ProdId].Quantity != 0)
                    c.TotalAverageCost = c.Quantity * costs[c.ProdId].Cost / costs[c.ProdId].Quantity;
        }

        /// <summary>
        /// Converts each cost to home currency by dividing by the rate. For example, 150 at rate
        /// 1.5 gives 100. The validation rule on ExchangeRate keeps the divisor from being 0.
        /// </summary>
        private Dictionary<int, QuantityCostStruct> GetCompletionCostUpdatesHomeCurrency()
        {
            Dictionary<int, QuantityCostStruct> res = GetCompletionCostUpdatesForeignCurrency();
            foreach (int prodId in res.Keys)
                res[prodId].Cost /= ExchangeRate;
            return res;
        }

        /// <summary>
        /// Distributes freight, ancillary cost and lines for products not otherwise counted over
        /// the products' line costs in proportion. For example, lines of 100 and 50 with a freight
        /// of 15 and 10% ancillary (15) spread 30, giving 120 and 60.
        /// </summary>
        private Dictionary<int, QuantityCostStruct> GetCompletionCostUpdatesForeignCurrency()
        {
            Dictionary<int, QuantityCostStruct> costs = new Dictionary<int, QuantityCostStruct>();
            // Collect the Received Quantity
            foreach (PurchaseOrderReceiveLine line in PurchaseOrderReceiveLineList)
                costs.GetCreateDefault(line.ProdId, QuantityCostStruct.CreateDelegate).Quantity += line.Quantity;
            // Determine which items have Received Quantities
            HashedSet<int> itemsWithReceivedQuantities = new HashedSet<int>();
            // Products whose receive lines net to a non-zero quantity use that received quantity.
            // Every other product on the order falls back to its ordered quantity.
            foreach (int prodId in costs.Keys.Where(x => costs[x].Quantity != 0))
                itemsWithReceivedQuantities.Add(prodId);
            // Collect the PO Line Quantity for items that have no Receive Quantity
            foreach (PurchaseOrderLine line in PurchaseOrderLineList.Where(x => !itemsWithReceivedQuantities.Contains(x.ProdId)))
                costs.GetCreateDefault(line.ProdId, QuantityCostStruct.CreateDelegate).Quantity += line.Quantity;
            // Costs of the lines for the collected items
            foreach (PurchaseOrderLine line in PurchaseOrderLineList.Where(x => costs.ContainsKey(x.ProdId)))
                costs[line.ProdId].Cost += line.SubTotal;
            // poLineCosts is the proportional base. otherLineCosts covers order lines whose
            // product has no entry in the cost map.
            decimal poLineCosts = PurchaseOrderLineList.Where(x => costs.ContainsKey(x.ProdId)).Sum(x => x.SubTotal);
            decimal otherLineCosts = PurchaseOrderLineList.Where(x => !costs.ContainsKey(x.ProdId)).Sum(x => x.SubTotal);
            // Actual additional Costs, calculate value to distribute
            decimal unDistributedExpense = otherLineCosts + (OrderExtra ?? 0) + GetAncillaryCost(poLineCosts);
            
            // General rule of division
            if (poLineCosts == 0)
                foreach (int prodId in costs.Keys)
                    costs[prodId].Cost += unDistributedExpense / costs.Count;
            else
                foreach (int prodId in costs.Keys)
                {
                    // When line costs total 0, the expense is split evenly per product instead,
                    // which avoids dividing by zero.
                    QuantityCostStruct costItem = costs[prodId];
                    costItem.Cost += unDistributedExpense * costItem.Cost / poLineCosts;
                }
            return costs;
        }

        /// <summary>
        /// A null amount gives 0. A percent applies to the passed base, for example 10% of 150 =
        /// 15. A fixed amount is returned as it is.
        /// </summary>
        private decimal GetAncillaryCost(decimal totalBaseCosts)
        {
            if (AncillaryStruct.Value == null)
                return 0;
            if (AncillaryStruct.IsPercent)
                return totalBaseCosts * (AncillaryStruct.Value.Value / 100);
            else
                return AncillaryStruct.Value ?? 0;
        }

        #endregion

        #region Vendor Item

        /// <summary>
        /// Gets the vendor's default unit cost for the PO. This method uses a much more thorough product pricing search where Quantity could play a factor.
        /// </summary>
        internal decimal GetDefaultPoUomPrice(int prodId, QuantityUomStruct currentQty)
        {
            return GetDefaultPoUomPrice(this.Vendor, prodId, currentQty);
        }

        /// <summary>
        /// Gets the vendor's default cost. This can be changed from the root BO by calling GetDefaultPoUomPrice(int prodId).
        /// <para/>This method uses the much more thorough product pricing search where Quantity could play a factor.
        /// </summary>
        private decimal GetDefaultPoUomPrice(Vendor cachedVendor, int prodId, QuantityUomStruct currentQty)
        {
            // A vendor item cost is used as it is when the vendor's currency matches the order's
            // currency. Otherwise it is converted to home currency, multiplied by the order's rate
            // and rounded to unit-price precision.
            if (cachedVendor != null)
            {
                VendorItemList items = cachedVendor.VendorItemList;
                foreach (VendorItem item in items)
                    if (item.ProdId == prodId)
                    {
                        decimal convertedPrice;
                        if (item.Cost != null)
                        {
                            if (cachedVendor.CurrencyId == this.CurrencyId)
                                convertedPrice = item.Cost.Value;
                            else
                                convertedPrice = decimal.Round((CurrencyConversion.ToHomeCurrency(item.Cost.Value, cachedVendor.CurrencyId) * this.ExchangeRate), Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
                            return convertedPrice;
                        }
                    }
            }
            // Prices are generally stored in the currency of the vendor. Cached sale vendor could be Home Currency when order currency is not.
            CmdItemCost cic = CmdItemCost.GetFromStoredProcedure(prodId);
                // Without a vendor price, the item's stored cost is scaled to the current unit of
                // measure and converted by the rate. With no cost at all, the price is 0.
                if(cic.Cost != null)
                    return decimal.Round(currentQty.ScaleDecimalByUom(cic.Cost.Value) * this.ExchangeRate, Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
            return 0;
        }

        #endregion

        #region Vendor Info Change Alert

        public List<IInformationUpdated> GetUpdatedVendorInformation()
        {
            return GetUpdatedVendorInformation(this._Vendor);
        }

        /// <summary>
        /// Returns the vendor-information checks that report a difference between this order and
        /// the given vendor. Only providers of the vendor-specific kind are considered.
        /// </summary>
        public List<IInformationUpdated> GetUpdatedVendorInformation(Vendor c)
        {
            IEnumerable<IInformationUpdated> vendorInfo = VendorInformationUpdated.GetVendorUpdatedInfo();
            return vendorInfo.Where(x => x is IVendorInformationUpdated && ((IVendorInformationUpdated)x).IsUpdated(this, c)).ToList();
        }

        /// <summary>
        /// Order lines whose description differs from the item's current one. The query is lazy and
        /// re-evaluates against the list each time it is enumerated.
        /// </summary>
        public IEnumerable<PurchaseOrderLine> LinesToUpdateDescriptions()
        {
            return this.PurchaseOrderLineList.Where(x => x.DescriptionIsUpdated());
        }

        #endregion
    }
}
