namespace Renrenex.Rapid.Module
{
    partial class FmSalesRep
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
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
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSalesRep));
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            this.SalesRepItemListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlRootPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlBottomBttnSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlMainPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlEditableListing = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.salesRepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.bttnAdjustment = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.SalesRepItemListBindingSource)).BeginInit();
            this.ctrlRootPanel.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.Panel1.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.Panel2.SuspendLayout();
            this.ctrlBottomBttnSplitPanel.SuspendLayout();
            this.ctrlMainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ctrlCustomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlEditableListing)).BeginInit();
            this.ctrlCustomPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // SalesRepItemListBindingSource
            // 
            this.SalesRepItemListBindingSource.DataSource = typeof(SalesRepItemList);
            // 
            // ctrlRootPanel
            // 
            this.ctrlRootPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlRootPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlRootPanel.Controls.Add(this.ctrlBottomBttnSplitPanel);
            this.ctrlRootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlRootPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlRootPanel.Name = "ctrlRootPanel";
            this.ctrlRootPanel.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.ctrlRootPanel.Size = new System.Drawing.Size(355, 327);
            this.ctrlRootPanel.StickyParent = null;
            this.ctrlRootPanel.TabIndex = 8;
            this.visualTipProvider1.SetVisualTip(this.ctrlRootPanel, visualTip1);
            // 
            // ctrlBottomBttnSplitPanel
            // 
            this.ctrlBottomBttnSplitPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBottomBttnSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ctrlBottomBttnSplitPanel.IsSplitterFixed = true;
            this.ctrlBottomBttnSplitPanel.Location = new System.Drawing.Point(10, 10);
            this.ctrlBottomBttnSplitPanel.Name = "ctrlBottomBttnSplitPanel";
            this.ctrlBottomBttnSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlBottomBttnSplitPanel.Panel1
            // 
            this.ctrlBottomBttnSplitPanel.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Panel1.Controls.Add(this.ctrlMainPanel);
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel.Panel1, visualTip2);
            // 
            // ctrlBottomBttnSplitPanel.Panel2
            // 
            this.ctrlBottomBttnSplitPanel.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlBottomBttnSplitPanel.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel.Panel2, visualTip3);
            this.ctrlBottomBttnSplitPanel.Panel2MinSize = 35;
            this.ctrlBottomBttnSplitPanel.Size = new System.Drawing.Size(335, 317);
            this.ctrlBottomBttnSplitPanel.SplitterDistance = 281;
            this.ctrlBottomBttnSplitPanel.SplitterWidth = 1;
            this.ctrlBottomBttnSplitPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomBttnSplitPanel, visualTip4);
            // 
            // ctrlMainPanel
            // 
            this.ctrlMainPanel.BackColor = System.Drawing.Color.White;
            this.ctrlMainPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainPanel.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlMainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlMainPanel.Controls.Add(this.pictureBox1);
            this.ctrlMainPanel.Controls.Add(this.label1);
            this.ctrlMainPanel.Controls.Add(this.ctrlCustomPanel1);
            this.ctrlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlMainPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainPanel.Name = "ctrlMainPanel";
            this.ctrlMainPanel.Padding = new System.Windows.Forms.Padding(10);
            this.ctrlMainPanel.Size = new System.Drawing.Size(335, 281);
            this.ctrlMainPanel.StickyParent = null;
            this.ctrlMainPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainPanel, visualTip5);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_References;
            this.pictureBox1.Location = new System.Drawing.Point(15, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 396;
            this.pictureBox1.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.pictureBox1, visualTip6);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.label1.Location = new System.Drawing.Point(50, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 21);
            this.label1.TabIndex = 155;
            this.label1.Text = "Sales Representatives";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip7);
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlEditableListing);
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(12, 54);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(310, 211);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 153;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel1, visualTip8);
            // 
            // ctrlEditableListing
            // 
            this.ctrlEditableListing.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ctrlEditableListing.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlEditableListing.AutoGenerateColumns = false;
            this.ctrlEditableListing.BackgroundColor = System.Drawing.Color.White;
            this.ctrlEditableListing.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlEditableListing.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlEditableListing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlEditableListing.ColumnHeadersHeight = 35;
            this.ctrlEditableListing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlEditableListing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.salesRepDataGridViewTextBoxColumn});
            this.ctrlEditableListing.CustomActive = true;
            this.ctrlEditableListing.CustomReadOnly = false;
            this.ctrlEditableListing.DataSource = this.SalesRepItemListBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlEditableListing.DefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlEditableListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlEditableListing.EnableHeadersVisualStyles = false;
            this.ctrlEditableListing.GridColor = System.Drawing.Color.DarkGray;
            this.ctrlEditableListing.Location = new System.Drawing.Point(0, 0);
            this.ctrlEditableListing.LossSelectionOnUnfocus = false;
            this.ctrlEditableListing.Name = "ctrlEditableListing";
            this.ctrlEditableListing.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlEditableListing.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlEditableListing.RowHeadersWidth = 25;
            this.ctrlEditableListing.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.ctrlEditableListing.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.ctrlEditableListing.ColumnSettingsTableName = "ST_SalesRep";
            this.ctrlEditableListing.ShowGridBorder = true;
            this.ctrlEditableListing.Size = new System.Drawing.Size(310, 211);
            this.ctrlEditableListing.TabIndex = 321;
            this.visualTipProvider1.SetVisualTip(this.ctrlEditableListing, visualTip9);
            this.ctrlEditableListing.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlEditableListing_DataError);
            // 
            // salesRepDataGridViewTextBoxColumn
            // 
            this.salesRepDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.salesRepDataGridViewTextBoxColumn.DataPropertyName = "SalesRep";
            this.salesRepDataGridViewTextBoxColumn.HeaderText = "Sales Representative";
            this.salesRepDataGridViewTextBoxColumn.Name = "salesRepDataGridViewTextBoxColumn";
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.FromArgb(199, 212, 247);
            this.ctrlCustomPanel2.Controls.Add(this.bttnAdjustment);
            this.ctrlCustomPanel2.Controls.Add(this.bttnCancel);
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Padding = new System.Windows.Forms.Padding(5);
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(335, 35);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip10);
            // 
            // bttnAdjustment
            // 
            this.bttnAdjustment.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnAdjustment.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnAdjustment.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnAdjustment.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnAdjustment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnAdjustment.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnAdjustment.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnAdjustment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnAdjustment.Location = new System.Drawing.Point(129, 6);
            this.bttnAdjustment.Name = "bttnAdjustment";
            this.bttnAdjustment.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttnAdjustment.Size = new System.Drawing.Size(100, 21);
            this.bttnAdjustment.TabIndex = 0;
            this.bttnAdjustment.Text = "&Save && Close";
            this.bttnAdjustment.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnAdjustment, visualTip11);
            this.bttnAdjustment.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnCancel.Location = new System.Drawing.Point(235, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttnCancel.Size = new System.Drawing.Size(100, 21);
            this.bttnCancel.TabIndex = 1;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnCancel, visualTip12);
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.SalesRepItemListBindingSource;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(209, 209, 209);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.Gray;
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
            // 
            // FmSalesRep
            // 
            this.AcceptButton = this.bttnAdjustment;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new System.Drawing.Size(355, 327);
            this.Controls.Add(this.ctrlRootPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(361, 351);
            this.Name = "FmSalesRep";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.visualTipProvider1.SetVisualTip(this, visualTip13);
            ((System.ComponentModel.ISupportInitialize)(this.SalesRepItemListBindingSource)).EndInit();
            this.ctrlRootPanel.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlBottomBttnSplitPanel.ResumeLayout(false);
            this.ctrlMainPanel.ResumeLayout(false);
            this.ctrlMainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ctrlCustomPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlEditableListing)).EndInit();
            this.ctrlCustomPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlRootPanel;
        private System.Windows.Forms.BindingSource SalesRepItemListBindingSource;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlBottomBttnSplitPanel;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlMainPanel;
        private System.Windows.Forms.Label label1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnAdjustment;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnCancel;
        internal System.Windows.Forms.ErrorProvider errorProvider1;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlEditableListing;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesRepDataGridViewTextBoxColumn;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
