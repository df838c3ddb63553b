using System;
using System.IO;

using Csla;
using log4net;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	public enum BackupRestoreReturnCode
	{
		Success = 0,
		NoError = Success,
		UnknownError,
		LocalCouldNotClearinFlowBackupTemp,
		LocalCouldNotBackup,
		LocalCouldNotClearTarget,
		LocalUnauthorizedException,
		LocalIOException,
	}

	/// <summary>
	/// Backs up, restores and resets the database for the menu commands. On the server computer
	/// the server itself writes and reads the backup file; from another computer the backup is
	/// carried over the connection.
	/// </summary>
	public static class BackupRestoreHelper
	{
		private const string SampleDataFileName = "Sample_Data.ifi";

		private static readonly ILog log = LogManager.GetLogger(typeof(BackupRestoreHelper));

		/// <summary>
		/// How many of the coming database session changes were caused by this program (its own
		/// restores and resets), so they do not close it.
		/// </summary>
		public static int TimesToIgnoreDatabaseSessionChanged { get; set; }

		#region Backup

		public static BackupRestoreReturnCode CreateBackupFile(string fileName)
		{
			try
			{
				if (ConnectionTarget.Instance.IsKnownLocalConnection)
				{
					CmdGetDatabaseBackupFileLocal cmd = new CmdGetDatabaseBackupFileLocal();
					cmd.TargetLocation = fileName;
					cmd = DataPortal.Execute(cmd);
					return cmd.ReturnCode;
				}
				File.WriteAllBytes(fileName, CmdGetDatabaseBackupFile.GetDatabaseBackupFile());
				return BackupRestoreReturnCode.Success;
			}
			catch (UnauthorizedAccessException ex)
			{
				log.Error(ex);
				return BackupRestoreReturnCode.LocalUnauthorizedException;
			}
			catch (IOException ex)
			{
				log.Error(ex);
				return BackupRestoreReturnCode.LocalIOException;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return BackupRestoreReturnCode.UnknownError;
			}
		}

		/// <summary>
		/// The message for a failed backup; null for a successful one.
		/// </summary>
		public static string GetBackupRestoreErrorMsg(BackupRestoreReturnCode returnCode)
		{
			switch (returnCode)
			{
				case BackupRestoreReturnCode.Success:
					return null;
				case BackupRestoreReturnCode.LocalCouldNotClearinFlowBackupTemp:
					return LanguageHelper.GetMessage("The backup could not be saved because the temporary backup file is in use.  Please try again later.");
				case BackupRestoreReturnCode.LocalCouldNotBackup:
					return LanguageHelper.GetMessage("The database server could not back up the data.");
				case BackupRestoreReturnCode.LocalCouldNotClearTarget:
					return LanguageHelper.GetMessage("The backup could not be saved because the chosen file could not be replaced.  Please close any program using it or choose another file.");
				case BackupRestoreReturnCode.LocalUnauthorizedException:
					return LanguageHelper.GetMessage("You are not allowed to save files in the chosen folder.  Please choose another folder.");
				case BackupRestoreReturnCode.LocalIOException:
					return LanguageHelper.GetMessage("The backup file could not be written.  Please check that there is enough disk space and that the folder is accessible.");
				default:
					return LanguageHelper.GetMessage("The backup could not be saved because of an unknown error.");
			}
		}

		/// <summary>
		/// The folder of the last backup, or the documents folder before the first one.
		/// </summary>
		public static string GetDefaultBackupPath()
		{
			string path = BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(RegistryHelper.REG_KEY_BACKUP_LASTBACKUPPATH) as string;
			if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
				return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			return path;
		}

		public static void SaveDefaultBackupPath(string backupFileName)
		{
			string directory = Path.GetDirectoryName(backupFileName);
			if (!string.IsNullOrEmpty(directory))
				BasicRegistryHelper.RegistryCurrentUserFolderWriteable.SetValue(RegistryHelper.REG_KEY_BACKUP_LASTBACKUPPATH, directory);
		}

		#endregion

		#region Restore and reset

		/// <summary>
		/// Replaces the company's data with the backup in fileName.
		/// </summary>
		public static bool RestoreDBToBackupFile(string fileName)
		{
			try
			{
				RestoreDatabase(fileName, ConnectionTarget.Instance.RealDatabase);
				return true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// Puts the sample data back as installed. Failures are thrown.
		/// </summary>
		public static void ResetSampleDB()
		{
			RestoreDatabase(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SampleDataFileName), ConnectionTarget.Instance.SampleDatabase);
		}

		public static bool ResetDatabaseToBlank()
		{
			try
			{
				new CmdResetDatabaseToBlank().Execute();
				return true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// Switches between the sample data and the company's data; the program is restarted
		/// afterwards to work on the other one.
		/// </summary>
		public static bool SwitchToSampleOrCurrentData()
		{
			try
			{
				ConnectionTarget.Instance.UseSample = !ConnectionTarget.Instance.UseSample;
				ConnectionTarget.Instance.DeployManualChanges();
				return true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}

		private static void RestoreDatabase(string backupFile, string databaseName)
		{
			if (ConnectionTarget.Instance.IsKnownLocalConnection)
			{
				CmdRestoreDatabaseFromBackupLocal cmd = new CmdRestoreDatabaseFromBackupLocal();
				cmd.BackupFile = backupFile;
				cmd.DatabaseName = databaseName;
				DataPortal.Execute(cmd);
			}
			else
			{
				CmdRestoreDatabaseFromBackup.RestoreDatabaseFromBackup(File.ReadAllBytes(backupFile), databaseName);
			}
		}

		#endregion
	}
}
