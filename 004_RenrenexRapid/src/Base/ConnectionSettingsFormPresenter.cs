/*
 * Drives a connection settings dialog through a view interface and a view model. The constructor
 * wires the view model so password masking follows its ShowPassword flag, and OnLoad fills it from
 * the shared ConnectionTarget and session before handing it to the view. The remaining actions
 * work from the live connection target: export its settings to a file, disconnect by restarting
 * the app with cleared registry values, or start a helper process to switch to single-user mode
 * and then exit.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Renrenex.Rapid.Base;
using Microsoft.Win32;
using System.Security;
using System.Security.Cryptography;
using System.ComponentModel;
using Action = System.Action;

namespace Renrenex.Rapid.Base
{
    class ConnectionSettingsFormPresenter
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().
            DeclaringType);
        private IConnectionSettingsForm _view;
        private ConnectionSettingsViewModel _viewModel;

        public ConnectionSettingsFormPresenter(IConnectionSettingsForm view)
        {
            _view = view;
            _viewModel = new ConnectionSettingsViewModel();
            // Subscribing here lets the masking flag track the show-password toggle from
            // construction on, before OnLoad fills any values.
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public string DefaultExportFileName
        {
            // For a server name such as SRV01, and assuming SanitizeFileName leaves it unchanged,
            // the default name is inFlow_SRV01.ifc.
            get { return string.Format("inFlow_{0}.ifc", StringUtil.SanitizeFileName(_viewModel == null ? "" : _viewModel.ServerName)); }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ShowPassword")
            {
                // Masking is the inverse of ShowPassword: when ShowPassword becomes true,
                // UsePasswordChars becomes false and the password is shown in plain text.
                _viewModel.UsePasswordChars = !_viewModel.ShowPassword;
            }
        }

        public void OnLoad()
        {
            // A known local connection is shown as this machine's DNS host name rather than the
            // stored hostname.
            _viewModel.ServerName = ConnectionTarget.Instance.IsKnownLocalConnection ? System.Net.Dns.GetHostName() : ConnectionTarget.Instance.Hostname;
            _viewModel.ServerPassword = ConnectionTarget.Instance.Password;
            _viewModel.DisplayShowPassword = CurrentSession.AppPrincipal.IsAdministrator;
            // The disable option appears only when all three hold: a local connection, the
            // executable-directory install option and a multi-user session.
            _viewModel.ShowDisableMultiUserMode = ConnectionTarget.Instance.IsKnownLocalConnection && EnumInstallOption.GetInstallOption() == EnumInstallOption.Enums.EXECUTABLE_DIRECTORY && CurrentSession.IsMultiUserMode;
            // The view is bound only after every field is set, so it sees the loaded values.
            _view.SetupDataSources(_viewModel);
        }

        public void SaveConnectionSettings()
        {
            var settings = new ConnectionSettings();
            // The exported values come from the current connection target, not from edits in the
            // view model, using the same server name rule as OnLoad.
            settings.ServerName = ConnectionTarget.Instance.IsKnownLocalConnection ? System.Net.Dns.GetHostName() : ConnectionTarget.Instance.Hostname;
            settings.ServerPassword = ConnectionTarget.Instance.Password;
            string filename = _view.GetExportFilePath();
            settings.SaveToXML(filename);
        }

        /// <summary>
        /// Disconnect from the database server and return to Single User mode.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // The dialog is disposed before the save prompt, so declining leaves the app
                // running with the dialog closed.
                _view.Dispose();
                if (FmNewRootWindow.Instance.PromptAllTabsToSave())
                {
                    // Clearing the stored registry settings is passed to RestartApp as its action.
                    FmNewRootWindow.Instance.RestartApp(() => ConnectionTarget.Instance.SaveToRegistry(string.Empty, string.Empty, false));
                }
            }
            catch (Exception except)
            {
                // Any failure here is logged, reported and followed by the troubleshooting tool
                // and an application exit.
                log.Error(except);
                StandardExceptionHandler.PublicInstance.HandleException(except);
                Program.LaunchTroubleshootingTool();
                FmNewRootWindow.ExitApplication(false);
            }
        }

        public void SwitchToSingleUserMode()
        {
            if (!CurrentSession.AppPrincipal.IsAdministrator)
            {
                _view.ShowError("Sorry, you need to be a system administrator to perform this action.");
                return;
            }

            try
            {
                // The count only selects the warning text; declining either warning returns with
                // nothing changed.
                int userCount = LicenseCheckIn.Instance.CheckForOtherUsers();

                if (userCount > 0)
                {
                    if (!_view.ShowWarning("There are other people logged into inFlow.  Switching to single-user mode will not allow other people to work with your current data.  Continue?"))
                    {
                        return;
                    }
                }
                else
                {
                    if(!_view.ShowWarning("Switching to single-user mode will not allow other people to work with your current data.  Continue?"))
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while checking for other users is reported, and the switch then
                // continues without a confirmation.
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                log.Error(ex);
            }

            _view.Hide();
            // Declining to save closes the dialog and leaves the connection mode as it was.
            if (!FmNewRootWindow.Instance.PromptAllTabsToSave())
            {
                _view.Dispose();
                return;
            }

            // The action is recorded before the helper starts, so it is recorded even when the
            // start is cancelled.
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_ConnectionType, UsageTracker.Action.Change, "Switch back to Single User mode.");

            try
            {
                Process process = new Process();
                process.StartInfo.WorkingDirectory = InFlowConstants.InstalledDirectory;
                process.StartInfo.FileName = "SwitchToMultiUser.exe";
                process.StartInfo.Arguments = "-s";
                process.Start();
            }
            catch (Win32Exception win30Ex)
            {
                // On this code the method returns with the dialog hidden but not disposed; any
                // other Win32 error propagates to the caller.
                if (win30Ex.NativeErrorCode == unchecked((int)0x000004c7)) ////The operation was canceled by the user.
                {
                    return;
                }
                else
                {
                    throw;
                }
            }
            // The windows are hidden and the application exits only after the helper process has
            // started, so a cancelled start leaves them in view, and the helper runs with the data
            // no longer in use by this instance.
            _view.HideAllWindows();
            FmNewRootWindow.ExitApplication(false);
        }
    }
}
