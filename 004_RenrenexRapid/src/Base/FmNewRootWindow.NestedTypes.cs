/*
 * Holds the nested types and small members of the root window. ReportParameter names a report
 * either by its type or by a saved-settings id, and resolves the id into the saved settings and a
 * parameter object. TabInfo keeps one tab's control and its navigation history: a current entry, a
 * back list with the newest entry first, and a forward list. The enums name pages, actions,
 * modules, submenu items and where a tab opens. MouseClickFilter raises an event on every
 * left-button-down message it sees.
 */
using Renrenex.Rapid.Module;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using log4net;

namespace Renrenex.Rapid.Base
{
  public partial class FmNewRootWindow : FormWithFormClicked, IFormWithStatusBar, IInitializeClass, IControlByEdition, ISecuredControl, IControlByOptions
  {
    /// <summary>
    /// The three explicit implementations all return the form's own IsDisposed, so each interface
    /// reports the same disposal state.
    /// </summary>
    bool IControlByEdition.IsDisposed { get { return this.IsDisposed; } }
    bool ISecuredControl.IsDisposed { get { return this.IsDisposed; } }
    bool IControlByOptions.IsDisposed { get { return this.IsDisposed; } }

    #region static public form static members

    /// <summary>
    /// Logger named after the declaring type; LoadSavedReportSettings writes its caught exceptions
    /// here before passing them to the standard handler.
    /// </summary>
    private static readonly ILog log = LogManager.GetLogger
      (MethodBase.GetCurrentMethod().DeclaringType);

    #endregion

    #region ReportParameter

    /// <summary>
    /// Built either from a report type (with no saved id) or from a saved-settings id (with the
    /// default report type), so only one of the two identifies the report at first.
    /// </summary>
    public struct ReportParameter
    {
      EnumReports.Enum _ReportType;
      int? _SavedReportSettingsId;
      public EnumReports.Enum ReportType { get { return _ReportType; } set { _ReportType = value; } }
      public int? SavedReportSettingsId { get { return _SavedReportSettingsId; } set { _SavedReportSettingsId = value; } }
      public ReportParameter(EnumReports.Enum _ReportType)
      {
        this._ReportType = _ReportType;
        _SavedReportSettingsId = null;
      }
      /// <summary>
      /// A saved report starts with the first report type; the concrete report type is filled in
      /// later by LoadSavedReportSettings.
      /// </summary>
      public ReportParameter(int? _SavedReportSettingsId)
      {
        this._ReportType = default(EnumReports.Enum);
        this._SavedReportSettingsId = _SavedReportSettingsId;
      }
      /// <summary>
      /// Both outputs start as null; without a saved id they stay null and ReportType is unchanged.
      /// The struct's own ReportType is set here, so calling this on a copy of the struct leaves
      /// the original unchanged.
      /// </summary>
      public void LoadSavedReportSettings(out SavedReportSettings s, out IReportParam rp)
      {
        s = null;
        rp = null;
        if (SavedReportSettingsId != null)
        {
          try
          {
            s = SavedReportSettings.GetSavedReportSettings(SavedReportSettingsId.Value);
            // A missing record is thrown rather than returned, so it goes through the same logging
            // and handling as any other failure below.
            if (s == null)
              throw new OperationException("Saved Report Settings are Invalid"
                , "The saved report settings are invalid");
            EnumDisplay reportDisplay = EnumReports.GetEnumDisplayFromName(s.ReportType);
            if (reportDisplay == null)
              throw new OperationException("Saved Report Settings are Invalid"
                , "The saved report settings are invalid; unknown report type");

            // The display's Value is cast back to the enum; a stored name that maps to no display
            // was already rejected above.
            ReportType = (EnumReports.Enum)reportDisplay.Value;
            rp = ReportParamList.GetReportParam(s);
            rp.UpdateDataAfterLoading();
          }
          catch (Exception e)
          {
            // Any exception, including ones from GetReportParam or UpdateDataAfterLoading, is
            // logged and handled, and both outputs are reset to null. If the failure comes after
            // ReportType was assigned, ReportType keeps the new value while s and rp are null.
            log.Error(e);
            StandardExceptionHandler.PublicInstance.HandleException(e);
            s = null;
            rp = null;
          }
        }
      }
    }

