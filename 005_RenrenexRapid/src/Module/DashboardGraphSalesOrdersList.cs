/*
 * Provides the public entry point for loading sales-orders graph rows. GetFromStoredProcedure
 * sends a command through the CSLA DataPortal, and the generated base command runs the stored
 * procedure and fills the list through GetDashboardGraphSalesOrdersList. The nested command only
 * forwards its filter values to the base.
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
    public class DashboardGraphSalesOrdersList : GenDashboardGraphSalesOrdersList
	{
		#region Factory Methods
		internal static DashboardGraphSalesOrdersList NewDashboardGraphSalesOrdersList()
		{
			return new DashboardGraphSalesOrdersList();
		}
		internal static DashboardGraphSalesOrdersList GetDashboardGraphSalesOrdersList(NullableDataReader dr)
		{
			DashboardGraphSalesOrdersList obj = new DashboardGraphSalesOrdersList();
			// Fetch calls Read itself and adds one child for each remaining row, so an empty
			// result gives an empty list.
			obj.Fetch(dr);
			return obj;
		}

   		public DashboardGraphSalesOrdersList()
		{ }
		#endregion Factory Methods
		#region Generated Factory Methods
        public static DashboardGraphSalesOrdersList GetFromStoredProcedure(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, SoStatus);
            // Execute can hand back a different command instance when the portal runs remotely, so
            // the list is taken from the returned object.
            cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
            return (DashboardGraphSalesOrdersList)cmd.list;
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
