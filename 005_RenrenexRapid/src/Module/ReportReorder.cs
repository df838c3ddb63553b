/*
 * Holds one row of the reorder report and the list of those rows. A row is created from a data
 * reader, which its protected constructor hands to the base. The list is produced by
 * GetFromStoredProcedure: it wraps 24 product, vendor and option filters in a command, executes
 * the command through the CSLA data portal and returns the list carried back on it. Each row also
 * exposes a combined product name and description for display.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;

using Renrenex.Rapid.Base;
using System.Xml.Serialization;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Serializable so the data portal can copy rows inside the returned list.
	/// </summary>
	[Serializable()]
	public class ReportReorder : GenReportReorder
	{

		/// <summary>
		/// A static instance created lazily on the first read of SecurityInstance and reused after
		/// that for every caller in the process.
		/// </summary>
		protected static ReportReorder securityInstance = null;
		/// <summary>This static class is a singleton instance created solely for safeguard the class against security threats on data/business rules using RWS programming insecurity</summary>
		public static ReportReorder SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportReorder();
				}
				return securityInstance;
			}
		}

		#region Factory Methods

		internal static ReportReorder NewReportReorder()
		{
			return new ReportReorder();
		}

		internal static ReportReorder GetReportReorder(NullableDataReader dr)
		{
			return new ReportReorder(dr);
		}

		/// <summary>
		/// Protected constructor
		/// </summary>
		protected ReportReorder()
		{
		}

		protected ReportReorder(NullableDataReader dr)
			: base(dr)
		{
		}

		#endregion

		public string ItemNameDescription
		{
			// Built from ProductName and ProductDescription on every read. StringUtil decides the
			// combined format, so changes to that layout belong there rather than here.
			get { return StringUtil.GetItemNameDescription(ProductName, ProductDescription); }
		}

		// NOTES: properties are defined in the base
	}

	[Serializable()]
	public class ReportReorderList : GenReportReorderList
	{
		#region Factory Methods

		internal static ReportReorderList NewReportReorderList()
		{
			return new ReportReorderList();
		}

		internal static ReportReorderList GetReportReorderList(NullableDataReader dr)
		{
			ReportReorderList list = new ReportReorderList();
			// Fetch receives the reader and fills the freshly created, empty list before the
			// factory hands it back.
			list.Fetch(dr);
			return list;
		}

		public ReportReorderList()
		{	/* Use factory methods and do not use direct creation.*/	}

		#endregion

		// REMINDER: System.Nullable<> is only allowed with value types like bool?, int? or SmartDate?
		public static ReportReorderList GetFromStoredProcedure(
			int? CategoryId, 
			byte[] ProdId, 
			String ProductCustom1, 
			String ProductCustom2, 
			String ProductCustom3, 
			String ProductCustom4, 
			String ProductCustom5, 
			String ProductCustom6, 
			String ProductCustom7, 
			String ProductCustom8, 
			String ProductCustom9, 
			String ProductCustom10, 
			int? VendorId, 
			String VendorCustom1, 
			String VendorCustom2, 
			String VendorCustom3, 
			String VendorCustom4, 
			String VendorCustom5, 
			String VendorCustom6, 
			String VendorCustom7, 
			String VendorCustom8, 
			String VendorCustom9, 
			String VendorCustom10, 
			bool? OptionOnlyReorder)
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(
				CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, 
				ProductCustom8, ProductCustom9, ProductCustom10, VendorId, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, 
				VendorCustom5, VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10, OptionOnlyReorder);
			// Execute returns the command after it runs, possibly as a separate copy, so the
			// reassignment is what makes cmd.list refer to the result.
			cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			return cmd.list;
		}

		/// <summary>
		/// Hides the base list's nested command of the same name through new, and forwards its 24
		/// arguments to the base in the same order. That order is the only link between each value
		/// and its slot. For instance, ProductCustom3 and VendorCustom3 are both strings, so
		/// swapping them compiles without complaint.
		/// </summary>
		[Serializable()]
		public new class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
		{
			public GetFromStoredProcedureCommand(
				int? CategoryId, 
				byte[] ProdId, 
				String ProductCustom1, 
				String ProductCustom2, 
				String ProductCustom3, 
				String ProductCustom4, 
				String ProductCustom5, 
				String ProductCustom6, 
				String ProductCustom7, 
				String ProductCustom8, 
				String ProductCustom9, 
				String ProductCustom10, 
				int? VendorId, 
				String VendorCustom1, 
				String VendorCustom2, 
				String VendorCustom3, 
				String VendorCustom4, 
				String VendorCustom5, 
				String VendorCustom6, 
				String VendorCustom7, 
				String VendorCustom8, 
				String VendorCustom9, 
				String VendorCustom10, 
				bool? OptionOnlyReorder) : base(
					CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, 
					ProductCustom8, ProductCustom9, ProductCustom10, VendorId, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, 
					VendorCustom5, VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10, OptionOnlyReorder)
			{
			}
		}
	}

}
