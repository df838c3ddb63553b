/*
 * Asks the database how many count sheets match a listing filter and hands that number back to the
 * caller. GetTotalCount puts the criteria on a new command and sends it through
 * Csla.DataPortal.Execute. On the server side, DataPortal_ExecuteBody runs the stored procedure
 * INV_CountSheet_ListGetTotalCount with the filter values and stores the first column of the first
 * row in _totalCount. The result is then read from the command instance that the portal returns.
 * The paging settings on the criteria are not sent, so the count covers every matching row.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Csla;
    using Csla.Data;
    using Renrenex.Rapid.Base;

    /// <summary>
    /// No CanExecute check. assume caller is CountSheetListingList
    /// </summary>
    [Serializable]
    internal class CountSheetCountCmd : RenrenexCommandBase
    {
        /// <summary>
        /// Written only in DataPortal_ExecuteBody, and it reaches the caller because the data
        /// portal returns the command with this field filled.
        /// </summary>
        private int _totalCount;

        public int TotalCount { get { return _totalCount; } }

        /// <summary>
        /// Set by GetTotalCount before execution and read on the server side; a null here makes
        /// DataPortal_ExecuteBody throw when it reads the first filter value.
        /// </summary>
        private CountSheetListingCriteria criteria = null;

        #region Factory Methods

        public static bool CanExecuteCommand() { return true; }

        public static int GetTotalCount(CountSheetListingCriteria criteria)
        {
            CountSheetCountCmd cmd = new CountSheetCountCmd();
            cmd.criteria = criteria;

            // The portal may return a different, deserialized instance, so cmd is replaced and the
            // count is read from the returned object rather than the local one.
            cmd = Csla.DataPortal.Execute<CountSheetCountCmd>(cmd);
            return cmd.TotalCount;
        }

        private CountSheetCountCmd() { /* require use of factory methods */ }

        #endregion

        #region Server-Side Code

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "INV_CountSheet_ListGetTotalCount";

                    // These are the same filter parameters that CountSheetListingList sends to its
                    // page and retrieve-all procedures, so the count and the fetched rows apply
                    // the same filter.
                    cm.Parameters.AddWithValue("@OrderStatusList", SQLIntListCreator.GetList(this.criteria.OrderStatusList));
                    cm.Parameters.AddWithValue("@CountSheetId", this.criteria.CountSheetId);
                    cm.Parameters.AddWithValue("@CountSheetNumber", this.criteria.CountSheetNumber);
                    cm.Parameters.AddWithValue("@Status", this.criteria.Status);
                    cm.Parameters.AddWithValue("@CountedBy", this.criteria.CountedBy);
                    // An unset date is passed as the null nullable itself, and a set one is
                    // converted through SmartDate.DBValue; the same pattern is used for the other
                    // three dates.
                    cm.Parameters.AddWithValue("@StartedDateFrom", (this.criteria.StartedDateFrom == null) ? this.criteria.StartedDateFrom : this.criteria.StartedDateFrom.Value.DBValue);
                    cm.Parameters.AddWithValue("@StartedDateTo", (this.criteria.StartedDateTo == null) ? this.criteria.StartedDateTo : this.criteria.StartedDateTo.Value.DBValue);
                    cm.Parameters.AddWithValue("@CompletedDateFrom", (this.criteria.CompletedDateFrom == null) ? this.criteria.CompletedDateFrom : this.criteria.CompletedDateFrom.Value.DBValue);
                    cm.Parameters.AddWithValue("@CompletedDateTo", (this.criteria.CompletedDateTo == null) ? this.criteria.CompletedDateTo : this.criteria.CompletedDateTo.Value.DBValue);
                    cm.Parameters.AddWithValue("@Remarks", this.criteria.Remarks);

                    using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                    {
                        // The procedure's first row, first column is taken as the total, and any
                        // further rows or columns are ignored.
                        dr.Read();
                        _totalCount = dr.GetInt32(0);
                    }
                }
            }
        }

        #endregion
    }
}
