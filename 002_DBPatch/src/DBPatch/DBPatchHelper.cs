/*
 * Decides whether the database's CLR objects and sample data need updating and, if so, applies
 * those updates, reporting the outcome as a ReturnCode. PatchDB first points ConnectionTarget at
 * the real database and tests the connection. It returns early when both the CLR and the sample
 * data are current. Otherwise it requires a known local connection, enables the CLR, updates the
 * CLR objects, and refreshes the sample data from a file beside the executable, stopping at the
 * first step that throws.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;

using log4net;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace DBPatch
{
    public class DBPatchHelper
    {
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The progress window whose text CmdDBPatching updates at each step.
        /// </summary>
        internal static DlgDownloadingUpdates waitDlg;

        //
        // Summary:
        //      Various return codes from the DBPatch
        public enum ReturnCode
        {
            /// <summary>
            /// Negative values are failures and positive values are success states; Program.Main
            /// passes the value to Environment.Exit as the process exit code.
            /// </summary>
            CannotConnectToDB = -1,
            NotOnServer = -2,
            UsingSampleData = -3,
            ErrorCheckingSampleDatabase = -4,
            ErrorConfiguringCLR = -5,
            CannotRestartSQLServer = -6,
            ErrorUpdatingCLR = -7,
            NoNeedToUpdateCLR=1,
            SuccessfullyUpdated=2
        }
        //
        // Summary:
        //      Checks the database version and runs DBPatch as needed.
        public static ReturnCode PatchDB()
        {
            log.Info("Starting DB Patch now.  Going to detect DB version to see if we need to patch at all.");

            // This is a startup.  We need to initialize connections to the data since the file is in a different directory
            InitializeConnectionToRealDatabase();

            try
            {
                // Any exception here is treated as an unreachable database and ends the patch with
                // CannotConnectToDB.
                CmdGetDBVersion.GetDBVersionTestConnection();
            }
            catch (Exception ex)
            {
                log.Error("Cannot connect to DB.", ex);
                return ReturnCode.CannotConnectToDB;
            }

            try
            {
                // Because && short-circuits, sample data is only checked when the CLR is up to
                // date, and both must be current to skip the patch.
                if (CLRUpdatesHelper.IsCLRUpToDate() && CLRUpdatesHelper.IsSampleDataUpToDate())
                {
                    log.Info("Neither database CLR nor sample data need to be updated.  Exiting DBPatch.");
                    return ReturnCode.NoNeedToUpdateCLR;
                }
            }
            catch (Exception ex)
            {
                // A failed check does not abort the patch; control falls through to the update
                // steps as though updates were needed.
                log.Error("Error checking if CLR and/or Sample Data need to be updated.  Going to assume they need to.", ex);
            }

            log.Info("DBPatch going to check if we are on the server.");
            // Updates are only applied over a known local connection; any other connection returns
            // NotOnServer before anything is changed.
            if (!ConnectionTarget.Instance.IsKnownLocalConnection)
            {
                log.Info("This database update must be done on the server computer when in multi-user mode.  Please update the inFlow server first.");
                return ReturnCode.NotOnServer;
            }

            log.Info("DBPatch still OK - Going to configure CLR to be enabled.");
            try
            {
                // The three-second pause happens only when EnableCLR returns true; a false result
                // goes straight on to the object update.
                if (CLRUpdatesHelper.EnableCLR())
                {
                    // Wait a few seconds
                    System.Threading.Thread.Sleep(3000);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error running commands to configure the CLR.  Exiting DBPatch", ex);
                return ReturnCode.ErrorConfiguringCLR;
            }

            log.Info("DBPatch still OK - Going to run all the actual CLR commands.");
            try
            {
                CLRUpdatesHelper.UpdateCLRObjects();
            }
            catch (Exception ex)
            {
                log.Error("Error updating the CLR in the database.", ex);
                return ReturnCode.ErrorUpdatingCLR;
            }

            try
            {
                // Sample data is checked again here because the earlier check may have been
                // skipped by short-circuiting or may have thrown; a failure in either the check or
                // the update returns ErrorCheckingSampleDatabase.
                if (!CLRUpdatesHelper.IsSampleDataUpToDate())
                {
                    log.Info("Updating sample database.");
                    // The file path is built from the application's base directory, so it does not
                    // depend on the current working directory.
                    CLRUpdatesHelper.UpdateSampleDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample_Data.ifi"));
                }
                else
                {
                    log.Info("Sample Database does not need to be updated.");
                }
            }
            catch (Exception ex)
            {
                log.Error("Error updating sample database.", ex);
                return ReturnCode.ErrorCheckingSampleDatabase;
            }

            log.Info("Done!  DBPatch finished successfully.");
            return ReturnCode.SuccessfullyUpdated;
        }

        //
        // Summary:
        //      sets up connection to the REAL database - IS NOT SAMPLE
        private static void InitializeConnectionToRealDatabase()
        {
            // Initialize is called first, so the UseSample setting and DeployManualChanges act on
            // an initialized target.
            ConnectionTarget.Instance.Initialize();

            // Make sure auto deploy of changes are on and that we're not using sample data
            ConnectionTarget.Instance.UseSample = false;
            ConnectionTarget.Instance.DeployManualChanges();
        } //InitializeConnectionToRealDatabase()
        

    }
}
