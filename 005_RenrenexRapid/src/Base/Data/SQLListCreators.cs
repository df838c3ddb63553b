using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Packs a list of ints into one stored procedure parameter: the byte 'e' followed by each
	/// value as four bytes, most significant first (the layout CLR_ConvertCommaDelimitedIntegersToImage
	/// produces on the server). Values added one by one may be missing; a missing id is sent as 0,
	/// which no record has.
	/// </summary>
	public class SQLIntListCreator
	{
		private const byte IntListFlag = (byte)'e';

		private readonly List<int> _Values = new List<int>();

		public void AddValue(int? value)
		{
			_Values.Add(value ?? 0);
		}

		public byte[] GetList()
		{
			return GetList(_Values);
		}

		/// <summary>
		/// Null for no list, which the procedures read as no filter.
		/// </summary>
		public static byte[] GetList(IEnumerable<int> values)
		{
			if (values == null)
				return null;
			using (MemoryStream ms = new MemoryStream())
			{
				ms.WriteByte(IntListFlag);
				foreach (int value in values)
				{
					ms.WriteByte((byte)(value >> 24));
					ms.WriteByte((byte)(value >> 16));
					ms.WriteByte((byte)(value >> 8));
					ms.WriteByte((byte)value);
				}
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The values of a list of enum choices.
		/// </summary>
		public static byte[] GetList(IEnumerable<EnumDisplay> values)
		{
			if (values == null)
				return null;
			List<int> ints = new List<int>();
			foreach (EnumDisplay value in values)
			{
				ints.Add(Convert.ToInt32(value.Value));
			}
			return GetList(ints);
		}
	}

	/// <summary>
	/// Packs text values into one nvarchar parameter: each value is written as its length, a
	/// colon and the text ("2:ab0:3:a,b"), and a missing value as a lone colon.
	/// </summary>
	public class SQLNvarcharListCreator
	{
		private readonly StringBuilder _List = new StringBuilder();

		/// <summary>
		/// Values that are not text, such as numbers, are sent as their invariant text.
		/// </summary>
		public void AddValue(object value)
		{
			if (value == null)
			{
				_List.Append(':');
			}
			else
			{
				string text = Convert.ToString(value, CultureInfo.InvariantCulture);
				_List.Append(text.Length.ToString(CultureInfo.InvariantCulture)).Append(':').Append(text);
			}
		}

		public string GetList()
		{
			return _List.ToString();
		}
	}

	/// <summary>
	/// Packs decimals into one comma-separated nvarchar parameter, each rounded to the scale of
	/// its column and written with a point; a missing value is left empty.
	/// </summary>
	public class SQLDecimalListCreator
	{
		private readonly int _Scale;
		private readonly List<string> _Values = new List<string>();

		public SQLDecimalListCreator(int scale)
		{
			_Scale = scale;
		}

		public void AddValue(decimal? value)
		{
			_Values.Add(value == null ? string.Empty : Math.Round(value.Value, _Scale).ToString(CultureInfo.InvariantCulture));
		}

		public string GetList()
		{
			return string.Join(",", _Values.ToArray());
		}
	}

	/// <summary>
	/// Packs flags into one comma-separated nvarchar parameter of 1 and 0; a missing value is
	/// left empty.
	/// </summary>
	public class SQLBitListCreator
	{
		private readonly List<string> _Values = new List<string>();

		public void AddValue(bool? value)
		{
			_Values.Add(value == null ? string.Empty : (value.Value ? "1" : "0"));
		}

		public string GetList()
		{
			return string.Join(",", _Values.ToArray());
		}
	}
}
