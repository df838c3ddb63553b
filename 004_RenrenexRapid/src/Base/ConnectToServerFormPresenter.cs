/*
 * Runs the connect-to-server dialog, keeping its state in a ConnectToServerViewModel that the view
 * binds to in OnLoad. A connect request either loads a settings file or takes the typed server
 * name and password. The target is written to the registry through ConnectionTarget, the
 * connection is tested, and the app restarts on success. On failure the error is sorted into
 * _seeHelpContext, which selects both the red status message and the help link. The registry is
 * then restored to the host and password captured at construction, so a failed attempt leaves the
 * earlier target in place.
 */
using System;
using System.Linq;

namespace Renrenex.Rapid.Base
{
    internal class ConnectToServerFormPresenter
    {
        /// <summary>
        /// Records which kind of failure happened last, so that the status text and the help link
        /// always match. The field starts at NoError, its default value.
        /// </summary>
        private enum SeeHelpContext
        {
            NoError = 0,
            GenericError,
            CantConnectFromConnectionSettings,
            CantConnectFromInput,
            CantConnectLocally,
            DatabaseNotAttached,
            WrongPassword,
        }

        /// <summary>
        /// The view is only refreshed and asked for a file path; all of the dialog's state lives in
        /// _viewModel.
        /// </summary>
        IConnectToServerForm _view;
        ConnectToServerViewModel _viewModel;
        SeeHelpContext _seeHelpContext;

        static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These hold the target as it was when the presenter was built, not as it was after a
        /// later attempt. They are used only to restore the registry after a failed Connect.
        /// </summary>
        string _origHostName = string.Empty;
        string _origPassword = string.Empty;

        /// <summary>
        /// Same RGB as the view model's initial StatusMessageColor, so switching back to it after
        /// an error looks like the original state.
        /// </summary>
        readonly System.Drawing.Color _normalColor = System.Drawing.Color.FromArgb(90, 90, 90);
        readonly System.Drawing.Color _errorColor = System.Drawing.Color.FromArgb(192, 0, 0);


        public ConnectToServerFormPresenter(IConnectToServerForm view)
        {
            _view = view;
            _viewModel = new ConnectToServerViewModel();
            // Subscribed before any flag can change, so the rule that one connection mode stays
            // selected holds from the start.
            _viewModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyChanged);
            _origHostName = ConnectionTarget.Instance.Hostname;
            _origPassword = ConnectionTarget.Instance.Password;
        }


        public void OnLoad()
        {
            // The local option is offered only when the current target is not already a known
            // local connection and the install is not a shared installation.
            _viewModel.ShowConnectLocally = !ConnectionTarget.Instance.IsKnownLocalConnection && EnumInstallOption.GetInstallOption() != EnumInstallOption.Enums.SharedInstallation;
            _view.SetupDataSources(_viewModel);
        }


