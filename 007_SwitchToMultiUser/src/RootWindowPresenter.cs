/*
 * Drives the root window. The constructor sets up the shared connection target, binds a title view
 * model to the view, shows the first screen for the two handled setup types, and then listens on
 * the shared event broker for screen switches and restart requests. Both broker handlers move
 * themselves onto the view's thread before touching it. The presenter records the last screen
 * shown, and when the form closes on the finish screen it starts the main program again.
 */
namespace SwitchToMultiUser
{
    using Renrenex.Rapid.Base;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    internal class RootWindowPresenter
    {
        public RootWindowPresenter(IRootWindow view, SetupType setupType)
        {

            ConnectionTarget.Instance.Initialize();

            _view = view;
            _viewModel = new RootWindowViewModel();
            _view.SetupDataSources(_viewModel);

            _formTitleMap = new Dictionary<Screens, string>();
            _formTitleMap.Add(Screens.FinishMultiUser, LanguageHelper.GetMessage("inFlow - Switched to Multi-User Mode"));
            _formTitleMap.Add(Screens.SwitchToMultiUser, LanguageHelper.GetMessage("inFlow - Switch to Multi-User Mode"));
            _formTitleMap.Add(Screens.SwitchToSingleUser, LanguageHelper.GetMessage("inFlow - Disabling Multi-User Mode"));

            // handle the intial state for the view
            if (setupType == SetupType.SwitchToMultiUser)
            {
                // Any other setup type shows no screen here, so _currentScreen keeps its default
                // enum value until a broker event arrives.
                this.ChangeScreens(Screens.SwitchToMultiUser);
            }
            else if (setupType == SetupType.SwitchToSingleUser)
            {
                this.ChangeScreens(Screens.SwitchToSingleUser);
            }

            // Subscribed only after the first screen is set, so that first switch is made directly
            // rather than through the broker.
            EventBroker.Instance.ChangeScreens += this.ChangeScreens;
            EventBroker.Instance.CloseAndRestartInFlow += this.CloseAndRestartInFlow;
        }

        private IRootWindow _view;

        private RootWindowViewModel _viewModel;

        private Dictionary<Screens, string> _formTitleMap;

        private Screens _currentScreen;

        void ChangeScreens(Screens screen)
        {
            // Broker events may be raised from another thread; this calls the method again on the
            // view's thread with the same screen and returns, so the code below runs only on that
            // thread.
            if (this._view.InvokeRequired)
            {
                this._view.Invoke(new Action<Screens>(ChangeScreens), new object[] { screen });
                return;
            }

            // Recorded so that OnFormClosed can tell whether the finish screen was the last one
            // shown.
            _currentScreen = screen;

            // set the title
            string title = string.Empty;
            // Screens with no entry in the map keep the previous title.
            if (this._formTitleMap.TryGetValue(screen, out title))
            {
                this._viewModel.Title = title;
            }

            this._view.ChangeScreens(screen);
        }

        /// <summary>
        /// Starts RenrenexRapid.exe from the installed directory, then disposes the view; must run on the
        /// UI thread.
        /// </summary>
        void CloseAndRestartInFlow()
        {
            if (this._view.InvokeRequired)
            {
                this._view.Invoke(new Action(this.CloseAndRestartInFlow));
                return;
            }

            System.Diagnostics.Process inFlowProcess = new System.Diagnostics.Process();
            // With the default shell start, the relative file name is looked up in this working
            // directory.
            inFlowProcess.StartInfo.WorkingDirectory = InFlowConstants.InstalledDirectory;
            inFlowProcess.StartInfo.FileName = "RenrenexRapid.exe";

            try
            {
                // Start inFlow 
                inFlowProcess.Start();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                if (ex.NativeErrorCode == 1223)
                {
                    //1223 occurs if the user cancels starting the program because of a UAC prompt
                    return;
                }

                // Any other launch failure is rethrown, and the view is then left undisposed.
                throw;
            }

            // Reached only after a successful start; a cancelled prompt returns earlier and leaves
            // the view open.
            this._view.Dispose();

        }

        public void OnFormClosing(CancelEventArgs eventArgs)
        {
            // The same CancelEventArgs object goes to the broker's subscribers, so a handler that
            // sets Cancel is seen by the closing form.
            EventBroker.Instance.RaiseRequestCloseApplication(eventArgs);
        }

        public void OnFormClosed()
        {
            // Only a close on the finish screen starts the program again; closing on any other
            // screen does nothing here.
            if (this._currentScreen == Screens.FinishMultiUser)
            {
                this.CloseAndRestartInFlow();
            }
        }
    }
}
