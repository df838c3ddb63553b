/*
 * Deletes a forum thread, named by its root message id, by running a stored procedure through the
 * CSLA data portal. The caller's timestamp is sent along with the id.
 */
using System;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable]
  public class ForumDeleteThreadCmd : RenrenexCommandBase {
    private int threadRootMessageId;
    private byte[] timestamp;
    /// <summary>
    /// Grants every caller permission to run the command.
    /// </summary>
    public static bool CanExecuteCommand() {
      return true;
    }

    private void BeforeServer() {
    }

    private void AfterServer() { }

    public static void Execute(int threadRootMessageId, byte[] timestamp) {
      var command = new ForumDeleteThreadCmd(threadRootMessageId, timestamp);
      command.BeforeServer();
      // The returned command replaces the local one, so AfterServer runs on the executed instance.
      command = DataPortal.Execute(command);
      command.AfterServer();
    }

    private ForumDeleteThreadCmd(int threadRootMessageId, byte[] timestamp) {
      this.threadRootMessageId = threadRootMessageId;
      this.timestamp = timestamp;
    }

    /// <summary>
    /// Runs on the data portal side; the connection comes from ConnectionManager, and the manager
    /// is disposed when the block ends.
    /// </summary>
    protected override void DataPortal_ExecuteBody() {
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        var myConnection = cm.Connection;
        using (var cmd = myConnection.CreateCommand()) {
          cmd.CommandType = System.Data.CommandType.StoredProcedure;
          cmd.CommandText = "_UI_ForumMessage_DeleteThread";
          cmd.Parameters.AddWithValue("@ForumMessageId", threadRootMessageId);
          // Carries the row-version bytes the caller holds.
          cmd.Parameters.AddWithValue("@Timestamp", timestamp);
          cmd.ExecuteNonQuery();
        }
      }
    }
  }
}