        /// <summary>
        /// Clearing either mode flag sets the other, so at least one stays true. Setting a flag to
        /// true does not clear the other here. Example: ConnectWithFile goes from true to false, so
        /// ConnectFromInput is set to true. Its own change event then reaches the second branch,
        /// finds the flag true and stops.
        /// </summary>
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ConnectWithFile")
            {
                if (!_viewModel.ConnectWithFile) _viewModel.ConnectFromInput = true;
            }
            else if (e.PropertyName == "ConnectFromInput")
            {
                if (!_viewModel.ConnectFromInput) _viewModel.ConnectWithFile = true;
            }
        }


        public void SelectFile_Clicked()
        {
            _viewModel.ConnectionSettingsFile = _view.GetOpenFilePath();
        }


        public void Connect_Clicked()
        {
            // File mode is checked first, so if both flags are true the settings file wins.
            if (_viewModel.ConnectWithFile)
            {
                // track connect with connection settings click
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.ConnectToServer, UsageTracker.Action.Clicked, "Connect with Connection Settings");
                ConnectFromConnectionSettings();
            }
            else if (_viewModel.ConnectFromInput)
            {
                // track connect without connection settings click
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.ConnectToServer, UsageTracker.Action.Clicked, "Connect Manually");

                Connect(_viewModel.ServerName, _viewModel.ServerPassword, SeeHelpContext.CantConnectFromInput);
            }
        }


        /// <summary>
        /// Unlike Connect, a failure here is not reverted or shown in the dialog. The error is
        /// handled, the troubleshooting tool is launched and the application exits.
        /// </summary>
        public void ConnectToLocalDatabase()
        {
            ConnectionTarget.EnumPasswordSource passwordSource;
            string localMachinePassword = ConnectionTarget.Instance.LoadPasswordFromHKLM(out passwordSource);
            // The host is written as ".", the same form SaveToRegistry below uses for local names.
            ConnectionTarget.Instance.SaveToRegistry(".", localMachinePassword, false);

            try
            {
                ConnectionManager.TestConnection();
                FmNewRootWindow.Instance.RestartApp();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                Program.LaunchTroubleshootingTool();
                FmNewRootWindow.ExitApplication(false);
            }
        }


        public void SeeHelp_Clicked()
        {
            try
            {
                // Opens the link for whichever context the last failure left. Before any failure
                // that is NoError, which maps to the default link. A failure to launch it is only
                // logged.
                System.Diagnostics.Process.Start(GetHelpURL(_seeHelpContext));
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }


        public void PrefillWithConnectionSettings(string connectionSettingsPath)
        {
            _viewModel.ConnectionSettingsFile = connectionSettingsPath;
            // Setting the context before updating the interface makes the dialog open already
            // showing the settings-file error and the help link.
            _seeHelpContext = SeeHelpContext.CantConnectFromConnectionSettings;

            UpdateInterfaceFromSeeHelpContext();
        }


        private void Connect(string serverName, string password, SeeHelpContext contextWhenCantConnect)
        {
            // A missing name or password ends the attempt silently, with no status message and no
            // registry change.
            if (string.IsNullOrEmpty(serverName) || string.IsNullOrEmpty(password)) return;
            // The target is saved before the test because TestConnection takes no server or
            // password of its own.
            SaveToRegistry(serverName, password);

            _viewModel.StatusMessageColor = _normalColor;
            _viewModel.StatusMessage = LanguageHelper.GetResource("Trying to connect...");
            _viewModel.ShowStatusMessage = true;
            // Refreshing here lets the "Trying to connect..." message paint before the test call
            // blocks.
            _view.Refresh();
            try
            {
                ConnectionManager.TestConnection();

                _viewModel.StatusMessage = LanguageHelper.GetResource("Connection successful!");
                _view.Refresh();
                FmNewRootWindow.Instance.RestartApp();
            }
            catch (Exception ex)
            {
                log.Error(ex);

                // This is the fallback when neither handler below runs.
                _seeHelpContext = SeeHelpContext.GenericError;

                // Error number Unknown maps to the context chosen by the caller, either input or
                // settings file.
                ErrorHandlerDelegate handleCantConnectGenericError = delegate(ServerReturnedError error, Exception localEx, IRenrenexBusinessBase bo, object[] paramters)
                {
                    _seeHelpContext = contextWhenCantConnect;
                    return UIConstants.ErrorHandlingStatus.ErrorHandled;
                };

                ErrorHandlerDelegate handleWrongPasswordError = delegate(ServerReturnedError error, Exception localEx, IRenrenexBusinessBase bo, object[] paramters)
                {
                    // Distinguishes a database that is not attached from a real wrong password.
                    // The check is true only when ex is a ServerReturnedException whose Errors
                    // include a DatabaseNotAttached number.
                    bool databaseNotAttached = ex is ServerReturnedException && ((ex as ServerReturnedException).Errors.Any(x => x.Number == ServerReturnedError.ErrorNumber.DatabaseNotAttached));
                    if (databaseNotAttached)
                    {
                        _seeHelpContext = SeeHelpContext.DatabaseNotAttached;
                    }
                    else
                    {
                        _seeHelpContext = SeeHelpContext.WrongPassword;
                    }

                    return UIConstants.ErrorHandlingStatus.ErrorHandled;
                };

                StandardExceptionHandler NewInstance = StandardExceptionHandler.NewInstance;
                NewInstance.RegisterErrorHandler(ServerReturnedError.ErrorNumber.LoginFailed, handleWrongPasswordError);
                NewInstance.RegisterErrorHandler(ServerReturnedError.ErrorNumber.Unknown, handleCantConnectGenericError);
                // The closures above run inside this call and may overwrite _seeHelpContext before
                // the interface is updated at the end.
                NewInstance.HandleException(ex);

                // we're using revert here, so that we wouldn't loose the string we typed, so that the user can re-enter the password without having to retype the server
                // because we're not restarting the app. if we're restarting the app, there's no reason to revert, because the actual connection's properties will be set by the restart
                ConnectionTarget.Instance.SaveToRegistry(_origHostName, _origPassword, false);
                // Runs after the revert, so the message shown always reflects the failed attempt.
                UpdateInterfaceFromSeeHelpContext();
            }
        }


        /// <summary>
        /// NoError only hides the help link. Any other context shows a red, localized message and
        /// the help link. Example: WrongPassword shows "The password was not entered correctly." in
        /// _errorColor.
        /// </summary>
        private void UpdateInterfaceFromSeeHelpContext()
        {
            switch (_seeHelpContext)
            {
                case SeeHelpContext.NoError:
                    _viewModel.ShowNeedHelp = false;
                    break;
                default:
                    _viewModel.StatusMessageColor = _errorColor;
                    _viewModel.StatusMessage = LanguageHelper.GetResource(GetErrorMessageFromHelpContext(_seeHelpContext));
                    _viewModel.ShowStatusMessage = true;
                    _viewModel.ShowNeedHelp = true;
                    break;
            }

            _view.Refresh();
        }


        /// <summary>
        /// Returns English text that is used as the resource key for LanguageHelper. NoError falls
        /// to the default and returns an empty string.
        /// </summary>
        private static string GetErrorMessageFromHelpContext(SeeHelpContext seeHelpContext)
        {
            switch (seeHelpContext)
            {
                case SeeHelpContext.GenericError:
                    return "There was an error trying to connect to the database.";

                case SeeHelpContext.CantConnectFromConnectionSettings:
                    return "inFlow was unable to connect using the connection settings file.";

                case SeeHelpContext.CantConnectLocally:
                    return "inFlow was unable to connect to the local server.";

                case SeeHelpContext.CantConnectFromInput:
                    return "inFlow was unable to connect to the specified server.";

                case SeeHelpContext.DatabaseNotAttached:
                    return "The database was not attached properly on the server.";

                case SeeHelpContext.WrongPassword:
                    return "The password was not entered correctly.";

                default:
                    return "";
            }
        }


        /// <summary>
        /// Each failure context has its own link, and NoError falls to the default.
        /// </summary>
        private static string GetHelpURL(SeeHelpContext context)
        {
            switch (context)
            {
                case SeeHelpContext.GenericError:
                    return "http://www.help.example/Redirect/ConnectToServer/GenericError";

                case SeeHelpContext.CantConnectFromConnectionSettings:
                    return "http://www.help.example/Redirect/ConnectToServer/CantConnectFromConnectionSettings";

                case SeeHelpContext.CantConnectLocally:
                    return "http://www.help.example/Redirect/ConnectToServer/CantConnectLocally";

                case SeeHelpContext.CantConnectFromInput:
                    return "http://www.help.example/Redirect/ConnectToServer/CantConnectFromInput";

                case SeeHelpContext.DatabaseNotAttached:
                    return "http://www.help.example/Redirect/ConnectToServer/DatabaseNotAttached";

                case SeeHelpContext.WrongPassword:
                    return "http://www.help.example/Redirect/ConnectToServer/WrongPassword";

                default:
                    return "http://www.help.example/Redirect/ConnectToServer/NoError";
            }
        }


        private void ConnectFromConnectionSettings()
        {
            var connectionSettings = ConnectionSettings.LoadFromXML(_viewModel.ConnectionSettingsFile);

            // When LoadFromXML returns null, nothing happens, with no status message and no
            // registry change.
            if (connectionSettings != null)
            {
                Connect(connectionSettings.ServerName, connectionSettings.ServerPassword, SeeHelpContext.CantConnectFromConnectionSettings);
            }
        }


        private void SaveToRegistry(string serverName, string password)
        {
            string hostname = serverName;

            // Any name that IsLocalConnection accepts is stored as ".", matching
            // ConnectToLocalDatabase.
            if(ConnectionTarget.IsLocalConnection(hostname)) hostname = ".";

            ConnectionTarget.Instance.SaveToRegistry(hostname, password, false);
        }
    }
}
