/*
 * Supplies the vendor-payments-due graph rows as a list, loaded by a stored procedure run through
 * the CSLA data portal. GetFromStoredProcedure packs the dates, grouping value and PoStatus bytes
 * into a command, executes it and returns its list. During execution the command hands the open
 * reader to GetDashboardGraphVendorPaymentsDueList, whose Fetch clears the new list and adds one
 * item per row.
 */
using System;
using System.Data.SqlClient;

using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class DashboardGraphVendorPaymentsDueList : GenDashboardGraphVendorPaymentsDueList
    {
        #region Factory Methods
        internal static DashboardGraphVendorPaymentsDueList NewDashboardGraphVendorPaymentsDueList()
        {
            return new DashboardGraphVendorPaymentsDueList();
        }

        internal static DashboardGraphVendorPaymentsDueList GetDashboardGraphVendorPaymentsDueList(NullableDataReader dr)
        {
            DashboardGraphVendorPaymentsDueList obj = new DashboardGraphVendorPaymentsDueList();
            obj.Fetch(dr);
            return obj;
        }
        public DashboardGraphVendorPaymentsDueList()
        {
        }

        public static DashboardGraphVendorPaymentsDueList GetFromStoredProcedure(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] PoStatus)
        {
            GetFromStoredProcedureCommand cm = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, PoStatus);
            // Only the command returned by the portal carries the filled list, so the original
            // reference is replaced.
            cm = DataPortal.Execute<GetFromStoredProcedureCommand>(cm);
            return cm.list;
        }


    #endregion


        #region Command Definition

        [Serializable]
        public class GetFromStoredProcedureCommand : GenDashboardGraphVendorPaymentsDueList.GenGetFromStoredProcedureCommand
        {

            public GetFromStoredProcedureCommand(SmartDate? FromDate, SmartDate? ToDate, int? GroupBy, byte[] PoStatus)
                : base(FromDate,ToDate,GroupBy,PoStatus)
            {
            }

        }
        #endregion

    }
}
