/*
 * Supplies the sales-profit graph rows as a list, filled by running a stored procedure through the
 * CSLA data portal. GetFromStoredProcedure wraps the date range, grouping value and status bytes
 * in a command, executes it, and returns the list that the command built. During execution the
 * command calls the internal reader factory, which loads one item per result row.
 */
using System;
using System.Data.SqlClient;

using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class DashboardGraphSalesProfitList : GenDashboardGraphSalesProfitList
    {
        #region Factory Methods
        internal static DashboardGraphSalesProfitList NewDashboardGraphSalesProfitList()
        {
            return new DashboardGraphSalesProfitList();
        }

        internal static DashboardGraphSalesProfitList GetDashboardGraphSalesProfitList(NullableDataReader dr)
        {
            DashboardGraphSalesProfitList obj = new DashboardGraphSalesProfitList();
            obj.Fetch(dr);
            return obj;
        }
        public DashboardGraphSalesProfitList()
        {
        }

        public static DashboardGraphSalesProfitList GetFromStoredProcedure(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus)
        {
            GetFromStoredProcedureCommand cm = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, SoStatus);
            // The portal returns the executed command, and the list field of that returned
            // instance holds the result, so the reassignment is required.
            cm = DataPortal.Execute<GetFromStoredProcedureCommand>(cm);
            return cm.list;
        }


    #endregion


        #region Command Definition

        [Serializable]
        public class GetFromStoredProcedureCommand : GenDashboardGraphSalesProfitList.GenGetFromStoredProcedureCommand
        {

            public GetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] SoStatus)
                : base(FromDate,ToDate,GroupBy,SoStatus)
            {
            }

        }
        #endregion

    }
}
