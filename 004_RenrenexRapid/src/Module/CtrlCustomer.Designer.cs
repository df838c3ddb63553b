namespace Renrenex.Rapid.Module
{
    partial class CtrlCustomer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
            this.ctrlMainSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.searchSplitContainer = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.bttnLeftRight = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlSearchPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.bttnSearch = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<CustomerListCacheObject>();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.dlgSearchCustomerSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.IsActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Website = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PostalCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Country = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultPricingSchemeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrlMainSplitPanel.Panel1.SuspendLayout();
            this.ctrlMainSplitPanel.SuspendLayout();
            this.ctrlFilterListingSplitPanel.Panel1.SuspendLayout();
            this.ctrlFilterListingSplitPanel.Panel2.SuspendLayout();
            this.ctrlFilterListingSplitPanel.SuspendLayout();
            this.searchSplitContainer.Panel1.SuspendLayout();
            this.searchSplitContainer.Panel2.SuspendLayout();
            this.searchSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bttnLeftRight)).BeginInit();
            this.ctrlSearchPanel.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchCustomerSearchCriteriaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlMainSplitPanel
            // 
            this.ctrlMainSplitPanel.BackColor = System.Drawing.Color.DarkGray;
            this.ctrlMainSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
            // 
            // ctrlMainSplitPanel.Panel1
            // 
            this.ctrlMainSplitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(249)))), ((int)(((byte)(98)))));
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.ctrlMainSplitPanel.Panel1.Padding = new System.Windows.Forms.Padding(7, 2, 5, 7);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel1, visualTip1);
            this.ctrlMainSplitPanel.Panel1MinSize = 250;
            // 
            // ctrlMainSplitPanel.Panel2
            // 
            this.ctrlMainSplitPanel.Panel2.AutoScroll = true;
            this.ctrlMainSplitPanel.Panel2.AutoScrollMinSize = new System.Drawing.Size(649, 563);
            this.ctrlMainSplitPanel.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlMainSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(5, 2, 6, 5);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel2, visualTip2);
            this.ctrlMainSplitPanel.Size = new System.Drawing.Size(1014, 632);
            this.ctrlMainSplitPanel.SplitterDistance = 250;
            this.ctrlMainSplitPanel.SplitterWidth = 2;
            this.ctrlMainSplitPanel.TabIndex = 1;
            this.ctrlMainSplitPanel.TabStop = true;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel, visualTip3);
            // 
            // ctrlFilterListingSplitPanel
            // 
            this.ctrlFilterListingSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFilterListingSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlFilterListingSplitPanel.IsSplitterFixed = true;
            this.ctrlFilterListingSplitPanel.Location = new System.Drawing.Point(7, 2);
            this.ctrlFilterListingSplitPanel.Name = "ctrlFilterListingSplitPanel";
            this.ctrlFilterListingSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlFilterListingSplitPanel.Panel1
            // 
            this.ctrlFilterListingSplitPanel.Panel1.Controls.Add(this.searchSplitContainer);
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel1, visualTip4);
            // 
            // ctrlFilterListingSplitPanel.Panel2
            // 
            this.ctrlFilterListingSplitPanel.Panel2.Controls.Add(this.ctrlListingTable);
            this.ctrlFilterListingSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel2, visualTip5);
            this.ctrlFilterListingSplitPanel.Size = new System.Drawing.Size(238, 623);
            this.ctrlFilterListingSplitPanel.SplitterDistance = 49;
            this.ctrlFilterListingSplitPanel.SplitterWidth = 3;
            this.ctrlFilterListingSplitPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel, visualTip6);
            // 
            // searchSplitContainer
            // 
            this.searchSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.searchSplitContainer.IsSplitterFixed = true;
            this.searchSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.searchSplitContainer.Name = "searchSplitContainer";
            this.searchSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // searchSplitContainer.Panel1
            // 
            this.searchSplitContainer.Panel1.Controls.Add(this.bttnLeftRight);
            this.searchSplitContainer.Panel1.Controls.Add(this.label5);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel1, visualTip7);
            this.searchSplitContainer.Panel1MinSize = 23;
            // 
            // searchSplitContainer.Panel2
            // 
            this.searchSplitContainer.Panel2.Controls.Add(this.ctrlSearchPanel);
            this.searchSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel2, visualTip8);
            this.searchSplitContainer.Size = new System.Drawing.Size(238, 49);
            this.searchSplitContainer.SplitterDistance = 23;
            this.searchSplitContainer.SplitterWidth = 1;
            this.searchSplitContainer.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer, visualTip9);
            // 
            // bttnLeftRight
            // 
            this.bttnLeftRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnLeftRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bttnLeftRight.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Listing_Table_Expand;
            this.bttnLeftRight.Location = new System.Drawing.Point(219, 4);
            this.bttnLeftRight.Name = "bttnLeftRight";
            this.bttnLeftRight.Size = new System.Drawing.Size(14, 14);
            this.bttnLeftRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bttnLeftRight.TabIndex = 28;
            this.bttnLeftRight.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.bttnLeftRight, visualTip10);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(193)))), ((int)(((byte)(93)))));
            this.label5.Location = new System.Drawing.Point(3, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.TabIndex = 26;
            this.label5.Text = "Search";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip11);
            // 
            // ctrlSearchPanel
            // 
            this.ctrlSearchPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSearchPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(193)))), ((int)(((byte)(93)))));
            this.ctrlSearchPanel.Controls.Add(this.splitContainer4);
            this.ctrlSearchPanel.Curvature = 3;
            this.ctrlSearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSearchPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlSearchPanel.Name = "ctrlSearchPanel";
            this.ctrlSearchPanel.Size = new System.Drawing.Size(236, 25);
            this.ctrlSearchPanel.StickyParent = null;
            this.ctrlSearchPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlSearchPanel, visualTip12);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel1, visualTip13);
            this.splitContainer4.Panel1MinSize = 0;
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.bttnSearch);
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel2, visualTip14);
            this.splitContainer4.Size = new System.Drawing.Size(236, 25);
            this.splitContainer4.SplitterDistance = 2;
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 293;
            this.visualTipProvider1.SetVisualTip(this.splitContainer4, visualTip15);
            // 
            // bttnSearch
            // 
            this.bttnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnSearch.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnSearch.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnSearch.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSearch.Location = new System.Drawing.Point(173, 1);
            this.bttnSearch.Name = "bttnSearch";
            this.bttnSearch.OverriddenSize = new System.Drawing.Size(60, 21);
            this.bttnSearch.Size = new System.Drawing.Size(60, 21);
            this.bttnSearch.TabIndex = 38;
            this.bttnSearch.Text = "&Refresh";
            this.bttnSearch.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnSearch, visualTip16);
            this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
            this.bttnSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bttnSearch_MouseDown);
            // 
            // ctrlListingTable
            // 
            this.ctrlListingTable.AllowUserToAddRows = false;
            this.ctrlListingTable.AllowUserToDeleteRows = false;
            this.ctrlListingTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(252)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(242)))), ((int)(((byte)(217)))));
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(229)))), ((int)(((byte)(74)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlListingTable.ColumnHeadersHeight = 40;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsActive,
            this.nameDataGridViewTextBoxColumn,
            this.ContactName,
            this.Phone,
            this.Email,
            this.Website,
            this.Address1,
            this.Address2,
            this.City,
            this.State,
            this.PostalCode,
            this.Country,
            this.DefaultPricingSchemeName,
            this.Discount,
            this.Custom1,
            this.Custom2,
            this.Custom3,
            this.Custom4,
            this.Custom5,
            this.Custom6,
            this.Custom7,
            this.Custom8,
            this.Custom9,
            this.Custom10});
            this.ctrlListingTable.CustomActive = true;
            this.ctrlListingTable.CustomReadOnly = true;
            this.ctrlListingTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlListingTable.EnableHeadersVisualStyles = false;
            this.ctrlListingTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ctrlListingTable.Location = new System.Drawing.Point(0, 0);
            this.ctrlListingTable.LossSelectionOnUnfocus = false;
            this.ctrlListingTable.MultiSelect = false;
            this.ctrlListingTable.Name = "ctrlListingTable";
            this.ctrlListingTable.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlListingTable.RowHeadersVisible = false;
            this.ctrlListingTable.RowHeadersWidth = 25;
            this.ctrlListingTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(255)))), ((int)(((byte)(182)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlListingTable.ColumnSettingsTableName = "SO_CustomerListing";
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(236, 571);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip17);
            this.ctrlListingTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseClick);
            this.ctrlListingTable.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.base_ctrlListingTable_CellMouseDoubleClick);
            this.ctrlListingTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlListingTable_DataError);
            this.ctrlListingTable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ctrlListingTable_KeyUp);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(255)))), ((int)(((byte)(182)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(252)))), ((int)(((byte)(129)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(216)))), ((int)(((byte)(57)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Translucent;
            // 
            // dlgSearchCustomerSearchCriteriaBindingSource
            // 
            this.dlgSearchCustomerSearchCriteriaBindingSource.DataSource = typeof(DlgSearchCustomer_SearchCriteria);
            // 
            // IsActive
            // 
            this.IsActive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IsActive.DataPropertyName = "IsActive";
            this.IsActive.FillWeight = 45F;
            this.IsActive.HeaderText = "Active";
            this.IsActive.Name = "IsActive";
            this.IsActive.ReadOnly = true;
            this.IsActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsActive.Visible = false;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 131.4366F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ContactName
            // 
            this.ContactName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ContactName.DataPropertyName = "ContactName";
            this.ContactName.FillWeight = 90F;
            this.ContactName.HeaderText = "Contact";
            this.ContactName.Name = "ContactName";
            this.ContactName.ReadOnly = true;
            this.ContactName.Visible = false;
            // 
            // Phone
            // 
            this.Phone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Phone.DataPropertyName = "Phone";
            this.Phone.FillWeight = 80F;
            this.Phone.HeaderText = "Phone";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Phone.Visible = false;
            // 
            // Email
            // 
            this.Email.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Email.DataPropertyName = "Email";
            this.Email.FillWeight = 80F;
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            this.Email.Visible = false;
            // 
            // Website
            // 
            this.Website.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Website.DataPropertyName = "Website";
            this.Website.FillWeight = 80F;
            this.Website.HeaderText = "Website";
            this.Website.Name = "Website";
            this.Website.ReadOnly = true;
            this.Website.Visible = false;
            // 
            // Address1
            // 
            this.Address1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Address1.DataPropertyName = "Address1";
            this.Address1.FillWeight = 60F;
            this.Address1.HeaderText = "Address1";
            this.Address1.Name = "Address1";
            this.Address1.ReadOnly = true;
            this.Address1.Visible = false;
            // 
            // Address2
            // 
            this.Address2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Address2.DataPropertyName = "Address2";
            this.Address2.FillWeight = 60F;
            this.Address2.HeaderText = "Address2";
            this.Address2.Name = "Address2";
            this.Address2.ReadOnly = true;
            this.Address2.Visible = false;
            // 
            // City
            // 
            this.City.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.City.DataPropertyName = "City";
            this.City.FillWeight = 60F;
            this.City.HeaderText = "City";
            this.City.Name = "City";
            this.City.ReadOnly = true;
            this.City.Visible = false;
            // 
            // State
            // 
            this.State.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.State.DataPropertyName = "State";
            this.State.FillWeight = 30F;
            this.State.HeaderText = "State/Province";
            this.State.Name = "State";
            this.State.ReadOnly = true;
            this.State.Visible = false;
            // 
            // PostalCode
            // 
            this.PostalCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PostalCode.DataPropertyName = "PostalCode";
            this.PostalCode.FillWeight = 30F;
            this.PostalCode.HeaderText = "Zip/Postal Code";
            this.PostalCode.Name = "PostalCode";
            this.PostalCode.ReadOnly = true;
            this.PostalCode.Visible = false;
            // 
            // Country
            // 
            this.Country.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Country.DataPropertyName = "Country";
            this.Country.FillWeight = 40F;
            this.Country.HeaderText = "Country";
            this.Country.Name = "Country";
            this.Country.ReadOnly = true;
            this.Country.Visible = false;
            // 
            // DefaultPricingSchemeName
            // 
            this.DefaultPricingSchemeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DefaultPricingSchemeName.DataPropertyName = "DefaultPricingSchemeName";
            this.DefaultPricingSchemeName.FillWeight = 80F;
            this.DefaultPricingSchemeName.HeaderText = "Pricing / Currency";
            this.DefaultPricingSchemeName.Name = "DefaultPricingSchemeName";
            this.DefaultPricingSchemeName.ReadOnly = true;
            this.DefaultPricingSchemeName.Visible = false;
            // 
            // Discount
            // 
            this.Discount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Discount.DataPropertyName = "Discount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "0.## \\%";
            this.Discount.DefaultCellStyle = dataGridViewCellStyle5;
            this.Discount.FillWeight = 60F;
            this.Discount.HeaderText = "Discount";
            this.Discount.Name = "Discount";
            this.Discount.ReadOnly = true;
            this.Discount.Visible = false;
            // 
            // Custom1
            // 
            this.Custom1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom1.DataPropertyName = "Custom1";
            this.Custom1.HeaderText = "Custom1";
            this.Custom1.Name = "Custom1";
            this.Custom1.ReadOnly = true;
            this.Custom1.Visible = false;
            // 
            // Custom2
            // 
            this.Custom2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom2.DataPropertyName = "Custom2";
            this.Custom2.HeaderText = "Custom2";
            this.Custom2.Name = "Custom2";
            this.Custom2.ReadOnly = true;
            this.Custom2.Visible = false;
            // 
            // Custom3
            // 
            this.Custom3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom3.DataPropertyName = "Custom3";
            this.Custom3.HeaderText = "Custom3";
            this.Custom3.Name = "Custom3";
            this.Custom3.ReadOnly = true;
            this.Custom3.Visible = false;
            // 
            // Custom4
            // 
            this.Custom4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom4.DataPropertyName = "Custom4";
            this.Custom4.HeaderText = "Custom4";
            this.Custom4.Name = "Custom4";
            this.Custom4.ReadOnly = true;
            this.Custom4.Visible = false;
            // 
            // Custom5
            // 
            this.Custom5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom5.DataPropertyName = "Custom5";
            this.Custom5.HeaderText = "Custom5";
            this.Custom5.Name = "Custom5";
            this.Custom5.ReadOnly = true;
            this.Custom5.Visible = false;
            // 
            // Custom6
            // 
            this.Custom6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom6.DataPropertyName = "Custom6";
            this.Custom6.HeaderText = "Custom6";
            this.Custom6.Name = "Custom6";
            this.Custom6.ReadOnly = true;
            this.Custom6.Visible = false;
            // 
            // Custom7
            // 
            this.Custom7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom7.DataPropertyName = "Custom7";
            this.Custom7.HeaderText = "Custom7";
            this.Custom7.Name = "Custom7";
            this.Custom7.ReadOnly = true;
            this.Custom7.Visible = false;
            // 
            // Custom8
            // 
            this.Custom8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom8.DataPropertyName = "Custom8";
            this.Custom8.HeaderText = "Custom8";
            this.Custom8.Name = "Custom8";
            this.Custom8.ReadOnly = true;
            this.Custom8.Visible = false;
            // 
            // Custom9
            // 
            this.Custom9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom9.DataPropertyName = "Custom9";
            this.Custom9.HeaderText = "Custom9";
            this.Custom9.Name = "Custom9";
            this.Custom9.ReadOnly = true;
            this.Custom9.Visible = false;
            // 
            // Custom10
            // 
            this.Custom10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom10.DataPropertyName = "Custom10";
            this.Custom10.HeaderText = "Custom10";
            this.Custom10.Name = "Custom10";
            this.Custom10.ReadOnly = true;
            this.Custom10.Visible = false;
            // 
            // CtrlCustomer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.Name = "CtrlCustomer";
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip18);
            this.ctrlMainSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlMainSplitPanel.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.ResumeLayout(false);
            this.searchSplitContainer.Panel1.ResumeLayout(false);
            this.searchSplitContainer.Panel1.PerformLayout();
            this.searchSplitContainer.Panel2.ResumeLayout(false);
            this.searchSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bttnLeftRight)).EndInit();
            this.ctrlSearchPanel.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchCustomerSearchCriteriaBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlMainSplitPanel;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        private Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<CustomerListCacheObject> ctrlListingTable;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer searchSplitContainer;
        private System.Windows.Forms.Label label5;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlSearchPanel;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnSearch;
        private System.Windows.Forms.BindingSource dlgSearchCustomerSearchCriteriaBindingSource;
        private System.Windows.Forms.PictureBox bttnLeftRight;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn Website;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address2;
        private System.Windows.Forms.DataGridViewTextBoxColumn City;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn PostalCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Country;
        private System.Windows.Forms.DataGridViewTextBoxColumn DefaultPricingSchemeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom10;
    }
}
