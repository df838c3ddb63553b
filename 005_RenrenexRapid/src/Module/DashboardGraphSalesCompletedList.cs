/*
 * Provides the public entry point for loading completed-sales graph rows. GetFromStoredProcedure
 * sends a command through the CSLA DataPortal, and the command's body in the generated base runs
 * the stored procedure and fills the list through GetDashboardGraphSalesCompletedList. The nested
 * command only forwards its four filter values to the generated base command.
 */
using System;
using log4net;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	[Serializable]
    public class DashboardGraphSalesCompletedList : GenDashboardGraphSalesCompletedList
	{
		#region Factory Methods
		internal static DashboardGraphSalesCompletedList NewDashboardGraphSalesCompletedList()
		{
			return new DashboardGraphSalesCompletedList();
		}
		internal static DashboardGraphSalesCompletedList GetDashboardGraphSalesCompletedList(NullableDataReader dr)
		{
			DashboardGraphSalesCompletedList obj = new DashboardGraphSalesCompletedList();
			// Fetch calls Read itself and adds one child for each remaining row, so an empty
			// result gives an empty list.
			obj.Fetch(dr);
			return obj;
		}

   		public DashboardGraphSalesCompletedList()
		{ }
		#endregion Factory Methods
		#region Generated Factory Methods
        public static DashboardGraphSalesCompletedList GetFromStoredProcedure(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, SoStatus);
            // Execute returns the command after it has run, and that can be a separate copy when
            // the portal runs remotely, so the list is read from the returned object rather than
            // the original.
            cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
            return (DashboardGraphSalesCompletedList)cmd.list;
        }
		#endregion Generated Factory Methods


		#region Generated DataPortal Method Command Objects
		[Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            public GetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus)
                : base(FromDate, ToDate, GroupBy, SoStatus)
			{ }

		}
		#endregion Generated DataPortal Method Objects
	}
}
