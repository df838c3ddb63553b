namespace Renrenex.Rapid.Module
{
  partial class CtrlOverview
  {
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.ctrlOverlayMsgBox = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel17 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlOverlayMsgCloseX = new System.Windows.Forms.LinkLabel();
      this.ctrlOverlayMsgBig = new Renrenex.Rapid.Module.CtrlOverviewMsg();
      this.ctrlOverlayMsgSmall = new Renrenex.Rapid.Module.CtrlOverviewMsg();
      this.ctrlTip = new Renrenex.Rapid.Module.CtrlOverviewMsg();
      this.ctrlMsg1 = new Renrenex.Rapid.Module.CtrlOverviewMsg();
      this.ctrlMsg2 = new Renrenex.Rapid.Module.CtrlOverviewMsg();
      this.ctrlUpgradeMsg = new Renrenex.Rapid.Module.CtrlOverviewMsg();
      this.ctrlMenuArrow = new System.Windows.Forms.PictureBox();
      this.lblMenu = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.lblSampleData = new System.Windows.Forms.Label();
      this.lnkSampleData = new System.Windows.Forms.LinkLabel();
      this.ctrlVendorPic = new System.Windows.Forms.PictureBox();
      this.ctrlVendorLink = new System.Windows.Forms.Label();
      this.ctrlPOPic = new System.Windows.Forms.PictureBox();
      this.ctrlPOLink = new System.Windows.Forms.Label();
      this.ctrlInventoryPic = new System.Windows.Forms.PictureBox();
      this.ctrlInventoryLink = new System.Windows.Forms.Label();
      this.ctrlSOPic = new System.Windows.Forms.PictureBox();
      this.ctrlSOLink = new System.Windows.Forms.Label();
      this.ctrlCustomerPic = new System.Windows.Forms.PictureBox();
      this.ctrlCustomerLink = new System.Windows.Forms.Label();
      this.ctrlCustomPanel10 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel9 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel8 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel7 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel6 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel15 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel14 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel13 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel12 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel11 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel21 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel20 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel19 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel18 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel16 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel26 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel25 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel24 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel23 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlCustomPanel22 = new Renrenex.Rapid.Base.CtrlCustomPanel();
      this.ctrlPOBackground = new System.Windows.Forms.PictureBox();
      this.ctrlSOBackground = new System.Windows.Forms.PictureBox();
      this.LnkVendor1Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkVendor1Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkVendor2Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkVendor2Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkPO1Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkPO1Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkPO2Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkPO2Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv1Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv1Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv2Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv2Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv3Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv3Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv4Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv4Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv5Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkInv5Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkSO1Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkSO1Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkSO2Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkSO2Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkCustomer1Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkCustomer1Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkCustomer2Title = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.LnkCustomer2Desc = new Renrenex.Rapid.Base.CtrlLinkLabel();
      this.lblTrialStatus = new System.Windows.Forms.Label();
      this.ctrlDashboard = new System.Windows.Forms.PictureBox();
      this.lnkDashboard = new System.Windows.Forms.LinkLabel();
      this.ctrlReports = new System.Windows.Forms.PictureBox();
      this.lnkReports = new System.Windows.Forms.LinkLabel();
      this.ctrlSettings = new System.Windows.Forms.PictureBox();
      this.lnkSettings = new System.Windows.Forms.LinkLabel();
      this.ctrlUpgrade = new System.Windows.Forms.PictureBox();
      this.lnkUpgrade = new System.Windows.Forms.LinkLabel();
      this.ctrlImport = new System.Windows.Forms.PictureBox();
      this.lnkImport = new System.Windows.Forms.LinkLabel();
      this.ctrlExport = new System.Windows.Forms.PictureBox();
      this.lnkExport = new System.Windows.Forms.LinkLabel();
      this.lblTitleInspiration = new System.Windows.Forms.Label();
      this.lblTitleWhyUpgrade = new System.Windows.Forms.Label();
      this.lblDiscountDesc = new System.Windows.Forms.Label();
      this.lblDiscount = new System.Windows.Forms.Label();
      this.timerPO = new System.Windows.Forms.Timer(this.components);
      this.timerSO = new System.Windows.Forms.Timer(this.components);
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.ctrlOverlayMsgBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlVendorPic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlPOPic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlInventoryPic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlSOPic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlCustomerPic)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlPOBackground)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlSOBackground)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlDashboard)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlReports)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlUpgrade)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlImport)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlExport)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuArrow)).BeginInit();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainer1.IsSplitterFixed = true;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.ctrlOverlayMsgBox);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlMenuArrow);
      this.splitContainer1.Panel1.Controls.Add(this.lblMenu);
      this.splitContainer1.Panel1.Controls.Add(this.label6);
      this.splitContainer1.Panel1.Controls.Add(this.lblSampleData);
      this.splitContainer1.Panel1.Controls.Add(this.lnkSampleData);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlVendorPic);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlVendorLink);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlPOPic);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlPOLink);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlInventoryPic);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlInventoryLink);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlSOPic);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlSOLink);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomerPic);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomerLink);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel10);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel9);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel8);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel7);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel6);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel15);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel14);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel13);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel12);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel11);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel21);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel20);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel19);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel18);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel16);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel26);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel25);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel24);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel23);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel22);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlPOBackground);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlSOBackground);
      this.splitContainer1.Panel1.Controls.Add(this.LnkVendor1Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkVendor1Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkVendor2Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkVendor2Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkPO1Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkPO1Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkPO2Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkPO2Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv1Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv1Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv2Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv2Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv3Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv3Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv4Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv4Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv5Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkInv5Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkSO1Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkSO1Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkSO2Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkSO2Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkCustomer1Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkCustomer1Desc);
      this.splitContainer1.Panel1.Controls.Add(this.LnkCustomer2Title);
      this.splitContainer1.Panel1.Controls.Add(this.LnkCustomer2Desc);
      this.splitContainer1.Panel1.Controls.Add(this.ctrlTip);
      this.splitContainer1.Panel1.Controls.Add(this.lblTrialStatus);
      this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.ctrlDashboard);
      this.splitContainer1.Panel2.Controls.Add(this.lnkDashboard);
      this.splitContainer1.Panel2.Controls.Add(this.ctrlReports);
      this.splitContainer1.Panel2.Controls.Add(this.lnkReports);
      this.splitContainer1.Panel2.Controls.Add(this.ctrlSettings);
      this.splitContainer1.Panel2.Controls.Add(this.lnkSettings);
      this.splitContainer1.Panel2.Controls.Add(this.ctrlUpgrade);
      this.splitContainer1.Panel2.Controls.Add(this.lnkUpgrade);
      this.splitContainer1.Panel2.Controls.Add(this.ctrlImport);
      this.splitContainer1.Panel2.Controls.Add(this.lnkImport);
      this.splitContainer1.Panel2.Controls.Add(this.ctrlExport);
      this.splitContainer1.Panel2.Controls.Add(this.lnkExport);
      this.splitContainer1.Panel2.Controls.Add(this.lblTitleInspiration);
      this.splitContainer1.Panel2.Controls.Add(this.ctrlMsg1);
      this.splitContainer1.Panel2.Controls.Add(this.ctrlMsg2);
      this.splitContainer1.Panel2.Controls.Add(this.lblTitleWhyUpgrade);
      this.splitContainer1.Panel2.Controls.Add(this.ctrlUpgradeMsg);
      this.splitContainer1.Panel2.Controls.Add(this.lblDiscountDesc);
      this.splitContainer1.Panel2.Controls.Add(this.lblDiscount);
      this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
      this.splitContainer1.Size = new System.Drawing.Size(1000, 650);
      this.splitContainer1.SplitterDistance = 740;
      this.splitContainer1.SplitterWidth = 1;
      this.splitContainer1.TabIndex = 0;
      // 
      // ctrlOverlayMsgBox
      // 
      this.ctrlOverlayMsgBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(225)))));
      this.ctrlOverlayMsgBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.ctrlOverlayMsgBox.Controls.Add(this.ctrlOverlayMsgCloseX);
      this.ctrlOverlayMsgBox.Controls.Add(this.ctrlOverlayMsgBig);
      this.ctrlOverlayMsgBox.Controls.Add(this.ctrlOverlayMsgSmall);
      this.ctrlOverlayMsgBox.Controls.Add(this.ctrlCustomPanel17);
      this.ctrlOverlayMsgBox.Curvature = 6;
      this.ctrlOverlayMsgBox.Location = new System.Drawing.Point(170, 40);
      this.ctrlOverlayMsgBox.Name = "ctrlOverlayMsgBox";
      this.ctrlOverlayMsgBox.Size = new System.Drawing.Size(400, 130);
      this.ctrlOverlayMsgBox.TabIndex = 0;
      this.ctrlOverlayMsgBox.Visible = false;
      // 
      // ctrlCustomPanel17
      // 
      this.ctrlCustomPanel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.ctrlCustomPanel17.Dock = System.Windows.Forms.DockStyle.Top;
      this.ctrlCustomPanel17.Location = new System.Drawing.Point(0, 0);
      this.ctrlCustomPanel17.Name = "ctrlCustomPanel17";
      this.ctrlCustomPanel17.Size = new System.Drawing.Size(400, 5);
      this.ctrlCustomPanel17.TabIndex = 3;
      // 
      // ctrlOverlayMsgCloseX
      // 
      this.ctrlOverlayMsgCloseX.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlOverlayMsgCloseX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ctrlOverlayMsgCloseX.AutoSize = true;
      this.ctrlOverlayMsgCloseX.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlOverlayMsgCloseX.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.ctrlOverlayMsgCloseX.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlOverlayMsgCloseX.Location = new System.Drawing.Point(378, 10);
      this.ctrlOverlayMsgCloseX.Name = "ctrlOverlayMsgCloseX";
      this.ctrlOverlayMsgCloseX.Size = new System.Drawing.Size(15, 16);
      this.ctrlOverlayMsgCloseX.TabIndex = 2;
      this.ctrlOverlayMsgCloseX.TabStop = true;
      this.ctrlOverlayMsgCloseX.Text = "X";
      this.ctrlOverlayMsgCloseX.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlOverlayMsgCloseX.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlOverlayMsgCloseX_LinkClicked);
      // 
      // ctrlOverlayMsgBig
      // 
      this.ctrlOverlayMsgBig.AutoAdjustHeight = true;
      this.ctrlOverlayMsgBig.AutoAdjustWidth = true;
      this.ctrlOverlayMsgBig.BackColor = System.Drawing.Color.Transparent;
      this.ctrlOverlayMsgBig.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlOverlayMsgBig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlOverlayMsgBig.Location = new System.Drawing.Point(35, 35);
      this.ctrlOverlayMsgBig.Name = "ctrlOverlayMsgBig";
      this.ctrlOverlayMsgBig.Size = new System.Drawing.Size(330, 20);
      this.ctrlOverlayMsgBig.TabIndex = 0;
      this.ctrlOverlayMsgBig.EmbeddedLinkClickedEvent += new System.EventHandler(this.ctrlOverlayMsgBig_EmbeddedLinkClickedEvent);
      // 
      // ctrlOverlayMsgSmall
      // 
      this.ctrlOverlayMsgSmall.AutoAdjustHeight = true;
      this.ctrlOverlayMsgSmall.AutoAdjustWidth = true;
      this.ctrlOverlayMsgSmall.BackColor = System.Drawing.Color.Transparent;
      this.ctrlOverlayMsgSmall.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlOverlayMsgSmall.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlOverlayMsgSmall.Location = new System.Drawing.Point(35, 63);
      this.ctrlOverlayMsgSmall.Name = "ctrlOverlayMsgSmall";
      this.ctrlOverlayMsgSmall.Size = new System.Drawing.Size(330, 16);
      this.ctrlOverlayMsgSmall.TabIndex = 1;
      // 
      // ctrlMenuArrow
      // 
      this.ctrlMenuArrow.Image = global::Renrenex.Rapid.Base.Properties.Resources.curved_arrow;
      this.ctrlMenuArrow.Location = new System.Drawing.Point(6, 2);
      this.ctrlMenuArrow.Name = "ctrlMenuArrow";
      this.ctrlMenuArrow.Size = new System.Drawing.Size(48, 48);
      this.ctrlMenuArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.ctrlMenuArrow.TabIndex = 1;
      this.ctrlMenuArrow.TabStop = false;
      // 
      // lblMenu
      // 
      this.lblMenu.AutoSize = true;
      this.lblMenu.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lblMenu.Location = new System.Drawing.Point(58, 22);
      this.lblMenu.Name = "lblMenu";
      this.lblMenu.Size = new System.Drawing.Size(300, 16);
      this.lblMenu.TabIndex = 2;
      this.lblMenu.Text = "Click the menu button to see everything you can do";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.label6.Location = new System.Drawing.Point(20, 60);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(90, 23);
      this.label6.TabIndex = 3;
      this.label6.Text = "Overview";
      // 
      // lblSampleData
      // 
      this.lblSampleData.AutoSize = true;
      this.lblSampleData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblSampleData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lblSampleData.Location = new System.Drawing.Point(470, 10);
      this.lblSampleData.Name = "lblSampleData";
      this.lblSampleData.Size = new System.Drawing.Size(200, 14);
      this.lblSampleData.TabIndex = 4;
      this.lblSampleData.Text = "You are working with sample data.";
      // 
      // lnkSampleData
      // 
      this.lnkSampleData.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkSampleData.AutoSize = true;
      this.lnkSampleData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkSampleData.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkSampleData.Location = new System.Drawing.Point(470, 26);
      this.lnkSampleData.Name = "lnkSampleData";
      this.lnkSampleData.Size = new System.Drawing.Size(70, 14);
      this.lnkSampleData.TabIndex = 5;
      this.lnkSampleData.TabStop = true;
      this.lnkSampleData.Text = "Sample Data";
      this.lnkSampleData.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      // 
      // ctrlVendorPic
      // 
      this.ctrlVendorPic.BackColor = System.Drawing.Color.Transparent;
      this.ctrlVendorPic.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlVendorPic.Image = global::Renrenex.Rapid.Base.Properties.Resources.Overview_Vendor_Normal;
      this.ctrlVendorPic.Location = new System.Drawing.Point(25, 100);
      this.ctrlVendorPic.Name = "ctrlVendorPic";
      this.ctrlVendorPic.Size = new System.Drawing.Size(100, 100);
      this.ctrlVendorPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.ctrlVendorPic.TabIndex = 6;
      this.ctrlVendorPic.TabStop = false;
      this.ctrlVendorPic.Click += new System.EventHandler(this.ctrlVendorPic_Click);
      this.ctrlVendorPic.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlVendorLink
      // 
      this.ctrlVendorLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlVendorLink.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlVendorLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlVendorLink.Location = new System.Drawing.Point(10, 205);
      this.ctrlVendorLink.Name = "ctrlVendorLink";
      this.ctrlVendorLink.Size = new System.Drawing.Size(130, 20);
      this.ctrlVendorLink.TabIndex = 7;
      this.ctrlVendorLink.Text = "Vendors";
      this.ctrlVendorLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ctrlVendorLink.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlPOPic
      // 
      this.ctrlPOPic.BackColor = System.Drawing.Color.Transparent;
      this.ctrlPOPic.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlPOPic.Image = global::Renrenex.Rapid.Base.Properties.Resources.Overview_PO_Normal;
      this.ctrlPOPic.Location = new System.Drawing.Point(155, 100);
      this.ctrlPOPic.Name = "ctrlPOPic";
      this.ctrlPOPic.Size = new System.Drawing.Size(100, 100);
      this.ctrlPOPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.ctrlPOPic.TabIndex = 8;
      this.ctrlPOPic.TabStop = false;
      this.ctrlPOPic.Click += new System.EventHandler(this.ctrlPOPic_Click);
      this.ctrlPOPic.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlPOLink
      // 
      this.ctrlPOLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlPOLink.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlPOLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlPOLink.Location = new System.Drawing.Point(140, 205);
      this.ctrlPOLink.Name = "ctrlPOLink";
      this.ctrlPOLink.Size = new System.Drawing.Size(130, 20);
      this.ctrlPOLink.TabIndex = 9;
      this.ctrlPOLink.Text = "Purchase Orders";
      this.ctrlPOLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ctrlPOLink.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlInventoryPic
      // 
      this.ctrlInventoryPic.BackColor = System.Drawing.Color.Transparent;
      this.ctrlInventoryPic.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlInventoryPic.Image = global::Renrenex.Rapid.Base.Properties.Resources.Overview_Inventory_Normal;
      this.ctrlInventoryPic.Location = new System.Drawing.Point(285, 100);
      this.ctrlInventoryPic.Name = "ctrlInventoryPic";
      this.ctrlInventoryPic.Size = new System.Drawing.Size(100, 100);
      this.ctrlInventoryPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.ctrlInventoryPic.TabIndex = 10;
      this.ctrlInventoryPic.TabStop = false;
      this.ctrlInventoryPic.Click += new System.EventHandler(this.ctrlInventoryPic_Click);
      this.ctrlInventoryPic.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlInventoryLink
      // 
      this.ctrlInventoryLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlInventoryLink.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlInventoryLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlInventoryLink.Location = new System.Drawing.Point(270, 205);
      this.ctrlInventoryLink.Name = "ctrlInventoryLink";
      this.ctrlInventoryLink.Size = new System.Drawing.Size(130, 20);
      this.ctrlInventoryLink.TabIndex = 11;
      this.ctrlInventoryLink.Text = "Inventory";
      this.ctrlInventoryLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ctrlInventoryLink.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlSOPic
      // 
      this.ctrlSOPic.BackColor = System.Drawing.Color.Transparent;
      this.ctrlSOPic.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlSOPic.Image = global::Renrenex.Rapid.Base.Properties.Resources.Overview_SO_Normal;
      this.ctrlSOPic.Location = new System.Drawing.Point(415, 100);
      this.ctrlSOPic.Name = "ctrlSOPic";
      this.ctrlSOPic.Size = new System.Drawing.Size(100, 100);
      this.ctrlSOPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.ctrlSOPic.TabIndex = 12;
      this.ctrlSOPic.TabStop = false;
      this.ctrlSOPic.Click += new System.EventHandler(this.ctrlSOPic_Click);
      this.ctrlSOPic.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlSOLink
      // 
      this.ctrlSOLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlSOLink.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlSOLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlSOLink.Location = new System.Drawing.Point(400, 205);
      this.ctrlSOLink.Name = "ctrlSOLink";
      this.ctrlSOLink.Size = new System.Drawing.Size(130, 20);
      this.ctrlSOLink.TabIndex = 13;
      this.ctrlSOLink.Text = "Sales Orders";
      this.ctrlSOLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ctrlSOLink.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlCustomerPic
      // 
      this.ctrlCustomerPic.BackColor = System.Drawing.Color.Transparent;
      this.ctrlCustomerPic.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlCustomerPic.Image = global::Renrenex.Rapid.Base.Properties.Resources.Overview_Customer_Normal;
      this.ctrlCustomerPic.Location = new System.Drawing.Point(545, 100);
      this.ctrlCustomerPic.Name = "ctrlCustomerPic";
      this.ctrlCustomerPic.Size = new System.Drawing.Size(100, 100);
      this.ctrlCustomerPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.ctrlCustomerPic.TabIndex = 14;
      this.ctrlCustomerPic.TabStop = false;
      this.ctrlCustomerPic.Click += new System.EventHandler(this.ctrlCustomerPic_Click);
      this.ctrlCustomerPic.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlCustomerLink
      // 
      this.ctrlCustomerLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlCustomerLink.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlCustomerLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlCustomerLink.Location = new System.Drawing.Point(530, 205);
      this.ctrlCustomerLink.Name = "ctrlCustomerLink";
      this.ctrlCustomerLink.Size = new System.Drawing.Size(130, 20);
      this.ctrlCustomerLink.TabIndex = 15;
      this.ctrlCustomerLink.Text = "Customers";
      this.ctrlCustomerLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ctrlCustomerLink.MouseHover += new System.EventHandler(this.ctrlPanel_MouseHover);
      // 
      // ctrlCustomPanel10
      // 
      this.ctrlCustomPanel10.Curvature = 4;
      this.ctrlCustomPanel10.Location = new System.Drawing.Point(80, 246);
      this.ctrlCustomPanel10.Name = "ctrlCustomPanel10";
      this.ctrlCustomPanel10.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel10.TabIndex = 16;
      // 
      // ctrlCustomPanel9
      // 
      this.ctrlCustomPanel9.Curvature = 4;
      this.ctrlCustomPanel9.Location = new System.Drawing.Point(106, 246);
      this.ctrlCustomPanel9.Name = "ctrlCustomPanel9";
      this.ctrlCustomPanel9.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel9.TabIndex = 17;
      // 
      // ctrlCustomPanel8
      // 
      this.ctrlCustomPanel8.Curvature = 4;
      this.ctrlCustomPanel8.Location = new System.Drawing.Point(132, 246);
      this.ctrlCustomPanel8.Name = "ctrlCustomPanel8";
      this.ctrlCustomPanel8.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel8.TabIndex = 18;
      // 
      // ctrlCustomPanel7
      // 
      this.ctrlCustomPanel7.Curvature = 4;
      this.ctrlCustomPanel7.Location = new System.Drawing.Point(158, 246);
      this.ctrlCustomPanel7.Name = "ctrlCustomPanel7";
      this.ctrlCustomPanel7.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel7.TabIndex = 19;
      // 
      // ctrlCustomPanel6
      // 
      this.ctrlCustomPanel6.Curvature = 4;
      this.ctrlCustomPanel6.Location = new System.Drawing.Point(184, 246);
      this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
      this.ctrlCustomPanel6.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel6.TabIndex = 20;
      // 
      // ctrlCustomPanel15
      // 
      this.ctrlCustomPanel15.Curvature = 4;
      this.ctrlCustomPanel15.Location = new System.Drawing.Point(210, 246);
      this.ctrlCustomPanel15.Name = "ctrlCustomPanel15";
      this.ctrlCustomPanel15.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel15.TabIndex = 21;
      // 
      // ctrlCustomPanel14
      // 
      this.ctrlCustomPanel14.Curvature = 4;
      this.ctrlCustomPanel14.Location = new System.Drawing.Point(236, 246);
      this.ctrlCustomPanel14.Name = "ctrlCustomPanel14";
      this.ctrlCustomPanel14.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel14.TabIndex = 22;
      // 
      // ctrlCustomPanel13
      // 
      this.ctrlCustomPanel13.Curvature = 4;
      this.ctrlCustomPanel13.Location = new System.Drawing.Point(262, 246);
      this.ctrlCustomPanel13.Name = "ctrlCustomPanel13";
      this.ctrlCustomPanel13.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel13.TabIndex = 23;
      // 
      // ctrlCustomPanel12
      // 
      this.ctrlCustomPanel12.Curvature = 4;
      this.ctrlCustomPanel12.Location = new System.Drawing.Point(288, 246);
      this.ctrlCustomPanel12.Name = "ctrlCustomPanel12";
      this.ctrlCustomPanel12.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel12.TabIndex = 24;
      // 
      // ctrlCustomPanel11
      // 
      this.ctrlCustomPanel11.Curvature = 4;
      this.ctrlCustomPanel11.Location = new System.Drawing.Point(314, 246);
      this.ctrlCustomPanel11.Name = "ctrlCustomPanel11";
      this.ctrlCustomPanel11.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel11.TabIndex = 25;
      // 
      // ctrlCustomPanel21
      // 
      this.ctrlCustomPanel21.Curvature = 4;
      this.ctrlCustomPanel21.Location = new System.Drawing.Point(340, 246);
      this.ctrlCustomPanel21.Name = "ctrlCustomPanel21";
      this.ctrlCustomPanel21.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel21.TabIndex = 26;
      // 
      // ctrlCustomPanel20
      // 
      this.ctrlCustomPanel20.Curvature = 4;
      this.ctrlCustomPanel20.Location = new System.Drawing.Point(366, 246);
      this.ctrlCustomPanel20.Name = "ctrlCustomPanel20";
      this.ctrlCustomPanel20.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel20.TabIndex = 27;
      // 
      // ctrlCustomPanel19
      // 
      this.ctrlCustomPanel19.Curvature = 4;
      this.ctrlCustomPanel19.Location = new System.Drawing.Point(392, 246);
      this.ctrlCustomPanel19.Name = "ctrlCustomPanel19";
      this.ctrlCustomPanel19.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel19.TabIndex = 28;
      // 
      // ctrlCustomPanel18
      // 
      this.ctrlCustomPanel18.Curvature = 4;
      this.ctrlCustomPanel18.Location = new System.Drawing.Point(418, 246);
      this.ctrlCustomPanel18.Name = "ctrlCustomPanel18";
      this.ctrlCustomPanel18.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel18.TabIndex = 29;
      // 
      // ctrlCustomPanel16
      // 
      this.ctrlCustomPanel16.Curvature = 4;
      this.ctrlCustomPanel16.Location = new System.Drawing.Point(444, 246);
      this.ctrlCustomPanel16.Name = "ctrlCustomPanel16";
      this.ctrlCustomPanel16.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel16.TabIndex = 30;
      // 
      // ctrlCustomPanel26
      // 
      this.ctrlCustomPanel26.Curvature = 4;
      this.ctrlCustomPanel26.Location = new System.Drawing.Point(470, 246);
      this.ctrlCustomPanel26.Name = "ctrlCustomPanel26";
      this.ctrlCustomPanel26.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel26.TabIndex = 31;
      // 
      // ctrlCustomPanel25
      // 
      this.ctrlCustomPanel25.Curvature = 4;
      this.ctrlCustomPanel25.Location = new System.Drawing.Point(496, 246);
      this.ctrlCustomPanel25.Name = "ctrlCustomPanel25";
      this.ctrlCustomPanel25.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel25.TabIndex = 32;
      // 
      // ctrlCustomPanel24
      // 
      this.ctrlCustomPanel24.Curvature = 4;
      this.ctrlCustomPanel24.Location = new System.Drawing.Point(522, 246);
      this.ctrlCustomPanel24.Name = "ctrlCustomPanel24";
      this.ctrlCustomPanel24.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel24.TabIndex = 33;
      // 
      // ctrlCustomPanel23
      // 
      this.ctrlCustomPanel23.Curvature = 4;
      this.ctrlCustomPanel23.Location = new System.Drawing.Point(548, 246);
      this.ctrlCustomPanel23.Name = "ctrlCustomPanel23";
      this.ctrlCustomPanel23.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel23.TabIndex = 34;
      // 
      // ctrlCustomPanel22
      // 
      this.ctrlCustomPanel22.Curvature = 4;
      this.ctrlCustomPanel22.Location = new System.Drawing.Point(574, 246);
      this.ctrlCustomPanel22.Name = "ctrlCustomPanel22";
      this.ctrlCustomPanel22.Size = new System.Drawing.Size(9, 9);
      this.ctrlCustomPanel22.TabIndex = 35;
      // 
      // ctrlPOBackground
      // 
      this.ctrlPOBackground.Image = global::Renrenex.Rapid.Base.Properties.Resources.Overview_Arc;
      this.ctrlPOBackground.Location = new System.Drawing.Point(75, 235);
      this.ctrlPOBackground.Name = "ctrlPOBackground";
      this.ctrlPOBackground.Size = new System.Drawing.Size(260, 30);
      this.ctrlPOBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.ctrlPOBackground.TabIndex = 36;
      this.ctrlPOBackground.TabStop = false;
      // 
      // ctrlSOBackground
      // 
      this.ctrlSOBackground.Image = global::Renrenex.Rapid.Base.Properties.Resources.Overview_Arc;
      this.ctrlSOBackground.Location = new System.Drawing.Point(335, 235);
      this.ctrlSOBackground.Name = "ctrlSOBackground";
      this.ctrlSOBackground.Size = new System.Drawing.Size(260, 30);
      this.ctrlSOBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.ctrlSOBackground.TabIndex = 37;
      this.ctrlSOBackground.TabStop = false;
      // 
      // LnkVendor1Title
      // 
      this.LnkVendor1Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkVendor1Title.AutoSize = true;
      this.LnkVendor1Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkVendor1Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkVendor1Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkVendor1Title.Location = new System.Drawing.Point(40, 285);
      this.LnkVendor1Title.Name = "LnkVendor1Title";
      this.LnkVendor1Title.Size = new System.Drawing.Size(200, 17);
      this.LnkVendor1Title.TabIndex = 38;
      this.LnkVendor1Title.TabStop = true;
      this.LnkVendor1Title.Text = "New Vendor";
      this.LnkVendor1Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkVendor1Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkVendor1Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkVendor1Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkVendor1Desc
      // 
      this.LnkVendor1Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkVendor1Desc.AutoSize = true;
      this.LnkVendor1Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkVendor1Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkVendor1Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkVendor1Desc.Location = new System.Drawing.Point(40, 304);
      this.LnkVendor1Desc.Name = "LnkVendor1Desc";
      this.LnkVendor1Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkVendor1Desc.TabIndex = 39;
      this.LnkVendor1Desc.TabStop = true;
      this.LnkVendor1Desc.Text = "Add a vendor you buy products from";
      this.LnkVendor1Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkVendor1Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkVendor1Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkVendor1Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkVendor2Title
      // 
      this.LnkVendor2Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkVendor2Title.AutoSize = true;
      this.LnkVendor2Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkVendor2Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkVendor2Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkVendor2Title.Location = new System.Drawing.Point(40, 333);
      this.LnkVendor2Title.Name = "LnkVendor2Title";
      this.LnkVendor2Title.Size = new System.Drawing.Size(200, 17);
      this.LnkVendor2Title.TabIndex = 40;
      this.LnkVendor2Title.TabStop = true;
      this.LnkVendor2Title.Text = "Vendor List";
      this.LnkVendor2Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkVendor2Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkVendor2Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkVendor2Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkVendor2Desc
      // 
      this.LnkVendor2Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkVendor2Desc.AutoSize = true;
      this.LnkVendor2Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkVendor2Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkVendor2Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkVendor2Desc.Location = new System.Drawing.Point(40, 352);
      this.LnkVendor2Desc.Name = "LnkVendor2Desc";
      this.LnkVendor2Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkVendor2Desc.TabIndex = 41;
      this.LnkVendor2Desc.TabStop = true;
      this.LnkVendor2Desc.Text = "Find, view and edit your vendors";
      this.LnkVendor2Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkVendor2Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkVendor2Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkVendor2Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkPO1Title
      // 
      this.LnkPO1Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkPO1Title.AutoSize = true;
      this.LnkPO1Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkPO1Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkPO1Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkPO1Title.Location = new System.Drawing.Point(40, 285);
      this.LnkPO1Title.Name = "LnkPO1Title";
      this.LnkPO1Title.Size = new System.Drawing.Size(200, 17);
      this.LnkPO1Title.TabIndex = 42;
      this.LnkPO1Title.TabStop = true;
      this.LnkPO1Title.Text = "New Purchase Order";
      this.LnkPO1Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkPO1Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkPO1Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkPO1Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkPO1Desc
      // 
      this.LnkPO1Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkPO1Desc.AutoSize = true;
      this.LnkPO1Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkPO1Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkPO1Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkPO1Desc.Location = new System.Drawing.Point(40, 304);
      this.LnkPO1Desc.Name = "LnkPO1Desc";
      this.LnkPO1Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkPO1Desc.TabIndex = 43;
      this.LnkPO1Desc.TabStop = true;
      this.LnkPO1Desc.Text = "Order products from a vendor";
      this.LnkPO1Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkPO1Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkPO1Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkPO1Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkPO2Title
      // 
      this.LnkPO2Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkPO2Title.AutoSize = true;
      this.LnkPO2Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkPO2Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkPO2Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkPO2Title.Location = new System.Drawing.Point(40, 333);
      this.LnkPO2Title.Name = "LnkPO2Title";
      this.LnkPO2Title.Size = new System.Drawing.Size(200, 17);
      this.LnkPO2Title.TabIndex = 44;
      this.LnkPO2Title.TabStop = true;
      this.LnkPO2Title.Text = "Purchase Order List";
      this.LnkPO2Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkPO2Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkPO2Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkPO2Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkPO2Desc
      // 
      this.LnkPO2Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkPO2Desc.AutoSize = true;
      this.LnkPO2Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkPO2Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkPO2Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkPO2Desc.Location = new System.Drawing.Point(40, 352);
      this.LnkPO2Desc.Name = "LnkPO2Desc";
      this.LnkPO2Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkPO2Desc.TabIndex = 45;
      this.LnkPO2Desc.TabStop = true;
      this.LnkPO2Desc.Text = "Find, view and edit your purchase orders";
      this.LnkPO2Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkPO2Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkPO2Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkPO2Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv1Title
      // 
      this.LnkInv1Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv1Title.AutoSize = true;
      this.LnkInv1Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv1Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv1Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv1Title.Location = new System.Drawing.Point(40, 285);
      this.LnkInv1Title.Name = "LnkInv1Title";
      this.LnkInv1Title.Size = new System.Drawing.Size(200, 17);
      this.LnkInv1Title.TabIndex = 46;
      this.LnkInv1Title.TabStop = true;
      this.LnkInv1Title.Text = "New Product";
      this.LnkInv1Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv1Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv1Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv1Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv1Desc
      // 
      this.LnkInv1Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv1Desc.AutoSize = true;
      this.LnkInv1Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv1Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv1Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv1Desc.Location = new System.Drawing.Point(40, 304);
      this.LnkInv1Desc.Name = "LnkInv1Desc";
      this.LnkInv1Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkInv1Desc.TabIndex = 47;
      this.LnkInv1Desc.TabStop = true;
      this.LnkInv1Desc.Text = "Add a product to your inventory";
      this.LnkInv1Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv1Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv1Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv1Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv2Title
      // 
      this.LnkInv2Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv2Title.AutoSize = true;
      this.LnkInv2Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv2Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv2Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv2Title.Location = new System.Drawing.Point(40, 333);
      this.LnkInv2Title.Name = "LnkInv2Title";
      this.LnkInv2Title.Size = new System.Drawing.Size(200, 17);
      this.LnkInv2Title.TabIndex = 48;
      this.LnkInv2Title.TabStop = true;
      this.LnkInv2Title.Text = "Product List";
      this.LnkInv2Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv2Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv2Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv2Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv2Desc
      // 
      this.LnkInv2Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv2Desc.AutoSize = true;
      this.LnkInv2Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv2Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv2Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv2Desc.Location = new System.Drawing.Point(40, 352);
      this.LnkInv2Desc.Name = "LnkInv2Desc";
      this.LnkInv2Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkInv2Desc.TabIndex = 49;
      this.LnkInv2Desc.TabStop = true;
      this.LnkInv2Desc.Text = "Find, view and edit your products";
      this.LnkInv2Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv2Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv2Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv2Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv3Title
      // 
      this.LnkInv3Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv3Title.AutoSize = true;
      this.LnkInv3Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv3Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv3Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv3Title.Location = new System.Drawing.Point(40, 381);
      this.LnkInv3Title.Name = "LnkInv3Title";
      this.LnkInv3Title.Size = new System.Drawing.Size(200, 17);
      this.LnkInv3Title.TabIndex = 50;
      this.LnkInv3Title.TabStop = true;
      this.LnkInv3Title.Text = "Current Stock";
      this.LnkInv3Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv3Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv3Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv3Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv3Desc
      // 
      this.LnkInv3Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv3Desc.AutoSize = true;
      this.LnkInv3Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv3Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv3Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv3Desc.Location = new System.Drawing.Point(40, 400);
      this.LnkInv3Desc.Name = "LnkInv3Desc";
      this.LnkInv3Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkInv3Desc.TabIndex = 51;
      this.LnkInv3Desc.TabStop = true;
      this.LnkInv3Desc.Text = "See how much stock you have and where";
      this.LnkInv3Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv3Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv3Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv3Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv4Title
      // 
      this.LnkInv4Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv4Title.AutoSize = true;
      this.LnkInv4Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv4Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv4Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv4Title.Location = new System.Drawing.Point(40, 429);
      this.LnkInv4Title.Name = "LnkInv4Title";
      this.LnkInv4Title.Size = new System.Drawing.Size(200, 17);
      this.LnkInv4Title.TabIndex = 52;
      this.LnkInv4Title.TabStop = true;
      this.LnkInv4Title.Text = "Adjust Stock";
      this.LnkInv4Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv4Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv4Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv4Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv4Desc
      // 
      this.LnkInv4Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv4Desc.AutoSize = true;
      this.LnkInv4Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv4Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv4Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv4Desc.Location = new System.Drawing.Point(40, 448);
      this.LnkInv4Desc.Name = "LnkInv4Desc";
      this.LnkInv4Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkInv4Desc.TabIndex = 53;
      this.LnkInv4Desc.TabStop = true;
      this.LnkInv4Desc.Text = "Correct the quantities you have on hand";
      this.LnkInv4Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv4Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv4Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv4Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv5Title
      // 
      this.LnkInv5Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv5Title.AutoSize = true;
      this.LnkInv5Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv5Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv5Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv5Title.Location = new System.Drawing.Point(40, 477);
      this.LnkInv5Title.Name = "LnkInv5Title";
      this.LnkInv5Title.Size = new System.Drawing.Size(200, 17);
      this.LnkInv5Title.TabIndex = 54;
      this.LnkInv5Title.TabStop = true;
      this.LnkInv5Title.Text = "Reorder Stock";
      this.LnkInv5Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkInv5Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv5Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv5Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkInv5Desc
      // 
      this.LnkInv5Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv5Desc.AutoSize = true;
      this.LnkInv5Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkInv5Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkInv5Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv5Desc.Location = new System.Drawing.Point(40, 496);
      this.LnkInv5Desc.Name = "LnkInv5Desc";
      this.LnkInv5Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkInv5Desc.TabIndex = 55;
      this.LnkInv5Desc.TabStop = true;
      this.LnkInv5Desc.Text = "See which products are running low";
      this.LnkInv5Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkInv5Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkInv5Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkInv5Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkSO1Title
      // 
      this.LnkSO1Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkSO1Title.AutoSize = true;
      this.LnkSO1Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkSO1Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkSO1Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkSO1Title.Location = new System.Drawing.Point(40, 285);
      this.LnkSO1Title.Name = "LnkSO1Title";
      this.LnkSO1Title.Size = new System.Drawing.Size(200, 17);
      this.LnkSO1Title.TabIndex = 56;
      this.LnkSO1Title.TabStop = true;
      this.LnkSO1Title.Text = "New Sales Order";
      this.LnkSO1Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkSO1Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkSO1Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkSO1Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkSO1Desc
      // 
      this.LnkSO1Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkSO1Desc.AutoSize = true;
      this.LnkSO1Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkSO1Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkSO1Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkSO1Desc.Location = new System.Drawing.Point(40, 304);
      this.LnkSO1Desc.Name = "LnkSO1Desc";
      this.LnkSO1Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkSO1Desc.TabIndex = 57;
      this.LnkSO1Desc.TabStop = true;
      this.LnkSO1Desc.Text = "Sell products to a customer";
      this.LnkSO1Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkSO1Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkSO1Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkSO1Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkSO2Title
      // 
      this.LnkSO2Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkSO2Title.AutoSize = true;
      this.LnkSO2Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkSO2Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkSO2Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkSO2Title.Location = new System.Drawing.Point(40, 333);
      this.LnkSO2Title.Name = "LnkSO2Title";
      this.LnkSO2Title.Size = new System.Drawing.Size(200, 17);
      this.LnkSO2Title.TabIndex = 58;
      this.LnkSO2Title.TabStop = true;
      this.LnkSO2Title.Text = "Sales Order List";
      this.LnkSO2Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkSO2Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkSO2Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkSO2Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkSO2Desc
      // 
      this.LnkSO2Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkSO2Desc.AutoSize = true;
      this.LnkSO2Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkSO2Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkSO2Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkSO2Desc.Location = new System.Drawing.Point(40, 352);
      this.LnkSO2Desc.Name = "LnkSO2Desc";
      this.LnkSO2Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkSO2Desc.TabIndex = 59;
      this.LnkSO2Desc.TabStop = true;
      this.LnkSO2Desc.Text = "Find, view and edit your sales orders";
      this.LnkSO2Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkSO2Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkSO2Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkSO2Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkCustomer1Title
      // 
      this.LnkCustomer1Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkCustomer1Title.AutoSize = true;
      this.LnkCustomer1Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkCustomer1Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkCustomer1Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkCustomer1Title.Location = new System.Drawing.Point(40, 285);
      this.LnkCustomer1Title.Name = "LnkCustomer1Title";
      this.LnkCustomer1Title.Size = new System.Drawing.Size(200, 17);
      this.LnkCustomer1Title.TabIndex = 60;
      this.LnkCustomer1Title.TabStop = true;
      this.LnkCustomer1Title.Text = "New Customer";
      this.LnkCustomer1Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkCustomer1Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkCustomer1Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkCustomer1Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkCustomer1Desc
      // 
      this.LnkCustomer1Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkCustomer1Desc.AutoSize = true;
      this.LnkCustomer1Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkCustomer1Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkCustomer1Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkCustomer1Desc.Location = new System.Drawing.Point(40, 304);
      this.LnkCustomer1Desc.Name = "LnkCustomer1Desc";
      this.LnkCustomer1Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkCustomer1Desc.TabIndex = 61;
      this.LnkCustomer1Desc.TabStop = true;
      this.LnkCustomer1Desc.Text = "Add a customer you sell to";
      this.LnkCustomer1Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkCustomer1Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkCustomer1Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkCustomer1Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkCustomer2Title
      // 
      this.LnkCustomer2Title.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkCustomer2Title.AutoSize = true;
      this.LnkCustomer2Title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkCustomer2Title.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkCustomer2Title.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkCustomer2Title.Location = new System.Drawing.Point(40, 333);
      this.LnkCustomer2Title.Name = "LnkCustomer2Title";
      this.LnkCustomer2Title.Size = new System.Drawing.Size(200, 17);
      this.LnkCustomer2Title.TabIndex = 62;
      this.LnkCustomer2Title.TabStop = true;
      this.LnkCustomer2Title.Text = "Customer List";
      this.LnkCustomer2Title.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.LnkCustomer2Title.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkCustomer2Title.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkCustomer2Title.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // LnkCustomer2Desc
      // 
      this.LnkCustomer2Desc.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkCustomer2Desc.AutoSize = true;
      this.LnkCustomer2Desc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LnkCustomer2Desc.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.LnkCustomer2Desc.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkCustomer2Desc.Location = new System.Drawing.Point(40, 352);
      this.LnkCustomer2Desc.Name = "LnkCustomer2Desc";
      this.LnkCustomer2Desc.Size = new System.Drawing.Size(200, 14);
      this.LnkCustomer2Desc.TabIndex = 63;
      this.LnkCustomer2Desc.TabStop = true;
      this.LnkCustomer2Desc.Text = "Find, view and edit your customers";
      this.LnkCustomer2Desc.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
      this.LnkCustomer2Desc.Click += new System.EventHandler(this.LnkTitle_Click);
      this.LnkCustomer2Desc.MouseEnter += new System.EventHandler(this.LnkTitle_MouseEnter);
      this.LnkCustomer2Desc.MouseLeave += new System.EventHandler(this.LnkTitle_MouseLeave);
      // 
      // lblTrialStatus
      // 
      this.lblTrialStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblTrialStatus.AutoSize = true;
      this.lblTrialStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTrialStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lblTrialStatus.Location = new System.Drawing.Point(20, 625);
      this.lblTrialStatus.Name = "lblTrialStatus";
      this.lblTrialStatus.Size = new System.Drawing.Size(0, 14);
      this.lblTrialStatus.TabIndex = 64;
      this.lblTrialStatus.Text = "";
      // 
      // ctrlDashboard
      // 
      this.ctrlDashboard.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlDashboard.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_General_dashboard;
      this.ctrlDashboard.Location = new System.Drawing.Point(20, 20);
      this.ctrlDashboard.Name = "ctrlDashboard";
      this.ctrlDashboard.Size = new System.Drawing.Size(32, 32);
      this.ctrlDashboard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.ctrlDashboard.TabIndex = 0;
      this.ctrlDashboard.TabStop = false;
      this.ctrlDashboard.Click += new System.EventHandler(this.ctrlDashboard_Click);
      // 
      // lnkDashboard
      // 
      this.lnkDashboard.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkDashboard.AutoSize = true;
      this.lnkDashboard.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkDashboard.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.lnkDashboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkDashboard.Location = new System.Drawing.Point(60, 28);
      this.lnkDashboard.Name = "lnkDashboard";
      this.lnkDashboard.Size = new System.Drawing.Size(100, 17);
      this.lnkDashboard.TabIndex = 1;
      this.lnkDashboard.TabStop = true;
      this.lnkDashboard.Text = "Dashboard";
      this.lnkDashboard.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkDashboard.Click += new System.EventHandler(this.ctrlDashboard_Click);
      // 
      // ctrlReports
      // 
      this.ctrlReports.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlReports.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Reports_reports;
      this.ctrlReports.Location = new System.Drawing.Point(20, 60);
      this.ctrlReports.Name = "ctrlReports";
      this.ctrlReports.Size = new System.Drawing.Size(32, 32);
      this.ctrlReports.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.ctrlReports.TabIndex = 2;
      this.ctrlReports.TabStop = false;
      this.ctrlReports.Click += new System.EventHandler(this.ctrlReports_Click);
      // 
      // lnkReports
      // 
      this.lnkReports.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkReports.AutoSize = true;
      this.lnkReports.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkReports.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.lnkReports.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkReports.Location = new System.Drawing.Point(60, 68);
      this.lnkReports.Name = "lnkReports";
      this.lnkReports.Size = new System.Drawing.Size(100, 17);
      this.lnkReports.TabIndex = 3;
      this.lnkReports.TabStop = true;
      this.lnkReports.Text = "Reports";
      this.lnkReports.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkReports.Click += new System.EventHandler(this.ctrlReports_Click);
      // 
      // ctrlSettings
      // 
      this.ctrlSettings.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlSettings.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Settings_settings;
      this.ctrlSettings.Location = new System.Drawing.Point(20, 100);
      this.ctrlSettings.Name = "ctrlSettings";
      this.ctrlSettings.Size = new System.Drawing.Size(32, 32);
      this.ctrlSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.ctrlSettings.TabIndex = 4;
      this.ctrlSettings.TabStop = false;
      this.ctrlSettings.Click += new System.EventHandler(this.ctrlSettings_Click);
      // 
      // lnkSettings
      // 
      this.lnkSettings.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkSettings.AutoSize = true;
      this.lnkSettings.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.lnkSettings.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkSettings.Location = new System.Drawing.Point(60, 108);
      this.lnkSettings.Name = "lnkSettings";
      this.lnkSettings.Size = new System.Drawing.Size(100, 17);
      this.lnkSettings.TabIndex = 5;
      this.lnkSettings.TabStop = true;
      this.lnkSettings.Text = "Settings";
      this.lnkSettings.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkSettings.Click += new System.EventHandler(this.ctrlSettings_Click);
      // 
      // ctrlUpgrade
      // 
      this.ctrlUpgrade.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlUpgrade.Location = new System.Drawing.Point(20, 140);
      this.ctrlUpgrade.Name = "ctrlUpgrade";
      this.ctrlUpgrade.Size = new System.Drawing.Size(32, 32);
      this.ctrlUpgrade.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.ctrlUpgrade.TabIndex = 6;
      this.ctrlUpgrade.TabStop = false;
      this.ctrlUpgrade.Click += new System.EventHandler(this.ctrlUpgrade_Click);
      // 
      // lnkUpgrade
      // 
      this.lnkUpgrade.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkUpgrade.AutoSize = true;
      this.lnkUpgrade.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkUpgrade.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.lnkUpgrade.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkUpgrade.Location = new System.Drawing.Point(60, 148);
      this.lnkUpgrade.Name = "lnkUpgrade";
      this.lnkUpgrade.Size = new System.Drawing.Size(100, 17);
      this.lnkUpgrade.TabIndex = 7;
      this.lnkUpgrade.TabStop = true;
      this.lnkUpgrade.Text = "Upgrade";
      this.lnkUpgrade.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkUpgrade.Click += new System.EventHandler(this.ctrlUpgrade_Click);
      // 
      // ctrlImport
      // 
      this.ctrlImport.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlImport.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_General_importdata;
      this.ctrlImport.Location = new System.Drawing.Point(20, 140);
      this.ctrlImport.Name = "ctrlImport";
      this.ctrlImport.Size = new System.Drawing.Size(32, 32);
      this.ctrlImport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.ctrlImport.TabIndex = 8;
      this.ctrlImport.TabStop = false;
      this.ctrlImport.Click += new System.EventHandler(this.ctrlImport_Click);
      // 
      // lnkImport
      // 
      this.lnkImport.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkImport.AutoSize = true;
      this.lnkImport.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkImport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.lnkImport.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkImport.Location = new System.Drawing.Point(60, 148);
      this.lnkImport.Name = "lnkImport";
      this.lnkImport.Size = new System.Drawing.Size(100, 17);
      this.lnkImport.TabIndex = 9;
      this.lnkImport.TabStop = true;
      this.lnkImport.Text = "Import Data";
      this.lnkImport.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkImport.Click += new System.EventHandler(this.ctrlImport_Click);
      // 
      // ctrlExport
      // 
      this.ctrlExport.Cursor = System.Windows.Forms.Cursors.Hand;
      this.ctrlExport.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_General_exportdata;
      this.ctrlExport.Location = new System.Drawing.Point(20, 180);
      this.ctrlExport.Name = "ctrlExport";
      this.ctrlExport.Size = new System.Drawing.Size(32, 32);
      this.ctrlExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.ctrlExport.TabIndex = 10;
      this.ctrlExport.TabStop = false;
      this.ctrlExport.Click += new System.EventHandler(this.ctrlExport_Click);
      // 
      // lnkExport
      // 
      this.lnkExport.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkExport.AutoSize = true;
      this.lnkExport.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lnkExport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.lnkExport.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkExport.Location = new System.Drawing.Point(60, 188);
      this.lnkExport.Name = "lnkExport";
      this.lnkExport.Size = new System.Drawing.Size(100, 17);
      this.lnkExport.TabIndex = 11;
      this.lnkExport.TabStop = true;
      this.lnkExport.Text = "Export Data";
      this.lnkExport.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lnkExport.Click += new System.EventHandler(this.ctrlExport_Click);
      // 
      // lblTitleInspiration
      // 
      this.lblTitleInspiration.AutoSize = true;
      this.lblTitleInspiration.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitleInspiration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lblTitleInspiration.Location = new System.Drawing.Point(20, 245);
      this.lblTitleInspiration.Name = "lblTitleInspiration";
      this.lblTitleInspiration.Size = new System.Drawing.Size(85, 18);
      this.lblTitleInspiration.TabIndex = 12;
      this.lblTitleInspiration.Text = "Inspiration";
      // 
      // lblTitleWhyUpgrade
      // 
      this.lblTitleWhyUpgrade.AutoSize = true;
      this.lblTitleWhyUpgrade.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitleWhyUpgrade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lblTitleWhyUpgrade.Location = new System.Drawing.Point(20, 400);
      this.lblTitleWhyUpgrade.Name = "lblTitleWhyUpgrade";
      this.lblTitleWhyUpgrade.Size = new System.Drawing.Size(105, 18);
      this.lblTitleWhyUpgrade.TabIndex = 13;
      this.lblTitleWhyUpgrade.Text = "Why Upgrade?";
      // 
      // lblDiscountDesc
      // 
      this.lblDiscountDesc.AutoSize = true;
      this.lblDiscountDesc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDiscountDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lblDiscountDesc.Location = new System.Drawing.Point(20, 480);
      this.lblDiscountDesc.Name = "lblDiscountDesc";
      this.lblDiscountDesc.Size = new System.Drawing.Size(0, 14);
      this.lblDiscountDesc.TabIndex = 14;
      this.lblDiscountDesc.Text = "";
      // 
      // lblDiscount
      // 
      this.lblDiscount.AutoSize = true;
      this.lblDiscount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDiscount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.lblDiscount.Location = new System.Drawing.Point(20, 494);
      this.lblDiscount.Name = "lblDiscount";
      this.lblDiscount.Size = new System.Drawing.Size(0, 14);
      this.lblDiscount.TabIndex = 15;
      this.lblDiscount.Text = "";
      // 
      // ctrlMsg1
      // 
      this.ctrlMsg1.AutoAdjustHeight = true;
      this.ctrlMsg1.BackColor = System.Drawing.Color.Transparent;
      this.ctrlMsg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlMsg1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlMsg1.Location = new System.Drawing.Point(20, 273);
      this.ctrlMsg1.Name = "ctrlMsg1";
      this.ctrlMsg1.Size = new System.Drawing.Size(220, 60);
      this.ctrlMsg1.TabIndex = 16;
      // 
      // ctrlMsg2
      // 
      this.ctrlMsg2.AutoAdjustHeight = true;
      this.ctrlMsg2.BackColor = System.Drawing.Color.Transparent;
      this.ctrlMsg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlMsg2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlMsg2.Location = new System.Drawing.Point(20, 340);
      this.ctrlMsg2.Name = "ctrlMsg2";
      this.ctrlMsg2.Size = new System.Drawing.Size(220, 40);
      this.ctrlMsg2.TabIndex = 17;
      // 
      // ctrlUpgradeMsg
      // 
      this.ctrlUpgradeMsg.AutoAdjustHeight = true;
      this.ctrlUpgradeMsg.BackColor = System.Drawing.Color.Transparent;
      this.ctrlUpgradeMsg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlUpgradeMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlUpgradeMsg.Location = new System.Drawing.Point(20, 428);
      this.ctrlUpgradeMsg.Name = "ctrlUpgradeMsg";
      this.ctrlUpgradeMsg.Size = new System.Drawing.Size(220, 40);
      this.ctrlUpgradeMsg.TabIndex = 18;
      // 
      // ctrlTip
      // 
      this.ctrlTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.ctrlTip.AutoAdjustHeight = true;
      this.ctrlTip.BackColor = System.Drawing.Color.Transparent;
      this.ctrlTip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ctrlTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
      this.ctrlTip.Location = new System.Drawing.Point(20, 570);
      this.ctrlTip.Name = "ctrlTip";
      this.ctrlTip.Size = new System.Drawing.Size(680, 40);
      this.ctrlTip.TabIndex = 65;
      // 
      // timerPO
      // 
      this.timerPO.Interval = 150;
      this.timerPO.Tick += new System.EventHandler(this.timerPO_Tick);
      // 
      // timerSO
      // 
      this.timerSO.Interval = 150;
      this.timerSO.Tick += new System.EventHandler(this.timerSO_Tick);
      // 
      // CtrlOverview
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.splitContainer1);
      this.Name = "CtrlOverview";
      this.Size = new System.Drawing.Size(1000, 650);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      this.splitContainer1.ResumeLayout(false);
      this.ctrlOverlayMsgBox.ResumeLayout(false);
      this.ctrlOverlayMsgBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlVendorPic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlPOPic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlInventoryPic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlSOPic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlCustomerPic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlPOBackground)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlSOBackground)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlDashboard)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlReports)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlUpgrade)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlImport)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlExport)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ctrlMenuArrow)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
