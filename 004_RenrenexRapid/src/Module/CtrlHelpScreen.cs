/*
 * Shows help content in one of two modes: online, where the web browser displays knowledge base
 * pages, or offline, where either a search listing or a local .htm article is shown in the same
 * panel. Callers get an instance from GetNewInstance and steer it through ChangeScreenToParam,
 * which dispatches to article, search or URL views according to the param and the saved
 * preference. Browser events drive the loading icon and push tab history entries built from
 * GetCurrentScreenParam. Mode changes go through SwitchOnlineOffline, which remembers the last URL
 * of the mode being left and can persist the choice as a personal preference.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    public partial class CtrlHelpScreen : BaseUserControl
    {
        #region Instance and misc variables

        /// <summary>
        /// Cached preference object; SwitchOnlineOffline replaces it with the saved copy and also
        /// republishes it as the shared instance, so later reads of UseOnlineHelp here see the new
        /// value.
        /// </summary>
        private PersonalPreferences _PersonalPreferences;
        /// <summary>
        /// Created in code rather than in the designer; it shares Panel1 with the browser, and the
        /// two are shown alternately by toggling Visible.
        /// </summary>
        private CtrlHelpListing ctrlHelpListing;
        #endregion

        #region New

        /// <summary>
        /// Current mode; starts true and is reassigned only at the end of SwitchOnlineOffline,
        /// which compares it with the requested mode to decide whether URLs must be swapped.
        /// </summary>
        private bool viewingOnline = true;
        /// <summary>
        /// When true, FinishLoadingUri does not push a history entry; set through
        /// ViewMainHelpPage(bool) and cleared by the other entry points.
        /// </summary>
        private bool preInitializing;

        /// <summary>
        /// Private so instances come from GetNewInstance; layout stays suspended while the listing
        /// is added on top of the designer controls and browser events are wired.
        /// </summary>
        private CtrlHelpScreen()
        {
            SuspendLayout();

            InitializeComponent();
            _PersonalPreferences = PersonalPreferences.Instance;

            this.ctrlHelpListing = new CtrlHelpListing(this);
            this.ctrlHelpListing.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(ctrlHelpListing);

            // Navigating shows the loading icon, and the three other events all route to
            // FinishLoadingUri, so the icon is hidden whichever of them fires.
            ctrlBrowser.Navigating += new WebBrowserNavigatingEventHandler(ctrlBrowser_Navigating);
            ctrlBrowser.Navigated += new WebBrowserNavigatedEventHandler(ctrlBrowser_Navigated);
            ctrlBrowser.NewWindow += new System.ComponentModel.CancelEventHandler(ctrlBrowser_NewWindow);
            ctrlBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(ctrlBrowser_DocumentCompleted);


            ResumeLayout(false);
        }

        public static CtrlHelpScreen GetNewInstance()
        {
            CtrlHelpScreen newForm = new CtrlHelpScreen();

            return newForm;
        }
        #endregion
        #region Browser control and status

        /// <summary>
        /// Hides the loading icon and records the page in the current tab's history; a page with a
        /// blank title is pushed as "Help Article".
        /// </summary>
        private void FinishLoadingUri()
        {
            ctrlLoadingIcon.Visible = false;

            FmNewRootWindow.TabInfo tabInfo = FmNewRootWindow.Instance.GetCurrentTabInfo();
            string txt = ctrlBrowser.DocumentTitle;
            if (string.IsNullOrEmpty(txt))
            {
                txt = "Help Article";
            }

            // History is skipped when there is no tab, when the raw title already equals the tab's
            // current entry text (so repeated events for one page push once), or while
            // pre-initializing.
            if (tabInfo != null && ctrlBrowser.DocumentTitle != tabInfo.current.historyUIText && !preInitializing)
            {
                
                // The entry carries GetCurrentScreenParam's snapshot of the browser URL and online
                // flag.
                FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.H_KnowledgeBase, FmNewRootWindow.Action.View,
                    null,null,null,
                    txt, new EnumHelpArticles[] { EnumHelpArticles.KnowledgeBaseURLs }, GetCurrentScreenParam());
            }
        }

        private void StartLoadingUri()
        {
            ctrlLoadingIcon.Visible = true;
        }

        void ctrlBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            FinishLoadingUri();
        }

        void ctrlBrowser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FinishLoadingUri();
        }

        void ctrlBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            FinishLoadingUri();
        }

        /// <summary>
        /// Script links and addresses ending in one of the three listed suffixes do not show the
        /// loading icon; every other navigation does.
        /// </summary>
        void ctrlBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string uri = e.Url.ToString();
            if (!uri.StartsWith("javascript:")
                && !uri.EndsWith("#comment")
                && !uri.EndsWith("__fav")
                && !uri.EndsWith("__topdf"))
            {
                StartLoadingUri();
            }
        }
        #endregion
        #region VMA Substructure
        private void DisposeCleanup()
        {
        }

        /// <summary>
        /// The listing is first filled by an empty search, then the saved preference picks the
        /// starting mode; saveToDB is false because the preference already holds this value.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SuspendLayout();

            base.OnLoad(e);

            this.ctrlHelpListing.DoSearch("");

            this.SwitchOnlineOffline(_PersonalPreferences.UseOnlineHelp, false);

            ResumeLayout(false);
        }


        #endregion
        #region Specific Changes
        /// <summary>
        /// Describes what the screen should show; ChangeScreenToParam checks ArticleId first, then
        /// SearchParam, then Uri with IsOnline, so a param built with an id ignores Uri.
        /// </summary>
        public class CtrlHelpScreenParam
        {
            private string _Uri = "";
            public string Uri
            {
                get { return _Uri; }
                set { _Uri = value; }
            }

            private bool _IsOnline = true;
            public bool IsOnline
            {
                get { return _IsOnline; }
                set { _IsOnline = value; }
            }

            public int? ArticleId { get; set; }

            public string SearchParam { get; set; }

            public CtrlHelpScreenParam(string uri, bool isOnline)
            {
                this._Uri = uri;
                this._IsOnline = isOnline;
            }

            /// <summary>
            /// Leaves Uri empty and IsOnline true; the id wins in ChangeScreenToParam regardless.
            /// </summary>
            public CtrlHelpScreenParam(int articleId)
            {
                this.ArticleId = articleId;
            }

            public CtrlHelpScreenParam(string searchParam)
            {
                this.SearchParam = searchParam;
            }
        }

        /// <summary>
        /// Clears preInitializing so the resulting page is recorded in history. A null param shows
        /// the main help page. The Uri branch uses the param's own IsOnline, whereas the article
        /// and search branches follow the saved preference.
        /// </summary>
        public void ChangeScreenToParam(CtrlHelpScreenParam param)
        {
            preInitializing = false;
            if (param == null)
            {
                ViewMainHelpPage();
                return;
            }
            if (param.ArticleId != null && param.ArticleId.HasValue)
            {
                ViewArticle(param.ArticleId.Value);
                return;
            }
            if (!string.IsNullOrEmpty(param.SearchParam))
            {
                DoSearch(param.SearchParam);
                return;
            }
            if (param.IsOnline)
            {
                ViewOnlineURL(param.Uri);
            }
            else
            {
                ViewOfflineURL(param.Uri);
            }
        }

        public CtrlHelpScreenParam GetCurrentScreenParam()
        {
            // Before any navigation the browser Url is null, and the online knowledge base root is
            // substituted.
            return new CtrlHelpScreenParam(ctrlBrowser.Url == null ? UIConstants.OnlineKnowledgeBaseURL : ctrlBrowser.Url.ToString(), viewingOnline);
        }

        private void ViewMainHelpPage()
        {
            ViewMainHelpPage(false);
        }

        /// <summary>
        /// The parameter shadows the field and is copied into it before navigating, so the load
        /// events that follow read it.
        /// </summary>
        private void ViewMainHelpPage(bool preInitializing)
        {
            this.preInitializing = preInitializing;
            if (_PersonalPreferences.UseOnlineHelp)
            {
                ViewOnlineURL(UIConstants.OnlineKnowledgeBaseURL);
                return;
            }

            // Offline mode has no main page; an empty search shows the full listing instead.
            DoSearchOffline("");
        }

        private void ViewArticle(int articleId)
        {
            preInitializing = false;
            if (_PersonalPreferences.UseOnlineHelp)
            {
                ViewOnlineArticle(articleId);
            }
            else
            {
                ViewOfflineArticle(articleId);
            }
        }

        private void DoSearch(string searchString)
        {
            preInitializing = false;
            if (_PersonalPreferences.UseOnlineHelp)
            {
                DoSearchOnline(searchString);
            }
            else
            {
                DoSearchOffline(searchString);
            }
        }

        private void DoSearchOnline(string searchString)
        {
            // Only spaces are escaped; for example "stock count" becomes the root plus
            // "search/stock%20count", and other reserved characters pass to the Uri constructor
            // unchanged.
            searchString = searchString.Replace(" ", "%20");
            ViewOnlineURL(UIConstants.OnlineKnowledgeBaseURL + "search/" + searchString);
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenter, UsageTracker.Action.Search, "Online");
        }

        private static string ToOnlineURL(int articleId)
        {
            return "http://www.helpcenter.example/inFlowHelp/questions/49/";
        }

        /// <summary>
        /// Local articles are numbered files under the install directory; for example article 12
        /// maps to InstalledDirectory + "Help/12.htm".
        /// </summary>
        private static string ToOfflineURL(int articleId)
        {
            return InFlowConstants.InstalledDirectory + "Help/" + articleId + ".htm";
        }

        private void ViewOnlineArticle(int articleId)
        {
            ViewOnlineURL(ToOnlineURL(articleId));
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenter, UsageTracker.Action.View, "Online");
        }

        /// <summary>
        /// Switching first lets SwitchOnlineOffline store the offline URL before it is overwritten;
        /// the switch loads the remembered online page, which the assignment below then replaces
        /// with url.
        /// </summary>
        private void ViewOnlineURL(string url)
        {
            Cursor.Current = Cursors.WaitCursor;
            SuspendLayout();

            if (!viewingOnline)
            {
                SwitchOnlineOffline(true, true);
            }
            ctrlBrowser.Url = new Uri(url);

            ctrlBrowser.Visible = true;
            ctrlHelpListing.Visible = false;

            ResumeLayout(false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches to offline if needed, then filters the listing by the search text and hides the
        /// browser.
        /// </summary>
        private void DoSearchOffline(string searchString)
        {
            Cursor.Current = Cursors.WaitCursor;
            SuspendLayout();

            if (viewingOnline)
            {
                SwitchOnlineOffline(false, true);
            }
            this.ctrlHelpListing.DoSearch(searchString);
            ctrlBrowser.Visible = false;
            ctrlHelpListing.Visible = true;
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenter, UsageTracker.Action.Search, "Offline");

            ResumeLayout(false);
            Cursor.Current = Cursors.Default;
        }

        private void ViewOfflineArticle(int articleId)
        {
            ViewOfflineURL(ToOfflineURL(articleId));
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenter, UsageTracker.Action.View, "Offline");
        }

        private string latestOnlineUrl = "";
        private string latestOfflineUrl = "";

        /// <summary>
        /// An empty url means the listing is shown and the browser keeps its previous Url; either
        /// way url is stored as latestOfflineUrl. When leaving online mode, the switch may load the
        /// previous offline page before url replaces it.
        /// </summary>
        private void ViewOfflineURL(string url)
        {
            Cursor.Current = Cursors.WaitCursor;
            SuspendLayout();

            if (viewingOnline)
            {
                // The online address is captured before it is replaced by the offline page.
                latestOnlineUrl = ctrlBrowser.Url == null ? "" : ctrlBrowser.Url.ToString();
                SwitchOnlineOffline(false, true);
            }
            if (!string.IsNullOrEmpty(url))
            {
                ctrlBrowser.Url = new Uri(url);
            }
            this.latestOfflineUrl = url;
            if (string.IsNullOrEmpty(url))
            {
                ctrlBrowser.Visible = false;
                ctrlHelpListing.Visible = true;
            }
            else
            {
                ctrlBrowser.Visible = true;
                ctrlHelpListing.Visible = false;
            }


            ResumeLayout(false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Whether offline mode was showing a page (true) or the listing (false) when the user last
        /// went online, so returning offline restores the same view.
        /// </summary>
        private bool latestOfflineUsesBrowser = false;

        public bool ViewingOnline
        {
            get { return viewingOnline; }
        }

        /// <summary>
        /// Saves only when asked and when the preference differs: the clone is saved as new or as
        /// an update according to IsNew, and the result becomes both the cached and the shared
        /// instance.
        /// </summary>
        private void SwitchOnlineOffline(bool useOnline, bool saveToDB)
        {
            if (saveToDB && _PersonalPreferences.UseOnlineHelp != useOnline)
            {
                _PersonalPreferences.UseOnlineHelp = useOnline;
                try
                {
                    PersonalPreferences newPersonalPref = _PersonalPreferences.Clone();
                    if (_PersonalPreferences.IsNew)
                    {
                        _PersonalPreferences = newPersonalPref.Save();
                    }
                    else
                    {
                        _PersonalPreferences = newPersonalPref.Save(true);
                    }

                    PersonalPreferences.Instance = _PersonalPreferences;
                }
                catch (Exception)
                {
                }
            }

            ctrlLoadingIcon.Visible = false;
            // Offline to online: the current browser URL is kept as the offline page (the online
            // root if none), the last online page or the root is loaded, and the external-browser
            // link is shown.
            if (!viewingOnline && useOnline)//then rq viewing offline
            {
                latestOfflineUrl = ctrlBrowser.Url == null || ctrlBrowser.Url.ToString() == "" ? 
                    UIConstants.OnlineKnowledgeBaseURL : ctrlBrowser.Url.ToString();

                latestOfflineUsesBrowser = ctrlBrowser.Visible;

                ctrlBrowser.Url = new Uri(latestOnlineUrl==null || latestOnlineUrl=="" ?
                    UIConstants.OnlineKnowledgeBaseURL: latestOnlineUrl);

                ctrlBrowser.Visible = true;
                ctrlHelpListing.Visible = false;
                ctrlOpenBrowser.Visible = true;
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenter, UsageTracker.Action.Other, "Switch to Online");
            }
            else if (viewingOnline && !useOnline)//then rq viewing online
            {
                // Online to offline: the current URL is kept as the online page, and the offline
                // view returns to its last page or to the listing according to
                // latestOfflineUsesBrowser.
                latestOnlineUrl = ctrlBrowser.Url == null || ctrlBrowser.Url.ToString() == "" ? 
                    UIConstants.OnlineKnowledgeBaseURL : ctrlBrowser.Url.ToString();

                if (latestOfflineUsesBrowser)
                {
                    ctrlBrowser.Url = new Uri(latestOfflineUrl);
                }

                ctrlBrowser.Visible = latestOfflineUsesBrowser;
                ctrlHelpListing.Visible = !latestOfflineUsesBrowser;

                ctrlOpenBrowser.Visible = false;

                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_HelpCenter, UsageTracker.Action.Other, "Switch to Offline");
            }
            else//same, just redo visible strings
            {
                // No mode change, as on first load: only visibility follows the requested mode.
                ctrlBrowser.Visible = useOnline;
                ctrlHelpListing.Visible = !useOnline;
                ctrlOpenBrowser.Visible = useOnline;
            }

            if (useOnline)
            {
                ctrlBottomLink.Text = "Viewing online materials.  Click this link to view offline materials.";
            }
            else
            {
                ctrlBottomLink.Text = "Viewing offline materials.  Click this link to view online materials.";
            }
            // Assigned last so the branches above compare against the mode being left.
            viewingOnline = useOnline;
        }

        private void ctrlBottomLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Toggles from the saved preference and persists the new choice; after any switch with
            // saveToDB true, the preference and viewingOnline agree.
            SwitchOnlineOffline(!_PersonalPreferences.UseOnlineHelp, true);
        }

        /// <summary>
        /// Opens the current page outside the control after rewriting one path segment of the
        /// address; Process.Start passes the URL to the system's default handler.
        /// </summary>
        private void ctrlOpenBrowser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = ctrlBrowser.Url.ToString();
            url = url.Replace("/inFlowHelp/", "/KnowledgeBase/");
            try
            {
                Process.Start(url);
            }
            catch (Exception)
            {
            }
        }

        private void ctrlBrowser_Resize(object sender, EventArgs e)
        {
            // Keeps the 16×16 icon centred in its parent panel; a 1014×606 panel gives (507 − 8,
            // 303 − 8) = (499, 295), the designer's starting location.
            Size s = ctrlLoadingIcon.Parent.Size;
            ctrlLoadingIcon.Location = new Point((s.Width / 2) - ctrlLoadingIcon.Width / 2, (s.Height / 2) - ctrlLoadingIcon.Height / 2);
        }
        #endregion
    }
}
