/*
 * Checks two database-side components against the running software version: the CLR assembly in
 * the inFlowMeta database and the inFlowSample database. Each version is read with one scalar
 * query through ConnectionManager. Each Is...UpToDate method returns false when the installed
 * version is newer than InFlowConstants.SoftwareVersion and also when it is older than its
 * matching Latest... threshold. EnableCLR switches on the server's CLR option and then restarts
 * SQL Server. RunSQLScript splits a script into batches on GO lines and runs them on one
 * connection, collecting server info messages through a private gatherer that is attached before
 * execution and detached after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Collections;
using System.Data.SqlTypes;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
   public class CLRUpdatesHelper
   {
      private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
      /// <summary>
      /// Installed CLR versions below this threshold count as out-of-date; being a mutable static,
      /// any change affects every later IsCLRUpToDate call.
      /// </summary>
      public static string LatestVersionRequiringCLRUpdate = "2.2.0.0";
      public static string LatestVersionRequiringSampleDatabaseUpdate = "2.0.0.0";

      public static string GetCurrentCLRVersion()
      {
         string sql = @"use inFlowMeta
SELECT 
	CONVERT(varchar(50), ASSEMBLYPROPERTY('inFlowDatabase', 'VersionMajor')) + '.' + 
	CONVERT(varchar(50), ASSEMBLYPROPERTY('inFlowDatabase', 'VersionMinor')) + '.' +
	CONVERT(varchar(50), ASSEMBLYPROPERTY('inFlowDatabase', 'VersionBuild')) + '.' +
	CONVERT(varchar(50), ASSEMBLYPROPERTY('inFlowDatabase', 'VersionRevision'))";

         using (ConnectionManager dbCmgr = ConnectionManager.GetManager())
         {
            SqlConnection conn = dbCmgr.Connection;
            using (SqlCommand cmd = conn.CreateCommand())
            {
               cmd.CommandText = sql;
               cmd.CommandType = System.Data.CommandType.Text;
               object result = cmd.ExecuteScalar();
               // ExecuteScalar gives null when no row comes back and DBNull when the cell is NULL;
               // both cases are reported to callers as null.
               if (result == null || result == System.DBNull.Value)
               {
                  return null;
               }
               return result.ToString();
            }
         }
      }

      public static bool EnableCLR()
      {
         // The option must be configured before the restart; the return value reflects only the
         // restart, while a failure in configuration surfaces as an exception.
         EnableCLRHelper();
         bool isSqlServerRestartSuccessful = SQLServerManager.RestartSqlServer();
         log.Info("Enabled CLR, SQL server restarted: " + isSqlServerRestartSuccessful);
         return isSqlServerRestartSuccessful;
      }

      private static string ExecuteSQLAndReturnOutput(String command)
      {
         using (ConnectionManager dbCmgr = ConnectionManager.GetManager())
         {
            SqlConnection conn = dbCmgr.Connection;

            SQLMessageGatherer gatherer = new SQLMessageGatherer();
            // Subscribing before the command runs lets server messages raised by it reach the
            // gatherer; unsubscribing afterwards stops later commands on this connection object
            // from appending to it.
            conn.InfoMessage += new SqlInfoMessageEventHandler(gatherer.SqlInfoMessageHandler);
            using (SqlCommand cmd = conn.CreateCommand())
            {
               cmd.CommandText = command;
               cmd.CommandType = System.Data.CommandType.Text;
               SqlDataReader dr = cmd.ExecuteReader();
               dr.Read();
            }

            conn.InfoMessage -= new SqlInfoMessageEventHandler(gatherer.SqlInfoMessageHandler);

            return gatherer.ToString();
         }
      }

      private static void ExecuteSQL(SqlConnection cn, string command)
      {
         using (SqlCommand cmd = cn.CreateCommand())
         {
            cmd.CommandText = command;
            cmd.CommandType = System.Data.CommandType.Text;

            using (SqlDataReader dr = cmd.ExecuteReader())
            {
               // Any rows returned are discarded; only the batch's side effects and messages
               // matter to callers.
               dr.Read();
               dr.NextResult();
            }
         }
      }

      private static void EnableCLRHelper()
      {
         // sp_configure only stages the new value; RECONFIGURE must follow to apply it.
         ExecuteSQLAndReturnOutput("sp_configure 'clr enabled', 1");
         ExecuteSQLAndReturnOutput("RECONFIGURE");
      }

      /// <summary>
      /// Accumulates each info message as its own line, in arrival order.
      /// </summary>
      private class SQLMessageGatherer
      {
         private StringBuilder sb = new StringBuilder();

         public void SqlInfoMessageHandler(Object sender, SqlInfoMessageEventArgs e)
         {
            sb.AppendLine(e.Message);
         }

         public override String ToString()
         {
            return sb.ToString();
         }
      }

      public static bool IsSampleDataUpToDate()
      {
         string sampleDatabaseVersion = CLRUpdatesHelper.GetSampleDatabaseVersion();

         log.InfoFormat("Latest Sample Database Update Version: {0}", LatestVersionRequiringSampleDatabaseUpdate);
         log.InfoFormat("Current Sample Database Version: {0}", sampleDatabaseVersion);
         if (VersionChecker.v1LessThanV2(InFlowConstants.SoftwareVersion, sampleDatabaseVersion))
         {
            return false;
         }
         else if (VersionChecker.v1LessThanV2(sampleDatabaseVersion, LatestVersionRequiringSampleDatabaseUpdate))
         {
            return false;
         }

         return true;
      }

      private static string GetSampleDatabaseVersion()
      {
         string sql =
@"use inFlowSample
SELECT DBVersion FROM SYS_Metadata";

         using (ConnectionManager dbCmgr = ConnectionManager.GetManager())
         {
            SqlConnection conn = dbCmgr.Connection;
            using (SqlCommand cmd = conn.CreateCommand())
            {
               cmd.CommandText = sql;
               cmd.CommandType = System.Data.CommandType.Text;
               object result = cmd.ExecuteScalar();
               if (result == null || result == System.DBNull.Value)
               {
                  return null;
               }
               return result.ToString();
            }
         }
      }

      public static void UpdateSampleDatabase(string sampleFile)
      {
         log.InfoFormat("Sample Database Location: {0}", sampleFile);
         // Restores the given backup as inFlowSample by running the command object through
         // Csla.DataPortal.Execute.
         var cmd = new Renrenex.Rapid.Module.CmdRestoreDatabaseFromBackupLocal();
         cmd.BackupFile = sampleFile;
         cmd.DatabaseName = "inFlowSample";
         cmd = Csla.DataPortal.Execute(cmd);
      }

      public static bool IsCLRUpToDate()
      {
         string clrVersion = string.Empty;

         // Any failure reading the version, such as a missing database or connection error, counts
         // as not up to date instead of propagating.
         try
         {
            clrVersion = CLRUpdatesHelper.GetCurrentCLRVersion();
         }
         catch (Exception)
         {
            return false;
         }

         log.InfoFormat("Current DB Version: {0}", InFlowConstants.SoftwareVersion);
         log.InfoFormat("Current CLR Version: {0}", clrVersion);
         log.InfoFormat("Latest CLR Update Version: {0}", LatestVersionRequiringCLRUpdate);

         if (VersionChecker.v1LessThanV2(InFlowConstants.SoftwareVersion, clrVersion))
         {
            log.Info("Database CLR needs to be reverted because it's newer than the software.");
            return false; // need to revert the database
         }
         else if (VersionChecker.v1LessThanV2(clrVersion, LatestVersionRequiringCLRUpdate))
         {
            log.Info("Database CLR is out-of-date and needs to be updated.");
            return false;
         }
         log.Info("Database CLR doesn't need to be updated.");
         return true;
      }

      // Will return all output from sqlcmd
      public static string UpdateCLRObjects()
      {
         SQLServerManager smgr = new SQLServerManager();
         log.Info("Script for updating CLR objects: " + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateCLRObjects.sql"));
         // Runs UpdateCLRObjects.sql from the application's base directory through sqlcmd against
         // the target server, then returns the manager's collected log text.
         smgr.RunSQLCMD(ConnectionTarget.Instance.Server, AppDomain.CurrentDomain.BaseDirectory, "UpdateCLRObjects.sql", false);
         return smgr.DetailedLogInfo;
      }

      public static string RunSQLScript(string fileName)
      {
         string[] lines = System.IO.File.ReadAllLines(fileName);
         return RunSQLScript(lines);
      }

      private static string RunSQLScript(string[] lines)
      {
         // A separator is a line holding only GO in any letter case, optionally padded or followed
         // by a -- comment; lines such as "GO 5" don't match and stay in the batch text.
         System.Text.RegularExpressions.Regex regGo = new System.Text.RegularExpressions.Regex(@"^\s*[gG][oO]\s*$");
         System.Text.RegularExpressions.Regex regGoComment = new System.Text.RegularExpressions.Regex(@"^\s*[gG][oO]\s*--.*$");

         using (ConnectionManager dbCmgr = ConnectionManager.GetManager())
         {
            SqlConnection cn = dbCmgr.Connection;

            SQLMessageGatherer gatherer = new SQLMessageGatherer();
            cn.InfoMessage += new SqlInfoMessageEventHandler(gatherer.SqlInfoMessageHandler);

            List<String> sqlFragments = new List<string>();
            foreach (string line in lines)
            {
               // Blank lines are dropped, so a batch made only of blank lines ends up empty and is
               // skipped.
               if (line.Trim() == string.Empty)
               {
                  continue;
               }
               if (regGo.IsMatch(line) || regGoComment.IsMatch(line))
               {
                  // Each GO sends the lines gathered so far as one batch on the shared connection,
                  // so later batches see objects created by earlier ones.
                  RunSQLFragment(cn, sqlFragments);
                  sqlFragments.Clear();
               }
               else
               {
                  sqlFragments.Add(line);
               }
            }
            // Sends whatever follows the last GO, or the whole script if it has no GO.
            RunSQLFragment(cn, sqlFragments);

            cn.InfoMessage -= new SqlInfoMessageEventHandler(gatherer.SqlInfoMessageHandler);
            return gatherer.ToString();
         }
      }

      private static void RunSQLFragment(SqlConnection cn, IEnumerable<string> lines)
      {
         // Consecutive GO lines or a script ending in GO produce empty fragments, which are
         // skipped here instead of being sent.
         if (!lines.Any())
         {
            return;
         }
         // Example: the lines "CREATE TABLE t(a int)" and "INSERT t VALUES(1)" become a single
         // two-line batch.
         string sql = String.Join(Environment.NewLine, lines.ToArray());
         CLRUpdatesHelper.ExecuteSQL(cn, sql);
      }


   }
}
