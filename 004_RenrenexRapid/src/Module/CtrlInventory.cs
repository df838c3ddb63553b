/*
 * Implements the inventory home page as a WinForms user control. It has eight clickable picture
 * tiles for stock tasks and stock information, a sidebar of report links, and a sidebar of
 * help-topic links. The tiles swap between active and inactive images on hover, and their clicks,
 * like the report links, hand straight off to actions on FmRootWindow.Instance. The help links are
 * refilled from the forum message cache when the control loads and again each time the cache
 * raises CacheUpdatedEvent. Those refills may arrive on another thread, so InitHelpLatestPosts
 * re-posts itself to the UI thread. Dispose removes the cache subscription that OnLoad adds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Implements IControlByEdition and registers itself with EditionControlsManager, so edition
	/// changes can reach RefreshUIFromEdition.
	/// </summary>
	public class CtrlInventory : BaseUserControl, IControlByEdition {
		Color LineActiveColor = Color.DarkGray;
		Color LineInactiveColor = Color.LightGray;

		/// <summary>
		/// Owns the designer components, including visualTipProvider1; Dispose releases it only
		/// when disposing is true.
		/// </summary>
		private IContainer components;
		private CtrlCustomPanel ctrlRootPanel;
		private CtrlStyledSplitContainer ctrlTitleSplitPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox6;
		private CtrlCustomPanel ctrlMainPanel;
		private CtrlCustomPanel ctrlCustomPanel5;
		private CtrlStyledSplitContainer splitContainer1;
		private System.Windows.Forms.PictureBox ctrlToReturn;
		private System.Windows.Forms.PictureBox ctrlToUnstock;
		private System.Windows.Forms.PictureBox ctrlToPayment;
		private System.Windows.Forms.PictureBox ctrlToReceive;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox4;
		/// <summary>
		/// Holds the hover tips built in InitializeComponent; RefreshUIFromEdition retitles the tip
		/// on ctrlCountStock.
		/// </summary>
		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
		private CtrlStyledSplitContainer splitContainer4;
		private CtrlStyledSplitContainer splitContainer5;
		private CtrlCustomPanel ctrlCustomPanel2;
		private CtrlStyledSplitContainer splitContainer6;
		private CtrlCustomPanel ctrlCustomPanel3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox ctrlAdjustStock;
		private System.Windows.Forms.PictureBox ctrlTransferStock;
		private System.Windows.Forms.PictureBox ctrlCountStock;
		private System.Windows.Forms.PictureBox ctrlReorderStock;
		private System.Windows.Forms.PictureBox ctrlProductCategory;
		private System.Windows.Forms.PictureBox ctrlProduct;
		private System.Windows.Forms.PictureBox ctrlHistory;
		private System.Windows.Forms.PictureBox ctrlCurrentStock;
		private CtrlStyledSplitContainer ctrlSidebarSplitPanel;
		private CtrlStyledSplitContainer splitContainer3;
        private System.Windows.Forms.Label label3;
        private CtrlCustomPanel ctrlSearchPanel;
        private System.Windows.Forms.LinkLabel ctrlLinkGoToReports;
        private CtrlLinkLabel linkLabel5;
        private CtrlLinkLabel linkLabel4;
        private CtrlLinkLabel linkLabel3;
        private CtrlLinkLabel linkLabel2;
        private CtrlLinkLabel linkLabel1;
        private CtrlStyledSplitContainer splitContainer2;
        private System.Windows.Forms.Label label15;
        private CtrlCustomPanel ctrlCustomPanel1;
        private System.Windows.Forms.LinkLabel ctrlLinkGoToHelpCenter;
        private CtrlLinkLabel ctrlLinkPost3;
        private CtrlLinkLabel ctrlLinkPost5;
        private CtrlLinkLabel ctrlLinkPost4;
        private CtrlLinkLabel ctrlLinkPost1;
        private CtrlLinkLabel ctrlLinkPost2;

		/// <summary>
		/// InitializeComponent must run before registration so that visualTipProvider1 and
		/// ctrlCountStock exist if the manager calls RefreshUIFromEdition.
		/// </summary>
		public CtrlInventory() {
			InitializeComponent();
			EditionControlsManager.RegisterEditionControls(this);
		}

		/// <summary>
		/// The links are filled first, then the subscription is added, so later cache updates
		/// refill the same five links.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			RefreshHelpLatestPosts();
			ForumMessageCacheListManager.Instance.CacheUpdatedEvent += Instance_CacheUpdatedEvent;
		}

		/// <summary>
		/// Detaches from the singleton cache manager so it stops calling back into this control
		/// once it is disposed.
		/// </summary>
		private void DisposeCleanup() {
			ForumMessageCacheListManager.Instance.CacheUpdatedEvent -= Instance_CacheUpdatedEvent;
		}

		/// <summary>
		/// May be raised on a non-UI thread; InitHelpLatestPosts does the marshalling.
		/// </summary>
		private void Instance_CacheUpdatedEvent(object sender, EventArgs e) {
			RefreshHelpLatestPosts();
		}

		/// <summary>
		/// Passes 4 to the cache lookup; if four posts come back, the fifth link is hidden by the
		/// loop below.
		/// </summary>
		public void RefreshHelpLatestPosts() {
			InitHelpLatestPosts(ForumMessageList.GetForumMessageListLatestPostsOrEmpty(4));
		}

		/// <summary>
		/// Delegate shape matching InitHelpLatestPosts, used to re-post the same call through
		/// BeginInvoke.
		/// </summary>
		private delegate void InitHelpLatestPosts_Callback(ForumMessageList latestPostsList);
		public void InitHelpLatestPosts(ForumMessageList latestPostsList) {
			// BeginInvoke and control updates need a live handle, so calls made before the handle
			// exists or after disposal are dropped rather than queued.
			if (IsDisposed || !IsHandleCreated) {
				return;
			}

			// If any link needs cross-thread access, the whole call is queued on the UI thread and
			// the caller returns without waiting; the queued call then passes this check.
			if (ctrlLinkPost1.InvokeRequired || ctrlLinkPost2.InvokeRequired ||
				ctrlLinkPost3.InvokeRequired || ctrlLinkPost4.InvokeRequired || ctrlLinkPost5.InvokeRequired) {
				var d = new InitHelpLatestPosts_Callback(InitHelpLatestPosts);
				BeginInvoke(d, new object[] { latestPostsList });
				return;
			}

			// A null list is treated as empty, which hides all five links.
			if (latestPostsList == null) {
				latestPostsList = ForumMessageList.GetForumMessageListEmpty();
			}

			// The array order maps list positions to links from top to bottom. For example, with
			// Count 3, links 1 to 3 get subjects and message ids in Tag, and links 4 and 5 are
			// hidden.
			var ctrlLinkList = new CtrlLinkLabel[] {ctrlLinkPost1, ctrlLinkPost2, ctrlLinkPost3, ctrlLinkPost4, ctrlLinkPost5};
			for (var i = 0; i < ctrlLinkList.Length; i++) {
				if (i < latestPostsList.Count) {
					ctrlLinkList[i].Text = latestPostsList[i].Subject;
					ctrlLinkList[i].Tag = latestPostsList[i].ForumMessageId;
					ctrlLinkList[i].Visible = true;
				}
				else {
					ctrlLinkList[i].Visible = false;
				}
			}
		}

		/// <summary>
		/// Shows and focuses the forum window, then opens the thread whose id InitHelpLatestPosts
		/// stored in this link's Tag.
		/// </summary>
		private void ctrlLinkPost1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			var root = FmRootWindow.Instance;
			var fm = root.Forum;
			fm.Show();
			fm.Focus();
			fm.ViewThread((int) ctrlLinkPost1.Tag);
		}
		
		/// <summary>
		/// Same show, focus and open steps as the first link, using the second link's Tag.
		/// </summary>
		private void ctrlLinkPost2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			var root = FmRootWindow.Instance;
			var fm = root.Forum;
			fm.Show();
			fm.Focus();
			fm.ViewThread((int) ctrlLinkPost2.Tag);
		}

		/// <summary>
		/// Same sequence as above, reading the third link's Tag.
		/// </summary>
		private void ctrlLinkPost3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			var root = FmRootWindow.Instance;
			var fm = root.Forum;
			fm.Show();
			fm.Focus();
			fm.ViewThread((int) ctrlLinkPost3.Tag);
		}
		
		/// <summary>
		/// Same sequence as above, reading the fourth link's Tag.
		/// </summary>
		private void ctrlLinkPost4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			var root = FmRootWindow.Instance;
			var fm = root.Forum;
			fm.Show();
			fm.Focus();
			fm.ViewThread((int) ctrlLinkPost4.Tag);
		}

		/// <summary>
		/// Same sequence as above, reading the fifth link's Tag.
		/// </summary>
		private void ctrlLinkPost5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			var root = FmRootWindow.Instance;
			var fm = root.Forum;
			fm.Show();
			fm.Focus();
			fm.ViewThread((int) ctrlLinkPost5.Tag);
		}

		/// <summary>
		/// Uses the same show-and-focus steps, but calls ViewForum with the fixed argument 4
		/// instead of opening a single thread.
		/// </summary>
		private void ctrlLinkGoToHelpCenter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FmRootWindow.Instance.Forum.Show();
			FmRootWindow.Instance.Forum.Focus();
			FmRootWindow.Instance.Forum.ViewForum(4);
		}
		
		/// <summary>
		/// Each tile has a MouseEnter/MouseLeave pair: enter sets the active image, and leave
		/// restores the inactive image that InitializeComponent also uses as the starting image.
		/// </summary>
		private void ctrlReorderStock_MouseEnter(object sender, EventArgs e) {
			ctrlReorderStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_reorder_stock;
		}
		
		private void ctrlReorderStock_MouseLeave(object sender, EventArgs e) {
			ctrlReorderStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_reorder_stock_inactivate;
		}
		
		private void ctrlCountStock_MouseEnter(object sender, EventArgs e) {
			ctrlCountStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_count_stock;
		}
		
		private void ctrlCountStock_MouseLeave(object sender, EventArgs e) {
			ctrlCountStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_count_stock_inactivate;
		}
		
		private void ctrlTransferStock_MouseEnter(object sender, EventArgs e) {
			ctrlTransferStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_transfer_stock;
		}
		
		private void ctrlTransferStock_MouseLeave(object sender, EventArgs e) {
			ctrlTransferStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_transfer_stock_inactivate;
		}
		
		private void ctrlAdjustStock_MouseEnter(object sender, EventArgs e) {
			ctrlAdjustStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_adjust_stock;
		}
		
		private void ctrlAdjustStock_MouseLeave(object sender, EventArgs e) {
			ctrlAdjustStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_adjust_stock_inactivate;
		}
		
		private void ctrlCurrentStock_MouseEnter(object sender, EventArgs e) {
			ctrlCurrentStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_current_stock;
		}
		
		private void ctrlCurrentStock_MouseLeave(object sender, EventArgs e) {
			ctrlCurrentStock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_current_stock_inactivate;
		}
		
		private void ctrlHistory_MouseEnter(object sender, EventArgs e) {
			ctrlHistory.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_history;
		}
		
		private void ctrlHistory_MouseLeave(object sender, EventArgs e) {
			ctrlHistory.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_history_inactivate;
		}
		
		private void ctrlProduct_MouseEnter(object sender, EventArgs e) {
			ctrlProduct.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_product;
		}
		
		private void ctrlProduct_MouseLeave(object sender, EventArgs e) {
			ctrlProduct.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_product_inactivate;
		}
		
		private void ctrlProductCategory_MouseEnter(object sender, EventArgs e) {
			ctrlProductCategory.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_product_category;
		}
		
		private void ctrlProductCategory_MouseLeave(object sender, EventArgs e) {
			ctrlProductCategory.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_product_category_inactivate;
		}
		
		/// <summary>
		/// Tile clicks do no work here and only call the matching root-window action.
		/// </summary>
		private void ctrlReorderStock_Click(object sender, EventArgs e) {
			FmRootWindow.Instance.ActionInventoryReorderStock();
		}
		
		private void ctrlCountStock_Click(object sender, EventArgs e) {
			FmRootWindow.Instance.ActionInventoryCountStock();
		}
		
		private void ctrlTransferStock_Click(object sender, EventArgs e) {
			FmRootWindow.Instance.ActionInventoryTransferStock();
		}
		
		private void ctrlAdjustStock_Click(object sender, EventArgs e) {
			FmRootWindow.Instance.ActionInventoryAdjustStock();
		}
		
		private void ctrlCurrentStock_Click(object sender, EventArgs e) {
			FmRootWindow.Instance.ActionInventoryViewCurrentStock();
		}
		
		private void ctrlHistory_Click(object sender, EventArgs e) {
			FmRootWindow.Instance.ActionInventoryViewHistory();
		}
		
		private void ctrlProduct_Click(object sender, EventArgs e) {
			FmRootWindow.Instance.ActionInventoryViewProduct();
		}
		
		private void ctrlProductCategory_Click(object sender, EventArgs e) {
			FmRootWindow.Instance.ActionInventoryViewProductCategory();
		}

		#region IControlByEdition Members

		/// <summary>
		/// Explicit interface member that exposes the control's own IsDisposed through
		/// IControlByEdition.
		/// </summary>
		bool IControlByEdition.IsDisposed {
			get { return IsDisposed; }
		}

		/// <summary>
		/// Only the tip on ctrlCountStock is retitled for the current edition; the other tiles keep
		/// their designer titles.
		/// </summary>
		public void RefreshUIFromEdition() {
			EditionControlsManager.SetToolTipTitleByEdition(visualTipProvider1, ctrlCountStock);
		}
		#endregion IControlByEdition Members

		/// <summary>
		/// Opens the reports home page on its inventory tab.
		/// </summary>
		private void ctrlLinkGoToReports_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FmRootWindow.Instance.ActionReportsHomepage(CtrlReports.Tabs.Inventory);
		}

		/// <summary>
		/// Each numbered report link opens one fixed report: 1 summary, 2 inventory report, 3
		/// movement, 4 reorder, 5 price list.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FmRootWindow.Instance.ActionViewReport(Renrenex.Rapid.Base.EnumReports.Enum.InventorySummary);
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FmRootWindow.Instance.ActionViewReport(Renrenex.Rapid.Base.EnumReports.Enum.InventoryReport);
		}

		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FmRootWindow.Instance.ActionViewReport(Renrenex.Rapid.Base.EnumReports.Enum.InventoryMovement);
		}

		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FmRootWindow.Instance.ActionViewReport(Renrenex.Rapid.Base.EnumReports.Enum.Reorder);
		}

		private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FmRootWindow.Instance.ActionViewReport(Renrenex.Rapid.Base.EnumReports.Enum.PriceList);
		}

		/// <summary>
		/// The unsubscribe runs whether disposing is true or false; components are released only on
		/// the disposing path, and the base class is disposed last.
		/// </summary>
		protected override void Dispose(bool disposing) {
			DisposeCleanup();
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// Builds nested fixed splitters: a 32-pixel title strip, a main area split at 716 pixels
		/// into task and information panels, and a 127-pixel sidebar for reports and help. Seven
		/// small picture boxes start hidden. The help link texts set here are replaced when
		/// InitHelpLatestPosts runs.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlInventory));
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            this.ctrlRootPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlTitleSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlMainPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer4 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer5 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label4 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlAdjustStock = new System.Windows.Forms.PictureBox();
            this.ctrlTransferStock = new System.Windows.Forms.PictureBox();
            this.ctrlCountStock = new System.Windows.Forms.PictureBox();
            this.ctrlReorderStock = new System.Windows.Forms.PictureBox();
            this.splitContainer6 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlProductCategory = new System.Windows.Forms.PictureBox();
            this.ctrlProduct = new System.Windows.Forms.PictureBox();
            this.ctrlHistory = new System.Windows.Forms.PictureBox();
            this.ctrlCurrentStock = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ctrlToReturn = new System.Windows.Forms.PictureBox();
            this.ctrlToUnstock = new System.Windows.Forms.PictureBox();
            this.ctrlToPayment = new System.Windows.Forms.PictureBox();
            this.ctrlToReceive = new System.Windows.Forms.PictureBox();
            this.ctrlSidebarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer3 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.ctrlSearchPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlLinkGoToReports = new System.Windows.Forms.LinkLabel();
            this.linkLabel5 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.linkLabel4 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.linkLabel3 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.linkLabel2 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.linkLabel1 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label15 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlLinkGoToHelpCenter = new System.Windows.Forms.LinkLabel();
            this.ctrlLinkPost3 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlLinkPost5 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlLinkPost4 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlLinkPost1 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlLinkPost2 = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            this.ctrlRootPanel.SuspendLayout();
            this.ctrlTitleSplitPanel.Panel1.SuspendLayout();
            this.ctrlTitleSplitPanel.Panel2.SuspendLayout();
            this.ctrlTitleSplitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.ctrlMainPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.ctrlCustomPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlAdjustStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTransferStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCountStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReorderStock)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.ctrlCustomPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProductCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCurrentStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlToReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlToUnstock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlToPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlToReceive)).BeginInit();
            this.ctrlSidebarSplitPanel.Panel1.SuspendLayout();
            this.ctrlSidebarSplitPanel.Panel2.SuspendLayout();
            this.ctrlSidebarSplitPanel.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.ctrlSearchPanel.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.ctrlCustomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlRootPanel
            // 
            this.ctrlRootPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlRootPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlRootPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(138)))), ((int)(((byte)(195)))));
            this.ctrlRootPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlRootPanel.Controls.Add(this.ctrlTitleSplitPanel);
            this.ctrlRootPanel.Curvature = 3;
            this.ctrlRootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRootPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlRootPanel.Name = "ctrlRootPanel";
            this.ctrlRootPanel.Padding = new System.Windows.Forms.Padding(4);
            this.ctrlRootPanel.Size = new System.Drawing.Size(882, 645);
            this.ctrlRootPanel.StickyParent = null;
            this.ctrlRootPanel.TabIndex = 0;
            // 
            // ctrlTitleSplitPanel
            // 
            this.ctrlTitleSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitleSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlTitleSplitPanel.IsSplitterFixed = true;
            this.ctrlTitleSplitPanel.Location = new System.Drawing.Point(4, 4);
            this.ctrlTitleSplitPanel.Name = "ctrlTitleSplitPanel";
            this.ctrlTitleSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlTitleSplitPanel.Panel1
            // 
            this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.ctrlCustomPanel5);
            this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.pictureBox6);
            this.ctrlTitleSplitPanel.Panel1.Controls.Add(this.label1);
            this.ctrlTitleSplitPanel.Panel1MinSize = 32;
            // 
            // ctrlTitleSplitPanel.Panel2
            // 
            this.ctrlTitleSplitPanel.Panel2.Controls.Add(this.ctrlMainPanel);
            this.ctrlTitleSplitPanel.Size = new System.Drawing.Size(874, 637);
            this.ctrlTitleSplitPanel.SplitterDistance = 32;
            this.ctrlTitleSplitPanel.SplitterWidth = 1;
            this.ctrlTitleSplitPanel.TabIndex = 0;
            // 
            // ctrlCustomPanel5
            // 
            this.ctrlCustomPanel5.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlCustomPanel5.Location = new System.Drawing.Point(854, 0);
            this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
            this.ctrlCustomPanel5.Size = new System.Drawing.Size(20, 32);
            this.ctrlCustomPanel5.StickyParent = null;
            this.ctrlCustomPanel5.TabIndex = 5;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox6.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Inventory_32;
            this.pictureBox6.Location = new System.Drawing.Point(4, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(32, 32);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(42, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Inventory";
            // 
            // ctrlMainPanel
            // 
            this.ctrlMainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ctrlMainPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainPanel.BorderColor = System.Drawing.Color.Gray;
            this.ctrlMainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlMainPanel.Controls.Add(this.splitContainer1);
            this.ctrlMainPanel.Curvature = 3;
            this.ctrlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainPanel.Name = "ctrlMainPanel";
            this.ctrlMainPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.ctrlMainPanel.Size = new System.Drawing.Size(874, 604);
            this.ctrlMainPanel.StickyParent = null;
            this.ctrlMainPanel.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(15, 10);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox4);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox3);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox2);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlToReturn);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlToUnstock);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlToPayment);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlToReceive);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlSidebarSplitPanel);
            this.splitContainer1.Size = new System.Drawing.Size(844, 584);
            this.splitContainer1.SplitterDistance = 716;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer4.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer4.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.splitContainer4.Size = new System.Drawing.Size(716, 584);
            this.splitContainer4.SplitterDistance = 408;
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 27;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.label4);
            this.splitContainer5.Panel1MinSize = 22;
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.splitContainer5.Size = new System.Drawing.Size(706, 408);
            this.splitContainer5.SplitterDistance = 22;
            this.splitContainer5.SplitterWidth = 1;
            this.splitContainer5.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DarkGray;
            this.label4.Location = new System.Drawing.Point(0, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 14);
            this.label4.TabIndex = 28;
            this.label4.Text = "Inventory Tasks";
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel2.Controls.Add(this.ctrlAdjustStock);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlTransferStock);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCountStock);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlReorderStock);
            this.ctrlCustomPanel2.Curvature = 5;
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(706, 385);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 0;
            // 
            // ctrlAdjustStock
            // 
            this.ctrlAdjustStock.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlAdjustStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlAdjustStock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_adjust_stock_inactivate;
            this.ctrlAdjustStock.Location = new System.Drawing.Point(364, 142);
            this.ctrlAdjustStock.Name = "ctrlAdjustStock";
            this.ctrlAdjustStock.Size = new System.Drawing.Size(85, 101);
            this.ctrlAdjustStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlAdjustStock.TabIndex = 38;
            this.ctrlAdjustStock.TabStop = false;
            visualTip1.Image = ((System.Drawing.Image)(resources.GetObject("visualTip9.Image")));
            visualTip1.Text = "Adjust the stock quantities, possibly to correct previous errors.";
            visualTip1.Title = "Adjust Stock";
            this.visualTipProvider1.SetVisualTip(this.ctrlAdjustStock, visualTip1);
            this.ctrlAdjustStock.MouseLeave += new System.EventHandler(this.ctrlAdjustStock_MouseLeave);
            this.ctrlAdjustStock.Click += new System.EventHandler(this.ctrlAdjustStock_Click);
            this.ctrlAdjustStock.MouseEnter += new System.EventHandler(this.ctrlAdjustStock_MouseEnter);
            // 
            // ctrlTransferStock
            // 
            this.ctrlTransferStock.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlTransferStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlTransferStock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_transfer_stock_inactivate;
            this.ctrlTransferStock.Location = new System.Drawing.Point(255, 142);
            this.ctrlTransferStock.Name = "ctrlTransferStock";
            this.ctrlTransferStock.Size = new System.Drawing.Size(85, 101);
            this.ctrlTransferStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlTransferStock.TabIndex = 37;
            this.ctrlTransferStock.TabStop = false;
            visualTip2.Image = ((System.Drawing.Image)(resources.GetObject("visualTip10.Image")));
            visualTip2.Text = "Transfer stock from one location to another.";
            visualTip2.Title = "Transfer Stock";
            this.visualTipProvider1.SetVisualTip(this.ctrlTransferStock, visualTip2);
            this.ctrlTransferStock.MouseLeave += new System.EventHandler(this.ctrlTransferStock_MouseLeave);
            this.ctrlTransferStock.Click += new System.EventHandler(this.ctrlTransferStock_Click);
            this.ctrlTransferStock.MouseEnter += new System.EventHandler(this.ctrlTransferStock_MouseEnter);
            // 
            // ctrlCountStock
            // 
            this.ctrlCountStock.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlCountStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlCountStock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_count_stock_inactivate;
            this.ctrlCountStock.Location = new System.Drawing.Point(146, 142);
            this.ctrlCountStock.Name = "ctrlCountStock";
            this.ctrlCountStock.Size = new System.Drawing.Size(85, 101);
            this.ctrlCountStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlCountStock.TabIndex = 36;
            this.ctrlCountStock.TabStop = false;
            visualTip3.Image = ((System.Drawing.Image)(resources.GetObject("visualTip11.Image")));
            visualTip3.Text = resources.GetString("visualTip11.Text");
            visualTip3.Title = "Count Stock";
            this.visualTipProvider1.SetVisualTip(this.ctrlCountStock, visualTip3);
            this.ctrlCountStock.MouseLeave += new System.EventHandler(this.ctrlCountStock_MouseLeave);
            this.ctrlCountStock.Click += new System.EventHandler(this.ctrlCountStock_Click);
            this.ctrlCountStock.MouseEnter += new System.EventHandler(this.ctrlCountStock_MouseEnter);
            // 
            // ctrlReorderStock
            // 
            this.ctrlReorderStock.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlReorderStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlReorderStock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_reorder_stock_inactivate;
            this.ctrlReorderStock.Location = new System.Drawing.Point(37, 142);
            this.ctrlReorderStock.Name = "ctrlReorderStock";
            this.ctrlReorderStock.Size = new System.Drawing.Size(85, 101);
            this.ctrlReorderStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlReorderStock.TabIndex = 35;
            this.ctrlReorderStock.TabStop = false;
            visualTip4.Image = ((System.Drawing.Image)(resources.GetObject("visualTip12.Image")));
            visualTip4.Text = "When stock levels are low, you can choose which products should have their stock " +
    "reordered from vendors.  After choosing them, the appropriate Purchase Orders wi" +
    "ll be generated.";
            visualTip4.Title = "Reorder Stock";
            this.visualTipProvider1.SetVisualTip(this.ctrlReorderStock, visualTip4);
            this.ctrlReorderStock.MouseLeave += new System.EventHandler(this.ctrlReorderStock_MouseLeave);
            this.ctrlReorderStock.Click += new System.EventHandler(this.ctrlReorderStock_Click);
            this.ctrlReorderStock.MouseEnter += new System.EventHandler(this.ctrlReorderStock_MouseEnter);
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.label2);
            this.splitContainer6.Panel1MinSize = 22;
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.ctrlCustomPanel3);
            this.splitContainer6.Size = new System.Drawing.Size(706, 175);
            this.splitContainer6.SplitterDistance = 22;
            this.splitContainer6.SplitterWidth = 1;
            this.splitContainer6.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DarkGray;
            this.label2.Location = new System.Drawing.Point(0, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 14);
            this.label2.TabIndex = 27;
            this.label2.Text = "Inventory Information";
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustomPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel3.Controls.Add(this.ctrlProductCategory);
            this.ctrlCustomPanel3.Controls.Add(this.ctrlProduct);
            this.ctrlCustomPanel3.Controls.Add(this.ctrlHistory);
            this.ctrlCustomPanel3.Controls.Add(this.ctrlCurrentStock);
            this.ctrlCustomPanel3.Curvature = 5;
            this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new System.Drawing.Size(706, 152);
            this.ctrlCustomPanel3.StickyParent = null;
            this.ctrlCustomPanel3.TabIndex = 0;
            // 
            // ctrlProductCategory
            // 
            this.ctrlProductCategory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlProductCategory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlProductCategory.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_product_category_inactivate;
            this.ctrlProductCategory.Location = new System.Drawing.Point(364, 26);
            this.ctrlProductCategory.Name = "ctrlProductCategory";
            this.ctrlProductCategory.Size = new System.Drawing.Size(85, 101);
            this.ctrlProductCategory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlProductCategory.TabIndex = 22;
            this.ctrlProductCategory.TabStop = false;
            visualTip5.Image = ((System.Drawing.Image)(resources.GetObject("visualTip13.Image")));
            visualTip5.Text = "Products can be organized into different categories here.";
            visualTip5.Title = "Product Category";
            this.visualTipProvider1.SetVisualTip(this.ctrlProductCategory, visualTip5);
            this.ctrlProductCategory.MouseLeave += new System.EventHandler(this.ctrlProductCategory_MouseLeave);
            this.ctrlProductCategory.Click += new System.EventHandler(this.ctrlProductCategory_Click);
            this.ctrlProductCategory.MouseEnter += new System.EventHandler(this.ctrlProductCategory_MouseEnter);
            // 
            // ctrlProduct
            // 
            this.ctrlProduct.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlProduct.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_product_inactivate;
            this.ctrlProduct.Location = new System.Drawing.Point(255, 26);
            this.ctrlProduct.Name = "ctrlProduct";
            this.ctrlProduct.Size = new System.Drawing.Size(85, 101);
            this.ctrlProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlProduct.TabIndex = 21;
            this.ctrlProduct.TabStop = false;
            visualTip6.Image = ((System.Drawing.Image)(resources.GetObject("visualTip14.Image")));
            visualTip6.Text = "Look at or update your product information, such as prices.";
            visualTip6.Title = "Product";
            this.visualTipProvider1.SetVisualTip(this.ctrlProduct, visualTip6);
            this.ctrlProduct.MouseLeave += new System.EventHandler(this.ctrlProduct_MouseLeave);
            this.ctrlProduct.Click += new System.EventHandler(this.ctrlProduct_Click);
            this.ctrlProduct.MouseEnter += new System.EventHandler(this.ctrlProduct_MouseEnter);
            // 
            // ctrlHistory
            // 
            this.ctrlHistory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlHistory.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_history_inactivate;
            this.ctrlHistory.Location = new System.Drawing.Point(146, 26);
            this.ctrlHistory.Name = "ctrlHistory";
            this.ctrlHistory.Size = new System.Drawing.Size(85, 101);
            this.ctrlHistory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlHistory.TabIndex = 20;
            this.ctrlHistory.TabStop = false;
            visualTip7.Image = ((System.Drawing.Image)(resources.GetObject("visualTip15.Image")));
            visualTip7.Text = "Look at the history of all inventory movements.";
            visualTip7.Title = "History";
            this.visualTipProvider1.SetVisualTip(this.ctrlHistory, visualTip7);
            this.ctrlHistory.MouseLeave += new System.EventHandler(this.ctrlHistory_MouseLeave);
            this.ctrlHistory.Click += new System.EventHandler(this.ctrlHistory_Click);
            this.ctrlHistory.MouseEnter += new System.EventHandler(this.ctrlHistory_MouseEnter);
            // 
            // ctrlCurrentStock
            // 
            this.ctrlCurrentStock.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlCurrentStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlCurrentStock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_current_stock_inactivate;
            this.ctrlCurrentStock.Location = new System.Drawing.Point(37, 26);
            this.ctrlCurrentStock.Name = "ctrlCurrentStock";
            this.ctrlCurrentStock.Size = new System.Drawing.Size(85, 101);
            this.ctrlCurrentStock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlCurrentStock.TabIndex = 19;
            this.ctrlCurrentStock.TabStop = false;
            visualTip8.Image = ((System.Drawing.Image)(resources.GetObject("visualTip16.Image")));
            visualTip8.Text = "View the current stock levels of the products you have on hand right now.";
            visualTip8.Title = "Current Stock";
            this.visualTipProvider1.SetVisualTip(this.ctrlCurrentStock, visualTip8);
            this.ctrlCurrentStock.MouseLeave += new System.EventHandler(this.ctrlCurrentStock_MouseLeave);
            this.ctrlCurrentStock.Click += new System.EventHandler(this.ctrlCurrentStock_Click);
            this.ctrlCurrentStock.MouseEnter += new System.EventHandler(this.ctrlCurrentStock_MouseEnter);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(373, 571);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(45, 10);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 26;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(577, 571);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(45, 10);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 23;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(526, 571);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(45, 10);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // ctrlToReturn
            // 
            this.ctrlToReturn.Image = ((System.Drawing.Image)(resources.GetObject("ctrlToReturn.Image")));
            this.ctrlToReturn.Location = new System.Drawing.Point(322, 574);
            this.ctrlToReturn.Name = "ctrlToReturn";
            this.ctrlToReturn.Size = new System.Drawing.Size(45, 10);
            this.ctrlToReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlToReturn.TabIndex = 20;
            this.ctrlToReturn.TabStop = false;
            this.ctrlToReturn.Visible = false;
            // 
            // ctrlToUnstock
            // 
            this.ctrlToUnstock.Image = ((System.Drawing.Image)(resources.GetObject("ctrlToUnstock.Image")));
            this.ctrlToUnstock.Location = new System.Drawing.Point(628, 571);
            this.ctrlToUnstock.Name = "ctrlToUnstock";
            this.ctrlToUnstock.Size = new System.Drawing.Size(45, 10);
            this.ctrlToUnstock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlToUnstock.TabIndex = 19;
            this.ctrlToUnstock.TabStop = false;
            this.ctrlToUnstock.Visible = false;
            // 
            // ctrlToPayment
            // 
            this.ctrlToPayment.Image = ((System.Drawing.Image)(resources.GetObject("ctrlToPayment.Image")));
            this.ctrlToPayment.Location = new System.Drawing.Point(475, 571);
            this.ctrlToPayment.Name = "ctrlToPayment";
            this.ctrlToPayment.Size = new System.Drawing.Size(45, 10);
            this.ctrlToPayment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlToPayment.TabIndex = 18;
            this.ctrlToPayment.TabStop = false;
            this.ctrlToPayment.Visible = false;
            // 
            // ctrlToReceive
            // 
            this.ctrlToReceive.Image = ((System.Drawing.Image)(resources.GetObject("ctrlToReceive.Image")));
            this.ctrlToReceive.Location = new System.Drawing.Point(424, 571);
            this.ctrlToReceive.Name = "ctrlToReceive";
            this.ctrlToReceive.Size = new System.Drawing.Size(45, 10);
            this.ctrlToReceive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctrlToReceive.TabIndex = 17;
            this.ctrlToReceive.TabStop = false;
            this.ctrlToReceive.Visible = false;
            // 
            // ctrlSidebarSplitPanel
            // 
            this.ctrlSidebarSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSidebarSplitPanel.IsSplitterFixed = true;
            this.ctrlSidebarSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlSidebarSplitPanel.Name = "ctrlSidebarSplitPanel";
            this.ctrlSidebarSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlSidebarSplitPanel.Panel1
            // 
            this.ctrlSidebarSplitPanel.Panel1.Controls.Add(this.splitContainer3);
            // 
            // ctrlSidebarSplitPanel.Panel2
            // 
            this.ctrlSidebarSplitPanel.Panel2.Controls.Add(this.splitContainer2);
            this.ctrlSidebarSplitPanel.Size = new System.Drawing.Size(127, 584);
            this.ctrlSidebarSplitPanel.SplitterDistance = 292;
            this.ctrlSidebarSplitPanel.SplitterWidth = 1;
            this.ctrlSidebarSplitPanel.TabIndex = 1;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.label3);
            this.splitContainer3.Panel1MinSize = 22;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.ctrlSearchPanel);
            this.splitContainer3.Size = new System.Drawing.Size(127, 292);
            this.splitContainer3.SplitterDistance = 22;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(203)))));
            this.label3.Location = new System.Drawing.Point(0, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 14);
            this.label3.TabIndex = 26;
            this.label3.Text = "Inventory Reports";
            // 
            // ctrlSearchPanel
            // 
            this.ctrlSearchPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSearchPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlSearchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSearchPanel.Controls.Add(this.ctrlLinkGoToReports);
            this.ctrlSearchPanel.Controls.Add(this.linkLabel5);
            this.ctrlSearchPanel.Controls.Add(this.linkLabel4);
            this.ctrlSearchPanel.Controls.Add(this.linkLabel3);
            this.ctrlSearchPanel.Controls.Add(this.linkLabel2);
            this.ctrlSearchPanel.Controls.Add(this.linkLabel1);
            this.ctrlSearchPanel.Curvature = 3;
            this.ctrlSearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSearchPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlSearchPanel.Name = "ctrlSearchPanel";
            this.ctrlSearchPanel.Padding = new System.Windows.Forms.Padding(3);
            this.ctrlSearchPanel.Size = new System.Drawing.Size(127, 269);
            this.ctrlSearchPanel.StickyParent = null;
            this.ctrlSearchPanel.TabIndex = 1;
            // 
            // ctrlLinkGoToReports
            // 
            this.ctrlLinkGoToReports.ActiveLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToReports.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlLinkGoToReports.AutoSize = true;
            this.ctrlLinkGoToReports.DisabledLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToReports.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLinkGoToReports.ForeColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToReports.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLinkGoToReports.LinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToReports.Location = new System.Drawing.Point(51, 249);
            this.ctrlLinkGoToReports.Name = "ctrlLinkGoToReports";
            this.ctrlLinkGoToReports.Size = new System.Drawing.Size(72, 13);
            this.ctrlLinkGoToReports.TabIndex = 5;
            this.ctrlLinkGoToReports.TabStop = true;
            this.ctrlLinkGoToReports.Text = "More Reports";
            this.ctrlLinkGoToReports.VisitedLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToReports.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkGoToReports_LinkClicked);
            // 
            // linkLabel5
            // 
            this.linkLabel5.ActiveLinkColor = System.Drawing.Color.Gray;
            this.linkLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.DisabledLinkColor = System.Drawing.Color.Gray;
            this.linkLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel5.ForeColor = System.Drawing.Color.Gray;
            this.linkLabel5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel5.LinkColor = System.Drawing.Color.Gray;
            this.linkLabel5.Location = new System.Drawing.Point(10, 203);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(73, 26);
            this.linkLabel5.TabIndex = 4;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "Product Price \r\nList";
            this.linkLabel5.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // linkLabel4
            // 
            this.linkLabel4.ActiveLinkColor = System.Drawing.Color.Gray;
            this.linkLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.DisabledLinkColor = System.Drawing.Color.Gray;
            this.linkLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel4.ForeColor = System.Drawing.Color.Gray;
            this.linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel4.LinkColor = System.Drawing.Color.Gray;
            this.linkLabel4.Location = new System.Drawing.Point(10, 158);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(89, 26);
            this.linkLabel4.TabIndex = 3;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "Stock Reordering\r\nReport";
            this.linkLabel4.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.ActiveLinkColor = System.Drawing.Color.Gray;
            this.linkLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.DisabledLinkColor = System.Drawing.Color.Gray;
            this.linkLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel3.ForeColor = System.Drawing.Color.Gray;
            this.linkLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel3.LinkColor = System.Drawing.Color.Gray;
            this.linkLabel3.Location = new System.Drawing.Point(10, 113);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(108, 26);
            this.linkLabel3.TabIndex = 2;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "Inventory Movement\r\nReport";
            this.linkLabel3.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.ActiveLinkColor = System.Drawing.Color.Gray;
            this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.DisabledLinkColor = System.Drawing.Color.Gray;
            this.linkLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel2.ForeColor = System.Drawing.Color.Gray;
            this.linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel2.LinkColor = System.Drawing.Color.Gray;
            this.linkLabel2.Location = new System.Drawing.Point(10, 68);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(93, 26);
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Inventory Details \r\nReport";
            this.linkLabel2.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Gray;
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.Gray;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = System.Drawing.Color.Gray;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.Gray;
            this.linkLabel1.Location = new System.Drawing.Point(10, 23);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(102, 26);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Inventory Summary\r\nReport";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.Gray;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.label15);
            this.splitContainer2.Panel1MinSize = 22;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel1);
            this.splitContainer2.Size = new System.Drawing.Size(127, 291);
            this.splitContainer2.SplitterDistance = 22;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(203)))));
            this.label15.Location = new System.Drawing.Point(0, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 14);
            this.label15.TabIndex = 26;
            this.label15.Text = "Help Topics";
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkGoToHelpCenter);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost3);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost5);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost4);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost1);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLinkPost2);
            this.ctrlCustomPanel1.Curvature = 3;
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(127, 268);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // ctrlLinkGoToHelpCenter
            // 
            this.ctrlLinkGoToHelpCenter.ActiveLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToHelpCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlLinkGoToHelpCenter.AutoSize = true;
            this.ctrlLinkGoToHelpCenter.DisabledLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToHelpCenter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLinkGoToHelpCenter.ForeColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToHelpCenter.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLinkGoToHelpCenter.LinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToHelpCenter.Location = new System.Drawing.Point(34, 248);
            this.ctrlLinkGoToHelpCenter.Name = "ctrlLinkGoToHelpCenter";
            this.ctrlLinkGoToHelpCenter.Size = new System.Drawing.Size(88, 13);
            this.ctrlLinkGoToHelpCenter.TabIndex = 5;
            this.ctrlLinkGoToHelpCenter.TabStop = true;
            this.ctrlLinkGoToHelpCenter.Text = "More Help Topics";
            this.ctrlLinkGoToHelpCenter.VisitedLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkGoToHelpCenter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkGoToHelpCenter_LinkClicked);
            // 
            // ctrlLinkPost3
            // 
            this.ctrlLinkPost3.ActiveLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlLinkPost3.AutoEllipsis = true;
            this.ctrlLinkPost3.DisabledLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLinkPost3.ForeColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLinkPost3.LinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost3.Location = new System.Drawing.Point(7, 113);
            this.ctrlLinkPost3.Name = "ctrlLinkPost3";
            this.ctrlLinkPost3.Size = new System.Drawing.Size(114, 26);
            this.ctrlLinkPost3.TabIndex = 2;
            this.ctrlLinkPost3.TabStop = true;
            this.ctrlLinkPost3.Text = "How-to create a new \r\n closeout Product";
            this.ctrlLinkPost3.VisitedLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost3_LinkClicked);
            // 
            // ctrlLinkPost5
            // 
            this.ctrlLinkPost5.ActiveLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlLinkPost5.AutoEllipsis = true;
            this.ctrlLinkPost5.DisabledLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLinkPost5.ForeColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLinkPost5.LinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost5.Location = new System.Drawing.Point(7, 203);
            this.ctrlLinkPost5.Name = "ctrlLinkPost5";
            this.ctrlLinkPost5.Size = new System.Drawing.Size(114, 26);
            this.ctrlLinkPost5.TabIndex = 4;
            this.ctrlLinkPost5.TabStop = true;
            this.ctrlLinkPost5.Text = "Naming conventions \r\n for Product Codes";
            this.ctrlLinkPost5.VisitedLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost5_LinkClicked);
            // 
            // ctrlLinkPost4
            // 
            this.ctrlLinkPost4.ActiveLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlLinkPost4.AutoEllipsis = true;
            this.ctrlLinkPost4.DisabledLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLinkPost4.ForeColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLinkPost4.LinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost4.Location = new System.Drawing.Point(7, 158);
            this.ctrlLinkPost4.Name = "ctrlLinkPost4";
            this.ctrlLinkPost4.Size = new System.Drawing.Size(114, 26);
            this.ctrlLinkPost4.TabIndex = 3;
            this.ctrlLinkPost4.TabStop = true;
            this.ctrlLinkPost4.Text = "This is a very very \r\n long topic name that...";
            this.ctrlLinkPost4.VisitedLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost4_LinkClicked);
            // 
            // ctrlLinkPost1
            // 
            this.ctrlLinkPost1.ActiveLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlLinkPost1.AutoEllipsis = true;
            this.ctrlLinkPost1.DisabledLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLinkPost1.ForeColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLinkPost1.LinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost1.Location = new System.Drawing.Point(7, 23);
            this.ctrlLinkPost1.Name = "ctrlLinkPost1";
            this.ctrlLinkPost1.Size = new System.Drawing.Size(114, 26);
            this.ctrlLinkPost1.TabIndex = 0;
            this.ctrlLinkPost1.TabStop = true;
            this.ctrlLinkPost1.Text = "Product Module \r\n Overview";
            this.ctrlLinkPost1.VisitedLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost1_LinkClicked);
            // 
            // ctrlLinkPost2
            // 
            this.ctrlLinkPost2.ActiveLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlLinkPost2.AutoEllipsis = true;
            this.ctrlLinkPost2.DisabledLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLinkPost2.ForeColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLinkPost2.LinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost2.Location = new System.Drawing.Point(7, 68);
            this.ctrlLinkPost2.Name = "ctrlLinkPost2";
            this.ctrlLinkPost2.Size = new System.Drawing.Size(114, 26);
            this.ctrlLinkPost2.TabIndex = 1;
            this.ctrlLinkPost2.TabStop = true;
            this.ctrlLinkPost2.Text = "How do I sell John \r\n Deere trucks to eve...";
            this.ctrlLinkPost2.VisitedLinkColor = System.Drawing.Color.Gray;
            this.ctrlLinkPost2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost2_LinkClicked);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.InitialDelay = 800;
            this.visualTipProvider1.Opacity = 0.9D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(212)))), ((int)(((byte)(240)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.ReshowDelay = 800;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.DropShadow;
            // 
            // CtrlInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlRootPanel);
            this.Name = "CtrlInventory";
            this.Size = new System.Drawing.Size(882, 645);
            this.ctrlRootPanel.ResumeLayout(false);
            this.ctrlTitleSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlTitleSplitPanel.Panel1.PerformLayout();
            this.ctrlTitleSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlTitleSplitPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ctrlMainPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.ctrlCustomPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlAdjustStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTransferStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCountStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReorderStock)).EndInit();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProductCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCurrentStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlToReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlToUnstock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlToPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlToReceive)).EndInit();
            this.ctrlSidebarSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlSidebarSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlSidebarSplitPanel.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.ctrlSearchPanel.ResumeLayout(false);
            this.ctrlSearchPanel.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.ctrlCustomPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
