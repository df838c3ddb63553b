/*
 * The payment report's row list, which is created empty, filled from a data reader, or produced by
 * running a stored-procedure command through the CSLA data portal. GetFromStoredProcedure packs
 * its filter arguments into the nested GetFromStoredProcedureCommand, executes it, and returns the
 * list that the command carries back. The nested class only forwards those arguments to the
 * generated base command.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesOrderPaymentList : GenReportSalesOrderPaymentList
    {
        internal new static ReportSalesOrderPaymentList NewReportSalesOrderPaymentList()
        {
            return new ReportSalesOrderPaymentList();
        }
        internal new static ReportSalesOrderPaymentList GetReportSalesOrderPaymentList(NullableDataReader dr)
        {
            ReportSalesOrderPaymentList obj = new ReportSalesOrderPaymentList();
            // The reader is handed to the inherited Fetch before the list is returned.
            obj.Fetch(dr);
            return obj;
        }

        public ReportSalesOrderPaymentList() { }

        public static new ReportSalesOrderPaymentList GetFromStoredProcedure(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, bool? OptionShowOnlyOverdue, int? SoCustomerId, string City, string State, string PostalCode, string Country)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoPaymentTermsId, PaymentMethod, DatePaidFrom, DatePaidTo, OptionShowOnlyOverdue, SoCustomerId, City, State, PostalCode, Country);
            // The list is read from the object Execute returns, not from the one passed in, so it
            // holds whatever the portal filled in.
            cmd = DataPortal.Execute(cmd);
            return cmd.list;
        }

        [Serializable()]
        public new class GetFromStoredProcedureCommand : GenReportSalesOrderPaymentList.GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Arguments are positional and many share a type, such as the string custom, city,
            /// state, postal code and country fields. A reordering here or at the call still
            /// compiles but binds values to the wrong filters.
            /// </summary>
            public GetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, bool? OptionShowOnlyOverdue, int? SoCustomerId, string City, string State, string PostalCode, string Country)
                : base(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoPaymentTermsId, PaymentMethod, DatePaidFrom, DatePaidTo, OptionShowOnlyOverdue, SoCustomerId, City, State, PostalCode, Country)
            {
            }
        }
    }
}
