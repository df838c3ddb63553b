/*
 * Builds a dashboard with a graph, a to-do list and a top list, each restored from the user's
 * saved settings when the control loads. OnLoad tags the to-do labels with their items and fills
 * the graph dropdowns. It then applies the saved graph types, date range and grouping, or defaults
 * when none are saved, and refreshes all three parts once. The to-do counts come from a stored
 * procedure run on a thread-pool thread, and the results are applied on the UI thread through
 * BeginInvoke. Both threads read currentToDoMode, which RefreshToDoList sets before queuing the
 * work. Dropdown subforms refresh their part only when they close, and the mouse wheel becomes
 * graph zoom steps.
 */
#pragma warning disable 1591
namespace Renrenex.Rapid.Module {
    
    
    /// <summary>
    /// Dashboard
    /// </summary>
    public partial class CtrlDashboard : System.Windows.Forms.UserControl, Renrenex.Rapid.Base.ISecuredControl {
        
        /// <summary>
        /// Keys in the per-user attribute store holding the dashboard's saved settings, read in
        /// OnLoad and InitializeTopType; the to-do mode and group-by keys are also written back in
        /// this file.
        /// </summary>
        private const string USER_ATTRIBUTE_GRAPH_DATERANGE = "dashboard.graph.daterange";
        
        private const string USER_ATTRIBUTE_GRAPH_TYPES = "dashboard.graph.types";
        
        private const string USER_ATTRIBUTE_GRAPH_GROUP_BY = "dashboard.graph.groupby";

        private const string USER_ATTRIBUTE_GRAPH_FORMAT = "dashboard.graph.format";
        
        private const string USER_ATTRIBUTE_TODO_MODE = "dashboard.todo.todomode";
        
        private const string USER_ATTRIBUTE_TOP_TYPE = "dashboard.top.type";

        /// <summary>
        /// Mode the to-do list is being or was last built in. RefreshToDoList sets it on the UI
        /// thread before queuing the worker, and both the worker's failure path and the post
        /// process read it to choose texts and layout.
        /// </summary>
        private CtrlDashboard.ToDoMode currentToDoMode;

        /// <summary>
        /// Panels of the to-do items, keyed by item
        /// </summary>
        private System.Collections.Generic.Dictionary<CtrlDashboard.ToDoItem, Renrenex.Rapid.Base.CtrlCustomPanel> ToDoItemPanels = new System.Collections.Generic.Dictionary<ToDoItem, Renrenex.Rapid.Base.CtrlCustomPanel>();

        private Renrenex.Rapid.Base.CtrlCustomPanel currentActiveToDo;

        private System.Windows.Forms.Label currentToDoNum;
        private System.Windows.Forms.Label currentToDoNumLbl;

        private System.Windows.Forms.Label currentTopLabel;
        private GraphFormat graphFormat;
        private GraphParam graphParam;
        /// <summary>
        /// Options for the top list, filled in OnLoad and then handed to the top-options dropdown.
        /// </summary>
        private DashboardTopParam topParam = new DashboardTopParam();
        
        private int graphColorSales;
        private int graphColorPurchase;
        private int graphColorOther;

