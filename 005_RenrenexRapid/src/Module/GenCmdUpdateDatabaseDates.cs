#pragma warning disable 0168, 1591
using System;
using System.Data;
using System.Data.SqlClient;

using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  /// <summary>
  /// Command object which wraps the stored procedure _DEV_UpdateDatabaseDates on the server.
  /// </summary>
  /// <remarks>
  /// This calls the stored procedure: _DEV_UpdateDatabaseDates, which has the input parameter @DayToMoveToToday.
  /// 
  /// The stored procedure has no output parameters.
  /// 
  /// The stored procedure has no return values.
  /// </remarks>
  [Serializable]
  public class GenCmdUpdateDatabaseDates : RenrenexCommandBase {
    #region PropertyDefinitions

    /// <summary>
    /// Backing field of the DayToMoveToToday input parameter.
    /// </summary>
    protected SmartDate? _DayToMoveToToday = null;

    /// <summary>
    /// Input parameter _DayToMoveToToday gets or sets.
    /// </summary>
    public SmartDate? DayToMoveToToday { 
      get {
        return _DayToMoveToToday;
      }
      set { 
        _DayToMoveToToday = value;
      }
    }
    #endregion

    #region ExecuteMethods

    /// <summary>
    /// Object constructor, sets the input parameter.
    /// </summary>
    /// <remarks></remarks>
    public GenCmdUpdateDatabaseDates(SmartDate? DayToMoveToToday) {
      this.DayToMoveToToday = DayToMoveToToday;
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
          cmd.CommandText = "_DEV_UpdateDatabaseDates";
          AddParameters(cmd);
          cmd.ExecuteNonQuery();
          // Kept for symmetry with the other generated commands; derived classes may override it
          // to read values back.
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
      // A null date is passed as DBNull and SmartDate.DBValue supplies the database form
      // otherwise, so an empty SmartDate may reach the procedure as DBNull.
      cm.Parameters.AddWithValue("@DayToMoveToToday",
         (DayToMoveToToday == null ? 
          (object) DBNull.Value : DayToMoveToToday.Value.DBValue)
      );
    }
    /// <summary>
    /// Copies the values of the output parameters into this object's properties;
    /// this stored procedure has none.
    /// </summary>
    /// <param name="cm"></param>
    public virtual void  ExtractOutputParameters(SqlCommand cm) {    
    }
    #endregion

  }

}
#pragma warning restore 0168, 1591
