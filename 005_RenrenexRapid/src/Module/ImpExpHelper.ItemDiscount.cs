/*
 * Merges an import's separate discount amount and is-percent columns into one ItemDiscount column.
 * CombineItemDiscountHeaders rewrites the header row and CombineItemDiscountFields rewrites each
 * data row, and both must get the same original headers so the column positions line up. A merged
 * cell holds a PercentOrFixedAmountStruct for the row's currency, or the raw amount text if
 * parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class ImpExpHelper
    {
        public static string[] CombineItemDiscountHeaders(System.Collections.Generic.IEnumerable<string> originalHeaders)
        {
            // The columns are merged only where CombineItemDiscountFields merges the rows: all
            // three names are present, matched exactly as there.
            var headers = originalHeaders.ToArray();
            if (!headers.Contains("ItemDiscountAmount") || !headers.Contains("ItemDiscountIsPercent") || !headers.Contains("CurrencyCode")) return headers;
            // Example: Name, ItemDiscountAmount, CurrencyCode, ItemDiscountIsPercent becomes Name,
            // ItemDiscount, CurrencyCode.
            return headers.Where(x => !string.Equals(x, "ItemDiscountIsPercent")).
                Select(x => string.Equals(x, "ItemDiscountAmount") ? "ItemDiscount" : x).ToArray();
        }

        public static System.Collections.Generic.IEnumerable<string[]> CombineItemDiscountFields(string[] originalHeaders, System.Collections.Generic.IEnumerable<string[]> data)
        {
            // FindIndex takes the first exact match, so if a header name repeats, its first column
            // is used.
            var amountIndex = Array.FindIndex(originalHeaders, x => x == "ItemDiscountAmount");
            var isPercentIndex = Array.FindIndex(originalHeaders, x => x == "ItemDiscountIsPercent");
            var currencyIndex = Array.FindIndex(originalHeaders, x => x == "CurrencyCode");

            // The method is deferred: no row is read until the result is enumerated. If any of the
            // three columns is missing, rows pass through unchanged.
            if(amountIndex < 0 || isPercentIndex < 0 || currencyIndex < 0) foreach(var row in data) yield return row;
            else foreach(var row in data) yield return ReplaceItemDiscount(row, amountIndex, isPercentIndex, currencyIndex);
        }

        static string[] ReplaceItemDiscount(string[] data, int amountIndex, int isPercentIndex, int currencyIndex)
        {
            var length = data.Length;

            // With the headers above, the row A, 10, USD, true gives indexes 1, 3 and 2. The 10 is
            // replaced by the merged value and true is dropped, leaving three cells.
            var newValue = ReplaceItemDiscount(GetCurrencyId(data, currencyIndex), data, data[amountIndex], data[isPercentIndex]);

            // The merged value is put in first, so it lands in the amount's slot whichever of the two
            // columns comes first.
            return data.Select((x, index) => index == amountIndex? newValue: x).Where((x, index) => index != isPercentIndex).ToArray();
        }

        static int GetCurrencyId(string[] data, int currencyIndex)
        {
            // Codes match exactly, case included; an unknown code falls back to the company's
            // currency.
            var currency = CurrencyCacheListManager.Instance.Cache.FirstOrDefault(x => string.Equals(x.Code, data[currencyIndex]));
            if(currency == null) return CompanyPreferences.Instance.CurrencyId;
            return currency.CurrencyId;
        }

        static string ReplaceItemDiscount(int currencyId, string[] data, string amount, string isPercent)
        {
            var p = GetDiscountAmount(currencyId, amount, isPercent);
            // If either part fails to parse, the raw amount text becomes the merged cell.
            if(p == null) return amount;
            return p.ToString();
        }

        static PercentOrFixedAmountStruct? GetDiscountAmount(int currencyId, string itemDiscount, string itemDiscountIsPercent)
        {
            var isPercent = true;
            var isPercentSucceed = bool.TryParse(itemDiscountIsPercent, out isPercent);

            var discount = 0M;
            // Both parses must succeed. The amount is read in invariant format, which allows no
            // percent or currency sign, so "1,234.5" parses but "10%" does not.
            var discountSucceed = decimal.TryParse(itemDiscount, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out discount);

            if(isPercentSucceed && discountSucceed) return new PercentOrFixedAmountStruct(discount,  isPercent, currencyId);
            return null;
        }
    }
}
