using System;
using System.Windows.Forms;
using System.IO;

using System.Diagnostics;
using System.Threading;
using log4net;

using Csla;
using Csla.Security;
using Renrenex.Rapid.Base;
using RapidBase = Renrenex.Rapid.Base;

using log4net.Config;

namespace Renrenex.Rapid.Base
{
    public partial class FmNewRootWindow : FormWithFormClicked, IFormWithStatusBar, IInitializeClass, IControlByEdition, ISecuredControl, IControlByOptions
    {
        /// <summary>
        /// Layout stays suspended until every control is set. The tab strip is added last so it
        /// docks topmost, above ctrlTopStrip.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmNewRootWindow));
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip27 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip28 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip29 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip30 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip31 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip32 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip33 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip39 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip40 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip43 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip44 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip45 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip46 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip47 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip48 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip50 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip51 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip52 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip54 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip55 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip56 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip59 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip60 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip62 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip63 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip66 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip67 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip68 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip69 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip70 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip71 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip72 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip73 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip74 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip75 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip76 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip78 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer3 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip92 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip93 = new Skybound.VisualTips.VisualTip();
            this.ctrlMainPanel = new CtrlCustomPanel();
            this.ctrlTopStrip = new CtrlCustomPanel();
            this.ctrlTabStrip = new CtrlTabStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.bttnBack = new System.Windows.Forms.ToolStripButton();
            this.bttnForward = new System.Windows.Forms.ToolStripButton();
            this.ctrlTabBttnG = new CtrlTabStripButton();
            this.ctrlTabBttnS = new CtrlTabStripButton();
            this.ctrlTabBttnP = new CtrlTabStripButton();
            this.ctrlTabBttnI = new CtrlTabStripButton();
            this.ctrlTabBttnR = new CtrlTabStripButton();
            this.ctrlTabBttnST = new CtrlTabStripButton();
            this.ctrlTabBttnH = new CtrlTabStripButton();
            this.bttnNewTab = new CtrlTabStripButton();
            this.bttnHelp = new System.Windows.Forms.ToolStripSplitButton();
            this.contToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextArToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.knowledgeBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineSupportForumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inFlowInventoryWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.getStartedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchToSampleDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripLabel();
            this.ctrlHelpSearchTextbox = new CtrlStyledToolStripTextBox();
            this.bttnSearch = new System.Windows.Forms.ToolStripButton();
            this.ctrlMenuBasePanel = new CtrlCustomPanel();
            this.ctrlMenuPanelSettings = new CtrlCustomPanel();
            this.ctrlMenuLabelSettings = new System.Windows.Forms.Label();
            this.ctrlMenuIconSettings = new System.Windows.Forms.PictureBox();
            this.ctrlMenuPanelReports = new CtrlCustomPanel();
            this.ctrlMenuLabelReports = new System.Windows.Forms.Label();
            this.ctrlMenuIconReports = new System.Windows.Forms.PictureBox();
            this.ctrlMenuPanelInventory = new CtrlCustomPanel();
            this.ctrlMenuLabelInventory = new System.Windows.Forms.Label();
            this.ctrlMenuIconInventory = new System.Windows.Forms.PictureBox();
            this.ctrlMenuPanelPurchasing = new CtrlCustomPanel();
            this.ctrlMenuLabelPurchasing = new System.Windows.Forms.Label();
            this.ctrlMenuIconPurchasing = new System.Windows.Forms.PictureBox();
            this.ctrlMenuPanelSales = new CtrlCustomPanel();
            this.ctrlMenuLabelSales = new System.Windows.Forms.Label();
            this.ctrlMenuIconSales = new System.Windows.Forms.PictureBox();
            this.ctrlMenuPanelGeneral = new CtrlCustomPanel();
            this.ctrlMenuLabelGeneral = new System.Windows.Forms.Label();
            this.ctrlMenuIconGeneral = new System.Windows.Forms.PictureBox();
            this.restoreOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.backupSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.connectionStatusContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmRefreshCache = new System.Windows.Forms.ToolStripMenuItem();
            this.cmChangeConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlStatusStripPanel = new CtrlCustomPanel();
            this.ctrlStatusStrip = new System.Windows.Forms.StatusStrip();
            this.ctrlStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLogin = new System.Windows.Forms.ToolStripStatusLabel();
            this.ctrlUserName = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.bttnBackContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bttnForwardContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bttnBackTimer = new System.Windows.Forms.Timer(this.components);
            this.bttnForwardTimer = new System.Windows.Forms.Timer(this.components);
            this.visualTipProvider1 = new TooltipBase(this.components);
            this.bttnMenu = new CtrlMenuBttn();
            this.ctrlTabStrip.SuspendLayout();
            this.ctrlMenuBasePanel.SuspendLayout();
            this.ctrlMenuPanelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconSettings)).BeginInit();
            this.ctrlMenuPanelReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconReports)).BeginInit();
            this.ctrlMenuPanelInventory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconInventory)).BeginInit();
            this.ctrlMenuPanelPurchasing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconPurchasing)).BeginInit();
            this.ctrlMenuPanelSales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconSales)).BeginInit();
            this.ctrlMenuPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconGeneral)).BeginInit();
            this.connectionStatusContextMenuStrip.SuspendLayout();
            this.ctrlStatusStripPanel.SuspendLayout();
            this.ctrlStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bttnMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlMainPanel
            // 
            this.ctrlMainPanel.BackColor = System.Drawing.Color.White;
            this.ctrlMainPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainPanel.Location = new System.Drawing.Point(0, 50);
            this.ctrlMainPanel.Name = "ctrlMainPanel";
            this.ctrlMainPanel.Size = new System.Drawing.Size(1014, 632);
            this.ctrlMainPanel.StickyParent = null;
            this.ctrlMainPanel.TabIndex = 7;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainPanel, visualTip1);
            // 
            // ctrlTopStrip
            // 
            this.ctrlTopStrip.BackColor = System.Drawing.Color.FromArgb(MenuItemWidthActive, ((int)(((byte)(212)))), ((int)(((byte)(81)))));
            this.ctrlTopStrip.BackColor2 = System.Drawing.Color.White;
            this.ctrlTopStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlTopStrip.Location = new System.Drawing.Point(0, 35);
            this.ctrlTopStrip.Name = "ctrlTopStrip";
            this.ctrlTopStrip.Size = new System.Drawing.Size(1014, 15);
            this.ctrlTopStrip.StickyParent = null;
            this.ctrlTopStrip.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlTopStrip, visualTip2);
            // 
            // ctrlTabStrip
            // 
            this.ctrlTabStrip.AutoSize = false;
            this.ctrlTabStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlTabStrip.BorderColor = System.Drawing.Color.Silver;
            this.ctrlTabStrip.FlipButtons = false;
            this.ctrlTabStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTabStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ctrlTabStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.bttnBack,
            this.bttnForward,
            this.ctrlTabBttnG,
            this.ctrlTabBttnS,
            this.ctrlTabBttnP,
            this.ctrlTabBttnI,
            this.ctrlTabBttnR,
            this.ctrlTabBttnST,
            this.ctrlTabBttnH,
            this.bttnNewTab,
            this.bttnHelp});
            this.ctrlTabStrip.Location = new System.Drawing.Point(0, 0);
            this.ctrlTabStrip.MinNumOfTabButtons = 2;
            this.ctrlTabStrip.Name = "ctrlTabStrip";
            this.ctrlTabStrip.RenderStyle = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlTabStrip.SelectedTab = this.ctrlTabBttnP;
            this.ctrlTabStrip.ShowItemToolTips = true;
            this.ctrlTabStrip.Size = new System.Drawing.Size(1014, 35);
            this.ctrlTabStrip.TabIndex = 0;
            this.ctrlTabStrip.Text = "ctrlTabStrip1";
            this.ctrlTabStrip.UseVisualStyles = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlTabStrip, visualTip3);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(50, 27);
            this.toolStripLabel1.Text = " ";
            this.visualTipProvider1.SetVisualTip(this.toolStripLabel1, visualTip4);
            // 
            // bttnBack
            // 
            this.bttnBack.AutoSize = false;
            this.bttnBack.AutoToolTip = false;
            this.bttnBack.BackgroundImage = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Back;
            this.bttnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttnBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bttnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnBack.Name = "bttnBack";
            this.bttnBack.Size = new System.Drawing.Size(32, 32);
            this.bttnBack.Text = "toolStripButton1";
            visualTip5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip5.Text = "Go back to the previous screen.  Click and hold onto your mouse button to see a l" +
    "ist of previous screens you\'ve accessed.";
            this.visualTipProvider1.SetVisualTip(this.bttnBack, visualTip5);
            this.bttnBack.EnabledChanged += new System.EventHandler(this.bttnBack_EnabledChanged);
            this.bttnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bttnBack_MouseUp);
            this.bttnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bttnBack_MouseDown);
            this.bttnBack.MouseLeave += new System.EventHandler(this.bttnBack_MouseLeave);
            this.bttnBack.MouseEnter += new System.EventHandler(this.bttnBack_MouseEnter);
            this.bttnBack.ToolTipText = "";
            // 
            // bttnForward
            // 
            this.bttnForward.AutoSize = false;
            this.bttnForward.AutoToolTip = false;
            this.bttnForward.BackgroundImage = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Forward;
            this.bttnForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttnForward.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bttnForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnForward.Name = "bttnForward";
            this.bttnForward.Size = new System.Drawing.Size(32, 32);
            this.bttnForward.Text = "toolStripButton1";
            visualTip6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip6.Text = "Go forward to the next screen.  Click and hold onto your mouse button to see a li" +
    "st of subsequent screens you\'ve accessed.";
            this.visualTipProvider1.SetVisualTip(this.bttnForward, visualTip6);
            this.bttnForward.EnabledChanged += new System.EventHandler(this.bttnForward_EnabledChanged);
            this.bttnForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bttnForward_MouseUp);
            this.bttnForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bttnForward_MouseDown);
            this.bttnForward.MouseLeave += new System.EventHandler(this.bttnForward_MouseLeave);
            this.bttnForward.MouseEnter += new System.EventHandler(this.bttnForward_MouseEnter);
            this.bttnForward.ToolTipText = "";
            // 
            // ctrlTabBttnG
            // 
            this.ctrlTabBttnG.AutoSize = false;
            this.ctrlTabBttnG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(59)))));
            this.ctrlTabBttnG.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(0)))));
            this.ctrlTabBttnG.BackColor2Hot = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(213)))), ((int)(((byte)(153)))));
            this.ctrlTabBttnG.BackColor2Inactive = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.ctrlTabBttnG.BackColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(200)))), ((int)(((byte)(95)))));
            this.ctrlTabBttnG.BackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.ctrlTabBttnG.BorderColor = System.Drawing.Color.Silver;
            this.ctrlTabBttnG.BorderColorHot = System.Drawing.Color.Silver;
            this.ctrlTabBttnG.BorderColorInactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnG.CloseButtonHorizontalOffset = 15;
            this.ctrlTabBttnG.CloseButtonVerticalOffset = 12;
            this.ctrlTabBttnG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ctrlTabBttnG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTabBttnG.Image = ((System.Drawing.Image)(resources.GetObject("ctrlTabBttnG.Image")));
            this.ctrlTabBttnG.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctrlTabBttnG.IsSelected = false;
            this.ctrlTabBttnG.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnG.Name = "ctrlTabBttnG";
            this.ctrlTabBttnG.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnG.ShowCloseButton = true;
            this.ctrlTabBttnG.Size = new System.Drawing.Size(100, 35);
            this.ctrlTabBttnG.Text = "Product Categories";
            this.ctrlTabBttnG.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnG.TextColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnG.TextColorInactive = System.Drawing.Color.Gray;
            this.ctrlTabBttnG.VerticalOffset = 1;
            this.ctrlTabBttnG.VerticalOffsetHot = 1;
            this.ctrlTabBttnG.VerticalOffsetInactive = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlTabBttnG, visualTip8);
            // 
            // ctrlTabBttnS
            // 
            this.ctrlTabBttnS.AutoSize = false;
            this.ctrlTabBttnS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(229)))), ((int)(((byte)(74)))));
            this.ctrlTabBttnS.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(204)))), ((int)(((byte)(2)))));
            this.ctrlTabBttnS.BackColor2Hot = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(255)))), ((int)(((byte)(182)))));
            this.ctrlTabBttnS.BackColor2Inactive = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.ctrlTabBttnS.BackColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(252)))), ((int)(((byte)(129)))));
            this.ctrlTabBttnS.BackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.ctrlTabBttnS.BorderColor = System.Drawing.Color.Silver;
            this.ctrlTabBttnS.BorderColorHot = System.Drawing.Color.Silver;
            this.ctrlTabBttnS.BorderColorInactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctrlTabBttnS.CloseButtonHorizontalOffset = 15;
            this.ctrlTabBttnS.CloseButtonVerticalOffset = 12;
            this.ctrlTabBttnS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ctrlTabBttnS.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTabBttnS.Image = ((System.Drawing.Image)(resources.GetObject("ctrlTabBttnS.Image")));
            this.ctrlTabBttnS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctrlTabBttnS.IsSelected = false;
            this.ctrlTabBttnS.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnS.Name = "ctrlTabBttnS";
            this.ctrlTabBttnS.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnS.ShowCloseButton = true;
            this.ctrlTabBttnS.Size = new System.Drawing.Size(100, 35);
            this.ctrlTabBttnS.Text = "Product Categories";
            this.ctrlTabBttnS.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnS.TextColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnS.TextColorInactive = System.Drawing.Color.Gray;
            this.ctrlTabBttnS.VerticalOffset = 1;
            this.ctrlTabBttnS.VerticalOffsetHot = 1;
            this.ctrlTabBttnS.VerticalOffsetInactive = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlTabBttnS, visualTip11);
            // 
            // ctrlTabBttnP
            // 
            this.ctrlTabBttnP.AutoSize = false;
            this.ctrlTabBttnP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(41)))));
            this.ctrlTabBttnP.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(200)))), ((int)(((byte)(0)))));
            this.ctrlTabBttnP.BackColor2Hot = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(176)))));
            this.ctrlTabBttnP.BackColor2Inactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnP.BackColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(141)))));
            this.ctrlTabBttnP.BackColorInactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnP.BorderColor = System.Drawing.Color.Silver;
            this.ctrlTabBttnP.BorderColorHot = System.Drawing.Color.Silver;
            this.ctrlTabBttnP.BorderColorInactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnP.Checked = true;
            this.ctrlTabBttnP.CloseButtonHorizontalOffset = 15;
            this.ctrlTabBttnP.CloseButtonVerticalOffset = 12;
            this.ctrlTabBttnP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTabBttnP.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Inventory_inventory;
            this.ctrlTabBttnP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctrlTabBttnP.IsSelected = true;
            this.ctrlTabBttnP.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnP.Name = "ctrlTabBttnP";
            this.ctrlTabBttnP.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnP.ShowCloseButton = true;
            this.ctrlTabBttnP.Size = new System.Drawing.Size(100, 35);
            this.ctrlTabBttnP.Text = "Product Categories";
            this.ctrlTabBttnP.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlTabBttnP.TextColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnP.TextColorInactive = System.Drawing.Color.Gray;
            this.ctrlTabBttnP.VerticalOffset = 0;
            this.ctrlTabBttnP.VerticalOffsetHot = 1;
            this.ctrlTabBttnP.VerticalOffsetInactive = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlTabBttnP, visualTip12);
            // 
            // ctrlTabBttnI
            // 
            this.ctrlTabBttnI.AutoSize = false;
            this.ctrlTabBttnI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))));
            this.ctrlTabBttnI.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(148)))), ((int)(((byte)(249)))));
            this.ctrlTabBttnI.BackColor2Hot = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.ctrlTabBttnI.BackColor2Inactive = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.ctrlTabBttnI.BackColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.ctrlTabBttnI.BackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.ctrlTabBttnI.BorderColor = System.Drawing.Color.Silver;
            this.ctrlTabBttnI.BorderColorHot = System.Drawing.Color.Silver;
            this.ctrlTabBttnI.BorderColorInactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctrlTabBttnI.CloseButtonHorizontalOffset = 15;
            this.ctrlTabBttnI.CloseButtonVerticalOffset = 12;
            this.ctrlTabBttnI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ctrlTabBttnI.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTabBttnI.Image = ((System.Drawing.Image)(resources.GetObject("ctrlTabBttnI.Image")));
            this.ctrlTabBttnI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctrlTabBttnI.IsSelected = false;
            this.ctrlTabBttnI.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnI.Name = "ctrlTabBttnI";
            this.ctrlTabBttnI.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnI.ShowCloseButton = true;
            this.ctrlTabBttnI.Size = new System.Drawing.Size(100, 35);
            this.ctrlTabBttnI.Text = "Product Categories";
            this.ctrlTabBttnI.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnI.TextColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnI.TextColorInactive = System.Drawing.Color.Gray;
            this.ctrlTabBttnI.VerticalOffset = 1;
            this.ctrlTabBttnI.VerticalOffsetHot = 1;
            this.ctrlTabBttnI.VerticalOffsetInactive = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlTabBttnI, visualTip13);
            // 
            // ctrlTabBttnR
            // 
            this.ctrlTabBttnR.AutoSize = false;
            this.ctrlTabBttnR.BackColor = System.Drawing.Color.FromArgb(MenuItemWidthInactive, ((int)(((byte)(179)))), ((int)(((byte)(255)))));
            this.ctrlTabBttnR.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(136)))), ((int)(((byte)(255)))));
            this.ctrlTabBttnR.BackColor2Hot = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            this.ctrlTabBttnR.BackColor2Inactive = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.ctrlTabBttnR.BackColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(255)))));
            this.ctrlTabBttnR.BackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.ctrlTabBttnR.BorderColor = System.Drawing.Color.Silver;
            this.ctrlTabBttnR.BorderColorHot = System.Drawing.Color.Silver;
            this.ctrlTabBttnR.BorderColorInactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnR.CloseButtonHorizontalOffset = 15;
            this.ctrlTabBttnR.CloseButtonVerticalOffset = 12;
            this.ctrlTabBttnR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ctrlTabBttnR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTabBttnR.Image = ((System.Drawing.Image)(resources.GetObject("ctrlTabBttnR.Image")));
            this.ctrlTabBttnR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctrlTabBttnR.IsSelected = false;
            this.ctrlTabBttnR.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnR.Name = "ctrlTabBttnR";
            this.ctrlTabBttnR.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnR.ShowCloseButton = true;
            this.ctrlTabBttnR.Size = new System.Drawing.Size(100, 35);
            this.ctrlTabBttnR.Text = "Product Categories";
            this.ctrlTabBttnR.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnR.TextColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnR.TextColorInactive = System.Drawing.Color.Gray;
            this.ctrlTabBttnR.VerticalOffset = 1;
            this.ctrlTabBttnR.VerticalOffsetHot = 1;
            this.ctrlTabBttnR.VerticalOffsetInactive = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlTabBttnR, visualTip14);
            // 
            // ctrlTabBttnST
            // 
            this.ctrlTabBttnST.AutoSize = false;
            this.ctrlTabBttnST.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.ctrlTabBttnST.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.ctrlTabBttnST.BackColor2Hot = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ctrlTabBttnST.BackColor2Inactive = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.ctrlTabBttnST.BackColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctrlTabBttnST.BackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.ctrlTabBttnST.BorderColor = System.Drawing.Color.Silver;
            this.ctrlTabBttnST.BorderColorHot = System.Drawing.Color.Silver;
            this.ctrlTabBttnST.BorderColorInactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnST.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctrlTabBttnST.CloseButtonHorizontalOffset = 15;
            this.ctrlTabBttnST.CloseButtonVerticalOffset = 12;
            this.ctrlTabBttnST.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ctrlTabBttnST.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTabBttnST.Image = ((System.Drawing.Image)(resources.GetObject("ctrlTabBttnST.Image")));
            this.ctrlTabBttnST.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctrlTabBttnST.IsSelected = false;
            this.ctrlTabBttnST.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnST.Name = "ctrlTabBttnST";
            this.ctrlTabBttnST.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnST.ShowCloseButton = true;
            this.ctrlTabBttnST.Size = new System.Drawing.Size(100, 35);
            this.ctrlTabBttnST.Text = "Product Categories";
            this.ctrlTabBttnST.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnST.TextColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnST.TextColorInactive = System.Drawing.Color.Gray;
            this.ctrlTabBttnST.VerticalOffset = 1;
            this.ctrlTabBttnST.VerticalOffsetHot = 1;
            this.ctrlTabBttnST.VerticalOffsetInactive = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlTabBttnST, visualTip15);
            // 
            // ctrlTabBttnH
            // 
            this.ctrlTabBttnH.AutoSize = false;
            this.ctrlTabBttnH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(242)))), ((int)(((byte)(235)))));
            this.ctrlTabBttnH.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.ctrlTabBttnH.BackColor2Hot = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            this.ctrlTabBttnH.BackColor2Inactive = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.ctrlTabBttnH.BackColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(255)))), ((int)(((byte)(247)))));
            this.ctrlTabBttnH.BackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.ctrlTabBttnH.BorderColor = System.Drawing.Color.Silver;
            this.ctrlTabBttnH.BorderColorHot = System.Drawing.Color.Silver;
            this.ctrlTabBttnH.BorderColorInactive = System.Drawing.Color.Silver;
            this.ctrlTabBttnH.CloseButtonHorizontalOffset = 15;
            this.ctrlTabBttnH.CloseButtonVerticalOffset = 12;
            this.ctrlTabBttnH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ctrlTabBttnH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTabBttnH.Image = ((System.Drawing.Image)(resources.GetObject("ctrlTabBttnH.Image")));
            this.ctrlTabBttnH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctrlTabBttnH.IsSelected = false;
            this.ctrlTabBttnH.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnH.Name = "ctrlTabBttnH";
            this.ctrlTabBttnH.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlTabBttnH.ShowCloseButton = true;
            this.ctrlTabBttnH.Size = new System.Drawing.Size(100, 35);
            this.ctrlTabBttnH.Text = "Product Categories";
            this.ctrlTabBttnH.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnH.TextColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTabBttnH.TextColorInactive = System.Drawing.Color.Gray;
            this.ctrlTabBttnH.VerticalOffset = 1;
            this.ctrlTabBttnH.VerticalOffsetHot = 1;
            this.ctrlTabBttnH.VerticalOffsetInactive = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlTabBttnH, visualTip16);
            // 
            // bttnNewTab
            // 
            this.bttnNewTab.AutoSize = false;
            this.bttnNewTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(19)))), ((int)(((byte)(211)))));
            this.bttnNewTab.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(65)))), ((int)(((byte)(206)))));
            this.bttnNewTab.BackColor2Hot = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.bttnNewTab.BackColor2Inactive = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.bttnNewTab.BackColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.bttnNewTab.BackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.bttnNewTab.BorderColor = System.Drawing.Color.Silver;
            this.bttnNewTab.BorderColorHot = System.Drawing.Color.Silver;
            this.bttnNewTab.BorderColorInactive = System.Drawing.Color.Silver;
            this.bttnNewTab.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bttnNewTab.CloseButtonHorizontalOffset = 15;
            this.bttnNewTab.CloseButtonVerticalOffset = 12;
            this.bttnNewTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttnNewTab.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_NewTab_16;
            this.bttnNewTab.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnNewTab.IsSelected = false;
            this.bttnNewTab.Margin = new System.Windows.Forms.Padding(0);
            this.bttnNewTab.Name = "bttnNewTab";
            this.bttnNewTab.Padding = new System.Windows.Forms.Padding(0);
            this.bttnNewTab.ShowCloseButton = false;
            this.bttnNewTab.Size = new System.Drawing.Size(30, 35);
            this.bttnNewTab.Text = "ctrlTabStripButton3";
            this.bttnNewTab.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnNewTab.TextColorHot = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnNewTab.TextColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnNewTab.VerticalOffset = 10;
            this.bttnNewTab.VerticalOffsetHot = 10;
            this.bttnNewTab.VerticalOffsetInactive = 10;
            this.visualTipProvider1.SetVisualTip(this.bttnNewTab, visualTip17);
            this.bttnNewTab.Click += new System.EventHandler(this.bttnNewTab_Click);
            // 
            // bttnHelp
            // 
            this.bttnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bttnHelp.AutoSize = false;
            this.bttnHelp.AutoToolTip = false;
            this.bttnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bttnHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contToolStripMenuItem,
            this.contextArToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripSeparator1,
            this.knowledgeBaseToolStripMenuItem,
            this.onlineSupportForumToolStripMenuItem,
            this.inFlowInventoryWebsiteToolStripMenuItem,
            this.toolStripSeparator2,
            this.getStartedToolStripMenuItem,
            this.switchToSampleDataToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItem1,
            this.ctrlHelpSearchTextbox,
            this.bttnSearch});
            this.bttnHelp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bttnHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnHelp.Image = ((System.Drawing.Image)(resources.GetObject("bttnHelp.Image")));
            this.bttnHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bttnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnHelp.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.bttnHelp.Name = "bttnHelp";
            this.bttnHelp.Size = new System.Drawing.Size(40, 32);
            this.bttnHelp.Text = "toolStripSplitButton2";
            visualTip18.Text = "Click to see a list of help articles associated with this screen.  It also contain" +
    "s a list of places where you can find help.";
            this.visualTipProvider1.SetVisualTip(this.bttnHelp, visualTip18);
            this.bttnHelp.Click += new System.EventHandler(this.bttnHelp_Click);
            // 
            // contToolStripMenuItem
            // 
            this.contToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.contToolStripMenuItem.Name = "contToolStripMenuItem";
            this.contToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.contToolStripMenuItem.Text = "Context Article 1";
            this.visualTipProvider1.SetVisualTip(this.contToolStripMenuItem, visualTip19);
            // 
            // contextArToolStripMenuItem
            // 
            this.contextArToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextArToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.contextArToolStripMenuItem.Name = "contextArToolStripMenuItem";
            this.contextArToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.contextArToolStripMenuItem.Text = "Context Article 2";
            this.visualTipProvider1.SetVisualTip(this.contextArToolStripMenuItem, visualTip20);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(216, 6);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator4, visualTip22);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator1, visualTip23);
            // 
            // knowledgeBaseToolStripMenuItem
            // 
            this.knowledgeBaseToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knowledgeBaseToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.knowledgeBaseToolStripMenuItem.Name = "knowledgeBaseToolStripMenuItem";
            this.knowledgeBaseToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.knowledgeBaseToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.knowledgeBaseToolStripMenuItem.Text = "Knowledge Base";
            this.visualTipProvider1.SetVisualTip(this.knowledgeBaseToolStripMenuItem, visualTip24);
            this.knowledgeBaseToolStripMenuItem.Click += new System.EventHandler(this.knowledgeBaseToolStripMenuItem_Click);
            // 
            // onlineSupportForumToolStripMenuItem
            // 
            this.onlineSupportForumToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onlineSupportForumToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.onlineSupportForumToolStripMenuItem.Name = "onlineSupportForumToolStripMenuItem";
            this.onlineSupportForumToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.onlineSupportForumToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.onlineSupportForumToolStripMenuItem.Text = "Online Support Forum";
            this.visualTipProvider1.SetVisualTip(this.onlineSupportForumToolStripMenuItem, visualTip27);
            this.onlineSupportForumToolStripMenuItem.Click += new System.EventHandler(this.onlineSupportForumToolStripMenuItem_Click);
            // 
            // inFlowInventoryWebsiteToolStripMenuItem
            // 
            this.inFlowInventoryWebsiteToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inFlowInventoryWebsiteToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.inFlowInventoryWebsiteToolStripMenuItem.Name = "inFlowInventoryWebsiteToolStripMenuItem";
            this.inFlowInventoryWebsiteToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.inFlowInventoryWebsiteToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.inFlowInventoryWebsiteToolStripMenuItem.Text = "inFlow Inventory Website";
            this.visualTipProvider1.SetVisualTip(this.inFlowInventoryWebsiteToolStripMenuItem, visualTip28);
            this.inFlowInventoryWebsiteToolStripMenuItem.Click += new System.EventHandler(this.inFlowInventoryWebsiteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator2, visualTip29);
            // 
            // getStartedToolStripMenuItem
            // 
            this.getStartedToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getStartedToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.getStartedToolStripMenuItem.Name = "getStartedToolStripMenuItem";
            this.getStartedToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.getStartedToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.getStartedToolStripMenuItem.Text = "Get Started";
            this.visualTipProvider1.SetVisualTip(this.getStartedToolStripMenuItem, visualTip30);
            this.getStartedToolStripMenuItem.Click += new System.EventHandler(this.getStartedToolStripMenuItem_Click);
            // 
            // switchToSampleDataToolStripMenuItem
            // 
            this.switchToSampleDataToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switchToSampleDataToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.switchToSampleDataToolStripMenuItem.Name = "switchToSampleDataToolStripMenuItem";
            this.switchToSampleDataToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.switchToSampleDataToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.switchToSampleDataToolStripMenuItem.Text = "Switch to Sample Data";
            this.visualTipProvider1.SetVisualTip(this.switchToSampleDataToolStripMenuItem, visualTip31);
            this.switchToSampleDataToolStripMenuItem.Click += new System.EventHandler(this.switchToSampleDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(216, 6);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator3, visualTip32);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(95, 15);
            this.toolStripMenuItem1.Text = "Search for Help:";
            this.visualTipProvider1.SetVisualTip(this.toolStripMenuItem1, visualTip33);
            // 
            // ctrlHelpSearchTextbox
            // 
            this.ctrlHelpSearchTextbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlHelpSearchTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlHelpSearchTextbox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlHelpSearchTextbox.Name = "ctrlHelpSearchTextbox";
            this.ctrlHelpSearchTextbox.Size = new System.Drawing.Size(100, 13);
            this.visualTipProvider1.SetVisualTip(this.ctrlHelpSearchTextbox, visualTip34);
            this.ctrlHelpSearchTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ctrlHelpSearchTextbox_KeyUp);
            // 
            // bttnSearch
            // 
            this.bttnSearch.BackColor = System.Drawing.Color.Gainsboro;
            this.bttnSearch.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSearch.Margin = new System.Windows.Forms.Padding(0, 5, 1, 2);
            this.bttnSearch.Name = "bttnSearch";
            this.bttnSearch.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.bttnSearch.Size = new System.Drawing.Size(73, 20);
            this.bttnSearch.Text = "Search";
            this.visualTipProvider1.SetVisualTip(this.bttnSearch, visualTip35);
            this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
            // 
            // ctrlMenuBasePanel
            // 
            this.ctrlMenuBasePanel.BackColor = System.Drawing.Color.White;
            this.ctrlMenuBasePanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMenuBasePanel.BorderColor = System.Drawing.Color.Gray;
            this.ctrlMenuBasePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlMenuBasePanel.BorderWidth = 2;
            this.ctrlMenuBasePanel.Controls.Add(this.ctrlMenuPanelSettings);
            this.ctrlMenuBasePanel.Controls.Add(this.ctrlMenuPanelReports);
            this.ctrlMenuBasePanel.Controls.Add(this.ctrlMenuPanelInventory);
            this.ctrlMenuBasePanel.Controls.Add(this.ctrlMenuPanelPurchasing);
            this.ctrlMenuBasePanel.Controls.Add(this.ctrlMenuPanelSales);
            this.ctrlMenuBasePanel.Controls.Add(this.ctrlMenuPanelGeneral);
            this.ctrlMenuBasePanel.Location = new System.Drawing.Point(0, 34);
            this.ctrlMenuBasePanel.Name = "ctrlMenuBasePanel";
            this.ctrlMenuBasePanel.Size = new System.Drawing.Size(459, 619);
            this.ctrlMenuBasePanel.StickyParent = null;
            this.ctrlMenuBasePanel.TabIndex = 0;
            this.ctrlMenuBasePanel.Visible = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuBasePanel, visualTip36);
            // 
            // ctrlMenuPanelSettings
            // 
            this.ctrlMenuPanelSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(148)))), ((int)(((byte)(148)))));
            this.ctrlMenuPanelSettings.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
            this.ctrlMenuPanelSettings.Controls.Add(this.ctrlMenuLabelSettings);
            this.ctrlMenuPanelSettings.Controls.Add(this.ctrlMenuIconSettings);
            this.ctrlMenuPanelSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuPanelSettings.GradientMode = Renrenex.Rapid.Base.CtrlCustomPanel_LinearGradientMode.Vertical;
            this.ctrlMenuPanelSettings.Location = new System.Drawing.Point(14, 510);
            this.ctrlMenuPanelSettings.Name = "ctrlMenuPanelSettings";
            this.ctrlMenuPanelSettings.Size = new System.Drawing.Size(MenuItemWidthInactive, 96);
            this.ctrlMenuPanelSettings.StickyParent = null;
            this.ctrlMenuPanelSettings.TabIndex = 4;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuPanelSettings, visualTip38);
            this.ctrlMenuPanelSettings.MouseLeave += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseLeave);
            this.ctrlMenuPanelSettings.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuPanelSettings.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuPanelSettings.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuLabelSettings
            // 
            this.ctrlMenuLabelSettings.AutoSize = true;
            this.ctrlMenuLabelSettings.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuLabelSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuLabelSettings.Font = new System.Drawing.Font("Tahoma", 15F);
            this.ctrlMenuLabelSettings.ForeColor = System.Drawing.Color.White;
            this.ctrlMenuLabelSettings.Location = new System.Drawing.Point(45, 37);
            this.ctrlMenuLabelSettings.Name = "ctrlMenuLabelSettings";
            this.ctrlMenuLabelSettings.Size = new System.Drawing.Size(100, 24);
            this.ctrlMenuLabelSettings.TabIndex = 2;
            this.ctrlMenuLabelSettings.Text = "SETTINGS";
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuLabelSettings, visualTip39);
            this.ctrlMenuLabelSettings.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuLabelSettings.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuLabelSettings.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuIconSettings
            // 
            this.ctrlMenuIconSettings.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuIconSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlMenuIconSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuIconSettings.Image = ((System.Drawing.Image)(resources.GetObject("ctrlMenuIconSettings.Image")));
            this.ctrlMenuIconSettings.InitialImage = null;
            this.ctrlMenuIconSettings.Location = new System.Drawing.Point(8, 33);
            this.ctrlMenuIconSettings.Name = "ctrlMenuIconSettings";
            this.ctrlMenuIconSettings.Size = new System.Drawing.Size(32, 32);
            this.ctrlMenuIconSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlMenuIconSettings.TabIndex = 1;
            this.ctrlMenuIconSettings.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuIconSettings, visualTip40);
            this.ctrlMenuIconSettings.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuIconSettings.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuIconSettings.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuPanelReports
            // 
            this.ctrlMenuPanelReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(87)))), ((int)(((byte)(255)))));
            this.ctrlMenuPanelReports.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.ctrlMenuPanelReports.Controls.Add(this.ctrlMenuLabelReports);
            this.ctrlMenuPanelReports.Controls.Add(this.ctrlMenuIconReports);
            this.ctrlMenuPanelReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuPanelReports.GradientMode = Renrenex.Rapid.Base.CtrlCustomPanel_LinearGradientMode.Vertical;
            this.ctrlMenuPanelReports.Location = new System.Drawing.Point(14, 411);
            this.ctrlMenuPanelReports.Name = "ctrlMenuPanelReports";
            this.ctrlMenuPanelReports.Size = new System.Drawing.Size(MenuItemWidthInactive, 96);
            this.ctrlMenuPanelReports.StickyParent = null;
            this.ctrlMenuPanelReports.TabIndex = 3;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuPanelReports, visualTip43);
            this.ctrlMenuPanelReports.MouseLeave += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseLeave);
            this.ctrlMenuPanelReports.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuPanelReports.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuPanelReports.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuLabelReports
            // 
            this.ctrlMenuLabelReports.AutoSize = true;
            this.ctrlMenuLabelReports.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuLabelReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuLabelReports.Font = new System.Drawing.Font("Tahoma", 15F);
            this.ctrlMenuLabelReports.ForeColor = System.Drawing.Color.White;
            this.ctrlMenuLabelReports.Location = new System.Drawing.Point(45, 37);
            this.ctrlMenuLabelReports.Name = "ctrlMenuLabelReports";
            this.ctrlMenuLabelReports.Size = new System.Drawing.Size(93, 24);
            this.ctrlMenuLabelReports.TabIndex = 2;
            this.ctrlMenuLabelReports.Text = "REPORTS";
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuLabelReports, visualTip44);
            this.ctrlMenuLabelReports.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuLabelReports.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuLabelReports.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuIconReports
            // 
            this.ctrlMenuIconReports.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuIconReports.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlMenuIconReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuIconReports.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Reports_reports;
            this.ctrlMenuIconReports.InitialImage = null;
            this.ctrlMenuIconReports.Location = new System.Drawing.Point(8, 33);
            this.ctrlMenuIconReports.Name = "ctrlMenuIconReports";
            this.ctrlMenuIconReports.Size = new System.Drawing.Size(32, 32);
            this.ctrlMenuIconReports.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlMenuIconReports.TabIndex = 1;
            this.ctrlMenuIconReports.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuIconReports, visualTip45);
            this.ctrlMenuIconReports.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuIconReports.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuIconReports.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuPanelInventory
            // 
            this.ctrlMenuPanelInventory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.ctrlMenuPanelInventory.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(197)))), ((int)(((byte)(255)))));
            this.ctrlMenuPanelInventory.Controls.Add(this.ctrlMenuLabelInventory);
            this.ctrlMenuPanelInventory.Controls.Add(this.ctrlMenuIconInventory);
            this.ctrlMenuPanelInventory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuPanelInventory.GradientMode = Renrenex.Rapid.Base.CtrlCustomPanel_LinearGradientMode.Vertical;
            this.ctrlMenuPanelInventory.Location = new System.Drawing.Point(14, 313);
            this.ctrlMenuPanelInventory.Name = "ctrlMenuPanelInventory";
            this.ctrlMenuPanelInventory.Size = new System.Drawing.Size(MenuItemWidthInactive, 96);
            this.ctrlMenuPanelInventory.StickyParent = null;
            this.ctrlMenuPanelInventory.TabIndex = 2;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuPanelInventory, visualTip46);
            this.ctrlMenuPanelInventory.MouseLeave += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseLeave);
            this.ctrlMenuPanelInventory.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuPanelInventory.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuPanelInventory.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuLabelInventory
            // 
            this.ctrlMenuLabelInventory.AutoSize = true;
            this.ctrlMenuLabelInventory.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuLabelInventory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuLabelInventory.Font = new System.Drawing.Font("Tahoma", 15F);
            this.ctrlMenuLabelInventory.ForeColor = System.Drawing.Color.White;
            this.ctrlMenuLabelInventory.Location = new System.Drawing.Point(45, 37);
            this.ctrlMenuLabelInventory.Name = "ctrlMenuLabelInventory";
            this.ctrlMenuLabelInventory.Size = new System.Drawing.Size(116, 24);
            this.ctrlMenuLabelInventory.TabIndex = 2;
            this.ctrlMenuLabelInventory.Text = "INVENTORY";
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuLabelInventory, visualTip47);
            this.ctrlMenuLabelInventory.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuLabelInventory.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuLabelInventory.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuIconInventory
            // 
            this.ctrlMenuIconInventory.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuIconInventory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlMenuIconInventory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuIconInventory.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Inventory_inventory;
            this.ctrlMenuIconInventory.InitialImage = null;
            this.ctrlMenuIconInventory.Location = new System.Drawing.Point(8, 33);
            this.ctrlMenuIconInventory.Name = "ctrlMenuIconInventory";
            this.ctrlMenuIconInventory.Size = new System.Drawing.Size(32, 32);
            this.ctrlMenuIconInventory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlMenuIconInventory.TabIndex = 1;
            this.ctrlMenuIconInventory.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuIconInventory, visualTip48);
            this.ctrlMenuIconInventory.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuIconInventory.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuIconInventory.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuPanelPurchasing
            // 
            this.ctrlMenuPanelPurchasing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), MenuItemWidthActive, ((int)(((byte)(0)))));
            this.ctrlMenuPanelPurchasing.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(228)))), ((int)(((byte)(113)))));
            this.ctrlMenuPanelPurchasing.Controls.Add(this.ctrlMenuLabelPurchasing);
            this.ctrlMenuPanelPurchasing.Controls.Add(this.ctrlMenuIconPurchasing);
            this.ctrlMenuPanelPurchasing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuPanelPurchasing.GradientMode = Renrenex.Rapid.Base.CtrlCustomPanel_LinearGradientMode.Vertical;
            this.ctrlMenuPanelPurchasing.Location = new System.Drawing.Point(14, 214);
            this.ctrlMenuPanelPurchasing.Name = "ctrlMenuPanelPurchasing";
            this.ctrlMenuPanelPurchasing.Size = new System.Drawing.Size(MenuItemWidthInactive, 96);
            this.ctrlMenuPanelPurchasing.StickyParent = null;
            this.ctrlMenuPanelPurchasing.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuPanelPurchasing, visualTip50);
            this.ctrlMenuPanelPurchasing.MouseLeave += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseLeave);
            this.ctrlMenuPanelPurchasing.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuPanelPurchasing.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuPanelPurchasing.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuLabelPurchasing
            // 
            this.ctrlMenuLabelPurchasing.AutoSize = true;
            this.ctrlMenuLabelPurchasing.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuLabelPurchasing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuLabelPurchasing.Font = new System.Drawing.Font("Tahoma", 15F);
            this.ctrlMenuLabelPurchasing.ForeColor = System.Drawing.Color.White;
            this.ctrlMenuLabelPurchasing.Location = new System.Drawing.Point(45, 37);
            this.ctrlMenuLabelPurchasing.Name = "ctrlMenuLabelPurchasing";
            this.ctrlMenuLabelPurchasing.Size = new System.Drawing.Size(128, 24);
            this.ctrlMenuLabelPurchasing.TabIndex = 2;
            this.ctrlMenuLabelPurchasing.Text = "PURCHASING";
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuLabelPurchasing, visualTip51);
            this.ctrlMenuLabelPurchasing.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuLabelPurchasing.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuLabelPurchasing.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuIconPurchasing
            // 
            this.ctrlMenuIconPurchasing.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuIconPurchasing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlMenuIconPurchasing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuIconPurchasing.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Purchase_purchase;
            this.ctrlMenuIconPurchasing.InitialImage = null;
            this.ctrlMenuIconPurchasing.Location = new System.Drawing.Point(8, 33);
            this.ctrlMenuIconPurchasing.Name = "ctrlMenuIconPurchasing";
            this.ctrlMenuIconPurchasing.Size = new System.Drawing.Size(32, 32);
            this.ctrlMenuIconPurchasing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlMenuIconPurchasing.TabIndex = 1;
            this.ctrlMenuIconPurchasing.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuIconPurchasing, visualTip52);
            this.ctrlMenuIconPurchasing.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuIconPurchasing.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuIconPurchasing.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuPanelSales
            // 
            this.ctrlMenuPanelSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.ctrlMenuPanelSales.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(249)))), ((int)(((byte)(98)))));
            this.ctrlMenuPanelSales.Controls.Add(this.ctrlMenuLabelSales);
            this.ctrlMenuPanelSales.Controls.Add(this.ctrlMenuIconSales);
            this.ctrlMenuPanelSales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuPanelSales.GradientMode = Renrenex.Rapid.Base.CtrlCustomPanel_LinearGradientMode.Vertical;
            this.ctrlMenuPanelSales.Location = new System.Drawing.Point(14, 115);
            this.ctrlMenuPanelSales.Name = "ctrlMenuPanelSales";
            this.ctrlMenuPanelSales.Size = new System.Drawing.Size(MenuItemWidthInactive, 96);
            this.ctrlMenuPanelSales.StickyParent = null;
            this.ctrlMenuPanelSales.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuPanelSales, visualTip54);
            this.ctrlMenuPanelSales.MouseLeave += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseLeave);
            this.ctrlMenuPanelSales.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuPanelSales.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuPanelSales.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuLabelSales
            // 
            this.ctrlMenuLabelSales.AutoSize = true;
            this.ctrlMenuLabelSales.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuLabelSales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuLabelSales.Font = new System.Drawing.Font("Tahoma", 15F);
            this.ctrlMenuLabelSales.ForeColor = System.Drawing.Color.White;
            this.ctrlMenuLabelSales.Location = new System.Drawing.Point(45, 37);
            this.ctrlMenuLabelSales.Name = "ctrlMenuLabelSales";
            this.ctrlMenuLabelSales.Size = new System.Drawing.Size(65, 24);
            this.ctrlMenuLabelSales.TabIndex = 2;
            this.ctrlMenuLabelSales.Text = "SALES";
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuLabelSales, visualTip55);
            this.ctrlMenuLabelSales.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuLabelSales.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuLabelSales.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuIconSales
            // 
            this.ctrlMenuIconSales.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuIconSales.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlMenuIconSales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuIconSales.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Sale_sale;
            this.ctrlMenuIconSales.InitialImage = null;
            this.ctrlMenuIconSales.Location = new System.Drawing.Point(8, 33);
            this.ctrlMenuIconSales.Name = "ctrlMenuIconSales";
            this.ctrlMenuIconSales.Size = new System.Drawing.Size(32, 32);
            this.ctrlMenuIconSales.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlMenuIconSales.TabIndex = 1;
            this.ctrlMenuIconSales.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuIconSales, visualTip56);
            this.ctrlMenuIconSales.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuIconSales.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuIconSales.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuPanelGeneral
            // 
            this.ctrlMenuPanelGeneral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(135)))), ((int)(((byte)(0)))));
            this.ctrlMenuPanelGeneral.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(59)))));
            this.ctrlMenuPanelGeneral.Controls.Add(this.ctrlMenuLabelGeneral);
            this.ctrlMenuPanelGeneral.Controls.Add(this.ctrlMenuIconGeneral);
            this.ctrlMenuPanelGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuPanelGeneral.GradientMode = Renrenex.Rapid.Base.CtrlCustomPanel_LinearGradientMode.Vertical;
            this.ctrlMenuPanelGeneral.Location = new System.Drawing.Point(14, 16);
            this.ctrlMenuPanelGeneral.Name = "ctrlMenuPanelGeneral";
            this.ctrlMenuPanelGeneral.Size = new System.Drawing.Size(MenuItemWidthInactive, 96);
            this.ctrlMenuPanelGeneral.StickyParent = null;
            this.ctrlMenuPanelGeneral.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuPanelGeneral, visualTip59);
            this.ctrlMenuPanelGeneral.MouseLeave += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseLeave);
            this.ctrlMenuPanelGeneral.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuPanelGeneral.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuPanelGeneral.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuLabelGeneral
            // 
            this.ctrlMenuLabelGeneral.AutoSize = true;
            this.ctrlMenuLabelGeneral.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuLabelGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuLabelGeneral.Font = new System.Drawing.Font("Tahoma", 15F);
            this.ctrlMenuLabelGeneral.ForeColor = System.Drawing.Color.White;
            this.ctrlMenuLabelGeneral.Location = new System.Drawing.Point(45, 37);
            this.ctrlMenuLabelGeneral.Name = "ctrlMenuLabelGeneral";
            this.ctrlMenuLabelGeneral.Size = new System.Drawing.Size(92, 24);
            this.ctrlMenuLabelGeneral.TabIndex = 0;
            this.ctrlMenuLabelGeneral.Text = "GENERAL";
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuLabelGeneral, visualTip60);
            this.ctrlMenuLabelGeneral.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuLabelGeneral.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuLabelGeneral.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // ctrlMenuIconGeneral
            // 
            this.ctrlMenuIconGeneral.BackColor = System.Drawing.Color.Transparent;
            this.ctrlMenuIconGeneral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlMenuIconGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlMenuIconGeneral.Image = ((System.Drawing.Image)(resources.GetObject("ctrlMenuIconGeneral.Image")));
            this.ctrlMenuIconGeneral.InitialImage = null;
            this.ctrlMenuIconGeneral.Location = new System.Drawing.Point(8, 33);
            this.ctrlMenuIconGeneral.Name = "ctrlMenuIconGeneral";
            this.ctrlMenuIconGeneral.Size = new System.Drawing.Size(32, 32);
            this.ctrlMenuIconGeneral.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlMenuIconGeneral.TabIndex = 0;
            this.ctrlMenuIconGeneral.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlMenuIconGeneral, visualTip62);
            this.ctrlMenuIconGeneral.Click += new System.EventHandler(this.ctrlMenuPanelGeneral_Click);
            this.ctrlMenuIconGeneral.MouseHover += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseHover);
            this.ctrlMenuIconGeneral.MouseEnter += new System.EventHandler(this.ctrlMenuPanelGeneral_MouseEnter);
            // 
            // restoreOpenFileDialog
            // 
            this.restoreOpenFileDialog.Filter = "inFlow Backup File (*.ifi)|*.ifi";
            this.restoreOpenFileDialog.Title = "inFlow - Restoring to Backup File";
            // 
            // backupSaveFileDialog
            // 
            this.backupSaveFileDialog.DefaultExt = "ifi";
            this.backupSaveFileDialog.Filter = "inFlow Backup Files (*.ifi)|*.ifi";
            this.backupSaveFileDialog.Title = "inFlow - Saving Backup File";
            // 
            // connectionStatusContextMenuStrip
            // 
            this.connectionStatusContextMenuStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.connectionStatusContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmRefreshCache,
            this.cmChangeConnection});
            this.connectionStatusContextMenuStrip.Name = "connectionStatusContextMenuStrip";
            this.connectionStatusContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.connectionStatusContextMenuStrip.Size = new System.Drawing.Size(181, 48);
            this.visualTipProvider1.SetVisualTip(this.connectionStatusContextMenuStrip, visualTip63);
            // 
            // cmRefreshCache
            // 
            this.cmRefreshCache.Name = "cmRefreshCache";
            this.cmRefreshCache.Size = new System.Drawing.Size(180, 22);
            this.cmRefreshCache.Text = "&Refresh Local Data";
            this.visualTipProvider1.SetVisualTip(this.cmRefreshCache, visualTip66);
            this.cmRefreshCache.Click += new System.EventHandler(this.cmRefreshCache_Click);
            // 
            // cmChangeConnection
            // 
            this.cmChangeConnection.Name = "cmChangeConnection";
            this.cmChangeConnection.Size = new System.Drawing.Size(180, 22);
            this.cmChangeConnection.Text = "Change &Connection";
            this.visualTipProvider1.SetVisualTip(this.cmChangeConnection, visualTip67);
            this.cmChangeConnection.Click += new System.EventHandler(this.cmChangeConnection_Click);
            // 
            // ctrlStatusStripPanel
            // 
            this.ctrlStatusStripPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))));
            this.ctrlStatusStripPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(148)))), ((int)(((byte)(249)))));
            this.ctrlStatusStripPanel.Controls.Add(this.ctrlStatusStrip);
            this.ctrlStatusStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctrlStatusStripPanel.GradientMode = Renrenex.Rapid.Base.CtrlCustomPanel_LinearGradientMode.Horizontal;
            this.ctrlStatusStripPanel.Location = new System.Drawing.Point(0, 682);
            this.ctrlStatusStripPanel.Name = "ctrlStatusStripPanel";
            this.ctrlStatusStripPanel.Size = new System.Drawing.Size(1014, 20);
            this.ctrlStatusStripPanel.StickyParent = null;
            this.ctrlStatusStripPanel.TabIndex = 8;
            this.visualTipProvider1.SetVisualTip(this.ctrlStatusStripPanel, visualTip68);
            // 
            // ctrlStatusStrip
            // 
            this.ctrlStatusStrip.AutoSize = false;
            this.ctrlStatusStrip.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStatusStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctrlStatusLabel,
            this.toolStripStatusLabel1,
            this.lblLogin,
            this.ctrlUserName,
            this.toolStripStatusLabel2,
            this.toolStripConnectionStatus});
            this.ctrlStatusStrip.Location = new System.Drawing.Point(0, 0);
            this.ctrlStatusStrip.Name = "ctrlStatusStrip";
            this.ctrlStatusStrip.Size = new System.Drawing.Size(1014, 20);
            this.ctrlStatusStrip.SizingGrip = false;
            this.ctrlStatusStrip.TabIndex = 6;
            this.ctrlStatusStrip.Text = "StatusStrip";
            this.visualTipProvider1.SetVisualTip(this.ctrlStatusStrip, visualTip69);
            // 
            // ctrlStatusLabel
            // 
            this.ctrlStatusLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlStatusLabel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ctrlStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlStatusLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlStatusLabel.Name = "ctrlStatusLabel";
            this.ctrlStatusLabel.Size = new System.Drawing.Size(38, 15);
            this.ctrlStatusLabel.Text = "Ready";
            this.ctrlStatusLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.visualTipProvider1.SetVisualTip(this.ctrlStatusLabel, visualTip70);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(739, 15);
            this.toolStripStatusLabel1.Spring = true;
            this.visualTipProvider1.SetVisualTip(this.toolStripStatusLabel1, visualTip71);
            // 
            // lblLogin
            // 
            this.lblLogin.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLogin.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLogin.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(72, 15);
            this.lblLogin.Text = "Current User:";
            this.lblLogin.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.visualTipProvider1.SetVisualTip(this.lblLogin, visualTip72);
            // 
            // ctrlUserName
            // 
            this.ctrlUserName.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlUserName.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ctrlUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlUserName.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlUserName.Name = "ctrlUserName";
            this.ctrlUserName.Size = new System.Drawing.Size(60, 15);
            this.ctrlUserName.Text = "User Name";
            this.ctrlUserName.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.visualTipProvider1.SetVisualTip(this.ctrlUserName, visualTip73);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.toolStripStatusLabel2.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(15, 15);
            this.toolStripStatusLabel2.Text = " | ";
            this.toolStripStatusLabel2.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.visualTipProvider1.SetVisualTip(this.toolStripStatusLabel2, visualTip74);
            // 
            // toolStripConnectionStatus
            // 
            this.toolStripConnectionStatus.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.toolStripConnectionStatus.Font = new System.Drawing.Font("Arial", 8.25F);
            this.toolStripConnectionStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.toolStripConnectionStatus.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Dot_Red;
            this.toolStripConnectionStatus.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.toolStripConnectionStatus.Name = "toolStripConnectionStatus";
            this.toolStripConnectionStatus.Size = new System.Drawing.Size(75, 15);
            this.toolStripConnectionStatus.Text = "Connected";
            this.toolStripConnectionStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolStripConnectionStatus.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.visualTipProvider1.SetVisualTip(this.toolStripConnectionStatus, visualTip75);
            this.toolStripConnectionStatus.Click += new System.EventHandler(this.toolStripConnectionStatus_Click);
            this.toolStripConnectionStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripConnectionStatus_MouseDown);
            // 
            // bttnBackContextMenuStrip
            // 
            this.bttnBackContextMenuStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bttnBackContextMenuStrip.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnBackContextMenuStrip.Name = "bttnBackContextMenuStrip";
            this.bttnBackContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bttnBackContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.visualTipProvider1.SetVisualTip(this.bttnBackContextMenuStrip, visualTip76);
            // 
            // bttnForwardContextMenuStrip
            // 
            this.bttnForwardContextMenuStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bttnForwardContextMenuStrip.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnForwardContextMenuStrip.Name = "bttnBackContextMenuStrip";
            this.bttnForwardContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.bttnForwardContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.visualTipProvider1.SetVisualTip(this.bttnForwardContextMenuStrip, visualTip78);
            // 
            // bttnBackTimer
            // 
            this.bttnBackTimer.Interval = 300;
            this.bttnBackTimer.Tick += new System.EventHandler(this.bttnBackTimer_Tick);
            // 
            // bttnForwardTimer
            // 
            this.bttnForwardTimer.Interval = 300;
            this.bttnForwardTimer.Tick += new System.EventHandler(this.bttnForwardTimer_Tick);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(200)))), ((int)(((byte)(95)))));
            visualTipOfficeRenderer3.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(59)))));
            visualTipOfficeRenderer3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(151)))), ((int)(((byte)(0)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer3;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.ExtraSmall;
            // 
            // bttnMenu
            // 
            this.bttnMenu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bttnMenu.BackColor2 = System.Drawing.Color.White;
            this.bttnMenu.Line2Color = System.Drawing.Color.White;
            this.bttnMenu.Line2Width = 1;
            this.bttnMenu.LineColor = System.Drawing.Color.White;
            this.bttnMenu.LineWidth = 1;
            this.bttnMenu.LineY = 15;
            this.bttnMenu.Location = new System.Drawing.Point(0, 0);
            this.bttnMenu.Name = "bttnMenu";
            this.bttnMenu.Size = new System.Drawing.Size(50, 50);
            this.bttnMenu.TabIndex = 5;
            this.bttnMenu.TabStop = false;
            visualTip92.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            visualTip92.Text = "Click here to see a full list of functions available in inFlow.";
            this.visualTipProvider1.SetVisualTip(this.bttnMenu, visualTip92);
            this.bttnMenu.MouseLeave += new System.EventHandler(this.bttnMenu_MouseLeave);
            this.bttnMenu.Click += new System.EventHandler(this.bttnMenu_Click);
            this.bttnMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bttnMenu_MouseDown);
            this.bttnMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bttnMenu_MouseUp);
            this.bttnMenu.MouseEnter += new System.EventHandler(this.bttnMenu_MouseEnter);
            // 
            // FmNewRootWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1014, 702);
            this.Controls.Add(this.bttnMenu);
            this.Controls.Add(this.ctrlMenuBasePanel);
            this.Controls.Add(this.ctrlMainPanel);
            this.Controls.Add(this.ctrlStatusStripPanel);
            this.Controls.Add(this.ctrlTopStrip);
            this.Controls.Add(this.ctrlTabStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1022, 736);
            this.Name = "FmNewRootWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inFlow Inventory";
            this.visualTipProvider1.SetVisualTip(this, visualTip93);
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewRootWindow_FormClosing);
            this.ctrlTabStrip.ResumeLayout(false);
            this.ctrlTabStrip.PerformLayout();
            this.ctrlMenuBasePanel.ResumeLayout(false);
            this.ctrlMenuPanelSettings.ResumeLayout(false);
            this.ctrlMenuPanelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconSettings)).EndInit();
            this.ctrlMenuPanelReports.ResumeLayout(false);
            this.ctrlMenuPanelReports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconReports)).EndInit();
            this.ctrlMenuPanelInventory.ResumeLayout(false);
            this.ctrlMenuPanelInventory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconInventory)).EndInit();
            this.ctrlMenuPanelPurchasing.ResumeLayout(false);
            this.ctrlMenuPanelPurchasing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconPurchasing)).EndInit();
            this.ctrlMenuPanelSales.ResumeLayout(false);
            this.ctrlMenuPanelSales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconSales)).EndInit();
            this.ctrlMenuPanelGeneral.ResumeLayout(false);
            this.ctrlMenuPanelGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuIconGeneral)).EndInit();
            this.connectionStatusContextMenuStrip.ResumeLayout(false);
            this.ctrlStatusStripPanel.ResumeLayout(false);
            this.ctrlStatusStrip.ResumeLayout(false);
            this.ctrlStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bttnMenu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
