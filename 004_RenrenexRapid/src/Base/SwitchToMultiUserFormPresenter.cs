using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using Renrenex.Rapid;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Presenter for choosing multi-user server or client mode.
    /// </summary>
    internal class SwitchToMultiUserFormPresenter
    {
        private ISwitchToMultiUserForm _view;


        public SwitchToMultiUserFormPresenter(ISwitchToMultiUserForm view)
        {
            _view = view;
        }


        public void HelpLink_Clicked()
        {
            try
            {
                System.Diagnostics.Process.Start(UIConstants.SetupMultiUserModeURL);
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }


        public void ServerPanel_Clicked()
        {
            // Switching to server mode needs administrator rights; client mode does not check
            // this.
            if (!CurrentSession.AppPrincipal.IsAdministrator)
            {
                _view.ShowError("Sorry, you need to be a system administrator to perform this action.");
                return;
            }

            // Lets the main window refuse, for example when there is unsaved work.
            bool OKToProceed = FmNewRootWindow.Instance.CanNavigateAway();
            if (!OKToProceed) return;

            // track switch to multi-user server click
            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Settings, // Feature
                UsageTracker.Entity.ConnectToServer, // Entity
                UsageTracker.Action.Clicked, // Action type
                "Switch to Multi-User mode - Server.");

            // Hidden before launch so the form is not shown behind the elevation prompt.
            _view.Hide();

            try
            {
                var proc = new System.Diagnostics.Process();
                proc.StartInfo.WorkingDirectory = InFlowConstants.InstalledDirectory;
                proc.StartInfo.FileName = "SwitchToMultiUser.exe";
                proc.Start();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // If the launch was cancelled, suppress it.  This happens when the UAC message box appears, but 
                // then you click NO.  We want to suppress both that dialog and this message.
                if (ex.NativeErrorCode == 1223) return;
                else throw;
            }

            // Exits so the switch tool can change the installation while this app is closed.
            FmNewRootWindow.ExitApplication(false);
        }


        public void ClientPanel_Clicked()
        {
            // track switch to multi-user client click
            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Settings, // Feature
                UsageTracker.Entity.ConnectToServer, // Entity
                UsageTracker.Action.Clicked, // Action type
                "Switch to Multi-User mode - Client.");

            _view.ShowConnectionForm();
        }
    }
}
