/*
 * Gets a usage id through a stored procedure's int output parameter. DataPortal_ExecuteBody opens
 * a managed connection, AddParameters declares the output, and ExtractOutputParameters copies the
 * result into inFlowUsageId after the call. The last two steps are virtual hooks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public partial class GenCmdGetUsageId : RenrenexCommandBase
    {
        #region Constructors

        public GenCmdGetUsageId()
        {

        }

        #endregion

        #region Fields and Properties

        /// <summary>
        /// Holds null before execution, and also when the procedure returns NULL.
        /// </summary>
        protected int? _inFlowUsageId;

        public int? inFlowUsageId
        {
            get { return _inFlowUsageId; }
            set { _inFlowUsageId = value; }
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
                    cmd.CommandText = "_SYS_inFlowUsage_GetUsageId";
                    AddParameters(cmd);
                    cmd.ExecuteNonQuery();
                    ExtractOutputParameters (cmd);
                }
            }
        }

        protected virtual void AddParameters(SqlCommand cm)
        {
            var parameter = new SqlParameter("@inFlowUsageId", SqlDbType.Int);
            // Precision 10 with scale 0 matches the ten decimal digits of the largest int,
            // 2147483647.
            parameter.Scale = 0;
            parameter.Precision = 10;
            parameter.Direction = ParameterDirection.Output;
            cm.Parameters.Add(parameter);
        }

        public virtual void ExtractOutputParameters(SqlCommand cm)
        {
            // DBNull maps to null. Any other value is a boxed int, which unboxes directly to int?.
            inFlowUsageId = (cm.Parameters["@inFlowUsageId"].Value == DBNull.Value) ? 
                        (int?)null : (int?) cm.Parameters["@inFlowUsageId"].Value;
        }

        #endregion

        #endregion
    }
}
