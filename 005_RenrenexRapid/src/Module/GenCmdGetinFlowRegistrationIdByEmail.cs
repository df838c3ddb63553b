/*
 * Looks up a registration id for an email address. The email goes to a stored procedure as input,
 * and the id comes back through an int output parameter. DataPortal_ExecuteBody opens a managed
 * connection and calls AddParameters. It then runs the procedure and calls ExtractOutputParameters
 * to copy the id into inFlowRegistrationId. Both steps are virtual.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public partial class GenCmdGetinFlowRegistrationIdByEmail : RenrenexCommandBase
    {
        #region Constructors

        public GenCmdGetinFlowRegistrationIdByEmail(string Email)
        {
            this.Email = Email;
        }

        #endregion

        #region Fields and Properties

        protected string _Email;

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        /// <summary>
        /// Holds null until execution, and stays null when the procedure leaves the output NULL.
        /// </summary>
        protected int? _inFlowRegistrationId;

        public int? inFlowRegistrationId
        {
            get { return _inFlowRegistrationId; }
            set { _inFlowRegistrationId = value; }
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
                    cmd.CommandText = "_SYS_GetinFlowRegistrationIdByEmail";
                    AddParameters(cmd);
                    cmd.ExecuteNonQuery();
                    ExtractOutputParameters (cmd);
                }
            }
        }

        protected virtual void AddParameters(SqlCommand cm)
        {
            // A null Email gives a parameter with a null Value, which SqlClient sends as not
            // supplied rather than as NULL.
            cm.Parameters.AddWithValue("@Email", Email);
            // The int output is declared with precision 10 and scale 0, matching the digits of the
            // largest int.
            var parameter = new SqlParameter("@inFlowRegistrationId", SqlDbType.Int);
            parameter.Scale = 0;
            parameter.Precision = 10;
            parameter.Direction = ParameterDirection.Output;
            cm.Parameters.Add(parameter);
        }

        public virtual void ExtractOutputParameters(SqlCommand cm)
        {
            // DBNull becomes null. Otherwise the boxed int unboxes to int?.
            inFlowRegistrationId = (cm.Parameters["@inFlowRegistrationId"].Value == DBNull.Value) ? 
                        (int?)null : (int?) cm.Parameters["@inFlowRegistrationId"].Value;
        }

        #endregion

        #endregion
    }
}
