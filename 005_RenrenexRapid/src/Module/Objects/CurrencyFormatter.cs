using System;
using System.Globalization;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// How amounts of one currency are written: decimals, separators, symbol, symbol position and
	/// negative style, as stored on the currency. The position and negative types hold the codes
	/// the printed reports use (position: 0 and 1 put the symbol before the number, 2 and 3 after
	/// it; negative: 1 leading minus, 2 trailing minus, 3 brackets, other values a leading minus).
	/// FormatInfo.Nfi carries the same settings for formatting ("C") and parsing
	/// (NumberStyles.Currency).
	/// </summary>
	[Serializable]
	public class CurrencyFormatter
	{
		private const int PositionFirstTrailing = 2;

		[Serializable]
		public class CurrencyFormatInfo
		{
			private readonly NumberFormatInfo _Nfi;

			internal CurrencyFormatInfo(NumberFormatInfo nfi)
			{
				_Nfi = NumberFormatInfo.ReadOnly(nfi);
			}

			/// <summary>
			/// Read-only; clone it before changing a setting.
			/// </summary>
			public NumberFormatInfo Nfi
			{
				get { return _Nfi; }
			}
		}

		private readonly int _DecimalPlaces;
		private readonly string _DecimalSeparator;
		private readonly string _ThousandsSeparator;
		private readonly string _CurrencySymbol;
		private readonly EnumCurrencyPositionType _CurrencyPositionType;
		private readonly EnumCurrencyNegativeType _NegativeType;
		private readonly CurrencyFormatInfo _FormatInfo;

		public CurrencyFormatter(int decimalPlaces, string decimalSeparator, string thousandsSeparator, string currencySymbol,
			EnumCurrencyPositionType currencyPositionType, EnumCurrencyNegativeType negativeType)
		{
			_DecimalPlaces = Math.Max(0, decimalPlaces);
			_DecimalSeparator = string.IsNullOrEmpty(decimalSeparator) ? "." : decimalSeparator;
			_ThousandsSeparator = thousandsSeparator ?? string.Empty;
			_CurrencySymbol = currencySymbol ?? string.Empty;
			_CurrencyPositionType = currencyPositionType;
			_NegativeType = negativeType;

			NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			nfi.CurrencyDecimalDigits = _DecimalPlaces;
			nfi.CurrencyDecimalSeparator = _DecimalSeparator;
			nfi.CurrencyGroupSeparator = _ThousandsSeparator;
			nfi.CurrencySymbol = _CurrencySymbol;
			nfi.NumberDecimalDigits = _DecimalPlaces;
			nfi.NumberDecimalSeparator = _DecimalSeparator;
			nfi.NumberGroupSeparator = _ThousandsSeparator;

			// The symbol is written as stored, so a symbol that needs a space (a code such as
			// "EUR ") carries it itself.
			bool prefix = Convert.ToInt32(currencyPositionType) < PositionFirstTrailing;
			nfi.CurrencyPositivePattern = prefix ? 0 : 1;
			switch (negativeType)
			{
				case EnumCurrencyNegativeType.Bracketed:
					nfi.CurrencyNegativePattern = prefix ? 0 : 4;	// ($n) / (n$)
					break;
				case EnumCurrencyNegativeType.TrailingMinus:
					nfi.CurrencyNegativePattern = prefix ? 3 : 7;	// $n- / n$-
					break;
				default:
					nfi.CurrencyNegativePattern = prefix ? 1 : 5;	// -$n / -n$
					break;
			}
			_FormatInfo = new CurrencyFormatInfo(nfi);
		}

		/// <summary>
		/// Takes every setting from a culture's number format, for when no currency is known.
		/// </summary>
		public CurrencyFormatter(NumberFormatInfo nfi)
		{
			if (nfi == null)
			{
				nfi = NumberFormatInfo.CurrentInfo;
			}
			_DecimalPlaces = nfi.CurrencyDecimalDigits;
			_DecimalSeparator = nfi.CurrencyDecimalSeparator;
			_ThousandsSeparator = nfi.CurrencyGroupSeparator;
			_CurrencySymbol = nfi.CurrencySymbol;

			bool prefix = nfi.CurrencyPositivePattern == 0 || nfi.CurrencyPositivePattern == 2;
			_CurrencyPositionType = (EnumCurrencyPositionType)Enum.ToObject(typeof(EnumCurrencyPositionType), prefix ? 0 : PositionFirstTrailing);

			EnumCurrencyNegativeType negative;
			switch (nfi.CurrencyNegativePattern)
			{
				case 0:
				case 4:
				case 14:
				case 15:
					negative = EnumCurrencyNegativeType.Bracketed;
					break;
				case 3:
				case 6:
				case 7:
				case 10:
				case 11:
				case 13:
					negative = EnumCurrencyNegativeType.TrailingMinus;
					break;
				default:
					negative = EnumCurrencyNegativeType.LeadingMinus;
					break;
			}
			_NegativeType = negative;
			_FormatInfo = new CurrencyFormatInfo(nfi);
		}

		public CurrencyFormatInfo FormatInfo
		{
			get { return _FormatInfo; }
		}

		public int DecimalPlaces
		{
			get { return _DecimalPlaces; }
		}

		public string DecimalSeparator
		{
			get { return _DecimalSeparator; }
		}

		public string ThousandsSeparator
		{
			get { return _ThousandsSeparator; }
		}

		public string CurrencySymbol
		{
			get { return _CurrencySymbol; }
		}

		public EnumCurrencyPositionType CurrencyPositionType
		{
			get { return _CurrencyPositionType; }
		}

		public EnumCurrencyNegativeType NegativeType
		{
			get { return _NegativeType; }
		}

		/// <summary>
		/// Rounds to the currency's decimals, halves away from zero.
		/// </summary>
		public decimal Round(decimal amount)
		{
			return Math.Round(amount, _DecimalPlaces, MidpointRounding.AwayFromZero);
		}

		public decimal? Round(decimal? amount)
		{
			if (amount == null)
			{
				return null;
			}
			return Round(amount.Value);
		}
	}
}
