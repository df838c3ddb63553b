/*
 * Drives the progress screen that switches this computer into or out of multi-user mode. OnLoad
 * fills the view model, binds it to the view, and queues one of two worker methods on the thread
 * pool, chosen by the setup type. Each worker runs a fixed sequence of helper operations with
 * retry and reports each step's status and cumulative percentage through UpdateUI, which hands
 * every view-model change to the view's Invoke. A failed required step calls GiveUp, which logs
 * the helper's accumulated log, shows the troubleshooting link and stops the sequence; only the
 * firewall steps may fail without stopping. While a worker runs it subscribes a handler that
 * cancels close requests, and removes it again in a finally block.
 */
using System;
using log4net;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using Renrenex.Rapid.Base;
using SwitchToMultiUser;

namespace SwitchToMultiUser
{
    /// <summary>
    ///  The ProgressForm class is responsible for handling user actions and change the user interface accordingly.
    /// </summary>
    ///
    internal class ProgressFormPresenter
    {
        /// <summary>
        /// Troubleshooting pages opened by TroubleShooting_Clicked; _setupType picks which one.
        /// </summary>
        const string _setupMultiUserModeManuallyURL = "http://www.vendor.example/Redirect/TroubleShootSwitchToMultiUserMode";
        const string _setupSingleUserModeManuallyURL = "http://www.vendor.example/Redirect/TroubleShootSwitchToSingleUserMode"; 

        /// <summary>
        /// Receives the view model in OnLoad; all later view-model changes go through its Invoke.
        /// </summary>
        IProgressForm _view;
        /// <summary>
        /// State shared by OnLoad and UpdateUI; its ProgressBarValue also remembers the last
        /// percentage so the one-argument UpdateUI can leave the bar where it is.
        /// </summary>
        ProgressFormViewModel _viewModel;
        /// <summary>
        /// Fixed at construction; it selects the title texts, the worker method and the
        /// troubleshooting page.
        /// </summary>
        SetupType _setupType;
        /// <summary>
        /// Performs every switch step and collects a log that is written when a run succeeds or
        /// gives up.
        /// </summary>
        SwitchToMultiUserHelper _helper = new SwitchToMultiUserHelper();

        /// <summary>
        /// Held for a worker's whole run, so two runs on one presenter would execute one after the
        /// other instead of interleaving on the helper and view model.
        /// </summary>
        private object _workingLock = new object();
        private readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Only stores its arguments and creates an empty view model; no work starts until OnLoad.
        /// </summary>
        public ProgressFormPresenter(IProgressForm view, SetupType setupType)
        {
            _view = view;
            _viewModel = new ProgressFormViewModel();
            _setupType = setupType;
        }

        //Disables user from closing app while progress is running
        private void OnRequestCloseApplication (object sender, CancelEventArgs e)
        {
            // Vetoes the close request raised through EventBroker; this handler is attached only
            // while a worker holds the lock.
            e.Cancel = true;
        }

        /// <summary>
        /// Called when form is shown.
        /// </summary>
        public void OnLoad()
        {
            // Set before SetupDataSources so the first binding already shows a status.
            _viewModel.StatusMessage = LanguageHelper.GetMessage("Starting ...");
            _view.SetupDataSources(_viewModel);

            // start switcher depending on the setup mode
            if (_setupType == SetupType.SwitchToMultiUser)
            {
                _viewModel.Title = LanguageHelper.GetMessage("Multi-User Mode");
                _viewModel.HeaderMessage = LanguageHelper.GetMessage("Setting this computer as a server");
                // Queued on a pool thread so the form stays responsive; the callback's state
                // argument is null and unused.
                ThreadPool.QueueUserWorkItem(HandleSwitchToMultiUserThread);
            }
            else
            {
                _viewModel.Title = LanguageHelper.GetMessage("Disabling Multi-User Mode");
                _viewModel.HeaderMessage = LanguageHelper.GetMessage("Unsharing your data");
                ThreadPool.QueueUserWorkItem(HandleSwitchToSingleUserThread);
            }
        }

        public void TroubleShooting_Clicked()
        {
            try
            {
                // Process.Start with a URL opens it with the shell's default handler; any
                // exception is caught and logged so a click cannot crash the form.
                string url = _setupType == SetupType.SwitchToMultiUser ? _setupMultiUserModeManuallyURL : _setupSingleUserModeManuallyURL;
                System.Diagnostics.Process.Start(url);
            }
            catch
            {
                _logger.Error("Unable to load troubleshooting url");
            }

        }

