/*
 * Overwrites the database named by ConnectionTarget.Instance.RealDatabase with a backup file from
 * the Backup folder under the application data directory. RestoreToAutoBackup sets the file name
 * and sends the command through the CSLA data portal. DataPortal_Execute runs under
 * ConnectionManager.ConnectionLock: it announces a session change, forces single-user mode and
 * issues a T-SQL RESTORE DATABASE. It then resets the broker, announces the session again, clears
 * GLOBAL_ActiveUsers and, on every path, sets multi-user mode again.
 */
using System;
using System.Linq;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable so that the data portal can carry the file name and the success flag between
    /// the two sides.
    /// </summary>
    [Serializable]
    public class CmdRestoreToAutoBackup : CommandBase
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Factory Methods
        /// <summary>
        /// Returns true unconditionally; no permission or state is checked here.
        /// </summary>
        public static bool CanExecuteCommand()
        {
            bool b = true;
            return b;
        }

        private void BeforeServer()
        {
        }


        private void AfterServer()
        {
        }

        /// <summary>
        /// Bare file name within the Backup folder, set by RestoreToAutoBackup and serialized with
        /// the command.
        /// </summary>
        string backupFileName = "";

        /// <summary>
        /// Any failure in DataPortal_Execute propagates as an exception, so a normal return gives
        /// true and a failed restore reaches the caller as an exception.
        /// </summary>
        public static bool RestoreToAutoBackup(string backupFileName)
        {
            CmdRestoreToAutoBackup cmd = new CmdRestoreToAutoBackup();
            cmd.backupFileName = backupFileName;
            cmd.Execute();
            return cmd._RestoreSuccessful;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Cleared at the start of DataPortal_Execute and set after RESTORE returns; it gates the
        /// rethrow of broker errors and the post-restore steps.
        /// </summary>
        bool _RestoreSuccessful;

        #endregion

        #region Class Methods

        private void Execute()
        {
            // Reads the flag from the object the portal returns, since a remote portal executes a
            // copy and leaves this instance untouched.
            _RestoreSuccessful = DataPortal.Execute<CmdRestoreToAutoBackup>(this)._RestoreSuccessful;
        }

        /// <summary>
        /// Bracket-quotes a name for SQL text, doubling closing brackets: "a]b" becomes "[a]]b]",
        /// and null becomes "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        #endregion

        #region Data Access

        public CmdRestoreToAutoBackup()
        { }

        /// <summary>
        /// Manual transactional mode means CSLA opens no transaction around the method; RESTORE
        /// DATABASE and ALTER DATABASE cannot run inside a user transaction.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [Transactional(TransactionalTypes.Manual)]
        protected override void DataPortal_Execute()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                _RestoreSuccessful = false;
                // The target comes from the connection target's RealDatabase, while the
                // session-counter checks below compare against CurrentDatabase.
                string currentDatabase = ConnectionTarget.Instance.RealDatabase;

                //Release all connections to database and make sure we're the only one connected so that we can overwrite it
                lock (ConnectionManager.ConnectionLock)
                {
                    #region Execute Direct SQL
                    using (SqlCommand command1 = connection.CreateCommand())
                    {
                        command1.CommandType = System.Data.CommandType.Text;
                        // Enters the target so that the unqualified _BASE_ChangeDatabaseSession
                        // call below resolves there.
                        command1.CommandText = "USE " + QuoteName(currentDatabase) + "\nSET QUOTED_IDENTIFIER ON";
                        command1.ExecuteNonQuery();
                    }
                    #endregion

                    if (ConnectionTarget.Instance.CurrentDatabase == currentDatabase)
                    {
                        // Raises the counter so that this process ignores its own session-change
                        // signal; the catch lowers it if the call raises none.
                        BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged++;
                    }

                    #region Execute _BASE_ChangeDatabaseSession, if it exists
                    //Update all clients that we're about to restore so that they can close their connections,
                    //since we won't be able to restore a database until all connections are closed.
                    try
                    {
                        using (SqlCommand command2 = connection.CreateCommand())
                        {
                            command2.CommandType = System.Data.CommandType.StoredProcedure;
                            command2.CommandText = "_BASE_ChangeDatabaseSession";
                            // Asks clients to release their connections; every error is swallowed.
                            command2.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        if (ConnectionTarget.Instance.CurrentDatabase == currentDatabase)
                        {
                            BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged--;
                        }
                    }
                    #endregion

                    #region Execute Direct SQL
                    using (SqlCommand command3 = connection.CreateCommand())
                    {
                        command3.CommandType = System.Data.CommandType.Text;
                        command3.CommandText = "USE master\n";
                        // Moves to master and forces single-user mode with ROLLBACK IMMEDIATE,
                        // disconnecting other sessions so the restore gets exclusive use.
                        command3.CommandText += "ALTER DATABASE " + QuoteName(currentDatabase) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                        command3.ExecuteNonQuery();
                    }
                    #endregion

                    try
                    {
                        #region Restore the temporary file
                        using (SqlCommand command4 = connection.CreateCommand())
                        {
                            // The path is built by plain string concatenation. Single quotes are
                            // doubled next because the path is embedded in an N'...' literal:
                            // "it's.bak" becomes "it''s.bak".
                            string backupFile = InFlowConstants.AppDataDirectory + @"Backup\" + backupFileName;
                            command4.CommandType = System.Data.CommandType.Text;
                            command4.CommandText = "USE master\n";
                            // A plain RESTORE DATABASE runs without REPLACE; SQL Server's own
                            // safety checks decide whether it may overwrite the existing database.
                            command4.CommandText += "RESTORE DATABASE " + QuoteName(currentDatabase) + " FROM  DISK = N'" + backupFile.Replace("'", "''") + "'";
                            command4.ExecuteNonQuery();
                        }
                        _RestoreSuccessful = true;
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Logs and rethrows so that the finally blocks still run.
                        log.Error("Error restoring database", ex);
                        throw;
                    }
                    finally
                    {
                        // The inner try/finally makes sure MULTI_USER is set even if a
                        // post-restore step throws.
                        try
                        {
                        #region Allow database to be connected to again
                        try
                        {
                        using (SqlCommand command6 = connection.CreateCommand())
                        {
                            command6.CommandType = System.Data.CommandType.Text;
                            command6.CommandText = "USE master\n";
                            // Gives the restored database a new Service Broker identifier. The
                            // error is rethrown only after a successful restore, so a failed
                            // restore keeps its original exception.
                            command6.CommandText += "ALTER DATABASE " + QuoteName(currentDatabase) + " SET NEW_BROKER";
                            command6.ExecuteNonQuery();
                        }
                        }
                        catch (Exception ex)
                        {
                            log.Error(ex);
                            if (_RestoreSuccessful)
                                throw;
                        }
                        #endregion

                        #region Execute Direct SQL
                        if (_RestoreSuccessful)
                        {
                            using (SqlCommand command7 = connection.CreateCommand())
                            {
                                command7.CommandType = System.Data.CommandType.Text;
                                // Re-enters the restored database for the statements that follow.
                                command7.CommandText = "USE " + QuoteName(currentDatabase) + "\nSET QUOTED_IDENTIFIER ON";
                                command7.ExecuteNonQuery();
                            }

                        }
                        #endregion

                        if (_RestoreSuccessful)
                        {
                            #region Execute _BASE_ChangeDatabaseSession, if it exists
                            //Prior to backup, we disconnected all sessions. Since the backup file won't have any 
                            //owner of a session, all databases of all sessions, including the current, will be invalid. 
                            //We need to "report" to all clients that from this point, we are connected to the inFlowSampleData database
                            //so that the clients can change their sessions to "inFlowSampleData" instead of "SomethingElse".
                            using (SqlCommand command8 = connection.CreateCommand())
                            {
                                command8.CommandType = System.Data.CommandType.Text;
                                // Runs the procedure only if the restored contents define it. This
                                // call is not wrapped, so its failure propagates after multi-user
                                // mode is restored.
                                command8.CommandText = "if exists (select * from dbo.sysobjects \r\n" +
                                        "                                        where id = object_id(N'dbo.[_BASE_ChangeDatabaseSession]') \r\n" +
                                        "                                        and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n" +
                                        "                                        EXEC _BASE_ChangeDatabaseSession";
                                command8.ExecuteNonQuery();
                            }
                            #endregion

                            #region Try to clear out any duplicate login
                            try
                            {
                                using (SqlCommand command9 = connection.CreateCommand())
                                {
                                    command9.CommandType = System.Data.CommandType.Text;
                                    // Clears GLOBAL_ActiveUsers in the restored database; errors
                                    // are logged and ignored.
                                    command9.CommandText = "DELETE FROM GLOBAL_ActiveUsers";
                                    command9.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                log.Error(ex);
                            }
                            #endregion
                        }

                        }
                        finally
                        {
                        #region Allow database to be connected to again
                        using (SqlCommand command10 = connection.CreateCommand())
                        {
                            command10.CommandType = System.Data.CommandType.Text;
                            command10.CommandText = "USE master\n";
                            // Reached on every path once single-user mode was set, so the database
                            // never stays restricted to one connection.
                            command10.CommandText += "ALTER DATABASE " + QuoteName(currentDatabase) + " SET MULTI_USER";
                            command10.ExecuteNonQuery();
                        }
                        #endregion
                        }
                    }
                }
            }

        }

        #endregion
    }
}
