using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Manager for the cached sorted and filtered collection of Pricing Scheme objects
    /// </summary>
    public class PricingSchemeCacheListManager : GenPricingSchemeCacheListManager,
        System.Collections.Generic.IComparer<int>
    {
        private static PricingSchemeCacheListManager _instance = null;
        /// <summary>
        /// Singleton instance of the manager.
        /// </summary>
        public static PricingSchemeCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PricingSchemeCacheListManager();
                }
                return _instance;
            }
        }                

        /// <summary>
        /// Get the corresponding pricing scheme name.
        /// </summary>
        /// <param name="pricingSchemeId">the corresponding pricing scheme ID.</param>
        /// <returns>the corresponding pricing scheme name</returns>
        public string GetPricingSchemeName(int? pricingSchemeId)
        {
            if (!pricingSchemeId.HasValue)
            {
                return "";
            }
            int pricingScheme = pricingSchemeId.Value;
            PricingSchemeCacheObject result = GetObject(pricingScheme);
        
            if (result != null)
            {
                return result.Name;
            }
            return "";
        }

        /// <summary>
        /// Currency getter.
        /// </summary>
        /// <returns></returns>
        public CurrencyAndExchangeRate? DefaultPricingSchemeCurrencyGetter()
        {
            // Never returns null despite the nullable return type. With no default scheme set, or
            // one not in the cache, GetCurrencyId falls back to the company currency.
            return new CurrencyAndExchangeRate(
                        GetCurrencyId(GlobalDefaults.Instance.DefaultPricingSchemeId), null);
        }

        /// <summary>
        /// Get the currency of the corresponding pricing scheme. Returns Company Baseline currency if pricingSchemeId not given.
        /// </summary>
        /// <param name="pricingSchemeId">the corresponding pricing scheme ID.</param>
        /// <returns>the currency ID of the corresponding pricing scheme</returns>
        public int GetCurrencyId(int? pricingSchemeId)
        {
            // Both a missing ID and an ID not found in the cache fall back to the company
            // currency, so a currency ID is always returned.
            if (!pricingSchemeId.HasValue)
            {
                return CompanyPreferences.Instance.CurrencyId;
            }
            int pricingScheme = pricingSchemeId.Value;
            PricingSchemeCacheObject result = GetObject(pricingScheme);
        
            if (result != null)
            {
                return result.CurrencyId;
            }
            return CompanyPreferences.Instance.CurrencyId;
        }

        /// <summary>
        /// Get a PricingSchemeCacheObject given it's name.
        /// </summary>
        /// <param name="name">
        /// The name of the pricing scheme.
        /// </param>
        /// <returns>The corresponding PricingSchemeCacheObject.</returns>
        public PricingSchemeCacheObject GetByName(System.String name)
        {
            foreach (PricingSchemeCacheObject obj  in Cache)
            {
                // Ignores case and surrounding spaces; first match wins, null if none. name and
                // each cached Name must be non-null.
                if (obj.Name.Trim().ToLower() == name.Trim().ToLower())
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// Puts the default scheme first and orders the rest by name. With default 5, Compare(5, 2)
        /// is -1 and Compare(2, 5) is 1. An ID not in the cache has an empty name, so it sorts
        /// before named schemes.
        /// </summary>
        public int Compare(int id1, int id2)
        {
            if(id1 == id2)
            {
                return 0;
            }
            // With no default set, neither this check nor the next matches, and names alone decide
            // the order.
            if(id1==GlobalDefaults.Instance.DefaultPricingSchemeId
                && GlobalDefaults.Instance.DefaultPricingSchemeId.HasValue)
            {
                return -1;
            }
            if(id2==GlobalDefaults.Instance.DefaultPricingSchemeId
                && GlobalDefaults.Instance.DefaultPricingSchemeId.HasValue)
            {
                return 1;
            }
            return PricingSchemeCacheListManager.Instance.GetPricingSchemeName(id1)
                .CompareTo(PricingSchemeCacheListManager.Instance.GetPricingSchemeName(id2));
        }
    }

    /// <summary>
    /// Pricing Scheme filtered cache list
    /// </summary>
    public class PricingSchemeFilteredCacheList
        : GenPricingSchemeFilteredCacheList
    {
        public PricingSchemeFilteredCacheList(CompoundFilterProvider filter)
            : base(filter)
        {            
        }

        public static CompoundFilterProvider GetIsActiveFilter()
        {
            CompoundFilterProvider _tempfilter = new CompoundFilterProvider();
            _tempfilter.addFilter(new SimpleFilter("IsActive", true));
            return _tempfilter;
        }

        public static CompoundFilterProvider GetAllFilter()
        {
            return new CompoundFilterProvider();
        }
    }
}
