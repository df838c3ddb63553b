/*
 * Loads customer order history report rows. GetFromStoredProcedure wraps its 35 filter arguments
 * in a nested command, runs it through the CSLA DataPortal, and returns the list on the command
 * that comes back. GetReportCustomerOrderHistoryList fills a new list from an open
 * NullableDataReader using the inherited Fetch. The filter set is the back-order report's without
 * OptionShowOnlyOutstanding, plus SoPaymentTermsId, PaymentMethod and ten CustomerCustom strings.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;

using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportCustomerOrderHistoryList : GenReportCustomerOrderHistoryList
	{
        internal static ReportCustomerOrderHistoryList NewReportCustomerOrderHistoryList()
        {
            return new ReportCustomerOrderHistoryList();
        }
   	    
        internal static ReportCustomerOrderHistoryList GetReportCustomerOrderHistoryList(NullableDataReader dr)
        {       
            ReportCustomerOrderHistoryList reportCustomerOrderHistoryList = new ReportCustomerOrderHistoryList();
            // The list is constructed empty and only then filled from the reader's rows.
            reportCustomerOrderHistoryList.Fetch(dr);
            return reportCustomerOrderHistoryList;
        }

        public ReportCustomerOrderHistoryList()
        {
        } 
        
        /// <summary>
        /// Nullable arguments may be null and are forwarded as given; OrderStatus and ProdId are
        /// byte arrays passed through without conversion.
        /// </summary>
        public static ReportCustomerOrderHistoryList GetFromStoredProcedure(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, bool? UseCurrentCost)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, SoPaymentTermsId, PaymentMethod, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, UseCurrentCost);
            // The command returned by Execute replaces the local one, since a remote data portal
            // hands back a new copy and the local object would hold no list.
            cmd = DataPortal.Execute<ReportCustomerOrderHistoryList.GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
        }
        
        /// <summary>
        /// Serializable so the data portal can carry the command across process boundaries.
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Forwards all 35 arguments to the base constructor in the same order. Twenty-four of
            /// them are strings, so a swapped pair would compile and quietly filter the wrong
            /// field. Any change must keep this list, the factory call above and the base signature
            /// aligned.
            /// </summary>
            public GetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, bool? UseCurrentCost) : base(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, SoPaymentTermsId, PaymentMethod, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, UseCurrentCost) {}                      
        }
	}
}
