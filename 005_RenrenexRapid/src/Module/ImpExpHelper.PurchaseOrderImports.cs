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
        public static void ImportItemTaxCode(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataPurchaseOrder>> rawItemTaxCode)
        {
            foreach (string key in rawItemTaxCode.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this ItemTaxCode, create it and add it
                ItemTaxCodeCacheObject itemTaxCodeCache = ItemTaxCodeCacheListManager.Instance.GetByName(key);
                int itemTaxCodeId;

                if (itemTaxCodeCache != null) itemTaxCodeId = itemTaxCodeCache.ItemTaxCodeId;
                else
                {
                    ItemTaxCodeEditableList itemTaxCodes = ItemTaxCodeEditableList.NewItemTaxCodeEditableList();
                    ItemTaxCode newItemTaxCode = itemTaxCodes.AddNew();
                    newItemTaxCode.Name = key;
                    newItemTaxCode.Code = key; ;
                    newItemTaxCode.Tax1Applicable = true;
                    newItemTaxCode.Tax2Applicable = true;
                    itemTaxCodes = (ItemTaxCodeEditableList)itemTaxCodes.Save();
                    itemTaxCodeId = itemTaxCodes[0].ItemTaxCodeId;
                }

                //Update the Data List
                foreach (var data in rawItemTaxCode[key])
                {
                    data.ItemTaxCodeId = itemTaxCodeId;
                }
                ItemTaxCodeCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion

        #region Import OrderTaxCodeId
        /// <summary>
        /// Insert new OrderTaxCodeId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportOrderTaxCodeId(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataPurchaseOrder>> raw)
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
                    newOrderTaxCode.Name = key;
                    // The first row supplies the settings for the new code, with missing rates set
                    // to 0. Unlike the sales version, CalculateTax2OnTax1 is copied without a
                    // default.
                    newOrderTaxCode.CalculateTax2OnTax1 = raw[key][0].CalculateTax2OnTax1;
                    newOrderTaxCode.Tax1Name = raw[key][0].Tax1Name;
                    newOrderTaxCode.Tax2Name = raw[key][0].Tax2Name;
                    newOrderTaxCode.Tax1Rate = raw[key][0].Tax1Rate ?? 0;
                    newOrderTaxCode.Tax2Rate = raw[key][0].Tax2Rate ?? 0;
                    newOrderTaxCode.TaxOnShipping = raw[key][0].TaxOnShipping;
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
        public static void ImportPaymentTermsId(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataPurchaseOrder>> raw)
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
                    ImpExpImportDataPurchaseOrder data = raw[key][0];
                    // Days due is the due date minus the order date, or the date paid minus the
                    // order date if there is no due date, and 0 otherwise.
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
                    data.PaymentTermsId = paymentTermsId;
                }
                PaymentTermsCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion



        #region Import VendorId
        /// <summary>
        /// Insert new VendorId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportVendorId(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataPurchaseOrder>> raw)
        {
            foreach (string key in raw.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this Vendor, create it and add it
                VendorListCacheObject vendorCache = VendorListCacheListManager.Instance.GetByName(key);
                int vendorId;

                if (vendorCache != null) vendorId = vendorCache.VendorId;
                else
                {
                    // A new vendor takes its contact, address and defaults from the first row
                    // only. Terms and order tax codes must be resolved before this runs.
                    ImpExpImportDataPurchaseOrder row = raw[key][0];

                    Vendor newVendor = Vendor.NewVendor();
                    newVendor.Name = key;
                    newVendor.ContactName = row.ContactName;
                    newVendor.Phone = row.Phone;
                    if (row.HasVendorAddress())
                    {
                        newVendor.Address1 = row.VendorAddress1;
                        newVendor.Address2 = row.VendorAddress2;
                        newVendor.City = row.VendorCity;
                        newVendor.State = row.VendorState;
                        newVendor.Country = row.VendorCountry;
                        newVendor.PostalCode = row.VendorPostalCode;
                        newVendor.AddressRemarks = row.VendorAddressRemarks;
                    }
                    newVendor.DefaultPaymentTermsId = row.PaymentTermsId;
                    newVendor.DefaultOrderTaxCodeId = row.OrderTaxCodeId;
                    newVendor = newVendor.Save();
                    vendorId = newVendor.VendorId;
                }

                //Update the Data List
                foreach (var data in raw[key])
                {
                    data.VendorId = vendorId;
                }
                VendorListCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion

        #region Import ItemName
        /// <summary>
        /// Insert new ItemNameId Into the Raw Order, or update it if it already exists
        /// </summary>
        public static void ImportItemName(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataPurchaseOrder>> raw)
        {
            foreach (string key in raw.Keys)
            {
                //Search the drodowns for the passed Data: if you don't find this Item Name, create it and add it
                ItemCacheObject itemCache = ItemCacheListManager.Instance.GetItemByName(key);
                int itemNameId;

                if (itemCache != null) itemNameId = itemCache.ProdId;
                else
                {
                    ImpExpImportDataPurchaseOrder row = raw[key][0];

                    // Unlike the sales order version, no price is set on items created here.
                    Product newItem = Product.NewProduct(EnumItemType.Enums.StockedProduct);
                    newItem.Name = key;
                    newItem.Description = row.ItemDescription;
                    newItem = newItem.Save();
                    itemNameId = newItem.ProdId;
                }

                //Update the Data List
                foreach (var data in raw[key])
                {
                    data.ProdId = itemNameId;
                }
                ItemCacheListManager.Instance.UpdateCache();
            }
        }
        #endregion

        #region Import Locations
        public static void ImportLocation(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataPurchaseOrder>> rawDefaultLocation)
        {
            //Retrieve Current Locations
            LocationEditableList locationList = LocationEditableList.GetLocationEditableList();

            //Load Existing Locations
            bool existingLocation = false;

            //Add any Locations not currently in the system
            foreach (string key in rawDefaultLocation.Keys)
            {
                // Must be reset for each key. Matching ignores case and spaces both when checking
                // and when assigning.
                existingLocation = false;
                foreach (Location location in locationList)
                {
                    if (key.Trim().ToLower() == location.Name.Trim().ToLower())
                    {
                        existingLocation = true;
                        break;
                    }
                }
                if (!existingLocation)
                {
                    Location newLocation = locationList.AddNew();
                    newLocation.Name = key;
                }
            }

            //Save any new Locations
            locationList.Save();
            LocationCacheListManager.Instance.UpdateCache();

            //Find Locations now for each Key
            foreach (string locationName in rawDefaultLocation.Keys)
            {
                foreach (LocationCacheObject location in LocationCacheListManager.Instance.Cache)
                {
                    if (locationName.Trim().ToLower() == location.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataPurchaseOrder data in rawDefaultLocation[locationName])
                            data.LocationId = location.LocationId;
                        break;
                    }
                }
            }
        }
        #endregion // Import Locations
    }
}
