/*
 * Looks up a preferences identifier for one user. The user id given to the constructor is passed
 * into a stored procedure, and a single int output parameter is read back into UserPreferencesId.
 * Parameters are added, the command runs, and the output is read, in that order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable()]
  public class GenCmdGetUserPreferences: RenrenexCommandBase {
    protected int? _UserId;

    public int? UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }

    protected int? _UserPreferencesId;

    public int? UserPreferencesId {
      get { return _UserPreferencesId; }
      set { _UserPreferencesId = value; }
    }

    /// <summary>
    /// UserId is fixed at construction and is the only input sent to the procedure.
    /// </summary>
    public GenCmdGetUserPreferences(int? UserId): base() {
      this.UserId = UserId;
    }

    protected override void DataPortal_ExecuteBody() {
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        using(SqlCommand cmd = cn.CreateCommand()) {
          cmd.CommandType = CommandType.StoredProcedure;
          cmd.CommandText = "_UI_GetUserPreferences";
          AddParameters(cmd);
          cmd.ExecuteNonQuery();
          ExtractOutputParameters(cmd);
        }
      }
    }

    protected virtual void AddParameters(SqlCommand cm) {
      // AddWithValue infers an Int parameter from a non-null int. When UserId is null, the
      // parameter's Value is null rather than DBNull.Value, which SqlClient treats as not
      // supplied. The procedure then falls back on its default for @UserId or reports a missing
      // parameter.
      cm.Parameters.AddWithValue("@UserId", UserId);
      SqlParameter _UserPreferencesId = new SqlParameter("@UserPreferencesId", SqlDbType.Int);
      _UserPreferencesId.Scale = 0;
      _UserPreferencesId.Precision = 10;
      _UserPreferencesId.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_UserPreferencesId);
    }

    public virtual void ExtractOutputParameters(SqlCommand cm) {
      // If the procedure leaves @UserPreferencesId NULL, UserPreferencesId becomes null; otherwise
      // it holds the returned int.
      UserPreferencesId = cm.Parameters["@UserPreferencesId"].Value == DBNull.Value ? (int?)null : (int?)cm.Parameters["@UserPreferencesId"].Value;
    }
  }
}
