/*
 * Reads a stored database identifier string through a stored procedure's output parameter.
 * DataPortal_ExecuteBody opens a managed connection and has AddParameters declare the output.
 * After the procedure runs, ExtractOutputParameters copies the value into DBGUID. Both steps are
 * virtual, so overrides can change binding or reading.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public partial class GenCmdGetStoredDBGUID : RenrenexCommandBase
    {
        #region Constructors

        public GenCmdGetStoredDBGUID()
        {

        }

        #endregion

        #region Fields and Properties

        /// <summary>
        /// Stays null until the command has executed.
        /// </summary>
        protected string _DBGUID;

        public string DBGUID
        {
            get { return _DBGUID; }
            set { _DBGUID = value; }
        }

        #endregion

        #region DataPortal_Xyz

        #region DataPortal_Execute

        protected override void DataPortal_ExecuteBody()
        {
            using (var cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_SYS_GetStoredDBGUID";
                    AddParameters(cmd);
                    cmd.ExecuteNonQuery();
                    ExtractOutputParameters (cmd);
                }
            }
        }

        protected virtual void AddParameters(SqlCommand cm)
        {
            var parameter = new SqlParameter("@DBGUID", SqlDbType.NVarChar);
            // A string output needs an explicit Size. Values longer than 50 characters are
            // returned truncated.
            parameter.Size = 50;
            parameter.Direction = ParameterDirection.Output;
            cm.Parameters.Add(parameter);
        }

        public virtual void ExtractOutputParameters(SqlCommand cm)
        {
            // A database NULL becomes a C# null rather than causing a cast failure.
            DBGUID = (cm.Parameters["@DBGUID"].Value == DBNull.Value) ?
                        (string)null : (string) cm.Parameters["@DBGUID"].Value;
        }

        #endregion

        #endregion
    }
}
