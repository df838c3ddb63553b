/*
 * Represents a value that is either a percentage or a fixed money amount, optionally tied to a
 * currency, and converts it to and from text. Formatting goes through StringUtil helpers.
 * ParseFromString tries percent and currency readings in a fixed order, using the currency
 * formatters from CurrencyCacheListManager together with the company's own currency. Equality and
 * hashing look only at the number and the percent flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using log4net;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public struct PercentOrFixedAmountStruct
    {
        private static readonly ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Nullable: a null Value still formats and compares, and it hashes the same as zero.
        /// </summary>
        private decimal? _Value;

        public decimal? Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private bool _IsPercent;

        public bool IsPercent
        {
            get { return _IsPercent; }
            set { _IsPercent = value; }
        }

        private int? _CurrencyId;

        public int? CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }

        public PercentOrFixedAmountStruct(decimal? value, bool isPercent)
        {
            _Value = value;
            _IsPercent = isPercent;
            _CurrencyId = null;
        }

        public PercentOrFixedAmountStruct(decimal? value, bool isPercent, int? currencyId)
        {
            _Value = value;
            _IsPercent = isPercent;
            _CurrencyId = currencyId;
        }

        public string DisplayValue { get { return ToString(); } }

        public override string ToString()
        {
            return ToString(_CurrencyId, false);
        }

        /// <summary>
        /// Percent values ignore both currencyId and forPrint. Fixed amounts use the given
        /// currency, and forPrint selects the formatter that shows foreign currency.
        /// </summary>
        public string ToString(int? currencyId, bool forPrint)
        {
            if (IsPercent)
                return StringUtil.GetPercentageFigure(_Value);
            else
            {
                if (forPrint)
                    return StringUtil.GetCurrencyFigureShowForeign(currencyId, _Value);
                else
                    return StringUtil.GetCurrencyFigure(currencyId, _Value);
            }
        }

        /// <summary>
        /// CurrencyId is not compared, so 5 in one currency equals 5 in another; a null Value
        /// equals only another null Value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is PercentOrFixedAmountStruct))
                return false;
            PercentOrFixedAmountStruct obj2 = (PercentOrFixedAmountStruct)obj;
            if (obj2.Value == this.Value && obj2.IsPercent == this.IsPercent)
                return true;
            else
                return false;
        }

        public static bool operator ==(PercentOrFixedAmountStruct l, PercentOrFixedAmountStruct r)
        {
            return l.Equals(r);
        }

        public static bool operator !=(PercentOrFixedAmountStruct l, PercentOrFixedAmountStruct r)
        {
            return !l.Equals(r);
        }

        public override int GetHashCode()
        {
            // A null Value hashes as 0, so null and 0 with the same flag share a hash while Equals
            // still tells them apart.
            return (Value.HasValue ? Value.Value : 0).GetHashCode() + IsPercent.GetHashCode();
        }


        /// <summary>
        /// Returns false and outputs 0 percent when nothing parses. A null text throws on Trim, and
        /// a null candidate list is treated as empty. Parsed results never carry a CurrencyId,
        /// because only the two-argument constructor is used.
        /// </summary>
        public static bool ParseFromString(string text, out PercentOrFixedAmountStruct output, IEnumerable<int> candidateCurrencies)
        {
            text = text.Trim();
            if (candidateCurrencies == null)
                candidateCurrencies = new List<int>();
            // The company currency is always a candidate; Union drops it if the list already
            // contains it.
            IEnumerable<int> candidateCurrencies2 = candidateCurrencies.Union(new int[] { CompanyPreferences.Instance.CurrencyId });

            decimal d;
            // First try: a trailing percent sign, so "12.5%" becomes 12.5 percent.
            if ((text.EndsWith("%") && decimal.TryParse(text.Substring(0, text.Length - 1), out d)) ||
                 (text.EndsWith(" %") && decimal.TryParse(text.Substring(0, text.Length - 2), out d)))
            {
                output = new PercentOrFixedAmountStruct(d, true);
                return true;
            }

            // Second try: the text contains a candidate's currency symbol and parses with that
            // currency's number format, which gives a fixed amount. Candidates are tried in order.
            foreach (int curId in candidateCurrencies2)
            {
                if (text.Contains(CurrencyCacheListManager.Instance.GetCurrencyFormatter(curId).CurrencySymbol))
                {
                    if (decimal.TryParse(text, NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol | NumberStyles.Currency, CurrencyCacheListManager.Instance.GetCurrencyFormatter(curId).FormatInfo.Nfi, out d))
                    {
                        output = new PercentOrFixedAmountStruct(d, false);
                        return true;
                    }
                }
            }

            // Otherwise just percent.
            if (decimal.TryParse(text, out d))
            {
                // A bare number in the current culture, such as "15", becomes 15 percent, so plain
                // numbers never reach the fixed-amount loop below.
                output = new PercentOrFixedAmountStruct(d, true);
                return true;
            }

            // Last resort: text with no matching symbol that the current culture rejected but some
            // candidate's currency format accepts. The first currency that parses wins.
            foreach (int curId in candidateCurrencies2)
            {
                 // Then fixed amount in any currency.
                if (decimal.TryParse(text, NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol | NumberStyles.Currency, CurrencyCacheListManager.Instance.GetCurrencyFormatter(curId).FormatInfo.Nfi, out d))
                {
                    output = new PercentOrFixedAmountStruct(d, false);
                    return true;
                }
            }

            output = new PercentOrFixedAmountStruct(0, true);

            return false;
        }

    }
}
