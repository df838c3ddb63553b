using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Reads an IIF file (tab separated, with "!TYPE" heading lines) exported by an accounting
	/// program. Customers, vendors and items are read; an IIF file carries its own column names, so
	/// the mapping is built here instead of in the import wizard.
	/// </summary>
	public class ImpExpIIFParser
	{
		/// <summary>
		/// The records read from the file and the mapping that tells the import which fields the
		/// file filled.
		/// </summary>
		public class IIFParseResult
		{
			public ParseResultCode ResultCode { get; set; }
			public IImpExpImportData[] ResultData { get; set; }
			public IImpExpMapping Mapping { get; set; }
		}

		private static ImpExpIIFParser _instance;
		public static ImpExpIIFParser Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ImpExpIIFParser();
				}
				return _instance;
			}
		}

		/// <summary>
		/// A field of the import, filled from one IIF column, or from several joined together.
		/// </summary>
		private class FieldSource
		{
			public string Field;
			public string[] Columns;
			public bool Inverted;

			public FieldSource(string field, params string[] columns)
			{
				Field = field;
				Columns = columns;
			}
		}

		private static FieldSource Hidden()
		{
			// HIDDEN is Y for a record that is no longer in use, the opposite of IsActive.
			FieldSource s = new FieldSource("IsActive", "HIDDEN");
			s.Inverted = true;
			return s;
		}

		private static readonly FieldSource[] CustomerFields = new FieldSource[]
		{
			new FieldSource("Name", "NAME"),
			new FieldSource("ContactName", "CONT1"),
			new FieldSource("Phone", "PHONE1"),
			new FieldSource("Fax", "FAXNUM"),
			new FieldSource("Email", "EMAIL"),
			new FieldSource("Remarks", "NOTE"),
			new FieldSource("VendorPermitNumber", "RESALENUM"),
			new FieldSource("DefaultPaymentTermsId", "TERMS"),
			new FieldSource("DefaultPricingSchemeId", "PRICELEVEL"),
			new FieldSource("BillingAddress1", "BADDR1"),
			new FieldSource("BillingAddress2", "BADDR2"),
			new FieldSource("BillingAddressRemarks", "BADDR3", "BADDR4", "BADDR5"),
			new FieldSource("ShippingAddress1", "SADDR1"),
			new FieldSource("ShippingAddress2", "SADDR2"),
			new FieldSource("ShippingAddressRemarks", "SADDR3", "SADDR4", "SADDR5"),
			Hidden()
		};

		private static readonly FieldSource[] VendorFields = new FieldSource[]
		{
			new FieldSource("Name", "NAME"),
			new FieldSource("ContactName", "CONT1"),
			new FieldSource("Phone", "PHONE1"),
			new FieldSource("Fax", "FAXNUM"),
			new FieldSource("Email", "EMAIL"),
			new FieldSource("Remarks", "NOTE"),
			new FieldSource("DefaultPaymentTermsId", "TERMS"),
			new FieldSource("Address1", "ADDR1"),
			new FieldSource("Address2", "ADDR2"),
			new FieldSource("AddressRemarks", "ADDR3", "ADDR4", "ADDR5"),
			Hidden()
		};

		private static readonly FieldSource[] ItemFields = new FieldSource[]
		{
			new FieldSource("Name", "NAME"),
			new FieldSource("ItemType", "INVITEMTYPE"),
			new FieldSource("Description", "DESC"),
			new FieldSource("UnitPrice", "PRICE"),
			new FieldSource("VendorPrice", "COST"),
			new FieldSource("LastVendorId", "PREFVEND"),
			new FieldSource("ReorderPoint", "REORDERPOINT"),
			Hidden()
		};

		/// <summary>
		/// Entities other than customers, vendors and items give no records.
		/// </summary>
		public IIFParseResult ParseFile(ImpExpEnumEntitiesType.Enums entity, FileInfo file, FileStream fs)
		{
			string recordType;
			FieldSource[] fields;
			IImpExpMapping mapping;
			switch (entity)
			{
				case ImpExpEnumEntitiesType.Enums.Customer:
					recordType = "CUST";
					fields = CustomerFields;
					mapping = new ImpExpMappingCustomer();
					break;
				case ImpExpEnumEntitiesType.Enums.Vendor:
					recordType = "VEND";
					fields = VendorFields;
					mapping = new ImpExpMappingVendor();
					break;
				case ImpExpEnumEntitiesType.Enums.Product:
					recordType = "INVITEM";
					fields = ItemFields;
					mapping = new ImpExpMappingItem();
					break;
				default:
					return new IIFParseResult { ResultCode = ParseResultCode.Success, ResultData = new IImpExpImportData[0] };
			}

			List<string[]> rows = ReadRecords(fs, recordType, fields);

			// The records are handed to the CSV mapping as a CSV table whose headings are the field
			// names, so each field is read the same way as in a CSV import.
			CSVParseResult table = CSVParseResult.Parse(new MemoryStream(Encoding.UTF8.GetBytes(ToCsv(fields, rows))), true);
			foreach (CSVParseResult.CSVFieldMapping column in table.Mappings)
			{
				PropertyInfo index = mapping.GetType().GetProperty(column.ImportHeader + "HeaderIndex");
				index.SetValue(mapping, (int?)column.ImportIndex, null);
			}

			ImpExpManager.ImportResultCSV import = new ImpExpManager.ImportResultCSV { Entity = entity, ParseResult = table };
			return new IIFParseResult
			{
				ResultCode = ParseResultCode.Success,
				ResultData = mapping.GetDataUsingCSVMapping(import),
				Mapping = mapping
			};
		}

		/// <summary>
		/// Returns one row of field values for each record of the given type. The columns of a
		/// record are named by the last "!TYPE" heading line before it.
		/// </summary>
		private static List<string[]> ReadRecords(Stream stream, string recordType, FieldSource[] fields)
		{
			List<string[]> rows = new List<string[]>();
			Dictionary<string, int> columns = null;

			StreamReader reader = new StreamReader(stream, Encoding.Default, true);
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				string[] cells = line.Split('\t');
				for (int i = 0; i < cells.Length; i++)
					cells[i] = Unquote(cells[i]);

				if (cells[0] == "!" + recordType)
				{
					columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
					for (int i = 1; i < cells.Length; i++)
						columns[cells[i].Trim()] = i;
				}
				else if (cells[0] == recordType && columns != null)
				{
					string[] row = new string[fields.Length];
					for (int f = 0; f < fields.Length; f++)
						row[f] = GetValue(fields[f], cells, columns);
					rows.Add(row);
				}
			}
			return rows;
		}

		private static string GetValue(FieldSource source, string[] cells, Dictionary<string, int> columns)
		{
			List<string> parts = new List<string>();
			foreach (string column in source.Columns)
			{
				int i;
				if (columns.TryGetValue(column, out i) && i < cells.Length && cells[i].Trim() != string.Empty)
					parts.Add(cells[i].Trim());
			}
			string value = string.Join(", ", parts.ToArray());
			if (source.Inverted)
				return (value.Equals("Y", StringComparison.OrdinalIgnoreCase) ? false : true).ToString();
			return value;
		}

		private static string Unquote(string cell)
		{
			if (cell.Length >= 2 && cell[0] == '"' && cell[cell.Length - 1] == '"')
				return cell.Substring(1, cell.Length - 2).Replace("\"\"", "\"");
			return cell;
		}

		private static string ToCsv(FieldSource[] fields, List<string[]> rows)
		{
			StringBuilder csv = new StringBuilder();
			string[] headers = new string[fields.Length];
			for (int f = 0; f < fields.Length; f++)
				headers[f] = fields[f].Field;
			AppendCsvLine(csv, headers);
			foreach (string[] row in rows)
				AppendCsvLine(csv, row);
			return csv.ToString();
		}

		private static void AppendCsvLine(StringBuilder csv, string[] cells)
		{
			for (int i = 0; i < cells.Length; i++)
			{
				if (i > 0)
					csv.Append(',');
				csv.Append('"').Append(cells[i].Replace("\"", "\"\"")).Append('"');
			}
			csv.Append("\r\n");
		}
	}
}
