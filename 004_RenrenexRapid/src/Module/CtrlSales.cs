/*
 * Builds the Sales home page: a diagram of picture buttons joined by lines for the sales steps, a
 * Sales Reports link list and a Help Topics list of the latest forum posts. Hovering over a step
 * button starts that step's WinForms timer. Each tick lights one more element along the chain:
 * first the button, then each downstream line and button. Leaving the button stops the timer and
 * sets the same chain back to inactive images and LineInactiveColor. Clicks forward to
 * FmRootWindow.Instance actions, and some then switch the resulting CtrlSalesOrder page to a
 * matching tab. The help list is filled on load and again whenever the forum message cache raises
 * its update event, and that subscription is removed in Dispose.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Skybound.VisualTips;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Control for the Sales module.
	/// </summary>
	public class CtrlSales : Base.BaseUserControl
	{
		#region Membership
		private const int MAX_STRING_LENGTH = 18;

		/// <summary>
		/// Logger keyed to this class; RefreshHelpLatestPosts writes to it when loading the help
		/// posts fails.
		/// </summary>
		private static readonly ILog log
			= LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Has the same signature as InitHelpLatestPosts, so that method can queue itself onto the
		/// UI thread through BeginInvoke.
		/// </summary>
		private delegate void InitHelpLatestPosts_Callback(ForumMessageList latestPostsList);

		/// <summary>
		/// Access the Formatted line colors
		/// </summary>
		private System.Drawing.Color LineActiveColor = System.Drawing.Color.DarkGray;
		/// <summary>
		/// The designer draws every connector line in LightGray, so restoring this color on mouse
		/// leave returns a line to its starting look.
		/// </summary>
		private System.Drawing.Color LineInactiveColor = System.Drawing.Color.LightGray;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Base.CtrlCustomPanel ctrlRootPanel;
		private Base.CtrlStyledSplitContainer ctrlTitleSplitPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox6;
		private Base.CtrlCustomPanel ctrlMainPanel;
		private Base.CtrlCustomPanel ctrlCustomPanel5;
		private Base.CtrlStyledSplitContainer splitContainer1;
		private Base.CtrlStyledSplitContainer ctrlSidebarSplitPanel;
		private Base.CtrlStyledSplitContainer splitContainer2;
		private System.Windows.Forms.Label label15;
		private Base.CtrlCustomPanel ctrlCustomPanel1;
		private Base.CtrlStyledSplitContainer splitContainer3;
		private System.Windows.Forms.Label label3;
		private Base.CtrlCustomPanel ctrlSearchPanel;
		private Base.CtrlLinkLabel ctrlLinkPost3;
		private Base.CtrlLinkLabel ctrlLinkPost5;
		private Base.CtrlLinkLabel ctrlLinkPost4;
		private Base.CtrlLinkLabel ctrlLinkPost1;
		private Base.CtrlLinkLabel ctrlLinkPost2;
		private PictureBox ctrlToReturn;
		private PictureBox ctrlToUnstock;
		private PictureBox ctrlToPayment;
		private PictureBox ctrlToReceive;
		private PictureBox pictureBox3;
		private PictureBox pictureBox2;
		private PictureBox pictureBox4;
		private VisualTipProvider visualTipProvider1;
		/// <summary>
		/// Each of these timers drives one hover animation. None sets an Interval, so each keeps
		/// the WinForms default of 100 ms. Their Tick handlers are attached in OnLoad rather than
		/// in the designer code.
		/// </summary>
		private Timer timerOrderSales;
		private Timer timerPick;
		private Timer timerPack;
		private Timer timerShip;
		private Timer timerQuote;
		private Timer timerReturn;
		private Base.CtrlStyledSplitContainer splitContainer4;
		private Base.CtrlStyledSplitContainer splitContainer5;
		private Base.CtrlCustomPanel ctrlCustomPanel2;
		private PictureBox ctrlInvoice;
		private PictureBox ctrlShip;
		private PictureBox ctrlRestock;
		private PictureBox ctrlReturn;
		private PictureBox ctrlPack;
		private PictureBox ctrlPick;
		private PictureBox ctrlOrderSales;
		private PictureBox ctrlQuote;
		private Base.CtrlStyledSplitContainer splitContainer6;
		private Base.CtrlCustomPanel ctrlCustomPanel3;
		private PictureBox ctrlCustomer;
		private Label label4;
		private Label label2;
		private Base.CtrlLinkLabel linkLabel5;
		private Base.CtrlLinkLabel linkLabel4;
		private Base.CtrlLinkLabel linkLabel3;
		private Base.CtrlLinkLabel linkLabel2;
		private Base.CtrlLinkLabel linkLabel1;
		private Base.CtrlLine ctrlLineToPick;
		private Base.CtrlLine ctrlLineToPack;
		private Base.CtrlLine ctrlLineToShip;
		private Base.CtrlLine ctrlLineToInvoice;
		private Base.CtrlLine ctrlLineToOrder;
		private Base.CtrlLine ctrlLineToReturn;
		private Base.CtrlLine ctrlLineToRestock;
		private LinkLabel ctrlLinkGoToHelpCenter;
		private LinkLabel ctrlLinkGoToReports;
		#endregion

		#region Constructor / Dispose
		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Runs on every Dispose call, whatever the disposing flag, so the singleton cache
			// manager drops its handler for this control.
			DisposeCleanup();

			if( disposing )
			{
				if(components != null)
				{
					// components owns the tip provider and the six timers, so disposing it also
					// disposes them.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSales));
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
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
			this.ctrlInvoice = new System.Windows.Forms.PictureBox();
			this.ctrlShip = new System.Windows.Forms.PictureBox();
			this.ctrlRestock = new System.Windows.Forms.PictureBox();
			this.ctrlReturn = new System.Windows.Forms.PictureBox();
			this.ctrlPack = new System.Windows.Forms.PictureBox();
			this.ctrlPick = new System.Windows.Forms.PictureBox();
			this.ctrlOrderSales = new System.Windows.Forms.PictureBox();
			this.ctrlQuote = new System.Windows.Forms.PictureBox();
			this.ctrlLineToPick = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlLineToPack = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlLineToShip = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlLineToInvoice = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlLineToOrder = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlLineToReturn = new Renrenex.Rapid.Base.CtrlLine();
			this.ctrlLineToRestock = new Renrenex.Rapid.Base.CtrlLine();
			this.splitContainer6 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label2 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomer = new System.Windows.Forms.PictureBox();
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
			this.timerOrderSales = new System.Windows.Forms.Timer(this.components);
			this.timerPick = new System.Windows.Forms.Timer(this.components);
			this.timerPack = new System.Windows.Forms.Timer(this.components);
			this.timerShip = new System.Windows.Forms.Timer(this.components);
			this.timerQuote = new System.Windows.Forms.Timer(this.components);
			this.timerReturn = new System.Windows.Forms.Timer(this.components);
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
			((System.ComponentModel.ISupportInitialize)(this.ctrlInvoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlShip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlRestock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlReturn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPick)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlOrderSales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlQuote)).BeginInit();
			this.splitContainer6.Panel1.SuspendLayout();
			this.splitContainer6.Panel2.SuspendLayout();
			this.splitContainer6.SuspendLayout();
			this.ctrlCustomPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlCustomer)).BeginInit();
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
			this.ctrlRootPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(197)))), ((int)(((byte)(73)))));
			this.ctrlRootPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlRootPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(179)))), ((int)(((byte)(116)))));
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
			this.ctrlTitleSplitPanel.TabStop = false;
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
			this.pictureBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox6.BackgroundImage")));
			this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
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
			this.label1.Size = new System.Drawing.Size(60, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sales";
			// 
			// ctrlMainPanel
			// 
			this.ctrlMainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(242)))), ((int)(((byte)(217)))));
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
			this.splitContainer1.TabStop = false;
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
			this.splitContainer4.TabStop = false;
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
			this.splitContainer5.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.DarkGray;
			this.label4.Location = new System.Drawing.Point(0, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 14);
			this.label4.TabIndex = 28;
			this.label4.Text = "Sales Process";
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel2.Controls.Add(this.ctrlInvoice);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlShip);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlRestock);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlReturn);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlPack);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlPick);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlOrderSales);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlQuote);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToPick);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToPack);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToShip);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToInvoice);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToOrder);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToReturn);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLineToRestock);
			this.ctrlCustomPanel2.Curvature = 5;
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(706, 385);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 1;
			// 
			// ctrlInvoice
			// 
			this.ctrlInvoice.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlInvoice.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice_inactivate;
			this.ctrlInvoice.Location = new System.Drawing.Point(475, 142);
			this.ctrlInvoice.Name = "ctrlInvoice";
			this.ctrlInvoice.Size = new System.Drawing.Size(85, 101);
			this.ctrlInvoice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlInvoice.TabIndex = 40;
			this.ctrlInvoice.TabStop = false;
			visualTip1.Image = ((System.Drawing.Image)(resources.GetObject("visualTip1.Image")));
			visualTip1.Text = "Create an invoice for the customer and collect payment for it.  Invoices can be cre" +
				"ated as part of a Sales Order, or stand-alone.";
			visualTip1.Title = "Invoice";
			this.visualTipProvider1.SetVisualTip(this.ctrlInvoice, visualTip1);
			this.ctrlInvoice.Click += new System.EventHandler(this.ctrlInvoice_Click);
			this.ctrlInvoice.MouseEnter += new System.EventHandler(this.ctrlInvoice_MouseEnter);
			this.ctrlInvoice.MouseLeave += new System.EventHandler(this.ctrlInvoice_MouseLeave);
			// 
			// ctrlShip
			// 
			this.ctrlShip.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlShip.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlShip.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship_inactivate;
			this.ctrlShip.Location = new System.Drawing.Point(366, 142);
			this.ctrlShip.Name = "ctrlShip";
			this.ctrlShip.Size = new System.Drawing.Size(85, 101);
			this.ctrlShip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlShip.TabIndex = 39;
			this.ctrlShip.TabStop = false;
			visualTip2.Image = ((System.Drawing.Image)(resources.GetObject("visualTip2.Image")));
			visualTip2.Text = "Ship out packed boxes or pallets to customers.  The software will automatically d" +
				"educt inventory when products are shipped.";
			visualTip2.Title = "Ship";
			this.visualTipProvider1.SetVisualTip(this.ctrlShip, visualTip2);
			this.ctrlShip.Click += new System.EventHandler(this.ctrlShip_Click);
			this.ctrlShip.MouseEnter += new System.EventHandler(this.ctrlShip_MouseEnter);
			this.ctrlShip.MouseLeave += new System.EventHandler(this.ctrlShip_MouseLeave);
			// 
			// ctrlRestock
			// 
			this.ctrlRestock.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlRestock.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlRestock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_restock_inactivate;
			this.ctrlRestock.Location = new System.Drawing.Point(583, 264);
			this.ctrlRestock.Name = "ctrlRestock";
			this.ctrlRestock.Size = new System.Drawing.Size(85, 101);
			this.ctrlRestock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlRestock.TabIndex = 38;
			this.ctrlRestock.TabStop = false;
			visualTip3.Image = ((System.Drawing.Image)(resources.GetObject("visualTip3.Image")));
			visualTip3.Text = "Some returned products can be restocked back to your inventory storage so that th" +
				"ey can be sold again later.";
			visualTip3.Title = "Restock";
			this.visualTipProvider1.SetVisualTip(this.ctrlRestock, visualTip3);
			this.ctrlRestock.Click += new System.EventHandler(this.ctrlRestock_Click);
			this.ctrlRestock.MouseEnter += new System.EventHandler(this.ctrlUnstock_MouseEnter);
			this.ctrlRestock.MouseLeave += new System.EventHandler(this.ctrlUnstock_MouseLeave);
			// 
			// ctrlReturn
			// 
			this.ctrlReturn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlReturn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlReturn.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_return_inactivate_1;
			this.ctrlReturn.Location = new System.Drawing.Point(475, 264);
			this.ctrlReturn.Name = "ctrlReturn";
			this.ctrlReturn.Size = new System.Drawing.Size(85, 101);
			this.ctrlReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlReturn.TabIndex = 37;
			this.ctrlReturn.TabStop = false;
			visualTip4.Image = ((System.Drawing.Image)(resources.GetObject("visualTip4.Image")));
			visualTip4.Text = "Customers may return products to your company, and credits may be given to the cu" +
				"stomers for the return.";
			visualTip4.Title = "Return";
			this.visualTipProvider1.SetVisualTip(this.ctrlReturn, visualTip4);
			this.ctrlReturn.Click += new System.EventHandler(this.ctrlReturn_Click);
			this.ctrlReturn.MouseEnter += new System.EventHandler(this.ctrlReturn_MouseEnter);
			this.ctrlReturn.MouseLeave += new System.EventHandler(this.ctrlReturn_MouseLeave);
			// 
			// ctrlPack
			// 
			this.ctrlPack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlPack.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlPack.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_pack_inactivate;
			this.ctrlPack.Location = new System.Drawing.Point(257, 142);
			this.ctrlPack.Name = "ctrlPack";
			this.ctrlPack.Size = new System.Drawing.Size(85, 101);
			this.ctrlPack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlPack.TabIndex = 36;
			this.ctrlPack.TabStop = false;
			visualTip5.Image = ((System.Drawing.Image)(resources.GetObject("visualTip5.Image")));
			visualTip5.Text = "Pack products into boxes or pallets and have them ready to be shipped to custome" +
				"rs.";
			visualTip5.Title = "Pack";
			this.visualTipProvider1.SetVisualTip(this.ctrlPack, visualTip5);
			this.ctrlPack.Click += new System.EventHandler(this.ctrlPack_Click);
			this.ctrlPack.MouseEnter += new System.EventHandler(this.ctrlPack_MouseEnter);
			this.ctrlPack.MouseLeave += new System.EventHandler(this.ctrlPack_MouseLeave);
			// 
			// ctrlPick
			// 
			this.ctrlPick.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlPick.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlPick.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_pick_inactivate;
			this.ctrlPick.Location = new System.Drawing.Point(148, 142);
			this.ctrlPick.Name = "ctrlPick";
			this.ctrlPick.Size = new System.Drawing.Size(85, 101);
			this.ctrlPick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlPick.TabIndex = 35;
			this.ctrlPick.TabStop = false;
			visualTip6.Image = ((System.Drawing.Image)(resources.GetObject("visualTip6.Image")));
			visualTip6.Text = "Pick products out from storage locations to be shipped out to the customer.";
			visualTip6.Title = "Pick";
			this.visualTipProvider1.SetVisualTip(this.ctrlPick, visualTip6);
			this.ctrlPick.Click += new System.EventHandler(this.ctrlPick_Click);
			this.ctrlPick.MouseEnter += new System.EventHandler(this.ctrlPick_MouseEnter);
			this.ctrlPick.MouseLeave += new System.EventHandler(this.ctrlPick_MouseLeave);
			// 
			// ctrlOrderSales
			// 
			this.ctrlOrderSales.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlOrderSales.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlOrderSales.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_order_inactivate_1;
			this.ctrlOrderSales.Location = new System.Drawing.Point(37, 142);
			this.ctrlOrderSales.Name = "ctrlOrderSales";
			this.ctrlOrderSales.Size = new System.Drawing.Size(85, 101);
			this.ctrlOrderSales.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlOrderSales.TabIndex = 34;
			this.ctrlOrderSales.TabStop = false;
			visualTip7.Image = ((System.Drawing.Image)(resources.GetObject("visualTip7.Image")));
			visualTip7.Text = "Create a new Sales Order for a customer.  The whole sales process will be tracked" +
				" by the Sales Order.";
			visualTip7.Title = "Order";
			this.visualTipProvider1.SetVisualTip(this.ctrlOrderSales, visualTip7);
			this.ctrlOrderSales.Click += new System.EventHandler(this.ctrlOrderSales_Click);
			this.ctrlOrderSales.MouseEnter += new System.EventHandler(this.ctrlOrderSales_MouseEnter);
			this.ctrlOrderSales.MouseLeave += new System.EventHandler(this.ctrlOrderSales_MouseLeave);
			// 
			// ctrlQuote
			// 
			this.ctrlQuote.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlQuote.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlQuote.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_quote_inactivate;
			this.ctrlQuote.Location = new System.Drawing.Point(37, 20);
			this.ctrlQuote.Name = "ctrlQuote";
			this.ctrlQuote.Size = new System.Drawing.Size(85, 101);
			this.ctrlQuote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlQuote.TabIndex = 41;
			this.ctrlQuote.TabStop = false;
			visualTip8.Image = ((System.Drawing.Image)(resources.GetObject("visualTip8.Image")));
			visualTip8.Text = "Create a new Sales Quote for customers who want estimates on product prices.  Quot" +
				"es can then be converted into a Sales Order if the customer chooses to purchase" +
				".";
			visualTip8.Title = "Quote";
			this.visualTipProvider1.SetVisualTip(this.ctrlQuote, visualTip8);
			this.ctrlQuote.Click += new System.EventHandler(this.ctrlQuote_Click);
			this.ctrlQuote.MouseEnter += new System.EventHandler(this.ctrlQuote_MouseEnter);
			this.ctrlQuote.MouseLeave += new System.EventHandler(this.ctrlQuote_MouseLeave);
			// 
			// ctrlLineToPick
			// 
			this.ctrlLineToPick.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToPick.Angle = 90;
			this.ctrlLineToPick.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToPick.Location = new System.Drawing.Point(109, 191);
			this.ctrlLineToPick.Name = "ctrlLineToPick";
			this.ctrlLineToPick.Size = new System.Drawing.Size(54, 2);
			this.ctrlLineToPick.TabIndex = 42;
			this.ctrlLineToPick.TabStop = false;
			this.ctrlLineToPick.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlLineToPack
			// 
			this.ctrlLineToPack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToPack.Angle = 90;
			this.ctrlLineToPack.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToPack.Location = new System.Drawing.Point(218, 191);
			this.ctrlLineToPack.Name = "ctrlLineToPack";
			this.ctrlLineToPack.Size = new System.Drawing.Size(54, 2);
			this.ctrlLineToPack.TabIndex = 43;
			this.ctrlLineToPack.TabStop = false;
			this.ctrlLineToPack.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlLineToShip
			// 
			this.ctrlLineToShip.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToShip.Angle = 90;
			this.ctrlLineToShip.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToShip.Location = new System.Drawing.Point(327, 191);
			this.ctrlLineToShip.Name = "ctrlLineToShip";
			this.ctrlLineToShip.Size = new System.Drawing.Size(54, 2);
			this.ctrlLineToShip.TabIndex = 44;
			this.ctrlLineToShip.TabStop = false;
			this.ctrlLineToShip.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlLineToInvoice
			// 
			this.ctrlLineToInvoice.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToInvoice.Angle = 90;
			this.ctrlLineToInvoice.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToInvoice.Location = new System.Drawing.Point(436, 191);
			this.ctrlLineToInvoice.Name = "ctrlLineToInvoice";
			this.ctrlLineToInvoice.Size = new System.Drawing.Size(54, 2);
			this.ctrlLineToInvoice.TabIndex = 45;
			this.ctrlLineToInvoice.TabStop = false;
			this.ctrlLineToInvoice.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlLineToOrder
			// 
			this.ctrlLineToOrder.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToOrder.Angle = 0;
			this.ctrlLineToOrder.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToOrder.Location = new System.Drawing.Point(78, 104);
			this.ctrlLineToOrder.Name = "ctrlLineToOrder";
			this.ctrlLineToOrder.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.ctrlLineToOrder.Size = new System.Drawing.Size(2, 54);
			this.ctrlLineToOrder.TabIndex = 46;
			this.ctrlLineToOrder.TabStop = false;
			this.ctrlLineToOrder.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlLineToReturn
			// 
			this.ctrlLineToReturn.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToReturn.Angle = 0;
			this.ctrlLineToReturn.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToReturn.Location = new System.Drawing.Point(516, 223);
			this.ctrlLineToReturn.Name = "ctrlLineToReturn";
			this.ctrlLineToReturn.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.ctrlLineToReturn.Size = new System.Drawing.Size(2, 54);
			this.ctrlLineToReturn.TabIndex = 47;
			this.ctrlLineToReturn.TabStop = false;
			this.ctrlLineToReturn.TopLineColor = System.Drawing.Color.LightGray;
			// 
			// ctrlLineToRestock
			// 
			this.ctrlLineToRestock.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlLineToRestock.Angle = 90;
			this.ctrlLineToRestock.BottomLineColor = System.Drawing.Color.LightGray;
			this.ctrlLineToRestock.Location = new System.Drawing.Point(543, 313);
			this.ctrlLineToRestock.Name = "ctrlLineToRestock";
			this.ctrlLineToRestock.Size = new System.Drawing.Size(54, 2);
			this.ctrlLineToRestock.TabIndex = 48;
			this.ctrlLineToRestock.TabStop = false;
			this.ctrlLineToRestock.TopLineColor = System.Drawing.Color.LightGray;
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
			this.splitContainer6.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.DarkGray;
			this.label2.Location = new System.Drawing.Point(0, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(116, 14);
			this.label2.TabIndex = 27;
			this.label2.Text = "Sales Information";
			// 
			// ctrlCustomPanel3
			// 
			this.ctrlCustomPanel3.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlCustomPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel3.Controls.Add(this.ctrlCustomer);
			this.ctrlCustomPanel3.Curvature = 5;
			this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			this.ctrlCustomPanel3.Size = new System.Drawing.Size(706, 152);
			this.ctrlCustomPanel3.StickyParent = null;
			this.ctrlCustomPanel3.TabIndex = 1;
			// 
			// ctrlCustomer
			// 
			this.ctrlCustomer.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ctrlCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlCustomer.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_customer_inactivate;
			this.ctrlCustomer.Location = new System.Drawing.Point(37, 26);
			this.ctrlCustomer.Name = "ctrlCustomer";
			this.ctrlCustomer.Size = new System.Drawing.Size(85, 101);
			this.ctrlCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ctrlCustomer.TabIndex = 18;
			this.ctrlCustomer.TabStop = false;
			visualTip9.Image = ((System.Drawing.Image)(resources.GetObject("visualTip9.Image")));
			visualTip9.Text = "See a listing of customers and their related information.";
			visualTip9.Title = "Customer";
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomer, visualTip9);
			this.ctrlCustomer.Click += new System.EventHandler(this.ctrlCustomer_Click);
			this.ctrlCustomer.MouseEnter += new System.EventHandler(this.ctrlCustomer_MouseEnter);
			this.ctrlCustomer.MouseLeave += new System.EventHandler(this.ctrlCustomer_MouseLeave);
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
			this.ctrlToReturn.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_return_inactivate;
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
			this.ctrlToUnstock.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_unstock_inactivate;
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
			this.ctrlToPayment.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_payment_inactivate;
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
			this.ctrlToReceive.Image = global::Renrenex.Rapid.Base.Properties.Resources.BigBttn_receive_inactivate;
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
			this.ctrlSidebarSplitPanel.TabIndex = 0;
			this.ctrlSidebarSplitPanel.TabStop = false;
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
			this.splitContainer3.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(193)))), ((int)(((byte)(93)))));
			this.label3.Location = new System.Drawing.Point(0, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 14);
			this.label3.TabIndex = 26;
			this.label3.Text = "Sales Reports";
			// 
			// ctrlSearchPanel
			// 
			this.ctrlSearchPanel.BackColor = System.Drawing.Color.Transparent;
			this.ctrlSearchPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(193)))), ((int)(((byte)(66)))));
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
			this.ctrlLinkGoToReports.Location = new System.Drawing.Point(54, 252);
			this.ctrlLinkGoToReports.Name = "ctrlLinkGoToReports";
			this.ctrlLinkGoToReports.Size = new System.Drawing.Size(72, 13);
			this.ctrlLinkGoToReports.TabIndex = 36;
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
			this.linkLabel5.Size = new System.Drawing.Size(78, 26);
			this.linkLabel5.TabIndex = 34;
			this.linkLabel5.TabStop = true;
			this.linkLabel5.Text = "Back Order by \r\nCustomer";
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
			this.linkLabel4.Size = new System.Drawing.Size(98, 26);
			this.linkLabel4.TabIndex = 33;
			this.linkLabel4.TabStop = true;
			this.linkLabel4.Text = "Customer Payment\r\nSummary";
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
			this.linkLabel3.Size = new System.Drawing.Size(99, 26);
			this.linkLabel3.TabIndex = 32;
			this.linkLabel3.TabStop = true;
			this.linkLabel3.Text = "Sales Order\r\nOperational Report";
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
			this.linkLabel2.Size = new System.Drawing.Size(69, 26);
			this.linkLabel2.TabIndex = 31;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Sales Order\r\nProfit Report";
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
			this.linkLabel1.Size = new System.Drawing.Size(91, 26);
			this.linkLabel1.TabIndex = 30;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Sales by\r\nProduct Summary";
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
			this.splitContainer2.TabStop = false;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(193)))), ((int)(((byte)(93)))));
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
			this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(193)))), ((int)(((byte)(66)))));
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
			this.ctrlCustomPanel1.TabIndex = 1;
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
			this.ctrlLinkGoToHelpCenter.TabIndex = 34;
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
			this.ctrlLinkPost3.TabIndex = 31;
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
			this.ctrlLinkPost5.TabIndex = 33;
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
			this.ctrlLinkPost4.TabIndex = 32;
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
			this.ctrlLinkPost1.TabIndex = 29;
			this.ctrlLinkPost1.TabStop = true;
			this.ctrlLinkPost1.Text = "1234567890123 213541563413";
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
			this.ctrlLinkPost2.TabIndex = 30;
			this.ctrlLinkPost2.TabStop = true;
			this.ctrlLinkPost2.Text = "How do I sell John \r\n Deere trucks to eve...";
			this.ctrlLinkPost2.VisitedLinkColor = System.Drawing.Color.Gray;
			this.ctrlLinkPost2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost2_LinkClicked);
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.InitialDelay = 800;
			this.visualTipProvider1.Opacity = 0.9D;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(242)))), ((int)(((byte)(217)))));
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(163)))));
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(193)))), ((int)(((byte)(66)))));
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.ReshowDelay = 800;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Bottom;
			// 
			// CtrlSales
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ctrlRootPanel);
			this.Name = "CtrlSales";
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
			((System.ComponentModel.ISupportInitialize)(this.ctrlInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlShip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlRestock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlReturn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPick)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlOrderSales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlQuote)).EndInit();
			this.splitContainer6.Panel1.ResumeLayout(false);
			this.splitContainer6.Panel1.PerformLayout();
			this.splitContainer6.Panel2.ResumeLayout(false);
			this.splitContainer6.ResumeLayout(false);
			this.ctrlCustomPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ctrlCustomer)).EndInit();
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

		/// <summary>
		/// Initialize
		/// </summary>
		public CtrlSales()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Load
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// The base load runs first, then the help list is filled and the update handlers are
			// wired.
			base.OnLoad(e);

			// Initialize latest forum posts
			RefreshHelpLatestPosts();

			// Setup events to watch for latest forum post updates			
			ForumMessageCacheListManager.Instance.CacheUpdatedEvent += new EventHandler(Instance_CacheUpdatedEvent);
			// Tick handlers are attached only here, so a timer started before OnLoad would tick
			// without doing anything.
			timerQuote.Tick += new EventHandler(timerQuote_Tick);
			timerOrderSales.Tick += new EventHandler(timerOrderSales_Tick); ;
			timerPick.Tick += new EventHandler(timerPick_Tick);
			timerPack.Tick += new EventHandler(timerPack_Tick);
			timerShip.Tick += new EventHandler(timerShip_Tick);
			timerReturn.Tick += new EventHandler(timerReturn_Tick);
		}

		/// <summary>
		/// Cleanup done in dispose method
		/// </summary>
		private void DisposeCleanup()
		{
			// Clean up cache watcher
			ForumMessageCacheListManager.Instance.CacheUpdatedEvent -= new EventHandler(Instance_CacheUpdatedEvent);
		}

		#endregion

		#region Properties
		#endregion

		#region Methods

		#region Helper Methods - Formatting
		#endregion

		#region Sales Logic Timer<->UI
		/// <summary>
		/// Each counter holds the number of ticks since its timer was last started by a MouseEnter
		/// handler. Once a counter passes its last step, later ticks match no branch and change
		/// nothing until the mouse leaves.
		/// </summary>
		private int timerQuoteCtr, timerOrderSalesCtr, timerPickCtr, timerPackCtr, timerShipCtr, timerReturnCtr;

		/// <summary>
		/// Tick 0 lights the quote button, tick 1 the line down to the order button, and tick 2 the
		/// order button. At 100 ms per tick the chain is complete after about 300 ms.
		/// </summary>
		private void timerQuote_Tick(object sender, EventArgs e)
		{
			if (timerQuoteCtr == 0)
				ctrlQuote.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_quote;
			else if (timerQuoteCtr == 1)
			{
				ctrlLineToOrder.BottomLineColor = LineActiveColor;
				ctrlLineToOrder.TopLineColor = LineActiveColor;
			}
			else if (timerQuoteCtr == 2)
				ctrlOrderSales.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_order_1;

			timerQuoteCtr++;
		}
		/// <summary>
		/// Walks the main chain in nine ticks: order, line, pick, line, pack, line, ship, line,
		/// invoice. Worked example: at the default 100 ms interval the invoice button lights on
		/// tick 8, about 900 ms after the hover starts.
		/// </summary>
		private void timerOrderSales_Tick(object sender, EventArgs e)
		{
			if (timerOrderSalesCtr == 0)
				ctrlOrderSales.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_order_1;
			else if (timerOrderSalesCtr == 1)
			{
				ctrlLineToPick.BottomLineColor = LineActiveColor;
				ctrlLineToPick.TopLineColor = LineActiveColor;
			}
			else if (timerOrderSalesCtr == 2)
				ctrlPick.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pick;
			else if (timerOrderSalesCtr == 3)
			{
				ctrlLineToPack.BottomLineColor = LineActiveColor;
				ctrlLineToPack.TopLineColor = LineActiveColor;
			}
			else if (timerOrderSalesCtr == 4)
				ctrlPack.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pack;
			else if (timerOrderSalesCtr == 5)
			{
				ctrlLineToShip.BottomLineColor = LineActiveColor;
				ctrlLineToShip.TopLineColor = LineActiveColor;
			}
			else if (timerOrderSalesCtr == 6)
				ctrlShip.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship;
			else if (timerOrderSalesCtr == 7)
			{
				ctrlLineToInvoice.BottomLineColor = LineActiveColor;
				ctrlLineToInvoice.TopLineColor = LineActiveColor;
			}
			else if (timerOrderSalesCtr == 8)
				ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice;

			timerOrderSalesCtr++;
		}
		/// <summary>
		/// The same chain as the order animation, but it starts at pick, so it needs seven ticks (0
		/// to 6).
		/// </summary>
		private void timerPick_Tick(object sender, EventArgs e)
		{
			if (timerPickCtr == 0)
				ctrlPick.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pick;
			else if (timerPickCtr == 1)
			{
				ctrlLineToPack.BottomLineColor = LineActiveColor;
				ctrlLineToPack.TopLineColor = LineActiveColor;
			}
			else if (timerPickCtr == 2)
				ctrlPack.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pack;
			else if (timerPickCtr == 3)
			{
				ctrlLineToShip.BottomLineColor = LineActiveColor;
				ctrlLineToShip.TopLineColor = LineActiveColor;
			}
			else if (timerPickCtr == 4)
				ctrlShip.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship;
			else if (timerPickCtr == 5)
			{
				ctrlLineToInvoice.BottomLineColor = LineActiveColor;
				ctrlLineToInvoice.TopLineColor = LineActiveColor;
			}
			else if (timerPickCtr == 6)
				ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice;

			timerPickCtr++;
		}
		/// <summary>
		/// Starts the chain at pack: five ticks, ending with the invoice button at tick 4.
		/// </summary>
		private void timerPack_Tick(object sender, EventArgs e)
		{
			if (timerPackCtr == 0)
				ctrlPack.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pack;
			else if (timerPackCtr == 1)
			{
				ctrlLineToShip.BottomLineColor = LineActiveColor;
				ctrlLineToShip.TopLineColor = LineActiveColor;
			}
			else if (timerPackCtr == 2)
				ctrlShip.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship;
			else if (timerPackCtr == 3)
			{
				ctrlLineToInvoice.BottomLineColor = LineActiveColor;
				ctrlLineToInvoice.TopLineColor = LineActiveColor;
			}
			else if (timerPackCtr == 4)
				ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice;

			timerPackCtr++;

		}
		/// <summary>
		/// Starts the chain at ship: the ship button, the line to invoice, then the invoice button.
		/// </summary>
		private void timerShip_Tick(object sender, EventArgs e)
		{
			if (timerShipCtr == 0)
				ctrlShip.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship;
			else if (timerShipCtr == 1)
			{
				ctrlLineToInvoice.BottomLineColor = LineActiveColor;
				ctrlLineToInvoice.TopLineColor = LineActiveColor;
			}
			else if (timerShipCtr == 2)
				ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice;

			timerShipCtr++;
		}
		/// <summary>
		/// A separate branch of the diagram: the return button, the line to restock, then the
		/// restock button.
		/// </summary>
		private void timerReturn_Tick(object sender, EventArgs e)
		{
			if (timerReturnCtr == 0)
				ctrlReturn.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_return_1;
			else if (timerReturnCtr == 1)
			{
				ctrlLineToRestock.BottomLineColor = LineActiveColor;
				ctrlLineToRestock.TopLineColor = LineActiveColor;
			}
			else if (timerReturnCtr == 2)
				ctrlRestock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_restock;

			timerReturnCtr++;
		}
		#endregion

		#region UI Mouse Hooks

		/// <summary>
		/// Each MouseEnter handler resets its counter before starting the timer, so every hover
		/// replays the animation from its first step.
		/// </summary>
		private void ctrlQuote_MouseEnter(object sender, EventArgs e)
		{
			timerQuoteCtr = 0;
			timerQuote.Start();
		}
		/// <summary>
		/// Stopping the timer first means no later tick can light an element again after it is
		/// reset below.
		/// </summary>
		private void ctrlQuote_MouseLeave(object sender, EventArgs e)
		{
			timerQuote.Stop();
			ctrlQuote.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_quote_inactivate;
			ctrlLineToOrder.TopLineColor = LineInactiveColor;
			ctrlLineToOrder.BottomLineColor = LineInactiveColor;
			ctrlOrderSales.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_order_inactivate_1;
		}

		private void ctrlOrderSales_MouseEnter(object sender, EventArgs e)
		{
			timerOrderSalesCtr = 0;
			timerOrderSales.Start();
		}
		/// <summary>
		/// Resets every element the order chain can light. These are the same controls the pick,
		/// pack and ship chains use, so those leave handlers reset subsets of this list.
		/// </summary>
		private void ctrlOrderSales_MouseLeave(object sender, EventArgs e)
		{
			timerOrderSales.Stop();
			ctrlOrderSales.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_order_inactivate_1;
			ctrlLineToPick.TopLineColor = LineInactiveColor;
			ctrlLineToPick.BottomLineColor = LineInactiveColor;
			ctrlPick.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pick_inactivate;
			ctrlLineToPack.TopLineColor = LineInactiveColor;
			ctrlLineToPack.BottomLineColor = LineInactiveColor;
			ctrlPack.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pack_inactivate;
			ctrlLineToShip.TopLineColor = LineInactiveColor;
			ctrlLineToShip.BottomLineColor = LineInactiveColor;
			ctrlShip.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship_inactivate;
			ctrlLineToInvoice.TopLineColor = LineInactiveColor;
			ctrlLineToInvoice.BottomLineColor = LineInactiveColor;
			ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice_inactivate;

		}

		/// <summary>
		/// Hover on pick animates only from pick onward; the order button and the line into pick
		/// stay inactive.
		/// </summary>
		private void ctrlPick_MouseEnter(object sender, EventArgs e)
		{
			timerPickCtr = 0;
			timerPick.Start();
		}
		private void ctrlPick_MouseLeave(object sender, EventArgs e)
		{
			timerPick.Stop();
			ctrlPick.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pick_inactivate;
			ctrlLineToPack.TopLineColor = LineInactiveColor;
			ctrlLineToPack.BottomLineColor = LineInactiveColor;
			ctrlPack.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pack_inactivate;
			ctrlLineToShip.TopLineColor = LineInactiveColor;
			ctrlLineToShip.BottomLineColor = LineInactiveColor;
			ctrlShip.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship_inactivate;
			ctrlLineToInvoice.TopLineColor = LineInactiveColor;
			ctrlLineToInvoice.BottomLineColor = LineInactiveColor;
			ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice_inactivate;

		}

		private void ctrlPack_MouseEnter(object sender, EventArgs e)
		{
			timerPackCtr = 0;
			timerPack.Start();
		}
		private void ctrlPack_MouseLeave(object sender, EventArgs e)
		{
			timerPack.Stop();
			ctrlPack.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_pack_inactivate;
			ctrlLineToShip.TopLineColor = LineInactiveColor;
			ctrlLineToShip.BottomLineColor = LineInactiveColor;
			ctrlShip.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship_inactivate;
			ctrlLineToInvoice.TopLineColor = LineInactiveColor;
			ctrlLineToInvoice.BottomLineColor = LineInactiveColor;
			ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice_inactivate;

		}

		private void ctrlShip_MouseEnter(object sender, EventArgs e)
		{
			timerShipCtr = 0;
			timerShip.Start();
		}
		private void ctrlShip_MouseLeave(object sender, EventArgs e)
		{
			timerShip.Stop();
			ctrlShip.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_ship_inactivate;
			ctrlLineToInvoice.TopLineColor = LineInactiveColor;
			ctrlLineToInvoice.BottomLineColor = LineInactiveColor;
			ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice_inactivate;
		}

		/// <summary>
		/// Invoice is the end of the chain, so it has no timer and lights only itself on hover.
		/// </summary>
		private void ctrlInvoice_MouseEnter(object sender, EventArgs e)
		{
			ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice;
		}
		private void ctrlInvoice_MouseLeave(object sender, EventArgs e)
		{
			ctrlInvoice.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_invoice_inactivate;
		}

		private void ctrlReturn_MouseEnter(object sender, EventArgs e)
		{
			timerReturnCtr = 0;
			timerReturn.Start();
		}
		/// <summary>
		/// Resets only the return branch; the main chain is untouched.
		/// </summary>
		private void ctrlReturn_MouseLeave(object sender, EventArgs e)
		{
			timerReturn.Stop();
			ctrlReturn.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_return_inactivate_1;
			ctrlLineToRestock.TopLineColor = LineInactiveColor;
			ctrlLineToRestock.BottomLineColor = LineInactiveColor;
			ctrlRestock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_restock_inactivate;
		}

		/// <summary>
		/// The designer attaches these ctrlUnstock handlers to ctrlRestock, so they toggle the
		/// restock image with no timer.
		/// </summary>
		private void ctrlUnstock_MouseEnter(object sender, EventArgs e)
		{
			ctrlRestock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_restock;
		}
		private void ctrlUnstock_MouseLeave(object sender, EventArgs e)
		{
			ctrlRestock.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_restock_inactivate;
		}

		/// <summary>
		/// The customer button has no chain; hover only swaps its own image.
		/// </summary>
		private void ctrlCustomer_MouseEnter(object sender, EventArgs e)
		{
			ctrlCustomer.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_customer;
		}
		private void ctrlCustomer_MouseLeave(object sender, EventArgs e)
		{
			ctrlCustomer.Image = Renrenex.Rapid.Base.Properties.Resources.BigBttn_customer_inactivate;
		}

		#endregion

		#region Latest Forum Posts - Help side bar

		/// <summary>
		/// Cache was updated, force reload of list
		/// </summary>
		private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
		{
			// The cache manager may raise this event from any thread. The list is fetched on that
			// thread, and only the label update is moved to the UI thread.
			RefreshHelpLatestPosts();
		}

		/// <summary>
		/// Refresh latest forum posts
		/// </summary>
		public void RefreshHelpLatestPosts()
		{
			try
			{
				// Any exception from fetching or applying the list is logged and swallowed, so the
				// labels keep whatever they showed before.
				InitHelpLatestPosts(ForumMessageList.GetForumMessageListLatestPostsOrEmpty(2));  // 2 = Help forum
			}
			catch (Exception ex)
			{
				log.Error("Error refreshing latest Help Center posts", ex);
			}
		}

		/// <summary>
		/// Initialize the Latest Post display to the passed
		/// data
		/// </summary>
		public void InitHelpLatestPosts(ForumMessageList latestPostsList)
		{
			// BeginInvoke needs a window handle, so a control that is disposed or not yet shown
			// skips the update rather than throwing.
			if (this.IsDisposed || !this.IsHandleCreated)
				return;

			// Force execution in main Thread of this UI Control; avoid cross-thread call exceptions
			if (ctrlLinkPost1.InvokeRequired || ctrlLinkPost2.InvokeRequired || ctrlLinkPost3.InvokeRequired
				|| ctrlLinkPost4.InvokeRequired || ctrlLinkPost5.InvokeRequired)
			{
				InitHelpLatestPosts_Callback d = new InitHelpLatestPosts_Callback(InitHelpLatestPosts);
				// Queued asynchronously, so the caller does not wait. The call re-enters this
				// method on the UI thread, where InvokeRequired is false and the disposed check
				// runs again.
				this.BeginInvoke(d, new object[] { latestPostsList });
				return;
			}

			// A null list is treated as empty, which hides all five post labels.
			if (latestPostsList == null)
				latestPostsList = ForumMessageList.GetForumMessageListEmpty();

			CtrlLinkLabel[] labelArray = new CtrlLinkLabel[]
			{
				ctrlLinkPost1, ctrlLinkPost2, ctrlLinkPost3, ctrlLinkPost4, ctrlLinkPost5
			};
			// Fills the labels in order, one post each. Example: with 3 posts, labels 1 to 3 show
			// subjects and become visible while labels 4 and 5 are hidden; posts past the fifth
			// are ignored.
			for (int i = 0; i < labelArray.Length; i++)
			{
				if (i < latestPostsList.Count)
				{
					labelArray[i].Text = latestPostsList[i].Subject;
					// The message id is kept in Tag for the click handlers, which navigate only
					// when it is an int.
					labelArray[i].Tag = latestPostsList[i].ForumMessageId;
					labelArray[i].Visible = true;
				}
				else
					labelArray[i].Visible = false;
			}

		}

		/// <summary>
		/// Returns the latest post label text unchanged
		/// </summary>
		private string GetLinkPostText(string s)
		{
			return s;
		}

		#endregion

		#region UI Event Handlers

		#region Help - Latest Forum Posts

		private void ctrlLinkPost1_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			// The shared forum window is shown and focused before any navigation.
			FmForum fmForum = FmRootWindow.Instance.Forum;
			fmForum.Show();
			fmForum.Focus();
			// Only an int Tag navigates. A label never filled by InitHelpLatestPosts has no Tag,
			// so clicking it just opens the forum.
			if (ctrlLinkPost1.Tag is int)
				fmForum.ViewThread((int)ctrlLinkPost1.Tag);
		}

		private void ctrlLinkPost2_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			FmForum fmForum = FmRootWindow.Instance.Forum;
			fmForum.Show();
			fmForum.Focus();
			// Same flow as ctrlLinkPost1, using this label's Tag.
			if (ctrlLinkPost2.Tag is int)
				fmForum.ViewThread((int)ctrlLinkPost2.Tag);
		}

		private void ctrlLinkPost3_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			FmForum fmForum = FmRootWindow.Instance.Forum;
			fmForum.Show();
			fmForum.Focus();
			// Same flow as ctrlLinkPost1, using this label's Tag.
			if (ctrlLinkPost3.Tag is int)
				fmForum.ViewThread((int)ctrlLinkPost3.Tag);
		}

		private void ctrlLinkPost4_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			FmForum fmForum = FmRootWindow.Instance.Forum;
			fmForum.Show();
			fmForum.Focus();
			// Same flow as ctrlLinkPost1, using this label's Tag.
			if (ctrlLinkPost4.Tag is int)
				fmForum.ViewThread((int)ctrlLinkPost4.Tag);
		}

		private void ctrlLinkPost5_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			FmForum fmForum = FmRootWindow.Instance.Forum;
			fmForum.Show();
			fmForum.Focus();
			// Same flow as ctrlLinkPost1, using this label's Tag.
			if (ctrlLinkPost5.Tag is int)
				fmForum.ViewThread((int)ctrlLinkPost5.Tag);
		}

		private void ctrlLinkGoToHelpCenter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the forum list rather than a single thread, so it never reads a Tag.
			FmForum fmForum = FmRootWindow.Instance.Forum;
			fmForum.Show();
			fmForum.Focus();
			fmForum.ViewForum(2);  // 2 = Help forum
		}
		#endregion

		#region Logic Flow
		private void ctrlQuote_Click(object sender, EventArgs e)
		{
			// Quote, order and customer clicks only run a root-window action; they do not pick a
			// tab afterwards.
			FmRootWindow.Instance.ActionSalesNewSalesQuote();
		}

		private void ctrlOrderSales_Click(object sender, EventArgs e)
		{
			FmRootWindow.Instance.ActionSalesNewSalesOrder();
		}

		private void ctrlPick_Click(object sender, EventArgs e)
		{
			// Pick, pack and ship all run the same processing action. Pick leaves whatever tab the
			// resulting page opens on.
			FmRootWindow.Instance.ActionSalesProcessOrders();
		}

		private void ctrlPack_Click(object sender, EventArgs e)
		{
			// The tab is switched only when the page left current by the action is a
			// CtrlSalesOrder; otherwise the click ends after the action.
			FmRootWindow.Instance.ActionSalesProcessOrders();

			// Auto-show Pack tab after process
			if (FmRootWindow.Instance.GetCurrentPage() is CtrlSalesOrder)
			{
				CtrlSalesOrder ctrl = (CtrlSalesOrder)FmRootWindow.Instance.GetCurrentPage();
				ctrl.ShowTab(CtrlSalesOrder.Tabs.Pack);
			}
		}

		private void ctrlShip_Click(object sender, EventArgs e)
		{
			// Same as pack, but selects the Ship tab.
			FmRootWindow.Instance.ActionSalesProcessOrders();

			// Auto-show Ship tab after process
			if (FmRootWindow.Instance.GetCurrentPage() is CtrlSalesOrder)
			{
				CtrlSalesOrder ctrl = (CtrlSalesOrder)FmRootWindow.Instance.GetCurrentPage();
				ctrl.ShowTab(CtrlSalesOrder.Tabs.Ship);
			}
		}

		private void ctrlInvoice_Click(object sender, EventArgs e)
		{
			// Uses the invoicing action instead of order processing, then selects the Invoice tab
			// when the current page allows it.
			FmRootWindow.Instance.ActionSalesInvoiceOrders();

			// Auto-show Invoice tab after process
			if (FmRootWindow.Instance.GetCurrentPage() is CtrlSalesOrder)
			{
				CtrlSalesOrder ctrl = (CtrlSalesOrder)FmRootWindow.Instance.GetCurrentPage();
				ctrl.ShowTab(CtrlSalesOrder.Tabs.Invoice);
			}
		}

		private void ctrlReturn_Click(object sender, EventArgs e)
		{
			// Return and restock each use their own action, then select the matching tab under the
			// same page-type test.
			FmRootWindow.Instance.ActionSalesReturnPaidOrder();

			// Auto-show Return tab after process
			if (FmRootWindow.Instance.GetCurrentPage() is CtrlSalesOrder)
			{
				CtrlSalesOrder ctrl = (CtrlSalesOrder)FmRootWindow.Instance.GetCurrentPage();
				ctrl.ShowTab(CtrlSalesOrder.Tabs.Return);
			}
		}

		private void ctrlRestock_Click(object sender, EventArgs e)
		{
			// Restock selects its tab only if the action left a CtrlSalesOrder page current.
			FmRootWindow.Instance.ActionSalesRestockReturnedOrders();

			// Auto-show Restock tab after process
			if (FmRootWindow.Instance.GetCurrentPage() is CtrlSalesOrder)
			{
				CtrlSalesOrder ctrl = (CtrlSalesOrder)FmRootWindow.Instance.GetCurrentPage();
				ctrl.ShowTab(CtrlSalesOrder.Tabs.Restock);
			}

		}

		private void ctrlCustomer_Click(object sender, EventArgs e)
		{
			FmRootWindow.Instance.ActionSalesViewCustomers();
		}
		private void ctrlLinkGoToReports_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the reports homepage on its Sales tab rather than a single report.
			FmRootWindow.Instance.ActionReportsHomepage(CtrlReports.Tabs.Sales);
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each numbered report link maps to exactly one report enum value, matching the label
			// text set in the designer code.
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.SalesByProductSummary);
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.SalesOrderProfitReport);
		}

		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.SalesOrderOperationalReport);
		}

		private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.CustomerPaymentReport);
		}

		private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FmRootWindow.Instance.ActionViewReport(EnumReports.Enum.BackOrder);
		}

		#endregion
		#endregion
		#endregion
	}
}
