using System;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// List of purchase order totals per group for a dashboard chart, filled from the rows the
	/// stored procedure returns.
	/// </summary>
	[Serializable]
	public class DashboardGraphPurchaseOrdersList : GenDashboardGraphPurchaseOrdersList
	{
		#region Factory Methods

		internal static DashboardGraphPurchaseOrdersList NewDashboardGraphPurchaseOrdersList()
		{
			return new DashboardGraphPurchaseOrdersList();
		}
		internal static DashboardGraphPurchaseOrdersList GetDashboardGraphPurchaseOrdersList(NullableDataReader dr)
		{
			var obj = new DashboardGraphPurchaseOrdersList();
			obj.Fetch(dr);
			return obj;
		}

		public DashboardGraphPurchaseOrdersList()
		{ }
		#endregion
		#region Generated Factory Methods

		/// <summary>
		/// Runs the command through the data portal and returns the list it filled; the cast
		/// assumes the base command stores this subclass in its list field.
		/// </summary>
		public static DashboardGraphPurchaseOrdersList GetFromStoredProcedure(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] PoStatus)
		{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, PoStatus);
			// The portal may hand back a different command instance, so the result has to be read
			// from the returned one.
			cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			return (DashboardGraphPurchaseOrdersList)cmd.list;
		}
		#endregion Generated Factory Methods


		#region Generated DataPortal Method Command Objects
		[Serializable]
		public class GetFromStoredProcedureCommand : GenDashboardGraphPurchaseOrdersList.GenGetFromStoredProcedureCommand
		{
			public GetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] PoStatus)
				: base(FromDate, ToDate, GroupBy, PoStatus)
			{ }

		}
		#endregion Generated DataPortal Method Objects
	}
}
