using log4net;
using System;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Presenter portion of MVP (model-view-presenter) pattern.
    /// For those who prefer TDD/Agile methodology.
    /// 
    /// This code is unit testable barring the TestConnection method, which should
    /// be broken into its own method object.
    /// </summary>
    class SavePreferencesPresenter
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        IDlgSavePreferences _view;
        SavePreferencesViewModel _viewModel;

        /// <summary>
        /// Constructor takes the view -- essentially, any
        /// form that implements the interface IDlgSavePreferences.
        /// </summary>
        /// <param name="form"></param>
        public SavePreferencesPresenter(IDlgSavePreferences form)
        {
            _view = form;
            _viewModel = new SavePreferencesViewModel(); // make that MVP!
        }

        /// <summary>
        /// Initialization function, such as to handle form load event.
        /// </summary>
        public void OnLoad()
        {
            // The view model must be filled from settings before the view binds to it, so the
            // controls show stored choices rather than the field defaults of Ask.
            LoadViewModelFromSettings();
            _view.SetupDataSources(_viewModel);
        }

        /// <summary>
        /// Retrieves current settings.
        /// </summary>
        private void LoadViewModelFromSettings()
        {
            _viewModel.InitializeFromSettings();

        }

        /// <summary>
        /// Called when the user clicks the Save button
        /// </summary>
        public void Save()
        {
            // Settings are written before the view closes, so a failure while saving leaves the
            // dialog open with the user's choices intact.
            _viewModel.SaveSettings();

            // Close
            _view.Close(); // Uses IForm interface, and hence, also any Presenter/View
        }

        /// <summary>
        /// Called when the user clicks the Cancel button
        /// </summary>
        public void Cancel()
        {
            // Cancel never writes settings, so edits made in the dialog are dropped with the view
            // model.
            _view.Close(); // Uses IForm interface, and hence, also any Presenter/View
        }

        /// <summary>
        /// Tests connection to the server using the credentials in viewmodel.
        /// This logic should likely never see the light of a unit testing day.
        /// Break this in to a Method object. All other methods can be unit tested.
        /// </summary>
        /// <returns></returns>
        bool TestConnection()
        {
            try
            {
                // Any exception from the version query counts as a failed connection; it is logged
                // and turned into false instead of being rethrown.
                Renrenex.Rapid.Module.CmdGetDBVersion.GetDBVersionTestConnection();
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }
    }
}
