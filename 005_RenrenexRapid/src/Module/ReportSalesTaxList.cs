/*
 * A collection of sales tax report rows. It is filled either by the internal factory, from a
 * NullableDataReader the caller already has open, or by GetFromStoredProcedure. That method packs
 * every filter into a command object, runs the command through the CSLA data portal and returns
 * the list the command filled. The nested command only forwards its arguments to the generated
 * base command, which does the query.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportSalesTaxList : GenReportSalesTaxList
	{
		#region Data Access
		#region Factory Methods

		internal static ReportSalesTaxList NewReportSalesTaxList()
		{
			return new ReportSalesTaxList();
		}

		internal static ReportSalesTaxList GetReportSalesTaxList(NullableDataReader dr)
		{
			// Fetch reads rows from the caller's reader; this method neither opens nor closes that
			// reader.
			ReportSalesTaxList result = new ReportSalesTaxList();
			result.Fetch(dr);
			return result;
		}

		#endregion

		#region Constructors

		public ReportSalesTaxList() { }

		#endregion

		#region From StoredProcedure
		/// <summary>
		/// Retrieves a list from a stored procedure
		/// </summary>
		public static ReportSalesTaxList GetFromStoredProcedure(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, string State, int? SoPaymentTermsId, string PaymentMethod, int? SoOrderTaxCodeId)
		{
			// Arguments are passed by position, so swapping two of the same type, such as a
			// SmartDate from/to pair or two of the custom strings, would still compile but would
			// filter on the wrong column. A null nullable argument leaves that filter to whatever
			// the base command does with null.
			GetFromStoredProcedureCommand getFromStoredProcedureCommand = new GetFromStoredProcedureCommand(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, DatePaidFrom, DatePaidTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, State, SoPaymentTermsId, PaymentMethod, SoOrderTaxCodeId);

			// DataPortal.Execute can return a different instance from the one passed in, for
			// example after a round trip to an application server. The result is therefore
			// reassigned, and the list is read from the returned command.
			getFromStoredProcedureCommand = DataPortal.Execute<GetFromStoredProcedureCommand>(getFromStoredProcedureCommand);
			return getFromStoredProcedureCommand.list;
		}

		[Serializable()]
		public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
		{
			/// <summary>
			/// Adds nothing of its own: it passes all eighteen arguments through, in the same
			/// order, to the generated base.
			/// </summary>
			public GetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, string State, int? SoPaymentTermsId, string PaymentMethod, int? SoOrderTaxCodeId)
				: base(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, DatePaidFrom, DatePaidTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, State, SoPaymentTermsId, PaymentMethod, SoOrderTaxCodeId) { }
		}
		#endregion
		#endregion
	}
}
