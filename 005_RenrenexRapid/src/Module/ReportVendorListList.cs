/*
 * A collection of vendor list report rows. The internal factory fills it from a NullableDataReader
 * the caller holds. GetFromStoredProcedure instead wraps its seventeen filters in a command,
 * executes the command through the CSLA data portal and returns the list the command filled. The
 * nested command class only forwards its arguments to the generated base command.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportVendorListList : GenReportVendorListList
	{
		#region Factory Methods

		internal static ReportVendorListList NewReportVendorListList()
		{
			return new ReportVendorListList();
		}

		internal static ReportVendorListList GetReportVendorListList(NullableDataReader dr)
		{
			ReportVendorListList result = new ReportVendorListList();
			// Rows are read from the caller's reader; this method does not open or close it.
			result.Fetch(dr);
			return result;
		}

		#endregion

		#region Constructors

		public ReportVendorListList() { }

		#endregion

		#region From StoredProcedure
		/// <summary>
		/// Retrieves a list from a stored procedure
		/// </summary>
		public static ReportVendorListList GetFromStoredProcedure(int? PaymentTermsId, int? OrderTaxCodeId, int? CurrencyId, string City, string State, string PostalCode, string Country, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10)
		{
			// The constructor takes its arguments by position. VendorCustom1 to VendorCustom10 and
			// the address strings are all plain strings, so a shifted argument would compile and
			// silently filter the wrong field.
			GetFromStoredProcedureCommand getFromStoredProcedureCommand = new GetFromStoredProcedureCommand(PaymentTermsId, OrderTaxCodeId, CurrencyId, City, State, PostalCode, Country, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, VendorCustom5, VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10);

			// Execute may hand back a new command object, for example after a trip to an
			// application server. That is why the variable is reassigned before list is read.
			getFromStoredProcedureCommand = DataPortal.Execute<GetFromStoredProcedureCommand>(getFromStoredProcedureCommand);
			return getFromStoredProcedureCommand.list;
		}

		[Serializable()]
		public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
		{
			/// <summary>
			/// Only a pass-through: every argument goes to the generated base in the same order.
			/// </summary>
			public GetFromStoredProcedureCommand(int? PaymentTermsId, int? OrderTaxCodeId, int? CurrencyId, string City, string State, string PostalCode, string Country, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10)
				: base(PaymentTermsId, OrderTaxCodeId, CurrencyId, City, State, PostalCode, Country, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, VendorCustom5, VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10) { }
		}
		#endregion
	}
}
