using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Runs an export stored procedure and keeps its result as text: the column names and one row
	/// of values per record, ready to be written to a CSV file.
	/// </summary>
	[Serializable]
	public class CmdImpExpExportGeneric : RenrenexCommandBase
	{
		/// <summary>
		/// One exported record.
		/// </summary>
		[Serializable]
		public class ExportRow
		{
			private readonly string[] _Values;

			public ExportRow(string[] values)
			{
				_Values = values;
			}

			public string[] GetValues()
			{
				return _Values;
			}
		}

		private string _SpName;
		private List<int> _Ids;
		private string[] _Headers = new string[0];
		private List<ExportRow> _Data = new List<ExportRow>();

		/// <summary>
		/// The stored procedure that returns the records to export.
		/// </summary>
		public string SpName
		{
			get { return _SpName; }
			set { _SpName = value; }
		}

		/// <summary>
		/// The records to export; null exports every record.
		/// </summary>
		public IEnumerable<int> Ids
		{
			get { return _Ids; }
			set { _Ids = (value == null) ? null : new List<int>(value); }
		}

		public List<ExportRow> Data
		{
			get { return _Data; }
		}

		public string[] GetHeaders()
		{
			return _Headers;
		}

		/// <summary>
		/// Replaces the stored codes in one column by their display text, so the file shows the
		/// names that the import reads back.
		/// </summary>
		protected void ReplaceColumnWithEnumValue(string columnName, EnumDisplay[] list)
		{
			int index = Array.IndexOf(_Headers, columnName);
			if (index < 0)
				return;

			foreach (ExportRow row in _Data)
			{
				string[] values = row.GetValues();
				int code;
				if (int.TryParse(values[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
					values[index] = EnumDisplay.GetEnumDisplayString(list, code);
			}
		}

		protected override void DataPortal_ExecuteBody()
		{
			using (var mgr = BulkConnection.GetManager())
			{
				SqlConnection cn = mgr.Connection;
				using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = _SpName;
					if (_Ids != null)
						cmd.Parameters.AddWithValue("@Ids", SQLIntListCreator.GetList(_Ids));

					using (SqlDataReader dr = cmd.ExecuteReader())
					{
						_Headers = new string[dr.FieldCount];
						for (int i = 0; i < dr.FieldCount; i++)
							_Headers[i] = dr.GetName(i);

						_Data = new List<ExportRow>();
						while (dr.Read())
						{
							string[] values = new string[dr.FieldCount];
							for (int i = 0; i < dr.FieldCount; i++)
								values[i] = dr.IsDBNull(i) ? string.Empty : FormatValue(dr.GetValue(i));
							_Data.Add(new ExportRow(values));
						}
					}
				}
			}
		}

		/// <summary>
		/// Values are written in the user's culture, the same culture the import parses them in;
		/// a date without a time of day is written as a date alone.
		/// </summary>
		private static string FormatValue(object value)
		{
			if (value is DateTime)
			{
				DateTime d = (DateTime)value;
				return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString(CultureInfo.CurrentCulture);
			}
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
	}
}
