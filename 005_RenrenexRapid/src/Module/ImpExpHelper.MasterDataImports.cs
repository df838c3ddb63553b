using System;
using System.Collections.Generic;
using System.Linq;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class ImpExpHelper
    {
        #region Customer Imports

        /// <summary>
        /// Take the string value of the pricing scheme column and update it with the appropriate pricing scheme
        /// </summary>
        /// <param name="raw">The raw data with string typed PricingScheme</param>
        /// <returns>corresponding dictionary where the pricingScheme has kept it's value</returns>
        public static void ImportPricingScheme(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataCustomer>> rawPricingScheme)
        {
            //Retrieve Current Pricing Schemes List
            PricingSchemeEditableList pricingSchemeList = PricingSchemeEditableList.GetPricingSchemeEditableList();

            //Load Existing Pricing Schemes
            bool existingPricingScheme = false;

            //Add any Pricing Schemes not currently in the system
            foreach (string key in rawPricingScheme.Keys)
            {
                // Must be reset for each key, or one match would stop every later new name from
                // being added.
                existingPricingScheme = false;
                foreach (PricingScheme pricingScheme in pricingSchemeList)
                {
                    // The duplicate check ignores case and surrounding spaces.
                    if (key.Trim().ToLower() == pricingScheme.Name.Trim().ToLower())
                    {
                        existingPricingScheme = true;
                        break;
                    }
                }
                if (!existingPricingScheme)
                {
                    // New schemes are only added to the list here; they are stored by the single
                    // Save after the loop.
                    PricingScheme newPricingScheme = pricingSchemeList.AddNew();
                    newPricingScheme.Name = key;
                }
            }

            //Save any new Pricing Schemes
            pricingSchemeList.Save();
            // The cache must be refreshed after the save, or the lookup below would not see the
            // new schemes.
            PricingSchemeCacheListManager.Instance.UpdateCache();

            //Find Pricing Schemes now for each Key
            foreach (string pricingScheme in rawPricingScheme.Keys)
            {
                foreach (PricingSchemeCacheObject pricingSchemeType in PricingSchemeCacheListManager.Instance.Cache)
                {
                    // This lookup ignores case and surrounding spaces, like the duplicate check above.
                    if (pricingScheme.Trim().ToLower() == pricingSchemeType.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataCustomer data in rawPricingScheme[pricingScheme])
                            data.DefaultPricingSchemeId = pricingSchemeType.PricingSchemeId;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Take the string value of the terms column and update it with the appropriate payment terms
        /// </summary>
        /// <param name="raw">The raw data with string typed Terms</param>
        /// <returns>corresponding dictionary where the terms have kept their value</returns>
        public static void ImportTerms(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataCustomer>> rawTerms)
        {
            //Retrieve Current Terms List
            PaymentTermsEditableList termsList = PaymentTermsEditableList.GetPaymentTermsEditableList();

            //Load Existing Terms
            bool existingTerms = false;

            //Add any Terms not currently in the system
            foreach (string key in rawTerms.Keys)
            {
                existingTerms = false;
                foreach (PaymentTerms terms in termsList)
                {
                    // The duplicate check ignores case and surrounding spaces, so "Net 30" and
                    // "net 30 " count as the same terms.
                    if (key.Trim().ToLower() == terms.Name.Trim().ToLower())
                    {
                        existingTerms = true;
                        break;
                    }
                }
                if (!existingTerms)
                {
                    PaymentTerms newTerms = termsList.AddNew();
                    newTerms.Name = key;
                    // DaysDue is taken from the last word of the name: "Net 30" gives 30. A name
                    // whose last word is not a number, such as "COD", gets 0.
                    string[] split = key.Split(' ');
                    try
                    { newTerms.DaysDue = Int32.Parse(split[split.Length - 1]); }
                    catch (Exception) { newTerms.DaysDue = 0; }
                }
            }

            //Save any new Terms
            termsList.Save();
            // The cache must be refreshed after the save so the id lookup below can see the new
            // terms.
            PaymentTermsCacheListManager.Instance.UpdateCache();

            //Find Terms now for each Key
            foreach (string terms in rawTerms.Keys)
            {
                foreach (PaymentTermsCacheObject termType in PaymentTermsCacheListManager.Instance.Cache)
                {
                    if (terms.Trim().ToLower() == termType.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataCustomer data in rawTerms[terms])
                            data.DefaultPaymentTermsId = termType.PaymentTermsId;
                        break;
                    }
                }
            }
        }
        #endregion

        #region Vendor Imports

        /// <summary>
        /// Take the string value of the terms column and update it with the appropriate payment terms
        /// </summary>
        /// <param name="raw">The raw data with string typed Terms</param>
        /// <returns>corresponding dictionary where the terms have kept their value</returns>
        public static void ImportTerms(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataVendor>> rawTerms)
        {
            //Retrieve Current Terms List
            PaymentTermsEditableList termsList = PaymentTermsEditableList.GetPaymentTermsEditableList();

            //Load Existing Terms
            bool existingTerms = false;

            //Add any Terms not currently in the system
            foreach (string key in rawTerms.Keys)
            {
                existingTerms = false;
                foreach (PaymentTerms terms in termsList)
                {
                    if (key.Trim().ToLower() == terms.Name.Trim().ToLower())
                    {
                        existingTerms = true;
                        break;
                    }
                }
                if (!existingTerms)
                {
                    PaymentTerms newTerms = termsList.AddNew();
                    newTerms.Name = key;
                    string[] split = key.Split(' ');
                    // Same rule as the customer version: "Net 15" gives 15 days, and anything
                    // unparseable gives 0.
                    try
                    { newTerms.DaysDue = Int32.Parse(split[split.Length - 1]); }
                    catch (Exception) { newTerms.DaysDue = 0; }
                }
            }

            //Save any new Terms
            termsList.Save();
            PaymentTermsCacheListManager.Instance.UpdateCache();

            //Find Terms now for each Key
            foreach (string terms in rawTerms.Keys)
            {
                foreach (PaymentTermsCacheObject termType in PaymentTermsCacheListManager.Instance.Cache)
                {
                    // This lookup ignores case and surrounding spaces, like the duplicate check above.
                    if (terms.Trim().ToLower() == termType.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataVendor data in rawTerms[terms])
                            data.DefaultPaymentTermsId = termType.PaymentTermsId;
                        break;
                    }
                }
            }
        }

        #endregion // Vendor Imports

        #region Item Imports

        /// <summary>
        /// Take the string value of the Prefered Vendor Name column and update it with the appropriate PrefVendId
        /// </summary>
        /// <param name="raw">The raw data with string typed PrefVendorId</param>
        /// <returns>corresponding dictionary where the PrefVendtId has kept it's value</returns>
        public static void ImportPrefVend(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataItem>> rawPrefVend)
        {

            //List of Vendors
            var vendorCache = VendorListCacheListManager.Instance.Cache;

            //Load Existing Vendors
            bool existingVendor = false;

            //Add any Vendors not currently in the system
            foreach (string key in rawPrefVend.Keys)
            {
                // Each missing vendor is saved at once, one save per name, before the cache is
                // refreshed.
                existingVendor = (VendorListCacheListManager.Instance.GetByName(key) != null);

                if (!existingVendor)
                {
                    //create entry
                    Vendor newVendor = Vendor.NewVendor();
                    newVendor.Name = key;
                    newVendor.Save();
                }
            }

            //Update the Cache
            VendorListCacheListManager.Instance.UpdateCache();

            //Find Vendors now for each Key
            foreach (string prefVend in rawPrefVend.Keys)
            {
                // Matching ignores case and surrounding spaces.
                foreach (VendorListCacheObject vendor in VendorListCacheListManager.Instance.Cache)
                {
                    if (prefVend.Trim().ToLower() == vendor.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataItem data in rawPrefVend[prefVend])
                            data.LastVendorId = vendor.VendorId;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Take the string value of the category column and update it with the appropriate category.
        /// </summary>
        /// <param name="raw">The raw data with string typed Category</param>
        /// <returns>corresponding dictionary where the category has kept it's value</returns>
        public static void ImportCategory(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataItem>> rawCategory)
        {
            //Create new list of permissable categories
            CategoryCacheListManager.Instance.UpdateCache();

            // Only active categories count as existing. A name that matches only an inactive
            // category gets a new active one created.
            foreach (string rawKey in rawCategory.Keys)
            {
                string stdName = rawKey.Trim().ToLower();
                CategoryCacheObject category = (from x in CategoryCacheListManager.Instance.Cache
                                                where x.IsActive
                                                && (stdName == x.Name.Trim().ToLower())
                                                select x).FirstOrDefault();

                if (category == null)
                {
                    // if no category is found, add a new category with the passed name
                    CategoryEditableList categoryList = CategoryEditableList.NewCategoryEditableList();
                    Category newCategory = categoryList.AddNew();
                    newCategory.Name = rawKey;
                    categoryList.Save();
                }
            }

            // Update again so that newly added categories are found
            CategoryCacheListManager.Instance.UpdateCache();

            //Find Categories now for each Key
            foreach (string category in rawCategory.Keys)
            {
                string stdName = category.Trim().ToLower();
                CategoryCacheObject cat = (from x in CategoryCacheListManager.Instance.Cache
                                           where x.IsActive
                                           && (stdName == x.Name.Trim().ToLower())
                                           select x).FirstOrDefault();

                // Rows whose category still cannot be found keep their current CategoryId.
                if (cat != null)
                    foreach (ImpExpImportDataItem data in rawCategory[category])
                        data.CategoryId = cat.CategoryId;

            }
        }
        #endregion

        #region ItemInventory Imports
        /// <summary>
        /// Take the string value of the subnComponentItemName and itemName id's and update them with the appropriate ids
        /// </summary>
        /// <param name="raw">The raw data with string typed subnComponentItemName and itemName</param>
        /// <returns>corresponding dictionary where the ids have kept their values</returns>
        public static void ImportItemInventory(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataInventory>> rawItems)
        {

            // Records names created in this call, so repeated keys are not created twice even
            // before the cache is refreshed.
            HashedSet<string> ItemsCreated = new HashedSet<string>();

            //Add any Products not currently in the system
            foreach (string key in rawItems.Keys)
            {
                // An empty item name stops the whole import with an error instead of creating an
                // unnamed product.
                if (key == null || key == string.Empty) throw new OperationException("Error importing inventory", "Import failed when trying to import an empty item name");
                ItemCacheObject thisItem = ItemCacheListManager.Instance.GetItemByName(key);

                if (thisItem == null && !ItemsCreated.Contains(key))
                {
                    ItemsCreated.Add(key);
                    //add a new product
                    Product newProduct = Product.NewProduct(EnumItemType.Enums.StockedProduct);
                    newProduct.Name = key;
                    newProduct.Save();
                }
            }

            //Update the item Cache
            ItemCacheListManager.Instance.UpdateCache();

            //Find Items now for each Key
            foreach (string itemName in rawItems.Keys)
            {

                ItemCacheObject curItem = ItemCacheListManager.Instance.GetItemByName(itemName);
                if (curItem != null)
                {  // we have this item name in our system
                    foreach (ImpExpImportDataInventory data in rawItems[itemName])
                        data.ProdId = curItem.ProdId;
                }

            }
        }
        #endregion

        #region ItemBom Imports

        /// <summary>
        /// Take the string value of the subnComponentItem and item columns and update them with the appropriate ItemNames
        /// </summary>
        /// <param name="raw">The raw data with string typed subnComponentItemName and itemName</param>
        /// <returns>corresponding dictionary where the names have kept their values</returns>
        public static void ImportItemBom(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataBom>> rawFinishedItems, ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataBom>> rawComponentItems)
        {

            HashedSet<string> ItemsCreated = new HashedSet<string>();

            //Add any Products not currently in the system
            foreach (string key in rawFinishedItems.Keys.Union(rawComponentItems.Keys))
            {
                if (string.IsNullOrEmpty(key)) throw new OperationException("Error importing bom", "Import failed when trying to import an empty item name");
                ItemCacheObject thisItem = ItemCacheListManager.Instance.GetItemByName(key);

                if (thisItem == null && !ItemsCreated.Contains(key))
                {
                    ItemsCreated.Add(key);
                    //add a new product
                    Product newProduct = Product.NewProduct(EnumItemType.Enums.StockedProduct);
                    newProduct.Name = key;
                    newProduct.Save();
                }
            }

            //Update the item Cache
            ItemCacheListManager.Instance.UpdateCache();

            //Find Items now for each Key
            foreach (string itemName in rawFinishedItems.Keys)
            {

                ItemCacheObject curItem = ItemCacheListManager.Instance.GetItemByName(itemName);
                if (curItem != null)
                {  // we have this item name in our system
                    foreach (ImpExpImportDataBom data in rawFinishedItems[itemName])
                        data.FinishedProdId = curItem.ProdId;
                }

            }

            // Components resolve the same way as finished items, but set ComponentProdId.
            foreach (string itemName in rawComponentItems.Keys)
            {

                ItemCacheObject curItem = ItemCacheListManager.Instance.GetItemByName(itemName);
                if (curItem != null)
                {  // we have this item name in our system
                    foreach (ImpExpImportDataBom data in rawComponentItems[itemName])
                        data.ComponentProdId = curItem.ProdId;
                }
            }
        }
        #endregion

        #region Location Imports

        public static void ImportLocationInventory(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataInventory>> rawLocation)
        {
            //Retrieve Current Locations
            LocationEditableList locationList = LocationEditableList.GetLocationEditableList();

            //Load Existing Locations
            bool existingLocation = false;

            //Add any Locations not currently in the system
            foreach (string key in rawLocation.Keys)
            {
                // Must be reset for each key, or one match would block adding every later missing
                // location.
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
            foreach (string locationName in rawLocation.Keys)
            {
                foreach (LocationCacheObject location in LocationCacheListManager.Instance.Cache)
                {
                    if (locationName.Trim().ToLower() == location.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataInventory data in rawLocation[locationName])
                            data.LocationId = location.LocationId;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Take the string value of the location column and update it with the appropriate location
        /// </summary>
        /// <param name="raw">The raw data with string typed LocationName</param>
        /// <returns>corresponding dictionary where the LocationName has kept it's value</returns>
        public static void ImportLocation(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataItem>> rawDefaultLocation)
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
                        foreach (ImpExpImportDataItem data in rawDefaultLocation[locationName])
                            data.DefaultLocationId = location.LocationId;
                        break;
                    }
                }
            }
        }

        #endregion // Item Imports

        #region Import ItemTaxCodes

        /// <summary>
        /// import ItemTaxCode
        /// </summary>
        public static void ImportItemTaxCode(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataItem>> rawItemTaxCode)
        {
            // The match is exact and case-sensitive, and unknown item tax codes are never created.
            foreach (string key in rawItemTaxCode.Keys)
            {
                foreach (ItemTaxCodeCacheObject itemTaxCode in ItemTaxCodeCacheListManager.Instance.Cache)
                {
                    if (key == itemTaxCode.Name)
                    {
                        foreach (var data in rawItemTaxCode[key])
                        {
                            data.ItemTaxCodeId = itemTaxCode.ItemTaxCodeId;
                        }
                        break;

                    }
                }
            }
        }
        #endregion
    }
}
