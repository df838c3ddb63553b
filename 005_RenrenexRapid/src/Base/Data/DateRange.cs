using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Csla;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A date range of a search or report: a kind (such as the last 30 days, or custom) and the
	/// dates it stands for. Either date may be missing, leaving that end open. Setting a relative
	/// kind works its dates out from today; a custom kind keeps the dates it is given.
	/// </summary>
	[Serializable]
	public class DateRange
	{
		/// <summary>
		/// Kinds named "LastN" + "Days", "Months" or "FiscalYears"; a fiscal year is taken as the
		/// calendar year.
		/// </summary>
		private static readonly Regex RelativeRangePattern = new Regex(@"^Last(\d+)(Days|Months|FiscalYears)$");

		private EnumDateRanges.Enums _DateRangeType;
		private DateTime? _FromDate;
		private DateTime? _ToDate;

		public DateRange()
		{
		}

		public DateRange(EnumDateRanges.Enums dateRangeType)
		{
			DateRangeType = dateRangeType;
		}

		public DateRange(EnumDateRanges.Enums dateRangeType, DateTime? fromDate, DateTime? toDate)
		{
			_DateRangeType = dateRangeType;
			_FromDate = fromDate;
			_ToDate = toDate;
		}

		public EnumDateRanges.Enums DateRangeType
		{
			get { return _DateRangeType; }
			set
			{
				_DateRangeType = value;
				UpdateFromToDatesFromType();
			}
		}

		public DateTime? FromDate
		{
			get { return _FromDate; }
			set { _FromDate = value; }
		}

		public DateTime? ToDate
		{
			get { return _ToDate; }
			set { _ToDate = value; }
		}

		/// <summary>
		/// FromDate as a SmartDate, empty when there is none.
		/// </summary>
		public SmartDate CslaFromDate
		{
			get { return _FromDate == null ? new SmartDate() : new SmartDate(_FromDate.Value); }
		}

		public SmartDate CslaToDate
		{
			get { return _ToDate == null ? new SmartDate() : new SmartDate(_ToDate.Value); }
		}

		/// <summary>
		/// Works the dates out again from the kind, so "last 30 days" ends today. The kinds for
		/// all dates clear both; custom kinds and None keep the dates.
		/// </summary>
		public void UpdateFromToDatesFromType()
		{
			string kind = _DateRangeType.ToString();
			DateTime today = DateTime.Today;
			Match match = RelativeRangePattern.Match(kind);
			if (match.Success)
			{
				int count = int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
				switch (match.Groups[2].Value)
				{
					case "Days":
						_FromDate = today.AddDays(-count);
						break;
					case "Months":
						_FromDate = today.AddMonths(-count);
						break;
					default:
						_FromDate = new DateTime(today.Year - count + 1, 1, 1);
						break;
				}
				_ToDate = today;
			}
			else if (kind == "ThisFiscalYear")
			{
				_FromDate = new DateTime(today.Year, 1, 1);
				_ToDate = today;
			}
			else if (kind == "All" || kind == "AllDates")
			{
				_FromDate = null;
				_ToDate = null;
			}
		}
	}
}
