/*
 * The sales order summary report's row list, which is created empty, filled from a data reader, or
 * returned by a stored-procedure command run through the CSLA data portal. GetFromStoredProcedure
 * takes the widest filter set of these reports, adding requested ship date, tax code, pricing
 * scheme and ten customer custom fields. It packs them into the nested command, executes it and
 * returns the list on the command that comes back. The nested command adds nothing and only
 * forwards its arguments to the generated base command.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesOrderSummaryList : GenReportSalesOrderSummaryList
    {
        internal new static ReportSalesOrderSummaryList NewReportSalesOrderSummaryList()
        {
            return new ReportSalesOrderSummaryList();
        }
        internal new static ReportSalesOrderSummaryList GetReportSalesOrderSummaryList(NullableDataReader dr)
        {
            // The reader is handed to the inherited Fetch before the list is returned.
            ReportSalesOrderSummaryList obj = new ReportSalesOrderSummaryList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportSalesOrderSummaryList() { }

        /// <summary>
        /// The 32 arguments are positional, and CustomerCustom1 through CustomerCustom10 plus City,
        /// State, PostalCode and Country are all strings. Swapping two of them here, in the command
        /// or at the call still compiles but filters on the wrong field.
        /// </summary>
        public static new ReportSalesOrderSummaryList GetFromStoredProcedure(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, int? SoOrderTaxCodeId, int? SoPricingSchemeId, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, string City, string State, string PostalCode, string Country)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, SoPaymentTermsId, PaymentMethod, DatePaidFrom, DatePaidTo, SoOrderTaxCodeId, SoPricingSchemeId, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, City, State, PostalCode, Country);
            // The return value of Execute replaces cmd, and the list is read from that returned
            // command.
            cmd = DataPortal.Execute(cmd);
            return cmd.list;
        }

        [Serializable()]
        public new class GetFromStoredProcedureCommand : GenReportSalesOrderSummaryList.GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// new hides the base's nested command name, so GetFromStoredProcedureCommand inside
            /// this list refers to this subclass.
            /// </summary>
            public GetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, int? SoOrderTaxCodeId, int? SoPricingSchemeId, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, string City, string State, string PostalCode, string Country)
                : base(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, SoPaymentTermsId, PaymentMethod, DatePaidFrom, DatePaidTo, SoOrderTaxCodeId, SoPricingSchemeId, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, City, State, PostalCode, Country)
            {
            }
        }
    }
}
