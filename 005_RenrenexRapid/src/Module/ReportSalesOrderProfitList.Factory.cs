/*
 * The sales order profit report's row list, which is created empty, filled from a data reader, or
 * returned by a stored-procedure command that runs through the CSLA data portal.
 * GetFromStoredProcedure wraps its filters, including the UseCurrentCost flag, in the nested
 * command. It executes that command and hands back the list on the returned command. The nested
 * command only forwards its arguments to the generated base.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesOrderProfitList : GenReportSalesOrderProfitList
    {
        internal new static ReportSalesOrderProfitList NewReportSalesOrderProfitList()
        {
            return new ReportSalesOrderProfitList();
        }
        internal new static ReportSalesOrderProfitList GetReportSalesOrderProfitList(NullableDataReader dr)
        {
            ReportSalesOrderProfitList obj = new ReportSalesOrderProfitList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportSalesOrderProfitList() { }

        /// <summary>
        /// The argument order differs from the payment list's: here SoPaymentTermsId and
        /// PaymentMethod come before the custom fields. It must match the command constructor
        /// exactly, because the strings among them would still compile if swapped.
        /// </summary>
        public static new ReportSalesOrderProfitList GetFromStoredProcedure(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, int? SoPaymentTermsId, string PaymentMethod, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, string City, string State, string PostalCode, string Country, bool? UseCurrentCost)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoPaymentTermsId, PaymentMethod, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, City, State, PostalCode, Country, UseCurrentCost);
            // The result comes from the command object that Execute returns, not from the one
            // built above.
            cmd = DataPortal.Execute(cmd);
            return cmd.list;
        }

        [Serializable()]
        public new class GetFromStoredProcedureCommand : GenReportSalesOrderProfitList.GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, int? SoPaymentTermsId, string PaymentMethod, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, string City, string State, string PostalCode, string Country, bool? UseCurrentCost)
                : base(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoPaymentTermsId, PaymentMethod, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, City, State, PostalCode, Country, UseCurrentCost)
            {
            }
        }
    }
}
