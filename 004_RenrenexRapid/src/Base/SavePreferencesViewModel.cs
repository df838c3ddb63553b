using System.ComponentModel;
using System.Linq;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// The "M" or "model" in the model-view-presenter pattern.
    /// It represents the state of the view of IDlgSavePreferences,
    /// only with different types (e.g., integers instead of combobox selections).
    /// </summary>
    class SavePreferencesViewModel : BaseViewModel
    {
        /// <summary>
        /// Every individual choice starts as Ask until InitializeFromSettings replaces it with the
        /// stored value.
        /// </summary>
        private SavePreferencesChoice _SalesProductDescription = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesProductPrice = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesBillingAddress = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesShippingAddress = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesContact = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesPhone = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesCarrier = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesPaymentMethod = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesTerms = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _SalesSalesRep = SavePreferencesChoice.Ask;

        private SavePreferencesChoice _PurchasingProductDescription = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _PurchasingVendorProductCode = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _PurchasingVendorPrice = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _PurchasingCurrency = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _PurchasingAddress = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _PurchasingContact = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _PurchasingPhone = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _PurchasingCarrier = SavePreferencesChoice.Ask;
        private SavePreferencesChoice _PurchasingTerms = SavePreferencesChoice.Ask;
        /// <summary>
        /// Each setter raises a change only when the value really differs, which also limits how
        /// often the summary flags get recalculated.
        /// </summary>
        public SavePreferencesChoice SalesProductDescription { get { return _SalesProductDescription; } set { if (_SalesProductDescription != value) { _SalesProductDescription = value; RaiseOnPropertyChanged("SalesProductDescription"); } } }
        public SavePreferencesChoice SalesProductPrice { get { return _SalesProductPrice; } set { if (_SalesProductPrice != value) { _SalesProductPrice = value; RaiseOnPropertyChanged("SalesProductPrice"); } } }
        public SavePreferencesChoice SalesBillingAddress { get { return _SalesBillingAddress; } set { if (_SalesBillingAddress != value) { _SalesBillingAddress = value; RaiseOnPropertyChanged("SalesBillingAddress"); } } }
        public SavePreferencesChoice SalesShippingAddress { get { return _SalesShippingAddress; } set { if (_SalesShippingAddress != value) { _SalesShippingAddress = value; RaiseOnPropertyChanged("SalesShippingAddress"); } } }
        public SavePreferencesChoice SalesContact { get { return _SalesContact; } set { if (_SalesContact != value) { _SalesContact = value; RaiseOnPropertyChanged("SalesContact"); } } }
        public SavePreferencesChoice SalesPhone { get { return _SalesPhone; } set { if (_SalesPhone != value) { _SalesPhone = value; RaiseOnPropertyChanged("SalesPhone"); } } }
        public SavePreferencesChoice SalesCarrier { get { return _SalesCarrier; } set { if (_SalesCarrier != value) { _SalesCarrier = value; RaiseOnPropertyChanged("SalesCarrier"); } } }
        public SavePreferencesChoice SalesPaymentMethod { get { return _SalesPaymentMethod; } set { if (_SalesPaymentMethod != value) { _SalesPaymentMethod = value; RaiseOnPropertyChanged("SalesPaymentMethod"); } } }
        public SavePreferencesChoice SalesTerms { get { return _SalesTerms; } set { if (_SalesTerms != value) { _SalesTerms = value; RaiseOnPropertyChanged("SalesTerms"); } } }
        public SavePreferencesChoice SalesSalesRep { get { return _SalesSalesRep; } set { if (_SalesSalesRep != value) { _SalesSalesRep = value; RaiseOnPropertyChanged("SalesSalesRep"); } } }

        public SavePreferencesChoice PurchasingProductDescription { get { return _PurchasingProductDescription; } set { if (_PurchasingProductDescription != value) { _PurchasingProductDescription = value; RaiseOnPropertyChanged("PurchasingProductDescription"); } } }
        public SavePreferencesChoice PurchasingVendorProductCode { get { return _PurchasingVendorProductCode; } set { if (_PurchasingVendorProductCode != value) { _PurchasingVendorProductCode = value; RaiseOnPropertyChanged("PurchasingVendorProductCode"); } } }
        public SavePreferencesChoice PurchasingVendorPrice { get { return _PurchasingVendorPrice; } set { if (_PurchasingVendorPrice != value) { _PurchasingVendorPrice = value; RaiseOnPropertyChanged("PurchasingVendorPrice"); } } }
        public SavePreferencesChoice PurchasingCurrency { get { return _PurchasingCurrency; } set { if (_PurchasingCurrency != value) { _PurchasingCurrency = value; RaiseOnPropertyChanged("PurchasingCurrency"); } } }
        public SavePreferencesChoice PurchasingAddress { get { return _PurchasingAddress; } set { if (_PurchasingAddress != value) { _PurchasingAddress = value; RaiseOnPropertyChanged("PurchasingAddress"); } } }
        public SavePreferencesChoice PurchasingContact { get { return _PurchasingContact; } set { if (_PurchasingContact != value) { _PurchasingContact = value; RaiseOnPropertyChanged("PurchasingContact"); } } }
        public SavePreferencesChoice PurchasingPhone { get { return _PurchasingPhone; } set { if (_PurchasingPhone != value) { _PurchasingPhone = value; RaiseOnPropertyChanged("PurchasingPhone"); } } }
        public SavePreferencesChoice PurchasingCarrier { get { return _PurchasingCarrier; } set { if (_PurchasingCarrier != value) { _PurchasingCarrier = value; RaiseOnPropertyChanged("PurchasingCarrier"); } } }
        public SavePreferencesChoice PurchasingTerms { get { return _PurchasingTerms; } set { if (_PurchasingTerms != value) { _PurchasingTerms = value; RaiseOnPropertyChanged("PurchasingTerms"); } } }

        /// <summary>
        /// Summary flag for the sales group; setting it true pushes AlwaysSave to all ten sales
        /// fields, while setting it false leaves those fields untouched.
        /// </summary>
        private bool _AllSalesSave;
        public bool AllSalesSave
        {
            get { return _AllSalesSave; }
            set
            {
                if (_AllSalesSave != value)
                {
                    // Setting false only clears the flag, because no single choice follows from
                    // "not all Save".
                    if (value)
                    {
                        SetAllSalesProperties(SavePreferencesChoice.AlwaysSave);
                    }

                    // The field is assigned after SetAllSalesProperties, whose own change notice
                    // recalculates the summaries and may already have set this flag to true; in
                    // that case the assignment here finds no difference and raises nothing
                    // further.
                    _AllSalesSave = value;
                    RaiseOnPropertyChanged("AllSalesSave");
                }
            }
        }

        private bool _AllSalesAsk;
        public bool AllSalesAsk
        {
            get { return _AllSalesAsk; }
            set
            {
                if (_AllSalesAsk != value)
                {
                    if (value)
                    {
                        SetAllSalesProperties(SavePreferencesChoice.Ask);
                    }

                    _AllSalesAsk = value;
                    RaiseOnPropertyChanged("AllSalesAsk");
                }
            }
        }

        private bool _AllSalesSkip;
        public bool AllSalesSkip
        {
            get { return _AllSalesSkip; }
            set
            {
                if (_AllSalesSkip != value)
                {
                    if (value)
                    {
                        SetAllSalesProperties(SavePreferencesChoice.AlwaysSkip);
                    }

                    _AllSalesSkip = value;
                    RaiseOnPropertyChanged("AllSalesSkip");
                }
            }
        }

        private bool _AllPurchasingSave;
        public bool AllPurchasingSave
        {
            get { return _AllPurchasingSave; }
            set
            {
                if (_AllPurchasingSave != value)
                {
                    if (value)
                    {
                        SetAllPurchasingProperties(SavePreferencesChoice.AlwaysSave);
                    }

                    _AllPurchasingSave = value;
                    RaiseOnPropertyChanged("AllPurchasingSave");
                }
            }
        }

        private bool _AllPurchasingAsk;
        public bool AllPurchasingAsk
        {
            get { return _AllPurchasingAsk; }
            set
            {
                if (_AllPurchasingAsk != value)
                {
                    if (value)
                    {
                        SetAllPurchasingProperties(SavePreferencesChoice.Ask);
                    }

                    _AllPurchasingAsk = value;
                    RaiseOnPropertyChanged("AllPurchasingAsk");
                }
            }
        }

        private bool _AllPurchasingSkip;
        public bool AllPurchasingSkip
        {
            get { return _AllPurchasingSkip; }
            set
            {
                if (_AllPurchasingSkip != value)
                {
                    if (value)
                    {
                        SetAllPurchasingProperties(SavePreferencesChoice.AlwaysSkip);
                    }

                    _AllPurchasingSkip = value;
                    RaiseOnPropertyChanged("AllPurchasingSkip");
                }
            }
        }

        /// <summary>
        /// Recalculates summary properties such as AllSalesSave, AllSalesAsk, etc., whose state
        /// depends on the individual sales and purchasing properties
        /// </summary>
        protected void RecalculateSummaryProperties()
        {
            var salesChoices = GetAllSalesChoices();
            var purchasingChoices = GetAllPurchasingChoices();

            // Each assignment goes through its property setter, which raises a change and
            // recalculates again; this recursion stops because the setters do nothing once a value
            // is unchanged.
            AllSalesSave = salesChoices.All(x => x == SavePreferencesChoice.AlwaysSave);
            AllSalesAsk = salesChoices.All(x => x == SavePreferencesChoice.Ask);
            AllSalesSkip = salesChoices.All(x => x == SavePreferencesChoice.AlwaysSkip);
            AllPurchasingSave = purchasingChoices.All(x => x == SavePreferencesChoice.AlwaysSave);
            AllPurchasingAsk = purchasingChoices.All(x => x == SavePreferencesChoice.Ask);
            AllPurchasingSkip = purchasingChoices.All(x => x == SavePreferencesChoice.AlwaysSkip);
        }

        private SavePreferencesChoice[] GetAllPurchasingChoices()
        {
            return new SavePreferencesChoice[]
            {
                PurchasingProductDescription,
                PurchasingVendorProductCode,
                PurchasingVendorPrice,
                PurchasingCurrency,
                PurchasingAddress,
                PurchasingContact,
                PurchasingPhone,
                PurchasingCarrier,
                PurchasingTerms,
            };
        }

        private SavePreferencesChoice[] GetAllSalesChoices()
        {
            return new SavePreferencesChoice[]
            {
                SalesProductDescription,
                SalesProductPrice,
                SalesBillingAddress,
                SalesShippingAddress,
                SalesContact,
                SalesPhone,
                SalesCarrier,
                SalesPaymentMethod,
                SalesTerms,
                SalesSalesRep,
            };
        }

        /// <summary>
        /// Writes the backing fields directly so the ten per-field notices and recalculations are
        /// skipped; a single notice follows instead.
        /// </summary>
        private void SetAllSalesProperties(SavePreferencesChoice value)
        {
            // The early return when every field already holds the value avoids a needless refresh
            // of every binding.
            if (GetAllSalesChoices().All(x => x == value))
            {
                return;
            }

            _SalesProductDescription = value;
            _SalesProductPrice = value;
            _SalesBillingAddress = value;
            _SalesShippingAddress = value;
            _SalesContact = value;
            _SalesPhone = value;
            _SalesCarrier = value;
            _SalesPaymentMethod = value;
            _SalesTerms = value;
            _SalesSalesRep = value;
            // An empty property name is the INotifyPropertyChanged convention for "all properties
            // changed", so bindings to every field reread at once; it also refreshes the
            // purchasing bindings.
            RaiseOnPropertyChanged(""); // for all sales properties
        }

        private void SetAllPurchasingProperties(SavePreferencesChoice value)
        {
            if (GetAllPurchasingChoices().All(x => x == value))
            {
                return;
            }

            _PurchasingProductDescription = value;
            _PurchasingVendorProductCode = value;
            _PurchasingVendorPrice = value;
            _PurchasingCurrency = value;
            _PurchasingAddress = value;
            _PurchasingContact = value;
            _PurchasingPhone = value;
            _PurchasingCarrier = value;
            _PurchasingTerms = value;
            RaiseOnPropertyChanged(""); // for all purchasing properties
        }

        /// <summary>
        /// Every change notice, including those from the summary flags themselves, triggers a full
        /// summary recalculation.
        /// </summary>
        protected override void RaiseOnPropertyChanged(string propertyName)
        {
            base.RaiseOnPropertyChanged(propertyName); // INotifyPropertyChanged, the MVP way through inheritance
            // Recalculating after the base notice keeps the summary flags in step with any
            // single-field edit made through the view.
            RecalculateSummaryProperties();
        }

        public void InitializeFromSettings()
        {
            // Recalculates the flags from the defaults first; with every field on Ask, AllSalesAsk
            // and AllPurchasingAsk start true before the stored values arrive.
            RecalculateSummaryProperties();

            SalesProductDescription = ProductInformationUpdatedProductDescriptionFromSales.Instance.GetSavePreferencesChoice();
            SalesProductPrice = ProductInformationUpdatedProductPrice.Instance.GetSavePreferencesChoice();
            SalesBillingAddress = CustomerInformationUpdatedBillingAddress.Instance.GetSavePreferencesChoice();
            SalesShippingAddress = CustomerInformationUpdatedShippingAddress.Instance.GetSavePreferencesChoice();
            SalesContact = CustomerInformationUpdatedContact.Instance.GetSavePreferencesChoice();
            SalesPhone = CustomerInformationUpdatedPhone.Instance.GetSavePreferencesChoice();
            SalesCarrier = CustomerInformationUpdatedCarrier.Instance.GetSavePreferencesChoice();
            SalesPaymentMethod = CustomerInformationUpdatedPaymentMethod.Instance.GetSavePreferencesChoice();
            SalesTerms = CustomerInformationUpdatedTerms.Instance.GetSavePreferencesChoice();
            SalesSalesRep = CustomerInformationUpdatedSalesRep.Instance.GetSavePreferencesChoice();
            PurchasingProductDescription = ProductInformationUpdatedProductDescriptionFromPurchasing.Instance.GetSavePreferencesChoice();
            PurchasingVendorProductCode = VendorInformationUpdatedVendorProductCode.Instance.GetSavePreferencesChoice();
            PurchasingVendorPrice = VendorInformationUpdatedVendorPrice.Instance.GetSavePreferencesChoice();
            PurchasingCurrency = VendorInformationUpdatedCurrency.Instance.GetSavePreferencesChoice();
            PurchasingAddress = VendorInformationUpdatedAddress.Instance.GetSavePreferencesChoice();
            PurchasingContact = VendorInformationUpdatedContact.Instance.GetSavePreferencesChoice();
            PurchasingPhone = VendorInformationUpdatedPhone.Instance.GetSavePreferencesChoice();
            PurchasingCarrier = VendorInformationUpdatedCarrier.Instance.GetSavePreferencesChoice();
            PurchasingTerms = VendorInformationUpdatedTerms.Instance.GetSavePreferencesChoice();
        }

        /// <summary>
        /// Writes all nineteen choices unconditionally, including those the user did not change.
        /// </summary>
        public void SaveSettings()
        {
            ProductInformationUpdatedProductDescriptionFromSales.Instance.SetSavePreferencesChoice(SalesProductDescription);
            ProductInformationUpdatedProductPrice.Instance.SetSavePreferencesChoice(SalesProductPrice);
            CustomerInformationUpdatedBillingAddress.Instance.SetSavePreferencesChoice(SalesBillingAddress);
            CustomerInformationUpdatedShippingAddress.Instance.SetSavePreferencesChoice(SalesShippingAddress);
            CustomerInformationUpdatedContact.Instance.SetSavePreferencesChoice(SalesContact);
            CustomerInformationUpdatedPhone.Instance.SetSavePreferencesChoice(SalesPhone);
            CustomerInformationUpdatedCarrier.Instance.SetSavePreferencesChoice(SalesCarrier);
            CustomerInformationUpdatedPaymentMethod.Instance.SetSavePreferencesChoice(SalesPaymentMethod);
            CustomerInformationUpdatedTerms.Instance.SetSavePreferencesChoice(SalesTerms);
            CustomerInformationUpdatedSalesRep.Instance.SetSavePreferencesChoice(SalesSalesRep);
            ProductInformationUpdatedProductDescriptionFromPurchasing.Instance.SetSavePreferencesChoice(PurchasingProductDescription);
            VendorInformationUpdatedVendorProductCode.Instance.SetSavePreferencesChoice(PurchasingVendorProductCode);
            VendorInformationUpdatedVendorPrice.Instance.SetSavePreferencesChoice(PurchasingVendorPrice);
            VendorInformationUpdatedCurrency.Instance.SetSavePreferencesChoice(PurchasingCurrency);
            VendorInformationUpdatedAddress.Instance.SetSavePreferencesChoice(PurchasingAddress);
            VendorInformationUpdatedContact.Instance.SetSavePreferencesChoice(PurchasingContact);
            VendorInformationUpdatedPhone.Instance.SetSavePreferencesChoice(PurchasingPhone);
            VendorInformationUpdatedCarrier.Instance.SetSavePreferencesChoice(PurchasingCarrier);
            VendorInformationUpdatedTerms.Instance.SetSavePreferencesChoice(PurchasingTerms);
        }
    }

    
}
