using System;
using Csla.Data;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// DashboardGraphCostValueOfInventoryList (child list).<br/>
    /// This is the <see cref="DashboardGraphCostValueOfInventoryList"/> business object.
    /// </summary>
    /// <remarks>
    /// The items of the collection are <see cref="DashboardGraphCostValueOfInventory"/> objects.
    /// </remarks>
    [Serializable]
    public class DashboardGraphCostValueOfInventoryList : GenDashboardGraphCostValueOfInventoryList
    {
        #region Factory Methods

        internal static DashboardGraphCostValueOfInventoryList NewDashboardGraphCostValueOfInventoryList()
        {
            return new DashboardGraphCostValueOfInventoryList();
        }

        /// <summary>
        /// The list is filled from the reader's current position until the reader runs out of rows.
        /// </summary>
        internal static DashboardGraphCostValueOfInventoryList GetDashboardGraphCostValueOfInventoryList(NullableDataReader dr)
        {
            DashboardGraphCostValueOfInventoryList obj = new DashboardGraphCostValueOfInventoryList();
            obj.Fetch(dr);
            return obj;
        }
        /// <summary>
        /// This constructor is public, yet creation should go through the factory methods.
        /// </summary>
        public DashboardGraphCostValueOfInventoryList()
        {
            // Use factory methods and do not use direct creation.
        }
        #endregion


        #region GetFromStoredProcedureCommand
        /// <summary>
        /// Command that loads the list from a stored procedure.
        /// </summary>
        [Serializable]
        public class GetFromStoredProcedureCommand : GenDashboardGraphCostValueOfInventoryList.GenGetFromStoredProcedureCommand
        {
            #region Constructor
            public GetFromStoredProcedureCommand(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy) : base(FromDate, ToDate, GroupBy)
            {

            }
            #endregion
        } // GetFromStoredProcedureCommand

        /// <summary>
        /// Runs the command through the data portal and returns the list it filled; with no rows
        /// the list is empty.
        /// </summary>
        public static DashboardGraphCostValueOfInventoryList GetFromStoredProcedure(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy);
            // The data portal can return a different command instance, so the result is reassigned
            // before list is read.
            cmd = Csla.DataPortal.Execute(cmd);
            return cmd.list;
        }

        #endregion

    }
}