        /// <summary>
        /// Starts at a negative point, which lies outside the control's client area.
        /// </summary>
        private System.Drawing.Point GraphDisplayValueMousePosition = new System.Drawing.Point(-99, -99);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer ctrlMainSplitPanel;
        private Renrenex.Rapid.Base.CtrlGraph ctrlGraph;
        private Renrenex.Rapid.Base.CtrlStyledComboBox ctrlGraphGroupBy;
        private System.Windows.Forms.BindingSource enumDashboardGraphGroupByBindingSource;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnGraphBar;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnGraphLine;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnGraphStackedBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Renrenex.Rapid.Base.CtrlDropdownHostDateRange ctrlGraphDateRange;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlToDoListPanel;
        private System.Windows.Forms.Label label4;
        private Renrenex.Rapid.Base.CtrlLinkLabel ctrlToDoDetailsSummary;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlTopListPanel;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
        private ProgressODoom.ProgressBarEx progressBarEx1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label ctrlTopBigTitle;
        private ProgressODoom.PlainBackgroundPainter plainBackgroundPainter1;
        private ProgressODoom.PlainBorderPainter plainBorderPainter1;
        private ProgressODoom.PlainProgressPainter plainProgressPainter1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
        private ProgressODoom.ProgressBarEx progressBarEx2;
        private System.Windows.Forms.Label label3;
        private CtrlDropdownHostDashboardTopOptions ctrlDropdownHostDashboardTopOptions1;
        private System.Windows.Forms.Label label8;
        private Renrenex.Rapid.Base.CtrlDropdownEnumDisplay ctrlGraphType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label ctrlTopSmallTitle;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlToDoSummaryPanel;
        private System.Windows.Forms.Label ctrlToDoNumReorderLbl;
        private System.Windows.Forms.Label ctrlToDoNumPOLbl;
        private System.Windows.Forms.Label ctrlToDoNumSOLbl;
        private System.Windows.Forms.Label ctrlToDoNumCSLbl;
        private System.Windows.Forms.Label ctrlToDoNumWOLbl;
        private System.Windows.Forms.Label ctrlToDoNumCS;
        private System.Windows.Forms.Label ctrlToDoNumWO;
        private System.Windows.Forms.Label ctrlToDoNumReorder;
        private System.Windows.Forms.Label ctrlToDoNumPO;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnGraphZoomOut;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label ctrlToDoNumSO;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnGraphZoomIn;
        private Renrenex.Rapid.Base.TooltipBase visualTipProviderSales;
        private Renrenex.Rapid.Base.TooltipBase visualTipProviderPurchase;
        private Renrenex.Rapid.Base.TooltipBase visualTipProviderInventory;
        private System.Windows.Forms.PictureBox ctrlLoadingIcon;
        
