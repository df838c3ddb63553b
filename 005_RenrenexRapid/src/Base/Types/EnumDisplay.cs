using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// One choice of an enum as lists and combo boxes show it: the number stored for it, the
	/// member name, the English text of its Description and that text in the current language.
	/// </summary>
	[Serializable]
	public class EnumDisplay
	{
		private int _Value;
		private string _Name;
		private string _EnglishText;
		private string _DisplayText;

		public EnumDisplay()
		{
		}

		public EnumDisplay(int value, string displayText, string name)
		{
			_Value = value;
			_DisplayText = displayText;
			_EnglishText = displayText;
			_Name = name;
		}

		public int Value
		{
			get { return _Value; }
			set { _Value = value; }
		}

		/// <summary>
		/// The member name, e.g. "InProgress".
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// The untranslated Description text, e.g. "In Progress".
		/// </summary>
		public string EnglishText
		{
			get { return _EnglishText ?? _DisplayText; }
			set { _EnglishText = value; }
		}

		/// <summary>
		/// The text shown to the user, in the current language.
		/// </summary>
		public string DisplayText
		{
			get { return _DisplayText; }
			set { _DisplayText = value; }
		}

		public override string ToString()
		{
			return DisplayText;
		}

		/// <summary>
		/// One entry per value of the enum, in declaration order. A member without a Description
		/// shows its name. A member that repeats an earlier value (an alias) is left out, so each
		/// value is listed once, under the first member that has it.
		/// </summary>
		public static EnumDisplay[] GetEnumDisplayList(Type enumType)
		{
			List<EnumDisplay> list = new List<EnumDisplay>();
			HashSet<int> seen = new HashSet<int>();
			foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				int value = Convert.ToInt32(field.GetValue(null));
				if (!seen.Add(value))
				{
					continue;
				}
				string english = field.Name;
				object[] attributes = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (attributes.Length > 0)
				{
					english = ((DescriptionAttribute)attributes[0]).Description;
				}
				EnumDisplay display = new EnumDisplay(value, LanguageHelper.GetResource(english), field.Name);
				display.EnglishText = english;
				list.Add(display);
			}
			return list.ToArray();
		}

		/// <summary>
		/// The entry whose Value equals value (a number or an enum member), or null.
		/// </summary>
		public static EnumDisplay GetEnumDisplay(EnumDisplay[] list, object value)
		{
			if (list == null || value == null)
			{
				return null;
			}
			int number;
			try
			{
				number = Convert.ToInt32(value);
			}
			catch (Exception)
			{
				return null;
			}
			foreach (EnumDisplay display in list)
			{
				if (display.Value == number)
				{
					return display;
				}
			}
			return null;
		}

		/// <summary>
		/// The display text of the entry for value, or an empty string when there is none.
		/// </summary>
		public static string GetEnumDisplayString(EnumDisplay[] list, object value)
		{
			EnumDisplay display = GetEnumDisplay(list, value);
			return display == null ? string.Empty : display.DisplayText;
		}

		/// <summary>
		/// The value of the entry whose text (shown or English) or name equals text, ignoring case
		/// and surrounding spaces; null when none does. Used to read enum columns of imported files.
		/// </summary>
		public static int? GetEnumValue(EnumDisplay[] list, string text)
		{
			if (list == null || text == null)
			{
				return null;
			}
			string wanted = text.Trim();
			foreach (EnumDisplay display in list)
			{
				if (string.Equals(display.DisplayText, wanted, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(display.EnglishText, wanted, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(display.Name, wanted, StringComparison.OrdinalIgnoreCase))
				{
					return display.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// The values of the entries, in list order.
		/// </summary>
		public static List<int> ConvertToList(EnumDisplay[] list)
		{
			List<int> values = new List<int>();
			if (list != null)
			{
				foreach (EnumDisplay display in list)
				{
					values.Add(display.Value);
				}
			}
			return values;
		}
	}
}