        /// <summary>
        /// Switches this computer to a database server
        /// Thread Pool callback procedure
        /// </summary>
        /// <param name="ignored"></param>
        private void HandleSwitchToMultiUserThread(object ignored)
        {
            lock (_workingLock)
            {
                // Attached inside the lock; the finally detaches it on every exit, including the
                // early returns after GiveUp and any exception.
                EventBroker.Instance.RequestCloseApplication += OnRequestCloseApplication;
                try
                {
                    UpdateUI("Disconnecting users from inFlow...");
                    // The step is passed as a delegate; any status other than Succeeded counts as
                    // failure.
                    if (_helper.DoOperationWithRetry(_helper.DisconnectInFlowUsers) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        // Percentages grow by roughly one eighth per step across the eight steps:
                        // 13, 25, 37, 50, 63, 75, 88, 100.
                        UpdateUI("Finished disconnecting other users from inFlow.", 13);
                    }
                    else
                    {
                        // GiveUp leaves the bar at 100 with troubleshooting shown; the return ends
                        // the sequence and the finally lets the application close again.
                        GiveUp("Error: Failed to disconnect other users from inFlow.");
                        return;
                    }

                    UpdateUI("Enabling TCP/IP connections to database...");
                    if (_helper.DoOperationWithRetry(_helper.ChangeSqlAllowTcpIp) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("Finished enabling TCP/IP.", 25);
                    }
                    else
                    {
                        GiveUp("Error: Failed to enable TCP/IP connections.");
                        return;
                    }

                    // Stopping and starting are separate steps, each with its own retry and
                    // failure message.
                    UpdateUI("Stopping SQL Server service...");
                    if (_helper.DoOperationWithRetry(_helper.StopSqlServerService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("SQL Server service successfully stopped.", 37);
                    }
                    else
                    {
                        GiveUp("Error: Failed to stop SQL Server service.");
                        return;
                    }

                    UpdateUI("Restarting SQL Server service...");
                    if (_helper.DoOperationWithRetry(_helper.StartSqlServerService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("SQL Server service successfully restarted.", 50);
                    }
                    else
                    {
                        GiveUp("Error: Failed to restart SQL Server service.");
                        return;
                    }

                    UpdateUI("Setting SQL Server Browser service to automatic...");
                    if (_helper.DoOperationWithRetry(_helper.SetSqlBrowserServiceAutomatic) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("SQL Server Browser service successfully set to automatic.", 63);
                    }
                    else
                    {
                        GiveUp("Error: Failed to set SQL Server Browser service to automatic.");
                        return;
                    }

                    UpdateUI("Starting SQL Server Browser service...");
                    if (_helper.DoOperationWithRetry(_helper.StartSqlBrowserService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("SQL Server Browser service successfully started.", 75);
                    }
                    else
                    {
                        GiveUp("Error: Failed to start SQL Server Browser service.");
                        return;
                    }

                    UpdateUI("Adding firewall exceptions...");
                    if (_helper.DoOperationWithRetry(_helper.AddFirewallExceptions) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("Finished adding firewall exceptions.", 88);
                    }
                    else
                    {
                        // A firewall failure does not stop the run; the one-second pause keeps
                        // this message on screen before the next status replaces it.
                        UpdateUI("Failed to add firewall exceptions.  Continuing anyway.", 100);
                        Thread.Sleep(1000);
                    }

                    UpdateUI("Marking inFlow database as multi-user...");
                    if (_helper.DoOperationWithRetry(_helper.SetDatabaseFlagToMultiUser) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("Success!  inFlow has been switched to a server.", 100);
                    }
                    else
                    {
                        GiveUp("Error: Failed to mark inFlow database as multi-user.");
                        return;
                    }

                    // The helper's log is written at Info level here on success; GiveUp writes it
                    // at Error level on failure.
                    _logger.Info(_helper.log.ToString());
                    // Show success screen
                    EventBroker.Instance.RaiseChangeScreens(Screens.FinishMultiUser);
                }
                finally
                {
                    EventBroker.Instance.RequestCloseApplication -= OnRequestCloseApplication;
                }
            }
        }

        /// <summary>
        /// Switches this computer back to normal mode
        /// Thread Pool callback procedure
        /// </summary>
        /// <param name="ignored"></param>
        private void HandleSwitchToSingleUserThread(object ignored)
        {
            lock (_workingLock)
            {
                EventBroker.Instance.RequestCloseApplication += OnRequestCloseApplication;
                try
                {
                    UpdateUI("Disconnecting users from inFlow...");
                    if (_helper.DoOperationWithRetry(_helper.DisconnectInFlowUsers) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        // This path has six steps, so progress moves in sixths: 17, 33, 50, 67,
                        // 83, 100.
                        UpdateUI("Finished disconnecting other users from inFlow.", 17);
                    }
                    else
                    {
                        GiveUp("Error: Failed to disconnect other users from inFlow.");
                        return;
                    }

                    UpdateUI("Disabling TCP/IP connections to database...");
                    if (_helper.DoOperationWithRetry(_helper.ChangeSqlDisallowTcpIp) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("Finished disabling TCP/IP connections to database.", 33);
                    }
                    else
                    {
                        GiveUp("Error: Failed to disable TCP/IP connections to database.");
                        return;
                    }

                    UpdateUI("Stopping SQL Server service...");
                    if (_helper.DoOperationWithRetry(_helper.StopSqlServerService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("SQL Server service successfully stopped.", 50);
                    }
                    else
                    {
                        GiveUp("Error: Failed to stop SQL Server service.");
                        return;
                    }

                    UpdateUI("Restarting SQL Server service...");
                    if (_helper.DoOperationWithRetry(_helper.StartSqlServerService) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("SQL Server service successfully restarted.", 67);
                    }
                    else
                    {
                        GiveUp("Error: Failed to restart SQL Server service.");
                        return;
                    }

                    UpdateUI("Removing firewall exceptions...");
                    if (_helper.DoOperationWithRetry(_helper.RemoveFirewallExceptions) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("Finished removing firewall exceptions.", 83);
                    }
                    else
                    {
                        // No percentage is passed, so the one-argument overload keeps the bar at
                        // its previous value, 67.
                        UpdateUI("Failed to remove firewall exceptions.  Continuing anyway.");
                        Thread.Sleep(1000);
                    }

                    UpdateUI("Marking inFlow database as single-user...");
                    if (_helper.DoOperationWithRetry(_helper.SetDatabaseFlagToSingleUser) == SwitchToMultiUserHelper.OperationStatus.Succeeded)
                    {
                        UpdateUI("Success!  inFlow is now in single-user mode.  Restarting...", 100);
                    }
                    else
                    {
                        GiveUp("Error: Failed to mark inFlow database as single-user.");
                        return;
                    }

                    _logger.Info(_helper.log.ToString());

                    // The five-second pause lets the success message be read before the restart
                    // event is raised.
                    Thread.Sleep(5000);
                    // show success and restart inflow
                    EventBroker.Instance.RaiseCloseAndRestartInFlow();
                }
                finally
                {
                    EventBroker.Instance.RequestCloseApplication -= OnRequestCloseApplication;
                }
            }

        }

        /// <summary>
        /// Called when we need to get a status message and progress bar update to the user
        /// </summary>
        private void UpdateUI(string status)
        {
            // Reuses the current ProgressBarValue so only the message changes.
            UpdateUI(status, _viewModel.ProgressBarValue);
        }

        private void UpdateUI(string status, int progressBarValue)
        {
            // Ordinary progress: troubleshooting stays hidden and the wait cursor is shown.
            UpdateUI(status, progressBarValue, false);
        }

        private void UpdateUI(string status, int progressBarValue, bool showTroubleShooting)
        {
            // The whole update is passed to the view's Invoke as one delegate, so the view model
            // is changed through the view instead of directly from the pool thread.
            _view.Invoke(new Action(() =>
            {
                // Callers pass untranslated text; LanguageHelper translates it here, at display
                // time.
                _viewModel.StatusMessage = LanguageHelper.GetMessage(status);
                _viewModel.ProgressBarValue = progressBarValue;
                _viewModel.ShowTroubleShooting = showTroubleShooting;
                // The wait cursor and the troubleshooting link are opposites: showing the link
                // ends the busy state.
                _viewModel.ShowWaitCursor = !showTroubleShooting;
            }));
        }

        private void GiveUp(string status)
        {
            // Logs the helper's accumulated steps at Error level before showing the final failure
            // state.
            _logger.Error(_helper.log.ToString());
            UpdateUI(status, 100, true);
        }
    }
}
