/*
 * Declares shared contracts for the Windows Forms layer and contains no behaviour of its own.
 * Search-criteria providers build a control from a binding source and copy values between that
 * control and a criteria object. Listing and details screens open or create records by id and
 * report a NavigationResult, and a details screen keeps a link to its listing. An error-handler
 * signature, preference enums and internal form interfaces complete the set; most of the forms are
 * fed a view model through SetupDataSources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    #region CreateSearchCriteria()

    public enum ShowPanel { FullListing, PartialListingWithDetails }

    #region Base Windows.Forms

    /// <summary>
    /// Pull and Push take the same two arguments in opposite order, matching the
    /// ICreateSearchCriteria methods, so argument order must be checked when wiring them.
    /// </summary>
    public delegate void PullSearchCriteria(object listingCriteria, Control control);
    public delegate void PushSearchCriteria(Control control, object listingCriteria);

    public interface ICreateSearchCriteria
    {
        string PropertyName { get; }
        System.Windows.Forms.Control Create(object bindingSource);
        void Push(Control control, object listingCriteria);
        void Pull(object listingCriteria, Control control);
    }
    #endregion

    #endregion

    #region CreateSearchCriteria

    /// <summary>
    /// Has the same signature as ICreateSearchCriteria.Create, so either form can supply a criteria
    /// control.
    /// </summary>
    public delegate Control CreateSearchCriteria(object bindingSource);
    #endregion

    #region UIConstant

    /// <summary>
    /// Cancelled is kept separate from Failed, so callers can tell a user backing out from an
    /// error.
    /// </summary>
    public enum NavigationResult { Cancelled, OK, Failed }

    #endregion

    #region ErrorHandler

    /// <summary>
    /// The handler receives the server error, the exception, the business object and the call
    /// parameters, and its returned status steers what follows.
    /// </summary>
    public delegate UIConstants.ErrorHandlingStatus ErrorHandlerDelegate(ServerReturnedError error, Exception ex,
        IRenrenexBusinessBase bo, object[] parameters);
    #endregion

    #region ICtrlListing

    public interface ICtrlListing : IAllowNavigateAway
    {
        NavigationResult ShowRecord(int id);
        NavigationResult NewRecord();
        void RefreshCacheAndListingAsync();
        void RefreshWholeList(bool userTriggered);
    }
    #endregion

    #region ICtrlDetails

    public interface ICtrlDetails : IAllowNavigateAway
    {
        #region Properties

        /// <summary>
        /// Links a details control back to the listing it was opened from.
        /// </summary>
        ICtrlListing ParentListing { get; set; }
        #endregion

        #region Methods

        NavigationResult NewRecord();
        NavigationResult NewRecord(bool preAuthorizeNavigateAway);
        NavigationResult ShowRecord(int id);
        NavigationResult ShowRecord(int id, bool preAuthorizeNagivateAway);

        void SetFormVisible(bool isVisible);

        /// <summary>
        /// If refreshing content of an action with saving, like Item Edit.
        /// </summary>
        BaseUserControl.SaveStatus SaveRecord();
        
        void ActivateRecord(bool isActive);
        #endregion

        #region Read-only Properties
        /// <summary>
        /// Typed as object even though ShowRecord takes an int, so callers must cast it.
        /// </summary>
        object CurrentShowingId { get; }
        #endregion
    }
    #endregion

    #region Get/Set

    /// <summary>
    /// The public property denotes the object that user is currently viewing. 
    /// Can in many cases be a Customer/Item/Employee.
    /// </summary>
    public interface IGetCurrentObject
    {
        object CurrentObject { get; }
    }

    /// <summary>
    /// A search panel control that widens and narrows with its panel, as text and combo boxes do.
    /// </summary>
    public interface IResizeToPanel
    {
    }
    #endregion

    #region Preferences

    /// <summary>
    /// These values are int ordinals starting at zero, so reordering them changes the meaning of
    /// any stored numbers.
    /// </summary>
    public enum SavePreferencesChoice : int { AlwaysSave, Ask, AlwaysSkip }
    public enum MetricsType : int { Volume, Weight, VolumeAndWeight}
    #endregion

    #region Connection

    /// <summary>
    /// Each of these internal form interfaces also extends IDisposable, so the creator of a form
    /// should dispose it; five of the six take a view model through SetupDataSources.
    /// </summary>
    internal interface IConnectToServerForm : IForm, IDisposable
    {
        void SetupDataSources(ConnectToServerViewModel viewModel);
        string GetOpenFilePath();
    }

    internal interface ILoginForm : IForm, IDisposable
    {
        void SetupDataSources(Module.LoginFormViewModel viewModel, IEnumerable<Module.UserCacheObject> activeUsers);
        void PromptToChangeConnection();

        void NotifyUserThatApplicationIsClosing();
    }

    internal interface IConnectionSettingsForm : IForm, IDisposable
    {
        void SetupDataSources(ConnectionSettingsViewModel viewModel);
        string GetExportFilePath();

        bool ShowWarning(string msg);
        void ShowError(string msg);
        void ChangeToConnectToServerScreen();
        void HideAllWindows();
    }

    internal interface IDlgSavePreferences : IForm, IDisposable
    {
        void SetupDataSources(SavePreferencesViewModel viewModel);
    }

    internal interface IAboutForm : IForm, IDisposable
    {
        void SetupDataSources(AboutFormViewModel viewModel);
    }

    internal interface ISwitchToMultiUserForm : IForm, IDisposable
    {
        void ShowError(string message);
        void ShowConnectionForm();
    }
    #endregion
}
