using System;
using System.Collections.Generic;
using System.Reflection;

using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// One column a report can show, made from a value of the report's column enum and its
	/// ReportColumnAttribute. The screens switch IsShown; DisplayText is the translated heading,
	/// or for a custom field the name the company gave that field.
	/// </summary>
	public class ReportParamColumn
	{
		private int _Value;
		private ReportColumnAttribute _Attribute;
		private string _DisplayText;
		private bool _IsShown = true;

		private ReportParamColumn(int value, ReportColumnAttribute attribute)
		{
			_Value = value;
			_Attribute = attribute;
			RefreshColumnName();
		}

		/// <summary>
		/// The columns of a column enum, in the order of their values (1, 2, 3...).
		/// </summary>
		public static ReportParamColumn[] GetReportParamColumns(Type columnEnum)
		{
			List<ReportParamColumn> columns = new List<ReportParamColumn>();
			foreach (object value in Enum.GetValues(columnEnum))
			{
				FieldInfo field = columnEnum.GetField(Enum.GetName(columnEnum, value));
				ReportColumnAttribute attribute = (ReportColumnAttribute)Attribute.GetCustomAttribute(field, typeof(ReportColumnAttribute));
				if (attribute != null)
					columns.Add(new ReportParamColumn(Convert.ToInt32(value), attribute));
			}
			return columns.ToArray();
		}

		public int Value
		{
			get { return _Value; }
		}

		public string PropertyName
		{
			get { return _Attribute.PropertyName; }
		}

		public string SortPropertyName
		{
			get { return _Attribute.SortPropertyName; }
		}

		public bool SortAsc
		{
			get { return _Attribute.SortAsc; }
		}

		public bool CanExpand
		{
			get { return _Attribute.CanExpand; }
		}

		public bool RightAlign
		{
			get { return _Attribute.RightAlign; }
		}

		public int TotalType
		{
			get { return _Attribute.TotalType; }
		}

		public string CustomFieldName
		{
			get { return _Attribute.CustomFieldName; }
		}

		/// <summary>
		/// The width of the column on the report, in twips.
		/// </summary>
		public int ReportFieldWidth
		{
			get { return _Attribute.ReportWidth ?? 0; }
		}

		public string DisplayText
		{
			get { return _DisplayText; }
		}

		public bool IsShown
		{
			get { return _IsShown; }
			set { _IsShown = value; }
		}

		/// <summary>
		/// Reads the heading again, after the language or a custom field name changed. A custom
		/// field "ProductCustom1" takes the name set in CustomFields.ProductCustomName1.
		/// </summary>
		public void RefreshColumnName()
		{
			string customName = null;
			if (!string.IsNullOrEmpty(CustomFieldName))
			{
				string digits = CustomFieldName.Substring(CustomFieldName.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9').Length);
				string nameProperty = CustomFieldName.Substring(0, CustomFieldName.Length - digits.Length) + "Name" + digits;
				PropertyInfo property = typeof(CustomFields).GetProperty(nameProperty);
				if (property != null)
					customName = property.GetValue(CustomFields.Instance, null) as string;
			}
			_DisplayText = string.IsNullOrEmpty(customName) ? LanguageHelper.GetResource(_Attribute.Description) : customName;
		}
	}
}
