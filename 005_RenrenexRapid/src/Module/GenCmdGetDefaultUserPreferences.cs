/*
 * Runs a stored procedure with no inputs that returns two bit flags through output parameters and
 * stores them as nullable bools. The execute method declares the parameters, runs the command and
 * reads the flags back, in that fixed order, since output values exist only after execution.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable()]
  public class GenCmdGetDefaultUserPreferences: RenrenexCommandBase {
    protected bool? _SalesFullWorkflow;

    public bool? SalesFullWorkflow {
      get { return _SalesFullWorkflow; }
      set { _SalesFullWorkflow = value; }
    }

    protected bool? _SalesShowShipping;

    public bool? SalesShowShipping {
      get { return _SalesShowShipping; }
      set { _SalesShowShipping = value; }
    }

    public GenCmdGetDefaultUserPreferences(): base() {}

    protected override void DataPortal_ExecuteBody() {
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection cn = cm.Connection;
        using(SqlCommand cmd = cn.CreateCommand()) {
          cmd.CommandType = CommandType.StoredProcedure;
          cmd.CommandText = "_UI_GetDefaultUserPreferences";
          AddParameters(cmd);
          cmd.ExecuteNonQuery();
          ExtractOutputParameters(cmd);
        }
      }
    }

    protected virtual void AddParameters(SqlCommand cm) {
      // Bit output parameters come back as boxed bool values, which is why ExtractOutputParameters
      // can unbox them to bool? directly. As in the other commands, the locals hide the same-named
      // fields.
      SqlParameter _SalesFullWorkflow = new SqlParameter("@SalesFullWorkflow", SqlDbType.Bit);
      _SalesFullWorkflow.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_SalesFullWorkflow);
      SqlParameter _SalesShowShipping = new SqlParameter("@SalesShowShipping", SqlDbType.Bit);
      _SalesShowShipping.Direction = ParameterDirection.Output;
      cm.Parameters.Add(_SalesShowShipping);
    }

    public virtual void ExtractOutputParameters(SqlCommand cm) {
      // SQL NULL becomes a null flag, so null here is distinct from false.
      SalesFullWorkflow = cm.Parameters["@SalesFullWorkflow"].Value == DBNull.Value ? (bool?)null : (bool?)cm.Parameters["@SalesFullWorkflow"].Value;
      SalesShowShipping = cm.Parameters["@SalesShowShipping"].Value == DBNull.Value ? (bool?)null : (bool?)cm.Parameters["@SalesShowShipping"].Value;
    }
  }
}
