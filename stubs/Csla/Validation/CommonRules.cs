// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla.Validation
{
	/// <summary>
	/// Rule methods for common checks; each reads the property named in the rule arguments.
	/// </summary>
	public static class CommonRules
	{
		/// <summary>
		/// Broken when the string property is null or empty.
		/// </summary>
		public static bool StringRequired(object target, RuleArgs e)
		{
			string value = Convert.ToString(Utilities.CallByName(target, e.PropertyName, CallType.Get));
			if (string.IsNullOrEmpty(value))
			{
				e.Description = string.Format("{0} required", e.PropertyName);
				return false;
			}
			return true;
		}

		public class MaxLengthRuleArgs : RuleArgs
		{
			private readonly int _maxLength;

			public MaxLengthRuleArgs(string propertyName, int maxLength)
				: base(propertyName)
			{
				_maxLength = maxLength;
			}

			public int MaxLength
			{
				get { return _maxLength; }
			}
		}

		/// <summary>
		/// Broken when the string property is longer than <see cref="MaxLengthRuleArgs.MaxLength"/>.
		/// </summary>
		public static bool StringMaxLength(object target, RuleArgs e)
		{
			int maxLength = ((MaxLengthRuleArgs)e).MaxLength;
			string value = Convert.ToString(Utilities.CallByName(target, e.PropertyName, CallType.Get));
			if (value.Length > maxLength)
			{
				e.Description = string.Format("{0} can not exceed {1} characters", e.PropertyName, maxLength);
				return false;
			}
			return true;
		}

		public class IntegerMinValueRuleArgs : RuleArgs
		{
			private readonly int _minValue;

			public IntegerMinValueRuleArgs(string propertyName, int minValue)
				: base(propertyName)
			{
				_minValue = minValue;
			}

			public int MinValue
			{
				get { return _minValue; }
			}
		}

		/// <summary>
		/// Broken when the integer property is less than <see cref="IntegerMinValueRuleArgs.MinValue"/>.
		/// </summary>
		public static bool IntegerMinValue(object target, RuleArgs e)
		{
			int minValue = ((IntegerMinValueRuleArgs)e).MinValue;
			int value = Convert.ToInt32(Utilities.CallByName(target, e.PropertyName, CallType.Get));
			if (value < minValue)
			{
				e.Description = string.Format("{0} can not be less than {1}", e.PropertyName, minValue);
				return false;
			}
			return true;
		}
	}
}