        /// <summary>
        /// Dashboard
        /// </summary>
        public CtrlDashboard() {
            // Layout stays suspended while the designer controls are built and the dropdown filter
            // is set; ResumeLayout(false) resumes without forcing an immediate layout pass.
            this.SuspendLayout();

            InitializeComponent();
            
            // The graph-type dropdown is given IsGraphAllowed as its check for each graph type it
            // lists.
            ctrlGraphType.IsAllowed = new Renrenex.Rapid.Base.CtrlDropdownEnumDisplay.IsAllowedDelegate(IsGraphAllowed);
            Renrenex.Rapid.Base.SecurityManager.Instance.RegisterSecuredControls(this);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checks whether the current user may view the given graph
        /// </summary>
        public bool IsGraphAllowed(Renrenex.Rapid.Base.EnumDisplay graph)
        {
            // The graph's Value is mapped to the access rights it needs, and the result is whether
            // the current session's principal holds those rights.
            return Renrenex.Rapid.Base.CurrentSession.AppPrincipal.HasAccess(EnumDashboardGraphType.GetRequiredAccessRights(graph.Value));
        }

        /// <summary>
        /// Order matters here: the lists each dropdown shows are set before the saved selections
        /// are applied, and the subform handlers are attached only after those values are in place,
        /// so each part is refreshed once by the explicit calls below.
        /// </summary>
        protected override void OnLoad(System.EventArgs e) {
            this.SuspendLayout();
            
            base.OnLoad(e);

            ctrlToDoNumSO.Tag = ToDoItem.SOSummary;
            ctrlToDoNumPO.Tag = ToDoItem.POSummary;
            ctrlToDoNumReorder.Tag = ToDoItem.ReorderSummary;
            ctrlToDoNumWO.Tag = ToDoItem.WOSummary;
            ctrlToDoNumCS.Tag = ToDoItem.CSSummary;

            ctrlToDoNumSOLbl.Tag = ToDoItem.SOSummary;
            ctrlToDoNumPOLbl.Tag = ToDoItem.POSummary;
            ctrlToDoNumReorderLbl.Tag = ToDoItem.ReorderSummary;
            ctrlToDoNumWOLbl.Tag = ToDoItem.WOSummary;
            ctrlToDoNumCSLbl.Tag = ToDoItem.CSSummary;

            // These lists must be in place before the saved selections below are applied to the
            // dropdowns.
            ctrlGraphType.EnumDisplayed = EnumDashboardGraphType.List;
            ctrlGraphDateRange.EnumDateRangesList = GetGraphDateRangesList();
            this.enumDashboardGraphGroupByBindingSource.DataSource = EnumDashboardGraphGroupBy.List;
            
            SetGraphStyle();

            var graphTypes = Renrenex.Rapid.Base.UserAttributeStore.Instance.GetListInt(USER_ATTRIBUTE_GRAPH_TYPES);
            // With no saved graph types, the graph defaults to sales completed, purchase orders and
            // cost value of inventory.
            if (graphTypes == null) {
                graphTypes = new System.Collections.Generic.List<int>();
                
                graphTypes.Add((int)EnumDashboardGraphType.Enums.SalesCompleted);
                graphTypes.Add((int)EnumDashboardGraphType.Enums.PurchaseOrders);
                graphTypes.Add((int)EnumDashboardGraphType.Enums.CostValueOfInventory);
            }

            ctrlGraphType.SelectedValues = graphTypes;
            
            // Saved date range, or Last 30 Days when none is saved; saved grouping, or Days.
            ctrlGraphDateRange.DateRange = Renrenex.Rapid.Base.UserAttributeStore.Instance.GetDateRangeWithDefault(USER_ATTRIBUTE_GRAPH_DATERANGE, new Renrenex.Rapid.Base.DateRange(Renrenex.Rapid.Base.EnumDateRanges.Enums.Last30Days));
            ctrlGraphGroupBy.SelectedValue = Renrenex.Rapid.Base.UserAttributeStore.Instance.GetIntWithDefault(USER_ATTRIBUTE_GRAPH_GROUP_BY, (int)EnumDashboardGraphGroupBy.Enums.Days);

            ctrlGraphType.Subform.VisibleChanged += new System.EventHandler(GraphSubform_VisibleChanged);
            ctrlGraphDateRange.Subform.VisibleChanged += new System.EventHandler(GraphSubform_VisibleChanged);
            ctrlGraphGroupBy.SelectionChangeCommitted += new System.EventHandler(ctrlGraphGroupBy_SelectionChangeCommitted);
            
            // The graph is drawn in the saved format, Line by default, and the to-do list is
            // loaded in the saved mode, Summary by default.
            RefreshGraph(Renrenex.Rapid.Base.UserAttributeStore.Instance.GetEnumWithDefault(USER_ATTRIBUTE_GRAPH_FORMAT, GraphFormat.Line));
            RefreshToDoList(Renrenex.Rapid.Base.UserAttributeStore.Instance.GetEnumWithDefault(USER_ATTRIBUTE_TODO_MODE, ToDoMode.Summary));

            // The top list starts with the permitted saved type, no date range, and the first 5
            // records with IsTop set.
            topParam.Type = InitializeTopType();
            topParam.DateRange = null;
            topParam.IsTop = true;
            topParam.NumRecordReturn = 5;
            ctrlDropdownHostDashboardTopOptions1.Param = topParam;
            ctrlDropdownHostDashboardTopOptions1.Subform.VisibleChanged += new System.EventHandler(TopSubform_VisibleChanged);
            RefreshTopList();
            
            // Registers the control for UI language updates and applies the current language to
            // it, after all texts above have been set.
            Renrenex.Rapid.Base.UILanguage.RegisterAndUpdateAll(this);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes the top type.
        /// </summary>
        private EnumDashboardTopType.Enums InitializeTopType()
        {
            EnumDashboardTopType.Enums topTypeValue = Renrenex.Rapid.Base.UserAttributeStore
                .Instance.GetEnumWithDefault(USER_ATTRIBUTE_TOP_TYPE, EnumDashboardTopType.Enums.Prod_HighestQtyAvailable);
            // A saved type the user has no rights to falls back to Prod_HighestQtyAvailable, which
            // is returned without a rights check.
            if (Renrenex.Rapid.Base.CurrentSession.AppPrincipal.HasAccess(EnumDashboardTopType.GetRequiredAccessRights((int)topTypeValue)))
            {
                return topTypeValue;
            }
            else
            {
                return EnumDashboardTopType.Enums.Prod_HighestQtyAvailable;
            }
        }

        /// <summary>
        /// The base handler runs first, and the wheel movement is then turned into zoom steps;
        /// HandleMouseWheelEvent is public, so it can also be called from outside this control.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            HandleMouseWheelEvent(e);
          
        }

        public void HandleMouseWheelEvent(System.Windows.Forms.MouseEventArgs e)
        {
            //for some reason the 120f arrived at 119, so I used Math.Round here to deal with the rounding issue.
            int step = (int)System.Math.Round(e.Delta / 120f, System.MidpointRounding.AwayFromZero);

            // Delta is counted in units of 120 per notch. Examples: Delta 120 or 119 gives 1 zoom
            // in; 60 gives 0.5, which rounds away from zero to 1; 40 gives 0 and does nothing;
            // -240 gives -2 and two zoom outs.
            if (step > 0)
            {
                for (int i = 0; i < step; i++)
                {
                    GraphZoomIn();
                }
            }
            else if (step < 0)
            {
                for (int i = 0; i < step * -1; i++)
                {
                    GraphZoomOut();
                }
            }
        }

        /// <summary>
        /// The graph is redrawn in the current format first, and then the grouping is saved;
        /// SelectedValue is cast with "as int?", so a value that is not an int is saved as null.
        /// </summary>
        public void ctrlGraphGroupBy_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            RefreshGraph(graphFormat);
            Renrenex.Rapid.Base.UserAttributeStore.Instance.SetInt(USER_ATTRIBUTE_GRAPH_GROUP_BY, ctrlGraphGroupBy.SelectedValue as System.Nullable<System.Int32>);
        }

