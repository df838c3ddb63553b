/*
 * Counts the purchase orders that match a listing criteria object by running a stored procedure
 * through the CSLA data portal. GetTotalCount builds a private command instance, attaches the
 * criteria and passes it to DataPortal.Execute. On the executing side DataPortal_ExecuteBody turns
 * each filter into a SQL parameter, reads one integer and stores it in _totalCount. The caller
 * then reads TotalCount from the instance that Execute returns, not from the one it built.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable so the data portal can move the command, together with its criteria field, to
    /// wherever it executes.
    /// </summary>
    [Serializable]
    class PurchaseOrderCountCmd : RenrenexCommandBase
    {
        #region Constructor

        /// <summary>
        /// Prevent Instantiation (Required by Factory Methods) 
        /// </summary>
        private PurchaseOrderCountCmd()
        {
        }

        /// <summary>
        /// Returns true unconditionally, so no permission check gates the count.
        /// </summary>
        public static bool CanExecuteCommand()
        {
            return true;
        }
        #endregion

        #region Read Only Property

        /// <summary>
        /// Written only by DataPortal_ExecuteBody; it stays 0 until the command has been executed.
        /// </summary>
        private int _totalCount;

        public int TotalCount
        {
            get { return _totalCount; }
        }

        #endregion

        #region Factory Method

        /// <summary>
        /// The only way to run the command, because the constructor is private. The criteria is
        /// stored before Execute so that it travels with the command.
        /// </summary>
        public static int GetTotalCount(PurchaseOrderListingCriteria criteria)
        {
            PurchaseOrderCountCmd cmd = new PurchaseOrderCountCmd();
            cmd.criteria = criteria;
            // Execute's return value replaces cmd because the count is written on the object the
            // data portal ran, which can be a copy of the one passed in.
            cmd = DataPortal.Execute<PurchaseOrderCountCmd>(cmd);
            return cmd.TotalCount;
        }

        #endregion

        #region Criteria

        /// <summary>
        /// Set only by GetTotalCount and dereferenced throughout DataPortal_ExecuteBody, so a null
        /// criteria fails there.
        /// </summary>
        PurchaseOrderListingCriteria criteria;

        #endregion

        #region Data Access

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                System.Data.SqlClient.SqlConnection conn = cm.Connection;

                using (System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    cmd.CommandText = "PO_PurchaseOrder_ListGetTotalCount";

                    // PageNum, PageSize and FetchAll are never sent, so the count covers every
                    // matching row regardless of paging. The status list is passed through
                    // SQLIntListCreator.GetList to form the single @OrderStatusList value.
                    cmd.Parameters.AddWithValue("@OrderStatusList", Rapid.Base.SQLIntListCreator.GetList(this.criteria.OrderStatusList));

                    cmd.Parameters.AddWithValue("@PurchaseOrderId", this.criteria.PurchaseOrderId);

                    cmd.Parameters.AddWithValue("@OrderNumber", criteria.OrderNumber);
                    // An unset date bound is passed as null; a set one is sent as its SmartDate
                    // DBValue.
                    cmd.Parameters.AddWithValue("@OrderDateFrom", this.criteria.OrderDateFrom == null ? null : this.criteria.OrderDateFrom.Value.DBValue);
                    cmd.Parameters.AddWithValue("@OrderDateTo", this.criteria.OrderDateTo == null ? null : this.criteria.OrderDateTo.Value.DBValue);
                    cmd.Parameters.AddWithValue("@OrderStatus", this.criteria.OrderStatus);
                    cmd.Parameters.AddWithValue("@VendorId", this.criteria.VendorId);
                    cmd.Parameters.AddWithValue("@RequestShipDateFrom", this.criteria.RequestShipDateFrom == null ? null : this.criteria.RequestShipDateFrom.Value.DBValue);
                    cmd.Parameters.AddWithValue("@RequestShipDateTo", this.criteria.RequestShipDateTo == null ? null : this.criteria.RequestShipDateTo.Value.DBValue);
                    cmd.Parameters.AddWithValue("@DueDateFrom", this.criteria.DueDateFrom == null ? null : this.criteria.DueDateFrom.Value.DBValue);
                    cmd.Parameters.AddWithValue("@DueDateTo", this.criteria.DueDateTo == null ? null : this.criteria.DueDateTo.Value.DBValue);
                    // Amount bounds are nullable decimals and are passed exactly as held, null
                    // included.
                    cmd.Parameters.AddWithValue("@TotalTotalFrom", this.criteria.TotalTotalFrom);
                    cmd.Parameters.AddWithValue("@TotalTotalTo", this.criteria.TotalTotalTo);
                    cmd.Parameters.AddWithValue("@TotalPaidFrom", this.criteria.TotalPaidFrom);
                    cmd.Parameters.AddWithValue("@TotalPaidTo", this.criteria.TotalPaidTo);
                    cmd.Parameters.AddWithValue("@TotalBalanceFrom", this.criteria.TotalBalanceFrom);
                    cmd.Parameters.AddWithValue("@TotalBalanceTo", this.criteria.TotalBalanceTo);
                    cmd.Parameters.AddWithValue("@VendorOrderNumber", criteria.VendorOrderNumber);
                    cmd.Parameters.AddWithValue("@LocationId", this.criteria.LocationId);
                    cmd.Parameters.AddWithValue("@LastModUserId", this.criteria.LastModUserId);
                    cmd.Parameters.AddWithValue("@LastModDttmFrom", this.criteria.LastModDttmFrom == null ? null : this.criteria.LastModDttmFrom.Value.DBValue);
                    cmd.Parameters.AddWithValue("@LastModDttmTo", this.criteria.LastModDttmTo == null ? null : this.criteria.LastModDttmTo.Value.DBValue);
                    cmd.Parameters.AddWithValue("@CurrencyId", this.criteria.CurrencyId);
                    cmd.Parameters.AddWithValue("@ContactName", criteria.ContactName);
                    cmd.Parameters.AddWithValue("@Custom1", criteria.Custom1);
                    cmd.Parameters.AddWithValue("@Custom2", criteria.Custom2);
                    cmd.Parameters.AddWithValue("@Custom3", criteria.Custom3);

                    // The count is taken from the first column of the first row that the procedure
                    // returns.
                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        dr.Read();
                        this._totalCount = dr.GetInt32(0);
                    }



                }
            }
        }

        #endregion
    }
}
