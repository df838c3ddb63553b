/*
 * Loads the back-order report rows. GetFromStoredProcedure packs its 24 filter arguments into a
 * nested command, runs that command through the CSLA DataPortal, and returns the list the executed
 * command holds. GetReportBackOrderList instead fills a new list from an already open
 * NullableDataReader by calling the inherited Fetch.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportBackOrderList : GenReportBackOrderList
	{
        internal static ReportBackOrderList NewReportBackOrderList()
        {
            return new ReportBackOrderList();
        }
   	    
        internal static ReportBackOrderList GetReportBackOrderList(NullableDataReader dr)
        {       
            ReportBackOrderList reportBackOrderList = new ReportBackOrderList();
            // Fetch runs after construction, so the list stays empty until the reader's rows are
            // read in.
            reportBackOrderList.Fetch(dr);
            return reportBackOrderList;
        }

        public ReportBackOrderList()
        {
        } 
        
        /// <summary>
        /// Null values in the nullable arguments pass through unchanged; this method adds no
        /// defaults or checks of its own.
        /// </summary>
        public static ReportBackOrderList GetFromStoredProcedure(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, bool? OptionShowOnlyOutstanding, bool? UseCurrentCost)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, OptionShowOnlyOutstanding, UseCurrentCost);
            // The returned command must replace cmd, because a remote data portal sends back a new
            // copy of the executed command and the original local object would hold no list.
            cmd = DataPortal.Execute<ReportBackOrderList.GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
        }
        
        /// <summary>
        /// Serializable because DataPortal.Execute may send the command to another process and
        /// back.
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Forwards all 24 arguments to the base constructor by position, so their order here
            /// must match the base signature exactly. Swapping two string or SmartDate? arguments
            /// would still compile but filter on the wrong field.
            /// </summary>
            public GetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, bool? OptionShowOnlyOutstanding, bool? UseCurrentCost) : base(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, OptionShowOnlyOutstanding, UseCurrentCost) {}
        }
	}
}
