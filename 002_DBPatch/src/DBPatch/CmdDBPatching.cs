/*
 * Runs a one-off series of SQL Server changes through one shared connection, reporting progress on
 * a static wait dialog before each numbered step. It attaches two databases from data files, sets
 * trustworthy and broker on three databases, enables CLR, loads a CLR assembly and wraps it as a
 * procedure, and replaces custom error messages. It then recreates helper procedures, adds a table
 * and a column, and finally changes the sa password. DataPortal_Execute wraps the body and turns
 * any failure into the exception types the caller expects.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Csla;
using Renrenex.Rapid.Base;

namespace DBPatch
  {
  /// <summary>
  /// Command object whose constructor captures the two inputs that the patch body reads: the new sa
  /// password and the assembly folder.
  /// </summary>
  public class CmdDBPatching : RenrenexCommandBase
    {
    /// <summary>
    /// Passed as the current sa password to sp_password in the last step.
    /// </summary>
    private const string OldSQLPwd = "OLD_SA_PASSWORD_PLACEHOLDER";

    private string _NewSQLPwd;
    /// <summary>
    /// Folder prefix for the CLR assembly file; the file name is appended directly, so the value
    /// must end with a path separator.
    /// </summary>
    private string _InstallDir;

    public CmdDBPatching(string newSQLPwd, string installDir)
      {
      _NewSQLPwd = newSQLPwd;
      _InstallDir = installDir;
      }

    public string NewSQLPwd
      {
      get { return _NewSQLPwd; }
      set { _NewSQLPwd = value; }
      }

    public string InstallDir
      {
      get { return _InstallDir; }
      set { _InstallDir = value; }
      }

    /// <summary>
    /// Manual transactional mode, and the body opens no transaction, so each command commits on its
    /// own; a failure midway leaves earlier steps applied, and the existence guards let most steps
    /// run again.
    /// </summary>
    [Transactional(TransactionalTypes.Manual)]
    protected override void DataPortal_Execute()
      {
      try
        {
        DataPortal_ExecuteBody();
        }
      catch (Exception ex)
        {

        // Unwrap first so the type tests below see the inner business exception rather than the
        // portal wrapper.
        if (ex is DataPortalException && (ex as DataPortalException).BusinessException != null)
          ex = (ex as DataPortalException).BusinessException;

        //If it's our own exception we let it just bubble up
        if (ex is ServerReturnedException)
          throw ex;

        //special case handling goes in per exception needed
        if (ex is SqlException)
          {
          // SQL errors are turned into whatever exception the shared SQL error parser builds.
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
          }

        if (ex is OperationException)
          {
          // A bare rethrow throws the exception as caught, so an OperationException that arrived
          // inside a DataPortalException leaves still wrapped.
          throw;
          }

        //all the rest goes into a default exception
        throw new ServerReturnedException(ex.Message, ex);
        }
      }

    /// <summary>
    /// Commands run strictly in order on one connection, and session state carries between them: a
    /// USE or SET in one command stays in force for the later commands that rely on it.
    /// </summary>
    [Transactional(TransactionalTypes.Manual)]
    protected override void DataPortal_ExecuteBody()
      {
      using (ConnectionManager cm = ConnectionManager.GetManager())
        {

        SqlConnection cn = cm.Connection;

        // Each SetText/Refresh pair updates the shared wait dialog so the user sees which step is
        // running.
        DBPatchHelper.waitDlg.SetText("Updating (Step 4.1)...");
        DBPatchHelper.waitDlg.Refresh();

        // Create sample database
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Attaches the sample database from existing files only if no database of that name
          // exists; the directory constant is concatenated straight into the file path, e.g. a
          // directory ending in a backslash plus "inFlowSample.mdf".
          cmd.CommandText = @"
IF NOT EXISTS (select * from sys.databases sd where name = N'inFlowSample')
BEGIN
CREATE DATABASE [inFlowSample] ON (FILENAME = N'" + InFlowConstants.AppDataDirectory + @"inFlowSample.mdf'), (FILENAME = N'" + InFlowConstants.AppDataDirectory + @"inFlowSample_log.ldf') FOR ATTACH
EXEC [inFlowSample].dbo.sp_changedbowner @loginame=N'sa', @map=false
END
                   ";
          cmd.ExecuteNonQuery();
          }


        // Create Meta Database
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Same attach-if-missing pattern for the meta database, then sets its owner to sa.
          cmd.CommandText = @"
IF NOT EXISTS (select * from sys.databases sd where name = N'inFlowMeta')
BEGIN
CREATE DATABASE [inFlowMeta] ON (FILENAME = N'" + InFlowConstants.AppDataDirectory + @"inFlowMeta.mdf'), (FILENAME = N'" + InFlowConstants.AppDataDirectory + @"inFlowMeta_log.ldf') FOR ATTACH
EXEC [inFlowMeta].dbo.sp_changedbowner @loginame=N'sa', @map=false
END
                   ";
          cmd.ExecuteNonQuery();
          }


        //Enable trustworthy and broker
        DBPatchHelper.waitDlg.SetText("Updating (Step 4.2)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // The main database is not created here, so it must already exist or this step fails.
          cmd.CommandText = @"
alter database inFlow set trustworthy on
alter database inFlow set enable_broker
                   ";
          cmd.ExecuteNonQuery();
          }

        DBPatchHelper.waitDlg.SetText("Updating (Step 4.3)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
alter database inFlowMeta set trustworthy on
alter database inFlowMeta set enable_broker
                   ";
          cmd.ExecuteNonQuery();
          }

        DBPatchHelper.waitDlg.SetText("Updating (Step 4.4)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
alter database inFlowSample set trustworthy on
alter database inFlowSample set enable_broker
                   ";
          cmd.ExecuteNonQuery();
          }

        //Enable CLR
        DBPatchHelper.waitDlg.SetText("Updating (Step 4.5)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // sp_configure only stages the value; the separate RECONFIGURE command below is what
          // applies it.
          cmd.CommandText = @"
sp_configure 'clr enabled', 1
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
RECONFIGURE
                   ";
          cmd.ExecuteNonQuery();
          }

        // Load CLR extentions
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Switching database in its own command keeps the connection in the meta database for
          // the assembly and procedure commands that follow.
          cmd.CommandText = @"
USE [inFlowMeta]
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Single quotes in the install folder are doubled for the string literal, and a null
          // folder becomes an empty prefix, leaving a bare file name. EXTERNAL_ACCESS needs the
          // trustworthy setting applied earlier.
          cmd.CommandText = @"
IF NOT EXISTS (SELECT * FROM sys.assemblies WHERE [name] = 'inFlowDatabase')
CREATE ASSEMBLY [inFlowDatabase] FROM N'" + (_InstallDir ?? string.Empty).Replace("'", "''") + @"inFlowDatabase.dll' WITH PERMISSION_SET = EXTERNAL_ACCESS;
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Drop and create run as separate commands because CREATE PROCEDURE must be the first
          // statement in its batch.
          cmd.CommandText = @"
IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'dbo.[CLR_SaveFile]') AND OBJECTPROPERTY(id, N'IsProcedure') = 1)
    drop procedure dbo.[CLR_SaveFile];
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
CREATE PROCEDURE [CLR_SaveFile]
    @data VARBINARY(MAX),
    @fileName NVARCHAR(MAX)
AS
    EXTERNAL NAME [inFlowDatabase].[StoredProcedures].CLR_SaveFile
                   ";
          cmd.ExecuteNonQuery();
          }

        DBPatchHelper.waitDlg.SetText("Updating (Step 4.6)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Drop-then-add makes each message definition replaceable on reruns; this also leaves
          // the connection in master until the next USE.
          cmd.CommandText = @"
USE [master]
IF EXISTS (SELECT message_id FROM sys.messages WHERE message_id = 50001)
EXECUTE sp_dropmessage 50001

EXECUTE sp_addmessage @msgnum = 50001, @severity = 16, @msgtext = 'This row has been edited by another user.'

IF EXISTS (SELECT message_id FROM sys.messages WHERE message_id = 50002)
EXECUTE sp_dropmessage 50002

EXECUTE sp_addmessage @msgnum = 50002, @severity = 16, @msgtext = 'You can only do inventory transactions on stocked products.'

IF EXISTS (SELECT message_id FROM sys.messages WHERE message_id = 50003)
EXECUTE sp_dropmessage 50003

EXECUTE sp_addmessage @msgnum = 50003, @severity = 16, @msgtext = 'Negative inventory for ItemId %d, ItemType %d, LocationId %d, Sublocation %s' 
                   ";
          cmd.ExecuteNonQuery();
          }

        DBPatchHelper.waitDlg.SetText("Updating (Step 4.7)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Moves the connection back to the main database; the table, column and procedures in
          // steps 4.7 to 4.10 are created there.
          cmd.CommandText = @"
use [inFlow]
set ANSI_NULLS ON
set QUOTED_IDENTIFIER ON

if exists (
    select * from dbo.sysobjects
    where id = object_id(N'dbo.[_BASE_ReadBackupFile]')
        and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[_BASE_ReadBackupFile];
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // The file name is embedded in dynamic SQL with quotes doubled, e.g. O'Neil.bak becomes
          // O''Neil.bak, and the whole file comes back as one blob row.
          cmd.CommandText = @"
CREATE PROCEDURE [dbo].[_BASE_ReadBackupFile]
(
@FileName AS varchar(1024)
)

AS
BEGIN
DECLARE @CMD varchar(max);
SET @CMD = 'SELECT * FROM OPENROWSET(BULK ''' + REPLACE(@FileName, '''', '''''') + ''', SINGLE_BLOB) AS A'
EXECUTE (@CMD)
END
                   ";
          cmd.ExecuteNonQuery();
          }


        DBPatchHelper.waitDlg.SetText("Updating (Step 4.8)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // The existence test matches only on table name in INFORMATION_SCHEMA.COLUMNS, so a
          // table of that name in any schema of the current database skips creation.
          cmd.CommandText = @"
IF NOT EXISTS (  SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Global_ActiveUsers')
CREATE TABLE [dbo].[Global_ActiveUsers](
  LicenseKey nvarchar(32) NULL,
  ActivationKey nvarchar(64) NULL,
  HardwareKey nvarchar(32) NOT NULL,
  CheckIn datetime NOT NULL
)
                   ";
          cmd.ExecuteNonQuery();
          }

        DBPatchHelper.waitDlg.SetText("Updating (Step 4.9)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Adding a NOT NULL column with a NEWID default fills every existing row with a fresh
          // GUID.
          cmd.CommandText = @"
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('SYS_Metadata') AND name='DatabaseSession')
ALTER TABLE SYS_Metadata
ADD DatabaseSession uniqueidentifier NOT NULL DEFAULT NEWID()
                   ";
          cmd.ExecuteNonQuery();
          }

        DBPatchHelper.waitDlg.SetText("Updating (Step 4.10)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // These SET options persist on the session and are in force when the next command
          // creates the procedure, which records ANSI_NULLS and QUOTED_IDENTIFIER at creation.
          cmd.CommandText = @"
SET ANSI_NULLS ON
SET ANSI_PADDING ON
SET ANSI_WARNINGS ON
SET CONCAT_NULL_YIELDS_NULL ON
SET QUOTED_IDENTIFIER ON
SET NUMERIC_ROUNDABORT OFF
SET ARITHABORT ON

if exists (
  select * from dbo.sysobjects
  where id = object_id(N'dbo.[_BASE_ChangeDatabaseSession]')
    and OBJECTPROPERTY(id, N'IsProcedure') = 1)
drop procedure dbo.[_BASE_ChangeDatabaseSession];
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Has no WHERE clause, so every row of SYS_MetaData gets one new GUID.
          cmd.CommandText = @"
CREATE PROCEDURE _BASE_ChangeDatabaseSession

AS

BEGIN

UPDATE SYS_MetaData SET DatabaseSession = NEWID()

END
                   ";
          cmd.ExecuteNonQuery();
          }

        DBPatchHelper.waitDlg.SetText("Updating (Step 4.11)...");
        DBPatchHelper.waitDlg.Refresh();
        // Enables advanced options, applies them, sets clr enabled, applies it, then hides
        // advanced options and applies that too; each sp_configure needs its own reconfigure
        // before it takes effect.
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
EXEC sp_configure 'show advanced options' , '1';
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
reconfigure;
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
EXEC sp_configure 'clr enabled' , '1'
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
reconfigure;
-- Turn advanced options back off
EXEC sp_configure 'show advanced options' , '0';
                   ";
          cmd.ExecuteNonQuery();
          }
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = @"
reconfigure;
                   ";
          cmd.ExecuteNonQuery();
          }

        DBPatchHelper.waitDlg.SetText("Updating (Step 4.12)...");
        DBPatchHelper.waitDlg.Refresh();
        using (SqlCommand cmd = cn.CreateCommand())
          {
          cmd.CommandTimeout = 0;     // Don't timeout on SQL
          cmd.CommandType = CommandType.Text;
          // Values go in as parameters, so they are not spliced into the SQL text; this runs last,
          // after all schema work.
          cmd.CommandText = "EXEC sp_password @OldPwd, @NewPwd, 'sa'";
          cmd.Parameters.AddWithValue("@OldPwd", OldSQLPwd);
          // A null new password is sent as an empty string.
          cmd.Parameters.AddWithValue("@NewPwd", _NewSQLPwd ?? string.Empty);
          cmd.ExecuteNonQuery();
          }
        } 
      }
    }
  }
