using System;
using Csla.Data;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// DashboardGraphCostOfGoodsSoldList (child list).<br/>
    /// This is the <see cref="DashboardGraphCostOfGoodsSoldList"/> business object.
    /// </summary>
    /// <remarks>
    /// The items of the collection are <see cref="DashboardGraphCostOfGoodsSold"/> objects.
    /// </remarks>
    [Serializable]
    public class DashboardGraphCostOfGoodsSoldList : GenDashboardGraphCostOfGoodsSoldList
    {
        #region Factory Methods

        internal static DashboardGraphCostOfGoodsSoldList NewDashboardGraphCostOfGoodsSoldList()
        {
            return new DashboardGraphCostOfGoodsSoldList();
        }

        /// <summary>
        /// The list is filled from the reader's current position until the reader runs out of rows.
        /// </summary>
        internal static DashboardGraphCostOfGoodsSoldList GetDashboardGraphCostOfGoodsSoldList(NullableDataReader dr)
        {
            DashboardGraphCostOfGoodsSoldList obj = new DashboardGraphCostOfGoodsSoldList();
            obj.Fetch(dr);
            return obj;
        }
        /// <summary>
        /// This constructor is public, yet creation should go through the factory methods.
        /// </summary>
        public DashboardGraphCostOfGoodsSoldList()
        {
            // Use factory methods and do not use direct creation.
        }
        #endregion


        #region GetFromStoredProcedureCommand
        /// <summary>
        /// Command that loads the list from a stored procedure.
        /// </summary>
        [Serializable]
        public class GetFromStoredProcedureCommand : GenDashboardGraphCostOfGoodsSoldList.GenGetFromStoredProcedureCommand
        {
            #region Constructor
            public GetFromStoredProcedureCommand(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy, System.Byte[] SoStatus) : base(FromDate, ToDate, GroupBy, SoStatus)
            {

            }
            #endregion
        } // GetFromStoredProcedureCommand

        /// <summary>
        /// Runs the command through the data portal and returns the list it filled; with no rows
        /// the list is empty.
        /// </summary>
        public static DashboardGraphCostOfGoodsSoldList GetFromStoredProcedure(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy, System.Byte[] SoStatus)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy, SoStatus);
            // The data portal can return a different command instance, so the result is reassigned
            // before list is read.
            cmd = Csla.DataPortal.Execute(cmd);
            return cmd.list;
        }

        #endregion

    }
}
