/*
 * Resolves the names in imported sales-order rows to record ids, and creates any pricing scheme,
 * tax code, payment terms, customer, item or location it does not find. Each method takes rows
 * grouped by the text of one column, looks the name up, saves a new record if needed, and writes
 * the resulting id into every row of the group. All methods work on the same row objects, so order
 * matters: ImportCustomerId reads the PricingSchemeId and PaymentTermsId that the scheme and terms
 * imports write, and ImportItemName reads PricingSchemeId. All methods except ImportLocation look
 * up and save one key at a time and refresh their cache after each key.
 */
using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
    public partial class ImpExpHelper
    {

        #region ItemTaxCodeId Imports
        /// <summary>
        /// Insert new ItemTaxCodeId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportItemTaxCode(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataSalesOrder>> rawItemTaxCode)
        {
            // Each key is one distinct tax code name, and its list holds every row that uses it;
            // all of those rows receive the same id.
            foreach (string key in rawItemTaxCode.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this ItemTaxCode, create it and add it
                ItemTaxCodeCacheObject itemTaxCodeCache = ItemTaxCodeCacheListManager.Instance.GetByName(key);
                int itemTaxCodeId;

                // A cache hit reuses the existing id. On a miss, the code is built in a one-item
                // list and saved, and the new id is read from the saved copy.
                if (itemTaxCodeCache != null) itemTaxCodeId = itemTaxCodeCache.ItemTaxCodeId;
                else
                {
                    ItemTaxCodeEditableList itemTaxCodes = ItemTaxCodeEditableList.NewItemTaxCodeEditableList();
                    ItemTaxCode newItemTaxCode = itemTaxCodes.AddNew();
                    newItemTaxCode.Name = key;
                    // A new code uses the name as its code too, and both taxes are marked
                    // applicable.
                    newItemTaxCode.Code       = key;;
                    newItemTaxCode.Tax1Applicable = true;
                    newItemTaxCode.Tax2Applicable = true;
                    // Save returns the saved list, which replaces the local one because the new id
                    // is read from it; index 0 is the only entry added.
                    itemTaxCodes = (ItemTaxCodeEditableList)itemTaxCodes.Save();
                    itemTaxCodeId = itemTaxCodes[0].ItemTaxCodeId;
                }

                //Update the Data List
                foreach (var data in rawItemTaxCode[key])
                {
                    data.ItemTaxCodeId = itemTaxCodeId;
                }
                // The cache is refreshed after every key, found or not, so later lookups here and
                // in other imports can see a code saved for this key.
                ItemTaxCodeCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion

        #region Import PricingSchemeId
        /// <summary>
        /// Insert new PricingSchemeId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportPricingSchemeId(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataSalesOrder>> raw)
        {
            foreach (string key in raw.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this PricingScheme, create it and add it
                PricingSchemeCacheObject pricingSchemeCache = PricingSchemeCacheListManager.Instance.GetByName(key);
                int pricingSchemeId;

                if (pricingSchemeCache != null) pricingSchemeId = pricingSchemeCache.PricingSchemeId;
                else
                {
                    // Only the name is set on a new scheme; its id is read from the saved copy
                    // that Save returns.
                    PricingSchemeEditableList pricingSchemes = PricingSchemeEditableList.NewPricingSchemeEditableList();
                    PricingScheme newPricingScheme = pricingSchemes.AddNew();
                    newPricingScheme.Name = key;
                    pricingSchemes = (PricingSchemeEditableList)pricingSchemes.Save();
                    pricingSchemeId = pricingSchemes[0].PricingSchemeId;
                }

                //Update the Data List
                foreach (var data in raw[key])
                {
                    // ImportCustomerId and ImportItemName read this field later, so this import
                    // must run first for new customers and items to get the scheme.
                    data.PricingSchemeId = pricingSchemeId;
                }
                PricingSchemeCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion

        #region Import OrderTaxCodeId
        /// <summary>
        /// Insert new OrderTaxCodeId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportOrderTaxCodeId(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataSalesOrder>> raw)
        {
            foreach (string key in raw.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this OrderTaxCode, create it and add it
                OrderTaxCodeCacheObject orderTaxCodeCache = OrderTaxCodeCacheListManager.Instance.GetByName(key);
                int orderTaxCodeId;

                if (orderTaxCodeCache != null) orderTaxCodeId = orderTaxCodeCache.OrderTaxCodeId;
                else
                {
                    OrderTaxCodeEditableList orderTaxCodes = OrderTaxCodeEditableList.NewOrderTaxCodeEditableList();
                    OrderTaxCode newOrderTaxCode = orderTaxCodes.AddNew();
                    newOrderTaxCode.Name                = key;
                    // A new order tax code copies its settings from the group's first row only;
                    // later rows with the same name but other rates still get this code's id.
                    newOrderTaxCode.CalculateTax2OnTax1 = raw[key][0].CalculateTax2OnTax1;
                    newOrderTaxCode.Tax1Name            = raw[key][0].Tax1Name;
                    newOrderTaxCode.Tax2Name            = raw[key][0].Tax2Name;
                    // A missing rate is saved as 0, so Tax1Rate 5 with no Tax2Rate gives rates 5
                    // and 0.
                    newOrderTaxCode.Tax1Rate            = raw[key][0].Tax1Rate ?? 0;
                    newOrderTaxCode.Tax2Rate            = raw[key][0].Tax2Rate ?? 0;
                    newOrderTaxCode.TaxOnShipping       = raw[key][0].TaxOnShipping;
                    orderTaxCodes = (OrderTaxCodeEditableList)orderTaxCodes.Save();
                    orderTaxCodeId = orderTaxCodes[0].OrderTaxCodeId;
                }

                //Update the Data List
                foreach (var data in raw[key])
                {
                    data.OrderTaxCodeId = orderTaxCodeId;
                }
                OrderTaxCodeCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion


        #region Import PaymentTermsId
        /// <summary>
        /// Insert new PaymentTermsId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportPaymentTermsId(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataSalesOrder>> raw)
        {
            foreach (string key in raw.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this PaymentTerms, create it and add it
                PaymentTermsCacheObject paymentTermsCache = PaymentTermsCacheListManager.Instance.GetByName(key);
                int paymentTermsId;

                if (paymentTermsCache != null) paymentTermsId = paymentTermsCache.PaymentTermsId;
                else
                {
                    PaymentTermsEditableList paymentTermses = PaymentTermsEditableList.NewPaymentTermsEditableList();
                    PaymentTerms newPaymentTerms = paymentTermses.AddNew();
                    newPaymentTerms.Name = key;
                    // Days due comes from the group's first row: due date less order date, else
                    // paid date less order date, else 0. Comparing .Date values ignores the time
                    // of day, so an order on day 1 that is due on day 31 gives 30.
                    ImpExpImportDataSalesOrder data = raw[key][0];
                    // IsEmpty is checked as well as HasValue, so a date that is present but empty
                    // falls through to the next case.
                    if (data.DueDate.HasValue && !data.DueDate.Value.IsEmpty)
                        newPaymentTerms.DaysDue = (data.DueDate.Value.Date - data.OrderDate.Date).Days;
                    else if (data.DatePaid.HasValue && !data.DatePaid.Value.IsEmpty)
                        newPaymentTerms.DaysDue = (data.DatePaid.Value.Date - data.OrderDate.Date).Days;
                    else
                        newPaymentTerms.DaysDue = 0;
                    paymentTermses = (PaymentTermsEditableList)paymentTermses.Save();
                    paymentTermsId = paymentTermses[0].PaymentTermsId;
                }

                //Update the Data List
                foreach (var data in raw[key])
                {
                    // ImportCustomerId copies this value into a new customer's default terms, so
                    // this import must run before it.
                    data.PaymentTermsId = paymentTermsId;
                }
                PaymentTermsCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion



        #region Import CustomerId
        /// <summary>
        /// Insert new CustomerId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportCustomerId(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataSalesOrder>> raw)
        {
            foreach (string key in raw.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this Customer, create it and add it
                CustomerListCacheObject customerCache = CustomerListCacheListManager.Instance.GetByName(key);
                int customerId;

                if (customerCache != null) customerId = customerCache.CustomerId;
                else
                {
                    // A new customer's name details, phone, email and address come from the
                    // group's first row only.
                    ImpExpImportDataSalesOrder row = raw[key][0];

                    Customer newCustomer = Customer.NewCustomer();
                    newCustomer.Name = key;
                    newCustomer.ContactName = row.ContactName;
                    newCustomer.Phone = row.Phone;
                    newCustomer.Email = row.Email;
                    // With both addresses present, the billing and shipping fields are filled
                    // separately. With only one, it goes into the general address fields. With
                    // neither, no address is set.
                    if (row.HasBillingAddress() && row.HasShippingAddress())
                    {
                        newCustomer.BillingAddress1 = row.BillingAddress1;
                        newCustomer.BillingAddress2 = row.BillingAddress2;
                        newCustomer.BillingCity = row.BillingCity;
                        newCustomer.BillingState = row.BillingState;
                        newCustomer.BillingCountry = row.BillingCountry;
                        newCustomer.BillingPostalCode = row.BillingPostalCode;
                        newCustomer.BillingAddressRemarks = row.BillingAddressRemarks;
                        newCustomer.ShippingAddress1 = row.ShippingAddress1;
                        newCustomer.ShippingAddress2 = row.ShippingAddress2;
                        newCustomer.ShippingCity = row.ShippingCity;
                        newCustomer.ShippingState = row.ShippingState;
                        newCustomer.ShippingCountry = row.ShippingCountry;
                        newCustomer.ShippingPostalCode = row.ShippingPostalCode;
                        newCustomer.ShippingAddressRemarks = row.ShippingAddressRemarks;
                    }
                    else if (row.HasBillingAddress())
                    {
                        newCustomer.Address1 = row.BillingAddress1;
                        newCustomer.Address2 = row.BillingAddress2;
                        newCustomer.City = row.BillingCity;
                        newCustomer.State = row.BillingState;
                        newCustomer.Country = row.BillingCountry;
                        newCustomer.PostalCode = row.BillingPostalCode;
                        newCustomer.AddressRemarks = row.BillingAddressRemarks;
                    }
                    else if (row.HasShippingAddress())
                    {
                        newCustomer.Address1 = row.ShippingAddress1;
                        newCustomer.Address2 = row.ShippingAddress2;
                        newCustomer.City = row.ShippingCity;
                        newCustomer.State = row.ShippingState;
                        newCustomer.Country = row.ShippingCountry;
                        newCustomer.PostalCode = row.ShippingPostalCode;
                        newCustomer.AddressRemarks = row.ShippingAddressRemarks;
                    }
                    // These defaults are whatever ImportPricingSchemeId and ImportPaymentTermsId
                    // wrote to the row; if those imports have not run, the row's existing values
                    // are used.
                    newCustomer.DefaultPricingSchemeId = row.PricingSchemeId;
                    newCustomer.DefaultPaymentTermsId = row.PaymentTermsId;
                    // Save returns the saved object, and the new CustomerId is read from that
                    // object.
                    newCustomer = newCustomer.Save();
                    customerId = newCustomer.CustomerId;
                }

                //Update the Data List
                foreach (var data in raw[key])
                {
                    data.CustomerId = customerId;
                }
                CustomerListCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion

        #region Import ItemName
        /// <summary>
        /// Insert new ItemNameId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportItemName(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataSalesOrder>> raw)
        {
            foreach (string key in raw.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this Item Name, create it and add it
                ItemCacheObject itemCache = ItemCacheListManager.Instance.GetItemByName(key);
                int itemNameId;

                if (itemCache != null) itemNameId = itemCache.ProdId;
                else
                {
                    // The group's first row supplies the new item's description and, when a scheme
                    // id is set, its unit price for that scheme.
                    ImpExpImportDataSalesOrder row = raw[key][0];
                    
                    // Items created here are always stocked products.
                    Product newItem = Product.NewProduct(EnumItemType.Enums.StockedProduct);
                    newItem.Name = key;
                    newItem.Description = row.ItemDescription;
                    // A price is set only when PricingSchemeId is non-null, so
                    // ImportPricingSchemeId must run first for a new item to get a price.
                    if(row.PricingSchemeId != null)
                        newItem.SetPrice((int)row.PricingSchemeId, row.ItemUnitPrice);
                    newItem = newItem.Save();
                    itemNameId = newItem.ProdId;
                }

                //Update the Data List
                foreach (var data in raw[key])
                {
                    data.ProdId = itemNameId;
                }
                // The refresh lets the next key, and later imports, find an item saved for this
                // key.
                ItemCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion

        #region Import Locations
        /// <summary>
        /// Unlike the other imports, locations are matched by trimmed, lower-cased name against one
        /// editable list. All new locations are saved in a single call, and the ids are then read
        /// back from the refreshed cache.
        /// </summary>
        public static void ImportLocation(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataSalesOrder>> rawDefaultLocation)
        {
            //Retrieve Current Locations
            LocationEditableList locationList = LocationEditableList.GetLocationEditableList();

            //Load Existing Locations
            bool existingLocation = false;

            //Add any Locations not currently in the system
            foreach (string key in rawDefaultLocation.Keys)
            {
                existingLocation = false;
                foreach (Location location in locationList)
                {
                    // New locations are added to the same list being searched, so keys that differ
                    // only in case or spacing, such as "Main" and " main ", create one location,
                    // not two.
                    if (key.Trim().ToLower() == location.Name.Trim().ToLower())
                    {
                        existingLocation = true;
                        break;
                    }
                }
                if (!existingLocation)
                {
                    Location newLocation = locationList.AddNew();
                    // The raw key, untrimmed, becomes the stored name.
                    newLocation.Name = key;
                }
            }

            //Save any new Locations
            locationList.Save();
            // The cache is reloaded after the save so the ids of the new locations can be found
            // below.
            LocationCacheListManager.Instance.UpdateCache();

            //Find Locations now for each Key
            foreach (string locationName in rawDefaultLocation.Keys)
            {
                foreach (LocationCacheObject location in LocationCacheListManager.Instance.Cache)
                {
                    // This uses the same trimmed, case-insensitive match as above, so each key
                    // finds the location it matched or created; the first matching cache entry
                    // wins.
                    if (locationName.Trim().ToLower() == location.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataSalesOrder data in rawDefaultLocation[locationName])
                            data.LocationId = location.LocationId;
                        break;
                    }
                }
            }
        }
        #endregion // Import Locations
    }
}
