/*
 * Counts the sales orders that match a SalesOrderListingCriteria by running the stored procedure
 * SO_SalesOrder_ListGetTotalCount through the CSLA data portal. GetTotalCount builds a command,
 * stores the criteria on it and hands it to DataPortal.Execute. The portal then calls
 * DataPortal_ExecuteBody, which sends each criteria value as a parameter and reads one integer
 * back into _totalCount. The caller reads that integer through TotalCount. The criteria field
 * travels with the command, so it must be set before Execute is called.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    [Serializable()]
    class SalesOrderCountCmd : RenrenexCommandBase
    {
        /// <summary>
        /// Filled only by DataPortal_ExecuteBody, so it stays 0 until the command has been
        /// executed.
        /// </summary>
        private int _totalCount;
        /// <summary>
        /// GetTotalCount sets this before execution, and DataPortal_ExecuteBody reads it to build
        /// the parameters.
        /// </summary>
        private SalesOrderListingCriteria criteria;

        /// <summary>
        /// Returns true for every caller; no role or state is checked here.
        /// </summary>
        public static bool CanExecuteCommand()
        {
            return true;
        }

        public int TotalCount
        {
            get { return _totalCount; }
        }

        public static int GetTotalCount(SalesOrderListingCriteria criteria)
        {
            SalesOrderCountCmd cmd = new SalesOrderCountCmd();
            cmd.criteria = criteria;

            // The portal returns the executed instance, which can be a different object from the
            // one passed in, so cmd is reassigned before TotalCount is read.
            cmd = DataPortal.Execute<SalesOrderCountCmd>(cmd);
            return cmd.TotalCount;
        }

        /// <summary>
        /// Private, so instances are created only through GetTotalCount, which sets criteria first.
        /// </summary>
        private SalesOrderCountCmd()
        {
        }

        /// <summary>
        /// Runs on the data portal side; ConnectionManager and the using blocks own the connection
        /// and the command and dispose of them.
        /// </summary>
        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                var connection = cm.Connection;
                using (var cmd = connection.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "SO_SalesOrder_ListGetTotalCount";

                    // SQLIntListCreator turns the whole status list into a single parameter value
                    // rather than one parameter per status.
                    cmd.Parameters.AddWithValue("@OrderStatusList", SQLIntListCreator.GetList(criteria.OrderStatusList));
                    cmd.Parameters.AddWithValue("@SalesOrderId", criteria.SalesOrderId);
                    cmd.Parameters.AddWithValue("@OrderNumber", criteria.OrderNumber);
                    // When no date is set the nullable itself is passed; otherwise the SmartDate's
                    // DBValue is sent. The same pattern repeats for every date bound below.
                    cmd.Parameters.AddWithValue("@OrderDateFrom", (!criteria.OrderDateFrom.HasValue ? criteria.OrderDateFrom : criteria.OrderDateFrom.Value.DBValue));
                    cmd.Parameters.AddWithValue("@OrderDateTo", (!criteria.OrderDateTo.HasValue ? criteria.OrderDateTo : criteria.OrderDateTo.Value.DBValue));
                    cmd.Parameters.AddWithValue("@OrderStatus", criteria.OrderStatus);
                    cmd.Parameters.AddWithValue("@CustomerId", criteria.CustomerId);
                    cmd.Parameters.AddWithValue("@RequestShipDateFrom", (!criteria.RequestShipDateFrom.HasValue ? criteria.RequestShipDateFrom : criteria.RequestShipDateFrom.Value.DBValue));
                    cmd.Parameters.AddWithValue("@RequestShipDateTo", (!criteria.RequestShipDateTo.HasValue ? criteria.RequestShipDateTo : criteria.RequestShipDateTo.Value.DBValue));
                    cmd.Parameters.AddWithValue("@DueDateFrom", (!criteria.DueDateFrom.HasValue ? criteria.DueDateFrom : criteria.DueDateFrom.Value.DBValue));
                    cmd.Parameters.AddWithValue("@DueDateTo", (!criteria.DueDateTo.HasValue ? criteria.DueDateTo : criteria.DueDateTo.Value.DBValue));
                    cmd.Parameters.AddWithValue("@TotalTotalFrom", criteria.TotalTotalFrom);
                    cmd.Parameters.AddWithValue("@TotalTotalTo", criteria.TotalTotalTo);
                    cmd.Parameters.AddWithValue("@TotalPaidFrom", criteria.TotalPaidFrom);
                    cmd.Parameters.AddWithValue("@TotalPaidTo", criteria.TotalPaidTo);
                    cmd.Parameters.AddWithValue("@TotalBalanceFrom", criteria.TotalBalanceFrom);
                    cmd.Parameters.AddWithValue("@TotalBalanceTo", criteria.TotalBalanceTo);
                    cmd.Parameters.AddWithValue("@PONumber", criteria.PONumber);
                    cmd.Parameters.AddWithValue("@LocationId", criteria.LocationId);
                    cmd.Parameters.AddWithValue("@SalesRep", criteria.SalesRep);
                    cmd.Parameters.AddWithValue("@LastModUserId", criteria.LastModUserId);
                    cmd.Parameters.AddWithValue("@LastModDttmFrom", (!criteria.LastModDttmFrom.HasValue ? criteria.LastModDttmFrom : criteria.LastModDttmFrom.Value.DBValue));
                    cmd.Parameters.AddWithValue("@LastModDttmTo", (!criteria.LastModDttmTo.HasValue ? criteria.LastModDttmTo : criteria.LastModDttmTo.Value.DBValue));
                    cmd.Parameters.AddWithValue("@CurrencyId", criteria.CurrencyId);
                    cmd.Parameters.AddWithValue("@ContactName", criteria.ContactName);
                    cmd.Parameters.AddWithValue("@Custom1", criteria.Custom1);
                    cmd.Parameters.AddWithValue("@Custom2", criteria.Custom2);
                    cmd.Parameters.AddWithValue("@Custom3", criteria.Custom3);
                    cmd.Parameters.AddWithValue("@ShippedDateFrom", (!criteria.ShippedDateFrom.HasValue ? criteria.ShippedDateFrom : criteria.ShippedDateFrom.Value.DBValue));
                    cmd.Parameters.AddWithValue("@ShippedDateTo", (!criteria.ShippedDateTo.HasValue ? criteria.ShippedDateTo : criteria.ShippedDateTo.Value.DBValue));

                    // The cast requires the command to come from SqlClient; the reader is wrapped
                    // so it can be read as a NullableDataReader.
                    using (var dr = new NullableDataReader((System.Data.SqlClient.SqlDataReader)cmd.ExecuteReader()))
                    {
                        // The count is taken from the first column of the first row the procedure
                        // returns.
                        dr.Read();
                        _totalCount = dr.GetInt32(0);
                    }
                }
            }
        }
    }
}
