using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The carriers typed on orders, offered back as choices. It keeps them in the shared
	/// "Carrier" reference table of ReferenceTableManager.
	/// </summary>
	public class CarrierReferenceTable : IReferenceTable
	{
		private static CarrierReferenceTable instance;
		private readonly ReferenceTable table = ReferenceTableManager.Get("Carrier");

		private CarrierReferenceTable()
		{
		}

		public static CarrierReferenceTable Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new CarrierReferenceTable();
				}
				return instance;
			}
		}

		#region IReferenceTable Members

		/// <summary>
		/// True when the carrier is already known; an unknown one is added and false returned. An
		/// empty carrier is neither.
		/// </summary>
		public bool CheckEntry(string[] entry)
		{
			if (entry == null || string.IsNullOrEmpty(entry[0]))
				return false;
			return table.CheckEntry(entry[0]);
		}

		/// <summary>
		/// All known carriers, sorted; with one column there is nothing else to match.
		/// </summary>
		public List<string> GetFilter(int position, string[] existingEntries)
		{
			return new List<string>(table.Entries);
		}

		#endregion
	}
}

namespace Renrenex.Rapid.Reports.Print
{
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Typed wrapper for the embedded PrtGenericDocModern.rpt, the modern template of printed
	/// documents.
	/// </summary>
	public class PrtGenericDocModern : ReportClass
	{
		public PrtGenericDocModern()
		{
		}

		public override string ResourceName
		{
			get { return "PrtGenericDocModern.rpt"; }
			set { }
		}

		public override bool NewGenerator
		{
			get { return true; }
			set { }
		}

		public override string FullResourceName
		{
			get { return "Renrenex.Rapid.Reports.Print.PrtGenericDocModern.rpt"; }
			set { }
		}
	}
}
