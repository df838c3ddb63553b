namespace Renrenex.Rapid.Module
{
    partial class CtrlHistory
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.searchSplitContainer = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlSearchPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.bttnSearch = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<TransactionHistoryListingObject>();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.transactionHistoryListingSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.transactionTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchDate = new Renrenex.Rapid.Base.CtrlDGVDateTimeColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fromLocationNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fromSublocationDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVSublocationDisplay();
            this.toLocationNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toSublocationDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVSublocationDisplay();
            this.quantityDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.CreatedUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarksDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.fromSublocationDataGridViewTextBoxColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toSublocationDataGridViewTextBoxColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transactionHistoryListingSearchCriteriaBindingSource)).BeginInit();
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
            this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlListingTable.ColumnHeadersHeight = 40;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.transactionTypeColumn,
            this.BatchDate,
            this.itemNameDataGridViewTextBoxColumn,
            this.itemDescriptionDataGridViewTextBoxColumn,
            this.fromLocationNameDataGridViewTextBoxColumn,
            this.fromSublocationDataGridViewTextBoxColumn,
            this.toLocationNameDataGridViewTextBoxColumn,
            this.toSublocationDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn,
            this.CreatedUserName,
            this.remarksDataGridViewTextBoxColumn});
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
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlListingTable.ColumnSettingsTableName = "INV_History";
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(998, 571);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip13);
            this.ctrlListingTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctrlListingTable_CellDoubleClick);
            // 
            // transactionHistoryListingSearchCriteriaBindingSource
            // 
            this.transactionHistoryListingSearchCriteriaBindingSource.DataSource = typeof(TransactionHistoryListingSearchCriteria);
            // 
            // transactionTypeColumn
            // 
            this.transactionTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.transactionTypeColumn.DataPropertyName = "TransactionTypeName";
            this.transactionTypeColumn.HeaderText = "Transaction Type";
            this.transactionTypeColumn.Name = "transactionTypeColumn";
            this.transactionTypeColumn.ReadOnly = true;
            this.transactionTypeColumn.FillWeight = 80F;
            // 
            // BatchDate
            // 
            this.BatchDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BatchDate.DataPropertyName = "BatchDate";
            this.BatchDate.FillWeight = 125F;
            this.BatchDate.HeaderText = "Date";
            this.BatchDate.Name = "BatchDate";
            this.BatchDate.ReadOnly = true;
            this.BatchDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.BatchDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "Item";
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // itemDescriptionDataGridViewTextBoxColumn
            // 
            this.itemDescriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemDescriptionDataGridViewTextBoxColumn.DataPropertyName = "ItemDescription";
            this.itemDescriptionDataGridViewTextBoxColumn.FillWeight = 150F;
            this.itemDescriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.itemDescriptionDataGridViewTextBoxColumn.Name = "itemDescriptionDataGridViewTextBoxColumn";
            this.itemDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemDescriptionDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // fromLocationNameDataGridViewTextBoxColumn
            // 
            this.fromLocationNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fromLocationNameDataGridViewTextBoxColumn.DataPropertyName = "FromLocationName";
            this.fromLocationNameDataGridViewTextBoxColumn.FillWeight = 80F;
            this.fromLocationNameDataGridViewTextBoxColumn.HeaderText = "From Location";
            this.fromLocationNameDataGridViewTextBoxColumn.Name = "fromLocationNameDataGridViewTextBoxColumn";
            this.fromLocationNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fromSublocationDataGridViewTextBoxColumn
            // 
            this.fromSublocationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fromSublocationDataGridViewTextBoxColumn.DataPropertyName = "FromSublocation";
            this.fromSublocationDataGridViewTextBoxColumn.FillWeight = 80F;
            this.fromSublocationDataGridViewTextBoxColumn.HeaderText = "From Sublocation";
            this.fromSublocationDataGridViewTextBoxColumn.IsDisposed = false;
            this.fromSublocationDataGridViewTextBoxColumn.Name = "fromSublocationDataGridViewTextBoxColumn";
            this.fromSublocationDataGridViewTextBoxColumn.ReadOnly = true;
            this.fromSublocationDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // toLocationNameDataGridViewTextBoxColumn
            // 
            this.toLocationNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.toLocationNameDataGridViewTextBoxColumn.DataPropertyName = "ToLocationName";
            this.toLocationNameDataGridViewTextBoxColumn.FillWeight = 80F;
            this.toLocationNameDataGridViewTextBoxColumn.HeaderText = "To Location";
            this.toLocationNameDataGridViewTextBoxColumn.Name = "toLocationNameDataGridViewTextBoxColumn";
            this.toLocationNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // toSublocationDataGridViewTextBoxColumn
            // 
            this.toSublocationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.toSublocationDataGridViewTextBoxColumn.DataPropertyName = "ToSublocation";
            this.toSublocationDataGridViewTextBoxColumn.FillWeight = 80F;
            this.toSublocationDataGridViewTextBoxColumn.HeaderText = "To Sublocation";
            this.toSublocationDataGridViewTextBoxColumn.IsDisposed = false;
            this.toSublocationDataGridViewTextBoxColumn.Name = "toSublocationDataGridViewTextBoxColumn";
            this.toSublocationDataGridViewTextBoxColumn.ReadOnly = true;
            this.toSublocationDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.quantityDataGridViewTextBoxColumn.FillWeight = 80F;
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Quantity";
            this.quantityDataGridViewTextBoxColumn.IsDisposed = false;
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            this.quantityDataGridViewTextBoxColumn.ReadOnly = true;
            this.quantityDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CreatedUserName
            // 
            this.CreatedUserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CreatedUserName.DataPropertyName = "CreatedUserName";
            this.CreatedUserName.FillWeight = 75F;
            this.CreatedUserName.HeaderText = "User";
            this.CreatedUserName.Name = "CreatedUserName";
            this.CreatedUserName.ReadOnly = true;
            // 
            // remarksDataGridViewTextBoxColumn
            // 
            this.remarksDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.remarksDataGridViewTextBoxColumn.DataPropertyName = "Remarks";
            this.remarksDataGridViewTextBoxColumn.HeaderText = "Remarks";
            this.remarksDataGridViewTextBoxColumn.Name = "remarksDataGridViewTextBoxColumn";
            this.remarksDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Drop;
            // 
            // CtrlHistory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.Name = "CtrlHistory";
            this.Padding = new System.Windows.Forms.Padding(7, 2, 7, 7);
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip17);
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
            ((System.ComponentModel.ISupportInitialize)(this.fromSublocationDataGridViewTextBoxColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toSublocationDataGridViewTextBoxColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transactionHistoryListingSearchCriteriaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        private Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<TransactionHistoryListingObject> ctrlListingTable;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer searchSplitContainer;
        private System.Windows.Forms.Label label5;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlSearchPanel;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnSearch;
        private System.Windows.Forms.BindingSource transactionHistoryListingSearchCriteriaBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn transactionTypeColumn;
        private Renrenex.Rapid.Base.CtrlDGVDateTimeColumn BatchDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemDescriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fromLocationNameDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVSublocationDisplay fromSublocationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn toLocationNameDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVSublocationDisplay toSublocationDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVQuantity quantityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarksDataGridViewTextBoxColumn;
    }
}
