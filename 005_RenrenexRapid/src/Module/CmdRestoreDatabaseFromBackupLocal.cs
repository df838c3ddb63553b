/*
 * Restores a SQL Server database from a backup file path readable by this process, instead of from
 * bytes. DatabaseName and BackupFile must be set before the command goes through the data portal.
 * DataPortal_Execute follows the same sequence as the byte-based restore: it announces the session
 * change, forces single-user mode and restores with SMO. The file is first copied into the
 * application data directory and restored from that full path. Afterwards it deletes the copy,
 * resets the broker, announces the session again, clears GLOBAL_ActiveUsers and returns the
 * database to multi-user mode; here the post-restore announcement is wrapped in a try as well.
 */
using System;
using System.Linq;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.IO;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable lets the data portal carry the command and its two string properties to the
    /// data side.
    /// </summary>
    [Serializable]
    public class CmdRestoreDatabaseFromBackupLocal : CommandBase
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

        #endregion

        #region Properties

        string _DatabaseName;
        /// <summary>
        /// Target database; it is quoted into SQL text, used as Restore.Database, and compared with
        /// ConnectionTarget.Instance.CurrentDatabase for the session counter.
        /// </summary>
        public string DatabaseName
        {
            get { return _DatabaseName; }
            set { _DatabaseName = value; }
        }

        string _BackupFile;
        /// <summary>
        /// Path of the source backup file. It is read by File.Copy in this process, so it must be
        /// reachable from wherever DataPortal_Execute runs.
        /// </summary>
        public string BackupFile
        {
            get { return _BackupFile; }
            set { _BackupFile = value; }
        }

        /// <summary>
        /// Set only after SqlRestore returns. Nothing reads it outside DataPortal_Execute, so a
        /// failed restore shows up to callers only as the rethrown exception.
        /// </summary>
        bool _RestoreSuccessful;

        #endregion

        #region Class Methods

        /// <summary>
        /// Bracket-quotes a name for SQL built as text, doubling each closing bracket: "a]b"
        /// becomes "[a]]b]", and null becomes "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        #endregion

        #region Data Access

        public CmdRestoreDatabaseFromBackupLocal()
        { }

        // No DataPortal_Fetch

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        protected override void DataPortal_Execute()
        {
            // Takes the shared connection from the manager; the lock below serializes this
            // sequence with other holders of ConnectionManager.ConnectionLock.
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                _RestoreSuccessful = false;

                //Release all connections to database and make sure we're the only one connected so that we can overwrite it
                lock (ConnectionManager.ConnectionLock)
                {
                    #region Execute Direct SQL
                    using (SqlCommand command1 = connection.CreateCommand())
                    {
                        command1.CommandType = System.Data.CommandType.Text;
                        // Enters the target database so that the unqualified
                        // _BASE_ChangeDatabaseSession call below resolves there.
                        command1.CommandText = "USE " + QuoteName(DatabaseName) + "\nSET QUOTED_IDENTIFIER ON";
                        command1.ExecuteNonQuery();
                    }
                    #endregion

                    if (ConnectionTarget.Instance.CurrentDatabase == DatabaseName)
                    {
                        // When this process is connected to the database being replaced, the
                        // counter makes it ignore the session-change signal raised next; the catch
                        // lowers it again if no signal is raised.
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
                            // Tells clients to release their connections; every error is swallowed
                            // so that the restore proceeds.
                            command2.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        if (ConnectionTarget.Instance.CurrentDatabase == DatabaseName)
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
                        // Leaves the target for master, then forces single-user mode; ROLLBACK
                        // IMMEDIATE rolls back other sessions' open work and disconnects them.
                        command3.CommandText += "ALTER DATABASE " + QuoteName(DatabaseName) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                        command3.ExecuteNonQuery();
                    }
                    #endregion

                    //Prepare a temporay file where we will write our backup bytes to so that 
                    //we can call the SQL Server restore command
                    string temporaryBackup = "inFlowRestore.temp";
                    // The copy lives under the application data directory. SQL Server itself opens
                    // this full path during the restore, so the path must be readable by the
                    // server process.
                    string temporaryBackupWithPath = System.IO.Path.Combine(Rapid.Base.InFlowConstants.AppDataDirectory, temporaryBackup);
                    try
                    {
                        #region Save the binary into a temporary file.
                        ServerConnection sc = new ServerConnection(connection);
                        Server sqlServer = new Server(sc);
                        // Any leftover copy is deleted first, because File.Copy without an
                        // overwrite flag throws when the destination already exists.
                        if (File.Exists(temporaryBackupWithPath))
                        {
                            File.Delete(temporaryBackupWithPath);
                        }
                        File.Copy(this.BackupFile, temporaryBackupWithPath);
                        #endregion

                        #region Restore the temporary file
                        Restore restore = new Restore();
                        restore.Database = this.DatabaseName;
                        restore.Action = RestoreActionType.Database;
                        // Unlike the byte-based variant, the device here is the full path of the
                        // local copy.
                        restore.Devices.AddDevice(temporaryBackupWithPath, DeviceType.File);
                        // ReplaceDatabase allows overwriting the existing database even when the
                        // backup came from a database with another name.
                        restore.ReplaceDatabase = true;
                        restore.SqlRestore(sqlServer);
                        _RestoreSuccessful = true;
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // Logs and rethrows; the finally blocks still delete the copy and restore
                        // multi-user mode.
                        log.Error("Error restoring database", ex);
                        throw;
                    }
                    finally
                    {
                        #region Delete the temporary file that we used to restore from.
                        try
                        {
                            // Deletes the copy whether or not the restore worked; errors are only
                            // logged so the remaining cleanup still runs.
                            if (File.Exists(temporaryBackupWithPath))
                            {
                                File.Delete(temporaryBackupWithPath);
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error(ex);
                        }
                        #endregion

                        // The inner try/finally guarantees that MULTI_USER is set even if a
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
                            // Issues a fresh Service Broker identifier for the restored database.
                            // The error is rethrown only after a successful restore, so a failed
                            // restore keeps its original exception.
                            command6.CommandText += "ALTER DATABASE " + QuoteName(DatabaseName) + " SET NEW_BROKER";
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
                                // Switches back into the restored database so that the following
                                // statements run against its objects.
                                command7.CommandText = "USE " + QuoteName(DatabaseName) + "\nSET QUOTED_IDENTIFIER ON";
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
                            try
                            {
                            using (SqlCommand command8 = connection.CreateCommand())
                            {
                                command8.CommandType = System.Data.CommandType.Text;
                                // The procedure is called only if the restored contents define it.
                                // Here a failure is logged and swallowed rather than propagated.
                                command8.CommandText = "if exists (select * from dbo.sysobjects \r\n" +
                                        "                                        where id = object_id(N'dbo.[_BASE_ChangeDatabaseSession]') \r\n" +
                                        "                                        and OBJECTPROPERTY(id, N'IsProcedure') = 1)\r\n" +
                                        "                                        EXEC _BASE_ChangeDatabaseSession";
                                command8.ExecuteNonQuery();
                            }
                            }
                            catch (Exception ex)
                            {
                                log.Error(ex);
                            }
                            #endregion

                            #region Try to clear out any duplicate login
                            try
                            {
                                using (SqlCommand command9 = connection.CreateCommand())
                                {
                                    command9.CommandType = System.Data.CommandType.Text;
                                    // Empties GLOBAL_ActiveUsers in the restored database; errors
                                    // are logged only.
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
                            // Runs on every path after SINGLE_USER was set, returning the database
                            // to normal shared access.
                            command10.CommandText += "ALTER DATABASE " + QuoteName(DatabaseName) + " SET MULTI_USER";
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
