/*
 * Gets the next sales order number from the database. GetSalesOrderNumber creates the command and
 * runs it through the CSLA data portal. The portal calls DataPortal_ExecuteBody, which calls a
 * stored procedure and copies its output parameter into SalesOrderNumber. The factory then returns
 * that string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CmdGetSalesOrderNumber (a command object).
    /// </summary>
    // ReSharper disable once UnusedMember.Global
    [Serializable()]
    public class CmdGetSalesOrderNumber : RenrenexCommandBase
    {
        /// <summary>
        /// Starts as an empty string, so an unexecuted command reports "" rather than null.
        /// </summary>
        private string _SalesOrderNumber = string.Empty;

        /// <summary>
        /// Gets the Sales Order Number.
        /// Is equal to string.Empty if this has not been executed with DataPortal_Execute().
        /// </summary>
        public string SalesOrderNumber
        {
            get { return _SalesOrderNumber; }
            set { _SalesOrderNumber = value; }
        }

        #region Factory Methods

        public static string GetSalesOrderNumber()
        {
            CmdGetSalesOrderNumber cmd = new CmdGetSalesOrderNumber();
            // The portal may return a different instance, so the number is read from the returned
            // object.
            cmd = Csla.DataPortal.Execute<CmdGetSalesOrderNumber>(cmd);
            return cmd.SalesOrderNumber;
        }

        /// <summary>
        /// The private constructor means instances come only from GetSalesOrderNumber.
        /// </summary>
        private CmdGetSalesOrderNumber()
        {
            /* force use of factory methods */
        }

        #endregion

        #region DataPortal_Xyz

        #region DataPortal_Execute

        protected override void DataPortal_ExecuteBody()
        {
            // The CSLA connection manager hands out a shared connection that is released when the
            // manager is disposed.
            using (var cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_SO_SalesOrder_GetOrderNo";

                    var parameter = new SqlParameter("@DocNo", SqlDbType.NVarChar);
                    parameter.Direction = ParameterDirection.Output;
                    // A string output parameter needs an explicit Size, or ADO.NET rejects it.
                    // Values longer than 20 characters come back truncated.
                    parameter.Size = 20;
                    cmd.Parameters.Add(parameter);

                    cmd.ExecuteNonQuery();
                    // The direct cast expects the procedure to set @DocNo. A DBNull value would
                    // throw InvalidCastException here.
                    _SalesOrderNumber = (String)cmd.Parameters["@DocNo"].Value;
                }
            }
        }

        #endregion

        #endregion
    }
}
