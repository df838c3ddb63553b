/*
 * Restores a SQL Server database from backup bytes that travel inside the command.
 * RestoreDatabaseFromBackup stores the bytes and target name, then sends the command through the
 * CSLA data portal. DataPortal_Execute runs under ConnectionManager.ConnectionLock: it tells
 * connected clients of a session change and forces the database into single-user mode. It then has
 * the CLR_SaveFile procedure write the bytes into the server's backup directory and restores over
 * the database with SMO. Afterwards it deletes the temporary file, resets the Service Broker,
 * re-announces the session, clears GLOBAL_ActiveUsers and puts the database back in multi-user
 * mode; the success flag returns on the executed command object.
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
    /// Serializable lets the data portal carry the command, including the backup bytes and the
    /// success flag, between caller and data side.
    /// </summary>
    [Serializable]
    public class CmdRestoreDatabaseFromBackup : CommandBase
    {
        /// <summary>
        /// Logger for this class; it records the restore failure and the errors that the cleanup
        /// steps swallow.
        /// </summary>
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

        byte[] _BackupFileBinary;

        /// <summary>
        /// Any failure inside DataPortal_Execute propagates as an exception, and the flag is false
        /// only when the restore threw. A normal return therefore yields true, and a failed restore
        /// reaches the caller as an exception rather than as false.
        /// </summary>
        public static bool RestoreDatabaseFromBackup(byte[] backupBinary, string databaseName)
        {
            CmdRestoreDatabaseFromBackup cmd = new CmdRestoreDatabaseFromBackup();
            cmd._BackupFileBinary = backupBinary;
            cmd.DatabaseName = databaseName;
            cmd.Execute();
            return cmd._RestoreSuccessful;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Cleared at the start of DataPortal_Execute and set only once SqlRestore returns; the
        /// finally steps use it to decide which of their own errors to rethrow and whether to run
        /// the post-restore work.
        /// </summary>
        bool _RestoreSuccessful;

        string _DatabaseName;
        /// <summary>
        /// Target database to overwrite. It is quoted into the SQL text, used as the SMO
        /// Restore.Database, and compared with ConnectionTarget.Instance.CurrentDatabase to tell
        /// whether this process is connected to the database being replaced.
        /// </summary>
        public string DatabaseName
        {
            get { return _DatabaseName; }
            set { _DatabaseName = value; }
        }

        #endregion

        #region Class Methods

        private void Execute()
        {
            // The flag is read from the returned object because, when the portal runs remotely,
            // the object that executed is a copy and this instance's field is never written.
            CmdRestoreDatabaseFromBackup result = (CmdRestoreDatabaseFromBackup)DataPortal.Execute(this);
            _RestoreSuccessful = result._RestoreSuccessful;
        }

        /// <summary>
        /// Bracket-quotes a name for SQL built as text, doubling each closing bracket so it cannot
        /// end the identifier: "my]db" becomes "[my]]db]", and null becomes "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        #endregion

        #region Data Access

        public CmdRestoreDatabaseFromBackup()
        { }

        // No DataPortal_Fetch

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        protected override void DataPortal_Execute()
        {
            // The manager supplies the shared connection; disposing it at the end of the block
            // releases that connection.
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                
                // The lock that follows serializes this whole sequence with any other code that
                // takes ConnectionManager.ConnectionLock, so no other command uses the connection
                // while the database changes mode.
                _RestoreSuccessful = false;

                //Release all connections to database and make sure we're the only one connected so that we can overwrite it

                lock (ConnectionManager.ConnectionLock)
                {
                    #region Execute Direct SQL
                    using (SqlCommand command1 = connection.CreateCommand())
                    {
                        command1.CommandType = System.Data.CommandType.Text;
                        // Switches the connection into the target database so that
                        // _BASE_ChangeDatabaseSession, called next without a database prefix,
                        // resolves inside it.
                        command1.CommandText = "USE " + QuoteName(DatabaseName) + "\nSET QUOTED_IDENTIFIER ON";
                        command1.ExecuteNonQuery();
                    }
                    #endregion

                    //---------------------
                    //Skip. The in-session restore should handle it
                    //---------------------
                    if (ConnectionTarget.Instance.CurrentDatabase == DatabaseName)
                    {
                        // When the database being replaced is this process's current one, the
                        // counter is raised so that the session-change signal from the next call
                        // is ignored here. The counter is lowered again if that call fails, which
                        // keeps it balanced.
                        BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged++;
                    }

                    #region Execute _BASE_ChangeDatabaseSession, if it exists
                    //Update all clients that we're about to restore so that they can close their connections,
                    //since we won't be able to restore a database until all connections are closed.
                    try
                    {
                        // Signals clients to drop their connections. Any error, including the
                        // procedure being absent, is swallowed so that the restore still proceeds.
                        using (SqlCommand command2 = connection.CreateCommand())
                        {
                            command2.CommandType = System.Data.CommandType.StoredProcedure;
                            command2.CommandText = "_BASE_ChangeDatabaseSession";
                            command2.ExecuteNonQuery();
                        }
                    }
                    catch
                    {
                        if (ConnectionTarget.Instance.CurrentDatabase == DatabaseName)
                        {
                            // Undoes the increment above, because a failed call raises no signal
                            // that would consume it.
                            BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged--;
                        }
                    }
                    #endregion

                    #region Execute Direct SQL
                    using (SqlCommand command3 = connection.CreateCommand())
                    {
                        command3.CommandType = System.Data.CommandType.Text;
                        command3.CommandText = "USE master\n";
                        // The connection first leaves the target for master, since a connection
                        // still using it would block the change. ROLLBACK IMMEDIATE rolls back
                        // other sessions' open transactions and disconnects them, giving the
                        // restore exclusive use.
                        command3.CommandText += "ALTER DATABASE " + QuoteName(DatabaseName) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                        command3.ExecuteNonQuery();
                    }
                    #endregion

                    // Prepare a temporay file where we will write our backup bytes to so that
                    // we can call the SQL Server restore command
                    string randomName = "";
                    try
                    {
                        string temporaryBackup = "inFlowRestore.temp";
                        ServerConnection sc = new ServerConnection(connection);
                        Server sqlServer = new Server(sc);
                        // Despite its name, this variable holds the server's default backup
                        // directory, read through SMO on the same connection; the cleanup
                        // procedure later receives the same value.
                        randomName = sqlServer.Settings.BackupDirectory;
                        #region Save the binary into a temporary file.
                        using (SqlCommand command4 = connection.CreateCommand())
                        {
                            command4.CommandType = System.Data.CommandType.StoredProcedure;
                            // The bytes are written through a server-side procedure into a file on
                            // the SQL Server machine, because the restore reads its device from
                            // the server's file system, not the caller's.
                            command4.CommandText = "inFlowMeta.dbo.CLR_SaveFile";
                            command4.Parameters.AddWithValue("@data", this._BackupFileBinary);
                            command4.Parameters.AddWithValue("@fileName", Path.Combine(randomName, temporaryBackup));
                            command4.ExecuteNonQuery();
                        }
                        #endregion


                        Restore restore = new Restore();
                        restore.Database = this.DatabaseName;
                        restore.Action = RestoreActionType.Database;
                        // The device is given as the bare file name; SQL Server resolves a
                        // relative disk device against its default backup directory, the same
                        // directory CLR_SaveFile wrote to.
                        restore.Devices.AddDevice(temporaryBackup, DeviceType.File);
                        // ReplaceDatabase lets the restore overwrite the existing database even
                        // when the backup was taken from a database with another name.
                        restore.ReplaceDatabase = true;
                        restore.SqlRestore(sqlServer);
                        _RestoreSuccessful = true;
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and rethrown; the finally blocks still run before it
                        // reaches the data portal.
                        log.Error("Error restoring database", ex);
                        throw;
                    }
                    finally
                    {
                        #region Delete the temporary file that we used to restore from.
                        // CLR_DeleteTempRestoreFile receives only the directory, not the file
                        // name. Its errors are logged and swallowed so that the broker reset and
                        // the return to multi-user mode still happen.
                        try
                        {
                            using (SqlCommand command5 = connection.CreateCommand())
                            {
                                command5.CommandType = System.Data.CommandType.StoredProcedure;
                                command5.CommandText = "inFlowMeta.dbo.CLR_DeleteTempRestoreFile";
                                command5.Parameters.AddWithValue("@backupDirectory", randomName);
                                command5.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error(ex);
                        }
                        #endregion

                        // The inner try/finally ensures that MULTI_USER is restored even if one of
                        // the post-restore steps throws.
                        try
                        {
                        #region Allow database to be connected to again
                        try
                        {
                        using (SqlCommand command6 = connection.CreateCommand())
                        {
                            command6.CommandType = System.Data.CommandType.Text;
                            command6.CommandText = "USE master\n";
                            // NEW_BROKER gives the restored database a fresh Service Broker
                            // identifier. After a successful restore its failure is rethrown.
                            // After a failed restore it is only logged, so that the original
                            // exception already propagating is not replaced by this one.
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
                                // Switches back into the restored database so that the existence
                                // check and the DELETE below run against its objects.
                                command7.CommandText = "USE " + QuoteName(DatabaseName) + "\nSET QUOTED_IDENTIFIER ON";
                                command7.ExecuteNonQuery();
                            }

                        }
                        #endregion

                        if (_RestoreSuccessful)
                        {
                            #region Execute _BASE_ChangeDatabaseSession, if it exists
                            /*Prior to backup, we disconnected all sessions. Since the backup file won't have any 
                             * owner of a session, all databases of all sessions, including the current, will be invalid. 
                             * We need to "report" to all clients that from this point, we are connected to the CLR_Backup database
                             * so that the clients can change their sessions to "CLR_Backup" instead of "inFlowSampleData".
                             * Otherwise, they will all throw a SQL Exception: Invalid Object because _BASE_Information doesn't 
                              * have the same layout.
                             */
                            using (SqlCommand command8 = connection.CreateCommand())
                            {
                                command8.CommandType = System.Data.CommandType.Text;
                                // The existence check is needed because the restored contents may
                                // not include the procedure. Unlike the first call, this one is
                                // not wrapped in a try, so a failure propagates once the
                                // MULTI_USER finally has run.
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
                                    // Clears GLOBAL_ActiveUsers in the restored database; a
                                    // failure is logged and the restore still counts as
                                    // successful.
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
                            // Runs on every path once SINGLE_USER has been set, success or
                            // failure, so the database is not left locked to one connection.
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
