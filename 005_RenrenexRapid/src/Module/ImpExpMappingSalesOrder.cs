/*
 * Maps parsed import rows onto ImpExpImportDataSalesOrder entities. It turns names and codes into
 * ids through the in-memory cache managers, and fills whatever a row leaves blank from customer,
 * item, tax-code and global defaults. Each Set... override handles one column. When a name has no
 * cache entry, the override queues the entity in a case-insensitive dictionary keyed by that name.
 * UpdateMappingsAfterFinishEachRow later passes every dictionary by ref to an ImpExpHelper import
 * method. DoCustomMapping runs per row with the list of entities built so far. It uses
 * UseSameAsPrevious to decide whether the row continues the previous order, and if so copies the
 * previous entity's order-level fields instead of applying defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Runtime.CompilerServices;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Sales-order mapping whose per-column setters and end-of-row hooks are overrides of
    /// GenImpExpMappingSalesOrder. The pending-name dictionaries and the AutoCompleteOrders flag
    /// are per-instance state that lives across rows of one import.
    /// </summary>
    public class ImpExpMappingSalesOrder : GenImpExpMappingSalesOrder
    {
        /// <summary>
        /// Each raw... dictionary maps a trimmed name that the cache could not resolve to every
        /// entity that referenced it. The comparer is InvariantCultureIgnoreCase, so "Net 30" and
        /// "NET 30" share one key and one list. Duplicate rows simply append the same kind of
        /// entity again.
        /// </summary>
        Dictionary<string, List<ImpExpImportDataSalesOrder>> rawItemTaxCode = new Dictionary<string, List<ImpExpImportDataSalesOrder>>(StringComparer.InvariantCultureIgnoreCase);
        Dictionary<string, List<ImpExpImportDataSalesOrder>> rawPricingScheme = new Dictionary<string, List<ImpExpImportDataSalesOrder>>(StringComparer.InvariantCultureIgnoreCase);
        Dictionary<string, List<ImpExpImportDataSalesOrder>> rawCustomer = new Dictionary<string, List<ImpExpImportDataSalesOrder>>(StringComparer.InvariantCultureIgnoreCase);
        Dictionary<string, List<ImpExpImportDataSalesOrder>> rawTaxCodes = new Dictionary<string, List<ImpExpImportDataSalesOrder>>(StringComparer.InvariantCultureIgnoreCase);
        Dictionary<string, List<ImpExpImportDataSalesOrder>> rawTerms = new Dictionary<string, List<ImpExpImportDataSalesOrder>>(StringComparer.InvariantCultureIgnoreCase);
        Dictionary<string, List<ImpExpImportDataSalesOrder>> rawItems = new Dictionary<string, List<ImpExpImportDataSalesOrder>>(StringComparer.InvariantCultureIgnoreCase);
        Dictionary<string, List<ImpExpImportDataSalesOrder>> rawDefaultLocation = new Dictionary<string, List<ImpExpImportDataSalesOrder>>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Backing field for AutoCompleteOrders; false until a caller sets it.
        /// </summary>
        bool _AutoCompleteOrders = false;

        /// <summary>
        /// Supplies the column heading text expected for a property. Only the four listed
        /// properties are renamed; every other name is answered by the base class.
        /// </summary>
        protected override string GetDefaultHeading(string propertyName)
        {
            switch (propertyName)
            {
                // For example, the OrderExtra value is read from a column headed "Freight", and
                // CurrencyId from "CurrencyCode".
                case "OrderExtra": return "Freight";
                case "RequestShipDate": return "RequestedShipDate";
                case "OrderTaxCodeId": return "TaxingScheme";
                case "CurrencyId": return "CurrencyCode";
                default:
                    return base.GetDefaultHeading(propertyName);
            }
        }

        /// <summary>
        /// Returns the positive currency ids of the new and old entity, de-duplicated. For example,
        /// new 5 with old null gives {5}; new 0 with old 7 gives {7}; new 5 with old 5 gives {5};
        /// new 0 with no old gives an empty sequence.
        /// </summary>
        protected override IEnumerable<int> GetCandidateCurrencies(ImpExpImportDataSalesOrder newEntity, ImpExpImportDataSalesOrder oldEntity)
        {
            // A missing old entity contributes 0, which the Where filter then drops.
            var cc = new int[] { newEntity.CurrencyId, oldEntity == null ? 0 : oldEntity.CurrencyId };
            return cc.Where(x => x > 0).Distinct();
        }

        /// <summary>
        /// Exposes _AutoCompleteOrders for reading and writing.
        /// </summary>
        public bool AutoCompleteOrders
        {
            get { return _AutoCompleteOrders; }
            set { _AutoCompleteOrders = value; }
        }

        /// <summary>
        /// Resolves the item tax code name to an id through ItemTaxCodeCacheListManager. An empty
        /// name after trimming leaves ItemTaxCodeId untouched, which lets DoCustomMapping default
        /// it later.
        /// </summary>
        protected override void SetItemTaxCodeId(global::Renrenex.Rapid.Module.ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            string itemtTaxCodeName = rawData.Trim();
            if (itemtTaxCodeName != String.Empty)
            {
                // On a cache hit the id is set right away. On a miss the id stays as it was and
                // the entity is queued under the name for ImportItemTaxCode.
                ItemTaxCodeCacheObject itemTaxCodeObj = ItemTaxCodeCacheListManager.Instance.GetByName(itemtTaxCodeName);
                if (itemTaxCodeObj != null)
                    newEntity.ItemTaxCodeId = itemTaxCodeObj.ItemTaxCodeId;
                else
                {
                    // The first occurrence of a name creates its list; later rows with the same
                    // name, in any letter case, join that list.
                    if (!rawItemTaxCode.ContainsKey(itemtTaxCodeName))
                        rawItemTaxCode.Add(itemtTaxCodeName, new List<ImpExpImportDataSalesOrder>());
                    rawItemTaxCode[itemtTaxCodeName].Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Always queues a non-empty pricing scheme name without trying the cache first, so
        /// PricingSchemeId is assigned only by ImportPricingSchemeId or by DoCustomMapping
        /// defaults.
        /// </summary>
        protected override void SetPricingSchemeId(global::Renrenex.Rapid.Module.ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            string pricingSchemeName = (rawData ?? "").Trim();
            if (pricingSchemeName != String.Empty)
            {
                // The same key-creation pattern as the other setters; null rawData is treated as
                // an empty name and queues nothing.
                if (!rawPricingScheme.ContainsKey(pricingSchemeName))
                    rawPricingScheme.Add(pricingSchemeName, new List<ImpExpImportDataSalesOrder>());
                rawPricingScheme[pricingSchemeName].Add(newEntity);
            }


            // Borrows the scheme's currency only when no positive CurrencyId is already on the
            // entity, so a currency already set from the currency column is kept.
            if (newEntity.CurrencyId <= 0)
            {
                PricingSchemeCacheObject pricingSchemeCacheObj = PricingSchemeCacheListManager.Instance.GetByName(pricingSchemeName);
                if (pricingSchemeCacheObj != null)
                    newEntity.CurrencyId = pricingSchemeCacheObj.CurrencyId;
            }
        }

        /// <summary>
        /// Resolves the customer name through CustomerListCacheListManager. A known name sets
        /// CustomerId; an unknown one is queued for ImportCustomerId. CustomerId must be non-zero
        /// for DoCustomMapping to load the customer defaults.
        /// </summary>
        protected override void SetCustomerId(global::Renrenex.Rapid.Module.ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            string customerName = rawData.Trim();
            if (customerName != String.Empty)
            {
                // The lookup uses the trimmed name, so surrounding spaces in the cell do not
                // prevent a match.
                CustomerListCacheObject customerListCacheObject = CustomerListCacheListManager.Instance.GetByName(customerName);
                if (customerListCacheObject != null)
                    newEntity.CustomerId = customerListCacheObject.CustomerId;
                else
                {
                    if (!rawCustomer.ContainsKey(customerName))
                        rawCustomer.Add(customerName, new List<ImpExpImportDataSalesOrder>());
                    rawCustomer[customerName].Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Resolves the order tax code name to OrderTaxCodeId through the cache; a blank cell
        /// leaves the id at 0, which DoCustomMapping treats as "use a default".
        /// </summary>
        protected override void SetOrderTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            string orderTaxCodeName = rawData.Trim();
            if (orderTaxCodeName != String.Empty)
            {
                OrderTaxCodeCacheObject orderTaxCodeCacheObject = OrderTaxCodeCacheListManager.Instance.GetByName(orderTaxCodeName);
                if (orderTaxCodeCacheObject != null)
                    newEntity.OrderTaxCodeId = orderTaxCodeCacheObject.OrderTaxCodeId;
                else
                {
                    // An unresolved name is queued in rawTaxCodes and later handed to
                    // ImportOrderTaxCodeId.
                    if (!rawTaxCodes.ContainsKey(orderTaxCodeName))
                        rawTaxCodes.Add(orderTaxCodeName, new List<ImpExpImportDataSalesOrder>());
                    rawTaxCodes[orderTaxCodeName].Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Resolves the payment terms name through the cache; a miss queues the entity under the
        /// name in rawTerms for ImportPaymentTermsId.
        /// </summary>
        protected override void SetPaymentTermsId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            string paymentTermsName = rawData.Trim();
            if (paymentTermsName != String.Empty)
            {
                PaymentTermsCacheObject paymentTermsCacheObject = PaymentTermsCacheListManager.Instance.GetByName(paymentTermsName);
                if (paymentTermsCacheObject != null)
                    newEntity.PaymentTermsId = paymentTermsCacheObject.PaymentTermsId;
                else
                {
                    if (!rawTerms.ContainsKey(paymentTermsName))
                        rawTerms.Add(paymentTermsName, new List<ImpExpImportDataSalesOrder>());
                    rawTerms[paymentTermsName].Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Stores the item name and tries to resolve ProdId from the item cache. A blank or null
        /// cell returns early, leaving ItemName unset so DoCustomMapping skips the item lookup.
        /// </summary>
        protected override void SetItemName(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            string name = (rawData ?? "").Trim();
            if (string.IsNullOrEmpty(name))
                return;

            // ItemName is later used by DoCustomMapping to fetch the item again for its
            // description and tax code.
            newEntity.ItemName = rawData;
            var item = ItemCacheListManager.Instance.GetItemByName(name);
            if (item != null)
            {
                // found the item
                newEntity.ProdId = item.ProdId;
            }
            else
            {
                // item not in local cache
                if (!rawItems.ContainsKey(name))
                    rawItems.Add(name, new List<ImpExpImportDataSalesOrder>());
                // Items not yet in the cache are grouped by trimmed name for ImportItemName.
                rawItems[name].Add(newEntity);
            }
        }

        /// <summary>
        /// Never looks up the location here; every non-blank name goes straight into
        /// rawDefaultLocation for ImportLocation.
        /// </summary>
        protected override void SetLocationId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            string name = (rawData ?? "").Trim();
            if (name != String.Empty)
            {
                // Null rawData becomes an empty name and queues nothing.
                if (!rawDefaultLocation.ContainsKey(name))
                    rawDefaultLocation.Add(name, new List<ImpExpImportDataSalesOrder>());
                rawDefaultLocation[name].Add(newEntity);
            }
        }

        /// <summary>
        /// Matches the currency code against every cached currency by comparing upper-cased
        /// strings. For example, " usd " becomes "USD" and matches a cached code "Usd". The first
        /// match wins, and no match leaves CurrencyId unchanged.
        /// </summary>
        protected override void SetCurrencyId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
        {
            string currencyCode = (rawData ?? "").Trim().ToUpper();
            if (!string.IsNullOrEmpty(currencyCode))
            {
                // Linear scan of the whole currency cache; the break stops at the first equal
                // code.
                foreach (CurrencyCacheObject catObj in CurrencyCacheListManager.Instance.Cache)
                {
                    if (catObj.Code.ToUpper() == currencyCode)
                    {
                        newEntity.CurrencyId = catObj.CurrencyId;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Flushes all seven pending-name dictionaries to their ImpExpHelper import methods. The
        /// dictionaries are passed by ref, so those methods may replace them with new instances.
        /// </summary>
        protected override void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataSalesOrder> entityList)
        {
            // Item tax codes, pricing schemes, order tax codes, terms, customers, items and
            // locations are handled in this fixed order.
            ImpExpHelper.ImportItemTaxCode(ref rawItemTaxCode);
            ImpExpHelper.ImportPricingSchemeId(ref rawPricingScheme);
            ImpExpHelper.ImportOrderTaxCodeId(ref rawTaxCodes);
            ImpExpHelper.ImportPaymentTermsId(ref rawTerms);
            ImpExpHelper.ImportCustomerId(ref rawCustomer);
            ImpExpHelper.ImportItemName(ref rawItems);
            ImpExpHelper.ImportLocation(ref rawDefaultLocation);
        }

        /// <summary>
        /// Returns true when a column is unmapped (null index) or its cell is blank after trimming.
        /// Header indexes are 1-based, so an index of 3 reads row[2].
        /// </summary>
        public bool IsNotSet(int? index, string[] row)
        {
            // The null test comes first; the || short-circuits, so row is never indexed for an
            // unmapped column.
            return (index == null || String.IsNullOrEmpty(row[(int)index - 1].Trim()));
        }

        /// <summary>
        /// Finishes one entity after the column setters have run. It either continues the previous
        /// order or applies order-level defaults, then fills line-level fields in both cases.
        /// Order-level defaults are the date, tax code, currency, exchange rate, tax rates, pricing
        /// scheme and terms. Line-level fields are the description, unit price, discount and item
        /// tax code. entityList holds the entities of earlier rows, with the most recent last.
        /// </summary>
        protected override void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string[] row, List<ImpExpImportDataSalesOrder> entityList)
        {
            ItemCacheObject item = null;

            // The item is fetched again from the cache by name, so it is still null for names that
            // have only been queued for import.
            if (!string.IsNullOrEmpty(newEntity.ItemName))
                item = ItemCacheListManager.Instance.GetItemByName(newEntity.ItemName);

            CustomerListCacheObject customer = null;
            // A CustomerId of 0 means no customer was resolved, so customer-based defaults are
            // skipped below.
            if (newEntity.CustomerId != 0)
                customer = (CustomerListCacheObject)CustomerListCacheListManager.Instance.Cache.GetCacheObject(newEntity.CustomerId);

            // The Count check keeps the first row from indexing position -1. The cast requires the
            // import to be an ImpExpManager.ImportResultCSV; any other type throws
            // InvalidCastException. The previous raw row is taken from ParseResult.RawData at the
            // same index as the previous entity.
            if ((entityList.Count > 0) &&
                (UseSameAsPrevious(newEntity, row,  entityList[entityList.Count-1],  ((ImpExpManager.ImportResultCSV)import).ParseResult.RawData[entityList.Count-1])))
            {
                // Marks the row as another line of the order above. Every order-level field below,
                // including OrderNumber, is taken from the previous entity, while item fields keep
                // this row's values.
                newEntity.SameOrderAsAboveLine = true;

                var l = entityList[entityList.Count-1];    // copy from the previous one!
                newEntity.CustomerId = l.CustomerId;
                newEntity.ContactName = l.ContactName;
                newEntity.Phone = l.Phone;
                newEntity.Email = l.Email;
                newEntity.BillingAddress1 = l.BillingAddress1;
                newEntity.BillingAddress2 = l.BillingAddress2;
                newEntity.BillingCity = l.BillingCity;
                newEntity.BillingState = l.BillingState;
                newEntity.BillingCountry = l.BillingCountry;
                newEntity.BillingPostalCode = l.BillingPostalCode;
                newEntity.BillingAddressRemarks = l.BillingAddressRemarks;
                newEntity.ShipToCompanyName = l.ShipToCompanyName;
                newEntity.ShippingAddress1 = l.ShippingAddress1;
                newEntity.ShippingAddress2 = l.ShippingAddress2;
                newEntity.ShippingCity = l.ShippingCity;
                newEntity.ShippingState = l.ShippingState;
                newEntity.ShippingCountry = l.ShippingCountry;
                newEntity.ShippingPostalCode = l.ShippingPostalCode;
                newEntity.ShippingAddressRemarks = l.ShippingAddressRemarks;
                newEntity.CurrencyId = l.CurrencyId;
                newEntity.ExchangeRate = l.ExchangeRate;
                newEntity.OrderDate = l.OrderDate;
                newEntity.OrderRemarks = l.OrderRemarks;
                newEntity.OrderExtra = l.OrderExtra;
                newEntity.InvoicedDate = l.InvoicedDate;
                newEntity.DueDate = l.DueDate;
                newEntity.DatePaid = l.DatePaid;
                newEntity.AmountPaid = l.AmountPaid;
                newEntity.RequestShipDate = l.RequestShipDate;
                newEntity.PONumber = l.PONumber;
                newEntity.SalesRep = l.SalesRep;
                newEntity.PricingSchemeId = l.PricingSchemeId;
                newEntity.PaymentTermsId = l.PaymentTermsId;
                newEntity.PaymentMethod = l.PaymentMethod;
                newEntity.OrderTaxCodeId = l.OrderTaxCodeId;
                newEntity.Tax1Rate = l.Tax1Rate;
                newEntity.Tax2Rate = l.Tax2Rate;
                newEntity.CalculateTax2OnTax1 = l.CalculateTax2OnTax1;
                newEntity.Tax1Name = l.Tax1Name;
                newEntity.Tax2Name = l.Tax2Name;
                newEntity.TaxOnShipping = l.TaxOnShipping;
                newEntity.Custom1 = l.Custom1;
                newEntity.Custom2 = l.Custom2;
                newEntity.Custom3 = l.Custom3;
                newEntity.LocationId = l.LocationId;
                // The tail of the copy list; item fields such as ItemName, ProdId and
                // ItemUnitPrice are deliberately absent so each line keeps its own.
                newEntity.OrderNumber = l.OrderNumber;
            }
            else
            {
                // order date
                if (IsNotSet(this.OrderDateHeaderIndex, row))
                    newEntity.OrderDate = new SmartDate(DateTime.Now);

                // order tax code
                if (newEntity.OrderTaxCodeId == 0)
                {
                    // Tax code fallback order is the customer's default, then the global default,
                    // then 0. For example, a customer with DefaultOrderTaxCodeId 4 gives 4 even
                    // when a global default exists.
                    if (customer != null && customer.DefaultOrderTaxCodeId != null)
                        newEntity.OrderTaxCodeId = (int)customer.DefaultOrderTaxCodeId;
                    else if (GlobalDefaults.Instance.DefaultOrderTaxCodeId != null)
                        newEntity.OrderTaxCodeId = (int)GlobalDefaults.Instance.DefaultOrderTaxCodeId;
                    else newEntity.OrderTaxCodeId = 0;
                }

                // currency id
                if (newEntity.CurrencyId <= 0)
                    newEntity.CurrencyId = (int) PricingSchemeCacheListManager.Instance.GetCurrencyId(newEntity.PricingSchemeId);

                // exchange rate
                if (IsNotSet(ExchangeRateHeaderIndex, row) || newEntity.ExchangeRate == 0)
                    newEntity.ExchangeRate = CurrencyConversionCacheListManager.Instance.GetExchangeRate(newEntity.CurrencyId) ?? 1.0M;
                // The home currency always gets a rate of 1.0, even if the file or the rate cache
                // supplied another value. For example, a file rate of 1.35 for the company
                // currency becomes 1.0. Other currencies with a blank or zero rate take the cached
                // rate, or 1.0 when none is cached.
                if (newEntity.CurrencyId == CompanyPreferences.Instance.CurrencyId)
                    // override if need to
                    newEntity.ExchangeRate = 1.0M;

                // order tax rates
                var otc = OrderTaxCodeCacheListManager.Instance.GetObject(newEntity.OrderTaxCodeId);
                // Tax fields come from the order tax code chosen above, so this block must run
                // after the tax code default. Each field is filled only when its own column is
                // blank or unmapped, and only if the tax code exists in the cache.
                if (IsNotSet(this.Tax1RateHeaderIndex, row) && otc != null)
                    newEntity.Tax1Rate = otc.Tax1Rate;

                if (IsNotSet(this.Tax2RateHeaderIndex, row) && otc != null)
                    newEntity.Tax2Rate = otc.Tax2Rate;

                if (IsNotSet(this.Tax1NameHeaderIndex, row) && otc != null)
                    newEntity.Tax1Name = otc.Tax1Name;

                if (IsNotSet(this.Tax2NameHeaderIndex, row) && otc != null)
                    newEntity.Tax2Name = otc.Tax2Name;

                if (IsNotSet(this.CalculateTax2OnTax1HeaderIndex, row) && otc != null)
                    newEntity.CalculateTax2OnTax1 = otc.CalculateTax2OnTax1;

                if (IsNotSet(this.TaxOnShippingHeaderIndex, row) && otc != null)
                    newEntity.TaxOnShipping = otc.TaxOnShipping;

                if (IsNotSet(this.Tax1NameHeaderIndex, row) && otc != null)
                   newEntity.Tax2Name = otc.Tax2Name;

                // Pricing scheme
                if ((newEntity.PricingSchemeId == null) || (newEntity.PricingSchemeId == 0))
                {
                    // PricingSchemeId is nullable: null or 0 falls back to the customer's default
                    // scheme, else to the global default, which may itself be null.
                    if (customer != null && customer.DefaultPricingSchemeId != null)
                        newEntity.PricingSchemeId = customer.DefaultPricingSchemeId;
                    else
                        newEntity.PricingSchemeId = GlobalDefaults.Instance.DefaultPricingSchemeId;
                }

                // payment terms
                if ((newEntity.PaymentTermsId == null) || (newEntity.PaymentTermsId == 0))
                {
                    // Payment terms fall back only to the customer's default; with no customer or
                    // no customer default, PaymentTermsId stays as mapped.
                    if (customer != null && customer.DefaultPaymentTermsId != null)
                        newEntity.PaymentTermsId = customer.DefaultPaymentTermsId;
                }
            }

            // description
            if (string.IsNullOrEmpty(newEntity.ItemDescription))
            {
                // A description from the file is kept; otherwise the item's description is used,
                // or an empty string when the item is not cached.
                if (item!= null)
                    newEntity.ItemDescription = item.Description;
                else newEntity.ItemDescription = string.Empty;
            }

            // unit price
            if (IsNotSet(this.ItemUnitPriceHeaderIndex, row))
            {
                // The price is looked up only when the unit price column is blank and a pricing
                // scheme is set. A price missing for that ProdId and scheme gives 0. A null scheme
                // leaves ItemUnitPrice unchanged.
                if (newEntity.PricingSchemeId != null)
                {
                    decimal? price = CmdGetItemPrice.GetItemPrice(newEntity.ProdId, (int)newEntity.PricingSchemeId);
                    if (price != null)
                        newEntity.ItemUnitPrice = (decimal)price;
                    else newEntity.ItemUnitPrice = 0;
                }
            }

            // item discount
            if (IsNotSet(this.ItemDiscountHeaderIndex, row))
            {
                // A blank discount cell is filled from the customer's Discount, or from 0 without
                // a customer, always passing true as the second argument.
                if (customer != null)
                    newEntity.ItemDiscount = new PercentOrFixedAmountStruct(customer.Discount, true);
                else newEntity.ItemDiscount = new PercentOrFixedAmountStruct(0, true);
            }

            // item tax code
            if (newEntity.ItemTaxCodeId == 0)
            {
                // Item tax code fallback order is the item's own code, then the global default,
                // then 0.
                if (item != null)
                    newEntity.ItemTaxCodeId = item.ItemTaxCodeId;
                else newEntity.ItemTaxCodeId = GlobalDefaults.Instance.DefaultItemTaxCodeId ?? 0;
            }
        }

        /// <summary>
        /// Decides whether row continues the order of lastRow by comparing raw cell text, not
        /// parsed values. Each order-level column is checked only when the current row has a value
        /// there, after trimming and lower-casing both cells. Any difference returns false.
        /// </summary>
        private bool UseSameAsPrevious(ImpExpImportDataSalesOrder entity, string[] row, ImpExpImportDataSalesOrder lastEntity, string[] lastRow)
        {
            // CustomerId
            if (!IsNotSet(this.CustomerIdHeaderIndex, row))
            {
                // The comparison is case-insensitive and ignores surrounding spaces. For example,
                // "Acme " and "acme" are equal. A blank cell in the current row skips its column
                // entirely, but a value in the current row against a blank in lastRow counts as
                // different.
                if (row[(int)CustomerIdHeaderIndex - 1].ToLower().Trim() != lastRow[(int)CustomerIdHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ContactName
            if (!IsNotSet(this.ContactNameHeaderIndex, row))
            {
                if (row[(int)ContactNameHeaderIndex - 1].ToLower().Trim() != lastRow[(int)ContactNameHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // Phone
            if (!IsNotSet(this.PhoneHeaderIndex, row))
            {
                if (row[(int)PhoneHeaderIndex - 1].ToLower().Trim() != lastRow[(int)PhoneHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // Email
            if (!IsNotSet(this.EmailHeaderIndex, row))
            {
                if (row[(int)EmailHeaderIndex - 1].ToLower().Trim() != lastRow[(int)EmailHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // PONumber
            if (!IsNotSet(this.PONumberHeaderIndex, row))
            {
                // The PO number is compared like every other column. A row carrying only item
                // columns and a matching PO number therefore joins the previous order.
                if (row[(int)PONumberHeaderIndex - 1].ToLower().Trim() != lastRow[(int)PONumberHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // SalesRep
            if (!IsNotSet(this.SalesRepHeaderIndex, row))
            {
                if (row[(int)SalesRepHeaderIndex - 1].ToLower().Trim() != lastRow[(int)SalesRepHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // Tax1Rate
            if (!IsNotSet(this.Tax1RateHeaderIndex, row))
            {
                if (row[(int)Tax1RateHeaderIndex - 1].ToLower().Trim() != lastRow[(int)Tax1RateHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // Tax2Rate
            if (!IsNotSet(this.Tax2RateHeaderIndex, row))
            {
                if (row[(int)Tax2RateHeaderIndex - 1].ToLower().Trim() != lastRow[(int)Tax2RateHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // CalculateTax2OnTax1
            if (!IsNotSet(this.CalculateTax2OnTax1HeaderIndex, row))
            {
                if (row[(int)CalculateTax2OnTax1HeaderIndex - 1].ToLower().Trim() != lastRow[(int)CalculateTax2OnTax1HeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // TaxOnShipping
            if (!IsNotSet(this.TaxOnShippingHeaderIndex, row))
            {
                if (row[(int)TaxOnShippingHeaderIndex - 1].ToLower().Trim() != lastRow[(int)TaxOnShippingHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // OrderTaxCodeId
            if (!IsNotSet(this.OrderTaxCodeIdHeaderIndex, row))
            {
                if (row[(int)OrderTaxCodeIdHeaderIndex - 1].ToLower().Trim() != lastRow[(int)OrderTaxCodeIdHeaderIndex - 1].ToLower().Trim())
                    return false;
            }


            // PricingSchemeId
            if (!IsNotSet(this.PricingSchemeIdHeaderIndex, row))
            {
                if (row[(int)PricingSchemeIdHeaderIndex - 1].ToLower().Trim() != lastRow[(int)PricingSchemeIdHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // PaymentTermsId
            if (!IsNotSet(this.PaymentTermsIdHeaderIndex, row))
            {
                if (row[(int)PaymentTermsIdHeaderIndex - 1].ToLower().Trim() != lastRow[(int)PaymentTermsIdHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // PaymentMethod
            if (!IsNotSet(this.PaymentMethodHeaderIndex, row))
            {
                if (row[(int)PaymentMethodHeaderIndex - 1].ToLower().Trim() != lastRow[(int)PaymentMethodHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // InvoicedDate
            if (!IsNotSet(InvoicedDateHeaderIndex, row))
            {
                if (row[(int)InvoicedDateHeaderIndex - 1].ToLower().Trim() != lastRow[(int)InvoicedDateHeaderIndex - 1].ToLower().Trim())
                    return false;
            }


            // DueDate
            if (!IsNotSet(DueDateHeaderIndex, row))
            {
                if (row[(int)DueDateHeaderIndex - 1].ToLower().Trim() != lastRow[(int)DueDateHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // DatePaid
            if (!IsNotSet(DatePaidHeaderIndex, row))
            {
                if (row[(int)DatePaidHeaderIndex - 1].ToLower().Trim() != lastRow[(int)DatePaidHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // AmountPaid
            if (!IsNotSet(AmountPaidHeaderIndex, row))
            {
                if (row[(int)AmountPaidHeaderIndex - 1].ToLower().Trim() != lastRow[(int)AmountPaidHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // OrderExtra
            if (!IsNotSet(OrderExtraHeaderIndex, row))
            {
                if (row[(int)OrderExtraHeaderIndex - 1].ToLower().Trim() != lastRow[(int)OrderExtraHeaderIndex - 1].ToLower().Trim())
                    return false;
            }


            // RequestShipDate
            if (!IsNotSet(RequestShipDateHeaderIndex, row))
            {
                if (row[(int)RequestShipDateHeaderIndex - 1].ToLower().Trim() != lastRow[(int)RequestShipDateHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // OrderRemarks
            if (!IsNotSet(OrderRemarksHeaderIndex, row))
            {
                if (row[(int)OrderRemarksHeaderIndex - 1].ToLower().Trim() != lastRow[(int)OrderRemarksHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // BillingAddress1
            if (!IsNotSet(BillingAddress1HeaderIndex, row))
            {
                // Address columns are compared one by one in the same way, so a change in any
                // single address field starts a new order.
                if (row[(int)BillingAddress1HeaderIndex - 1].ToLower().Trim() != lastRow[(int)BillingAddress1HeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // BillingAddress2
            if (!IsNotSet(BillingAddress2HeaderIndex, row))
            {
                if (row[(int)BillingAddress2HeaderIndex - 1].ToLower().Trim() != lastRow[(int)BillingAddress2HeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // BillingCity
            if (!IsNotSet(BillingCityHeaderIndex, row))
            {
                if (row[(int)BillingCityHeaderIndex - 1].ToLower().Trim() != lastRow[(int)BillingCityHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // BillingState
            if (!IsNotSet(BillingStateHeaderIndex, row))
            {
                if (row[(int)BillingStateHeaderIndex - 1].ToLower().Trim() != lastRow[(int)BillingStateHeaderIndex - 1].ToLower().Trim())
                    return false;
            }


            // BillingCountry
            if (!IsNotSet(BillingCountryHeaderIndex, row))
            {
                if (row[(int)BillingCountryHeaderIndex - 1].ToLower().Trim() != lastRow[(int)BillingCountryHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // BillingPostalCode
            if (!IsNotSet(BillingPostalCodeHeaderIndex, row))
            {
                if (row[(int)BillingPostalCodeHeaderIndex - 1].ToLower().Trim() != lastRow[(int)BillingPostalCodeHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // BillingAddressRemarks
            if (!IsNotSet(BillingAddressRemarksHeaderIndex, row))
            {
                if (row[(int)BillingAddressRemarksHeaderIndex - 1].ToLower().Trim() != lastRow[(int)BillingAddressRemarksHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ShipToCompanyName
            if (!IsNotSet(ShipToCompanyNameHeaderIndex, row))
            {
                if (row[(int)ShipToCompanyNameHeaderIndex - 1].ToLower().Trim() != lastRow[(int)ShipToCompanyNameHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ShippingAddress1
            if (!IsNotSet(ShippingAddress1HeaderIndex, row))
            {
                if (row[(int)ShippingAddress1HeaderIndex - 1].ToLower().Trim() != lastRow[(int)ShippingAddress1HeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ShippingAddress2
            if (!IsNotSet(ShippingAddress2HeaderIndex, row))
            {
                if (row[(int)ShippingAddress2HeaderIndex - 1].ToLower().Trim() != lastRow[(int)ShippingAddress2HeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ShippingCity
            if (!IsNotSet(ShippingCityHeaderIndex, row))
            {
                if (row[(int)ShippingCityHeaderIndex - 1].ToLower().Trim() != lastRow[(int)ShippingCityHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ShippingState
            if (!IsNotSet(ShippingStateHeaderIndex, row))
            {
                if (row[(int)ShippingStateHeaderIndex - 1].ToLower().Trim() != lastRow[(int)ShippingStateHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ShippingCountry
            if (!IsNotSet(ShippingCountryHeaderIndex, row))
            {
                if (row[(int)ShippingCountryHeaderIndex - 1].ToLower().Trim() != lastRow[(int)ShippingCountryHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ShippingPostalCode
            if (!IsNotSet(ShippingPostalCodeHeaderIndex, row))
            {
                if (row[(int)ShippingPostalCodeHeaderIndex - 1].ToLower().Trim() != lastRow[(int)ShippingPostalCodeHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ShippingAddressRemarks
            if (!IsNotSet(ShippingAddressRemarksHeaderIndex, row))
            {
                if (row[(int)ShippingAddressRemarksHeaderIndex - 1].ToLower().Trim() != lastRow[(int)ShippingAddressRemarksHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // CurrencyId
            if (!IsNotSet(CurrencyIdHeaderIndex, row))
            {
                // The currency and exchange rate are compared as raw text. "1.0" and "1.00"
                // therefore count as different and start a new order.
                if (row[(int)CurrencyIdHeaderIndex - 1].ToLower().Trim() != lastRow[(int)CurrencyIdHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // ExchangeRate
            if (!IsNotSet(ExchangeRateHeaderIndex, row))
            {
                if (row[(int)ExchangeRateHeaderIndex - 1].ToLower().Trim() != lastRow[(int)ExchangeRateHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // OrderNumber
            if (!IsNotSet(OrderNumberHeaderIndex, row))
            {
                // Differing order numbers always split orders, while a blank order number in the
                // current row does not.
                if (row[(int)OrderNumberHeaderIndex - 1].ToLower().Trim() != lastRow[(int)OrderNumberHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // LocationId
            if (!IsNotSet(LocationIdHeaderIndex, row))
            {
                if (row[(int)LocationIdHeaderIndex - 1].ToLower().Trim() != lastRow[(int)LocationIdHeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // Custom1
            if (!IsNotSet(Custom1HeaderIndex, row))
            {
                if (row[(int)Custom1HeaderIndex - 1].ToLower().Trim() != lastRow[(int)Custom1HeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // Custom2
            if (!IsNotSet(Custom2HeaderIndex, row))
            {
                if (row[(int)Custom2HeaderIndex - 1].ToLower().Trim() != lastRow[(int)Custom2HeaderIndex - 1].ToLower().Trim())
                    return false;
            }

            // Custom3
            if (!IsNotSet(Custom3HeaderIndex, row))
            {
                if (row[(int)Custom3HeaderIndex - 1].ToLower().Trim() != lastRow[(int)Custom3HeaderIndex - 1].ToLower().Trim())
                    return false;
            }


            // Reached only when every order-level column that is filled in the current row equals
            // the previous row. A row with all of these columns blank or unmapped therefore always
            // continues the previous order.
            return true;
        }

    }
}
