namespace Renrenex.Rapid.Module
{
    public partial class FmReorderStock
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip ctrlTableContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.BindingSource reorderStockLineListBindingSource;
        internal System.Windows.Forms.ErrorProvider errorProvider1;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private System.Windows.Forms.ContextMenuStrip ctrlSplitButtonMenu;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn ctrlDGVDropdownProductColumn1;
        private Renrenex.Rapid.Base.CtrlDGVDescription ctrlDGVDescription1;
        private Renrenex.Rapid.Base.CtrlDGVQuantity ctrlDGVQuantity1;
        private Renrenex.Rapid.Base.CtrlDGVQuantity ctrlDGVQuantity2;
        private Renrenex.Rapid.Base.CtrlDGVQuantity ctrlDGVQuantity3;
        private Renrenex.Rapid.Base.CtrlDGVDropdownVendorColumn ctrlDGVDropdownVendorColumn1;
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlReorderTable;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn reorderNameColumn;
        private Renrenex.Rapid.Base.CtrlDGVDescription reorderDescriptionColumn;
        private Renrenex.Rapid.Base.CtrlDGVQuantity reorderQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVQuantity reorderReorderPointColumn;
        private Renrenex.Rapid.Base.CtrlDGVQuantity reorderReorderQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownVendorColumn reorderVendorColumn;
        private Renrenex.Rapid.Base.CtrlSplitButton bttnSuggestReorder;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnReorder;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnCancel;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmReorderStock));
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            this.ctrlTableContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label46 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctrlReorderTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.reorderNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.reorderDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.reorderQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.reorderReorderPointColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.reorderReorderQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.reorderVendorColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownVendorColumn();
            this.reorderStockLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bttnSuggestReorder = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlSplitButtonMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bttnReorder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctrlDGVDropdownProductColumn1 = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.ctrlDGVDescription1 = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.ctrlDGVQuantity1 = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.ctrlDGVQuantity2 = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.ctrlDGVQuantity3 = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.ctrlDGVDropdownVendorColumn1 = new Renrenex.Rapid.Base.CtrlDGVDropdownVendorColumn();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.ctrlTableContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReorderTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reorderDescriptionColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reorderStockLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlDGVDescription1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTableContextMenuStrip
            // 
            this.ctrlTableContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(136, 198, 237);
            this.ctrlTableContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteRowToolStripMenuItem});
            this.ctrlTableContextMenuStrip.Name = "contextMenuStrip1";
            this.ctrlTableContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlTableContextMenuStrip.Size = new System.Drawing.Size(134, 26);
            this.visualTipProvider1.SetVisualTip(this.ctrlTableContextMenuStrip, visualTip1);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            this.deleteRowToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.deleteRowToolStripMenuItem.Text = "Delete Row";
            this.visualTipProvider1.SetVisualTip(this.deleteRowToolStripMenuItem, visualTip2);
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.deleteRowToolStripMenuItem_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.FromArgb(80, 197, 255);
            this.label46.Location = new System.Drawing.Point(55, 20);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(143, 25);
            this.label46.TabIndex = 1;
            this.label46.Text = "Reorder Stock";
            this.visualTipProvider1.SetVisualTip(this.label46, visualTip3);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Inventory_reorderstock;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(20, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.pictureBox1, visualTip4);
            // 
            // ctrlReorderTable
            // 
            this.ctrlReorderTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlReorderTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlReorderTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReorderTable.AutoGenerateColumns = false;
            this.ctrlReorderTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ctrlReorderTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlReorderTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlReorderTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlReorderTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlReorderTable.ColumnHeadersHeight = 35;
            this.ctrlReorderTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlReorderTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.reorderNameColumn,
            this.reorderDescriptionColumn,
            this.reorderQuantityColumn,
            this.reorderReorderPointColumn,
            this.reorderReorderQuantityColumn,
            this.reorderVendorColumn});
            this.ctrlReorderTable.ColumnSettingsManager = null;
            this.ctrlReorderTable.ColumnSettingsTableName = "INV_ReorderStock";
            this.ctrlReorderTable.CustomActive = true;
            this.ctrlReorderTable.CustomReadOnly = false;
            this.ctrlReorderTable.DataSource = this.reorderStockLineListBindingSource;
            this.ctrlReorderTable.EnableHeadersVisualStyles = false;
            this.ctrlReorderTable.GridColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.ctrlReorderTable.Location = new System.Drawing.Point(20, 51);
            this.ctrlReorderTable.LossSelectionOnUnfocus = false;
            this.ctrlReorderTable.Name = "renrenexDataGridView1";
            this.ctrlReorderTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlReorderTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlReorderTable.RowHeadersWidth = 25;
            this.ctrlReorderTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ctrlReorderTable.ShowGridBorder = true;
            this.ctrlReorderTable.Size = new System.Drawing.Size(754, 431);
            this.ctrlReorderTable.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlReorderTable, visualTip5);
            this.ctrlReorderTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.ctrlReorderTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.renrenexDataGridView1_DataError);
            // 
            // reorderNameColumn
            // 
            this.reorderNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.reorderNameColumn.ContextInfo = null;
            this.reorderNameColumn.DataPropertyName = "ProdId";
            this.reorderNameColumn.FillWeight = 80F;
            this.reorderNameColumn.HeaderText = "Item";
            this.reorderNameColumn.Name = "nameColumn";
            this.reorderNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.reorderNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // reorderDescriptionColumn
            // 
            this.reorderDescriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.reorderDescriptionColumn.DataPropertyName = "Description";
            this.reorderDescriptionColumn.FillWeight = 150F;
            this.reorderDescriptionColumn.HeaderText = "Description";
            this.reorderDescriptionColumn.IsDisposed = false;
            this.reorderDescriptionColumn.Name = "descriptionDataGridViewColumn";
            this.reorderDescriptionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // reorderQuantityColumn
            // 
            this.reorderQuantityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.reorderQuantityColumn.DataPropertyName = "QuantityAvailablePlusOrder";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.reorderQuantityColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.reorderQuantityColumn.FillWeight = 65F;
            this.reorderQuantityColumn.HeaderText = "Qty Available + on Order";
            this.reorderQuantityColumn.IsDisposed = false;
            this.reorderQuantityColumn.Name = "quantityAvailablePlusOnOrderDataGridViewTextBoxColumn";
            this.reorderQuantityColumn.ReadOnly = true;
            this.reorderQuantityColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // reorderReorderPointColumn
            // 
            this.reorderReorderPointColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.reorderReorderPointColumn.DataPropertyName = "ReorderPoint";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.reorderReorderPointColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.reorderReorderPointColumn.FillWeight = 65F;
            this.reorderReorderPointColumn.HeaderText = "Reorder Point";
            this.reorderReorderPointColumn.IsDisposed = false;
            this.reorderReorderPointColumn.Name = "reorderPointDataGridViewTextBoxColumn";
            this.reorderReorderPointColumn.ReadOnly = true;
            this.reorderReorderPointColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // reorderReorderQuantityColumn
            // 
            this.reorderReorderQuantityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.reorderReorderQuantityColumn.DataPropertyName = "ReorderQuantity";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.reorderReorderQuantityColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.reorderReorderQuantityColumn.FillWeight = 65F;
            this.reorderReorderQuantityColumn.HeaderText = "Reorder Quantity";
            this.reorderReorderQuantityColumn.IsDisposed = false;
            this.reorderReorderQuantityColumn.Name = "reorderQuantityDataGridViewTextBoxColumn";
            this.reorderReorderQuantityColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // reorderVendorColumn
            // 
            this.reorderVendorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.reorderVendorColumn.DataPropertyName = "VendorId";
            this.reorderVendorColumn.FillWeight = 80F;
            this.reorderVendorColumn.HeaderText = "Vendor";
            this.reorderVendorColumn.Name = "vendorIdDataGridViewTextBoxColumn";
            this.reorderVendorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.reorderVendorColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // reorderStockLineListBindingSource
            // 
            this.reorderStockLineListBindingSource.DataSource = typeof(ReorderStockLineList);
            // 
            // bttnSuggestReorder
            // 
            this.bttnSuggestReorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bttnSuggestReorder.AutoEllipsis = true;
            this.bttnSuggestReorder.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnSuggestReorder.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnSuggestReorder.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnSuggestReorder.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnSuggestReorder.ClickedImage = "Clicked";
            this.bttnSuggestReorder.ContextMenuStrip = this.ctrlSplitButtonMenu;
            this.bttnSuggestReorder.DisabledImage = "Disabled";
            this.bttnSuggestReorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnSuggestReorder.FocusedImage = "Focused";
            this.bttnSuggestReorder.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnSuggestReorder.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnSuggestReorder.HoverImage = "Hover";
            this.bttnSuggestReorder.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bttnSuggestReorder.ImageKey = "Normal";
            this.bttnSuggestReorder.Location = new System.Drawing.Point(20, 488);
            this.bttnSuggestReorder.Name = "bttnSuggestReorder";
            this.bttnSuggestReorder.NormalImage = "Normal";
            this.bttnSuggestReorder.OverriddenSize = new System.Drawing.Size(210, 21);
            this.bttnSuggestReorder.Size = new System.Drawing.Size(210, 21);
            this.bttnSuggestReorder.TabIndex = 1;
            this.bttnSuggestReorder.Text = "Suggest Products to Reorder";
            this.bttnSuggestReorder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnSuggestReorder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bttnSuggestReorder.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnSuggestReorder, visualTip6);
            this.bttnSuggestReorder.Click += new System.EventHandler(this.bttnSuggestReorder_Click);
            // 
            // ctrlSplitButtonMenu
            // 
            this.ctrlSplitButtonMenu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlSplitButtonMenu.Name = "contextMenuStrip1";
            this.ctrlSplitButtonMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlSplitButtonMenu.Size = new System.Drawing.Size(61, 4);
            this.visualTipProvider1.SetVisualTip(this.ctrlSplitButtonMenu, visualTip7);
            // 
            // bttnReorder
            // 
            this.bttnReorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnReorder.AutoEllipsis = true;
            this.bttnReorder.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnReorder.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnReorder.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnReorder.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnReorder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnReorder.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnReorder.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnReorder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnReorder.Location = new System.Drawing.Point(564, 488);
            this.bttnReorder.Name = "bttnReorder";
            this.bttnReorder.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttnReorder.Size = new System.Drawing.Size(100, 21);
            this.bttnReorder.TabIndex = 2;
            this.bttnReorder.Text = "&Reorder";
            this.bttnReorder.UseVisualStyleBackColor = true;
            visualTip8.Text = "Create Purchase Order(s) from the default vendors to reorder the products specified above.";
            this.visualTipProvider1.SetVisualTip(this.bttnReorder, visualTip8);
            this.bttnReorder.Click += new System.EventHandler(this.bttnReorder_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnCancel.AutoEllipsis = true;
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnCancel.Location = new System.Drawing.Point(674, 488);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttnCancel.Size = new System.Drawing.Size(100, 21);
            this.bttnCancel.TabIndex = 3;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnCancel, visualTip9);
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.reorderStockLineListBindingSource;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // ctrlDGVDropdownProductColumn1
            // 
            this.ctrlDGVDropdownProductColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctrlDGVDropdownProductColumn1.ContextInfo = null;
            this.ctrlDGVDropdownProductColumn1.DataPropertyName = "ProdId";
            this.ctrlDGVDropdownProductColumn1.FillWeight = 80F;
            this.ctrlDGVDropdownProductColumn1.HeaderText = "Item";
            this.ctrlDGVDropdownProductColumn1.Name = "ctrlDGVDropdownProductColumn1";
            this.ctrlDGVDropdownProductColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlDGVDropdownProductColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ctrlDGVDescription1
            // 
            this.ctrlDGVDescription1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctrlDGVDescription1.DataPropertyName = "Description";
            this.ctrlDGVDescription1.FillWeight = 150F;
            this.ctrlDGVDescription1.HeaderText = "Description";
            this.ctrlDGVDescription1.IsDisposed = true;
            this.ctrlDGVDescription1.Name = "ctrlDGVDescription1";
            this.ctrlDGVDescription1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ctrlDGVQuantity1
            // 
            this.ctrlDGVQuantity1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctrlDGVQuantity1.DataPropertyName = "QuantityAvailablePlusOrder";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ctrlDGVQuantity1.DefaultCellStyle = dataGridViewCellStyle7;
            this.ctrlDGVQuantity1.FillWeight = 65F;
            this.ctrlDGVQuantity1.HeaderText = "Qty Available + on Order";
            this.ctrlDGVQuantity1.IsDisposed = true;
            this.ctrlDGVQuantity1.Name = "ctrlDGVQuantity1";
            this.ctrlDGVQuantity1.ReadOnly = true;
            this.ctrlDGVQuantity1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ctrlDGVQuantity2
            // 
            this.ctrlDGVQuantity2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctrlDGVQuantity2.DataPropertyName = "ReorderPoint";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ctrlDGVQuantity2.DefaultCellStyle = dataGridViewCellStyle8;
            this.ctrlDGVQuantity2.FillWeight = 65F;
            this.ctrlDGVQuantity2.HeaderText = "Reorder Point";
            this.ctrlDGVQuantity2.IsDisposed = true;
            this.ctrlDGVQuantity2.Name = "ctrlDGVQuantity2";
            this.ctrlDGVQuantity2.ReadOnly = true;
            this.ctrlDGVQuantity2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ctrlDGVQuantity3
            // 
            this.ctrlDGVQuantity3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctrlDGVQuantity3.DataPropertyName = "ReorderQuantity";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ctrlDGVQuantity3.DefaultCellStyle = dataGridViewCellStyle9;
            this.ctrlDGVQuantity3.FillWeight = 65F;
            this.ctrlDGVQuantity3.HeaderText = "Reorder Quantity";
            this.ctrlDGVQuantity3.IsDisposed = true;
            this.ctrlDGVQuantity3.Name = "ctrlDGVQuantity3";
            this.ctrlDGVQuantity3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ctrlDGVDropdownVendorColumn1
            // 
            this.ctrlDGVDropdownVendorColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctrlDGVDropdownVendorColumn1.DataPropertyName = "VendorId";
            this.ctrlDGVDropdownVendorColumn1.FillWeight = 80F;
            this.ctrlDGVDropdownVendorColumn1.HeaderText = "Vendor";
            this.ctrlDGVDropdownVendorColumn1.Name = "ctrlDGVDropdownVendorColumn1";
            this.ctrlDGVDropdownVendorColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlDGVDropdownVendorColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(204, 238, 255);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(141, 217, 255);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(21, 177, 255);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = ((Skybound.VisualTips.VisualTipShadow)(2));
            // 
            // FmReorderStock
            // 
            this.AcceptButton = this.bttnReorder;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(794, 522);
            this.Controls.Add(this.bttnSuggestReorder);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.ctrlReorderTable);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.bttnCancel);
            this.Controls.Add(this.bttnReorder);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(810, 558);
            this.Name = "FmReorderStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "inFlow - Reorder Stock";
            this.visualTipProvider1.SetVisualTip(this, visualTip10);
            this.ctrlTableContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReorderTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reorderDescriptionColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reorderStockLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlDGVDescription1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
