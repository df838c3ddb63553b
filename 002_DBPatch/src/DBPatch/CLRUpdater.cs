/*
 * Installs or reinstalls a SQL Server CLR assembly and the stored procedures and function that
 * call into it, over an open connection the caller supplies. ConfigureCLRDatabase turns on CLR
 * integration at server level. UpdateCLRDatabase prepares the databases, drops the existing
 * routines and then the assembly, loads the assembly again from the install directory, and
 * recreates the routines from CLRFunctionAdd. The name arrays drive the drops and the DDL array
 * drives the creates, so all three must describe the same routines. Every statement runs as its
 * own command with no timeout, and both methods leave the connection switched to inFlowMeta.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;

namespace DBPatch
{
    public class CLRUpdater
    {
        /// <summary>
        /// Written to only when a routine in CLRFunctionAdd fails to create.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static string LatestVersionRequiringCLRUpdate = "1.3.2.1";

        /// <summary>
        /// Each name here must match a CREATE PROCEDURE in CLRFunctionAdd. If a created procedure
        /// is missing here, it is not dropped, so a rerun cannot drop the assembly it depends on.
        /// </summary>
        public static string[] CLRProcedureNames = new string[]
            { 
                "CLR_SaveFile", 
                "CLR_AutoBackup", 
                "CLR_AutoBackupNOW", 
                "CLR_GetAutoBackupList", 
                "CLR_GetHistoricalInventoryCost",
                "CLR_DeleteTempRestoreFile"
            };

        /// <summary>
        /// Functions are kept apart from procedures because the drop query tests ROUTINE_TYPE =
        /// 'FUNCTION' rather than IsProcedure.
        /// </summary>
        public static string[] CLRFunctionNames = new string[]
            { 
                "CLR_ConvertCommaDelimitedIntegersToImage"
            };

        /// <summary>
        /// Holds seven batches: six procedures and one function, each bound to a method of the
        /// StoredProcedures class in the inFlowDatabase assembly. Each runs as its own command
        /// because CREATE PROCEDURE and CREATE FUNCTION must be the only statement in a batch.
        /// </summary>
        public static string[] CLRFunctionAdd = new string[]
            { 
                // SaveFile
                @"CREATE PROCEDURE [CLR_SaveFile]
    @data VARBINARY(MAX),
    @fileName NVARCHAR(MAX)
AS
    EXTERNAL NAME [inFlowDatabase].[StoredProcedures].CLR_SaveFile
", 
                // AutoBackup
                @"CREATE PROCEDURE [CLR_AutoBackup]
AS
    EXTERNAL NAME [inFlowDatabase].[StoredProcedures].CLR_AutoBackup
",  
                // AutoBackupNOW
                @"CREATE PROCEDURE [CLR_AutoBackupNOW]
AS
    EXTERNAL NAME [inFlowDatabase].[StoredProcedures].CLR_AutoBackupNOW
",  
                // GetAutoBackupList
                @"CREATE PROCEDURE [CLR_GetAutoBackupList]
AS
    EXTERNAL NAME [inFlowDatabase].[StoredProcedures].CLR_GetAutoBackupList
", 
                // CalculateHistoricalCost
                @"CREATE PROCEDURE [CLR_GetHistoricalInventoryCost]
    @databaseName nvarchar(MAX),
    @fromDate datetime,
    @toDate datetime,
    @useCurrentCost bit
AS
    EXTERNAL NAME [inFlowDatabase].[StoredProcedures].CLR_GetHistoricalInventoryCost
", 
                // ConvertCommaDelimitedIntegersToImage
                @"CREATE FUNCTION [CLR_ConvertCommaDelimitedIntegersToImage](@numberString NVARCHAR(MAX)) RETURNS varbinary(MAX)
AS
    EXTERNAL NAME [inFlowDatabase].[StoredProcedures].CLR_ConvertCommaDelimitedIntegersToImage
", 
                // CLR_DeleteTempRestoreFile
                @"CREATE PROCEDURE [CLR_DeleteTempRestoreFile]
    @backupDirectory NVARCHAR(MAX)
AS
    EXTERNAL NAME [inFlowDatabase].[StoredProcedures].CLR_DeleteTempRestoreFile
"
            };

        /// <summary>
        /// The USE step changes the database for the rest of this connection's session, so the
        /// owner change applies to inFlowMeta. Each sp_configure is only staged until the
        /// RECONFIGURE that follows it applies the value.
        /// </summary>
        public static void ConfigureCLRDatabase(SqlConnection cn)
        {
            using (SqlCommand cmd = cn.CreateCommand())
            {
                // Zero disables the client timeout, so a slow server step waits rather than
                // throwing.
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"USE [inFlowMeta]";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"EXEC dbo.sp_changedbowner @loginame = N'sa', @map = false";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"sp_configure 'show advanced options', 1";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"RECONFIGURE WITH OVERRIDE";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"sp_configure 'clr enabled', 1";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"RECONFIGURE WITH OVERRIDE";
                cmd.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// The order matters: dependent procedures and functions must be dropped before DROP
        /// ASSEMBLY, and the assembly must exist before the CREATE statements can bind to it. Any
        /// failure before the final loop throws to the caller and stops the update there. Failures
        /// inside that loop are only logged.
        /// </summary>
        public static void UpdateCLRDatabase(SqlConnection cn)
        {
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                // Two ALTER DATABASE statements run in one batch. The same pair is repeated for
                // each of the three databases.
                cmd.CommandText = @"
alter database inFlow set trustworthy on
alter database inFlow set enable_broker
                   ";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"
alter database inFlowMeta set trustworthy on
alter database inFlowMeta set enable_broker
                   ";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"
alter database inFlowSample set trustworthy on
alter database inFlowSample set enable_broker
                   ";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                // Later drops and creates use unqualified or dbo names, so they act on inFlowMeta
                // only because of this switch.
                cmd.CommandText = @"USE [inFlowMeta]";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = @"EXEC dbo.sp_changedbowner @loginame = N'sa', @map = false";
                cmd.ExecuteNonQuery();
            }

            foreach (string procedureName in CLRProcedureNames)
            {
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = System.Data.CommandType.Text;
                    // The IF EXISTS guard makes the drop a no-op on a first install, so the same
                    // method serves both install and reinstall.
                    cmd.CommandText = string.Format(@"
IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'dbo.[{0}]') AND OBJECTPROPERTY(id, N'IsProcedure') = 1)
        drop procedure dbo.[{0}];
    ", procedureName);
                    cmd.ExecuteNonQuery();
                }
            }

            foreach (string functionName in CLRFunctionNames)
            {
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.CommandText = string.Format(@"IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME = '{0}' AND ROUTINE_SCHEMA = 'dbo' AND ROUTINE_TYPE = 'FUNCTION') 
    DROP FUNCTION dbo.{0};
    ", functionName);
                    cmd.ExecuteNonQuery();
                }
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                // Runs after all dependent routines are gone; otherwise SQL Server refuses to drop
                // a referenced assembly.
                cmd.CommandText = @"
USE inFlowMeta
IF EXISTS (SELECT * FROM sys.assemblies WHERE [name] = 'inFlowDatabase')
    DROP ASSEMBLY inFlowDatabase
";
                cmd.ExecuteNonQuery();
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                // The server reads this path itself, so it must be reachable from the SQL Server
                // process.
                string dll = System.IO.Path.Combine(InFlowConstants.InstalledDirectory, "inFlowDatabase.dll");
                cmd.CommandTimeout = 0;
                cmd.CommandType = System.Data.CommandType.Text;
                // Doubling single quotes keeps the path a valid T-SQL literal. For example,
                // C:\Bob's\inFlowDatabase.dll becomes N'C:\Bob''s\inFlowDatabase.dll'.
                cmd.CommandText = string.Format(@"CREATE ASSEMBLY [inFlowDatabase] FROM N'{0}' WITH PERMISSION_SET = EXTERNAL_ACCESS"
                    , dll.Replace("'", "''"));
                cmd.ExecuteNonQuery();
            }

            // Each create is isolated by its own try block, so one failing routine does not block
            // the rest. The method still returns normally even if every create fails.
            foreach (string cmdText in CLRFunctionAdd)
            {
                try
                {
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandTimeout = 0;
                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.CommandText = cmdText;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }

        }
    }
}