        /// <summary>
        /// Shared by the graph-type and date-range dropdowns and raised on both open and close, so
        /// the graph is redrawn only once both subforms are hidden.
        /// </summary>
        public void GraphSubform_VisibleChanged(object sender, System.EventArgs e)
        {
            // Don't refresh if the dropdown is open
            if (ctrlGraphType.Subform.Visible || ctrlGraphDateRange.Subform.Visible) return;
            RefreshGraph(graphFormat);
        }

        /// <summary>
        /// Returns the fixed set of date ranges the graph offers, in display order, as a new array
        /// built on each call.
        /// </summary>
        public static Renrenex.Rapid.Base.EnumDisplay[] GetGraphDateRangesList()
        {
            return new System.Collections.Generic.List<Renrenex.Rapid.Base.EnumDisplay> {
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last7Days),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last14Days),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last30Days),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last60Days),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last90Days),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last2Months),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last3Months),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last4Months),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last5Months),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last6Months),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last12Months),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last2FiscalYears),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last3FiscalYears),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last5FiscalYears),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last6FiscalYears),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.Last7FiscalYears),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.ThisFiscalYear),
                Renrenex.Rapid.Base.EnumDisplay.GetEnumDisplay(Renrenex.Rapid.Base.EnumDateRanges.List, Renrenex.Rapid.Base.EnumDateRanges.Enums.AllDates)
            }.ToArray();
        }

        /// <summary>
        /// Uses the same pattern as the graph handler: the top list refreshes only when the
        /// top-options subform becomes hidden.
        /// </summary>
        void TopSubform_VisibleChanged(object sender, System.EventArgs e)
        {
            // Don't refresh if the dropdown is open
            if (ctrlDropdownHostDashboardTopOptions1.Subform.Visible) return;
            RefreshTopList();
        }
        
        private void RefreshToDoList(ToDoMode mode) {
            // The details/summary link stays disabled until the post process, or a failed load,
            // re-enables it, so the mode cannot be switched again while a load is running.
            ctrlToDoDetailsSummary.Enabled = false;
            ctrlToDoDetailsSummary.Text = Renrenex.Rapid.Base.LanguageHelper.GetResource("Refreshing...");
            // The mode is stored before the worker is queued, because the worker and the post
            // process read it. It is also saved to the user's attributes at once, before the load
            // has finished.
            currentToDoMode = mode;
            Renrenex.Rapid.Base.UserAttributeStore.Instance.SetEnum(USER_ATTRIBUTE_TODO_MODE, mode);

            // The stored-procedure call runs on a thread-pool thread so the UI is not blocked; no
            // state is passed, which is why GenerateToDoList ignores its argument.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(GenerateToDoList));
        }

        /// <summary>
        /// Runs on a thread-pool thread when queued by RefreshToDoList, so every control change
        /// goes back to the UI thread when InvokeRequired is true.
        /// </summary>
        private void GenerateToDoList(object ignored) {
            CmdGetDashboardToDo cmd;
            try {
                cmd = CmdGetDashboardToDo.GetFromStoredProcedure();
            } catch (System.Exception ex) {
                // As in GenerateTopList: logged, and the link enabled again with its own text.
                log.Error(ex);
                System.Windows.Forms.MethodInvoker enableLink = delegate {
                    // After a failure the link shows the mode it would switch to, as the post
                    // process does, while the list keeps whatever it showed before.
                    ctrlToDoDetailsSummary.Text = Renrenex.Rapid.Base.LanguageHelper.GetResource(currentToDoMode == ToDoMode.Summary ? "details" : "summary");
                    ctrlToDoDetailsSummary.Enabled = true;
                };
                if (InvokeRequired) {
                    this.BeginInvoke(enableLink);
                } else {
                    enableLink();
                }
                return;
            }
            
            // Update controls in the UI thread
            if (InvokeRequired) {
                // BeginInvoke returns at once, so the worker finishes while the post process waits
                // in the UI message queue; the else branch covers a direct call made on the UI
                // thread.
                this.BeginInvoke(new GenerateToDoListPostProcessDelegate(GenerateToDoListPostProcess), cmd);
            } else {
                GenerateToDoListPostProcess(cmd);
            }
        }
     
        /// <summary>
        /// Runs on the UI thread. It clears the previous items, fills either the summary panel or
        /// one item per status depending on currentToDoMode, and ends by enabling the
        /// details/summary link.
        /// </summary>
        private void GenerateToDoListPostProcess(CmdGetDashboardToDo cmd) {
            // Removes every child except the summary panel: when that panel is at index 0, index 1
            // is removed instead. Example: [A, summary, B] loses A, then B, and ends as [summary].
            while (this.ctrlToDoListPanel.Controls.Count > 1) {
                // Summary panel is meant to stay forever for simple scripting
                if (this.ctrlToDoListPanel.Controls[0] != this.ctrlToDoSummaryPanel) {
                    this.ctrlToDoListPanel.Controls.RemoveAt(0);
                } else {
                    this.ctrlToDoListPanel.Controls.RemoveAt(1);
                }
            }
            // Stays hidden unless summary mode shows it again below.
            this.ctrlToDoSummaryPanel.Visible = false;

            //we don't want it to accumulate or it will leak memory
            this.ToDoItemPanels.Clear();
            switch(currentToDoMode) {
                case ToDoMode.Summary:
                    ctrlToDoDetailsSummary.Text = Renrenex.Rapid.Base.LanguageHelper.GetResource("details");

                    this.ctrlToDoSummaryPanel.Visible = true;
                    
                    // Each summary number is the sum of the statuses listed in its tooltip below.
                    // Example: 2 quotes + 3 open + 1 in progress + 0 fully shipped + 4 invoiced
                    // gives 10 for sales. Each count is read with .Value, so each one must have a
                    // value here.
                    int csTodo = cmd.CSOpenCount.Value + cmd.CSInProgressCount.Value;
                    int woTodo = cmd.WOOpenCount.Value + cmd.WOInProgressCount.Value;

                    int soTodo = cmd.SOQuoteCount.Value + cmd.SOOpenCount.Value + cmd.SOInProgressCount.Value + cmd.SOFullyShippedCount.Value + cmd.SOInvoicedCount.Value;
                    int poTodo = cmd.POOpenCount.Value + cmd.POInProgressCount.Value + cmd.POFullyReceivedCount.Value;

                    int reorder = GetSelectedReorderNumberOfItems(cmd);

                    this.ctrlToDoNumCS.Text = csTodo.ToString();
                    this.ctrlToDoNumWO.Text = woTodo.ToString();
                    this.ctrlToDoNumSO.Text = soTodo.ToString();
                    this.ctrlToDoNumPO.Text = poTodo.ToString();
                    this.ctrlToDoNumReorder.Text = reorder.ToString();

                    // Font size is 36pt up to 99, and above that 36 − (digits − 2) × 3. Examples:
                    // 100 has 3 digits and gets 33pt; 1234 gets 30pt; 12345 gets 27pt. Every line
                    // takes its style from the CS label.
                    this.ctrlToDoNumCS.Font = new System.Drawing.Font(this.ctrlToDoNumCS.Font.FontFamily, csTodo > 99 ? 36f - (this.ctrlToDoNumCS.Text.Length-2) * 3 : 36f, this.ctrlToDoNumCS.Font.Style);
                    this.ctrlToDoNumWO.Font = new System.Drawing.Font(this.ctrlToDoNumWO.Font.FontFamily, woTodo > 99 ? 36f - (this.ctrlToDoNumWO.Text.Length - 2) * 3 : 36f, this.ctrlToDoNumCS.Font.Style);
                    this.ctrlToDoNumSO.Font = new System.Drawing.Font(this.ctrlToDoNumSO.Font.FontFamily, soTodo > 99 ? 36f - (this.ctrlToDoNumSO.Text.Length - 2) * 3 : 36f, this.ctrlToDoNumCS.Font.Style);
                    this.ctrlToDoNumPO.Font = new System.Drawing.Font(this.ctrlToDoNumPO.Font.FontFamily, poTodo > 99 ? 36f - (this.ctrlToDoNumPO.Text.Length - 2) * 3 : 36f, this.ctrlToDoNumCS.Font.Style);
                    this.ctrlToDoNumReorder.Font = new System.Drawing.Font(this.ctrlToDoNumReorder.Font.FontFamily, reorder > 99 ? 36f - (this.ctrlToDoNumReorder.Text.Length - 2) * 3 : 36f, this.ctrlToDoNumCS.Font.Style);

                    // Tooltip text lists each count with its localized status name in lower case,
                    // one per line, for example "3 open" then "1 in progress"; CS and WO tips go
                    // through the inventory provider.
                    string csStatus = cmd.CSOpenCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("Open").ToLower() + "\n" + cmd.CSInProgressCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("In Progress").ToLower();
                    Skybound.VisualTips.VisualTip csTip = new Skybound.VisualTips.VisualTip(csStatus);
                    csTip.Font = new System.Drawing.Font("Arial", 10);
                    this.visualTipProviderInventory.SetVisualTip(this.ctrlToDoNumCS, csTip);

                    string woStatus = cmd.WOOpenCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("Open").ToLower() + "\n" + cmd.WOInProgressCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("In Progress").ToLower();
                    Skybound.VisualTips.VisualTip woTip = new Skybound.VisualTips.VisualTip(woStatus);
                    woTip.Font = new System.Drawing.Font("Arial", 10);
                    this.visualTipProviderInventory.SetVisualTip(this.ctrlToDoNumWO, woTip);

                    string soStatus =cmd.SOQuoteCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("Sales Quotes").ToLower()
                        + "\n" + cmd.SOOpenCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("Open").ToLower()
                        + "\n" + cmd.SOInProgressCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("In Progress").ToLower()
                        + "\n" + cmd.SOFullyShippedCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("Fully Shipped").ToLower()
                        + "\n" + cmd.SOInvoicedCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("Invoiced").ToLower();
                    Skybound.VisualTips.VisualTip soTip = new Skybound.VisualTips.VisualTip(soStatus);
                    soTip.Font = new System.Drawing.Font("Arial", 10);
                    // Sales tips use their own provider, as purchase tips do below, while count
                    // sheet, work order and reorder tips share the inventory provider.
                    this.visualTipProviderSales.SetVisualTip(this.ctrlToDoNumSO, soTip);

                    string poStatus = cmd.POOpenCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("Open").ToLower()
                        + "\n" + cmd.POInProgressCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("In Progress").ToLower()
                        + "\n" + cmd.POFullyReceivedCount.Value + " " + Renrenex.Rapid.Base.LanguageHelper.GetMessage("Fully Received").ToLower();
                    Skybound.VisualTips.VisualTip poTip = new Skybound.VisualTips.VisualTip(poStatus);
                    poTip.Font = new System.Drawing.Font("Arial", 10);
                    this.visualTipProviderPurchase.SetVisualTip(this.ctrlToDoNumPO, poTip);
                    
                    // The reorder tip carries a fixed message instead of counts.
                    Skybound.VisualTips.VisualTip reorderTip = new Skybound.VisualTips.VisualTip(Renrenex.Rapid.Base.LanguageHelper.GetMessage("Click here to see suggested products to reorder"));
                    reorderTip.Font = new System.Drawing.Font("Arial", 10);
                    this.visualTipProviderInventory.SetVisualTip(this.ctrlToDoNumReorder, reorderTip);
                    break;

                case ToDoMode.Details:
                    ctrlToDoDetailsSummary.Text = Renrenex.Rapid.Base.LanguageHelper.GetResource("summary");

                    // In details mode items are added in this order, one per status, and only the
                    // reorder and quote items pass true as the last argument.
                    AddToDoItem(ToDoItem.CSInProgress, cmd.CSInProgressCount.Value, "In Progress", "Count Sheets", false);
                    AddToDoItem(ToDoItem.CSOpen, cmd.CSOpenCount.Value, "Open", "Count Sheets", false);

                    AddToDoItem(ToDoItem.WOInProgress, cmd.WOInProgressCount.Value, "In Progress", "Work Orders", false);
                    AddToDoItem(ToDoItem.WOOpen, cmd.WOOpenCount.Value, "Open", "Work Orders", false);
                    AddToDoItem(ToDoItem.ReorderSummary, GetSelectedReorderNumberOfItems(cmd), "Suggested Reorder", "products w/", true);

                    AddToDoItem(ToDoItem.POFullyReceived, cmd.POFullyReceivedCount.Value, "Fully Received", "Purchase Orders", false);
                    AddToDoItem(ToDoItem.POInProgress, cmd.POInProgressCount.Value, "In Progress", "Purchase Orders", false);
                    AddToDoItem(ToDoItem.POOpen, cmd.POOpenCount.Value, "Open", "Purchase Orders", false);

                    AddToDoItem(ToDoItem.SOInvoiced, cmd.SOInvoicedCount.Value, "Invoiced", "Sales Orders", false);
                    AddToDoItem(ToDoItem.SOFullyShipped, cmd.SOFullyShippedCount.Value, "Fully Shipped", "Sales Orders", false);
                    AddToDoItem(ToDoItem.SOInProgress, cmd.SOInProgressCount.Value, "In Progress", "Sales Orders", false);
                    AddToDoItem(ToDoItem.SOOpen, cmd.SOOpenCount.Value, "Open", "Sales Orders", false);
                    AddToDoItem(ToDoItem.SOQuoteCount, cmd.SOQuoteCount.Value, "Quotes", "Sales", true);
                    break;
            }

            // The link is re-enabled only here or in the worker's failure path, which ends the
            // lock set in RefreshToDoList; the view is then recorded along with the mode that was
            // shown.
            ctrlToDoDetailsSummary.Enabled = true;
            Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpPerformedAction(Renrenex.Rapid.Base.UsageTracker.Module.General, Renrenex.Rapid.Base.UsageTracker.Entity.General_Dashboard, Renrenex.Rapid.Base.UsageTracker.Action.View, "ToDo List, " + (currentToDoMode == ToDoMode.Details ? "Details" : "Summary"));
        }
    }
}
#pragma warning restore 1591
