/*
 * Changes a database login's password through a stored procedure, passing the old password, the
 * new password and the login name. The constructor stores the three values. DataPortal_ExecuteBody
 * opens a managed connection, binds the values in AddParameters, runs the procedure, then calls
 * ExtractOutputParameters. That hook reads nothing in this class, but overrides can use it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public partial class GenCmdChangeDBInstancePassword : RenrenexCommandBase
    {
        #region Constructors

        /// <summary>
        /// Values are assigned through the public properties, which can also be changed before the
        /// command is executed.
        /// </summary>
        public GenCmdChangeDBInstancePassword(string oldPwd, string newPwd, string loginame)
        {
            this.oldPwd = oldPwd;
            this.newPwd = newPwd;
            this.loginame = loginame;
        }

        #endregion

        #region Fields and Properties

        protected string _oldPwd;

        public string oldPwd
        {
            get { return _oldPwd; }
            set { _oldPwd = value; }
        }

        protected string _newPwd;

        public string newPwd
        {
            get { return _newPwd; }
            set { _newPwd = value; }
        }

        protected string _loginame;

        public string loginame
        {
            get { return _loginame; }
            set { _loginame = value; }
        }

        #endregion

        #region DataPortal_Xyz

        #region DataPortal_Execute

        protected override void DataPortal_ExecuteBody()
        {
            // The CSLA connection manager shares a connection and releases it on dispose.
            using (var cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_SYS_ChangeDBInstancePassword";
                    AddParameters(cmd);
                    cmd.ExecuteNonQuery();
                    ExtractOutputParameters (cmd);
                }
            }
        }

        /// <summary>
        /// AddWithValue infers the parameter types from the string values. A null property would
        /// give a parameter with a null Value, which SqlClient treats as not supplied.
        /// </summary>
        protected virtual void AddParameters(SqlCommand cm)
        {
            cm.Parameters.AddWithValue("@oldPwd", oldPwd);
            cm.Parameters.AddWithValue("@newPwd", newPwd);
            cm.Parameters.AddWithValue("@loginame", loginame);
        }

        /// <summary>
        /// This is an empty virtual hook that runs after ExecuteNonQuery, so overrides can read
        /// output parameters there.
        /// </summary>
        public virtual void ExtractOutputParameters(SqlCommand cm)
        {

        }

        #endregion

        #endregion
    }
}
