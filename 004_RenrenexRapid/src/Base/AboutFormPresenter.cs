using Renrenex.Rapid.Module;
using log4net;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    class AboutFormPresenter
    {
        static readonly ILog _log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IAboutForm _view;
        private AboutFormViewModel _viewModel;
        public AboutFormPresenter(IAboutForm view)
        {
            _view = view;
            _viewModel = new AboutFormViewModel();

            // A pending update set to run at shutdown is reported as soon as the window opens,
            // without waiting for a manual check.
            if (FmNewRootWindow.Instance.UpdateSoftwareAfterShutdown != null)
            {
                _viewModel.StatusMessage = LanguageHelper.GetResource(GetStatusMessage(VersionChecker.SoftwareUpdateType.AfterShutdown));
                _viewModel.ShowStatusMessage = true;
            }

            // The licensed edition is always shown; the current edition is shown only on trial,
            // when it can differ from the licensed one.
            _viewModel.LicensedEdition = String.Format(LanguageHelper.GetResource("{0} Edition v. {1}"), EnumEdition.GetDisplayText(CurrentSession.EditionLicensed), InFlowConstants.SoftwareVersion);
            if (ActivationManager.Instance.IsOnTrial())
            {
                _viewModel.CurrentEdition = String.Format(LanguageHelper.GetResource("Currently trying {0} Edition"), EnumEdition.GetDisplayText(CurrentSession.EditionCurrent));
                _viewModel.ShowCurrentEdition = true;
            }

            // fetch current "isCheckForBeta" setting from preferences
            _viewModel.CheckForBeta = CompanyAttributeStore.Instance.GetBoolWithDefault("updates.checkforbeta", false);
            // set up event now that we have our final viewmodel
            _viewModel.PropertyChanged += new PropertyChangedEventHandler(ViewModel_OnPropertyChanged);

            _view.SetupDataSources(_viewModel);
        }

        void ViewModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CheckForBeta")
            {
                CompanyAttributeStore.Instance.SetBool("updates.checkforbeta", _viewModel.CheckForBeta);
            }
        }

        public void CheckForUpdates()
        {
            // Interaction is switched off and the view refreshed before the check runs; the check
            // blocks, so without Refresh the "Checking..." text would never be painted.
            _viewModel.EnableInteraction = false;
            _viewModel.ShowStatusMessage = true;
            _viewModel.StatusMessage = LanguageHelper.GetResource("Checking...");
            _view.Refresh();

            try
            {
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.UpgradeTool, UsageTracker.Action.Clicked, "Check for Update");
                // On an exception the status stays "Checking..." because this assignment is
                // skipped; the finally block only re-enables interaction.
                _viewModel.StatusMessage = LanguageHelper.GetResource(GetStatusMessage(Program.CheckForUpdates()));
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                _log.Error(ex);
            }
            finally
            {
                // Runs even when the check throws, so the window never stays locked.
                _viewModel.EnableInteraction = true;
                _view.Refresh();
            }
        }

        private string GetStatusMessage(VersionChecker.SoftwareUpdateType type)
        {
            switch (type)
            {
                case VersionChecker.SoftwareUpdateType.No:
                    return "You have chosen not to update to the latest version.";
                case VersionChecker.SoftwareUpdateType.Yes:
                    return "inFlow will now update to the latest version.";
                case VersionChecker.SoftwareUpdateType.AfterShutdown:
                    return "inFlow will be updated once you close it.";
                default:
                    // Any other update type, including ones added later, is reported as no new
                    // updates.
                    return "No new updates are available.";
            }
        }


        /// <summary>
        /// Opens the web browser to the What's New page
        /// </summary>
        public void WhatsNew_Clicked()
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.O_GoToWebURL, FmNewRootWindow.TabAction.NewTabFocused, UIConstants.WhatIsNewURL);
        }

        /// <summary>
        /// Opens the web browser to the inFlow homepage
        /// </summary>
        public void Logo_Clicked()
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.O_GoToWebURL, FmNewRootWindow.TabAction.NewTabFocused, UIConstants.WebsiteURL);
        }
    }
}
