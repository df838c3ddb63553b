using System.IO;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Reads a CSV import file into rows and columns; the columns are mapped onto fields later, in
	/// the import wizard.
	/// </summary>
	public class ImpExpCSVParser
	{
		private static ImpExpCSVParser _instance;
		public static ImpExpCSVParser Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ImpExpCSVParser();
				}
				return _instance;
			}
		}

		/// <summary>
		/// The layout of a CSV file does not depend on the entity, so every entity is read the same
		/// way. The stream is read from its current position and left open.
		/// </summary>
		public CSVParseResult ParseFile(ImpExpEnumEntitiesType.Enums entity, FileInfo file, bool hasHeaderRow, FileStream fs)
		{
			return CSVParseResult.Parse(fs, hasHeaderRow);
		}
	}
}
