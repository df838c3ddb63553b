using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using Csla;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Formats values for display: money in the format of its currency, quantities with their
	/// unit of measure, dates in the user's format, and addresses as lines.
	/// </summary>
	public static class StringUtil
	{
		private const string QuantityFormat = "#,##0.####";
		private const int AddressLineCount = 5;

		#region Money and numbers

		/// <summary>
		/// The amount in the home currency, with the currency's decimals or more when the amount
		/// has more (unit prices keep up to five).
		/// </summary>
		public static string GetCurrencyFigure(decimal? value)
		{
			return GetCurrencyFigure(null, value);
		}

		public static string GetCurrencyFigure(int? currencyId, decimal? value)
		{
			return FormatCurrency(CurrencyCacheListManager.Instance.GetCurrencyFormatter(currencyId), value, false);
		}

		/// <summary>
		/// The amount rounded to the decimals of its currency.
		/// </summary>
		public static string GetCurrencyFigureAndRound(decimal? value)
		{
			return GetCurrencyFigureAndRound(null, value);
		}

		public static string GetCurrencyFigureAndRound(int? currencyId, decimal? value)
		{
			return FormatCurrency(CurrencyCacheListManager.Instance.GetCurrencyFormatter(currencyId), value, true);
		}

		/// <summary>
		/// Like GetCurrencyFigure, but a foreign currency shows its own symbol instead of its code.
		/// </summary>
		public static string GetCurrencyFigureShowForeign(int? currencyId, decimal? value)
		{
			return FormatCurrency(CurrencyCacheListManager.Instance.GetCurrencyFormatterShowForeign(currencyId), value, false);
		}

		private static string FormatCurrency(CurrencyFormatter formatter, decimal? value, bool round)
		{
			if (value == null)
				return string.Empty;
			NumberFormatInfo nfi = (NumberFormatInfo)formatter.FormatInfo.Nfi.Clone();
			if (!round)
			{
				int decimals = Math.Min(GetDecimalPlaces(value.Value), Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
				nfi.CurrencyDecimalDigits = Math.Max(nfi.CurrencyDecimalDigits, decimals);
			}
			return value.Value.ToString("C", nfi);
		}

		/// <summary>
		/// The number of significant decimals, so 1.2500 gives 2.
		/// </summary>
		internal static int GetDecimalPlaces(decimal value)
		{
			value = value / 1.000000000000000000000000000000000m;
			return (decimal.GetBits(value)[3] >> 16) & 0xFF;
		}

		public static string GetPercentageFigure(decimal? value)
		{
			if (value == null)
				return string.Empty;
			return value.Value.ToString("#,##0.#####", CultureInfo.CurrentCulture) + "%";
		}

		public static string GetFormattedDecimal(decimal value, int decimalPlaces)
		{
			return value.ToString("N" + decimalPlaces, CultureInfo.CurrentCulture);
		}

		public static string GetZeroPaddedNumber(int number, int minDigits)
		{
			return number.ToString("D" + minDigits, CultureInfo.InvariantCulture);
		}

		#endregion

		#region Quantities

		public static string GetQuantity(decimal value)
		{
			return value.ToString(QuantityFormat, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The quantity followed by its unit, as "12.5 kg"; an empty text for no quantity.
		/// </summary>
		public static string GetUomQuantity(string uom, decimal? value)
		{
			if (value == null)
				return string.Empty;
			string quantity = GetQuantity(value.Value);
			return string.IsNullOrEmpty(uom) ? quantity : quantity + " " + uom;
		}

		/// <summary>
		/// The quantity in the unit of the product with id prodId.
		/// </summary>
		public static string GetUomQuantity(int prodId, decimal? value)
		{
			ItemCacheObject item = ItemCacheListManager.Instance.GetObject(prodId);
			return GetUomQuantity(item == null ? null : item.Uom, value);
		}

		/// <summary>
		/// Like GetUomQuantity, with a plus sign on increases.
		/// </summary>
		public static string GetSignedUomQuantity(string uom, decimal? value)
		{
			string text = GetUomQuantity(uom, value);
			return value > 0 ? "+" + text : text;
		}

		#endregion

		#region Dates

		public static string GetFormattedDate(SmartDate? value)
		{
			if (value == null || value.Value.IsEmpty)
				return string.Empty;
			return value.Value.Date.ToString("d", CultureInfo.CurrentCulture);
		}

		public static string GetFormattedDate(DateTime? value)
		{
			if (value == null)
				return string.Empty;
			return value.Value.ToString("d", CultureInfo.CurrentCulture);
		}

		public static string GetFormattedDateAndTime(SmartDate? value)
		{
			if (value == null || value.Value.IsEmpty)
				return string.Empty;
			return value.Value.Date.ToString("g", CultureInfo.CurrentCulture);
		}

		public static string GetFormattedDateAndTime(DateTime? value)
		{
			if (value == null)
				return string.Empty;
			return value.Value.ToString("g", CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// yyyy-MM-dd, for text that is read back in any culture; empty for an empty date.
		/// </summary>
		public static string GetCultureInvariantFormattedDate(SmartDate value)
		{
			if (value.IsEmpty)
				return string.Empty;
			return value.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// "from 1/2/2010 to 3/4/2010", "from 1/2/2010", "to 3/4/2010", or empty when both are
		/// empty.
		/// </summary>
		public static string GetDateRangeDescription(SmartDate from, SmartDate to)
		{
			if (!from.IsEmpty && !to.IsEmpty)
				return LanguageHelper.GetMessage("from {0} to {1}", null, new string[] { GetFormattedDate(from), GetFormattedDate(to) });
			if (!from.IsEmpty)
				return LanguageHelper.GetMessage("from {0}", null, GetFormattedDate(from));
			if (!to.IsEmpty)
				return LanguageHelper.GetMessage("to {0}", null, GetFormattedDate(to));
			return string.Empty;
		}

		#endregion

		#region Names and addresses

		/// <summary>
		/// "Name - Description", or the name alone without a description.
		/// </summary>
		public static string GetItemNameDescription(string name, string description)
		{
			if (string.IsNullOrEmpty(description))
				return name ?? string.Empty;
			if (string.IsNullOrEmpty(name))
				return description;
			return name + " - " + description;
		}

		/// <summary>
		/// "City, State", or whichever of the two is given.
		/// </summary>
		public static string CityState(string city, string state)
		{
			if (string.IsNullOrEmpty(city))
				return state ?? string.Empty;
			if (string.IsNullOrEmpty(state))
				return city;
			return city + ", " + state;
		}

		/// <summary>
		/// The address as five lines: street lines, "City, State Postal code", country and
		/// remarks. Empty parts are left out and the unused lines at the end are empty.
		/// </summary>
		public static string[] GetFormattedAddress(AddressStruct address)
		{
			List<string> lines = new List<string>();
			AddLine(lines, address.Address1);
			AddLine(lines, address.Address2);
			string cityState = CityState(address.City, address.State);
			AddLine(lines, string.IsNullOrEmpty(address.PostalCode) ? cityState : (cityState + " " + address.PostalCode).Trim());
			AddLine(lines, address.Country);
			AddLine(lines, address.AddressRemarks);
			while (lines.Count < AddressLineCount)
				lines.Add(string.Empty);
			return lines.ToArray();
		}

		private static void AddLine(List<string> lines, string line)
		{
			if (!string.IsNullOrEmpty(line))
				lines.Add(line);
		}

		/// <summary>
		/// Replaces the characters a file name cannot hold with "_".
		/// </summary>
		public static string SanitizeFileName(string fileName)
		{
			if (fileName == null)
				return string.Empty;
			StringBuilder sb = new StringBuilder(fileName);
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				sb.Replace(c, '_');
			}
			return sb.ToString();
		}

		#endregion
	}
}
