/*
 * Keeps a sales order's defaults, line prices and totals consistent when the customer, tax code or
 * pricing scheme changes, and sets its status before each save. The customer, tax-code and
 * pricing-scheme setters load values from caches and push them into each line list. While they do,
 * DontUpdateTotals makes the order, invoice and return aggregate methods return at once, and one
 * full recompute runs at the end. Each aggregate method also sets that flag while it runs, so its
 * own writes to tax properties do not start another recompute. Before a save the invoice, line
 * currencies, line clean-up and status are updated; after it, a snapshot becomes the baseline for
 * the next save.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using RapidReports = Renrenex.Rapid.Reports;
using System.Linq;
using System.Transactions;
using Cost = Renrenex.Rapid.Base.QuantityCostStruct;

namespace Renrenex.Rapid.Module {
	public partial class SalesOrder : GenSalesOrder {

		#region Properties 
		public override int CustomerId {
			get {
				return base.CustomerId;
			}
			set {
				if (CanWriteProperty("CustomerId")) {
					if (_CustomerId != value) {
						if (value > 0) {
							// Cancel returns before anything is written, so the order keeps its
							// old customer and defaults.
							CustomerChangePromptResult result = RaiseCustomerBeforeChange();
							if (result == CustomerChangePromptResult.Cancel) return; //and discard the changes made
							_CustomerId = value;
							PropertyHasChanged("CustomerId");
							// A failure while loading defaults is only logged, so the new customer
							// id stays in place even if some defaults were not applied.
							try {
								UpdateCustomerDefaults(result);
							} catch (Exception ex) {
								log.Error(ex);
							}
						} else {
							// An order that already has a customer cannot have its id set to zero
							// or below. Only an id that is still unset takes such a value.
							if (_CustomerId > 0) throw new System.OperationCanceledException();
							_CustomerId = value;
							PropertyHasChanged("CustomerId");
						}
					}
				} else {
					// The message is made from literal strings, giving the text
					// "Resources.PropertySetNotAllowed (CustomerId)".
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "CustomerId"));
				}
			}
		}
		public Customer Customer { get { return _Customer; } set { if (_Customer != value) { _Customer = value; OnPropertyChanged("Customer"); } } }

		/// <summary>
		/// The Customer reference is always replaced, even with null or when the prompt said
		/// DontOverwrite. Only the copying of default fields is skipped in those cases.
		/// </summary>
		private void UpdateCustomerDefaults(CustomerChangePromptResult promptResult) {
			Customer customer = Customer.GetCustomer(CustomerId);
			UserCacheObject userCacheObject = UserCacheListManager.Instance.GetObject(CurrentSession.LoggedInUserId);

			Customer = customer;

			if (customer == null) return;

			if (promptResult == CustomerChangePromptResult.DontOverwrite) return;

			//Update pricing scheme
			if (customer.DefaultPricingSchemeId != null) PricingSchemeId = customer.DefaultPricingSchemeId.Value;
			// This assignment and the pricing-scheme assignment above go through their overriding
			// setters. Each runs its own pass over every line list before the next default is
			// copied.
			if (customer.DefaultOrderTaxCodeId != null) OrderTaxCodeId = customer.DefaultOrderTaxCodeId.Value;
			if (customer.DefaultPaymentTermsId != null) PaymentTermsId = customer.DefaultPaymentTermsId;
			if (!string.IsNullOrEmpty(customer.DefaultPaymentMethod)) PaymentMethod = customer.DefaultPaymentMethod;
			// Unlike the null-guarded defaults above, location and sales rep are always
			// overwritten, falling back to the logged-in user's cached values when the customer
			// has none.
			LocationId = customer.DefaultLocationId.HasValue ? customer.DefaultLocationId : userCacheObject.LocationId;
			SalesRep = string.IsNullOrEmpty(customer.DefaultSalesRep) ? userCacheObject.DefaultSalesRep : customer.DefaultSalesRep;
			// Contact and phone are copied unconditionally, so an empty value on the customer
			// clears the order's value.
			ContactName = customer.ContactName;
			Phone = customer.Phone;

			// With shipping shown, billing and shipping are filled separately. Each uses the
			// customer's own billing or shipping address only when its Using flag is set, and
			// otherwise the main address.
			if (ShowShipping) {
				if (customer.UsingBillingAddress) BillingAddress = customer.BillingAddress;
				else BillingAddress = customer.Address;

				if (customer.UsingShippingAddress) ShippingAddress = customer.ShippingAddress;
				else ShippingAddress = customer.Address;
			} else {
				// Without shipping, the first non-empty address in the order main, billing,
				// shipping is copied to both. For example, an empty main address and a filled
				// billing address put the billing address on both sides.
				AddressStruct address = customer.Address;
				if (address.IsEmpty()) address = customer.BillingAddress;
				if (address.IsEmpty()) address = customer.ShippingAddress;
				BillingAddress = address;
				ShippingAddress = address;
			}

			//Override the custom fields if needed
			if (CustomFields.Instance.SalesOrderCustom1) Custom1 = CustomFields.Instance.CustomerCustomFieldValue(customer, CustomFields.Instance.SalesOrderCustomName1) ?? string.Empty;
			// Each enabled custom slot, including the first one above, is overwritten from the
			// customer's matching field. A null value becomes an empty string, so a missing field
			// clears the slot.
			if (CustomFields.Instance.SalesOrderCustom2) Custom2 = CustomFields.Instance.CustomerCustomFieldValue(customer, CustomFields.Instance.SalesOrderCustomName2) ?? string.Empty;
			if (CustomFields.Instance.SalesOrderCustom3) Custom3 = CustomFields.Instance.CustomerCustomFieldValue(customer, CustomFields.Instance.SalesOrderCustomName3) ?? string.Empty;
			if (CustomFields.Instance.SalesOrderCustom4) Custom4 = CustomFields.Instance.CustomerCustomFieldValue(customer, CustomFields.Instance.SalesOrderCustomName4) ?? string.Empty;
			if (CustomFields.Instance.SalesOrderCustom5) Custom5 = CustomFields.Instance.CustomerCustomFieldValue(customer, CustomFields.Instance.SalesOrderCustomName5) ?? string.Empty;

			// Completed orders keep their line discounts. Otherwise every order line's discount is
			// replaced with one built from the customer's Discount.
			if (!IsCompleted()) {
				//Update items' discount
				foreach (SalesOrderLine line in SalesOrderLineList) {
					line.DiscountStruct = new PercentOrFixedAmountStruct(customer.Discount, true);
				}
			}
		}

		/// <summary>
		/// The getter builds a new value from the eight billing fields on each call, so changing
		/// the returned value has no effect until it is assigned back. The setter writes each field
		/// through its own property.
		/// </summary>
		public AddressStruct BillingAddress {
			get { return new AddressStruct(BillingAddress1, BillingAddress2, BillingCity, BillingState, BillingCountry, BillingPostalCode, BillingAddressRemarks, BillingAddressType); }
			set {
				BillingAddress1 = value.Address1;
				BillingAddress2 = value.Address2;
				BillingCity = value.City;
				BillingState = value.State;
				BillingCountry = value.Country;
				BillingPostalCode = value.PostalCode;
				BillingAddressRemarks = value.AddressRemarks;
				BillingAddressType = value.AddressType;
			}
		}

		/// <summary>
		/// Mirrors BillingAddress for the eight shipping fields.
		/// </summary>
		public AddressStruct ShippingAddress {
			get { return new AddressStruct(ShippingAddress1, ShippingAddress2, ShippingCity, ShippingState, ShippingCountry, ShippingPostalCode, ShippingAddressRemarks, ShippingAddressType); }
			set {
				ShippingAddress1 = value.Address1;
				ShippingAddress2 = value.Address2;
				ShippingCity = value.City;
				ShippingState = value.State;
				ShippingCountry = value.Country;
				ShippingPostalCode = value.PostalCode;
				ShippingAddressRemarks = value.AddressRemarks;
				ShippingAddressType = value.AddressType;
			}
		}

		/// <summary>
		/// The tax defaults and line totals are refreshed before PropertyHasChanged, so listeners
		/// notified of the change already see the new rates.
		/// </summary>
		public override int OrderTaxCodeId {
			get {
				return base.OrderTaxCodeId;
			}
			set {
				if (CanWriteProperty("OrderTaxCodeId")) {
					if (_OrderTaxCodeId != value) {
						_OrderTaxCodeId = value;
						UpdateOrderTaxCodeDefaults();
						PropertyHasChanged("OrderTaxCodeId");
					}
				} else {
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "OrderTaxCodeId"));
				}
			}
		}

		private void UpdateOrderTaxCodeDefaults() {
			// Zero or negative ids leave the current rates and totals untouched.
			if (OrderTaxCodeId <= 0) return;

			DontUpdateTotals = true;

			OrderTaxCodeCacheObject orderTaxCodeCacheObject = OrderTaxCodeCacheListManager.Instance.GetObject(OrderTaxCodeId);
			// When the cache has no entry, the old tax names and rates stay, but every line is
			// still recalculated.
			if (orderTaxCodeCacheObject != null) {
				Tax1Name = orderTaxCodeCacheObject.Tax1Name;
				Tax1Rate = orderTaxCodeCacheObject.Tax1Rate;
				Tax2Name = orderTaxCodeCacheObject.Tax2Name;
				Tax2Rate = orderTaxCodeCacheObject.Tax2Rate;
				CalculateTax2OnTax1 = orderTaxCodeCacheObject.CalculateTax2OnTax1;
				TaxOnShipping = orderTaxCodeCacheObject.TaxOnShipping;
			}

			foreach (SalesOrderLine item in SalesOrderLineList) {
				item.UpdateSubTotal();
			}

			foreach (SalesOrderInvoiceLine item in SalesOrderInvoiceLineList) {
				item.UpdateSubTotal();
			}

			foreach (SalesOrderReturnLine item in SalesOrderReturnLineList) {
				item.UpdateSubTotal();
			}

			DontUpdateTotals = false;
			UpdateAllTotalsAfterDontUpdateTotals();
		}

		/// <summary>
		/// Unlike the other overrides here, there is no permission or equality check, so assigning
		/// the same id still runs the currency and line-price cascade. The old id is read first so
		/// the lines can compare against it.
		/// </summary>
		public override int? PricingSchemeId {
			get {
				return base.PricingSchemeId;
			}
			set {
				int? oldPricingSchemeId = base.PricingSchemeId;
				base.PricingSchemeId = value;
				UpdatePricingSchemeDefaults(oldPricingSchemeId);
				PropertyHasChanged("PricingSchemeId");
			}
		}

		private void SetCurrencyWithExchangeRate() {
			// The currency follows the scheme. The exchange rate comes from the conversion cache
			// and is 1 when it has none.
			CurrencyId = PricingSchemeCacheListManager.Instance.GetCurrencyId(PricingSchemeId);
			// Writing the field directly skips the ExchangeRate setter, so this rate is not marked
			// as manually changed.
			_ExchangeRate = CurrencyConversionCacheListManager.Instance.GetExchangeRate(CurrencyId) ?? 1;
			PropertyHasChanged("ExchangeRate");
		}

		public override decimal ExchangeRate {
			get {
				return base.ExchangeRate;
			}
			set {
				if (base.ExchangeRate != value) {
					// Any differing value set through this property marks the rate as manual. The
					// flag is cleared again by TakeStateSnapshot after a save.
					_ExchangeRateManuallyChanged = true;
					base.ExchangeRate = value;
				}
			}
		}

		public void SetExchangeRateNonManual(decimal exchangeRate) {
			// Sets the field with no manual flag and no change notification.
			_ExchangeRate = exchangeRate;
		}

		private void UpdatePricingSchemeDefaults(int? oldPricingSchemeId) {
			// While cloning, neither the currency nor any line prices change.
			if (doingCloning) {
				return;
			}

			// The currency and rate are reset even when the scheme is null or non-positive,
			// because this runs before the early return below.
			SetCurrencyWithExchangeRate();

			//check if we're updating to a new scheme or the user is using "default" prices
			if (PricingSchemeId == null || PricingSchemeId <= 0) return;

			DontUpdateTotals = true;

			//Update items' unit price
			foreach (SalesOrderLine item in SalesOrderLineList) {
				// Each line gets the previous scheme id, so it can compare its price with the
				// scheme it was priced under.
				item.UpdateUnitPriceFromPricingSchemes(oldPricingSchemeId);
			}

			foreach (SalesOrderInvoiceLine item in SalesOrderInvoiceLineList) {
				item.UpdateUnitPriceFromPricingSchemes(oldPricingSchemeId);
			}

			foreach (SalesOrderReturnLine item in SalesOrderReturnLineList) {
				item.UpdateUnitPriceFromPricingSchemes(oldPricingSchemeId);
			}

			DontUpdateTotals = false;
			UpdateAllTotalsAfterDontUpdateTotals();
		}

		#endregion

		#region Method 

		/// <summary>
		/// Shared guard read by all three aggregate methods. While it is true they return without
		/// computing anything.
		/// </summary>
		public bool DontUpdateTotals {
			get { return _DontUpdateTotals; }
			set { _DontUpdateTotals = value; }
		}

		/// <summary>
		/// useful for setting DontUpdateTotals to false and after updating all other properties
		/// </summary>
		private void UpdateAllTotalsAfterDontUpdateTotals() {
			// Runs the money totals first, then the quantity and container totals.
			UpdateTotalWithLineAggregate();

			UpdateTotalOrderedQuantities();
			UpdateTotalPickedQuantities();
			UpdateTotalPackedContainers();
			UpdateTotalShippedContainers();
		}

		public void UpdateTotalWithLineAggregate() {
			UpdateOrderTotalWithLineAggregate();
			UpdateInvoiceTotalWithLineAggregate();
			UpdateReturnTotalWithLineAggregate();
		}

		/// <summary>
		/// Round value using the decimal places count set for the currency
		/// </summary>
		public decimal? Round(decimal? value) {
			// Rounding uses whatever CurrencyId is current, so a scheme change that switches
			// currency also changes how later totals are rounded.
			return CurrencyCacheListManager.Instance.Round(value, CurrencyId);
		}

		/// <summary>
		/// Round value using the decimal places count set for the currency
		/// </summary>
		public decimal Round(decimal value) {
			return CurrencyCacheListManager.Instance.Round(value, CurrencyId);
		}

		public decimal SWBalance {
			// Unlike InvoiceBalance, this uses the order total rather than the invoice total and
			// is not rounded.
			get { return OrderTotal - AmountPaid; }
		}

		public override decimal OrderTax1 {
			set {
				// The recompute that follows writes base.OrderTax1 again from the line sums, so an
				// assigned value survives only while DontUpdateTotals is true. The same holds for
				// OrderTax2 below.
				base.OrderTax1 = value;
				UpdateOrderTotalWithLineAggregate();
			}
			get {
				return base.OrderTax1;
			}
		}

		public override decimal OrderTax2 {
			set {
				base.OrderTax2 = value;
				UpdateOrderTotalWithLineAggregate();
			}
			get {
				return base.OrderTax2;
			}
		}

		public override decimal? OrderExtra {
			set {
				// The assigned extra is kept and feeds both shipping tax and the total.
				base.OrderExtra = value;
				UpdateOrderTotalWithLineAggregate();
			}
			get {
				return base.OrderExtra;
			}
		}

		/// <summary>
		/// Tax comes from the order lines plus shipping tax, and each result is rounded in the
		/// order currency. For example, lines totalling 100 with taxes 5 and 1, rates 5% and 10%,
		/// extra 20, tax on shipping and compounding give tax1 6, tax2 3.1 and a total of 129.1.
		/// </summary>
		public void UpdateOrderTotalWithLineAggregate() {
			if (DontUpdateTotals) {
				return;
			}
			try {
				DontUpdateTotals = true;

				decimal tax1 = 0M, tax2 = 0M;

				foreach (SalesOrderLine line in SalesOrderLineList) {
					tax1 += line.Tax1;
					tax2 += line.Tax2;
				}

				if (TaxOnShipping) {
					// `??` binds looser than `*`, so this reads as (rate / 100 × extra) ?? 0 and a
					// null extra adds nothing. Rate 5 and extra 20 give 1.
					decimal tax1Shipping = (Tax1Rate ?? 0) / 100 * OrderExtra ?? 0;
					tax1 += tax1Shipping;

					tax2 += (Tax2Rate ?? 0) / 100 * OrderExtra ?? 0;

					// With compounding, tax2 also applies to the shipping part of tax1. Rate 10 on
					// 1 adds 0.1. Line-level compounding is left to each line's own Tax2.
					if (CalculateTax2OnTax1) {
						tax2 += (Tax2Rate ?? 0) / 100 * tax1Shipping;
					}
				}

				// Writing through base skips the override setters, which would otherwise call this
				// method again.
				base.OrderTax1 = Round(tax1);
				base.OrderTax2 = Round(tax2);

				decimal subTotal = 0M;

				foreach (SalesOrderLine line in SalesOrderLineList) {
					subTotal += line.SubTotal;
				}

				OrderSubTotal = Round(subTotal);

				decimal total = 0M;
				// The total is built from the already rounded stored values, so it matches the
				// displayed parts.
				total += OrderSubTotal;
				total += OrderTax1;
				total += OrderTax2;
				if (OrderExtra != null) {
					total += OrderExtra.Value;
				}

				OrderTotal = Round(total);
			} finally {
				// The guard is cleared even when a line throws, so later changes still recompute.
				DontUpdateTotals = false;
			}
		}

		public override decimal InvoiceTax1 {
			set {
				base.InvoiceTax1 = value;
				UpdateInvoiceTotalWithLineAggregate();
			}
			get {
				return base.InvoiceTax1;
			}
		}

		public override decimal InvoiceTax2 {
			set {
				base.InvoiceTax2 = value;
				UpdateInvoiceTotalWithLineAggregate();
			}
			get {
				return base.InvoiceTax2;
			}
		}

		public override decimal? InvoiceExtra {
			set {
				base.InvoiceExtra = value;
				UpdateInvoiceTotalWithLineAggregate();
			}
			get {
				return base.InvoiceExtra;
			}
		}

		public override decimal AmountPaid {
			set {
				// A payment changes only InvoiceBalance, but the whole invoice aggregate is rerun
				// to get it.
				base.AmountPaid = value;
				UpdateInvoiceTotalWithLineAggregate();
			}
			get {
				return base.AmountPaid;
			}
		}

		/// <summary>
		/// Same steps as the order aggregate, over the invoice lines and InvoiceExtra, plus the
		/// balance left after payments.
		/// </summary>
		public void UpdateInvoiceTotalWithLineAggregate() {
			if (DontUpdateTotals) {
				return;
			}
			try {
				DontUpdateTotals = true;

				decimal tax1 = 0M, tax2 = 0M;

				foreach (SalesOrderInvoiceLine line in SalesOrderInvoiceLineList) {
					tax1 += line.Tax1;
					tax2 += line.Tax2;
				}

				if (TaxOnShipping) {
					decimal tax1Shipping = (Tax1Rate ?? 0) / 100 * InvoiceExtra ?? 0;
					tax1 += tax1Shipping;

					tax2 += (Tax2Rate ?? 0) / 100 * InvoiceExtra ?? 0;

					if (CalculateTax2OnTax1) {
						tax2 += (Tax2Rate ?? 0) / 100 * tax1Shipping;
					}
				}

				base.InvoiceTax1 = Round(tax1);
				base.InvoiceTax2 = Round(tax2);

				decimal subTotal = 0M;

				foreach (SalesOrderInvoiceLine line in SalesOrderInvoiceLineList) {
					subTotal += line.SubTotal;
				}

				InvoiceSubTotal = Round(subTotal);

				decimal total = 0M;
				total += InvoiceSubTotal;
				total += InvoiceTax1;
				total += InvoiceTax2;
				if (InvoiceExtra != null) {
					total += InvoiceExtra.Value;
				}

				InvoiceTotal = Round(total);
				// Becomes negative when more has been paid than invoiced. For example, total 80
				// and paid 100 give -20.
				InvoiceBalance = Round(InvoiceTotal - AmountPaid);
			} finally {
				DontUpdateTotals = false;
			}
		}

		public override decimal ReturnTax1 {
			set {
				base.ReturnTax1 = value;
				UpdateReturnTotalWithLineAggregate();
			}
			get {
				return base.ReturnTax1;
			}
		}

		public override decimal ReturnTax2 {
			set {
				base.ReturnTax2 = value;
				UpdateReturnTotalWithLineAggregate();
			}
			get {
				return base.ReturnTax2;
			}
		}

		public override decimal? ReturnExtra {
			set {
				base.ReturnExtra = value;
				UpdateReturnTotalWithLineAggregate();
			}
			get {
				return base.ReturnExtra;
			}
		}

		public override decimal ReturnFee {
			set {
				// The fee and the refunded amount feed only ReturnCredit, but they rerun the full
				// return aggregate.
				base.ReturnFee = value;
				UpdateReturnTotalWithLineAggregate();
			}
			get {
				return base.ReturnFee;
			}
		}

		public override decimal ReturnRefunded {
			set {
				base.ReturnRefunded = value;
				UpdateReturnTotalWithLineAggregate();
			}
			get {
				return base.ReturnRefunded;
			}
		}

		/// <summary>
		/// Same steps as the order aggregate, over the return lines and ReturnExtra.
		/// </summary>
		public void UpdateReturnTotalWithLineAggregate() {
			if (DontUpdateTotals) {
				return;
			}
			try {
				DontUpdateTotals = true;

				decimal tax1 = 0M, tax2 = 0M;

				foreach (SalesOrderReturnLine line in SalesOrderReturnLineList) {
					tax1 += line.Tax1;
					tax2 += line.Tax2;
				}

				if (TaxOnShipping) {
					decimal tax1Shipping = (Tax1Rate ?? 0) / 100 * ReturnExtra ?? 0;
					tax1 += tax1Shipping;

					tax2 += (Tax2Rate ?? 0) / 100 * ReturnExtra ?? 0;

					if (CalculateTax2OnTax1) {
						tax2 += (Tax2Rate ?? 0) / 100 * tax1Shipping;
					}
				}

				base.ReturnTax1 = Round(tax1);
				base.ReturnTax2 = Round(tax2);

				decimal subTotal = 0M;

				foreach (SalesOrderReturnLine line in SalesOrderReturnLineList) {
					subTotal += line.SubTotal;
				}

				ReturnSubTotal = Round(subTotal);

				decimal total = 0M;
				total += ReturnSubTotal;
				total += ReturnTax1;
				total += ReturnTax2;
				if (ReturnExtra != null) {
					total += ReturnExtra.Value;
				}

				ReturnTotal = Round(total);
				// For example, a return total of 50, fee 5 and refunded 20 leave a credit of 25.
				ReturnCredit = Round(ReturnTotal - ReturnFee - ReturnRefunded);
			} finally {
				DontUpdateTotals = false;
			}
		}

		public SalesOrder Save(string newCustomerName) {
			// The name is kept in a field so the save path can use it when it creates a new
			// customer.
			this.newCustomerName = newCustomerName;
			return base.Save();
		}

		public SalesOrder Save(string newCustomerName, bool forceUpdate) {
			this.newCustomerName = newCustomerName;
			return base.Save(forceUpdate);
		}

		/// <summary>
		/// The status is set last, after invoice and line changes that it depends on.
		/// </summary>
		internal override void DoBeforeSave() {
			base.DoBeforeSave();
			UpdateAutoInvoice();
			UpdateLineCurrencies();
			RemoveNonAssignedLineItems();
			UpdateOrderStatus();
		}

		private void UpdateLineCurrencies() {
			// Pack, invoice and restock line costs are always stamped with the company currency,
			// whatever currency the order uses.
			foreach (SalesOrderPackLine line in SalesOrderPackLineList) {
				line.CostCurrencyId = CompanyPreferences.Instance.CurrencyId;
			}
			foreach (SalesOrderInvoiceLine line in SalesOrderInvoiceLineList) {
				line.CostCurrencyId = CompanyPreferences.Instance.CurrencyId;
			}
			foreach (SalesOrderRestockLine line in SalesOrderRestockLineList) {
				line.CostCurrencyId = CompanyPreferences.Instance.CurrencyId;
			}
		}

		internal override void DoAfterSave() {
			base.DoAfterSave();
			// Records the saved state as the baseline for the next save's checks.
			TakeStateSnapshot();
		}

		private void TakeStateSnapshot() {
			oldOrderStatus = OrderStatus;
			// Clears the manual exchange-rate flag, so only edits made after this save count as
			// manual.
			_ExchangeRateManuallyChanged = false;
			InitialQuantitySoldCheckpoint = GetQuantitySoldCheckpoint();
			InitialPickCheckPoint = GetPickInventoryTransactionCheckPoint();
			InitialShippedCheckPoint = GetShippedCheckPoint();
			InitialRestockCheckPoint = GetRestockCheckPoint();
			InitialCustomerOrderBalanceCheckPoint = GetCustomerOrderBalanceCheckPoint();
			InitialCustomerOrderBalanceTotalCheckPoint = GetCustomerOrderBalanceTotalCheckPoint();
		}

		private decimal InvoicePayableBalance {
			get {
				// Quotes owe nothing and earn no credit until they become real orders.
				if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote) {
					return 0;
				}

				return InvoiceBalance;
			}
		}

		private decimal ReturnPayableCredit {
			get {
				// Quotes report no return credit, just as they report no balance above.
				if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote) {
					return 0;
				}

				return ReturnCredit;
			}
		}

		private void SaveNewCustomerIfNeeded(string newCustomerName) {
			// Runs only when auto-creating customers is enabled and the order has neither a
			// customer id nor a loaded customer.
			if (!Constants.AutoSaveNewCustomerAndNewVendorForOrders) {
				return;
			}
			if (CustomerId > 0 || _Customer != null) {
				return;
			}
			Customer customer = Customer.NewCustomer();
			customer.Name = this.newCustomerName;
			customer.ContactName = ContactName;
			customer.Phone = Phone;
			customer.Email = Email;
			customer.DefaultOrderTaxCodeId = OrderTaxCodeId;
			customer.DefaultPaymentMethod = PaymentMethod;
			customer.DefaultPaymentTermsId = PaymentTermsId;
			customer.DefaultPricingSchemeId = PricingSchemeId;

			// The new customer's main address is taken from the order's billing fields, and both
			// its billing and shipping flags are set so the order's two addresses are kept.
			customer.Address1 = BillingAddress1;
			customer.Address2 = BillingAddress2;
			customer.City = BillingCity;
			customer.State = BillingState;
			customer.Country = BillingCountry;
			customer.PostalCode = BillingPostalCode;
			customer.AddressRemarks = BillingAddressRemarks;
			customer.AddressType = BillingAddressType;

			customer.UsingBillingAddress = true;
			customer.BillingAddress1 = BillingAddress1;
			customer.BillingAddress2 = BillingAddress2;
			customer.BillingCity = BillingCity;
			customer.BillingState = BillingState;
			customer.BillingCountry = BillingCountry;
			customer.BillingPostalCode = BillingPostalCode;
			customer.BillingAddressRemarks = BillingAddressRemarks;
			customer.BillingAddressType = BillingAddressType;

			customer.UsingShippingAddress = true;
			customer.ShippingAddress1 = ShippingAddress1;
			customer.ShippingAddress2 = ShippingAddress2;
			customer.ShippingCity = ShippingCity;
			customer.ShippingState = ShippingState;
			customer.ShippingCountry = ShippingCountry;
			customer.ShippingPostalCode = ShippingPostalCode;
			customer.ShippingAddressRemarks = ShippingAddressRemarks;
			customer.ShippingAddressType = ShippingAddressType;

			customer = customer.Save();

			// Writing the field bypasses the CustomerId setter, so no prompt appears and no
			// defaults are reloaded onto the order.
			_CustomerId = customer.CustomerId;
		}

		public void UpdateOrderStatus() {
			// Stand-alone invoices follow their own status rules and never become Open or In
			// Progress.
			if (IsStandAloneInvoice) {
				UpdateStandAloneInvoiceStatus();
				return;
			}

			UpdateRegularOrderStatus();
		}

		private void UpdateRegularOrderStatus() {
			// Quotes and cancelled orders keep their status.
			if (IsQuote()) { return; }
			if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Cancelled) { return; }

			// Relies on the status enum order: once Fully Shipped or later, the status moves only among
			// Fully Shipped, Invoiced and Paid.
			if (OrderStatus >= (int)EnumSalesOrderStatus.Enums.FullyShipped) {
				// Only the first invoice line's product is checked. An invoice whose first line
				// has a product and a balance of zero or less counts as Paid, and with a positive
				// balance as Invoiced.
				if (SalesOrderInvoiceLineList.Count > 0 && SalesOrderInvoiceLineList[0].ProdId > 0 && InvoiceBalance <= 0) {
					OrderStatus = (int)EnumSalesOrderStatus.Enums.Paid;
					return;
				}
				if (SalesOrderInvoiceLineList.Count > 0 && SalesOrderInvoiceLineList[0].ProdId > 0) {
					OrderStatus = (int)EnumSalesOrderStatus.Enums.Invoiced;
					return;
				}
				OrderStatus = (int)EnumSalesOrderStatus.Enums.FullyShipped;
				return;
			}

			//In Progress or Open
			if (SalesOrderPickLineList.Count >= 1 && SalesOrderPickLineList[0].ProdId > 0) {
				// A first pick line that has a product moves the order to In Progress. Otherwise
				// it falls back to Open.
				OrderStatus = (int)EnumSalesOrderStatus.Enums.InProgress;
				return;
			}
			OrderStatus = (int)EnumSalesOrderStatus.Enums.Open;
		}

		private void UpdateStandAloneInvoiceStatus() {
			//Invoiced
			if (SalesOrderInvoiceLineList.Count > 0 && SalesOrderInvoiceLineList[0].ProdId > 0 && InvoiceBalance <= 0) {
				OrderStatus = (int)EnumSalesOrderStatus.Enums.Paid;
				return;
			}

			OrderStatus = (int)EnumSalesOrderStatus.Enums.Invoiced;
		}

		/// <summary>
		/// Check if inline is "empty"
		/// </summary>
		public bool IsOrderEmpty() {
			// True when no order line passes IsValidItem, including when the list is empty.
			return !SalesOrderLineList.Any(x => x.IsValidItem());
		}

		public bool IsCompleted() { return EnumSalesOrderStatus.IsCompleted(OrderStatus); }

		/// <summary>
		/// Check if inline is "empty"
		/// </summary>
		public bool IsPickEmpty() {
			return !SalesOrderPickLineList.Any(x => x.IsValidItem());
		}

		/// <summary>
		/// Check if inline is "empty"
		/// </summary>
		public bool IsPackEmpty() {
			return !SalesOrderPackLineList.Any(x => x.IsValidItem());
		}

		/// <summary>
		/// Check if inline is "empty"
		/// </summary>
		public bool IsShipEmpty() {
			// The ship list counts as empty when no line has a non-empty container number string.
			return !SalesOrderShipLineList.Any(x => !string.IsNullOrEmpty(x.ContainerNumbersString));
		}
		#endregion
	}
}
