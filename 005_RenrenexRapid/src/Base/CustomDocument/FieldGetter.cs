/*
 * Produces one merge field's text from a business object in three steps: an object getter picks
 * the object to read, by default the object passed in; reflection reads a public property by name
 * from it; and a formatter turns the value into text. A missing object and an unknown property
 * name both give an empty string rather than an error. The static delegates serve as the shared
 * defaults and as ready formatters for currency and dates.
 */
using System.Reflection;
using Renrenex.Rapid.Module;
using Csla;

namespace Renrenex.Rapid.Base.CustomDocument
{
	public class FieldGetter
	{
		private string _PropertyName;

		private GetObjectDelegate _ObjectGetter;

		private FormatDelegate _Formatter;


		public string PropertyName
		{
			get
			{
				return _PropertyName;
			}
			set
			{
				_PropertyName = value;
			}
		}

		public GetObjectDelegate ObjectGetter
		{
			get
			{
				return _ObjectGetter;
			}
			set
			{
				_ObjectGetter = value;
			}
		}

		public FormatDelegate Formatter
		{
			get
			{
				return _Formatter;
			}
			set
			{
				_Formatter = value;
			}
		}

		public FieldGetter(string propertyName, GetObjectDelegate boGetter, FormatDelegate formatter)
		{
			_PropertyName = propertyName;

			// A null getter or formatter falls back to TopLevel and FormatBasic, so GetColumnValue
			// can call both without null checks.
			_ObjectGetter = (boGetter == null) ? TopLevel : boGetter;

			_Formatter = (formatter == null) ? FormatBasic : formatter;
		}

		public string GetColumnValue(object bo, int rowNumber)
		{
			object valueObj = _ObjectGetter(bo, rowNumber);

			if (valueObj == null)
			{
				return "";
			}

			// The property is looked up on the runtime type of the selected object, so a line
			// getter reads the line's properties, not the order's.
			PropertyInfo prop = valueObj.GetType().GetProperty(PropertyName);

			if(prop==null)
			{
				return "";
			}

			return _Formatter(prop.GetValue(valueObj, null));
		}

		#region Common Methods/Values

		private static object GetTopLevelObject(object bo, int rowNumber)
		{
			return bo;
		}

		public static GetObjectDelegate TopLevel
		{
			get
			{
				return GetTopLevelObject;
			}
		}

		private static string DoFormatBasic(object o)
		{
			if (o==null)
			{
				return "";
			}
			return o.ToString();
		}

		public static FormatDelegate FormatBasic
		{
			get
			{
				return DoFormatBasic;
			}
		}

		private static string DoFormatCurrency(object o)
		{
			// A boxed decimal passes this test, but a null value fails it and reaches the
			// empty-string branch.
			if(o is decimal?)
			{
				return StringUtil.GetCurrencyFigure((decimal?)o);
			}
            if(o==null)
			{
                return "";
			}
            return o.ToString();

		}

		public static FormatDelegate FormatCurrency
		{
			get
			{
				return DoFormatCurrency;
			}

		}

		private static string DoFormatDate(object o)
		{
			// As with currency, a null value fails the type test and gives an empty string below.
			if (o is SmartDate?)
			{
				return StringUtil.GetFormattedDate((SmartDate?)o);
			}
			if (o==null)
			{
				return "";
			}
			return o.ToString();
		}

		public static FormatDelegate FormatDate
		{
			get
			{
				return DoFormatDate;
			}
		}
	#endregion
	}
}
