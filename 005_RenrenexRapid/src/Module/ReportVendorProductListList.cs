/*
 * A collection of vendor product list report rows. The internal factory fills it from an open
 * NullableDataReader. GetFromStoredProcedure wraps twenty-four filters (category, product ids as
 * bytes, ten product and ten vendor custom strings, vendor and option pricing scheme) in a
 * command, runs it through the CSLA data portal and returns the list the command filled. The
 * nested command only hands its arguments to the generated base command.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportVendorProductListList : GenReportVendorProductListList
	{
		#region Factory Methods

		internal static ReportVendorProductListList NewReportVendorProductListList()
		{
			return new ReportVendorProductListList();
		}

		internal static ReportVendorProductListList GetReportVendorProductListList(NullableDataReader dr)
		{
			// Fetch reads from the caller's reader; opening and closing it stays with the caller.
			ReportVendorProductListList result = new ReportVendorProductListList();
			result.Fetch(dr);
			return result;
		}

		#endregion

		#region Constructors

		public ReportVendorProductListList() { }

		#endregion

		#region From StoredProcedure
		/// <summary>
		/// Retrieves a list from a stored procedure
		/// </summary>
		public static ReportVendorProductListList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10, int? VendorId, int? OptionPricingSchemeId)
		{
			// Order matters: the ten ProductCustom strings come before the ten VendorCustom
			// strings, and all twenty share one type. A shift by one would compile and filter the
			// wrong field. ProdId is a byte array rather than a single id, and the base command
			// decides how it is interpreted.
			GetFromStoredProcedureCommand getFromStoredProcedureCommand = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, VendorCustom5, VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10, VendorId, OptionPricingSchemeId);

			// Execute may return a different instance, for example after crossing to an
			// application server. The reassignment makes list come from the executed command and
			// not the local copy.
			getFromStoredProcedureCommand = DataPortal.Execute<GetFromStoredProcedureCommand>(getFromStoredProcedureCommand);
			return getFromStoredProcedureCommand.list;
		}

		[Serializable()]
		public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
		{
			/// <summary>
			/// Pure pass-through of all twenty-four arguments to the generated base, in the same
			/// order.
			/// </summary>
			public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10, int? VendorId, int? OptionPricingSchemeId)
				: base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, VendorCustom5, VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10, VendorId, OptionPricingSchemeId) { }
		}
		#endregion
	}
}
