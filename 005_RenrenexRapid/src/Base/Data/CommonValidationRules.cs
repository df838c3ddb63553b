using System;
using System.IO;
using System.Reflection;

using Csla;
using Csla.Validation;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Validation rules the business objects add with ValidationRules.AddRule. Each rule reads
	/// the property named in its RuleArgs and returns false, with a description, when broken.
	/// </summary>
	public static class CommonValidationRules
	{
		#region Rule arguments

		public class StringMaxLengthRuleArgs : RuleArgs
		{
			private int _MaxLength;

			public StringMaxLengthRuleArgs(string propertyName, int maxLength)
				: base(propertyName)
			{
				_MaxLength = maxLength;
			}

			public int MaxLength
			{
				get { return _MaxLength; }
			}
		}

		/// <summary>
		/// The SQL decimal(precision, scale) the value is stored in: at most precision digits, of
		/// which scale after the decimal point.
		/// </summary>
		public class DecimalPrecisionArgs : RuleArgs
		{
			private int _Precision;
			private int _Scale;

			public DecimalPrecisionArgs(string propertyName, int precision, int scale)
				: base(propertyName)
			{
				_Precision = precision;
				_Scale = scale;
			}

			public int Precision
			{
				get { return _Precision; }
			}

			public int Scale
			{
				get { return _Scale; }
			}
		}

		/// <summary>
		/// A limit for a decimal property, and the description given when it is broken.
		/// </summary>
		public class DecimalRuleArgs : RuleArgs
		{
			private decimal _Value;
			private string _Message;

			public DecimalRuleArgs(string propertyName, decimal value, string message)
				: base(propertyName)
			{
				_Value = value;
				_Message = message;
			}

			public decimal Value
			{
				get { return _Value; }
			}

			public string Message
			{
				get { return _Message; }
			}
		}

		#endregion

		#region Rules

		public static bool StringMaxLength(object target, RuleArgs e)
		{
			int maxLength = ((StringMaxLengthRuleArgs)e).MaxLength;
			string value = GetValue(target, e) as string;
			if (value != null && value.Length > maxLength)
			{
				e.Description = string.Format("cannot be longer than {0} characters", maxLength);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The value must fit its SQL decimal: 12345678901234.5678 fits decimal(18, 4) but a fifth
		/// decimal or a fifteenth whole digit does not. No value passes.
		/// </summary>
		public static bool DecimalPrecision(object target, RuleArgs e)
		{
			DecimalPrecisionArgs args = (DecimalPrecisionArgs)e;
			object value = GetValue(target, e);
			if (value == null)
				return true;
			decimal number = Math.Abs(Convert.ToDecimal(value));
			int decimals = StringUtil.GetDecimalPlaces(number);
			int wholeDigits = decimal.Truncate(number).ToString(System.Globalization.CultureInfo.InvariantCulture).TrimStart('0').Length;
			if (decimals > args.Scale || wholeDigits > args.Precision - args.Scale)
			{
				e.Description = string.Format("must have at most {0} digits before and {1} after the decimal point", args.Precision - args.Scale, args.Scale);
				return false;
			}
			return true;
		}

		public static bool DecimalGreaterThan(object target, RuleArgs e)
		{
			DecimalRuleArgs args = (DecimalRuleArgs)e;
			object value = GetValue(target, e);
			if (value != null && Convert.ToDecimal(value) <= args.Value)
			{
				e.Description = args.Message;
				return false;
			}
			return true;
		}

		public static bool NotZero(object target, RuleArgs e)
		{
			object value = GetValue(target, e);
			if (value != null && Convert.ToDecimal(value) == 0m)
			{
				e.Description = "cannot be zero";
				return false;
			}
			return true;
		}

		/// <summary>
		/// An item has to be chosen.
		/// </summary>
		public static bool ItemRequired(object target, RuleArgs e)
		{
			if (GetValue(target, e) == null)
			{
				e.Description = "An item is required";
				return false;
			}
			return true;
		}

		/// <summary>
		/// The product id has to be the id of a saved product.
		/// </summary>
		public static bool ProdIdRequired(object target, RuleArgs e)
		{
			if (!IsValidId(GetValue(target, e)))
			{
				e.Description = "A valid product is required";
				return false;
			}
			return true;
		}

		public static bool LocationRequired(object target, RuleArgs e)
		{
			if (!IsValidId(GetValue(target, e)))
			{
				e.Description = "A location is required";
				return false;
			}
			return true;
		}

		public static bool FieldIdRequired(object target, RuleArgs e)
		{
			if (!IsValidId(GetValue(target, e)))
			{
				e.Description = "is required";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Any id passes, zero included, as long as there is one.
		/// </summary>
		public static bool FieldIdNotNullRequired(object target, RuleArgs e)
		{
			return FieldNotNull(target, e);
		}

		public static bool FieldNotNull(object target, RuleArgs e)
		{
			if (GetValue(target, e) == null)
			{
				e.Description = "is required";
				return false;
			}
			return true;
		}

		public static bool FieldDateRequired(object target, RuleArgs e)
		{
			object value = GetValue(target, e);
			if (value == null || (value is SmartDate && ((SmartDate)value).IsEmpty) || (value is DateTime && (DateTime)value == DateTime.MinValue))
			{
				e.Description = "A date is required";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks only that the text can be a folder or file path, not that it exists. Empty text
		/// passes.
		/// </summary>
		public static bool VerifyPathSyntax(object target, RuleArgs e)
		{
			string path = GetValue(target, e) as string;
			if (string.IsNullOrEmpty(path))
				return true;
			try
			{
				if (path.IndexOfAny(Path.GetInvalidPathChars()) < 0)
				{
					Path.GetFullPath(path);
					return true;
				}
			}
			catch (Exception)
			{
			}
			e.Description = "is not a valid path";
			return false;
		}

		#endregion

		private static bool IsValidId(object value)
		{
			return value != null && Convert.ToInt32(value) > 0;
		}

		/// <summary>
		/// The value of the rule's property on target; properties hidden by a derived class are
		/// read from the most derived one.
		/// </summary>
		private static object GetValue(object target, RuleArgs e)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				PropertyInfo property = type.GetProperty(e.PropertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (property != null)
					return property.GetValue(target, null);
			}
			throw new ArgumentException("No property " + e.PropertyName + " on " + target.GetType().Name);
		}
	}
}
