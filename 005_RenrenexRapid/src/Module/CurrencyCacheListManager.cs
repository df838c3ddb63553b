/*
 * Looks up currencies in a shared cache and builds CurrencyFormatter objects for them, through one
 * lazily created instance. The home currency is whatever id CompanyPreferences.Instance.CurrencyId
 * holds, and most formatter methods fall back to the home currency's formatter when the id is null
 * or not cached. That fallback in turn uses NumberFormatInfo.CurrentInfo when the home currency
 * itself is missing from the cache. The code, region and country lookups all end in a cache scan
 * that compares codes trimmed and upper-cased, returning the first match or null.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Csla;
using Renrenex.Rapid.Base;
using System.Globalization;

namespace Renrenex.Rapid.Module
{
    public class CurrencyCacheListManager : GenCurrencyCacheListManager
    {
        /// <summary>
        /// LCID of the invariant culture; GetCurrencyFromCountry skips cultures with this id
        /// because the invariant culture has no region to compare against.
        /// </summary>
        private const int INVARIANT_CULTURE = 0x007F;

        public const int DEFAULT_CURRENCY_ID = 1;
        public const string COMPANY_ATTRIBUTE_DEFAULT_CURRENCY_INITIALIZED = "initialized.currency";

        ///////////////////////////////////////////////////////////
        // Class instance
        ///////////////////////////////////////////////////////////
        private static CurrencyCacheListManager _instance;
        /// <summary>
        /// Built on the first read and the same object is returned on every later read.
        /// </summary>
        public static CurrencyCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CurrencyCacheListManager();
                }
                return _instance;
            }
        }

        ///////////////////////////////////////////////////////////
        // Public Business Logic
        ///////////////////////////////////////////////////////////
        public CurrencyFormatter GetCurrencyFormatter(int? currencyId)
        {
            // A home or null id gets the home formatter with its cached symbol and position, while
            // a cached foreign id gets a code prefix, for example Code "EUR" shows amounts after
            // "EUR ". An id not found in the cache also falls back to the home formatter.
            if (currencyId == null || IsHomeCurrency(currencyId.Value))
            {
                return GetCurrentCurrencyFormatter();
            }
            else
            {
                CurrencyCacheObject cObj = this.GetObject(currencyId.Value);
                if (cObj == null)
                {
                    return GetCurrentCurrencyFormatter();
                }
                else
                {
                    return GetForeignCurrencyFormatter(cObj);
                }
            }
        }

        public CurrencyFormatter GetCurrencyFormatterForceCodeDisplay(int? currencyId)
        {
            // Every result uses the code-prefix style, the home currency included. The default is
            // built from the home currency's cache object before the id is looked at, so the home
            // currency must be present in the cache for this method to work.
            CurrencyFormatter defaultFormatter
                = GetForeignCurrencyFormatter(this.GetCurrentCurrencyCacheObject());

            if(currencyId == null)	return defaultFormatter;
            CurrencyCacheObject cObj = this.GetObject(currencyId.Value);
            if (cObj == null)
            {
                return defaultFormatter;
            }

            return GetForeignCurrencyFormatter(cObj);
        }

        public CurrencyFormatter GetCurrencyFormatterShowForeign(int? currencyId)
        {
            // Same branching as GetCurrencyFormatter, except that a foreign currency keeps its own
            // cached symbol and position instead of the code prefix.
            if (currencyId == null || IsHomeCurrency(currencyId.Value))
            {
                return GetCurrentCurrencyFormatter();
            }
            else
            {
                CurrencyCacheObject cObj = this.GetObject(currencyId.Value);
                if (cObj == null)
                {
                    return GetCurrentCurrencyFormatter();
                }
                else
                {
                    return GetCurrencyFormatter(cObj);
                }
           }
        }

        public static bool IsHomeCurrency(int currencyId)
        {
            // Reads the company preference on each call, so a change to the home currency is seen
            // at once.
            return (CompanyPreferences.Instance.CurrencyId == currencyId);
        }

        public static CurrencyFormatter GetForeignCurrencyFormatter(CurrencyCacheObject o)
        {
            // The position is fixed to prefix, with Code plus one space in place of the symbol;
            // decimal places, separators and negative style still come from the cache object.
            return new CurrencyFormatter((int)o.DecimalPlaces, o.DecimalSeparator, o.ThousandsSeparator, o.Code + " ", EnumCurrencyPositionType.IsPrefix, (EnumCurrencyNegativeType)o.CRNegativeType);
        }

        public static CurrencyFormatter GetCurrencyFormatter(CurrencyCacheObject o)
        {
            // Uses the cached symbol, and the cached position and negative types cast to their
            // enums.
            return new CurrencyFormatter((int)o.DecimalPlaces, o.DecimalSeparator, o.ThousandsSeparator, o.Symbol, (EnumCurrencyPositionType)o.CRCurrencyPositionType, (EnumCurrencyNegativeType)o.CRNegativeType);
        }

        public CurrencyFormatter GetCurrentCurrencyFormatter()
        {
            var cObj = GetCurrentCurrencyCacheObject();
            if (cObj == null)
            {
                // The home currency is not in the cache, so formatting follows the number format
                // of the current thread culture.
                return new CurrencyFormatter(NumberFormatInfo.CurrentInfo);
            }
            return GetCurrencyFormatter(cObj);
        }

        public string GetCurrencyName(int? idNullable)
        {
            // A null id and an id missing from the cache both give an empty string, so callers can
            // show the result without a null check.
            if (!idNullable.HasValue)
            {
                return "";
            }
            int id = idNullable.Value;
            CurrencyCacheObject o = this.GetObject(id);
            if (o != null)
            {
                return o.Description;
            }
            else
            {
                return "";
            }
        }

        public string GetCurrencyCode(int? idNullable)
        {
            // Same empty-string rule as GetCurrencyName, but returns the currency code.
            if (!idNullable.HasValue)
            {
                return "";
            }
            int id = idNullable.Value;
            CurrencyCacheObject o = this.GetObject(id);
            if (o != null)
            {
                return o.Code;
            }
            else
            {
                return "";
            }
        }

        public CurrencyCacheObject GetCurrentCurrencyCacheObject()
        {
            return this.GetObject(CompanyPreferences.Instance.CurrencyId);
        }


        public decimal? Round(decimal? amount, int? currencyId)
        {
            // Rounding follows the formatter GetCurrencyFormatter picks, so a null or uncached id
            // rounds with the home currency's decimal places.
            return GetCurrencyFormatter(currencyId).Round(amount);
        }

        public decimal Round(decimal amount, int? currencyId)
        {
            return GetCurrencyFormatter(currencyId).Round(amount);
        }

        public int? GetCurrencyFromRegion()
        {
            // The current region comes from the current culture; its ISO currency code and the
            // cached codes are both trimmed and upper-cased, so " usd" in the cache still matches
            // "USD".
            RegionInfo region = RegionInfo.CurrentRegion;

            string code = region.ISOCurrencySymbol.Trim().ToUpper();
            CurrencyCacheObject cObj = (from x in Cache
                                        where x.Code.Trim().ToUpper() == code
                                        select x).FirstOrDefault();  

            if (cObj != null)
            {
                return cObj.CurrencyId;
            }
            return null;
        }

        public int? GetCurrencyFromCode(string code)
        {
            // The code must not be null, since Trim is called on it; the first cached currency
            // whose normalized code is equal wins.
            code = code.Trim().ToUpper();
            CurrencyCacheObject cObj = (from x in Cache
                                        where x.Code.Trim().ToUpper() == code
                                        select x).FirstOrDefault();

            if (cObj != null)
            {
                return cObj.CurrencyId;
            }
            return null;
        }

        public int? GetCurrencyFromCountry(String country)
        {
            if (String.IsNullOrEmpty(country))
            {
                return null;
            }

            // Lower-casing first lets the fixed names below match any casing, for example " USA "
            // becomes "usa" and looks up "USD". A listed name whose code is not in the cache
            // returns null straight away, without the culture scan.
            country = country.Trim().ToLower();

            switch (country)
            {
                case "china":
                    return GetCurrencyFromCode("CNY");

                case "hong kong":
                    return GetCurrencyFromCode("HKD");

                case "uk":
                case "britain":
                    return GetCurrencyFromCode("GBP");

                case "germany":
                    return GetCurrencyFromCode("EUR");

                case "nigeria":
                    return GetCurrencyFromCode("NGN");

                case "tanzania":
                    return GetCurrencyFromCode("TZS");

                case "uae":
                case "united arab emirates":
                    return GetCurrencyFromCode("AED");

                case "us":
                case "usa":
                case "united states":
                case "united states of america":
                    return GetCurrencyFromCode("USD");
            }

            // For other names, each specific culture's region is compared by native and English
            // name, lower-cased; the first region whose ISO currency code is in the cache decides
            // the result.
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            foreach (CultureInfo info in cultures)
            {
                try
                {
                    if (info.LCID == CurrencyCacheListManager.INVARIANT_CULTURE)   // Invariant culture
                    {
                        continue;   
                    }

                    // Building a RegionInfo can throw for some LCIDs; the empty catch skips that
                    // culture and the scan goes on.
                    RegionInfo currentRegion = new RegionInfo(info.LCID);
                    if (currentRegion.NativeName.Trim().ToLower() == country ||
                        currentRegion.EnglishName.Trim().ToLower() == country)
                    {
                        int? ret = GetCurrencyFromCode(currentRegion.ISOCurrencySymbol);
                        if (ret.HasValue)
                        {
                            return ret;
                        }
                    }
                }
                catch
                {
                }
            }

            // No listed name and no region matched with a cached currency.
            return null;
        }

    }
}