    #endregion

    #region TabBasicInfo class

    /// <summary>
    /// One history entry for a tab, with public mutable fields; historyUIText is what
    /// PushNewCurrent compares to decide whether a new back step is needed.
    /// </summary>
    public class TabBasicInfo
    {
      public Page page;
      public Action action;
      public ShowPanel? show;
      public int? id1, id2;
      public String historyUIText; // this text is to uniquely decide when we should add a new item to the history tabs
      public EnumHelpArticles[] contextArticleIds;
      public object param;

      public TabBasicInfo(Page page, Action action, ShowPanel? show
        , int? id1, int? id2, String historyUIText, EnumHelpArticles[] contextArticleIds, object param)
      {
        this.page = page;
        this.show = show;
        this.action = action;
        this.id1 = id1;
        this.id2 = id2;
        this.historyUIText = historyUIText;
        this.contextArticleIds = contextArticleIds;
        this.param = param;
      }
    }

    #endregion

    #region TabInfo class
    /// <summary>
    /// Disposing a TabInfo disposes its control; the history entries are plain data.
    /// </summary>
    public class TabInfo : IDisposable
    {
      public List<TabBasicInfo> back = new List<TabBasicInfo>();
      public List<TabBasicInfo> forward = new List<TabBasicInfo>();
      public Control control;
      public TabBasicInfo current;

      #region PushNewCurrent
      /// <summary>
      /// Makes a new entry current, moves the old current to the front of back when its text
      /// differs, trims back, and empties forward.
      /// </summary>
      public void PushNewCurrent(Page page, Action action, ShowPanel? show
        , int? id1, int? id2, String historyUIText, EnumHelpArticles[] contextArticleIds, object param)
      {
        TabBasicInfo newCurrent = new TabBasicInfo(page, action, show, id1, id2, historyUIText, contextArticleIds, param);

        // we may have tabs with the same URL but would like to remember them
        // so we will compare ui text
        if (current != null)
        {
          // Example: showing "Order 5" and then "Order 5" again replaces current without adding a
          // back step; showing "Order 6" next pushes the "Order 5" entry to back index 0.
          if (current.historyUIText != newCurrent.historyUIText)
            back.Insert(0, current);
        }

        // The oldest entries sit at the end, so trimming from the end drops them first; with a
        // limit of N, inserting an N+1th entry removes the last one.
        while (back.Count > UIConstants.BackButtonMaxHistory)
          back.RemoveAt(back.Count - 1);

        current = newCurrent;

        // clear the forward arr no matter what happened above
        forward = new List<TabBasicInfo>(); 
      }
      #endregion

      #region Dispose

      public void Dispose()
      {
        if (control != null)
          control.Dispose();
      }

      #endregion
    } 
    #endregion

    #region Page, Action as well as Module
    public enum Page
    {
      G_Overview, 
      G_Dashboard, 
      G_GetStarted,
      S_SO, S_Customer,
      P_PO, P_Vendor,
      I_Product, I_ProductCategories, I_CurrentStock, I_MovementHistory, I_CountSheet, I_WorkOrder,
      R_ReportsList, R_ReportBase, 
      H_KnowledgeBase, H_GetStarted
    }
    public enum Action
    {
        New
      , View
    }
    public enum Module
    {
      General
      , Sales
      , Purchasing
      , Inventory
      , Reports
      , Settings
      , Help
    }
    #endregion

    #region SubMenuItem

