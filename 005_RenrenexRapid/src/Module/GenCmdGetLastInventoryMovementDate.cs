#pragma warning disable 0168, 1591
using System;
using System.Data;
using System.Data.SqlClient;

using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  /// <summary>
  /// Command object which wraps the stored procedure _DEV_GetLastInventoryMovementDate on the server.
  /// </summary>
  /// <remarks>
  /// This is a class that you can use to execute a database stored procedure that has no result sets.
  /// 
  /// The stored procedure has an output parameter; see the ExtractOutputParameters method for more information.
  /// </remarks>
  [Serializable]
  public class GenCmdGetLastInventoryMovementDate : RenrenexCommandBase {
    #region PropertyDefinitions

    /// <summary>
    /// Backing field of the LastMovement output parameter.
    /// </summary>
    protected SmartDate? _LastMovement = null;

    /// <summary>
    /// Output parameter: Last inventory movement (helpful for verifying there isn't
    /// weird data in the DB)
    /// </summary>
    /// <remarks></remarks>
    public SmartDate? LastMovement { 
      get {
        return _LastMovement;
      }
      set {
        _LastMovement = value;
      }
    }
    #endregion

    #region ExecuteMethods

    /// <summary>
    /// Object constructor.
    /// </summary>
    /// <remarks></remarks>
    public GenCmdGetLastInventoryMovementDate() {
    }

    /// <summary>
    /// Called on the server side to do the database work.
    /// </summary>
    /// <remarks>
    /// Uses the ConnectionManager class to obtain the SqlConnection object
    /// and runs the stored procedure with a SqlCommand.
    /// </remarks>
    protected override void DataPortal_ExecuteBody() {
      // The connection comes from ConnectionManager, so a caller already inside a manager scope
      // shares its connection and transaction.
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        SqlConnection myConnection = cm.Connection;
        using (SqlCommand cmd = myConnection.CreateCommand()) {
          cmd.CommandType = CommandType.StoredProcedure;
          cmd.CommandText = "_DEV_GetLastInventoryMovementDate";
          // Parameters must be added before execution; the output value is only readable after
          // ExecuteNonQuery returns.
          AddParameters(cmd);
          cmd.ExecuteNonQuery();
          ExtractOutputParameters(cmd);
        }
      }
    }

    /// <summary>
    /// Adds the stored procedure parameters to the command; derived classes
    /// may override this to add their own.
    /// </summary>
    /// <param name="cm"></param>
    protected virtual void  AddParameters(SqlCommand cm) {
            // The output parameter carries no value going in; its DateTime type fixes how the
            // returned value is read back.
            SqlParameter sparam_LastMovement = new SqlParameter("@LastMovement", SqlDbType.DateTime);
      sparam_LastMovement.Direction = ParameterDirection.Output;
      cm.Parameters.Add(sparam_LastMovement);
    
    }
    /// <summary>
    /// Copies the values of the output parameters into this object's properties.
    /// The property setters are used to be as general as possible here.
    /// </summary>
    /// <param name="cm"></param>
    public virtual void  ExtractOutputParameters(SqlCommand cm) {    
      // A DBNull result, as when the procedure finds no movement, becomes a null property rather
      // than an empty SmartDate, so callers must check for null.
      LastMovement = (cm.Parameters["@LastMovement"].Value == DBNull.Value)
      ? null : 
      (SmartDate?) new SmartDate((DateTime) cm.Parameters["@LastMovement"].Value);
    
    }
    #endregion

  }

}
#pragma warning restore 0168, 1591
