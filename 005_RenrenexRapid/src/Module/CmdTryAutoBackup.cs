/*
 * Asks the server to take an automatic backup through the CLR_AutoBackup procedure, but only for a
 * session on real data whose user holds the backup-edit right. The command goes through the CSLA
 * data portal and runs under the shared connection lock; any error is logged and swallowed, so
 * callers get no result or exception.
 */
using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class CmdTryAutoBackup : CommandBase
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Factory Methods
        /// <summary>
        /// Returns true unconditionally; the real gate is inside TryAutoBackup.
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

        public static void TryAutoBackup()
        {
            // Sample-data sessions and users without the SETG_Backup_Edit right return without
            // doing anything.
            if (!CurrentSession.IsUsingSampleData && CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.SETG_Backup_Edit))
            {
                CmdTryAutoBackup cmd = new CmdTryAutoBackup();
                cmd.Execute();
            }
        }


        #endregion

        #region Class Methods

        private void Execute()
        {
            // The returned object is discarded, since the command carries no result.
            DataPortal.Execute(this);
        }

        #endregion

        #region Data Access

        public CmdTryAutoBackup()
        { }

        // No DataPortal_Fetch

        [Transactional(TransactionalTypes.Manual)]
        protected override void DataPortal_Execute()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;

                // Serializes with the restore commands and any other holder of
                // ConnectionManager.ConnectionLock, so a backup cannot overlap a restore on the
                // shared connection.
                lock (ConnectionManager.ConnectionLock)
                {
                    try
                    {
                        #region Execute Direct SQL
                        using (SqlCommand command1 = connection.CreateCommand())
                        {
                            // The timeout is in seconds: 60 × 30 = 1800, well above the 30-second
                            // default, to allow for large backups.
                            command1.CommandTimeout = 60 * 30; //30 minutes
                            command1.CommandType = System.Data.CommandType.StoredProcedure;
                            command1.CommandText = "inFlowMeta.dbo.CLR_AutoBackup";
                            command1.ExecuteNonQuery();
                        }
                        #endregion

                    }
                    catch (Exception ex)
                    {
                        // A failed backup is only logged; the caller is not informed.
                        log.Error(ex);
                    }
                }
            }
        }

        #endregion
    }
}
