using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    partial class CtrlCurrentStock
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            DisposeCleanup();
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
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTipProviderControlOwner1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.searchSplitContainer = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlSearchPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.bttnSearch = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<CurrentStockListingObject>();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemDescriptionDataGridViewColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastVendorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.sublocationDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVSublocationDisplay();
            this.quantityDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.dlgSearchCurrentStock_SearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.ctrlFilterListingSplitPanel.Panel1.SuspendLayout();
            this.ctrlFilterListingSplitPanel.Panel2.SuspendLayout();
            this.ctrlFilterListingSplitPanel.SuspendLayout();
            this.searchSplitContainer.Panel1.SuspendLayout();
            this.searchSplitContainer.Panel2.SuspendLayout();
            this.searchSplitContainer.SuspendLayout();
            this.ctrlSearchPanel.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sublocationDataGridViewTextBoxColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchCurrentStock_SearchCriteriaBindingSource)).BeginInit();
            this.SuspendLayout();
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
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel1, visualTip1);
            // 
            // ctrlFilterListingSplitPanel.Panel2
            // 
            this.ctrlFilterListingSplitPanel.Panel2.Controls.Add(this.ctrlListingTable);
            this.ctrlFilterListingSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel2, visualTip2);
            this.ctrlFilterListingSplitPanel.Size = new System.Drawing.Size(1000, 623);
            this.ctrlFilterListingSplitPanel.SplitterDistance = 49;
            this.ctrlFilterListingSplitPanel.SplitterWidth = 3;
            this.ctrlFilterListingSplitPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel, visualTip3);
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
            this.searchSplitContainer.Panel1.Controls.Add(this.label5);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel1, visualTip4);
            this.searchSplitContainer.Panel1MinSize = 23;
            // 
            // searchSplitContainer.Panel2
            // 
            this.searchSplitContainer.Panel2.Controls.Add(this.ctrlSearchPanel);
            this.searchSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel2, visualTip5);
            this.searchSplitContainer.Size = new System.Drawing.Size(1000, 49);
            this.searchSplitContainer.SplitterDistance = 23;
            this.searchSplitContainer.SplitterWidth = 1;
            this.searchSplitContainer.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer, visualTip6);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))));
            this.label5.Location = new System.Drawing.Point(3, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.TabIndex = 26;
            this.label5.Text = "Search";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip7);
            // 
            // ctrlSearchPanel
            // 
            this.ctrlSearchPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSearchPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ctrlSearchPanel.Controls.Add(this.splitContainer4);
            this.ctrlSearchPanel.Curvature = 3;
            this.ctrlSearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSearchPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlSearchPanel.Name = "ctrlSearchPanel";
            this.ctrlSearchPanel.Size = new System.Drawing.Size(998, 25);
            this.ctrlSearchPanel.StickyParent = null;
            this.ctrlSearchPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlSearchPanel, visualTip8);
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
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel1, visualTip9);
            this.splitContainer4.Panel1MinSize = 0;
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.bttnSearch);
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel2, visualTip10);
            this.splitContainer4.Size = new System.Drawing.Size(998, 25);
            this.splitContainer4.SplitterDistance = 2;
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 293;
            this.visualTipProvider1.SetVisualTip(this.splitContainer4, visualTip11);
            // 
            // bttnSearch
            // 
            this.bttnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnSearch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bttnSearch.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.bttnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnSearch.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSearch.Location = new System.Drawing.Point(938, 1);
            this.bttnSearch.Name = "bttnSearch";
            this.bttnSearch.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(60, 21));
            this.bttnSearch.Size = new System.Drawing.Size(60, 21);
            this.bttnSearch.TabIndex = 38;
            this.bttnSearch.Text = "&Refresh";
            this.bttnSearch.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnSearch, visualTip12);
            this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
            this.bttnSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bttnSearch_MouseDown);
            // 
            // ctrlListingTable
            // 
            this.ctrlListingTable.AllowUserToAddRows = false;
            this.ctrlListingTable.AllowUserToDeleteRows = false;
            this.ctrlListingTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.ctrlListingTable.ColumnHeadersHeight = 40;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemNameDataGridViewTextBoxColumn,
            this.itemDescriptionDataGridViewColumn,
            this.categoryId,
            this.lastVendorId,
            this.Custom1,
            this.Custom2,
            this.Custom3,
            this.Custom4,
            this.Custom5,
            this.Custom6,
            this.Custom7,
            this.Custom8,
            this.Custom9,
            this.Custom10,
            this.LocationId,
            this.sublocationDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn});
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
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.ctrlListingTable.RowHeadersVisible = false;
            this.ctrlListingTable.RowHeadersWidth = 25;
            this.ctrlListingTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.ctrlListingTable.ColumnSettingsTableName = "INV_CurrentStock";
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(998, 571);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip13);
            this.ctrlListingTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctrlListingTable_CellDoubleClick);
            this.ctrlListingTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlListingTable_DataError);
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.FillWeight = 150F;
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "Item";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // itemDescriptionDataGridViewColumn
            // 
            this.itemDescriptionDataGridViewColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemDescriptionDataGridViewColumn.DataPropertyName = "ItemDescription";
            this.itemDescriptionDataGridViewColumn.FillWeight = 300F;
            this.itemDescriptionDataGridViewColumn.HeaderText = "Description";
            this.itemDescriptionDataGridViewColumn.Name = "itemDescriptionDataGridViewColumn";
            this.itemDescriptionDataGridViewColumn.ReadOnly = true;
            this.itemDescriptionDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // LocationId
            // 
            this.LocationId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LocationId.DataPropertyName = "LocationName";
            this.LocationId.HeaderText = "Location";
            this.LocationId.Name = "LocationId";
            this.LocationId.ReadOnly = true;
            this.LocationId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // categoryId
            // 
            this.categoryId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.categoryId.DataPropertyName = "CategoryName";
            this.categoryId.HeaderText = "Category";
            this.categoryId.Name = "CategoryId";
            this.categoryId.ReadOnly = true;
            this.categoryId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // lastVendorId
            // 
            this.lastVendorId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.lastVendorId.DataPropertyName = "LastVendorName";
            this.lastVendorId.HeaderText = "Last Vendor";
            this.lastVendorId.Name = "LastVendorId";
            this.lastVendorId.ReadOnly = true;
            this.lastVendorId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            // sublocationDataGridViewTextBoxColumn
            // 
            this.sublocationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sublocationDataGridViewTextBoxColumn.DataPropertyName = "Sublocation";
            this.sublocationDataGridViewTextBoxColumn.HeaderText = "Sublocation";
            this.sublocationDataGridViewTextBoxColumn.IsDisposed = false;
            this.sublocationDataGridViewTextBoxColumn.Name = "sublocationDataGridViewTextBoxColumn";
            this.sublocationDataGridViewTextBoxColumn.ReadOnly = true;
            this.sublocationDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Quantity";
            this.quantityDataGridViewTextBoxColumn.IsDisposed = false;
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            this.quantityDataGridViewTextBoxColumn.ReadOnly = true;
            this.quantityDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dlgSearchCurrentStock_SearchCriteriaBindingSource
            // 
            this.dlgSearchCurrentStock_SearchCriteriaBindingSource.DataSource = typeof(Renrenex.Rapid.Module.SearchCurrentStock_SearchCriteria);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Office;
            // 
            // CtrlCurrentStock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.Name = "CtrlCurrentStock";
            this.Padding = new System.Windows.Forms.Padding(7, 2, 7, 7);
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip16);
            this.ctrlFilterListingSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.ResumeLayout(false);
            this.searchSplitContainer.Panel1.ResumeLayout(false);
            this.searchSplitContainer.Panel1.PerformLayout();
            this.searchSplitContainer.Panel2.ResumeLayout(false);
            this.searchSplitContainer.ResumeLayout(false);
            this.ctrlSearchPanel.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sublocationDataGridViewTextBoxColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchCurrentStock_SearchCriteriaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.BindingSource dlgSearchCurrentStock_SearchCriteriaBindingSource;
        private CtrlStyledSplitContainer searchSplitContainer;
        private System.Windows.Forms.Label label5;
        private CtrlCustomPanel ctrlSearchPanel;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        private RenrenexDataGridViewWithCachedListing<CurrentStockListingObject> ctrlListingTable;
        private TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDescriptionDataGridViewColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LocationId;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryId;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastVendorId;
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
        private Base.CtrlDGVSublocationDisplay sublocationDataGridViewTextBoxColumn;
        private Base.CtrlDGVQuantity quantityDataGridViewTextBoxColumn;
    }
}
