/*
 * Wraps a Crystal Reports viewer in a user control with its own toolbar for paging, printing,
 * exporting, text search and zooming. Assigning ReportDoc hides the viewer, sets its report
 * source, counts pages through ReInitToolbar, hides the viewer's tab strip, zooms to page width
 * and then shows the viewer again. ReInitToolbar finds the page count by jumping to the last page
 * and storing its number in _totalPages. RefreshToolbar reads that count after every navigation to
 * enable or disable the page buttons. The viewer's ReportRefresh event re-runs ReInitToolbar,
 * posting it to the UI thread when needed. Four transparent strips cover the viewer's edges, and a
 * loading icon is kept centred over it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Base.Properties;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using log4net;


namespace Renrenex.Rapid.Base
{
    public class CtrlReportViewer : BaseUserControl, ICustomTranslate
    {
        /// <summary>
        /// Logger for this type; SaveDoc writes export exceptions to it before showing the failure
        /// popup.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Starts at 1, so before any report is loaded RefreshToolbar disables all four page
        /// buttons. ReInitToolbar overwrites it with the last page number.
        /// </summary>
        private int _totalPages = 1;
        /// <summary>
        /// Suggested file name that SaveDoc hands to the export dialog; empty unless a caller sets
        /// PrintFileName.
        /// </summary>
        private string _PrintFileName = "";

        /// <summary>
        /// Entries come in description and pattern pairs. The two Excel entries share *.xls, so
        /// only their position in the list tells them apart.
        /// </summary>
        internal static readonly string StandardExportTypesFilter = "Adobe PDF (*.pdf)|*.pdf|Microsoft Excel (*.xls)|*.xls|Microsoft Excel Data Only (*.xls)|*.xls|Microsoft Word (*.doc)|*.doc|Rich Text Format (*.rtf)|*.rtf";

        /// <summary>
        /// Lets ReInitToolbar re-post itself to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void ReInitToolbar_Callback();

        private System.ComponentModel.IContainer components;
        private CtrlStyledSplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip ctrlToolbar;
        private System.Windows.Forms.ToolStripButton bttnFirst;
        private System.Windows.Forms.ToolStripButton bttnPrev;
        private System.Windows.Forms.ToolStripTextBox ctrlPageNum;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel lblTotalPage;
        private System.Windows.Forms.ToolStripButton bttnNext;
        private System.Windows.Forms.ToolStripButton bttnLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bttnSave;
        private System.Windows.Forms.ToolStripButton bttnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton bttnSearch;
        private System.Windows.Forms.ToolStripSplitButton bttnZoom;
        private System.Windows.Forms.ToolStripMenuItem pageWidthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pageSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem50;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem75;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem100;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem150;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem200;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem400;
        /// <summary>
        /// The embedded viewer. Its ReportSource backs ReportDoc, and its own toolbar, status bar
        /// and group tree are switched off in the designer code so this control's toolbar replaces
        /// them.
        /// </summary>
        public CrystalDecisions.Windows.Forms.CrystalReportViewer ctrlViewer;
        private TooltipBase visualTipProvider1;
        private System.Windows.Forms.PictureBox ctrlLoadingIcon;

        /// <summary>
        /// The total number of pages that this report contains
        /// </summary>
        public int TotalPages
        {
            get { return this._totalPages; }
        }

        /// <summary>
        /// Get or set whether the viewer's toolbar should be shown
        /// </summary>
        public bool ShowToolbar
        {
            // The toolbar sits in Panel1 of the split container, so showing it means that panel is
            // not collapsed.
            get { return !splitContainer1.Panel1Collapsed; }
            set { splitContainer1.Panel1Collapsed = !value; }
        }

        /// <summary>
        /// The CrystalReport report document
        /// </summary>
        public ReportDocument ReportDoc
        {
            // The explicit cast returns null when there is no source, but it throws if something
            // other than a ReportDocument was put on the viewer directly.
            get { return (ReportDocument)this.ctrlViewer.ReportSource; }
            set
            {
                // Layout is suspended so that hiding, loading, zooming and re-showing the viewer
                // happen without intermediate layout passes.
                SuspendLayout();

                // Clearing the report disables the page box, print, export, search and zoom. The
                // four page buttons are left as they were.
                if (value == null)
                {
                    this.EnableToolbarButtons(false);
                    this.ctrlViewer.Visible = false;
                    this.ctrlViewer.ReportSource = null;
                }
                else
                {
                    // The viewer stays hidden while the source is set and ReInitToolbar jumps to
                    // the last page and back, so those jumps are not seen on screen.
                    this.ctrlViewer.Visible = false;
                    this.ctrlViewer.ReportSource = value;   // Set report data

                    // ReInitToolbar returns at once if the handle is not created yet. In that case
                    // _totalPages keeps its previous value.
                    ReInitToolbar();

                    // Collapses the tab header of the newly loaded report before the viewer
                    // becomes visible.
                    ViewerTabs(this.ctrlViewer, false);

                    this.Zoom(ZoomLevel.PageWidth);

                    if (value != null)
                        this.ctrlViewer.Visible = true;
                }

                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Default file name offered by the export dialog in SaveDoc.
        /// </summary>
        public string  PrintFileName
        {
            get { return this._PrintFileName; }
            set { this._PrintFileName = value; }            
        }
        /// <summary>
        /// Return the CrystalReportViewer child control
        /// </summary>
        public CrystalReportViewer CrystalReportViewer
        {
            get { return ctrlViewer; }
        }

        /// <summary>
        /// Sets the visibility of the viewer tab only, not the content
        /// </summary>
        public void ViewerTabs(CrystalReportViewer viewer, bool visible)
        {
            // Scans only the viewer's direct children. The first child of a non-empty PageView is
            // cast to TabControl. Hiding sets a 0×1 fixed item size with button appearance, which
            // shrinks the tab header to almost nothing. Showing restores 67×18 with normal sizing.
            foreach (Control c in viewer.Controls)
            {
                if ((c is PageView) && (((PageView)c).Controls.Count > 0))
                {
                    var tab = (TabControl)((PageView)c).Controls[0];
                    if (!visible)
                    {
                        tab.ItemSize = new Size(0, 1);
                        tab.SizeMode = TabSizeMode.Fixed;
                        tab.Appearance = TabAppearance.Buttons;
                    }
                    else
                    {
                        tab.ItemSize = new Size(67, 18);
                        tab.SizeMode = TabSizeMode.Normal;
                        tab.Appearance = TabAppearance.Normal;
                    }
                }
            }
        }

        #region Construction and Destruction

        /// <summary>
        /// Builds the designer controls, hides the viewer and its tabs, subscribes to report
        /// refreshes and overlays four 4-pixel transparent strips on the viewer's edges.
        /// </summary>
        public CtrlReportViewer()
        {
            InitializeComponent();
            ToolStripTextBoxDisposeHelper.CreateToolStripDisposeHelpers(ctrlToolbar);

            this.ctrlViewer.Visible = false;
            ViewerTabs(this.ctrlViewer, false);

            this.ctrlViewer.BackColor = Color.Transparent;
            this.ctrlViewer.ForeColor = Color.Transparent;
            this.ctrlViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;

            // A refresh can change the number of pages, so the count and the toolbar are rebuilt
            // each time.
            this.ctrlViewer.ReportRefresh += new CrystalDecisions.Windows.Forms.RefreshEventHandler(ctrlViewer_ReportRefresh);

            CtrlCustomPanel palTop = new CtrlCustomPanel();
            CtrlCustomPanel palLeft = new CtrlCustomPanel();
            CtrlCustomPanel palRight = new CtrlCustomPanel();
            CtrlCustomPanel palBottom = new CtrlCustomPanel();

            palTop.BackColor = Color.Transparent;
            palLeft.BackColor = Color.Transparent;
            palRight.BackColor = Color.Transparent;
            palBottom.BackColor = Color.Transparent;

            // The strips are placed from the viewer's current size, and their anchors keep them on
            // the edges as it resizes. With the designer size 544×439, the right strip starts at
            // x=540 and the bottom strip at y=435.
            const int BORDER_SIZE = 4;
            palTop.Location = new Point(0, 0);
            palTop.Size = new Size(this.ctrlViewer.Width, BORDER_SIZE);
            palTop.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            palLeft.Location = new Point(0, 0);
            palLeft.Size = new Size(BORDER_SIZE, ctrlViewer.Height);
            palLeft.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
            palRight.Location = new Point(ctrlViewer.Width - BORDER_SIZE, 0);
            palRight.Size = new Size(BORDER_SIZE, ctrlViewer.Height);
            palRight.Anchor = AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            palBottom.Location = new Point(0, ctrlViewer.Height - BORDER_SIZE);
            palBottom.Size = new Size(ctrlViewer.Width, BORDER_SIZE);
            palBottom.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;

            // SetChildIndex(…, 0) moves each strip to the front of the z-order, so it paints over
            // the viewer's edge rather than behind it.
            this.splitContainer1.Panel2.Controls.Add(palTop);
            this.splitContainer1.Panel2.Controls.SetChildIndex(palTop, 0);
            this.splitContainer1.Panel2.Controls.Add(palLeft);
            this.splitContainer1.Panel2.Controls.SetChildIndex(palLeft, 0);
            this.splitContainer1.Panel2.Controls.Add(palRight);
            this.splitContainer1.Panel2.Controls.SetChildIndex(palRight, 0);
            this.splitContainer1.Panel2.Controls.Add(palBottom);
            this.splitContainer1.Panel2.Controls.SetChildIndex(palBottom, 0);
            // Centres the loading icon. RefreshToolbar then runs with no report, so every button
            // except the page labels starts disabled.
            RelocationLoadingIcon();
            this.RefreshToolbar();
        }

        /// <summary>
        /// Runs ReInitToolbar whenever the viewer refreshes its report.
        /// </summary>
        private void ctrlViewer_ReportRefresh(object source, ViewerEventArgs e)
        {
            this.ReInitToolbar();
        }

        /// <summary>
        /// The disposed and handle checks come before InvokeRequired because BeginInvoke needs a
        /// live window handle.
        /// </summary>
        public void ReInitToolbar()
        {
            // Double check to avoid "form not created" error
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                // BeginInvoke only queues the call, so the caller returns before the page count
                // and labels are updated.
                var cb = new ReInitToolbar_Callback(ReInitToolbar);
                this.BeginInvoke(cb, new object[] { });
                return;
            }
            // The page count comes from the viewer's own paging. For a 12-page report,
            // ShowLastPage lands on 12, the label shows "12", and the viewer then returns to page
            // 1.
            this.ctrlViewer.ShowLastPage();
            this._totalPages = this.ctrlViewer.GetCurrentPageNumber();
            this.lblTotalPage.Text = this._totalPages.ToString();
            //  Go back to first page if more than one page. 
            //  This will also cause that, in case of Crystal Report engine bug, re-fetching the last page 
            //  will not cause the report viewer to display the last page again.
            if (this._totalPages > 1)
                this.ctrlViewer.ShowFirstPage();
            // Syncs the page box and the page buttons with the page the viewer now shows.
            RefreshToolbar();
        }

        #endregion Construction and Destruction

        /// <summary>
        /// Covers only the non-navigation items; RefreshToolbar sets the four page buttons
        /// separately from the page count.
        /// </summary>
        private void EnableToolbarButtons(bool enable)
        {
            this.ctrlPageNum.Enabled = enable;
            this.bttnPrint.Enabled = enable;
            this.bttnSave.Enabled = enable;
            this.bttnSearch.Enabled = enable;
            this.bttnZoom.Enabled = enable;
        }

        /// <summary>
        /// With 5 pages: on page 1, First and Prev are off and Next and Last are on; on page 5 it
        /// is the reverse; on page 3 all four are on. A count of 0 or 1 turns all four off.
        /// </summary>
        public void RefreshToolbar()
        {
            // Uses the ReportDoc getter, so a source that is not a ReportDocument throws here.
            this.EnableToolbarButtons(this.ReportDoc != null);

            int pageno = this.ctrlViewer.GetCurrentPageNumber();
            this.ctrlPageNum.Text = pageno.ToString();

            // Development Note:
            // Disables "first" and "prev" buttons if there is only one page, etc.
            if (this._totalPages == 1 || this._totalPages == 0)
            {
                this.bttnFirst.Enabled = false;
                this.bttnPrev.Enabled = false;
                this.bttnNext.Enabled = false;
                this.bttnLast.Enabled = false;
            }
            else if (pageno == 1)
            {
                this.bttnFirst.Enabled = false;
                this.bttnPrev.Enabled = false;
                this.bttnNext.Enabled = true;
                this.bttnLast.Enabled = true;
            }
            else if (pageno == this._totalPages)
            {
                this.bttnFirst.Enabled = true;
                this.bttnPrev.Enabled = true;
                this.bttnNext.Enabled = false;
                this.bttnLast.Enabled = false;
            }
            else
            {
                this.bttnFirst.Enabled = true;
                this.bttnPrev.Enabled = true;
                this.bttnNext.Enabled = true;
                this.bttnLast.Enabled = true;
            }
        }

        /// <summary>
        /// Every page handler moves the viewer first and then refreshes, so the page box and
        /// buttons reflect the new page.
        /// </summary>
        private void bttnFirst_Click(object sender, EventArgs e)
        {
            this.ctrlViewer.ShowFirstPage();
            this.RefreshToolbar();
        }

        private void bttnPrev_Click(object sender, EventArgs e)
        {
            this.ctrlViewer.ShowPreviousPage();
            this.RefreshToolbar();
        }

        private void bttnNext_Click(object sender, EventArgs e)
        {
            this.ctrlViewer.ShowNextPage();
            this.RefreshToolbar();
        }

        private void bttnLast_Click(object sender, EventArgs e)
        {
            this.ctrlViewer.ShowLastPage();
            this.RefreshToolbar();
        }

        /// <summary>
        /// Only Enter acts. A number outside 1..TotalPages is ignored and the typed text stays.
        /// Text that is not a number is replaced by the current page number.
        /// </summary>
        private void ctrlPageNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    int pageno = int.Parse(this.ctrlPageNum.Text);
                    if (1 <= pageno && pageno <= this._totalPages)
                    {
                        this.ctrlViewer.ShowNthPage(pageno);
                        this.RefreshToolbar();
                    }
                }
                catch (FormatException)
                {
                    this.ctrlPageNum.Text = this.ctrlViewer.GetCurrentPageNumber().ToString();
                }
                catch (ArgumentException)
                {
                    this.ctrlPageNum.Text = this.ctrlViewer.GetCurrentPageNumber().ToString();
                }
                catch (OverflowException)
                {
                    // A number too large for an int is outside 1..TotalPages, so it is ignored.
                }
            }
        }

        /// <summary>
        /// Returns quietly when the dialog gives no file name. A .pdf extension wins over the
        /// export type; otherwise type 2 gives Excel and 3 gives data-only Excel, then .doc and
        /// .rtf are checked. If nothing matches, the report's existing format setting is used.
        /// </summary>
        public void SaveDoc()
        {
            int exporttype;
            string filename = UIHelper.AskForExportedDocumentName(this, PrintFileName, out exporttype);
            if (string.IsNullOrEmpty(filename))
                return;

            try
            {
                // With no report loaded, rpt is null and the next line throws; the catch below
                // turns that into the failure popup.
                var rpt = (ReportDocument)this.ctrlViewer.ReportSource;

                var exportOptions = rpt.ExportOptions;
                exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                if (".pdf".Equals(Path.GetExtension(filename), StringComparison.OrdinalIgnoreCase))
                    exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                else if (exporttype == 2)
                    exportOptions.ExportFormatType = ExportFormatType.Excel;
                else if (exporttype == 3)
                    exportOptions.ExportFormatType = ExportFormatType.ExcelRecord;
                else if (".doc".Equals(Path.GetExtension(filename), StringComparison.OrdinalIgnoreCase))
                    exportOptions.ExportFormatType = ExportFormatType.WordForWindows;
                else if (".rtf".Equals(Path.GetExtension(filename), StringComparison.OrdinalIgnoreCase))
                    exportOptions.ExportFormatType = ExportFormatType.RichText;

                DiskFileDestinationOptions diskfileOptions = new DiskFileDestinationOptions();
                diskfileOptions.DiskFileName = filename;
                exportOptions.DestinationOptions = diskfileOptions;

                rpt.Export();
            }
            catch (Exception ex)
            {
                // Any export failure is logged in full, and the user sees only a generic retry
                // message.
                log.Error(ex);
                DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Info, "Saving file failed.  Please try again.");
            }
        }

        private void bttnSave_Click(object sender, EventArgs e)
        {
            this.SaveDoc();
        }

        /// <summary>
        /// Sends the loaded report to the viewer's own print handling.
        /// </summary>
        public void PrintDoc()
        {
            this.ctrlViewer.PrintReport();
        }

        private void bttnPrint_Click(object sender, EventArgs e)
        {
            this.PrintDoc();
        }

        /// <summary>
        /// The search dialog gets this control, runs modally over the parent form and is disposed
        /// when it closes.
        /// </summary>
        private void bttnSearch_Click(object sender, EventArgs e)
        {
            using (var dlg = new DlgReportTextSearch(this))
                dlg.ShowDialog(this.ParentForm);
        }

        private void bttnZoom25_Click(object sender, EventArgs e)
        {
            this.Zoom(25);
        }

        private void bttnZoom50_Click(object sender, EventArgs e)
        {
            this.Zoom(50);
        }

        private void bttnZoom75_Click(object sender, EventArgs e)
        {
            this.Zoom(75);
        }

        private void bttnZoom100_Click(object sender, EventArgs e)
        {
            this.Zoom(100);
        }

        private void bttnZoom150_Click(object sender, EventArgs e)
        {
            this.Zoom(150);
        }

        private void bttnZoom200_Click(object sender, EventArgs e)
        {
            this.Zoom(200);
        }

        private void bttnZoom400_Click(object sender, EventArgs e)
        {
            this.Zoom(400);
        }

        private void bttnZoomPageWidth_Click(object sender, EventArgs e)
        {
            this.Zoom(ZoomLevel.PageWidth);
        }

        private void bttnZoomPageSize_Click(object sender, EventArgs e)
        {
            this.Zoom(ZoomLevel.PageSize);
        }

        /// <summary>
        /// The values 1 and 2 travel the same int path as percentages and reach the viewer's Zoom
        /// unchanged, where they select fit modes rather than 1% or 2%.
        /// </summary>
        public enum ZoomLevel
        {
            PageWidth = 1,
            PageSize = 2,
        }

        public void Zoom(ZoomLevel lvl)
        {
            this.Zoom((int)lvl);
        }

        /// <summary>
        /// Clears every zoom tick, then ticks the item matching the value. A value not on the menu,
        /// such as 33, leaves none ticked but is still passed to the viewer.
        /// </summary>
        public void Zoom(int percentage)
        {
            this.pageSizeToolStripMenuItem.Checked = false;
            this.pageWidthToolStripMenuItem.Checked = false;
            this.toolStripMenuItem25.Checked = false;
            this.toolStripMenuItem50.Checked = false;
            this.toolStripMenuItem75.Checked = false;
            this.toolStripMenuItem100.Checked = false;
            this.toolStripMenuItem150.Checked = false;
            this.toolStripMenuItem200.Checked = false;
            this.toolStripMenuItem400.Checked = false;

            switch (percentage)
            {
                case ((int)ZoomLevel.PageWidth): this.pageWidthToolStripMenuItem.Checked = true; break;
                case ((int)ZoomLevel.PageSize): this.pageSizeToolStripMenuItem.Checked = true; break;
                case 25: this.toolStripMenuItem25.Checked = true; break;
                case 50: this.toolStripMenuItem50.Checked = true; break;
                case 75: this.toolStripMenuItem75.Checked = true; break;
                case 100: this.toolStripMenuItem100.Checked = true; break;
                case 150: this.toolStripMenuItem150.Checked = true; break;
                case 200: this.toolStripMenuItem200.Checked = true; break;
                case 400: this.toolStripMenuItem400.Checked = true; break;
            }

            this.ctrlViewer.Zoom(percentage);
        }

        /// <summary>
        /// Clicking the main half of the split button opens the same zoom list as its arrow.
        /// </summary>
        private void bttnZoom_ButtonClick(object sender, EventArgs e)
        {
            this.bttnZoom.ShowDropDown();
        }

        private void ctrlViewer_Resize(object sender, EventArgs e)
        {
            RelocationLoadingIcon();
        }

        /// <summary>
        /// Centres the icon in its parent using integer halves. A 544×439 parent and a 16×16 icon
        /// give (264, 211). The icon must already have a parent, which InitializeComponent
        /// provides.
        /// </summary>
        private void RelocationLoadingIcon()
        {
            System.Drawing.Size viewerSize = this.ctrlLoadingIcon.Parent.Size;

            this.ctrlLoadingIcon.Location = new System.Drawing.Point(viewerSize.Width / 2 - this.ctrlLoadingIcon.Width / 2, viewerSize.Height / 2 - this.ctrlLoadingIcon.Height / 2);
        }

        #region Waiting Icon
        /// <summary>
        /// Recentres the icon before showing it. Starts are not counted, so a single WaitIconEnd
        /// hides the icon however many starts came before.
        /// </summary>
        public void WaitIconStart()
        {
            RelocationLoadingIcon();
            this.ctrlLoadingIcon.Visible = true;
        }
        #endregion

        #region Waiting Icon
        public void WaitIconEnd()
        {
            this.ctrlLoadingIcon.Visible = false;
        }
        #endregion

        /// <summary>
        /// Reapplies translated tooltips to this control's items and always reports success.
        /// </summary>
        public bool UpdateForLanguage()
        {
            UILanguage.FindAndUpdateTooltips(this);
            return true;
        }

        /// <summary>
        /// Disposing the container also releases the tooltip provider created with it in the
        /// designer code.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlReportViewer));
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip25 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip26 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip27 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip28 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip29 = new Skybound.VisualTips.VisualTip();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlToolbar = new System.Windows.Forms.ToolStrip();
            this.bttnFirst = new System.Windows.Forms.ToolStripButton();
            this.bttnPrev = new System.Windows.Forms.ToolStripButton();
            this.ctrlPageNum = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblTotalPage = new System.Windows.Forms.ToolStripLabel();
            this.bttnNext = new System.Windows.Forms.ToolStripButton();
            this.bttnLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnPrint = new System.Windows.Forms.ToolStripButton();
            this.bttnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bttnSearch = new System.Windows.Forms.ToolStripButton();
            this.bttnZoom = new System.Windows.Forms.ToolStripSplitButton();
            this.pageWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem75 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem150 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem200 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem400 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlLoadingIcon = new System.Windows.Forms.PictureBox();
            this.ctrlViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.visualTipProvider1 = new TooltipBase(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctrlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlLoadingIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlToolbar);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel1, visualTip1);
            this.splitContainer1.Panel1MinSize = 23;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlLoadingIcon);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlViewer);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel2, visualTip2);
            this.splitContainer1.Size = new System.Drawing.Size(544, 463);
            this.splitContainer1.SplitterDistance = 23;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer1, visualTip3);
            // 
            // ctrlToolbar
            // 
            this.ctrlToolbar.BackColor = System.Drawing.Color.Transparent;
            this.ctrlToolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.ctrlToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ctrlToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnFirst,
            this.bttnPrev,
            this.ctrlPageNum,
            this.toolStripLabel1,
            this.lblTotalPage,
            this.bttnNext,
            this.bttnLast,
            this.toolStripSeparator1,
            this.bttnPrint,
            this.bttnSave,
            this.toolStripSeparator,
            this.bttnSearch,
            this.bttnZoom});
            this.ctrlToolbar.Location = new System.Drawing.Point(0, 0);
            this.ctrlToolbar.Name = "ctrlToolbar";
            this.ctrlToolbar.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ctrlToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlToolbar.Size = new System.Drawing.Size(544, 25);
            this.ctrlToolbar.TabIndex = 1;
            this.ctrlToolbar.Text = "toolStrip1";
            this.visualTipProvider1.SetVisualTip(this.ctrlToolbar, visualTip4);
            // 
            // bttnFirst
            // 
            this.bttnFirst.AutoToolTip = false;
            this.bttnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttnFirst.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_MoveFirst_16;
            this.bttnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnFirst.Name = "bttnFirst";
            this.bttnFirst.Size = new System.Drawing.Size(23, 22);
            this.bttnFirst.Text = "First";
            visualTip5.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_MoveFirst_16;
            visualTip5.Text = "Move to the first page of the document.";
            visualTip5.Title = "First Page";
            this.visualTipProvider1.SetVisualTip(this.bttnFirst, visualTip5);
            this.bttnFirst.Click += new System.EventHandler(this.bttnFirst_Click);
            // 
            // bttnPrev
            // 
            this.bttnPrev.AutoToolTip = false;
            this.bttnPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttnPrev.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_MovePrev_16;
            this.bttnPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnPrev.Name = "bttnPrev";
            this.bttnPrev.Size = new System.Drawing.Size(23, 22);
            this.bttnPrev.Text = "Prev";
            visualTip6.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_MovePrev_16;
            visualTip6.Text = "Move to the previous page of the document.";
            visualTip6.Title = "Previous Page";
            this.visualTipProvider1.SetVisualTip(this.bttnPrev, visualTip6);
            this.bttnPrev.Click += new System.EventHandler(this.bttnPrev_Click);
            // 
            // ctrlPageNum
            // 
            this.ctrlPageNum.Name = "ctrlPageNum";
            this.ctrlPageNum.Size = new System.Drawing.Size(50, 25);
            this.visualTipProvider1.SetVisualTip(this.ctrlPageNum, visualTip7);
            this.ctrlPageNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctrlPageNum_KeyDown);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(18, 22);
            this.toolStripLabel1.Text = "of";
            this.visualTipProvider1.SetVisualTip(this.toolStripLabel1, visualTip8);
            // 
            // lblTotalPage
            // 
            this.lblTotalPage.Name = "lblTotalPage";
            this.lblTotalPage.Size = new System.Drawing.Size(21, 22);
            this.lblTotalPage.Text = "##";
            this.visualTipProvider1.SetVisualTip(this.lblTotalPage, visualTip9);
            // 
            // bttnNext
            // 
            this.bttnNext.AutoToolTip = false;
            this.bttnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttnNext.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_MoveNext_16;
            this.bttnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnNext.Name = "bttnNext";
            this.bttnNext.Size = new System.Drawing.Size(23, 22);
            this.bttnNext.Text = "Next";
            visualTip10.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_MoveNext_16;
            visualTip10.Text = "Move to the next page of the document.";
            visualTip10.Title = "Next Page";
            this.visualTipProvider1.SetVisualTip(this.bttnNext, visualTip10);
            this.bttnNext.Click += new System.EventHandler(this.bttnNext_Click);
            // 
            // bttnLast
            // 
            this.bttnLast.AutoToolTip = false;
            this.bttnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttnLast.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_MoveLast_16;
            this.bttnLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnLast.Name = "bttnLast";
            this.bttnLast.Size = new System.Drawing.Size(23, 22);
            this.bttnLast.Text = "Last";
            visualTip11.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_MoveLast_16;
            visualTip11.Text = "Move to the last page of the document.";
            visualTip11.Title = "Last Page";
            this.visualTipProvider1.SetVisualTip(this.bttnLast, visualTip11);
            this.bttnLast.Click += new System.EventHandler(this.bttnLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator1, visualTip12);
            // 
            // bttnPrint
            // 
            this.bttnPrint.AutoToolTip = false;
            this.bttnPrint.Image = ((System.Drawing.Image)(resources.GetObject("bttnPrint.Image")));
            this.bttnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnPrint.Name = "bttnPrint";
            this.bttnPrint.Size = new System.Drawing.Size(52, 22);
            this.bttnPrint.Text = "&Print";
            visualTip13.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            visualTip13.Text = "Print this document.";
            visualTip13.Title = "Print Document";
            this.visualTipProvider1.SetVisualTip(this.bttnPrint, visualTip13);
            this.bttnPrint.Click += new System.EventHandler(this.bttnPrint_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.AutoToolTip = false;
            this.bttnSave.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Export_16;
            this.bttnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.Size = new System.Drawing.Size(60, 22);
            this.bttnSave.Text = "&Export";
            visualTip14.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Export_16;
            visualTip14.Text = "Export this document in a format of your choice.";
            visualTip14.Title = "Export Document";
            this.visualTipProvider1.SetVisualTip(this.bttnSave, visualTip14);
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator, visualTip15);
            // 
            // bttnSearch
            // 
            this.bttnSearch.AutoToolTip = false;
            this.bttnSearch.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Search_16;
            this.bttnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnSearch.Name = "bttnSearch";
            this.bttnSearch.Size = new System.Drawing.Size(62, 22);
            this.bttnSearch.Text = "&Search";
            visualTip16.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Search_16;
            visualTip16.Text = "Search for text in this document.";
            visualTip16.Title = "Search";
            this.visualTipProvider1.SetVisualTip(this.bttnSearch, visualTip16);
            this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
            // 
            // bttnZoom
            // 
            this.bttnZoom.AutoToolTip = false;
            this.bttnZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageWidthToolStripMenuItem,
            this.pageSizeToolStripMenuItem,
            this.toolStripMenuItem25,
            this.toolStripMenuItem50,
            this.toolStripMenuItem75,
            this.toolStripMenuItem100,
            this.toolStripMenuItem150,
            this.toolStripMenuItem200,
            this.toolStripMenuItem400});
            this.bttnZoom.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Zoom_16;
            this.bttnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnZoom.Name = "bttnZoom";
            this.bttnZoom.Size = new System.Drawing.Size(71, 22);
            this.bttnZoom.Text = "Zoom";
            visualTip17.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Zoom_16;
            visualTip17.Text = "Zoom in or out of the document for viewing.";
            visualTip17.Title = "Zoom";
            this.visualTipProvider1.SetVisualTip(this.bttnZoom, visualTip17);
            this.bttnZoom.ButtonClick += new System.EventHandler(this.bttnZoom_ButtonClick);
            // 
            // pageWidthToolStripMenuItem
            // 
            this.pageWidthToolStripMenuItem.Name = "pageWidthToolStripMenuItem";
            this.pageWidthToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.pageWidthToolStripMenuItem.Text = "Page Width";
            this.visualTipProvider1.SetVisualTip(this.pageWidthToolStripMenuItem, visualTip18);
            this.pageWidthToolStripMenuItem.Click += new System.EventHandler(this.bttnZoomPageWidth_Click);
            // 
            // pageSizeToolStripMenuItem
            // 
            this.pageSizeToolStripMenuItem.Name = "pageSizeToolStripMenuItem";
            this.pageSizeToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.pageSizeToolStripMenuItem.Text = "Whole Page";
            this.visualTipProvider1.SetVisualTip(this.pageSizeToolStripMenuItem, visualTip19);
            this.pageSizeToolStripMenuItem.Click += new System.EventHandler(this.bttnZoomPageSize_Click);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem25.Text = "25%";
            this.visualTipProvider1.SetVisualTip(this.toolStripMenuItem25, visualTip20);
            this.toolStripMenuItem25.Click += new System.EventHandler(this.bttnZoom25_Click);
            // 
            // toolStripMenuItem50
            // 
            this.toolStripMenuItem50.Name = "toolStripMenuItem50";
            this.toolStripMenuItem50.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem50.Text = "50%";
            this.visualTipProvider1.SetVisualTip(this.toolStripMenuItem50, visualTip21);
            this.toolStripMenuItem50.Click += new System.EventHandler(this.bttnZoom50_Click);
            // 
            // toolStripMenuItem75
            // 
            this.toolStripMenuItem75.Name = "toolStripMenuItem75";
            this.toolStripMenuItem75.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem75.Text = "75%";
            this.visualTipProvider1.SetVisualTip(this.toolStripMenuItem75, visualTip22);
            this.toolStripMenuItem75.Click += new System.EventHandler(this.bttnZoom75_Click);
            // 
            // toolStripMenuItem100
            // 
            this.toolStripMenuItem100.Name = "toolStripMenuItem100";
            this.toolStripMenuItem100.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem100.Text = "100%";
            this.visualTipProvider1.SetVisualTip(this.toolStripMenuItem100, visualTip23);
            this.toolStripMenuItem100.Click += new System.EventHandler(this.bttnZoom100_Click);
            // 
            // toolStripMenuItem150
            // 
            this.toolStripMenuItem150.Name = "toolStripMenuItem150";
            this.toolStripMenuItem150.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem150.Text = "150%";
            this.visualTipProvider1.SetVisualTip(this.toolStripMenuItem150, visualTip24);
            this.toolStripMenuItem150.Click += new System.EventHandler(this.bttnZoom150_Click);
            // 
            // toolStripMenuItem200
            // 
            this.toolStripMenuItem200.Name = "toolStripMenuItem200";
            this.toolStripMenuItem200.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem200.Text = "200%";
            this.visualTipProvider1.SetVisualTip(this.toolStripMenuItem200, visualTip25);
            this.toolStripMenuItem200.Click += new System.EventHandler(this.bttnZoom200_Click);
            // 
            // toolStripMenuItem400
            // 
            this.toolStripMenuItem400.Name = "toolStripMenuItem400";
            this.toolStripMenuItem400.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItem400.Text = "400%";
            this.visualTipProvider1.SetVisualTip(this.toolStripMenuItem400, visualTip26);
            this.toolStripMenuItem400.Click += new System.EventHandler(this.bttnZoom400_Click);
            // 
            // ctrlLoadingIcon
            // 
            this.ctrlLoadingIcon.Image = global::Renrenex.Rapid.Base.Properties.Resources.Loader;
            this.ctrlLoadingIcon.Location = new System.Drawing.Point(256, 203);
            this.ctrlLoadingIcon.Name = "ctrlLoadingIcon";
            this.ctrlLoadingIcon.Size = new System.Drawing.Size(16, 16);
            this.ctrlLoadingIcon.TabIndex = 2;
            this.ctrlLoadingIcon.TabStop = false;
            this.ctrlLoadingIcon.Visible = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLoadingIcon, visualTip27);
            // 
            // ctrlViewer
            // 
            this.ctrlViewer.ActiveViewIndex = -1;
            this.ctrlViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlViewer.DisplayGroupTree = false;
            this.ctrlViewer.DisplayStatusBar = false;
            this.ctrlViewer.DisplayToolbar = false;
            this.ctrlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlViewer.EnableDrillDown = false;
            this.ctrlViewer.Location = new System.Drawing.Point(0, 0);
            this.ctrlViewer.Name = "ctrlViewer";
            this.ctrlViewer.SelectionFormula = "";
            this.ctrlViewer.Size = new System.Drawing.Size(544, 439);
            this.ctrlViewer.TabIndex = 0;
            this.ctrlViewer.ViewTimeSelectionFormula = "";
            this.visualTipProvider1.SetVisualTip(this.ctrlViewer, visualTip28);
            this.ctrlViewer.SizeChanged += new System.EventHandler(this.ctrlViewer_Resize);
            this.ctrlViewer.Resize += new System.EventHandler(this.ctrlViewer_Resize);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(191)))), ((int)(((byte)(233)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(124)))), ((int)(((byte)(186)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            // 
            // CtrlReportViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CtrlReportViewer";
            this.Size = new System.Drawing.Size(544, 463);
            this.visualTipProvider1.SetVisualTip(this, visualTip29);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlToolbar.ResumeLayout(false);
            this.ctrlToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlLoadingIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
