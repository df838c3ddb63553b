using System;
using System.Linq;

namespace Renrenex.Rapid.Module
{
    public partial class ImpExpHelper
    {
        /// <summary>
        /// Delegates entirely to the struct's own parser; otherCurrencyIds lists the currencies
        /// whose formats may also be accepted.
        /// </summary>
        public static bool TryParsePercentOrFixedAmountStruct(string s, out Base.PercentOrFixedAmountStruct p, System.Collections.Generic.IEnumerable<int> otherCurrencyIds)
        {
            return Base.PercentOrFixedAmountStruct.ParseFromString(s, out p, otherCurrencyIds);
        }
     
        public static bool TryParseDecimal(string s, out decimal d)
        {
            // Same as the three-argument overload with no extra currencies, so only the company
            // and current-culture currency formats are tried last.
            return TryParseDecimal(s, out d, new int[]{});
        }

        public static bool TryParseDecimal(string s, out decimal d, System.Collections.Generic.IEnumerable<int> otherCurrencyIds)
        {
            // Null or empty input fails with d set to 0, before any culture is consulted.
            if(string.IsNullOrEmpty(s))
            {
                d = 0;
                return false;
            }

            // parse using current culture, but detect if it used thousands separator incorrectly
            if(((!decimal.TryParse(s, out d)) || DetectThousandsSeparatorError(s)) == false) {
                return true;
            } 

            // parse using invariant culture
            if(decimal.TryParse(s, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out d)) {
                return true;
            }

            // Last resort: currency styles, which also allow symbols, such as "$1,200.00".
            return TryParseCurrency(s, ref d, otherCurrencyIds);
        }

        /// <summary>
        /// TryParse currency
        /// </summary>
        public static bool TryParseCurrency(string s, ref decimal d, System.Collections.Generic.IEnumerable<int> otherCurrencyIds)
        {
            // parse using company preference currency format, bugs:343
            if(decimal.TryParse(s, System.Globalization.NumberStyles.Currency, CurrencyCacheListManager.Instance.GetCurrentCurrencyFormatter().FormatInfo.Nfi, out d)) {
                return true;
            }

            // parse using current culture
            if(decimal.TryParse(s, System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.CurrentCulture, out d)) {
                return true;
            }

            // The company currency is skipped here because its format was already tried first.
            foreach(int currencyId in otherCurrencyIds.Where(x => x != CompanyPreferences.Instance.CurrencyId))
            {
                if(decimal.TryParse(s, System.Globalization.NumberStyles.Currency, CurrencyCacheListManager.Instance.GetCurrencyFormatter(currencyId).FormatInfo.Nfi, out d)) {
                    return true;
                }

                // Each currency is tried in its plain format and then in the form that shows it as
                // foreign, so either style of symbol is accepted.
                if(decimal.TryParse(s, System.Globalization.NumberStyles.Currency, CurrencyCacheListManager.Instance.GetCurrencyFormatterShowForeign(currencyId).FormatInfo.Nfi, out d)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Escapes backslashes and periods for use in a regular expression.
        /// </summary>
        private static string RegexLiteral(string s)
        {
            // Backslashes are escaped first; otherwise the backslash added in front of a period
            // would be doubled.
            s = s.Replace("\\", "\\\\");
            s = s.Replace(".", "\\.");
            return s;
        }

        /// <summary>
        /// This doesn't handle the full range of thousands separator possibilities.  Only what csla does.
        /// </summary>
        private static string StrippedString(string s, string[] otherChars)
        {
            // Keeps only digits and the listed separators, so symbols and spaces do not affect the
            // grouping check, e.g. "$1,234.5" becomes "1,234.5".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach(char c in s)
            {
                if(char.IsDigit(c)) {
                    sb.Append(c);
                }

                foreach(string otherChar in otherChars)
                {
                    if(!string.IsNullOrEmpty(otherChar) && otherChar == c.ToString()) {
                        sb.Append(c);
                        break;
                    }
                }
            }

            return sb.ToString();
        }
     
        public static bool DetectThousandsSeparatorError(string s)
        {
            string groupSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int[] groupSizes = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSizes;

            // handle only the simple case - groups of 3
            if(groupSizes.Length != 1) {
                return false;
            }

            int groupSize = groupSizes[0];
            // Only "." and "," are checked; cultures that group with spaces or other characters
            // are never flagged.
            if(groupSeparator != "." && groupSeparator != ",") {
                return false;
            }
            // A string without the group separator cannot be mis-grouped, e.g. "1234" passes.
            if(!s.Contains(groupSeparator)) {
                return false;
            }

            string strippedString = StrippedString(s, new string[]{groupSeparator, decimalSeparator});
            // Well formed means 1 to 3 leading digits, then groups of exactly 3, then an optional
            // fraction. With "," as the separator, "1,234.5" matches and "12,34" does not.
            string pattern = "^[0-9]{1,3}(?:" + RegexLiteral(groupSeparator) + "[0-9]{3})*(?:" + RegexLiteral(decimalSeparator) + "[0-9]+)?$";
            var match = System.Text.RegularExpressions.Regex.Match(strippedString, pattern, System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.Compiled);
            // True means the separator was misused and the current-culture parse should not be
            // trusted.
            return !match.Success;
        }

        /// <summary>
        /// Take the string value of the tax code column and update it with the appropriate tax code
        /// </summary>
        /// <param name="raw">The raw data with string typed TaxCodeName</param>
        /// <returns>corresponding dictionary where the TaxCodeName has kept it's value</returns>
        public static void ImportTaxCodes(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataCustomer>> rawTaxCodes)
        {
            // Names match without regard to case or surrounding spaces. Unknown tax codes are
            // never created; their rows keep whatever id they already had.
            foreach (string taxCodeName in rawTaxCodes.Keys)
            {
                foreach (OrderTaxCodeCacheObject taxCode in OrderTaxCodeCacheListManager.Instance.Cache)
                {
                    if (taxCodeName.Trim().ToLower() == taxCode.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataCustomer data in rawTaxCodes[taxCodeName])
                            data.DefaultOrderTaxCodeId = taxCode.OrderTaxCodeId;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Take the string value of the tax code column and update it with the appropriate tax code
        /// </summary>
        /// <param name="raw">The raw data with string typed TaxCodeName</param>
        /// <returns>corresponding dictionary where the TaxCodeName has kept it's value</returns>
        public static void ImportTaxCodes(ref System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ImpExpImportDataVendor>> rawTaxCodes)
        {
            // Same matching as the customer overload. Unmatched names leave the vendor rows
            // unchanged.
            foreach (string taxCodeName in rawTaxCodes.Keys)
            {
                foreach (OrderTaxCodeCacheObject taxCode in OrderTaxCodeCacheListManager.Instance.Cache)
                {
                    if (taxCodeName.Trim().ToLower() == taxCode.Name.Trim().ToLower())
                    {
                        foreach (ImpExpImportDataVendor data in rawTaxCodes[taxCodeName])
                            data.DefaultOrderTaxCodeId = taxCode.OrderTaxCodeId;
                        break;
                    }
                }
            }
        }

    }
}
