namespace Renrenex.Rapid.Module
{
    partial class CtrlDashboard
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctrlMainSplitPanel = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlGraphType = new Renrenex.Rapid.Base.CtrlDropdownEnumDisplay();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlGraphDateRange = new Renrenex.Rapid.Base.CtrlDropdownHostDateRange();
            this.label8 = new System.Windows.Forms.Label();
            this.ctrlGraphGroupBy = new Renrenex.Rapid.Base.CtrlStyledComboBox();
            this.enumDashboardGraphGroupByBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.bttnGraphLine = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnGraphBar = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnGraphStackedBar = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label10 = new System.Windows.Forms.Label();
            this.bttnGraphZoomIn = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnGraphZoomOut = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlLoadingIcon = new System.Windows.Forms.PictureBox();
            this.ctrlGraph = new Renrenex.Rapid.Base.CtrlGraph();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label4 = new System.Windows.Forms.Label();
            this.ctrlToDoDetailsSummary = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlToDoListPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlToDoSummaryPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlToDoNumSO = new System.Windows.Forms.Label();
            this.ctrlToDoNumSOLbl = new System.Windows.Forms.Label();
            this.ctrlToDoNumPO = new System.Windows.Forms.Label();
            this.ctrlToDoNumPOLbl = new System.Windows.Forms.Label();
            this.ctrlToDoNumReorder = new System.Windows.Forms.Label();
            this.ctrlToDoNumReorderLbl = new System.Windows.Forms.Label();
            this.ctrlToDoNumWO = new System.Windows.Forms.Label();
            this.ctrlToDoNumWOLbl = new System.Windows.Forms.Label();
            this.ctrlToDoNumCS = new System.Windows.Forms.Label();
            this.ctrlToDoNumCSLbl = new System.Windows.Forms.Label();
            this.ctrlTopBigTitle = new System.Windows.Forms.Label();
            this.ctrlTopSmallTitle = new System.Windows.Forms.Label();
            this.ctrlDropdownHostDashboardTopOptions1 = new Renrenex.Rapid.Module.CtrlDropdownHostDashboardTopOptions();
            this.ctrlTopListPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBarEx2 = new ProgressODoom.ProgressBarEx();
            this.plainBackgroundPainter1 = new ProgressODoom.PlainBackgroundPainter();
            this.plainBorderPainter1 = new ProgressODoom.PlainBorderPainter();
            this.plainProgressPainter1 = new ProgressODoom.PlainProgressPainter();
            this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.progressBarEx1 = new ProgressODoom.ProgressBarEx();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.visualTipProviderSales = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.visualTipProviderPurchase = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.visualTipProviderInventory = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.ctrlMainSplitPanel.Panel1.SuspendLayout();
            this.ctrlMainSplitPanel.Panel2.SuspendLayout();
            this.ctrlMainSplitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enumDashboardGraphGroupByBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlLoadingIcon)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctrlToDoListPanel.SuspendLayout();
            this.ctrlToDoSummaryPanel.SuspendLayout();
            this.ctrlTopListPanel.SuspendLayout();
            this.ctrlCustomPanel4.SuspendLayout();
            this.ctrlCustomPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlMainSplitPanel
            // 
            this.ctrlMainSplitPanel.BackColor = System.Drawing.Color.White;
            this.ctrlMainSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
            this.ctrlMainSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlMainSplitPanel.Panel1
            // 
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.label1);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlGraphType);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.label2);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlGraphDateRange);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.label8);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlGraphGroupBy);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.label9);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.bttnGraphLine);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.bttnGraphBar);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.bttnGraphStackedBar);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.label10);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.bttnGraphZoomIn);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.bttnGraphZoomOut);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlLoadingIcon);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlGraph);
            this.ctrlMainSplitPanel.Panel1.Padding = new System.Windows.Forms.Padding(10, 40, 10, 5);
            // 
            // ctrlMainSplitPanel.Panel2
            // 
            this.ctrlMainSplitPanel.Panel2.Controls.Add(this.splitContainer1);
            this.ctrlMainSplitPanel.Size = new System.Drawing.Size(1000, 650);
            this.ctrlMainSplitPanel.SplitterDistance = 340;
            this.ctrlMainSplitPanel.SplitterWidth = 3;
            this.ctrlMainSplitPanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Graph";
            // 
            // ctrlGraphType
            // 
            this.ctrlGraphType.Location = new System.Drawing.Point(52, 9);
            this.ctrlGraphType.Name = "ctrlGraphType";
            this.ctrlGraphType.Size = new System.Drawing.Size(200, 21);
            this.ctrlGraphType.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(260, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "for";
            // 
            // ctrlGraphDateRange
            // 
            this.ctrlGraphDateRange.Location = new System.Drawing.Point(285, 9);
            this.ctrlGraphDateRange.Name = "ctrlGraphDateRange";
            this.ctrlGraphDateRange.Size = new System.Drawing.Size(150, 21);
            this.ctrlGraphDateRange.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label8.Location = new System.Drawing.Point(443, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "by";
            // 
            // ctrlGraphGroupBy
            // 
            this.ctrlGraphGroupBy.DataSource = this.enumDashboardGraphGroupByBindingSource;
            this.ctrlGraphGroupBy.DisplayMember = "DisplayText";
            this.ctrlGraphGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlGraphGroupBy.FormattingEnabled = true;
            this.ctrlGraphGroupBy.Location = new System.Drawing.Point(468, 9);
            this.ctrlGraphGroupBy.Name = "ctrlGraphGroupBy";
            this.ctrlGraphGroupBy.Size = new System.Drawing.Size(100, 21);
            this.ctrlGraphGroupBy.TabIndex = 5;
            this.ctrlGraphGroupBy.ValueMember = "Value";
            // 
            // enumDashboardGraphGroupByBindingSource
            // 
            this.enumDashboardGraphGroupByBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label9.Location = new System.Drawing.Point(590, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "View";
            // 
            // bttnGraphLine
            // 
            this.bttnGraphLine.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Dashboard_Line;
            this.bttnGraphLine.Location = new System.Drawing.Point(625, 6);
            this.bttnGraphLine.Name = "bttnGraphLine";
            this.bttnGraphLine.Size = new System.Drawing.Size(27, 27);
            this.bttnGraphLine.TabIndex = 7;
            this.bttnGraphLine.UseVisualStyleBackColor = true;
            this.bttnGraphLine.Click += new System.EventHandler(this.bttnGraphLine_Click);
            // 
            // bttnGraphBar
            // 
            this.bttnGraphBar.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Dashboard_Bar;
            this.bttnGraphBar.Location = new System.Drawing.Point(655, 6);
            this.bttnGraphBar.Name = "bttnGraphBar";
            this.bttnGraphBar.Size = new System.Drawing.Size(27, 27);
            this.bttnGraphBar.TabIndex = 8;
            this.bttnGraphBar.UseVisualStyleBackColor = true;
            this.bttnGraphBar.Click += new System.EventHandler(this.bttnGraphBar_Click);
            // 
            // bttnGraphStackedBar
            // 
            this.bttnGraphStackedBar.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Dashboard_Pie;
            this.bttnGraphStackedBar.Location = new System.Drawing.Point(685, 6);
            this.bttnGraphStackedBar.Name = "bttnGraphStackedBar";
            this.bttnGraphStackedBar.Size = new System.Drawing.Size(27, 27);
            this.bttnGraphStackedBar.TabIndex = 9;
            this.bttnGraphStackedBar.UseVisualStyleBackColor = true;
            this.bttnGraphStackedBar.Click += new System.EventHandler(this.bttnGraphStackedBar_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label10.Location = new System.Drawing.Point(730, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Zoom";
            // 
            // bttnGraphZoomIn
            // 
            this.bttnGraphZoomIn.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_ZoomIn;
            this.bttnGraphZoomIn.Location = new System.Drawing.Point(770, 6);
            this.bttnGraphZoomIn.Name = "bttnGraphZoomIn";
            this.bttnGraphZoomIn.Size = new System.Drawing.Size(27, 27);
            this.bttnGraphZoomIn.TabIndex = 11;
            this.bttnGraphZoomIn.UseVisualStyleBackColor = true;
            this.bttnGraphZoomIn.Click += new System.EventHandler(this.bttnGraphZoomIn_Click);
            // 
            // bttnGraphZoomOut
            // 
            this.bttnGraphZoomOut.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_ZoomOut;
            this.bttnGraphZoomOut.Location = new System.Drawing.Point(800, 6);
            this.bttnGraphZoomOut.Name = "bttnGraphZoomOut";
            this.bttnGraphZoomOut.Size = new System.Drawing.Size(27, 27);
            this.bttnGraphZoomOut.TabIndex = 12;
            this.bttnGraphZoomOut.UseVisualStyleBackColor = true;
            this.bttnGraphZoomOut.Click += new System.EventHandler(this.bttnGraphZoomOut_Click);
            // 
            // ctrlLoadingIcon
            // 
            this.ctrlLoadingIcon.BackColor = System.Drawing.Color.Transparent;
            this.ctrlLoadingIcon.Image = global::Renrenex.Rapid.Base.Properties.Resources.Loader;
            this.ctrlLoadingIcon.Location = new System.Drawing.Point(484, 172);
            this.ctrlLoadingIcon.Name = "ctrlLoadingIcon";
            this.ctrlLoadingIcon.Size = new System.Drawing.Size(32, 32);
            this.ctrlLoadingIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlLoadingIcon.TabIndex = 13;
            this.ctrlLoadingIcon.TabStop = false;
            // 
            // ctrlGraph
            // 
            this.ctrlGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlGraph.Location = new System.Drawing.Point(10, 40);
            this.ctrlGraph.Name = "ctrlGraph";
            this.ctrlGraph.Size = new System.Drawing.Size(980, 295);
            this.ctrlGraph.TabIndex = 14;
            this.ctrlGraph.LocationChanged += new System.EventHandler(this.ctrlGraph_LocationChanged);
            this.ctrlGraph.SizeChanged += new System.EventHandler(this.ctrlGraph_SizeChanged);
            this.ctrlGraph.MouseLeave += new System.EventHandler(this.ctrlGraph_MouseLeave);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlToDoDetailsSummary);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlToDoListPanel);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(10, 40, 10, 5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlTopBigTitle);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlTopSmallTitle);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlDropdownHostDashboardTopOptions1);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlTopListPanel);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(10, 40, 10, 5);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 307);
            this.splitContainer1.SplitterDistance = 490;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label4.Location = new System.Drawing.Point(10, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "To-Do List";
            // 
            // ctrlToDoDetailsSummary
            // 
            this.ctrlToDoDetailsSummary.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlToDoDetailsSummary.AutoSize = true;
            this.ctrlToDoDetailsSummary.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlToDoDetailsSummary.Location = new System.Drawing.Point(110, 13);
            this.ctrlToDoDetailsSummary.Name = "ctrlToDoDetailsSummary";
            this.ctrlToDoDetailsSummary.Size = new System.Drawing.Size(38, 13);
            this.ctrlToDoDetailsSummary.TabIndex = 1;
            this.ctrlToDoDetailsSummary.TabStop = true;
            this.ctrlToDoDetailsSummary.Text = "details";
            this.ctrlToDoDetailsSummary.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlToDoDetailsSummary.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlToDoDetailsSummary_LinkClicked);
            // 
            // ctrlToDoListPanel
            // 
            this.ctrlToDoListPanel.AutoScroll = true;
            this.ctrlToDoListPanel.BackColor = System.Drawing.Color.White;
            this.ctrlToDoListPanel.Controls.Add(this.ctrlToDoSummaryPanel);
            this.ctrlToDoListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlToDoListPanel.Location = new System.Drawing.Point(10, 40);
            this.ctrlToDoListPanel.Name = "ctrlToDoListPanel";
            this.ctrlToDoListPanel.Size = new System.Drawing.Size(470, 260);
            this.ctrlToDoListPanel.TabIndex = 2;
            // 
            // ctrlToDoSummaryPanel
            // 
            this.ctrlToDoSummaryPanel.BackColor = System.Drawing.Color.White;
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumSO);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumSOLbl);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumPO);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumPOLbl);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumReorder);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumReorderLbl);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumWO);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumWOLbl);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumCS);
            this.ctrlToDoSummaryPanel.Controls.Add(this.ctrlToDoNumCSLbl);
            this.ctrlToDoSummaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlToDoSummaryPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlToDoSummaryPanel.Name = "ctrlToDoSummaryPanel";
            this.ctrlToDoSummaryPanel.Size = new System.Drawing.Size(470, 260);
            this.ctrlToDoSummaryPanel.TabIndex = 0;
            // 
            // ctrlToDoNumSO
            // 
            this.ctrlToDoNumSO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.ctrlToDoNumSO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumSO.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlToDoNumSO.ForeColor = System.Drawing.Color.White;
            this.ctrlToDoNumSO.Location = new System.Drawing.Point(4, 10);
            this.ctrlToDoNumSO.Name = "ctrlToDoNumSO";
            this.ctrlToDoNumSO.Size = new System.Drawing.Size(86, 70);
            this.ctrlToDoNumSO.TabIndex = 0;
            this.ctrlToDoNumSO.Text = "0";
            this.ctrlToDoNumSO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlToDoNumSO.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumSO.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumSO.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumSOLbl
            // 
            this.ctrlToDoNumSOLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumSOLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlToDoNumSOLbl.Location = new System.Drawing.Point(4, 84);
            this.ctrlToDoNumSOLbl.Name = "ctrlToDoNumSOLbl";
            this.ctrlToDoNumSOLbl.Size = new System.Drawing.Size(86, 30);
            this.ctrlToDoNumSOLbl.TabIndex = 1;
            this.ctrlToDoNumSOLbl.Text = "Sales Orders";
            this.ctrlToDoNumSOLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ctrlToDoNumSOLbl.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumSOLbl.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumSOLbl.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumPO
            // 
            this.ctrlToDoNumPO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.ctrlToDoNumPO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumPO.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlToDoNumPO.ForeColor = System.Drawing.Color.White;
            this.ctrlToDoNumPO.Location = new System.Drawing.Point(96, 10);
            this.ctrlToDoNumPO.Name = "ctrlToDoNumPO";
            this.ctrlToDoNumPO.Size = new System.Drawing.Size(86, 70);
            this.ctrlToDoNumPO.TabIndex = 2;
            this.ctrlToDoNumPO.Text = "0";
            this.ctrlToDoNumPO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlToDoNumPO.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumPO.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumPO.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumPOLbl
            // 
            this.ctrlToDoNumPOLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumPOLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlToDoNumPOLbl.Location = new System.Drawing.Point(96, 84);
            this.ctrlToDoNumPOLbl.Name = "ctrlToDoNumPOLbl";
            this.ctrlToDoNumPOLbl.Size = new System.Drawing.Size(86, 30);
            this.ctrlToDoNumPOLbl.TabIndex = 3;
            this.ctrlToDoNumPOLbl.Text = "Purchase Orders";
            this.ctrlToDoNumPOLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ctrlToDoNumPOLbl.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumPOLbl.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumPOLbl.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumReorder
            // 
            this.ctrlToDoNumReorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.ctrlToDoNumReorder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumReorder.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlToDoNumReorder.ForeColor = System.Drawing.Color.White;
            this.ctrlToDoNumReorder.Location = new System.Drawing.Point(188, 10);
            this.ctrlToDoNumReorder.Name = "ctrlToDoNumReorder";
            this.ctrlToDoNumReorder.Size = new System.Drawing.Size(86, 70);
            this.ctrlToDoNumReorder.TabIndex = 4;
            this.ctrlToDoNumReorder.Text = "0";
            this.ctrlToDoNumReorder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlToDoNumReorder.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumReorder.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumReorder.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumReorderLbl
            // 
            this.ctrlToDoNumReorderLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumReorderLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlToDoNumReorderLbl.Location = new System.Drawing.Point(188, 84);
            this.ctrlToDoNumReorderLbl.Name = "ctrlToDoNumReorderLbl";
            this.ctrlToDoNumReorderLbl.Size = new System.Drawing.Size(86, 30);
            this.ctrlToDoNumReorderLbl.TabIndex = 5;
            this.ctrlToDoNumReorderLbl.Text = "Products to Reorder";
            this.ctrlToDoNumReorderLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ctrlToDoNumReorderLbl.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumReorderLbl.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumReorderLbl.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumWO
            // 
            this.ctrlToDoNumWO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(148)))), ((int)(((byte)(249)))));
            this.ctrlToDoNumWO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumWO.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlToDoNumWO.ForeColor = System.Drawing.Color.White;
            this.ctrlToDoNumWO.Location = new System.Drawing.Point(280, 10);
            this.ctrlToDoNumWO.Name = "ctrlToDoNumWO";
            this.ctrlToDoNumWO.Size = new System.Drawing.Size(86, 70);
            this.ctrlToDoNumWO.TabIndex = 6;
            this.ctrlToDoNumWO.Text = "0";
            this.ctrlToDoNumWO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlToDoNumWO.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumWO.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumWO.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumWOLbl
            // 
            this.ctrlToDoNumWOLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumWOLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlToDoNumWOLbl.Location = new System.Drawing.Point(280, 84);
            this.ctrlToDoNumWOLbl.Name = "ctrlToDoNumWOLbl";
            this.ctrlToDoNumWOLbl.Size = new System.Drawing.Size(86, 30);
            this.ctrlToDoNumWOLbl.TabIndex = 7;
            this.ctrlToDoNumWOLbl.Text = "Work Orders";
            this.ctrlToDoNumWOLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ctrlToDoNumWOLbl.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumWOLbl.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumWOLbl.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumCS
            // 
            this.ctrlToDoNumCS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(252)))));
            this.ctrlToDoNumCS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumCS.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlToDoNumCS.ForeColor = System.Drawing.Color.White;
            this.ctrlToDoNumCS.Location = new System.Drawing.Point(372, 10);
            this.ctrlToDoNumCS.Name = "ctrlToDoNumCS";
            this.ctrlToDoNumCS.Size = new System.Drawing.Size(86, 70);
            this.ctrlToDoNumCS.TabIndex = 8;
            this.ctrlToDoNumCS.Text = "0";
            this.ctrlToDoNumCS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ctrlToDoNumCS.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumCS.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumCS.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlToDoNumCSLbl
            // 
            this.ctrlToDoNumCSLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlToDoNumCSLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlToDoNumCSLbl.Location = new System.Drawing.Point(372, 84);
            this.ctrlToDoNumCSLbl.Name = "ctrlToDoNumCSLbl";
            this.ctrlToDoNumCSLbl.Size = new System.Drawing.Size(86, 30);
            this.ctrlToDoNumCSLbl.TabIndex = 9;
            this.ctrlToDoNumCSLbl.Text = "Count Sheets";
            this.ctrlToDoNumCSLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ctrlToDoNumCSLbl.Click += new System.EventHandler(this.ctrlToDoNum_Click);
            this.ctrlToDoNumCSLbl.MouseEnter += new System.EventHandler(this.ctrlToDoNum_MouseEnter);
            this.ctrlToDoNumCSLbl.MouseLeave += new System.EventHandler(this.ctrlToDoNum_MouseLeave);
            // 
            // ctrlTopBigTitle
            // 
            this.ctrlTopBigTitle.AutoSize = true;
            this.ctrlTopBigTitle.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTopBigTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlTopBigTitle.Location = new System.Drawing.Point(10, 10);
            this.ctrlTopBigTitle.Name = "ctrlTopBigTitle";
            this.ctrlTopBigTitle.Size = new System.Drawing.Size(45, 18);
            this.ctrlTopBigTitle.TabIndex = 0;
            this.ctrlTopBigTitle.Text = "TOP";
            // 
            // ctrlTopSmallTitle
            // 
            this.ctrlTopSmallTitle.AutoSize = true;
            this.ctrlTopSmallTitle.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTopSmallTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlTopSmallTitle.Location = new System.Drawing.Point(55, 10);
            this.ctrlTopSmallTitle.Name = "ctrlTopSmallTitle";
            this.ctrlTopSmallTitle.Size = new System.Drawing.Size(0, 18);
            this.ctrlTopSmallTitle.TabIndex = 1;
            // 
            // ctrlDropdownHostDashboardTopOptions1
            // 
            this.ctrlDropdownHostDashboardTopOptions1.Location = new System.Drawing.Point(70, 9);
            this.ctrlDropdownHostDashboardTopOptions1.Name = "ctrlDropdownHostDashboardTopOptions1";
            this.ctrlDropdownHostDashboardTopOptions1.Size = new System.Drawing.Size(100, 21);
            this.ctrlDropdownHostDashboardTopOptions1.TabIndex = 2;
            // 
            // ctrlTopListPanel
            // 
            this.ctrlTopListPanel.AutoScroll = true;
            this.ctrlTopListPanel.BackColor = System.Drawing.Color.White;
            this.ctrlTopListPanel.Controls.Add(this.ctrlCustomPanel4);
            this.ctrlTopListPanel.Controls.Add(this.ctrlCustomPanel3);
            this.ctrlTopListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTopListPanel.Location = new System.Drawing.Point(10, 40);
            this.ctrlTopListPanel.Name = "ctrlTopListPanel";
            this.ctrlTopListPanel.Size = new System.Drawing.Size(487, 260);
            this.ctrlTopListPanel.TabIndex = 3;
            // 
            // ctrlCustomPanel4
            // 
            this.ctrlCustomPanel4.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel4.Controls.Add(this.label3);
            this.ctrlCustomPanel4.Controls.Add(this.progressBarEx2);
            this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCustomPanel4.Location = new System.Drawing.Point(0, 40);
            this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
            this.ctrlCustomPanel4.Size = new System.Drawing.Size(487, 40);
            this.ctrlCustomPanel4.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label3.Location = new System.Drawing.Point(0, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "2.";
            // 
            // progressBarEx2
            // 
            this.progressBarEx2.BackgroundPainter = this.plainBackgroundPainter1;
            this.progressBarEx2.BorderPainter = this.plainBorderPainter1;
            this.progressBarEx2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBarEx2.ForeColor = System.Drawing.Color.White;
            this.progressBarEx2.Location = new System.Drawing.Point(230, 6);
            this.progressBarEx2.Name = "progressBarEx2";
            this.progressBarEx2.ProgressPainter = this.plainProgressPainter1;
            this.progressBarEx2.ProgressType = ProgressODoom.ProgressType.FloatingUpwardLabelValue;
            this.progressBarEx2.Size = new System.Drawing.Size(180, 30);
            this.progressBarEx2.TabIndex = 1;
            // 
            // plainBackgroundPainter1
            // 
            this.plainBackgroundPainter1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(168)))), ((int)(((byte)(252)))));
            // 
            // plainBorderPainter1
            // 
            this.plainBorderPainter1.Color = System.Drawing.Color.White;
            // 
            // plainProgressPainter1
            // 
            this.plainProgressPainter1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel3.Controls.Add(this.label6);
            this.ctrlCustomPanel3.Controls.Add(this.progressBarEx1);
            this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new System.Drawing.Size(487, 40);
            this.ctrlCustomPanel3.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(0, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "1.";
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.BackgroundPainter = this.plainBackgroundPainter1;
            this.progressBarEx1.BorderPainter = this.plainBorderPainter1;
            this.progressBarEx1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBarEx1.ForeColor = System.Drawing.Color.White;
            this.progressBarEx1.Location = new System.Drawing.Point(230, 6);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.ProgressPainter = this.plainProgressPainter1;
            this.progressBarEx1.ProgressType = ProgressODoom.ProgressType.FloatingUpwardLabelValue;
            this.progressBarEx1.Size = new System.Drawing.Size(180, 30);
            this.progressBarEx1.TabIndex = 1;
            // 
            // CtrlDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.Name = "CtrlDashboard";
            this.Size = new System.Drawing.Size(1000, 650);
            this.ctrlMainSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlMainSplitPanel.Panel1.PerformLayout();
            this.ctrlMainSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlMainSplitPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enumDashboardGraphGroupByBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlLoadingIcon)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ctrlToDoListPanel.ResumeLayout(false);
            this.ctrlToDoSummaryPanel.ResumeLayout(false);
            this.ctrlTopListPanel.ResumeLayout(false);
            this.ctrlCustomPanel4.ResumeLayout(false);
            this.ctrlCustomPanel4.PerformLayout();
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
