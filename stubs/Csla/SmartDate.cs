// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Csla
{
	/// <summary>
	/// A date that can be empty. An empty date is kept as DateTime.MinValue (or MaxValue when
	/// empty is the largest date), shows as an empty string and goes to the database as DBNull.
	/// The default value is an empty date.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(SmartDateConverter))]
	public struct SmartDate : IComparable, IComparable<SmartDate>
	{
		private DateTime _date;
		private bool _emptyIsMax;

		public SmartDate(bool emptyIsMin)
		{
			_emptyIsMax = !emptyIsMin;
			_date = emptyIsMin ? DateTime.MinValue : DateTime.MaxValue;
		}

		/// <summary>
		/// DateTime.MinValue gives an empty date.
		/// </summary>
		public SmartDate(DateTime value)
			: this(value, true)
		{
		}

		public SmartDate(DateTime value, bool emptyIsMin)
		{
			_emptyIsMax = !emptyIsMin;
			_date = value;
		}

		/// <summary>
		/// Parses the text; an empty text gives an empty date, text that is no date throws.
		/// </summary>
		public SmartDate(string value)
			: this(value, true)
		{
		}

		public SmartDate(string value, bool emptyIsMin)
		{
			_emptyIsMax = !emptyIsMin;
			_date = emptyIsMin ? DateTime.MinValue : DateTime.MaxValue;
			Text = value;
		}

		public DateTime Date
		{
			get { return _date; }
			set { _date = value; }
		}

		public bool EmptyIsMin
		{
			get { return !_emptyIsMax; }
		}

		public bool IsEmpty
		{
			get { return _emptyIsMax ? _date == DateTime.MaxValue : _date == DateTime.MinValue; }
		}

		/// <summary>
		/// The value for a database parameter: DBNull when empty, else the date.
		/// </summary>
		public object DBValue
		{
			get { return IsEmpty ? (object)DBNull.Value : _date; }
		}

		/// <summary>
		/// The date as short date text, empty when the date is empty.
		/// </summary>
		public string Text
		{
			get { return IsEmpty ? string.Empty : _date.ToString("d"); }
			set
			{
				if (string.IsNullOrEmpty(value) || value.Trim().Length == 0)
				{
					_date = _emptyIsMax ? DateTime.MaxValue : DateTime.MinValue;
					return;
				}
				DateTime parsed;
				if (!DateTime.TryParse(value.Trim(), out parsed))
					throw new ArgumentException("String value can not be converted to a date: " + value);
				_date = parsed;
			}
		}

		public int CompareTo(SmartDate value)
		{
			if (IsEmpty && value.IsEmpty)
				return 0;
			return _date.CompareTo(value._date);
		}

		int IComparable.CompareTo(object obj)
		{
			if (obj is SmartDate)
				return CompareTo((SmartDate)obj);
			throw new ArgumentException("Value is not a SmartDate");
		}

		public override bool Equals(object obj)
		{
			if (obj is SmartDate)
				return CompareTo((SmartDate)obj) == 0;
			return false;
		}

		public override int GetHashCode()
		{
			return IsEmpty ? 0 : _date.GetHashCode();
		}

		public override string ToString()
		{
			return Text;
		}

		public static bool operator ==(SmartDate left, SmartDate right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(SmartDate left, SmartDate right)
		{
			return !left.Equals(right);
		}

		public static bool operator <(SmartDate left, SmartDate right)
		{
			return left.CompareTo(right) < 0;
		}

		public static bool operator >(SmartDate left, SmartDate right)
		{
			return left.CompareTo(right) > 0;
		}

		/// <summary>
		/// DateTime.MinValue gives an empty date.
		/// </summary>
		public static implicit operator SmartDate(DateTime value)
		{
			return new SmartDate(value);
		}

		public static explicit operator DateTime(SmartDate value)
		{
			return value._date;
		}
	}

	/// <summary>
	/// Lets data binding turn the text of a date box into a SmartDate and back.
	/// </summary>
	public class SmartDateConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(DateTime) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
				return new SmartDate((string)value);
			if (value is DateTime)
				return new SmartDate((DateTime)value);
			return base.ConvertFrom(context, culture, value);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(DateTime) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (value is SmartDate && destinationType == typeof(string))
				return ((SmartDate)value).Text;
			if (value is SmartDate && destinationType == typeof(DateTime))
				return ((SmartDate)value).Date;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