    /// <summary>
    /// The hundreds digit groups the items by prefix: G 100s, S 200s, P 300s, I 400s, R 500s, ST
    /// 600s, H 700s, O 800s. SPACER at 1000 lies outside every group.
    /// </summary>
    public enum SubmenuItem
    {
      G_Overview = 100, G_Dashboard = 101, G_GetStarted = 102, G_ImportData = 103, G_ExportData = 104, G_BackupData = 105, G_RestoreData = 106, G_ResetAllData = 107, G_ChangeUser = 108,
      S_NewSQ = 200, S_NewSO = 201, S_SOList = 202,
      S_SOList_RecentOrders = 203, S_SOList_OpenOrders = 204, S_SOList_ShippedInvoicedOrders = 205, S_SOList_PaidOrders = 206,
      S_NewCustomer = 207, S_CustomersList = 208,
      P_NewPO = 300, P_POList = 301,
      P_POList_RecentOrders = 302, P_POList_OpenOrders = 303, P_POList_ReceivedOrders = 304, P_POList_PaidOrders = 305,
      P_NewVendor = 306, P_VendorsList = 307,
      I_NewProduct = 400, I_ProductsList = 401, I_ProductCategories = 402, I_ProductPricing = 403,
      I_CurrentStock = 404, I_MovementHistory = 405, I_AdjustStock = 406, 
      I_CountSheet = 407, I_TransferStock = 408, I_ReorderStock = 409, I_WorkOrder = 410,
      R_ReportsList = 500, R_ReportBase = 501, R_RecentReport1 = 502, R_RecentReport2 = 503, R_RecentReport3 = 504, R_RecentReport4 = 505, R_RecentReport5 = 506,
      ST_GeneralSettings = 600, ST_PrintSettings = 601, ST_PersonalSettings = 602, ST_MultiUser = 603,
      ST_SampleData = 604, ST_UpgradeEdition = 605, ST_DowngradeToFree = 606, ST_AboutinFlow = 607, ST_SingleUser = 608,
      ST_ConnectionSettings = 609,
      H_KnowledgeBase = 700, H_OnlineForum = 701, H_inFlowWebsite = 702, H_GetStarted = 703, H_SampleData = 704, H_ViewArticle = 705,
      O_ChangeConnection = 800, O_GoToWebURL = 801, O_StartupQuestionnaire = 802, O_GoToOnlineForum = 803,
      SPACER = 1000
    }
    #endregion

    #region TabAction
    public enum TabAction
    {
        CurrentTab = 100
      , NewTabUnfocused = 101 
      , NewTabFocused = 102
      , NewTabAtTheEndUnfocused = 103
      , NewTabAtTheEndFocused = 104
      , ChangeToExistingTabWithSameSubmenuItem = 105
    }
    #endregion

    private static bool _ExitingApplication = false;

    /// <summary>
    /// As an IMessageFilter it sees messages before they are dispatched. Returning false lets each
    /// message continue to its control, so clicks are observed, not swallowed.
    /// </summary>
    private class MouseClickFilter : IMessageFilter
    {
      private const int WM_LBUTTONDOWN = 0x0201;

      public delegate void LMouseDownEventHandler();
      public event LMouseDownEventHandler LMouseDown;

      public bool PreFilterMessage(ref Message m)
      {
        int msg = m.Msg;
        if (msg == WM_LBUTTONDOWN)
        {
          // The null check skips raising the event when nothing has subscribed.
          if (LMouseDown != null)
            LMouseDown();
        }
        return false;
      }
    }

    #region BeginProgressBar, EndProgressBar, StartProgressBar, StopProgressBar

    /// <summary>
    /// Delegate types for the end call, which takes a status type and text, and the start call,
    /// which takes text only; instances of them can be passed to Control.Invoke.
    /// </summary>
    private delegate void EndProgressBarCallback(EnumStatusBarStatusType.StatusType type, String statusText);
    private delegate void StartProgressBarCallback(String statusText);

    #endregion

    #region UpdateConnection

    private delegate void UpdateConnectionDelegate();

    #endregion
  }
}
