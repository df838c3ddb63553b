using System;

using Renrenex.Rapid.Module;

using log4net;

namespace Renrenex.Rapid.Base
{
    // NOTE: Extension methods are defined in their own classes.  This class is to allow this code
    // to run under C# 2.0 as well, because we haven't switched the entire framework over to 
    // C# 3.0.

    public static class ICurrencySetterExtensionMethods
    {
        /// <summary>
        /// Returns the CurrencyId if a CurrencyGetter is set, otherwise uses CurrencyId or the default.
        /// </summary>
        /// <param name="s"></param>
        public static int GetCurrentCurrency(this ICurrencySetter s)
        {
            // Precedence is the getter's currency, then a positive CurrencyId, then the company
            // currency. Zero or a negative id counts as unset.
            if (s.CurrencyGetter != null)
            {
                var currency = s.CurrencyGetter();
                if (currency != null)
                {
                    return currency.Value.CurrencyId;
                }
            }
            if (s.CurrencyId > 0)
            {
                return s.CurrencyId;
            }
            return CompanyPreferences.Instance.CurrencyId;
        }
        /// <summary>
        /// Update the fields with the value of CurrencyGetter, if CurrencyGetter is set and returns a CurrencyAndExchangeRate.
        /// </summary>
        /// <param name="s"></param>
        /// <returns>True if fields were updated</returns>
        public static bool UpdateCurrencyFromGetter(this ICurrencySetter s)
        {
            if (s.CurrencyGetter != null)
            {
                var currency = s.CurrencyGetter();
                if (currency != null)
                {
                    s.CurrencyId = currency.Value.CurrencyId;
                    // A missing rate from the getter is stored as 1.
                    s.ExchangeRate = currency.Value.ExchangeRate ?? 1;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns empty for a null value and for amounts already in the home currency. Otherwise
        /// it shows "foreign figure (code) = home figure".
        /// </summary>
        public static string DisplayInHomeCurrency(this ICurrencySetter s, decimal? value)
        {
            if (value == null)
            {
                return "";
            }
            decimal v = (decimal)value;
            if (s.CurrencyId == CompanyPreferences.Instance.CurrencyId)
            {
                return "";
            }
            
            return string.Format(
                "{0} ({1}) = {2}",
                StringUtil.GetCurrencyFigureShowForeign(s.CurrencyId, v),
                CurrencyCacheListManager.Instance.GetCurrencyCode(s.CurrencyId),
                DisplayInHomeCurrencyHelper(s, value));
        }

        /// <summary>
        /// A rate from the getter wins, while a null or zero rate falls back to CurrencyConversion
        /// instead of dividing by zero. The amount is divided by the rate, so 150 at a rate of 1.5
        /// shows 100.
        /// </summary>
        private static String DisplayInHomeCurrencyHelper(ICurrencySetter s, decimal? value)
        {
            if (value == null)
            {
                return "";
            }
            decimal amount = (decimal)value;
            if (s.CurrencyGetter != null)
            {
                var currency = s.CurrencyGetter();
                if (currency != null)
                {
                    if (currency.Value.ExchangeRate == null || currency.Value.ExchangeRate == 0)
                    {
                        return StringUtil.GetCurrencyFigureAndRound(CurrencyConversion.ToHomeCurrency(amount, currency.Value.CurrencyId));
                    }
                    return StringUtil.GetCurrencyFigureAndRound(amount / currency.Value.ExchangeRate.Value);
                }
            }
            int currencyId = s.CurrencyId > 0 ? s.CurrencyId : CompanyPreferences.Instance.CurrencyId;

            if (s.ExchangeRate > 0)
            {
                return StringUtil.GetCurrencyFigureAndRound(amount / s.ExchangeRate);
            }

            return StringUtil.GetCurrencyFigureAndRound(CurrencyConversion.ToHomeCurrency(amount, currencyId));
        }
    }
}
