/*
 * Drives the login dialog by pairing an ILoginForm view with a LoginFormViewModel. OnLoad fills
 * the user list and restores the remembered user. Every UserName change then re-runs the password
 * lookup through the view model's PropertyChanged event. Login checks the database connection,
 * signs in, saves the credentials and disposes the view. The constructor subscribes to the
 * ConnectionMonitor singleton and Disposed removes that subscription; any session change while
 * subscribed closes the application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrenex.Rapid.Module;
using log4net;
using Renrenex.Rapid.Base;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    internal class LoginFormPresenter
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private ILoginForm _view;
        private LoginFormViewModel _viewModel;

        public LoginFormPresenter(ILoginForm form)
        {
            _view = form;
            _viewModel = new LoginFormViewModel();
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Until Disposed unsubscribes, the singleton holds a reference to this presenter and
            // keeps sending session changes here.
            ConnectionMonitor.Instance.DatabaseSessionChanged += DatabaseSessionChanged;
        }

        /// <summary>
        /// Any change of database session ends the application once the view has told the user; the
        /// new session id itself is not used.
        /// </summary>
        private void DatabaseSessionChanged(Guid newDatabaseSession)
        {
            _view.NotifyUserThatApplicationIsClosing();
            FmNewRootWindow.ExitApplication(false);
        }

        public void OnLoad()
        {
            // Leaves out the built-in admin and inactive users and sorts the rest by name. ToList
            // fixes the result so the checks below can enumerate it again.
            IEnumerable<UserCacheObject> items =
                UserCacheListManager.Instance.Cache.Where(
                    x => x.UserId != Constants.BuiltInAdminUserId && x.IsActive).OrderBy(x => x.Name).ToList();

            _view.SetupDataSources(_viewModel, items);

            string lastUser;
            string lastPassword;
            // The return value decides whether Remember starts checked, unless RequireLogin
            // overrides it.
            bool showRemember = RegistryHelper.GetLastLoggedInUserAndPassword(out lastUser, out lastPassword);
            if (CompanyPreferences.Instance.RequireLogin)
            {
                _viewModel.RememberLogin = false;
                _viewModel.ShowRememberLogin = false;
            }
            else
            {
                _viewModel.RememberLogin = showRemember;
            }
            // Falls back to the first listed user when no name is remembered or the remembered
            // name is no longer in the list, so First needs at least one active non-admin user.
            // Assigning a different UserName raises PropertyChanged, which runs UserNameChanged to
            // set up the password box.
            if (String.IsNullOrEmpty(lastUser) || !items.Any(u => u.Name == lastUser))
            {
                _viewModel.UserName = items.First().Name;
            }
            else
            {
                _viewModel.UserName = lastUser;
            }
        }

        private bool TestConnection()
        {
            try
            {
                // Only a thrown exception counts as failure. Every exception is logged and turned
                // into false, which makes Login ask the view for a different connection.
                CmdGetDBVersion.GetDBVersionTestConnection();
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        private void SaveCredentials()
        {
            try
            {
                // Without Remember, the user name is still written, with a null password, so the
                // next OnLoad can still preselect that user.
                if (_viewModel.RememberLogin)
                {
                    RegistryHelper.WriteLastLoggedInUserAndPassword(_viewModel.UserName, _viewModel.Password);
                }
                else
                {
                    RegistryHelper.WriteLastLoggedInUserAndPassword(_viewModel.UserName, null);
                }
            }
            catch (Exception ex)
            {
                // A failure to store the credentials is only logged and does not undo the
                // completed login.
                log.Error("Couldn't save the login info into the registry", ex);
            }
        }

        public void Login()
        {
            if (TestConnection())
            {
                try
                {
                    // Hides the error, shows the status message and locks the form before the
                    // blocking login call.
                    _viewModel.ShowError = false;
                    _viewModel.ShowStatusMessage = true;
                    _viewModel.EnableInteraction = false;
                    _view.Refresh();//Because Login might take a moment, give it a change to "refresh" only the shown status message.
                    bool success;
                    log.Info("Logging in User : " + _viewModel.UserName);
                    if ((success = CurrentSession.Login(_viewModel.UserName, _viewModel.Password, false)))
                    {
                        log.Info("Login success.");
                        SaveCredentials();
                        UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.General,
                                                                     UsageTracker.Entity.Login,
                                                                     UsageTracker.Action.Login,
                                                                     "Login in from login dialog.");
                        _view.Dispose();
                    }
                    else
                    {
                        log.Info("Login failed.");
                        _viewModel.ShowStatusMessage = false;
                        _viewModel.ShowError = true;
                        _viewModel.EnableInteraction = true;
                    }
                }
                catch (Exception exception)
                {
                    // An exception unlocks the form but leaves ShowError false, so only the shared
                    // exception handler reports the problem.
                    _viewModel.ShowStatusMessage = false;
                    _viewModel.EnableInteraction = true;
                    StandardExceptionHandler.PublicInstance.HandleException(exception);
                }
            }
            else
            {
                _view.PromptToChangeConnection();
            }
        }

        public void Disposed()
        {
            // Detaches from the singleton; without this call the presenter stays subscribed after
            // the view is gone.
            ConnectionMonitor.Instance.DatabaseSessionChanged -= DatabaseSessionChanged;
        }

        public void FormClosed()
        {
            Exit();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // By the INotifyPropertyChanged convention, a null or empty property name means all
            // properties changed, so it is handled as a user name change too.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "UserName")
            {
                UserNameChanged();
            }
        }

        private void UserNameChanged()
        {
            if (string.IsNullOrEmpty(_viewModel.UserName))
            {
                return;
            }

            try
            {
                // Users without a password get a hidden, cleared password box. Otherwise the box
                // is shown, and it is prefilled only when login is not required, a remembered
                // entry exists, and that entry's user name matches the selected one exactly
                // (case-sensitive).
                bool hasPass = CmdTestIfUserHasPassword.Execute(_viewModel.UserName);
                if (!hasPass)
                {
                    _viewModel.ShowPassword = false;
                    _viewModel.Password = String.Empty;
                }
                else
                {
                    string username;
                    string password;

                    // We can't remember passwords when in we mandate login.
                    if (!CompanyPreferences.Instance.RequireLogin && RegistryHelper.GetLastLoggedInUserAndPassword(out username, out password) && String.Equals(_viewModel.UserName, username))
                    {
                        _viewModel.Password = password;
                    }
                    else
                    {
                        _viewModel.Password = String.Empty;
                    }
                    _viewModel.ShowPassword = true;
                }

            }
            catch (Exception ex)
            {
                // Lookup failures go to the shared handler, which leaves the password box as it
                // was.
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        /// <summary>
        /// Disposes the view and then ends the application; FormClosed also leads here.
        /// </summary>
        public void Exit()
        {
            _view.Dispose();
            FmNewRootWindow.ExitApplication(false);
        }
    }
}
