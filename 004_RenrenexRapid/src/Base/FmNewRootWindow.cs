/*
 * The application's main window. It is created lazily as a single instance and hides itself while
 * loading. It then logs in, either silently or through the login form, and builds its tabs and
 * menus only when a successful-login event arrives. Handlers for connection, session and cache
 * events can be raised off the UI thread. So each one that touches the UI first checks that the
 * form still has a live handle, then re-posts itself with BeginInvoke. Shutdown goes through
 * ExitApplication, which sets a static flag that stops the FormClosing prompt, runs cleanup,
 * optionally applies a pending update, and then ends the message loop or the process.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;
using System.Threading;
using System.Reflection;
using System.Collections.Generic;
using Renrenex.Rapid;
using System.Diagnostics;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Renrenex.Rapid.Base.Properties;
using System.Linq;
using System.Net.Mail;

namespace Renrenex.Rapid.Base
{ 
    public partial class FmNewRootWindow : FormWithFormClicked, IFormWithStatusBar, IInitializeClass, IControlByEdition, ISecuredControl, IControlByOptions
    {
        #region Singleton

        /// <summary>
        /// Stays null until Instance is first read; every static path that touches the window,
        /// including ExitApplication, goes through Instance and so creates the window if none
        /// exists yet.
        /// </summary>
        private static FmNewRootWindow instance = null;

        public static FmNewRootWindow Instance
        {
            get
            {
                // First access constructs the form; every later access returns that same object.
                if (instance == null) {
                    instance = new FmNewRootWindow();
                }
                return instance;
            }
        }

        #endregion

        #region Constants

        /// <summary>
        /// Registry value name under the current-user folder; it is written once, after the first
        /// successful login that finds it empty.
        /// </summary>
        public const string REG_KEY_INSTALLDATE = "InstalledDate";

        private const int MenuItemWidthInactive = 185;
        private const int MenuItemWidthActive = 192;
        private const int MenuBasePanelWidth = 460;
        private const int FixedNonContextArticleHelpItems = 11;

        #endregion

        #region Fields

        /// <summary>
        /// Pending update details; ExitApplication applies them only when it is called with
        /// ableToCancelClose set to true and this value is not null.
        /// </summary>
        private VersionChecker.NewVersionInformation _UpdateSoftwareAfterShutdown;
        /// <summary>
        /// Set after the first login has prepared menus and tabs. Later logins skip that step,
        /// because PrepareTabItem uses Dictionary.Add, which throws on a key it already holds.
        /// </summary>
        private bool IsInitialized;
        private Module? currentActiveMenu;
        private SubmenuItem? currentActiveSubmenu;
        private MouseEventArgs backEvent;
        private MouseEventArgs forwardEvent;
        private bool tabHideMainPanel;

        /// <summary>
        /// Reads and writes lock on the form instance, so a value set on another thread is seen as
        /// a whole reference by the shutdown path.
        /// </summary>
        public VersionChecker.NewVersionInformation UpdateSoftwareAfterShutdown
        {
            get
            {
                lock (this)
                {
                    return _UpdateSoftwareAfterShutdown;
                }
            }
            set
            {
                lock (this)
                {
                    _UpdateSoftwareAfterShutdown = value;
                }
            }
        }

        #endregion

        #region Designer Fields

        private System.ComponentModel.IContainer components;
        private CtrlTabStrip ctrlTabStrip;
        private ToolStripLabel toolStripLabel1;
        private CtrlTabStripButton ctrlTabBttnG;
        private CtrlTabStripButton ctrlTabBttnS;
        private CtrlCustomPanel ctrlTopStrip;
        private ToolStripSplitButton bttnHelp;
        private CtrlCustomPanel ctrlMainPanel;
        private ToolStripMenuItem contToolStripMenuItem;
        private ToolStripMenuItem contextArToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem knowledgeBaseToolStripMenuItem;
        private ToolStripMenuItem onlineSupportForumToolStripMenuItem;
        private ToolStripMenuItem inFlowInventoryWebsiteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem getStartedToolStripMenuItem;
        private ToolStripMenuItem switchToSampleDataToolStripMenuItem;
        private CtrlTabStripButton bttnNewTab;
        private CtrlCustomPanel ctrlMenuBasePanel;
        private CtrlTabStripButton ctrlTabBttnP;
        private CtrlTabStripButton ctrlTabBttnI;
        private CtrlTabStripButton ctrlTabBttnR;
        private OpenFileDialog restoreOpenFileDialog;
        private SaveFileDialog backupSaveFileDialog;
        private ContextMenuStrip connectionStatusContextMenuStrip;
        private ToolStripMenuItem cmRefreshCache;
        private ToolStripMenuItem cmChangeConnection;
        private CtrlCustomPanel ctrlMenuPanelSettings;
        private Label ctrlMenuLabelSettings;
        private PictureBox ctrlMenuIconSettings;
        private CtrlCustomPanel ctrlMenuPanelReports;
        private Label ctrlMenuLabelReports;
        private PictureBox ctrlMenuIconReports;
        private CtrlCustomPanel ctrlMenuPanelInventory;
        private Label ctrlMenuLabelInventory;
        private PictureBox ctrlMenuIconInventory;
        private CtrlCustomPanel ctrlMenuPanelPurchasing;
        private Label ctrlMenuLabelPurchasing;
        private PictureBox ctrlMenuIconPurchasing;
        private CtrlCustomPanel ctrlMenuPanelSales;
        private Label ctrlMenuLabelSales;
        private PictureBox ctrlMenuIconSales;
        private CtrlCustomPanel ctrlMenuPanelGeneral;
        private Label ctrlMenuLabelGeneral;
        private PictureBox ctrlMenuIconGeneral;
        private CtrlTabStripButton ctrlTabBttnST;
        private CtrlTabStripButton ctrlTabBttnH;
        private CtrlCustomPanel ctrlStatusStripPanel;
        private StatusStrip ctrlStatusStrip;
        private ToolStripStatusLabel ctrlStatusLabel;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lblLogin;
        private ToolStripStatusLabel ctrlUserName;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripConnectionStatus;
        private ToolStripButton bttnBack;
        private ToolStripButton bttnForward;
        private ContextMenuStrip bttnBackContextMenuStrip;
        private ContextMenuStrip bttnForwardContextMenuStrip;
        private System.Windows.Forms.Timer bttnBackTimer;
        private System.Windows.Forms.Timer bttnForwardTimer;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripMenuItem1;
        private CtrlStyledToolStripTextBox ctrlHelpSearchTextbox;
        private CtrlMenuBttn bttnMenu;
        private ToolStripButton bttnSearch;
        private TooltipBase visualTipProvider1;
        private ToolStripSeparator toolStripSeparator4;

        #endregion

        #region Menu and Tab State

        /// <summary>
        /// Keyed by Module and filled in PrepareTabItem with each tab button's designer colors,
        /// captured before the button leaves the strip.
        /// </summary>
        private Dictionary<Module, Color> tabBackColor1 = new Dictionary<Module, Color>();
        private Dictionary<Module, Color> tabBackColor2 = new Dictionary<Module, Color>();
        private Dictionary<Module, Color> tabBackColorHot1 = new Dictionary<Module, Color>();
        private Dictionary<Module, Color> tabBackColorHot2 = new Dictionary<Module, Color>();
        private Dictionary<Module, Color> menuItemBackColor1 = new Dictionary<Module, Color>();
        private Dictionary<Module, Color> menuItemBackColor2 = new Dictionary<Module, Color>();
        private Dictionary<Module, Color> submenuItemBackColor = new Dictionary<Module, Color>();
        private Dictionary<Module, CtrlCustomPanel> menuItem = new Dictionary<Module, CtrlCustomPanel>();
        private Dictionary<Module, CtrlCustomPanel> menuItemSubmenuBase = new Dictionary<Module, CtrlCustomPanel>();
        private Dictionary<SubmenuItem, Panel> submenuItem = new Dictionary<SubmenuItem, Panel>();
        private Dictionary<SubmenuItem, Module> submenuItemToMenuItem = new Dictionary<SubmenuItem, Module>();
        private Dictionary<Page, Module> pageToMenuItem = new Dictionary<Page, Module>();

        /// <summary>
        /// Fixed light-gray gradient pair used for menu items that are not active.
        /// </summary>
        private Color MenuItemBackColorInactive1 = Color.FromArgb(209, 209, 209);
        private Color MenuItemBackColorInactive2 = Color.FromArgb(232, 232, 232);
        private Color MenuItemLabelColorInactive = Color.Gray;
        private Color MenuItemLabelColorActive = Color.White;
        private Color SubmenuItemBackColorInactive = Color.White;

        private Dictionary<Module, List<SubmenuItem>> menuBasicItemsList = new Dictionary<Module, List<SubmenuItem>>();
        private Dictionary<Module, List<SubmenuItem>> menuFullItemsList = new Dictionary<Module, List<SubmenuItem>>();
        private Dictionary<Module, bool> menuIsShortList = new Dictionary<Module, bool>();
        /// <summary>
        /// Page controls built ahead of use: the sales order control is built right after login,
        /// and the product control on the first idle pass after that.
        /// </summary>
        private Dictionary<Page, Control> reusableControls = new Dictionary<Page, Control>();

        #endregion

        #region Lifecycle

        public FmNewRootWindow()
        {
            // Layout stays suspended across designer setup and the menu-button tweaks, so they
            // land in one pass; ResumeLayout(false) does not force an immediate relayout.
            base.SuspendLayout();

            InitializeComponent();

            // Turns off automatic scaling, so designer pixel sizes are used as they are.
            AutoScaleMode = AutoScaleMode.None;

            bttnMenu.LineColor = ctrlTabStrip.BorderColor;
            bttnMenu.LineWidth = 1;
            bttnMenu.Line2Width = 1;
            bttnMenu.LineY = 16;
            // Field initializers run before the constructor body, so bttnMenuImage already holds
            // the normal-state resource at this point.
            bttnMenu.Image = this.bttnMenuImage;

            base.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Normal, mouse-over and mouse-click images for the menu button; the four mouse handlers
        /// below swap between them.
        /// </summary>
        private Image bttnMenuImage = Properties.Resources.NewIcon_MenuButton2;
        private Image bttnMenuImageMO = Properties.Resources.NewIcon_MenuButton2_Mouseover;
        private Image bttnMenuImageMC = Properties.Resources.NewIcon_MenuButton2_Mouseclick;

        /// <summary>
        /// Forwards wheel input only when a dashboard is the first child of the main panel; with
        /// any other page showing, the event goes no further than the base handler.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (ctrlMainPanel != null)
            {
                if (ctrlMainPanel.Controls.Count > 0)
                {
                    // The "as" cast yields null for any other control type, and the null check
                    // below then skips forwarding.
                    CtrlDashboard dashboard = ctrlMainPanel.Controls[0] as CtrlDashboard;

                    if (dashboard != null)
                    {
                        dashboard.HandleMouseWheelEvent(e);
                    }
                }
            }
        }

        private void bttnMenu_MouseEnter(object sender, EventArgs e)
        {
            bttnMenu.Image = this.bttnMenuImageMO;
        }

        private void bttnMenu_MouseLeave(object sender, EventArgs e)
        {
            bttnMenu.Image = this.bttnMenuImage;
        }

        private void bttnMenu_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bttnMenu.Image = this.bttnMenuImageMC;
        }

        /// <summary>
        /// Releasing the button always restores the normal image, even while the pointer is still
        /// over it; the hover image comes back on the next MouseEnter.
        /// </summary>
        private void bttnMenu_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bttnMenu.Image = this.bttnMenuImage;
        }

        #region Nested type: MouseClickFilter

        private MouseClickFilter mouseClickFilter = new MouseClickFilter();
        #endregion

        #region Startup and Shutdown

        /// <summary>
        /// Registers this form with the security, edition and option managers before any login, so
        /// they can later change its controls according to rights, edition and settings.
        /// </summary>
        public void InitAtStartupBeforeLogin()
        {
            SecurityManager.Instance.RegisterSecuredControls(this);
            EditionControlsManager.Instance.RegisterEditionControls(this);
            OptionControlsManager.Instance.RegisterOptionControls(this);
        }

        /// <summary>
        /// Empties the per-user column settings held in ColumnSettingsCache once a login has
        /// completed.
        /// </summary>
        public void InitAfterLogin()
        {
            ColumnSettingsCache.Instance.ClearUserCache();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.SuspendLayout();

            base.OnLoad(e);
            // The window stays hidden through login; CurrentSession_LoggedInSuccesfully calls Show
            // when initialization is done.
            Hide();

            SetDefaultControlStyles();
            // Handlers are attached before DoOrBypassLogin, so a LoggedInSuccesfully raised during
            // that login reaches this form.
            ConnectionMonitor.Instance.DatabaseSessionChanged += Instance_DatabaseSessionChanged;
            CurrentSession.Instance.IsReadOnlyChangedEvent += Instance_IsReadOnlyChangedEvent;
            ConnectionMonitor.Instance.DatabaseConnectionChanged += Instance_DatabaseConnectionChanged;
            CacheManager.Instance.CacheIsUpdatingChanged.AddHandler(Instance_CacheIsUpdatingChanged);
            CurrentSession.LoggedInSuccesfully += CurrentSession_LoggedInSuccesfully;

            UpdateConnectionStatusBar();

            FormsManager.Instance.RegisterForm(this);

            DoOrBypassLogin();

            // The update check runs only when it is configured and no recent check is recorded. A
            // silent patch result ends the application at once.
            if (Constants.CheckForUpdateOnStartup)
            {
                if (!VersionChecker.RecentlyCheckedForPatch())
                {
                    if (Program.CheckForUpdates() == VersionChecker.SoftwareUpdateType.SilentPatch)
                    {
                        // Passing false skips the after-shutdown update step in ExitApplication.
                        ExitApplication(false);
                    }
                }
            }

            base.ResumeLayout(false);
        }


        /// <summary>
        /// Chooses a message by edition. Free edition gets one text for multi-user mode and another
        /// otherwise, with a reactivation line added first for a free license with an old
        /// activation. Every other edition gets the user-limit text. Choosing Proceed starts the
        /// upgrade.
        /// </summary>
        private void PopupReadOnlyExplanation()
        {
            // Popup a read-only reminder
            if (CurrentSession.Instance.IsReadOnly)
            {
                string sMessage;
                if (CurrentSession.EditionCurrent == EnumEdition.Enums.Free)
                {
                    if (CurrentSession.IsMultiUserMode)
                    {
                        sMessage = "The Free Edition of inFlow Inventory only allows read-only access when in multi-user mode.";
                    }
                    else
                    {
                        sMessage = "The Free Edition of inFlow Inventory only allows read-only access when there are more than 100 combined products and customers or in multi-user mode.";
                    }

                    if (CurrentSession.EditionLicensed == EnumEdition.Enums.Free && ActivationManager.Instance.HasV1Activation())
                    {
                        sMessage = "You will need to reactivate your copy of inFlow for version 2.\n" + sMessage;
                    }
                }
                else
                {
                    sMessage = "Only 5 users of the Regular Edition are allowed the same time.";
                }

                if (DlgPopupDialogWithLink.ShowDialog(
                    this,
                    PopupDialogType.Question,
                    "&Upgrade Now",
                    "&Later",
                    "",
                    sMessage,
                    false,
                    "Tell me more about the different editions (online)",
                    delegate(Object sender, EventArgs e)
                    {
                        // A failure to launch the purchase link is swallowed, so the dialog stays
                        // usable.
                        try
                        {
                            Process.Start(UIConstants.WebsitePurchaseURL);
                        }
                        catch (Exception)
                        {
                        }
                    })
                == PopupDialogResult.Proceed)


                {
                    ActionUpgradeToStandardEdition();
                }
            }
        }


        private void Instance_IsReadOnlyChangedEvent(object sender, EventArgs e)
        {
            // BeginInvoke needs a window handle, so a disposed form or one without a handle drops
            // the event before the thread check.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                // Re-posts this same handler onto the UI thread with the original arguments and
                // returns; the posted call then passes the thread check.
                this.BeginInvoke(new EventHandler(Instance_IsReadOnlyChangedEvent), new object[] { sender, e });
                return;
            }
            
            SecurityManager.Instance.RefreshAllUIFromSecurityRights();
            PopupReadOnlyExplanation();
        }


        private void Instance_DatabaseSessionChanged(Guid newDatabaseSession)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ConnectionMonitor.DatabaseSessionChangedHandler(Instance_DatabaseSessionChanged), newDatabaseSession);
                return;
            }
            
            // Backup and restore can ask for a number of session changes to be ignored, and each
            // ignored event lowers the count by one. For example, a count of 2 swallows two
            // events, and the third shows the notice and closes the application.
            if (BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged > 0)
            {
                BackupRestoreHelper.TimesToIgnoreDatabaseSessionChanged--;
                return;
            }

            DlgPopupDialog.ShowDialog(this, PopupDialogType.Info, "The inFlow database was updated by another user. inFlow will now close.");
            ExitApplication(false);
        }


        public static bool ExitingApplication
        {
            // Once true, FormClosing stops prompting tabs to save and lets the close go ahead.
            get { return _ExitingApplication; }
            set { _ExitingApplication = value; }
        }

        private void FmNewRootWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by the user commits pending bindings, then asks every tab to save.
            // If they all agree, the close goes on through ExitApplication(true); otherwise it is
            // cancelled.
            if (ExitingApplication == false)
            {
                BaseCtrlForm.EndEditToDatabinding(this);

                if (PromptAllTabsToSave() == true)
                {
                    ExitApplication(true);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }


        public static void ExitApplication(bool ableToCancelClose)
        {
            // The flag is set first, so the FormClosing raised while Application.Exit closes forms
            // does not prompt again.
            ExitingApplication = true;
            FmNewRootWindow.Instance.Hide();

            try
            {
                // Cleanup errors are ignored so that shutdown always continues.
                CleanupBeforeClose();
            }
            catch
            {
            }

            // The pending update is applied only on a cancellable exit, meaning the user-closed
            // path, and only when update details were stored.
            if (ableToCancelClose && Instance.UpdateSoftwareAfterShutdown != null)
            {
                try
                {
                    Program.DoSoftwareUpdate(Instance.UpdateSoftwareAfterShutdown);
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                }
            }

            // Without a running message loop there is nothing for Application.Exit to end, so the
            // process exits directly.
            if (Application.MessageLoop)
            {

                // Up to five attempts. The first call that does not throw returns at once; if all
                // five throw, Environment.Exit ends the process.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        // WinForms app
                        System.Windows.Forms.Application.Exit();
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                        continue;
                    }
                    return;
                }


                Environment.Exit(0);
            }
            else
            {
                // Console app
                Environment.Exit(0);
            }
        }


        /// <summary>
        /// Both this handler and the connection handler below only refresh the status bar;
        /// UpdateConnectionStatusBar does its own thread marshalling.
        /// </summary>
        private void Instance_CacheIsUpdatingChanged(object sender, CacheManager.CacheIsUpdatingChangedEventArgs isUpdating)
        {
            UpdateConnectionStatusBar();
        }

        private void Instance_DatabaseConnectionChanged(bool isConnected)
        {
            UpdateConnectionStatusBar();
        }

        #endregion

        #region Connection Handling

        private void toolStripConnectionStatus_Click(object sender, EventArgs e)
        {
            // A left click on the status item opens the connection menu at the current cursor
            // position.
            connectionStatusContextMenuStrip.Show(Cursor.Position);
        }


        private void toolStripConnectionStatus_MouseDown(object sender, MouseEventArgs e)
        {
            // A right button press opens the same menu as a click does.
            if (e.Button == MouseButtons.Right && e.Clicks > 0)
            {
                connectionStatusContextMenuStrip.Show(Cursor.Position);
            }
        }

        private void cmRefreshCache_Click(object sender, EventArgs e)
        {
            ActionRefreshCache();
        }

        private void refreshLocalDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionRefreshCache();
        }


        /// <summary>
        /// Static because it uses no form state, only the cache manager.
        /// </summary>
        private static void ActionRefreshCache()
        {
            CacheManager.Instance.ManualRefreshCache();
        }


        private void cmChangeConnection_Click(object sender, EventArgs e)
        {
            ActionConnectionSettings();
        }

        
        
        
        /// <summary>
        /// Shows a status only in multi-user mode, checked in this order: red "Disconnected" when
        /// the monitor is not listening, then yellow "Updating data..." while the cache updates,
        /// then green connected with local or remote wording. For example, a listening local
        /// connection with a cache update running shows yellow. Single-user mode clears the text
        /// and image and hides the separator label.
        /// </summary>
        private void UpdateConnectionStatusBar()
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                // Re-posts itself onto the UI thread and returns; the posted call repeats the
                // checks.
                this.BeginInvoke(new UpdateConnectionDelegate(UpdateConnectionStatusBar));
                return;
            }

            if (CurrentSession.IsMultiUserMode)
            {
                bool bIsConnected = ConnectionMonitor.Instance.IsListening;
                bool bIsCacheUpdating = CacheManager.Instance.IsUpdating;

                if (bIsConnected == false)
                {
                    toolStripConnectionStatus.Text = LanguageHelper.GetResource("Disconnected");
                    toolStripConnectionStatus.Image = Properties.Resources.NewIcon_Dot_Red;
                }
                else if (bIsCacheUpdating == true)
                {
                    toolStripConnectionStatus.Text = LanguageHelper.GetResource("Updating data...");
                    toolStripConnectionStatus.Image = Properties.Resources.NewIcon_Dot_Yellow;
                }
                else
                {
                    if (ConnectionTarget.Instance.IsKnownLocalConnection == true)
                    {
                        toolStripConnectionStatus.Text = LanguageHelper.GetResource("Connected (Locally)");
                    }
                    else
                    {
                        toolStripConnectionStatus.Text = LanguageHelper.GetResource("Connected (Remotely)");
                    }
                    toolStripConnectionStatus.Image = Properties.Resources.NewIcon_Dot_Green;
                }
            }
            else
            {
                toolStripConnectionStatus.Text = "";
                toolStripConnectionStatus.Image = null;
                toolStripStatusLabel2.Visible = false;
            }
        }

        #endregion

        #region Database Login

        /// <summary>
        /// After a silent login, all further setup happens in the successful-login handler;
        /// otherwise the login form is shown.
        /// </summary>
        private void DoOrBypassLogin()
        {
            if (CanLoginWithoutForm())
            {
            }
            else
            {
                DoLoginWithForm();
            }
        }


        private void DoLoginWithForm()
        {
            log.Info("Doing login at login screen.");
            // The using block disposes the form once Show returns.
            using (ILoginForm form = new FmLogin())
            {
                form.Show();
            }
            // A login disposes the form inside its ShowDialog, and Mono gives this window back its
            // Enabled only when a modal form is closed.
            Enabled = true;
        }

        /// <summary>
        /// A required-login preference always sends the user to the form. Otherwise it tries
        /// credentials stored for this user and machine, then a sole password-less user, and any
        /// exception along the way falls back to the form.
        /// </summary>
        private bool CanLoginWithoutForm()
        {
            if (CompanyPreferences.Instance.RequireLogin)
            {
                return false;
            }

            var username = "";
            var password = "";
            try
            {
                // if a login has ever occured on this user and machine
                if (RegistryHelper.GetLastLoggedInUserAndPassword(out username, out password))
                {
                    if (CurrentSession.Login(username, password, false))
                    {
                        return true;
                    }
                }

                // try to login as a user that has no password
                return SingleUserEmptyPasswordLogin();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        private bool SingleUserEmptyPasswordLogin()
        {
            UserCacheObject user = GetSingleActiveUser();
            if (user == null)
            {
                return false;
            }

            // Logs in with an empty password, so it succeeds only for a user whose password is
            // empty.
            return CurrentSession.Login(user.Name, "", false);
        }



        /// <summary>
        /// Single throws when there is no match or more than one, and the catch turns both cases
        /// into null. So two active non-admin users give null and the login form. The built-in
        /// admin is never counted.
        /// </summary>
        private UserCacheObject GetSingleActiveUser()
        {
            try
            {
                return
                    UserCacheListManager.Instance.Cache.Single(
                        user => user.IsActive && (user.UserId != Constants.BuiltInAdminUserId));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True exactly when GetSingleActiveUser finds one active user other than the built-in
        /// admin.
        /// </summary>
        private bool HasOneActiveUser()
        {
            return GetSingleActiveUser() != null;
        }


        /// <summary>
        /// Runs after each authenticated login. Library and client initializers run every time,
        /// while menus and tabs are prepared only once. It then opens startup tabs, updates the
        /// status bar and language, prefetches controls, shows the window and records the install
        /// date.
        /// </summary>
        private void CurrentSession_LoggedInSuccesfully()
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.OK;
            System.Security.Principal.IPrincipal loggedInUser = CurrentSession.AppPrincipal;
            if (loggedInUser.Identity.IsAuthenticated)
            {
                log.Info("Finished login for user " + loggedInUser.Identity.Name + ".  Initializing program ...");
                // invoke each of the initializers registered.
                LibraryInitializer.Instance.RunInitializeAfterLogin();
                WinClientInitializer.Instance.RunInitializeAfterLogin();

                // The guard stops a second login from re-adding dictionary keys and attaching the
                // tab-strip handlers twice.
                if (!this.IsInitialized)
                {
                    //hook up button click events, and then delegate calls via tag contents
                    PrepareMenuItems();
                    PrepareTabs();

                   this.IsInitialized = true;
                }

                this.RefreshRecentReports(null, EventArgs.Empty);

                // Open startup items

                APIDoAction(SubmenuItem.G_Overview, TabAction.NewTabAtTheEndFocused);  // always open home. This will also setup the other tabs because it's an index change

                // Removes the item at index 3 until six remain, so the first three and last three
                // survive; for example, nine items lose three from position 3.
                while (ctrlTabStrip.Items.Count > 6)
                {
                    ctrlTabStrip.Items.RemoveAt(3);
                }

                // The questionnaire opens only if it has not been shown and the session can write.
                // Otherwise the dashboard opens for users allowed to view reports, and other users
                // get only the overview.
                if (!CompanyPreferences.Instance.HasShownStartupQuestionnaire && !CurrentSession.Instance.IsReadOnly)
                {
                    APIDoAction(SubmenuItem.G_GetStarted, TabAction.NewTabAtTheEndUnfocused);                // if not read-only, first show the questionnaire
                }
                else if (CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.RPT_Reports_View))
                {
                    APIDoAction(SubmenuItem.G_Dashboard, TabAction.NewTabAtTheEndUnfocused);                // then show the dashboard
                }

                // Update user tag in status bar     
                ctrlUserName.Text = CurrentSession.LoggedInUserName;

                // Update visibility of login info in status bar     
                int nUserCount = 0;
                // Counts every active cached user; unlike GetSingleActiveUser, this count does not
                // exclude the built-in admin.
                foreach (UserCacheObject obj in UserCacheListManager.Instance.Cache)
                {
                    if (obj.IsActive)
                    {
                        nUserCount++;
                    }
                }

                // With two or fewer active users, for example the admin plus one other, the login
                // name and its labels are hidden.
                if (nUserCount <= 2)
                {
                    lblLogin.Visible = false;
                    ctrlUserName.Visible = false;
                    toolStripStatusLabel2.Visible = false;
                }
                else
                {
                    lblLogin.Visible = true;
                    ctrlUserName.Visible = true;
                    toolStripStatusLabel2.Visible = true;
                }


                // Updates controls for logged in user language
                UILanguage.RegisterAndUpdateAll(this);


                UpdateEditionText();

                // Prefetch controls

                reusableControls[Page.S_SO] = new CtrlSalesOrder();

                // The handler builds the product control on the first idle pass and then detaches
                // itself, so it runs once per subscription.
                System.Windows.Forms.Application.Idle += Application_Idle; // prefetch cache. this is becuase it is slow to draw the product when it is activated on load

                // Shows the window that OnLoad hid, now that initialization is done.
                Show();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                // Popup read-only reminder
                PopupReadOnlyExplanation();

                // Record installed date

                string regInstalledDate = (string)BasicRegistryHelper.RegistryCurrentUserFolder.GetValue(REG_KEY_INSTALLDATE);

                // Writes only when the value is missing, so the date from the first login is kept.
                if (String.IsNullOrEmpty(regInstalledDate))
                {
                    RegistryHelper.WriteCurrentDateToRegistry(REG_KEY_INSTALLDATE);
                }

                log.Info("Finished initializing program after login.  Program ready.");
            }
            else if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            else
            {
                ApplicationFlowException.ThrowNewApplicationFlowException("User should be already authenticated.");
            }
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            reusableControls[Page.I_Product] = new CtrlProduct();

            Application.Idle -= this.Application_Idle;
        }

        /// <summary>
        /// Captures the colors of each module tab and takes the tab buttons off the strip, then
        /// attaches the strip's selection, removal and resize handlers. The IsInitialized guard
        /// means all of this runs once.
        /// </summary>
        private void PrepareTabs()
        {
            PrepareTabItem(Module.General, ctrlTabBttnG);
            PrepareTabItem(Module.Sales, ctrlTabBttnS);
            PrepareTabItem(Module.Purchasing, ctrlTabBttnP);
            PrepareTabItem(Module.Inventory, ctrlTabBttnI);
            PrepareTabItem(Module.Reports, ctrlTabBttnR);
            PrepareTabItem(Module.Settings, ctrlTabBttnST);
            PrepareTabItem(Module.Help, ctrlTabBttnH);

            ctrlTabStrip.SelectedTabChanged += new EventHandler<SelectedTabChangedEventArgs>(ctrlTabStrip_SelectedTabChanged);
            ctrlTabStrip.ItemBeforeRemove += new EventHandler<ItemBeforeRemoveEventArgs>(ctrlTabStrip_ItemBeforeRemove);
            ctrlTabStrip.ItemRemoved += new ToolStripItemEventHandler(ctrlTabStrip_ItemRemoved);
            ctrlTabStrip.SizeChanged += new EventHandler(ctrlTabStrip_SizeChanged);
        }

        /// <summary>
        /// Dictionary.Add throws on a module that is already present, so each module can be
        /// prepared only once; the button leaves the strip after its colors are stored.
        /// </summary>
        private void PrepareTabItem(Module m, CtrlTabStripButton tab)
        {
            tabBackColor1.Add(m, tab.BackColor);
            tabBackColor2.Add(m, tab.BackColor2);
            tabBackColorHot1.Add(m, tab.BackColorHot);
            tabBackColorHot2.Add(m, tab.BackColor2Hot);

            ctrlTabStrip.Items.Remove(tab);
        }

        /// <summary>
        /// Double buffering, user painting and painting everything in WM_PAINT reduce flicker on
        /// redraw; UpdateStyles applies the new styles to the existing window.
        /// </summary>
        private void SetDefaultControlStyles()
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserMouse, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, false);

            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ContainerControl, true);

            this.UpdateStyles();
        }

        #endregion

    }
}
