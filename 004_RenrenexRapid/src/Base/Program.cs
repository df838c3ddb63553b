using System;
using System.IO;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using log4net;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// The main entry point for the application.
	/// </summary>
	internal static class Program
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// This function is just a wrapper to attempt to catch otherwise uncatchable exceptions.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			// This must run before any window or control is created; with CatchException,
			// UI-thread exceptions go to Application_ThreadException instead of ending the
			// process.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

			log4net.Config.XmlConfigurator.Configure();
			log.Info("Starting up inFlow program.");

			Application.EnableVisualStyles();
			// Like the line above, this must come before the first window is created.
			Application.SetCompatibleTextRenderingDefault(false); //continue to use GDI (this is assumed by much of the code)

			try
			{
				//
				// Check for backup restore
				//
				string backupFilename = StartedFromBackupFile(args);
				// This only informs the user; the backup file is not used otherwise and startup
				// continues.
				if (backupFilename != null)
				{
					DlgPopupDialog.ShowDialog(null, "If you want to restore to this database, please select Restore Data from the General menu.");
				}

				//
				// Check for single instance
				//
				string connInfoFilename = StartedFromConnectionSettingsFile(args);
				// The backup message above is shown even when another instance is already running.
				// A .ifc argument changes only what happens when another instance exists.
				if (!SingleProgramInstance.RunSingletonTest())
				{
					if (connInfoFilename != null)
					{
						DlgPopupDialog.ShowDialog(null, "inFlow is already running.  To connect to another server, please select Connection Settings from the Settings menu.");
						SingleProgramInstance.RaiseOtherProcess();
					}
					else
					{
						log.Info("Another instance of inFlow is already loaded up.  Terminating this instance.");
					}
					return;
				}

				DialogResult result = DialogResult.Retry;
				// Initialize runs again each time it returns Retry. After Application.Run returns,
				// result is OK, so the loop ends. Any result other than OK, Abort or Retry also
				// ends the loop and Main returns.
				while (result == DialogResult.Retry)
				{
					result = Program.Initialize(args);
					if (result == DialogResult.OK)
					{
						Application.Run(FmNewRootWindow.Instance);
					}
					else if (result == DialogResult.Abort)
					{
						FmNewRootWindow.ExitApplication(false);
						return;
					}
					// If we are here, the user wants to restart.
				}
			}
			catch (Exception ex)
			{
				// Everything in here is wrapped so that a failure while logging, reporting or
				// showing a dialog can never escape Main.
				try
				{
					log.Fatal("============ Unhandled Exception START ================");
					log.Fatal(ex.Message, ex);
					log.Fatal("============ Unhandled Exception END   ================");

					if (ex is OperationException)
					{
						DlgPopupDialog.ShowDialog(Form.ActiveForm, ((OperationException)ex).Description, ((OperationException)ex).Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						FmNewRootWindow.ExitApplication(false);
					}
					else
					{
						// With usage tracking allowed, the report is sent without asking;
						// otherwise the user decides below, and Bttn1 is "Yes".
						if (((GenPersonalPreferences)PersonalPreferences.Instance).AllowUsageTracking)
						{
							WSProxy.LoginFlowExceptionEditionAsync(ex, InFlowConstants.SoftwareVersion, EnumEdition.GetDisplayText(CurrentSession.EditionCurrent));

							DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Info, "inFlow encountered some internal error and is shutting down now.\nPlease restart the software after it has shut down.");
							FmNewRootWindow.ExitApplication(false);
						}
						else
						{
							if (DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Warning, "Yes", "No", "inFlow encountered some internal error.\nDo you want to tell Renrenex Systems anonymously?  This can help us improve the software to further help you.") == PopupDialogResult.Proceed)
							{
								WSProxy.LoginFlowExceptionEditionAsync(ex, InFlowConstants.SoftwareVersion, EnumEdition.GetDisplayText(CurrentSession.EditionCurrent));

								DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Info, "The problem has been sent to Renrenex Systems.\nPlease restart the software after it has shut down.");
								FmNewRootWindow.ExitApplication(false);
							}
							else
							{
								DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Info, "inFlow encountered some internal error and is shutting down now.\nPlease restart the software after it has shut down.");
								FmNewRootWindow.ExitApplication(false);
							}
						}
					}
				}
				catch (Exception) //we don't want any recursive error possibilities
				{ }
			}
		}

		private static void Application_ApplicationExit(object sender, EventArgs e)
		{
			FmNewRootWindow.ExitApplication(false);
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			try
			{
				log.Error("Unhandled domain exception", e.ExceptionObject as Exception);
				// A non-Exception object makes this cast throw, and the empty catch absorbs that.
				StandardExceptionHandler.PublicInstance.HandleException((Exception)e.ExceptionObject);
			}
			catch (Exception) //this is the last catch-all mechanism - we don't want any recursive error possibilities!
			{ }
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			try
			{
				log.Error("Unhandled application exception", e.Exception);
				StandardExceptionHandler.PublicInstance.HandleException(e.Exception);
			}
			catch (Exception) //this is the last catch-all mechanism - we don't want any recursive error possibilities!
			{ }
		}

		private static string StartedFromBackupFile(string[] args)
		{
			return Program.StartedFromHelper(args, ".ifi");
		}

		private static string StartedFromConnectionSettingsFile(string[] args)
		{
			return Program.StartedFromHelper(args, ".ifc");
		}

		/// <summary>
		/// Only the first argument is examined. EndsWith is a cheap filter and Path.GetExtension
		/// confirms it, e.g. "C:\data\shop.IFC" with ".ifc" returns the path. Null or empty args, a
		/// non-matching extension or a path that GetExtension rejects all give null.
		/// </summary>
		private static string StartedFromHelper(string[] args, string fileExtension)
		{
			if (args != null && args.Length != 0)
			{
				if (args[0].EndsWith(fileExtension, StringComparison.InvariantCultureIgnoreCase))
				{
					try
					{
						string ext = Path.GetExtension(args[0]);
						if (ext.Equals(fileExtension, StringComparison.InvariantCultureIgnoreCase))
						{
							return args[0];
						}
					}
					catch
					{
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns OK if we should continue startup, Retry if we should restart and anything else if we should quit.
		/// </summary>
		private static DialogResult Initialize(string[] args)
		{
			// The using block disposes the splash screen on every return path below.
			using (DlgSplashScreen splashScreen = new DlgSplashScreen())
			{
				BaseUserControl.SetDesignMode(false);

				splashScreen.Show();
				splashScreen.Move(0);

				string connInfoFilename = StartedFromConnectionSettingsFile(args);
				if (!string.IsNullOrEmpty(connInfoFilename))
				{
					ConnectionTarget.Instance.Initialize(connInfoFilename);
				}
				else
				{
					ConnectionTarget.Instance.Initialize();
				}

				// Check to see if this is the first time the program has been run and show the splash screen
				bool firstTime = string.IsNullOrEmpty(ConnectionTarget.Instance.Hostname);
				if (firstTime)
				{
					splashScreen.Move(50);
					using (ConnectToServerForm frm = new ConnectToServerForm())
					{
						splashScreen.Hide();
						frm.ShowDialog();
						// On the very first run the only way forward is to save a hostname and
						// start the program again.
						return DialogResult.Abort;  //quit the app, the user can start it over with the new hostname
					}
				}

				string databaseVersion = null;
				try
				{
					try
					{
						databaseVersion = CmdGetDBVersion.GetDBVersionTestConnection();
					}
					catch (Exception)
					{
						// Try bypassing Integrated Security
						if (string.IsNullOrEmpty(connInfoFilename) && ConnectionTarget.Instance.PasswordSource == ConnectionTarget.EnumPasswordSource._1_INTEGRATED_SECURITY)	//as of 2010-06-29, this is the only source with a chance of being wrong when directly connecting to the local SQL Server
						{
							// Only reached when no .ifc file was given and the password source is
							// integrated security. The connection is reinitialised and tested once
							// more; a second failure goes to the outer catch below.
							ConnectionTarget.Instance.Initialize(true);
							databaseVersion = CmdGetDBVersion.GetDBVersionTestConnection();
						}
						else
						{
							throw;
						}
					}
					// Save our successful connection information in the registry.
					ConnectionTarget.Instance.EnsureHKCUValidAfterPasswordValidated();  // Also set passwords if they are now valid
				}
				catch (Exception ex)
				{
					log.Error("Error when testing database connection", ex);
					splashScreen.Close();

					// Known local connections on anything but a server install go to the
					// troubleshooter instead of the connection form.
					if (EnumInstallOption.GetInstallOption() != EnumInstallOption.Enums._1_SERVER_INSTALL && ConnectionTarget.Instance.IsKnownLocalConnection)
					{
						LaunchTroubleshootingTool();
						return DialogResult.Abort;  //quit the app, the user can start it over with the new hostname
					}

					// The form's result goes straight back to Main, where Retry starts Initialize
					// again.
					using (ConnectToServerForm frm = new ConnectToServerForm(connInfoFilename))
					{
						return frm.ShowDialog();
					}
				}

				splashScreen.Move(10);

				// Check to make sure that our client version is the same as the server dll.
				if (VersionChecker.v1LessThanV2(InFlowConstants.SoftwareVersion, databaseVersion))
				{
					splashScreen.Close();

					using (DlgVersionDatabaseNewer frm = new DlgVersionDatabaseNewer(InFlowConstants.SoftwareVersion, databaseVersion))
					{
						frm.ShowDialog(Form.ActiveForm);
					}
					return DialogResult.Abort; //quit the app, the user can start it over with the new hostname
				}

				if (VersionChecker.v1LessThanV2(databaseVersion, InFlowConstants.SoftwareVersion))
				{
					splashScreen.Close();

					// DlgVersionDatabaseOlder calls code to update the database.
					using (DlgVersionDatabaseOlder frm = new DlgVersionDatabaseOlder(InFlowConstants.SoftwareVersion, databaseVersion))
					{
						frm.ShowDialog(Form.ActiveForm);
						if (frm.DialogResult == DialogResult.Retry)
						{
							//this is kind of hacky, but some aspects of our "Restart" code appears to rely in some way on the "hostname" and "app exit" stuff
							//and this DB update can change both server name and passwords, so a simple reset kind of restart is needed
							log.Info("Restarting the app after updating the DB.");
							try
							{
								// The marker is written before the new process is started. If
								// writing it fails, the error is logged and the restart still goes
								// ahead.
								SingleInstanceHelper.CreateRestartMarker();
							}
							catch (Exception ex2)
							{
								log.Error(ex2);
							}

							System.Diagnostics.Process.Start(Application.ExecutablePath);
						}
					}
					// Reached whether or not a restart was started, so this process always ends
					// here.
					return DialogResult.Abort; //quit the app, the user can start it over with the new hostname
				}

				splashScreen.Move(20);

				if (!CLRUpdatesHelper.IsCLRUpToDate())
				{
					// Server components are only updated over a known local connection. Failures
					// are logged and startup continues.
					if (ConnectionTarget.Instance.IsKnownLocalConnection)
					{
						try
						{
							CLRUpdatesHelper.EnableCLR();
							CLRUpdatesHelper.UpdateCLRObjects();
						}
						catch (Exception ex)
						{
							log.Error(ex);
						}
					}
					else
					{
						DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Info, "Some parts of inFlow need to be updated and may not yet work properly.  To fix this issue automatically, please run inFlow from the server computer or contact the person in charge of inFlow at your organization.");
					}
				}

				splashScreen.Move(30);
				try
				{
					// A failure here is logged and does not stop startup.
					CurrentSession.Instance.ReadIsMultiUser();
				}
				catch (Exception ex)
				{
					log.Error(ex);
				}

				splashScreen.Move(35);

				// Set the license shady/!shady option.
				ActivationManager.Instance.SetSoftwareEditionFromRegistry();
				splashScreen.Move(40);

				// Update dates for seed db 
				// 2009-12-23, this actually shouldn't be needed now after seed db is always rebased on 2013 as part of deployment
				if (!ConnectionTarget.Instance.IsRealDatabase)
				{
					try
					{
						CmdGetLastInventoryMovementDate cmd = CmdGetLastInventoryMovementDate.GetFromStoredProcedure();
						CmdUpdateDatabaseDates.UpdateDatesIfOldEnough(cmd.LastMovement);
					}
					catch (Exception ex)
					{
						log.Error(ex);
					}
				}
				splashScreen.Move(45);

				// Check-in the license.
				LicenseCheckIn.CheckInStatus checkInStatus = LicenseCheckIn.Instance.CheckInToDatabase();
				switch (checkInStatus)
				{
					case LicenseCheckIn.CheckInStatus.Conflict:
						PopupDialogResult bttn1 = DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Question3Bttns, "Change Connection", "Downgrade to Free", "Close", "Your inFlow license key is already in use.  You can change the connection to connect to another host server, or downgrade your current copy of inFlow to the Free Edition.  If you just exited inFlow from another computer, please wait 5 minutes and try again.", false);

						if (bttn1 == PopupDialogResult.Proceed)
						{
							// User has chosen to change the connection.
							splashScreen.Close();
							using (ConnectionSettingsForm frm = new ConnectionSettingsForm())
							{
								return frm.ShowDialog(Form.ActiveForm);  // If ok, then restart, if cancel exit the app.
							}
						}
						else if (bttn1 == PopupDialogResult.Cancel)
						{
							// This should be the default button.
							ActivationManager.Instance.DeactivateinFlow();
							// The status of this second check-in is not inspected. Startup
							// continues after the break, as it does for any other button result.
							LicenseCheckIn.Instance.CheckInToDatabase();
						}
						else if (bttn1 == PopupDialogResult.Bttn3)
						{
							// Close the app
							splashScreen.Close();
							return DialogResult.Abort;
						}
						break;
					case LicenseCheckIn.CheckInStatus.Success:
					case LicenseCheckIn.CheckInStatus.HasTooManyRegularEditionUsers:
						break;
					case LicenseCheckIn.CheckInStatus.Failed:
					default:
						// This can happen only if the license check-in has been attempted more than 4 times -- check the code.
						throw new OperationException("Error checking license status", "There was an error while checking for the inFlow licensing.");
				}

				splashScreen.Move(50);
				// The timer is started only after the check-in above has passed or been handled.
				LicenseCheckIn.Instance.StartLicenseCheckInTimer();

				splashScreen.Move(60);
				// Set before the connection test below.
				ConnectionMonitor.Instance.SqlGuidQuery = "SELECT DatabaseSession FROM dbo.SYS_MetaData";
				try
				{
					CmdGetDBVersion.GetDBVersionTestConnection();  //tests connection, authorization, and status of existing connection ... really only needed the first time - so this hack mostly estimates wait length for progress
				}
				catch (Exception ex)
				{
					// When the handler answers Retry, the failure is dropped and startup carries
					// on without another test. Any other answer rethrows to Main's catch.
					if (StandardExceptionHandler.PublicInstance.HandleException(ex) != UIConstants.ErrorHandlingStatus.Retry)
					{
						throw;
					}
				}

				splashScreen.Move(70);
				LibraryInitializer.Instance.RunInitializeAtStartup();

				splashScreen.Move(80);

				//this line instantiates FmNewRootWindow.Instance
				WinClientInitializer.Instance.RunInitializeAtStartup();

				splashScreen.Move(95);
			}

			return DialogResult.OK;
		}

		/// <summary>
		/// This method checks to see if client software needs to be updated.
		/// If this function returns SoftwareUpdateType.NoUpdate, the main UI should be run 1 time.
		/// Otherwise, this function should returns SoftwareUpdateType.BeginUpdateNow or SoftwareUpdateType.UpdateAfterShutdown, resulting in the app restarting.
		/// </summary>
		/// <returns></returns>
		public static VersionChecker.SoftwareUpdateType CheckForUpdates()
		{
			VersionChecker.NewVersionInformation newVersionInfo = VersionChecker.CheckNewVersion();

			if (newVersionInfo == null)
			{
				// NoNewVersion means nothing is available, while NoUpdate means the user declined
				// or is not allowed to update.
				return VersionChecker.SoftwareUpdateType.NoNewVersion;
			}

			// Cleared first so that a choice from an earlier check does not survive a new answer.
			FmNewRootWindow.Instance.UpdateSoftwareAfterShutdown = null;
			VersionChecker.SoftwareUpdateType updateType = AskUserForUpdate(newVersionInfo);
			switch (updateType)
			{
				case VersionChecker.SoftwareUpdateType.BeginUpdateNow:
					DoSoftwareUpdate(newVersionInfo);
					return VersionChecker.SoftwareUpdateType.BeginUpdateNow;
				case VersionChecker.SoftwareUpdateType.UpdateAfterShutdown:
					FmNewRootWindow.Instance.UpdateSoftwareAfterShutdown = newVersionInfo;
					return VersionChecker.SoftwareUpdateType.UpdateAfterShutdown;
				default:
					return VersionChecker.SoftwareUpdateType.NoUpdate;
			}
		}
		private static VersionChecker.SoftwareUpdateType AskUserForUpdate(VersionChecker.NewVersionInformation vi)
		{
			// Non-administrators only see the notice and never get the update dialog.
			if (!CurrentSession.AppPrincipal.IsAdministrator)
			{
				DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Info, string.Format("{0}\n\n{1}", vi.MainText, LanguageHelper.GetResource("Only inFlow administrators can update.  Talk to whoever manages inFlow for your company!")));
				return VersionChecker.SoftwareUpdateType.NoUpdate;
			}
			using (DlgUpdateAvailable frm = new DlgUpdateAvailable(vi))
			{
				frm.ShowDialog(Form.ActiveForm);
				return frm.UpdateChoice;
			}
		}
		/// <summary>
		/// This method performs the actual software update.  It returns false if it encounters an error.
		/// </summary>
		public static bool DoSoftwareUpdate(VersionChecker.NewVersionInformation vi)
		{
			// We have to update!
			try
			{
				log.Info("Launching the client patcher...");

				string installedDirectory = InFlowConstants.InstalledDirectory;

				//want to exit this process and launch a new one rather than chaning directories
				//before patching - changing dirs would lead to various read errors within this app after doing so
				//also, seems cleaner to have two processes AND it also solved  the problem of having the patcher blow away tons of DLL's currently in use by this process (strongnames are amazingly evil)
				using (Process p = new Process())
				{
					// With the default shell execute, the working directory is where the
					// executable is looked for, so the patcher must sit in the install directory.
					p.StartInfo.WorkingDirectory = installedDirectory;
					p.StartInfo.FileName = "ClientPatch.exe";
					p.StartInfo.Arguments = vi.DownloadURL;
					// Disposing the Process object afterwards does not stop the started patcher.
					p.Start();
				}

				FmNewRootWindow.ExitApplication(false);
				return true;
			}
			catch (Win32Exception patcherEx)
			{
				if (patcherEx.NativeErrorCode == 1223)   //patcher not started by user via UAC
				{
					return false;
				}
				else
				{
					// Any other launch failure is passed to the caller.
					throw;
				}
			}
		}

		public static bool LaunchTroubleshootingTool()
		{
			const string TOOL_NAME = "ConnectionTroubleshooter.exe";

			try
			{
				using (Process p = new Process())
				{
					// The tool is looked for in the install directory, as with the patcher.
					p.StartInfo.WorkingDirectory = InFlowConstants.InstalledDirectory;
					p.StartInfo.FileName = TOOL_NAME;
					p.Start();
				}
			}
			catch (Win32Exception patcherEx)
			{
				if (patcherEx.NativeErrorCode == 1223)   //tool not started by user via UAC
				{
					return false;
				}
				else
				{
					throw;
				}
			}

			return true;
		}
	}
}
