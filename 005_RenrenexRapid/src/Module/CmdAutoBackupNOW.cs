/*
 * Runs a database backup stored procedure on demand, but only when the session is not using sample
 * data and the current user holds the backup edit right. AutoBackupNOW makes those checks, then
 * builds a command and sends it through the CSLA data portal, which calls DataPortal_Execute. That
 * method takes a connection from ConnectionManager, holds the shared ConnectionLock and runs the
 * procedure, logging any failure instead of throwing it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using log4net;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Derives from CSLA CommandBase directly, not from RenrenexCommandBase.
    /// </summary>
    [Serializable()]
    public class CmdAutoBackupNOW : CommandBase //don't inherit RenrenexCommandBase to avoid messing tickets
    {
        /// <summary>
        /// Logger that DataPortal_Execute writes caught exceptions to.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region CanExecuteCommand

        public static bool CanExecuteCommand()
        {
            return true;
        }
        #endregion

        private void BeforeServer()
        {
        }

        private void AfterServer()
        {
        }

        /// <summary>
        /// If either check fails, the method returns without running a backup and without
        /// signalling anything to the caller.
        /// </summary>
        public static void AutoBackupNOW()
        {
            if (!CurrentSession.IsUsingSampleData && 
                CurrentSession.AppPrincipal.HasAccess(AccessRights.SETG_Backup_Edit))
            {
                CmdAutoBackupNOW cmd = new CmdAutoBackupNOW();
                cmd.Execute();
            }
        }

        private void Execute()
        {
            DataPortal.Execute(this);
        }

        //Constructor is empty because it is being run a static method
        public CmdAutoBackupNOW()
        { }

        /// <summary>
        /// Manual tells the data portal to open no transaction around this method, so the procedure
        /// runs outside one.
        /// </summary>
        [Transactional(TransactionalTypes.Manual)]
        protected override void DataPortal_Execute()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                // While the procedure runs, any other code locking ConnectionLock must wait, for
                // as long as the command timeout allows.
                lock (ConnectionManager.ConnectionLock)
                {
                    try
                    {
                        using (SqlCommand cmd = cn.CreateCommand())
                        {
                            cmd.CommandTimeout = 1800; //30 mins
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.CommandText = "inFlowMeta.dbo.CLR_AutoBackupNOW";

                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is not rethrown, so a failed backup never reaches the
                        // caller of AutoBackupNOW.
                        log.Error(ex);
                    }
                }

            }//using cm
        }

    }
}
