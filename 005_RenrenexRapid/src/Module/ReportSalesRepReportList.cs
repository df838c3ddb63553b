/*
 * The sales rep report's row list, which is created empty, filled from a data reader, or returned
 * by a stored-procedure command run through the CSLA data portal. GetFromStoredProcedure bundles
 * its filters, including SalesRep and UseCurrentCost, into the nested command. It executes that
 * command and returns the list from the command that comes back. The nested command only forwards
 * its arguments to the generated base.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesRepReportList : GenReportSalesRepReportList
    {
        internal new static ReportSalesRepReportList NewReportSalesRepReportList()
        {
            return new ReportSalesRepReportList();
        }
        internal new static ReportSalesRepReportList GetReportSalesRepReportList(NullableDataReader dr)
        {
            ReportSalesRepReportList obj = new ReportSalesRepReportList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportSalesRepReportList() { }

        /// <summary>
        /// SalesRep is a string filter placed just before UseCurrentCost. PaymentMethod and the
        /// three custom fields are also strings, so the positional order here must match the
        /// command constructor exactly.
        /// </summary>
        public static new ReportSalesRepReportList GetFromStoredProcedure(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, string SalesRep, bool? UseCurrentCost)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, SoPaymentTermsId, PaymentMethod, DatePaidFrom, DatePaidTo, SalesRep, UseCurrentCost);
            // The list is taken from the command that Execute returns, not from the one built
            // above.
            cmd = DataPortal.Execute(cmd);
            return cmd.list;
        }

        [Serializable()]
        public new class GetFromStoredProcedureCommand : GenReportSalesRepReportList.GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, string SalesRep, bool? UseCurrentCost)
                : base(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, SoPaymentTermsId, PaymentMethod, DatePaidFrom, DatePaidTo, SalesRep, UseCurrentCost)
            {
            }
        }
    }
}
