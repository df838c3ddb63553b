/*
 * Loads count sheets report rows in one of two ways: from an open NullableDataReader through the
 * inherited Fetch, or by sending a command with 18 filter arguments through the CSLA DataPortal.
 * GetFromStoredProcedure returns the list carried by the command that the portal hands back.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportCountSheetsList : GenReportCountSheetsList
	{
        internal static ReportCountSheetsList NewReportCountSheetsList()
        {
            return new ReportCountSheetsList();
        }
   	    
        internal static ReportCountSheetsList GetReportCountSheetsList(NullableDataReader dr)
        {       
            ReportCountSheetsList reportCountSheetsList = new ReportCountSheetsList();
            reportCountSheetsList.Fetch(dr);
            return reportCountSheetsList;
        }

        public ReportCountSheetsList()
        {
        } 
        
        public static ReportCountSheetsList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] OrderStatus, SmartDate? StartedDateFrom, SmartDate? StartedDateTo, SmartDate? CompletedDateFrom, SmartDate? CompletedDateTo, string CountedBy)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, OrderStatus, StartedDateFrom, StartedDateTo, CompletedDateFrom, CompletedDateTo, CountedBy);
            // Reassigning cmd matters, because a remote data portal returns a new copy of the
            // command and only that copy holds the loaded list.
            cmd = DataPortal.Execute<ReportCountSheetsList.GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
        }
        
        /// <summary>
        /// Serializable so the data portal can move the command between processes.
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Passes its 18 arguments to the base constructor by position, so the order must match
            /// the base signature. The status argument is named OrderStatus here and is passed as a
            /// byte array, like ProdId.
            /// </summary>
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] OrderStatus, SmartDate? StartedDateFrom, SmartDate? StartedDateTo, SmartDate? CompletedDateFrom, SmartDate? CompletedDateTo, string CountedBy) : base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, OrderStatus, StartedDateFrom, StartedDateTo, CompletedDateFrom, CompletedDateTo, CountedBy) {}
        }
	}
}
