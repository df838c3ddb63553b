/*
 * Answers item questions by id, barcode or name on top of the inherited item cache. Most methods
 * fetch one ItemCacheObject through GetObject and fall back to null, an empty string, false or a
 * default when it is absent. Barcode and name searches use dictionaries built lazily from Cache
 * and dropped in DoCacheUpdated, so the next search rebuilds them. Unit conversion and purchase
 * pricing use the ratio pairs stored on each item, and default locations fall back through item,
 * user and global settings.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using log4net;

namespace Renrenex.Rapid.Module
{
    public class ItemCacheListManager : GenItemCacheListManager
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        static ItemCacheListManager _instance = default(ItemCacheListManager);
        /// <summary>
        /// Keys are trimmed, lower-cased barcodes and names; each map stays null until its first
        /// search and is reset to null when the cache is updated.
        /// </summary>
        Dictionary<string, ItemCacheObject> _BarcodeLookup;
        Dictionary<string, ItemCacheObject> _NameLookup;
        public static ItemCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ItemCacheListManager();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Returns 1 for the base Uom, SoUomRatioStd / SoUomRatio for the sales unit and
        /// PoUomRatioStd / PoUomRatio for the purchase unit. It returns null for an unknown item,
        /// an unmatched name or a zero ratio. The base name is tested first, so it wins if a sales
        /// or purchase name is the same. Names are compared with ==, so matching is case-sensitive.
        /// Example: SoUomRatioStd 12 and SoUomRatio 1 give 12.0.
        /// </summary>
        public double? GetConversionRate(int id, string uomName)
        {
            ItemCacheObject item = GetObject(id);
            if (null == item)
                return null;
            if (item.Uom == uomName)
                return 1;
            if (item.SoUomName == uomName)
            {
                if (item.SoUomRatio != 0)
                    return (double)item.SoUomRatioStd / (double)item.SoUomRatio;
                else
                    return null;
            }
            if (item.PoUomName == uomName)
            {
                if (item.PoUomRatio != 0)
                    return (double)item.PoUomRatioStd / (double)item.PoUomRatio;
                else
                    return null;
            }
            
            return null;
        }


        #region Pricing methods

        public CurrencyValue GetDefaultPrice(int id)
        {
            ItemCacheObject item = GetObject(id);

            if (null == item)
                return null;

            return item.CurrencyDefaultPrice;
        }

        /// <summary>
        /// Without an item or a usable purchase unit this is just subtotal / quantity. Otherwise it
        /// is scaled by the purchase ratio pair: subtotal 120, quantity 10, PoUomRatioStd 12 and
        /// PoUomRatio 1 give 120 * 12 / 10 / 1 = 144. quantity must be nonzero, because decimal
        /// division by zero throws DivideByZeroException.
        /// </summary>
        public decimal ConvertToPriceByPoUom(int id, decimal quantity, decimal subtotal)
        {
            ItemCacheObject item = GetObject(id);
            if (null == item)
                return subtotal / quantity;
            // HasPoUom guarantees that PoUomRatio is nonzero before it is used as a divisor below.
            if (!item.HasPoUom())
                return subtotal / quantity;

            return subtotal * item.PoUomRatioStd / quantity / item.PoUomRatio;
        }

        #endregion

        /// <summary>
        /// Dropping both maps makes the next barcode or name search rebuild them from the current
        /// Cache.
        /// </summary>
        protected override void DoCacheUpdated()
        {
            _BarcodeLookup = null;
            _NameLookup = null;
        }

        public ItemCacheObject GetItemByExactBarcode(string barcode)
        {
            if (null == _BarcodeLookup)
            {
                _BarcodeLookup = BuildBarcodeLookup();
            }
            // barcode must not be null. It is trimmed and lower-cased like the keys, so " AB12 "
            // finds an item stored as "ab12".
            return _BarcodeLookup.GetWithDefault(barcode.Trim().ToLowerInvariant(), null);
        }

        Dictionary<string, ItemCacheObject> BuildBarcodeLookup()
        {
            Dictionary<string, ItemCacheObject> d = new Dictionary<string, ItemCacheObject>();
            foreach (ItemCacheObject item in Cache)
            {
                // A null barcode is treated as empty and skipped. When two items share a
                // normalized barcode, the first one in Cache order keeps the key and the later one
                // cannot be found by barcode.
                string s = (item.BarCode ?? "").Trim().ToLowerInvariant();
                if (!String.IsNullOrEmpty(s))
                    if (!d.ContainsKey(s))
                        d.Add(s, item);
            }
            return d;
        }

        public ItemCacheObject GetItemByName(string name)
        {
            // The map is built before the null check, so even a null name triggers the first
            // build.
            if (null == _NameLookup)
            {
                _NameLookup = BuildNameLookup();
            }
            if (null == name)
                return null;
            return _NameLookup.GetWithDefault(name.Trim().ToLowerInvariant(), null);
        }

        Dictionary<string, ItemCacheObject> BuildNameLookup()
        {
            Dictionary<string, ItemCacheObject> d = new Dictionary<string, ItemCacheObject>();
            foreach (ItemCacheObject item in Cache)
            {
                // Same rules as the barcode map: blank names are skipped and the first item wins a
                // duplicate, e.g. "Bolt" and " bolt " share one key.
                string s = (item.Name ?? "").Trim().ToLowerInvariant();
                if (!String.IsNullOrEmpty(s))
                    if (!d.ContainsKey(s))
                        d.Add(s, item);
            }
            return d;
        }


        public string GetItemName(int? id)
        {
            if (id == null)
                return "";
            ItemCacheObject item = GetObject(id.Value);
            if (null != item)
                return item.Name;
            else
                return "";
        }


        public string GetItemDescription(int? id)
        {
            if (id == null)
                return "";
            ItemCacheObject item = GetObject(id.Value);
            if (null != item)
                return item.Description;
            else
                return "";
        }

        /// <summary>
        /// Tries, in order: locationId if it is positive, the item's DefaultLocationId if positive,
        /// the current user's default, and then GlobalDefaults. Example: locationId 0 with an item
        /// default of 3 returns 3.
        /// </summary>
        public int GetDefaultLocation(int? locationId, int prodId)
        {
            if (null != locationId && 0 < locationId && null != locationId)
                return locationId.Value;
            ItemCacheObject item = GetObject(prodId);
            if (null != item && null != item.DefaultLocationId && 0 < item.DefaultLocationId && null != item.DefaultLocationId)
                return item.DefaultLocationId.Value;

            // Return USER.DefaultLocationId
            int? UserDefaultLocationId = UserCacheListManager.Instance.GetUserDefaultLocationId();
            if (!UserDefaultLocationId.HasValue)
            {
                return GlobalDefaults.Instance.DefaultLocationId;
            }

            return UserDefaultLocationId.Value;
        }

        public string GetDefaultSublocation(int prodId)
        {
            ItemCacheObject item = GetObject(prodId);
            if (null == item)
                return string.Empty;
            else
                return item.DefaultSublocation;
        }

        public int? GetItemType(int prodId)
        {
            ItemCacheObject item = GetObject(prodId);
            if (null == item)
                return null;
            else
                return item.ItemType;
        }

        public string GetItemCategoryName(int prodId)
        {
            ItemCacheObject item = GetObject(prodId);
            if (null == item)
                return null;
            else
                return item.CategoryName;
        }

        public string GetLastVendorName(int prodId)
        {
            ItemCacheObject item = GetObject(prodId);
            if (null == item)
                return null;
            else
                return item.LastVendorName;
        }

        /// <summary>
        /// GeneralItems or StockableItems
        /// </summary>
        /// <param name="prodId"></param>
        /// <returns></returns>
        public bool IsProduct(int prodId)
        {
            ItemCacheObject item = GetObject(prodId);
            if (null == item)
                return false;
            // Both unstocked and stocked types count as products, whereas IsStockableProduct
            // accepts only the stocked type.
            if ((int)EnumItemType.Enums.UnstockedProduct == item.ItemType)
                return true;
            if ((int)EnumItemType.Enums.StockedProduct == item.ItemType)
                return true;
            return false;
        }

        public bool IsService(int prodId)
        {
            ItemCacheObject item = GetObject(prodId);
            if (null == item)
                return false;
            if ((int)EnumItemType.Enums.Service == item.ItemType)
                return true;
            return false;
        }

        public bool IsStockableProduct(int prodId)
        {
            ItemCacheObject item = GetObject(prodId);
            if (null == item)
                return false;
            if ((int)EnumItemType.Enums.StockedProduct == item.ItemType)
                return true;
            return false;
        }


        public decimal? GetReorderQuantity(int prodId)
        {
            ItemCacheObject item = GetObject(prodId);
            if (null != item)
                return item.ReorderQuantity;
            return null;
        }

        /// <summary>
        /// A null prodId or an unknown item gives null, the same result as an item whose
        /// BomChildren is null.
        /// </summary>
        public int? GetBomChildren(int? prodId)
        {
            if (null == prodId)
                return null;

            ItemCacheObject item = GetObject(prodId.Value);
            if (null == item)
                return null;

            return item.BomChildren;
        }

    }
}
