namespace Renrenex.Rapid.Base
{
	partial class FmForum
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			DisposeCleanup();
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmForum));
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			this.ctrlMainSplitPanel = new CtrlStyledSplitContainer();
			this.splitContainer1 = new CtrlStyledSplitContainer();
			this.ctrlForward = new CtrlStyledButton();
			this.ctrlBack = new CtrlStyledButton();
			this.splitContainer2 = new CtrlStyledSplitContainer();
			this.ctrlCustomPanel14 = new CtrlCustomPanel();
			this.ctrlCustomPanel15 = new CtrlCustomPanel();
			this.ctrlStyledPictureBox6 = new CtrlStyledPictureBox();
			this.ctrlStyledPictureBox5 = new CtrlStyledPictureBox();
			this.ctrlStyledPictureBox4 = new CtrlStyledPictureBox();
			this.ctrlStyledPictureBox3 = new CtrlStyledPictureBox();
			this.ctrlStyledPictureBox2 = new CtrlStyledPictureBox();
			this.ctrlStyledPictureBox1 = new CtrlStyledPictureBox();
			this.ctrlLinkForum7 = new System.Windows.Forms.LinkLabel();
			this.ctrlLinkForum6 = new System.Windows.Forms.LinkLabel();
			this.ctrlLinkForum2 = new System.Windows.Forms.LinkLabel();
			this.ctrlLinkForum5 = new System.Windows.Forms.LinkLabel();
			this.ctrlLinkForum4 = new System.Windows.Forms.LinkLabel();
			this.ctrlLinkForum1 = new System.Windows.Forms.LinkLabel();
			this.ctrlLinkForum3 = new System.Windows.Forms.LinkLabel();
			this.ctrlCustomPanel16 = new CtrlCustomPanel();
			this.label12 = new System.Windows.Forms.Label();
			this.splitContainer3 = new CtrlStyledSplitContainer();
			this.ctrlCustomPanel1 = new CtrlCustomPanel();
			this.ctrlCustomPanel2 = new CtrlCustomPanel();
			this.ctrlLinkPost3 = new CtrlLinkLabel();
			this.ctrlLinkPost5 = new CtrlLinkLabel();
			this.ctrlLinkPost4 = new CtrlLinkLabel();
			this.ctrlLinkPost1 = new CtrlLinkLabel();
			this.ctrlLinkPost2 = new CtrlLinkLabel();
			this.ctrlCustomPanel3 = new CtrlCustomPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel4 = new CtrlCustomPanel();
			this.ctrlCustomPanel5 = new CtrlCustomPanel();
			this.ctrlSearchTextbox = new CtrlStyledTextBox();
			this.bttnSearch = new CtrlStyledButton();
			this.ctrlCustomPanel6 = new CtrlCustomPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.ctrlMainSplitPanel.Panel1.SuspendLayout();
			this.ctrlMainSplitPanel.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.ctrlCustomPanel14.SuspendLayout();
			this.ctrlCustomPanel15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox1)).BeginInit();
			this.ctrlCustomPanel16.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.ctrlCustomPanel1.SuspendLayout();
			this.ctrlCustomPanel2.SuspendLayout();
			this.ctrlCustomPanel3.SuspendLayout();
			this.ctrlCustomPanel4.SuspendLayout();
			this.ctrlCustomPanel5.SuspendLayout();
			this.ctrlCustomPanel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctrlMainSplitPanel
			// 
			this.ctrlMainSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlMainSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.ctrlMainSplitPanel.IsSplitterFixed = true;
			this.ctrlMainSplitPanel.Location = new System.Drawing.Point(4, 4);
			this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
			this.ctrlMainSplitPanel.Panel1.Controls.Add(this.splitContainer1);
			this.ctrlMainSplitPanel.Size = new System.Drawing.Size(784, 558);
			this.ctrlMainSplitPanel.SplitterDistance = 128;
			this.ctrlMainSplitPanel.TabIndex = 0;
			this.ctrlMainSplitPanel.TabStop = false;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.ctrlForward);
			this.splitContainer1.Panel1.Controls.Add(this.ctrlBack);
			this.splitContainer1.Panel1MinSize = 23;
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.Size = new System.Drawing.Size(128, 558);
			this.splitContainer1.SplitterDistance = 23;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.TabStop = false;
			// 
			// ctrlForward
			// 
			this.ctrlForward.BackColor = System.Drawing.Color.White;
			this.ctrlForward.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ctrlForward.Image = ((System.Drawing.Image)(resources.GetObject("ctrlForward.Image")));
			this.ctrlForward.Location = new System.Drawing.Point(68, 0);
			this.ctrlForward.Name = "ctrlForward";
			this.ctrlForward.Size = new System.Drawing.Size(60, 23);
			this.ctrlForward.TabIndex = 33;
			this.ctrlForward.UseVisualStyleBackColor = true;
			this.ctrlForward.Click += new System.EventHandler(this.ctrlForward_Click);
			// 
			// ctrlBack
			// 
			this.ctrlBack.BackColor = System.Drawing.Color.White;
			this.ctrlBack.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ctrlBack.Image = ((System.Drawing.Image)(resources.GetObject("ctrlBack.Image")));
			this.ctrlBack.Location = new System.Drawing.Point(0, 0);
			this.ctrlBack.Name = "ctrlBack";
			this.ctrlBack.Size = new System.Drawing.Size(60, 23);
			this.ctrlBack.TabIndex = 32;
			this.ctrlBack.UseVisualStyleBackColor = true;
			this.ctrlBack.Click += new System.EventHandler(this.ctrlBack_Click);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.ctrlCustomPanel14);
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
			this.splitContainer2.Size = new System.Drawing.Size(128, 531);
			this.splitContainer2.SplitterDistance = 182;
			this.splitContainer2.TabIndex = 1;
			this.splitContainer2.TabStop = false;
			// 
			// ctrlCustomPanel14
			// 
			this.ctrlCustomPanel14.BackColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel14.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel14.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel14.Controls.Add(this.ctrlCustomPanel15);
			this.ctrlCustomPanel14.Controls.Add(this.ctrlCustomPanel16);
			this.ctrlCustomPanel14.Curvature = 4;
			this.ctrlCustomPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel14.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel14.Name = "ctrlCustomPanel14";
			this.ctrlCustomPanel14.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel14.Size = new System.Drawing.Size(128, 182);
			this.ctrlCustomPanel14.StickyParent = null;
			this.ctrlCustomPanel14.TabIndex = 3;
			// 
			// ctrlCustomPanel15
			// 
			this.ctrlCustomPanel15.BackColor = System.Drawing.Color.FromArgb(79, 161, 208);
			this.ctrlCustomPanel15.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel15.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlStyledPictureBox6);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlStyledPictureBox5);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlStyledPictureBox4);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlStyledPictureBox3);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlStyledPictureBox2);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlStyledPictureBox1);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlLinkForum7);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlLinkForum6);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlLinkForum2);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlLinkForum5);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlLinkForum4);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlLinkForum1);
			this.ctrlCustomPanel15.Controls.Add(this.ctrlLinkForum3);
			this.ctrlCustomPanel15.Curvature = 4;
			this.ctrlCustomPanel15.CurveMode = CtrlCustomPanel.CornerCurveMode.BottomLeft | CtrlCustomPanel.CornerCurveMode.BottomRight;
			this.ctrlCustomPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel15.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel15.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel15.Name = "ctrlCustomPanel15";
			this.ctrlCustomPanel15.Size = new System.Drawing.Size(124, 146);
			this.ctrlCustomPanel15.StickyParent = null;
			this.ctrlCustomPanel15.TabIndex = 1;
			// 
			// ctrlStyledPictureBox6
			// 
			this.ctrlStyledPictureBox6.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledPictureBox6.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlStyledPictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("ctrlStyledPictureBox6.Image")));
			this.ctrlStyledPictureBox6.Location = new System.Drawing.Point(4, 125);
			this.ctrlStyledPictureBox6.Name = "ctrlStyledPictureBox6";
			this.ctrlStyledPictureBox6.Size = new System.Drawing.Size(16, 16);
			this.ctrlStyledPictureBox6.TabIndex = 29;
			this.ctrlStyledPictureBox6.TabStop = false;
			this.ctrlStyledPictureBox6.Visible = false;
			this.ctrlStyledPictureBox6.Click += new System.EventHandler(this.ctrlLinkForum6_Click);
			// 
			// ctrlStyledPictureBox5
			// 
			this.ctrlStyledPictureBox5.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledPictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlStyledPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("ctrlStyledPictureBox5.Image")));
			this.ctrlStyledPictureBox5.Location = new System.Drawing.Point(4, 102);
			this.ctrlStyledPictureBox5.Name = "ctrlStyledPictureBox5";
			this.ctrlStyledPictureBox5.Size = new System.Drawing.Size(16, 16);
			this.ctrlStyledPictureBox5.TabIndex = 28;
			this.ctrlStyledPictureBox5.TabStop = false;
			this.ctrlStyledPictureBox5.Click += new System.EventHandler(this.ctrlLinkForum5_Click);
			// 
			// ctrlStyledPictureBox4
			// 
			this.ctrlStyledPictureBox4.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledPictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlStyledPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("ctrlStyledPictureBox4.Image")));
			this.ctrlStyledPictureBox4.Location = new System.Drawing.Point(4, 79);
			this.ctrlStyledPictureBox4.Name = "ctrlStyledPictureBox4";
			this.ctrlStyledPictureBox4.Size = new System.Drawing.Size(16, 16);
			this.ctrlStyledPictureBox4.TabIndex = 27;
			this.ctrlStyledPictureBox4.TabStop = false;
			this.ctrlStyledPictureBox4.Click += new System.EventHandler(this.ctrlLinkForum4_Click);
			// 
			// ctrlStyledPictureBox3
			// 
			this.ctrlStyledPictureBox3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledPictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlStyledPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("ctrlStyledPictureBox3.Image")));
			this.ctrlStyledPictureBox3.Location = new System.Drawing.Point(4, 56);
			this.ctrlStyledPictureBox3.Name = "ctrlStyledPictureBox3";
			this.ctrlStyledPictureBox3.Size = new System.Drawing.Size(16, 16);
			this.ctrlStyledPictureBox3.TabIndex = 26;
			this.ctrlStyledPictureBox3.TabStop = false;
			this.ctrlStyledPictureBox3.Click += new System.EventHandler(this.ctrlLinkForum3_Click);
			// 
			// ctrlStyledPictureBox2
			// 
			this.ctrlStyledPictureBox2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledPictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlStyledPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("ctrlStyledPictureBox2.Image")));
			this.ctrlStyledPictureBox2.Location = new System.Drawing.Point(4, 33);
			this.ctrlStyledPictureBox2.Name = "ctrlStyledPictureBox2";
			this.ctrlStyledPictureBox2.Size = new System.Drawing.Size(16, 16);
			this.ctrlStyledPictureBox2.TabIndex = 25;
			this.ctrlStyledPictureBox2.TabStop = false;
			this.ctrlStyledPictureBox2.Click += new System.EventHandler(this.ctrlLinkForum2_Click);
			// 
			// ctrlStyledPictureBox1
			// 
			this.ctrlStyledPictureBox1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlStyledPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ctrlStyledPictureBox1.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_inFlowLogo_16;
			this.ctrlStyledPictureBox1.Location = new System.Drawing.Point(4, 10);
			this.ctrlStyledPictureBox1.Name = "ctrlStyledPictureBox1";
			this.ctrlStyledPictureBox1.Size = new System.Drawing.Size(16, 16);
			this.ctrlStyledPictureBox1.TabIndex = 24;
			this.ctrlStyledPictureBox1.TabStop = false;
			this.ctrlStyledPictureBox1.Click += new System.EventHandler(this.ctrlLinkForum1_Click);
			// 
			// ctrlLinkForum7
			// 
			this.ctrlLinkForum7.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum7.AutoSize = true;
			this.ctrlLinkForum7.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkForum7.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkForum7.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum7.Location = new System.Drawing.Point(21, 150);
			this.ctrlLinkForum7.Name = "ctrlLinkForum7";
			this.ctrlLinkForum7.Size = new System.Drawing.Size(65, 13);
			this.ctrlLinkForum7.TabIndex = 6;
			this.ctrlLinkForum7.TabStop = true;
			this.ctrlLinkForum7.Text = "linkLabel2";
			// 
			// ctrlLinkForum6
			// 
			this.ctrlLinkForum6.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum6.AutoSize = true;
			this.ctrlLinkForum6.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkForum6.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkForum6.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum6.Location = new System.Drawing.Point(21, 127);
			this.ctrlLinkForum6.Name = "ctrlLinkForum6";
			this.ctrlLinkForum6.Size = new System.Drawing.Size(53, 13);
			this.ctrlLinkForum6.TabIndex = 5;
			this.ctrlLinkForum6.TabStop = true;
			this.ctrlLinkForum6.Text = "Settings";
			this.ctrlLinkForum6.Visible = false;
			visualTip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip1.Text = "Help Center Settings Section - For articles related to the various settings offered by inFlow";
			this.visualTipProvider1.SetVisualTip(this.ctrlLinkForum6, visualTip1);
			this.ctrlLinkForum6.Click += new System.EventHandler(this.ctrlLinkForum6_Click);
			// 
			// ctrlLinkForum2
			// 
			this.ctrlLinkForum2.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum2.AutoSize = true;
			this.ctrlLinkForum2.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkForum2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkForum2.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum2.Location = new System.Drawing.Point(21, 35);
			this.ctrlLinkForum2.Name = "ctrlLinkForum2";
			this.ctrlLinkForum2.Size = new System.Drawing.Size(38, 13);
			this.ctrlLinkForum2.TabIndex = 1;
			this.ctrlLinkForum2.TabStop = true;
			this.ctrlLinkForum2.Text = "Sales";
			visualTip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip2.Text = "Help Center Sales Section - For articles related to customers, sales orders, and order processing.";
			this.visualTipProvider1.SetVisualTip(this.ctrlLinkForum2, visualTip2);
			this.ctrlLinkForum2.Click += new System.EventHandler(this.ctrlLinkForum2_Click);
			// 
			// ctrlLinkForum5
			// 
			this.ctrlLinkForum5.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum5.AutoSize = true;
			this.ctrlLinkForum5.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkForum5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkForum5.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum5.Location = new System.Drawing.Point(21, 104);
			this.ctrlLinkForum5.Name = "ctrlLinkForum5";
			this.ctrlLinkForum5.Size = new System.Drawing.Size(51, 13);
			this.ctrlLinkForum5.TabIndex = 4;
			this.ctrlLinkForum5.TabStop = true;
			this.ctrlLinkForum5.Text = "Reports";
			visualTip3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip3.Text = "Help Center Reports Section - For articles related to the various reports offered by inFlow";
			this.visualTipProvider1.SetVisualTip(this.ctrlLinkForum5, visualTip3);
			this.ctrlLinkForum5.Click += new System.EventHandler(this.ctrlLinkForum5_Click);
			// 
			// ctrlLinkForum4
			// 
			this.ctrlLinkForum4.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum4.AutoSize = true;
			this.ctrlLinkForum4.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkForum4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkForum4.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum4.Location = new System.Drawing.Point(21, 81);
			this.ctrlLinkForum4.Name = "ctrlLinkForum4";
			this.ctrlLinkForum4.Size = new System.Drawing.Size(60, 13);
			this.ctrlLinkForum4.TabIndex = 3;
			this.ctrlLinkForum4.TabStop = true;
			this.ctrlLinkForum4.Text = "Inventory";
			visualTip4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip4.Text = "Help Center Inventory Section - For articles related to the inventory management and product functions of inFlow";
			this.visualTipProvider1.SetVisualTip(this.ctrlLinkForum4, visualTip4);
			this.ctrlLinkForum4.Click += new System.EventHandler(this.ctrlLinkForum4_Click);
			// 
			// ctrlLinkForum1
			// 
			this.ctrlLinkForum1.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum1.AutoSize = true;
			this.ctrlLinkForum1.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkForum1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkForum1.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum1.Location = new System.Drawing.Point(21, 12);
			this.ctrlLinkForum1.Name = "ctrlLinkForum1";
			this.ctrlLinkForum1.Size = new System.Drawing.Size(51, 13);
			this.ctrlLinkForum1.TabIndex = 0;
			this.ctrlLinkForum1.TabStop = true;
			this.ctrlLinkForum1.Text = "General";
			visualTip5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip5.Text = "Help Center General Section - for general purpose articles not directly related to the other sections";
			this.visualTipProvider1.SetVisualTip(this.ctrlLinkForum1, visualTip5);
			this.ctrlLinkForum1.Click += new System.EventHandler(this.ctrlLinkForum1_Click);
			// 
			// ctrlLinkForum3
			// 
			this.ctrlLinkForum3.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum3.AutoSize = true;
			this.ctrlLinkForum3.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkForum3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkForum3.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkForum3.Location = new System.Drawing.Point(21, 58);
			this.ctrlLinkForum3.Name = "ctrlLinkForum3";
			this.ctrlLinkForum3.Size = new System.Drawing.Size(70, 13);
			this.ctrlLinkForum3.TabIndex = 2;
			this.ctrlLinkForum3.TabStop = true;
			this.ctrlLinkForum3.Text = "Purchasing";
			visualTip6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip6.Text = "Help Center Purchasing Section - For articles related to vendors, purchase orders, and receiving stock.";
			this.visualTipProvider1.SetVisualTip(this.ctrlLinkForum3, visualTip6);
			this.ctrlLinkForum3.Click += new System.EventHandler(this.ctrlLinkForum3_Click);
			// 
			// ctrlCustomPanel16
			// 
			this.ctrlCustomPanel16.BackColor = System.Drawing.Color.FromArgb(77, 133, 168);
			this.ctrlCustomPanel16.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel16.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel16.Controls.Add(this.label12);
			this.ctrlCustomPanel16.Curvature = 4;
			this.ctrlCustomPanel16.CurveMode = CtrlCustomPanel.CornerCurveMode.TopLeft | CtrlCustomPanel.CornerCurveMode.TopRight;
			this.ctrlCustomPanel16.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel16.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel16.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel16.Name = "ctrlCustomPanel16";
			this.ctrlCustomPanel16.Size = new System.Drawing.Size(124, 32);
			this.ctrlCustomPanel16.StickyParent = null;
			this.ctrlCustomPanel16.TabIndex = 0;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.White;
			this.label12.Location = new System.Drawing.Point(6, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(63, 16);
			this.label12.TabIndex = 0;
			this.label12.Text = "Sections";
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.IsSplitterFixed = true;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer3.Panel1.Controls.Add(this.ctrlCustomPanel1);
			this.splitContainer3.Panel2.Controls.Add(this.ctrlCustomPanel4);
			this.splitContainer3.Size = new System.Drawing.Size(128, 345);
			this.splitContainer3.SplitterDistance = 235;
			this.splitContainer3.TabIndex = 0;
			this.splitContainer3.TabStop = false;
			// 
			// ctrlCustomPanel1
			// 
			this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel1.Controls.Add(this.ctrlCustomPanel2);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlCustomPanel3);
			this.ctrlCustomPanel1.Curvature = 4;
			this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel1.Size = new System.Drawing.Size(128, 235);
			this.ctrlCustomPanel1.StickyParent = null;
			this.ctrlCustomPanel1.TabIndex = 4;
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.FromArgb(79, 161, 208);
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLinkPost3);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLinkPost5);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLinkPost4);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLinkPost1);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlLinkPost2);
			this.ctrlCustomPanel2.Curvature = 4;
			this.ctrlCustomPanel2.CurveMode = CtrlCustomPanel.CornerCurveMode.BottomLeft | CtrlCustomPanel.CornerCurveMode.BottomRight;
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(124, 199);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 1;
			// 
			// ctrlLinkPost3
			// 
			this.ctrlLinkPost3.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost3.AutoEllipsis = true;
			this.ctrlLinkPost3.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkPost3.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost3.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost3.Location = new System.Drawing.Point(4, 86);
			this.ctrlLinkPost3.Name = "ctrlLinkPost3";
			this.ctrlLinkPost3.Size = new System.Drawing.Size(117, 30);
			this.ctrlLinkPost3.TabIndex = 2;
			this.ctrlLinkPost3.TabStop = true;
			this.ctrlLinkPost3.Text = "How-to create a new closeout Product";
			this.ctrlLinkPost3.VisitedLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost3_LinkClicked);
			// 
			// ctrlLinkPost5
			// 
			this.ctrlLinkPost5.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost5.AutoEllipsis = true;
			this.ctrlLinkPost5.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkPost5.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost5.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost5.Location = new System.Drawing.Point(4, 160);
			this.ctrlLinkPost5.Name = "ctrlLinkPost5";
			this.ctrlLinkPost5.Size = new System.Drawing.Size(117, 30);
			this.ctrlLinkPost5.TabIndex = 4;
			this.ctrlLinkPost5.TabStop = true;
			this.ctrlLinkPost5.Text = "Naming conventions for Product Codes";
			this.ctrlLinkPost5.VisitedLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost5_LinkClicked);
			// 
			// ctrlLinkPost4
			// 
			this.ctrlLinkPost4.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost4.AutoEllipsis = true;
			this.ctrlLinkPost4.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkPost4.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost4.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost4.Location = new System.Drawing.Point(4, 123);
			this.ctrlLinkPost4.Name = "ctrlLinkPost4";
			this.ctrlLinkPost4.Size = new System.Drawing.Size(117, 30);
			this.ctrlLinkPost4.TabIndex = 3;
			this.ctrlLinkPost4.TabStop = true;
			this.ctrlLinkPost4.Text = "This is a very very long topic name that...";
			this.ctrlLinkPost4.VisitedLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost4_LinkClicked);
			// 
			// ctrlLinkPost1
			// 
			this.ctrlLinkPost1.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost1.AutoEllipsis = true;
			this.ctrlLinkPost1.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkPost1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost1.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost1.Location = new System.Drawing.Point(4, 12);
			this.ctrlLinkPost1.Name = "ctrlLinkPost1";
			this.ctrlLinkPost1.Size = new System.Drawing.Size(117, 30);
			this.ctrlLinkPost1.TabIndex = 0;
			this.ctrlLinkPost1.TabStop = true;
			this.ctrlLinkPost1.Text = "Product Module \r\nOverview";
			this.ctrlLinkPost1.VisitedLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost1_LinkClicked);
			// 
			// ctrlLinkPost2
			// 
			this.ctrlLinkPost2.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost2.AutoEllipsis = true;
			this.ctrlLinkPost2.DisabledLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLinkPost2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLinkPost2.LinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost2.Location = new System.Drawing.Point(4, 49);
			this.ctrlLinkPost2.Name = "ctrlLinkPost2";
			this.ctrlLinkPost2.Size = new System.Drawing.Size(117, 30);
			this.ctrlLinkPost2.TabIndex = 1;
			this.ctrlLinkPost2.TabStop = true;
			this.ctrlLinkPost2.Text = "How do I sell John Deere trucks to eve...";
			this.ctrlLinkPost2.VisitedLinkColor = System.Drawing.Color.White;
			this.ctrlLinkPost2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLinkPost2_LinkClicked);
			// 
			// ctrlCustomPanel3
			// 
			this.ctrlCustomPanel3.BackColor = System.Drawing.Color.FromArgb(77, 133, 168);
			this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel3.Controls.Add(this.label1);
			this.ctrlCustomPanel3.Curvature = 4;
			this.ctrlCustomPanel3.CurveMode = CtrlCustomPanel.CornerCurveMode.TopLeft | CtrlCustomPanel.CornerCurveMode.TopRight;
			this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel3.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			this.ctrlCustomPanel3.Size = new System.Drawing.Size(124, 32);
			this.ctrlCustomPanel3.StickyParent = null;
			this.ctrlCustomPanel3.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(6, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Recent Articles";
			// 
			// ctrlCustomPanel4
			// 
			this.ctrlCustomPanel4.BackColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel4.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel5);
			this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel6);
			this.ctrlCustomPanel4.Curvature = 4;
			this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel4.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
			this.ctrlCustomPanel4.Padding = new System.Windows.Forms.Padding(2);
			this.ctrlCustomPanel4.Size = new System.Drawing.Size(128, 106);
			this.ctrlCustomPanel4.StickyParent = null;
			this.ctrlCustomPanel4.TabIndex = 0;
			// 
			// ctrlCustomPanel5
			// 
			this.ctrlCustomPanel5.BackColor = System.Drawing.Color.FromArgb(79, 161, 208);
			this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel5.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel5.Controls.Add(this.ctrlSearchTextbox);
			this.ctrlCustomPanel5.Controls.Add(this.bttnSearch);
			this.ctrlCustomPanel5.Curvature = 4;
			this.ctrlCustomPanel5.CurveMode = CtrlCustomPanel.CornerCurveMode.BottomLeft | CtrlCustomPanel.CornerCurveMode.BottomRight;
			this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel5.Location = new System.Drawing.Point(2, 34);
			this.ctrlCustomPanel5.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
			this.ctrlCustomPanel5.Size = new System.Drawing.Size(124, 70);
			this.ctrlCustomPanel5.StickyParent = null;
			this.ctrlCustomPanel5.TabIndex = 1;
			// 
			// ctrlSearchTextbox
			// 
			this.ctrlSearchTextbox.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlSearchTextbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlSearchTextbox.ConvertEnterToTab = true;
			this.ctrlSearchTextbox.ConvertEnterToTabForDialogs = false;
			this.ctrlSearchTextbox.Location = new System.Drawing.Point(9, 13);
			this.ctrlSearchTextbox.Name = "ctrlSearchTextbox";
			this.ctrlSearchTextbox.Size = new System.Drawing.Size(105, 20);
			this.ctrlSearchTextbox.TabIndex = 0;
			this.ctrlSearchTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlSearchTextbox_KeyPress);
			this.ctrlSearchTextbox.EnterPressed += new System.EventHandler(this.bttnSearch_Click);
			// 
			// bttnSearch
			// 
			this.bttnSearch.BackColor = System.Drawing.Color.White;
			this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.bttnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bttnSearch.Location = new System.Drawing.Point(49, 39);
			this.bttnSearch.Name = "bttnSearch";
			this.bttnSearch.Size = new System.Drawing.Size(65, 23);
			this.bttnSearch.TabIndex = 1;
			this.bttnSearch.Text = "&Search";
			this.bttnSearch.UseVisualStyleBackColor = true;
			visualTip7.Text = "Search the Help Center for related posts.";
			this.visualTipProvider1.SetVisualTip(this.bttnSearch, visualTip7);
			this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
			// 
			// ctrlCustomPanel6
			// 
			this.ctrlCustomPanel6.BackColor = System.Drawing.Color.FromArgb(77, 133, 168);
			this.ctrlCustomPanel6.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel6.BorderColor = System.Drawing.Color.FromArgb(160, 217, 247);
			this.ctrlCustomPanel6.Controls.Add(this.label2);
			this.ctrlCustomPanel6.Curvature = 4;
			this.ctrlCustomPanel6.CurveMode = CtrlCustomPanel.CornerCurveMode.TopLeft | CtrlCustomPanel.CornerCurveMode.TopRight;
			this.ctrlCustomPanel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlCustomPanel6.Location = new System.Drawing.Point(2, 2);
			this.ctrlCustomPanel6.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
			this.ctrlCustomPanel6.Size = new System.Drawing.Size(124, 32);
			this.ctrlCustomPanel6.StickyParent = null;
			this.ctrlCustomPanel6.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(6, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Search";
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.Opacity = 0.9;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(237, 255, 255);
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(183, 235, 254);
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(53, 138, 195);
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
			// 
			// FmForum
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(134, 192, 224);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.ctrlMainSplitPanel);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "FmForum";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "inFlow - Help Center";
			this.ctrlMainSplitPanel.Panel1.ResumeLayout(false);
			this.ctrlMainSplitPanel.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.ctrlCustomPanel14.ResumeLayout(false);
			this.ctrlCustomPanel15.ResumeLayout(false);
			this.ctrlCustomPanel15.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox1)).EndInit();
			this.ctrlCustomPanel16.ResumeLayout(false);
			this.ctrlCustomPanel16.PerformLayout();
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			this.ctrlCustomPanel1.ResumeLayout(false);
			this.ctrlCustomPanel2.ResumeLayout(false);
			this.ctrlCustomPanel3.ResumeLayout(false);
			this.ctrlCustomPanel3.PerformLayout();
			this.ctrlCustomPanel4.ResumeLayout(false);
			this.ctrlCustomPanel5.ResumeLayout(false);
			this.ctrlCustomPanel5.PerformLayout();
			this.ctrlCustomPanel6.ResumeLayout(false);
			this.ctrlCustomPanel6.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private CtrlStyledSplitContainer ctrlMainSplitPanel;
		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
		private CtrlStyledSplitContainer splitContainer1;
		private CtrlStyledButton ctrlForward;
		private CtrlStyledButton ctrlBack;
		private CtrlStyledSplitContainer splitContainer2;
		private CtrlCustomPanel ctrlCustomPanel14;
		private CtrlCustomPanel ctrlCustomPanel15;
		private CtrlStyledPictureBox ctrlStyledPictureBox6;
		private CtrlStyledPictureBox ctrlStyledPictureBox5;
		private CtrlStyledPictureBox ctrlStyledPictureBox4;
		private CtrlStyledPictureBox ctrlStyledPictureBox3;
		private CtrlStyledPictureBox ctrlStyledPictureBox2;
		private CtrlStyledPictureBox ctrlStyledPictureBox1;
		private System.Windows.Forms.LinkLabel ctrlLinkForum7;
		private System.Windows.Forms.LinkLabel ctrlLinkForum6;
		private System.Windows.Forms.LinkLabel ctrlLinkForum2;
		private System.Windows.Forms.LinkLabel ctrlLinkForum5;
		private System.Windows.Forms.LinkLabel ctrlLinkForum4;
		private System.Windows.Forms.LinkLabel ctrlLinkForum1;
		private System.Windows.Forms.LinkLabel ctrlLinkForum3;
		private CtrlCustomPanel ctrlCustomPanel16;
		private System.Windows.Forms.Label label12;
		private CtrlStyledSplitContainer splitContainer3;
		private CtrlCustomPanel ctrlCustomPanel1;
		private CtrlCustomPanel ctrlCustomPanel2;
		private CtrlLinkLabel ctrlLinkPost3;
		private CtrlLinkLabel ctrlLinkPost5;
		private CtrlLinkLabel ctrlLinkPost4;
		private CtrlLinkLabel ctrlLinkPost1;
		private CtrlLinkLabel ctrlLinkPost2;
		private CtrlCustomPanel ctrlCustomPanel3;
		private System.Windows.Forms.Label label1;
		private CtrlCustomPanel ctrlCustomPanel4;
		private CtrlCustomPanel ctrlCustomPanel5;
		private CtrlStyledTextBox ctrlSearchTextbox;
		private CtrlStyledButton bttnSearch;
		private CtrlCustomPanel ctrlCustomPanel6;
		private System.Windows.Forms.Label label2;
	}
}
