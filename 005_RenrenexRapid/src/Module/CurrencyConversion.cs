/*
 * Adds currency behaviour on top of the generated base class: a CurrencyValue view that pairs
 * CurrencyId with ExchangeRate, extra validation rules, and static helpers that convert amounts
 * using cached exchange rates. The helpers look up rates by currency id through
 * CurrencyConversionCacheListManager. ToHomeCurrency divides by a rate, FromHomeCurrency
 * multiplies by one, and ToCurrency does both in turn to move an amount from one currency to
 * another. In ToCurrency a missing or empty cached rate counts as 1; the other two helpers return
 * the amount unchanged in that case.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using log4net;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CurrencyConversion : GenCurrencyConversion, IGetDGVCurrency
    {
        #region Attributes
        protected static CurrencyConversion securityInstance = null;
        
        /// <summary>
        /// Created on first read and then reused; GenCurrencyConversion.DeleteCurrencyConversion
        /// asks it for CanDeleteObject before deleting.
        /// </summary>
        public static CurrencyConversion SecurityInstance
        {
            get
            {
                if (securityInstance == null){
                    securityInstance = new CurrencyConversion();
                }
                return securityInstance;
            }
        }
    
        #endregion //Attributes

        #region Factory Methods

        /// <summary>
        /// Internal factories used by code in this assembly, one for a new unsaved object and one
        /// for a row read from a data reader.
        /// </summary>
        internal static CurrencyConversion NewCurrencyConversion()
        {
            return new CurrencyConversion();
        }

        internal static CurrencyConversion GetCurrencyConversion(NullableDataReader dr)
        {
            return new CurrencyConversion(dr);
        }


        #endregion //Factory Methods
        #region Constructors
        public CurrencyConversion()
            : base()
        { }

        protected CurrencyConversion(NullableDataReader dr)
            : base(dr)
        { }
        #endregion //Constructors
        #region Custom Methods

        /// <summary>
        /// Pair currency to exchange rate.
        /// </summary>
        public CurrencyValue CurrencyValue
        {
            get
            {
                // A new CurrencyValue is built on every read, so the setter below compares the
                // incoming value with a fresh instance.
                return new CurrencyValue(CurrencyId, this.ExchangeRate);
            }
            set
            {
                if (this.CurrencyValue != value)
                {
                    this.CurrencyId = value.CurrencyId;
                    // A null value stores a rate of 1, the same as the default that
                    // SetStaticDefaultValues sets.
                    this.ExchangeRate = value.Value == null ? 1 : (decimal)value.Value;
                    // The notification is raised under CurrencyValue because it is not a
                    // persistent property, while the CurrencyId and ExchangeRate setters above
                    // raise their own.
                    NonPersistentPropertyHasChanged("CurrencyValue");
                }
            }
        }

        #endregion Custom Methods

        protected override void DoAddCustomBusinessRules()
        {
            // The base AddBusinessRules calls this hook after it registers the precision rule on
            // ExchangeRate.
            ValidationRules.AddRule(
                CommonValidationRules.NotZero,
                "ExchangeRate");

            ValidationRules.AddRule(
                CommonValidationRules.FieldIdRequired,
                "CurrencyId");

            ValidationRules.AddRule(NonZeroExchangeRateRuleHandler,
                new Csla.Validation.RuleArgs("CurrencyValue"));
        }

        private static bool NonZeroExchangeRateRuleHandler(object target, Csla.Validation.RuleArgs e)
        {

            // Fails only for a value that is exactly zero, so a null value passes this rule.
            if (((CurrencyConversion)target).CurrencyValue.Value == 0 &&
                ((CurrencyConversion)target).CurrencyValue.Value != null)
            {
                e.Description = LanguageHelper.GetMessage("Exchange rate cannot be zero.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 1. If c is null, return null
        /// 2. If c is 0, return 0
        /// 3. If c not null, try to find the exchange rate from currency 
        ///    conversion table (with the latest cache object version)
        /// 3.1 If we could find the currency, return c/rate(from currency conversion)*rate(to currency conversion)
        /// 3.2 If we fail to find the currency, return c
        /// 4. return c
        /// </summary>
        /// <param name="c">currency value</param>
        /// <returns></returns>
        public static decimal? ToCurrency(decimal? c, int fromCurrency, int toCurrency)
        {
            if (c == null)
                return null;

            // Zero converts to zero in any currency, so both cache lookups are skipped.
            if (c == 0 && c != null)
                return 0;

            if (fromCurrency == toCurrency)
                return c;

            // Each lookup may return null when the currency has no cached conversion.
            CurrencyConversionCacheObject fromCurrencyCacheObject = 
                CurrencyConversionCacheListManager.Instance.GetConversion(fromCurrency);
            CurrencyConversionCacheObject toCurrencyCacheObject =
                CurrencyConversionCacheListManager.Instance.GetConversion(toCurrency);

            // A missing or empty rate counts as 1, leaving that side of the conversion neutral.
            decimal fromCurrencyRate = 1;
            if (fromCurrencyCacheObject != null &&
                !Util.IsEmpty(fromCurrencyCacheObject.ExchangeRate))
                fromCurrencyRate = fromCurrencyCacheObject.ExchangeRate;

            decimal toCurrencyRate = 1;
            if (toCurrencyCacheObject != null &&
                !Util.IsEmpty(toCurrencyCacheObject.ExchangeRate))
                toCurrencyRate = toCurrencyCacheObject.ExchangeRate;

            // Divides into home currency and then multiplies into the target: 100 with a from-rate
            // of 2 and a to-rate of 3 gives 100 / 2 * 3 = 150.
            return c / fromCurrencyRate * toCurrencyRate;
        }
        public static decimal ToHomeCurrency(decimal c, int? currencyId)
        {
            if (c == 0) return 0;
            // With no currency id the amount is treated as already in home currency.
            if (currencyId == null) return c;
            CurrencyConversionCacheObject cc = 
                CurrencyConversionCacheListManager.Instance.GetConversion(currencyId.Value);
            if (cc == null) return c;
            if (Util.IsEmpty(cc.ExchangeRate))
                return c;
            // For example, 50 at a rate of 2.5 gives 20.
            return c / cc.ExchangeRate;
        }
        public static decimal FromHomeCurrency(decimal c, int currencyId)
        {
            if (c == 0) return 0;
            CurrencyConversionCacheObject cc = 
                CurrencyConversionCacheListManager.Instance.GetConversion(currencyId);
            if (cc == null) return c;
            if (Util.IsEmpty(cc.ExchangeRate))
                return c;
            // For example, 20 at a rate of 2.5 gives 50, which reverses ToHomeCurrency.
            return c * cc.ExchangeRate;
        }

        #region IGetDGVCurrency Members

        /// <summary>
        /// Exposes the row's CurrencyId to grid code through IGetDGVCurrency.
        /// </summary>
        public int GetDGVCurrency()
        {
            return CurrencyId;
        }

        #endregion
    }
}
