using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Renrenex.Rapid.Base
{
	public static class FilesHelper
	{
		/// <summary>
		/// Writes data to path, replacing a file that is there.
		/// </summary>
		public static void WriteFile(string path, byte[] data)
		{
			File.WriteAllBytes(path, data);
		}
	}

	/// <summary>
	/// Writes rows as comma-separated values: a header line, then one line per row. Values with a
	/// comma, quote or line break are quoted, with quotes doubled.
	/// </summary>
	public static class CSVWriter
	{
		public static void WriteToFile(string fileName, IEnumerable<string[]> rows, string[] headers)
		{
			using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
			{
				WriteToFile(writer, rows, headers);
			}
		}

		public static void WriteToFile(TextWriter writer, IEnumerable<string[]> rows, string[] headers)
		{
			if (headers != null)
				WriteLine(writer, headers);
			foreach (string[] row in rows)
			{
				WriteLine(writer, row);
			}
		}

		private static void WriteLine(TextWriter writer, string[] values)
		{
			for (int i = 0; i < values.Length; i++)
			{
				if (i > 0)
					writer.Write(',');
				writer.Write(Quote(values[i]));
			}
			writer.WriteLine();
		}

		private static string Quote(string value)
		{
			if (value == null)
				return string.Empty;
			if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
				return value;
			return "\"" + value.Replace("\"", "\"\"") + "\"";
		}
	}
}
