/*
 * Maps the rows of a purchase order import onto ImpExpImportDataPurchaseOrder entities, turning
 * names and codes from cells into ids taken from in-memory caches. Each setter override tries the
 * matching cache first; when no entry matches, it queues the entity under the trimmed text in one
 * of six case-insensitive dictionaries, and UpdateMappingsAfterFinishEachRow passes every
 * dictionary by reference to ImpExpHelper. For each row, DoCustomMapping either copies the
 * order-level values of the previous line, when UseSameAsPrevious finds the order cells agree, or
 * fills order defaults from the vendor, global defaults, company preferences and tax code.
 * Line-level defaults are filled in both cases.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    public class ImpExpMappingPurchaseOrder : GenImpExpMappingPurchaseOrder
    {
        /// <summary>
        /// Gives the column heading for properties whose heading differs from the property name;
        /// for example, OrderExtra is read from a "Freight" column and CurrencyId from
        /// "CurrencyCode". Any other property uses the base class heading.
        /// </summary>
        protected override string GetDefaultHeading(string propertyName)
        {
            switch (propertyName)
            {
                case "OrderExtra": return "Freight";
                case "RequestShipDate": return "RequestedShipDate";
                case "OrderTaxCodeId": return "TaxingScheme";
                case "ItemVendorItemCode": return "VendorItemCode";
                case "CurrencyId": return "CurrencyCode";
            }
            return base.GetDefaultHeading(propertyName);

        }

        /// <summary>
        /// Returns the currency ids that apply to a row: the new entity's and, when an old entity
        /// exists, the old entity's. Only positive ids are kept, and duplicates are removed. New 3
        /// with old 3 gives {3}; new 0 with no old entity gives an empty sequence.
        /// </summary>
        protected override IEnumerable<int> GetCandidateCurrencies(ImpExpImportDataPurchaseOrder newEntity, ImpExpImportDataPurchaseOrder oldEntity)
        {
            int[] allCurrencies = new Int32[] { newEntity.CurrencyId, oldEntity == null ? 0 : oldEntity.CurrencyId };
            return allCurrencies.Where(x => { return x > 0; } ).Distinct();
        }
        private bool _AutoCompleteOrders;

        public bool AutoCompleteOrders
        {
            get { return _AutoCompleteOrders; }
            set { _AutoCompleteOrders = value; }
        }

        /// <summary>
        /// Resolves the item tax code name through its cache. An unknown name is not rejected here;
        /// the entity is queued under the trimmed name in rawItemTaxCode. A blank cell leaves
        /// ItemTaxCodeId untouched, so DoCustomMapping can supply a default while it is still 0.
        /// </summary>
        protected override void SetItemTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, String rawData, ImpExpImportDataPurchaseOrder oldEntity)
        {
            string s = rawData.Trim();
            if (!(s == String.Empty))
            {
                ItemTaxCodeCacheObject o = ItemTaxCodeCacheListManager.Instance.GetByName(s);
                if (o != null)
                    newEntity.ItemTaxCodeId = o.ItemTaxCodeId;
                else
                {
                    // The first row with a given unknown name creates the list, and later rows
                    // with the same name append to it, so one entry covers every row that used
                    // that name.
                    if (!rawItemTaxCode.ContainsKey(s))
                    {
                        rawItemTaxCode.Add(s, new List<ImpExpImportDataPurchaseOrder>());
                    }
                    rawItemTaxCode[s].Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Uses the same lookup-or-queue pattern against the vendor cache. A resolved VendorId is
        /// what DoCustomMapping later uses to fetch the vendor's default tax code, currency and
        /// payment terms.
        /// </summary>
        protected override void SetVendorId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, String rawData, ImpExpImportDataPurchaseOrder oldEntity)
        {
            string s = rawData.Trim();
            if (!(s == String.Empty))
            {
                VendorListCacheObject o = VendorListCacheListManager.Instance.GetByName(s);
                if (o != null)
                    newEntity.VendorId = o.VendorId;
                else
                {
                    if (!rawVendor.ContainsKey(s))
                    {
                        rawVendor.Add(s, new List<ImpExpImportDataPurchaseOrder>());
                    }
                    rawVendor[s].Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Compares the trimmed cell with each cached currency code, ignoring case, and stops at
        /// the first match. A cell of " usd " therefore matches a stored code "USD". A blank or
        /// unmatched code falls through to the vendor fallback below.
        /// </summary>
        protected override void SetCurrencyId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, String rawData, ImpExpImportDataPurchaseOrder oldEntity)
        {
            string code = (rawData??"").Trim().ToUpper();
            if(!String.IsNullOrEmpty(code))
            {
				foreach (CurrencyCacheObject cur in CurrencyCacheListManager.Instance.Cache)
				{
					if(cur.Code.ToUpper() == code )
					{
						newEntity.CurrencyId = cur.CurrencyId;
						return;
					}
				}
            }
            // The fallback takes effect only if VendorId already holds a positive id for this
            // entity. Otherwise CurrencyId stays unset here, and DoCustomMapping fills it for the
            // first line of an order.
            if (newEntity.VendorId > 0)
            {
                // Uses the vendor's currency when the vendor cache returns one; otherwise it uses
                // the company currency.
                newEntity.CurrencyId = VendorListCacheListManager.Instance.GetCurrencyId(newEntity.VendorId) ?? CompanyPreferences.Instance.CurrencyId;
            }
        }

        /// <summary>
        /// Uses the same lookup-or-queue pattern for the order tax code. A value set here takes
        /// precedence over the vendor and global defaults that DoCustomMapping applies when the id
        /// is still 0.
        /// </summary>
        protected override void SetOrderTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, String rawData, ImpExpImportDataPurchaseOrder oldEntity)
        {
            string s = rawData.Trim();
            if (!(s == String.Empty))
            {
                OrderTaxCodeCacheObject o = OrderTaxCodeCacheListManager.Instance.GetByName(s);
                if (o != null)
                    newEntity.OrderTaxCodeId = o.OrderTaxCodeId;
                else
                {
                    if (!rawTaxCodes.ContainsKey(s))
                    {
                        rawTaxCodes.Add(s, new List<ImpExpImportDataPurchaseOrder>());
                    }
                    rawTaxCodes[s].Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Uses the same lookup-or-queue pattern for payment terms. An id resolved here stops
        /// DoCustomMapping from applying the vendor's default terms.
        /// </summary>
        protected override void SetPaymentTermsId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, String rawData, ImpExpImportDataPurchaseOrder oldEntity)
        {
            string s = rawData.Trim();
            if (!(s == String.Empty))
            {
                PaymentTermsCacheObject o = PaymentTermsCacheListManager.Instance.GetByName(s);
                if (o != null)
                    newEntity.PaymentTermsId = o.PaymentTermsId;
                else
                {
                    if (!rawTerms.ContainsKey(s))
                    {
                        rawTerms.Add(s, new List<ImpExpImportDataPurchaseOrder>());
                    }
                    rawTerms[s].Add(newEntity);
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, this one returns early only on null or empty input. It stores
        /// the untrimmed text in ItemName, while the cache lookup and the queue key use the trimmed
        /// text. A cell of only spaces passes the early check, so it is looked up with an empty
        /// trimmed name.
        /// </summary>
        protected override void SetItemName(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, String rawData, ImpExpImportDataPurchaseOrder oldEntity)
        {
            if (String.IsNullOrEmpty(rawData))
            {
                return;
            }
            string s = rawData.Trim();
            newEntity.ItemName = rawData;
            ItemCacheObject item = ItemCacheListManager.Instance.GetItemByName(s);
            if (item != null)
                newEntity.ProdId = item.ProdId;
            else
            {
                if (!rawItems.ContainsKey(s))
                {
                    rawItems.Add(s, new List<ImpExpImportDataPurchaseOrder>());
                }
                rawItems[s].Add(newEntity);
            }
        }

        /// <summary>
        /// Never resolves a location directly. Every non-blank name is queued in
        /// rawDefaultLocation, so a location is handled only through the queue passed to
        /// ImpExpHelper.ImportLocation.
        /// </summary>
        protected override void SetLocationId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, String rawData, ImpExpImportDataPurchaseOrder oldEntity)
        {
            string s = rawData.Trim();
            if (!(s == String.Empty))
            {
                if (!rawDefaultLocation.ContainsKey(s))
                {
                    rawDefaultLocation.Add(s, new List<ImpExpImportDataPurchaseOrder>());
                }
                rawDefaultLocation[s].Add(newEntity);
            }

        }

        /// <summary>
        /// Hands each of the six queues of unresolved names to ImpExpHelper, one call per kind.
        /// Each dictionary is passed by ref, so the helper may replace the one this mapping holds.
        /// The queued lists hold references to the row entities themselves, not copies.
        /// </summary>
        protected override void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataPurchaseOrder> entityList)
        {
            ImpExpHelper.ImportItemTaxCode(ref rawItemTaxCode);
            ImpExpHelper.ImportOrderTaxCodeId(ref rawTaxCodes);
            ImpExpHelper.ImportPaymentTermsId(ref rawTerms);
            ImpExpHelper.ImportVendorId(ref rawVendor);
            ImpExpHelper.ImportItemName(ref rawItems);
            ImpExpHelper.ImportLocation(ref rawDefaultLocation);
        }


        #region "ImportCustomMapping" region
        /// <summary>
        /// Queues of entities whose cell text found no cache match, keyed by trimmed text. The
        /// invariant case-insensitive comparer makes "Acme" and "ACME" share one key and one list,
        /// so each distinct name is queued once for all its rows.
        /// </summary>
        private Dictionary<string, List<ImpExpImportDataPurchaseOrder>> rawItemTaxCode = new Dictionary<string, List<ImpExpImportDataPurchaseOrder>>(StringComparer.InvariantCultureIgnoreCase);
        private Dictionary<string, List<ImpExpImportDataPurchaseOrder>> rawVendor = new Dictionary<string, List<ImpExpImportDataPurchaseOrder>>(StringComparer.InvariantCultureIgnoreCase);
        private Dictionary<string, List<ImpExpImportDataPurchaseOrder>> rawTaxCodes = new Dictionary<string, List<ImpExpImportDataPurchaseOrder>>(StringComparer.InvariantCultureIgnoreCase);
        private Dictionary<string, List<ImpExpImportDataPurchaseOrder>> rawTerms = new Dictionary<string, List<ImpExpImportDataPurchaseOrder>>(StringComparer.InvariantCultureIgnoreCase);
        private Dictionary<string, List<ImpExpImportDataPurchaseOrder>> rawItems = new Dictionary<string, List<ImpExpImportDataPurchaseOrder>>(StringComparer.InvariantCultureIgnoreCase);
        private Dictionary<string, List<ImpExpImportDataPurchaseOrder>> rawDefaultLocation = new Dictionary<string, List<ImpExpImportDataPurchaseOrder>>(StringComparer.InvariantCultureIgnoreCase);

        #endregion
        /// <summary>
        /// Treats a column as not set when no header index is mapped or when the row's cell is
        /// blank after trimming. Header indexes are 1-based, so index 3 reads row[2].
        /// </summary>
        public Boolean IsNotSet(int? index, string[] row)
        {
            return (!index.HasValue || String.IsNullOrEmpty(row[index.Value - 1].Trim()));

        }
        /// <summary>
        /// Treats the last element of entityList as the previous line and reads that line's raw
        /// cells from RawData at the same position. The entity list and the raw rows must therefore
        /// stay aligned, one entity per raw row.
        /// </summary>
        protected override void DoCustomMapping(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, String[] row, List<ImpExpImportDataPurchaseOrder> entityList)
        {

            // Looks up the item and vendor once here: the vendor feeds the order defaults in the
            // else branch, and the item feeds the line defaults at the end.
            ItemCacheObject item = null;
            if (!String.IsNullOrEmpty(newEntity.ItemName))
            {
                item = ItemCacheListManager.Instance.GetItemByName(newEntity.ItemName);
            }
            VendorListCacheObject vendor = null;
            if (newEntity.VendorId != 0)
            {
                vendor = (VendorListCacheObject)VendorListCacheListManager.Instance.Cache.GetCacheObject(newEntity.VendorId);
            }
            // Only a row that follows at least one earlier entity can continue an order. The cast
            // means this path expects a CSV import result.
            if (entityList.Count > 0 && UseSameAsPrevious(newEntity, row, entityList[entityList.Count - 1], ((ImpExpManager.ImportResultCSV)import).ParseResult.RawData[entityList.Count - 1]))
            {
                // A continuation line copies every order-level value from the previous entity,
                // including ids that were resolved or defaulted for it. The defaults below are
                // therefore computed only for the first line of an order and are inherited by its
                // later lines.
                newEntity.SameOrderAsAboveLine = true;
                ImpExpImportDataPurchaseOrder oldEntity = entityList[entityList.Count - 1];
                newEntity.VendorId = oldEntity.VendorId;

                newEntity.ContactName = oldEntity.ContactName;
                newEntity.Phone = oldEntity.Phone;

                newEntity.VendorAddress1 = oldEntity.VendorAddress1;
                newEntity.VendorAddress2 = oldEntity.VendorAddress2;
                newEntity.VendorCity = oldEntity.VendorCity;
                newEntity.VendorState = oldEntity.VendorState;
                newEntity.VendorCountry = oldEntity.VendorCountry;
                newEntity.VendorPostalCode = oldEntity.VendorPostalCode;
                newEntity.VendorAddressRemarks = oldEntity.VendorAddressRemarks;

                newEntity.ShipToCompanyName = oldEntity.ShipToCompanyName;
                newEntity.ShipToAddress1 = oldEntity.ShipToAddress1;
                newEntity.ShipToAddress2 = oldEntity.ShipToAddress2;
                newEntity.ShipToCity = oldEntity.ShipToCity;
                newEntity.ShipToState = oldEntity.ShipToState;
                newEntity.ShipToCountry = oldEntity.ShipToCountry;
                newEntity.ShipToPostalCode = oldEntity.ShipToPostalCode;
                newEntity.ShipToAddressRemarks = oldEntity.ShipToAddressRemarks;

                newEntity.CurrencyId = oldEntity.CurrencyId;
                newEntity.ExchangeRate = oldEntity.ExchangeRate;
                newEntity.OrderDate = oldEntity.OrderDate;
                newEntity.OrderRemarks = oldEntity.OrderRemarks;
                newEntity.OrderExtra = oldEntity.OrderExtra;
                newEntity.DueDate = oldEntity.DueDate;
                newEntity.DatePaid = oldEntity.DatePaid;
                newEntity.AmountPaid = oldEntity.AmountPaid;
                newEntity.RequestShipDate = oldEntity.RequestShipDate;

                newEntity.VendorOrderNumber = oldEntity.VendorOrderNumber;
                newEntity.PaymentTermsId = oldEntity.PaymentTermsId;
                newEntity.PaymentMethod = oldEntity.PaymentMethod;
                newEntity.OrderTaxCodeId = oldEntity.OrderTaxCodeId;

                newEntity.Tax1Rate = oldEntity.Tax1Rate;
                newEntity.Tax2Rate = oldEntity.Tax2Rate;
                newEntity.CalculateTax2OnTax1 = oldEntity.CalculateTax2OnTax1;
                newEntity.Tax1Name = oldEntity.Tax1Name;
                newEntity.Tax2Name = oldEntity.Tax2Name;
                newEntity.TaxOnShipping = oldEntity.TaxOnShipping;

                newEntity.Custom1 = oldEntity.Custom1;
                newEntity.Custom2 = oldEntity.Custom2;
                newEntity.Custom3 = oldEntity.Custom3;
                // Copying OrderNumber and LocationId gives every line of one order the same number
                // and location as its first line.
                newEntity.OrderNumber = oldEntity.OrderNumber;
                newEntity.LocationId = oldEntity.LocationId;
            }
            else
            {
                // A missing or blank order date column defaults to the current local time.
                if (IsNotSet(OrderDateHeaderIndex, row))
                {
                    newEntity.OrderDate = new Csla.SmartDate(DateTime.Now);
                }

                // Order tax code precedence is: the resolved cell, then the vendor's default, then
                // the global default, then 0.
                if (newEntity.OrderTaxCodeId == 0)
                {
                    if (vendor != null && vendor.DefaultOrderTaxCodeId != null)
                    {
                        newEntity.OrderTaxCodeId = vendor.DefaultOrderTaxCodeId.Value;
                    }
                    else
                    {
                        newEntity.OrderTaxCodeId = GlobalDefaults.Instance.DefaultOrderTaxCodeId ?? 0;
                    }
                }

                // A currency still unset at this point, for example with no code cell and no
                // vendor when SetCurrencyId ran, now takes the vendor's currency or the company's.
                if (newEntity.CurrencyId <= 0)
                {
                    newEntity.CurrencyId = VendorListCacheListManager.Instance.GetCurrencyId(newEntity.VendorId) ?? CompanyPreferences.Instance.CurrencyId;
                }

                // A missing, blank or zero rate is replaced by the cached rate for the currency,
                // or by 1 if none is cached.
                if (IsNotSet(ExchangeRateHeaderIndex, row) || newEntity.ExchangeRate == 0)
                {
                    newEntity.ExchangeRate = CurrencyConversionCacheListManager.Instance.GetExchangeRate(newEntity.CurrencyId) ?? 1;
                }

                // This check runs after the rate lookup, so the company's own currency always ends
                // with rate 1. A row in that currency with a rate cell of 1.35 ends with 1.
                if (newEntity.CurrencyId == CompanyPreferences.Instance.CurrencyId)
                {
                    newEntity.ExchangeRate = 1;
                }

                // Each tax field is copied from the order tax code only when its column is missing
                // or blank, so explicit cells win. A tax code id with no cache entry leaves all
                // these fields as the cells set them.
                OrderTaxCodeCacheObject taxcode = OrderTaxCodeCacheListManager.Instance.GetObject(newEntity.OrderTaxCodeId);
                if (IsNotSet(Tax1RateHeaderIndex, row) && taxcode != null)
                {
                    newEntity.Tax1Rate = taxcode.Tax1Rate;
                }
                if (IsNotSet(Tax2RateHeaderIndex, row) && taxcode != null)
                {
                    newEntity.Tax2Rate = taxcode.Tax2Rate;
                }
                if (IsNotSet(Tax1NameHeaderIndex, row) && taxcode != null)
                {
                    newEntity.Tax1Name = taxcode.Tax1Name;
                }
                if (IsNotSet(Tax2NameHeaderIndex, row) && taxcode != null)
                {
                    newEntity.Tax2Name = taxcode.Tax2Name;
                }
                if (IsNotSet(CalculateTax2OnTax1HeaderIndex, row) && taxcode != null)
                {
                    newEntity.CalculateTax2OnTax1 = taxcode.CalculateTax2OnTax1;
                }
                if (IsNotSet(TaxOnShippingHeaderIndex, row) && taxcode != null)
                {
                    newEntity.TaxOnShipping = taxcode.TaxOnShipping;
                }
                if (IsNotSet(Tax2NameHeaderIndex, row) && taxcode != null)
                {
                    newEntity.Tax2Name = taxcode.Tax2Name;
                }

                // Payment terms fall back to the vendor default only when they are null or 0 and
                // the vendor has a default; otherwise they stay empty.
                if (newEntity.PaymentTermsId == null || newEntity.PaymentTermsId == 0)
                {
                    if (vendor != null)
                    {
                        if (vendor.DefaultPaymentTermsId.HasValue)
                        {
                            newEntity.PaymentTermsId = vendor.DefaultPaymentTermsId;
                        }
                    }
                }
            }
            // The defaults from here on run for first lines and continuation lines alike, since
            // each line carries its own item.
            if (String.IsNullOrEmpty(newEntity.ItemDescription))
            {
                if (item != null)
                    newEntity.ItemDescription = item.Description;
                else
                    newEntity.ItemDescription = String.Empty;
            }
            // A missing or blank discount column resets ItemDiscount to a zero value, even on a
            // continuation line.
            if (IsNotSet(ItemDiscountHeaderIndex, row))
            {
                newEntity.ItemDiscount = new PercentOrFixedAmountStruct(0, true);
            }
            // Item tax code precedence is: the resolved cell, then the item's own tax code, then
            // the global default, then 0.
            if (newEntity.ItemTaxCodeId == 0)
            {
                if (item != null)
                {
                    newEntity.ItemTaxCodeId = item.ItemTaxCodeId;
                }
                else
                {
                    newEntity.ItemTaxCodeId = GlobalDefaults.Instance.DefaultItemTaxCodeId ?? 0;
                }
            }
        }


        /// <summary>
        /// Decides whether a row continues the previous order. It compares each order-level and
        /// address column with the same column of the previous raw row, ignoring case and trimming.
        /// Only columns that are mapped and non-blank in the current row are checked, so a blank
        /// cell counts as a match, and a row with every order column empty joins the order above.
        /// Item columns are not compared, so lines can differ freely in them.
        /// </summary>
        private bool UseSameAsPrevious(ImpExpImportDataPurchaseOrder entity, string[] row, ImpExpImportDataPurchaseOrder lastEntity, string[] lastRow)
        {
            // For example, a current vendor cell " Acme" equals a previous "acme ". A current
            // "Acme" against a blank previous cell is a difference, so the method returns false
            // and a new order starts.
            if (!IsNotSet(VendorIdHeaderIndex, row)) { if (row[VendorIdHeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorIdHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ContactNameHeaderIndex, row)) { if (row[ContactNameHeaderIndex.Value - 1].ToLower().Trim() != lastRow[ContactNameHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(PhoneHeaderIndex, row)) { if (row[PhoneHeaderIndex.Value - 1].ToLower().Trim() != lastRow[PhoneHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(VendorOrderNumberHeaderIndex, row)) { if (row[VendorOrderNumberHeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorOrderNumberHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(Tax1RateHeaderIndex, row)) { if (row[Tax1RateHeaderIndex.Value - 1].ToLower().Trim() != lastRow[Tax1RateHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(Tax2RateHeaderIndex, row)) { if (row[Tax2RateHeaderIndex.Value - 1].ToLower().Trim() != lastRow[Tax2RateHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(CalculateTax2OnTax1HeaderIndex, row)) { if (row[CalculateTax2OnTax1HeaderIndex.Value - 1].ToLower().Trim() != lastRow[CalculateTax2OnTax1HeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(TaxOnShippingHeaderIndex, row)) { if (row[TaxOnShippingHeaderIndex.Value - 1].ToLower().Trim() != lastRow[TaxOnShippingHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(OrderTaxCodeIdHeaderIndex, row)) { if (row[OrderTaxCodeIdHeaderIndex.Value - 1].ToLower().Trim() != lastRow[OrderTaxCodeIdHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(PaymentTermsIdHeaderIndex, row)) { if (row[PaymentTermsIdHeaderIndex.Value - 1].ToLower().Trim() != lastRow[PaymentTermsIdHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(PaymentMethodHeaderIndex, row)) { if (row[PaymentMethodHeaderIndex.Value - 1].ToLower().Trim() != lastRow[PaymentMethodHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(DueDateHeaderIndex, row)) { if (row[DueDateHeaderIndex.Value - 1].ToLower().Trim() != lastRow[DueDateHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(DatePaidHeaderIndex, row)) { if (row[DatePaidHeaderIndex.Value - 1].ToLower().Trim() != lastRow[DatePaidHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(AmountPaidHeaderIndex, row)) { if (row[AmountPaidHeaderIndex.Value - 1].ToLower().Trim() != lastRow[AmountPaidHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(OrderExtraHeaderIndex, row)) { if (row[OrderExtraHeaderIndex.Value - 1].ToLower().Trim() != lastRow[OrderExtraHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(RequestShipDateHeaderIndex, row)) { if (row[RequestShipDateHeaderIndex.Value - 1].ToLower().Trim() != lastRow[RequestShipDateHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(OrderRemarksHeaderIndex, row)) { if (row[OrderRemarksHeaderIndex.Value - 1].ToLower().Trim() != lastRow[OrderRemarksHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(VendorAddress1HeaderIndex, row)) { if (row[VendorAddress1HeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorAddress1HeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(VendorAddress2HeaderIndex, row)) { if (row[VendorAddress2HeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorAddress2HeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(VendorCityHeaderIndex, row)) { if (row[VendorCityHeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorCityHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(VendorStateHeaderIndex, row)) { if (row[VendorStateHeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorStateHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(VendorCountryHeaderIndex, row)) { if (row[VendorCountryHeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorCountryHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(VendorPostalCodeHeaderIndex, row)) { if (row[VendorPostalCodeHeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorPostalCodeHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(VendorAddressRemarksHeaderIndex, row)) { if (row[VendorAddressRemarksHeaderIndex.Value - 1].ToLower().Trim() != lastRow[VendorAddressRemarksHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ShipToCompanyNameHeaderIndex, row)) { if (row[ShipToCompanyNameHeaderIndex.Value - 1].ToLower().Trim() != lastRow[ShipToCompanyNameHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ShipToAddress1HeaderIndex, row)) { if (row[ShipToAddress1HeaderIndex.Value - 1].ToLower().Trim() != lastRow[ShipToAddress1HeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ShipToAddress2HeaderIndex, row)) { if (row[ShipToAddress2HeaderIndex.Value - 1].ToLower().Trim() != lastRow[ShipToAddress2HeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ShipToCityHeaderIndex, row)) { if (row[ShipToCityHeaderIndex.Value - 1].ToLower().Trim() != lastRow[ShipToCityHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ShipToStateHeaderIndex, row)) { if (row[ShipToStateHeaderIndex.Value - 1].ToLower().Trim() != lastRow[ShipToStateHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ShipToCountryHeaderIndex, row)) { if (row[ShipToCountryHeaderIndex.Value - 1].ToLower().Trim() != lastRow[ShipToCountryHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ShipToPostalCodeHeaderIndex, row)) { if (row[ShipToPostalCodeHeaderIndex.Value - 1].ToLower().Trim() != lastRow[ShipToPostalCodeHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ShipToAddressRemarksHeaderIndex, row)) { if (row[ShipToAddressRemarksHeaderIndex.Value - 1].ToLower().Trim() != lastRow[ShipToAddressRemarksHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            // The currency and exchange rate are compared as raw text, so "1.5" and "1.50" count
            // as different and start a new order.
            if (!IsNotSet(CurrencyIdHeaderIndex, row)) { if (row[CurrencyIdHeaderIndex.Value - 1].ToLower().Trim() != lastRow[CurrencyIdHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(ExchangeRateHeaderIndex, row)) { if (row[ExchangeRateHeaderIndex.Value - 1].ToLower().Trim() != lastRow[ExchangeRateHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(OrderNumberHeaderIndex, row)) { if (row[OrderNumberHeaderIndex.Value - 1].ToLower().Trim() != lastRow[OrderNumberHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(LocationIdHeaderIndex, row)) { if (row[LocationIdHeaderIndex.Value - 1].ToLower().Trim() != lastRow[LocationIdHeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(Custom1HeaderIndex, row)) { if (row[Custom1HeaderIndex.Value - 1].ToLower().Trim() != lastRow[Custom1HeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(Custom2HeaderIndex, row)) { if (row[Custom2HeaderIndex.Value - 1].ToLower().Trim() != lastRow[Custom2HeaderIndex.Value - 1].ToLower().Trim()) return false; }
            if (!IsNotSet(Custom3HeaderIndex, row)) { if (row[Custom3HeaderIndex.Value - 1].ToLower().Trim() != lastRow[Custom3HeaderIndex.Value - 1].ToLower().Trim()) return false; }
            // Reached only when no checked column differed, including when the current row leaves
            // every compared column blank.
            return true;
        }

    }
}
