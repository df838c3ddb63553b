namespace Renrenex.Rapid.Module
{
    partial class CtrlReportSidebarCustomerOrderHistory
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
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlReportSidebarCustomerOrderHistory));
            Renrenex.Rapid.Base.EnumDisplay enumDisplay1 = new Renrenex.Rapid.Base.EnumDisplay();
            Renrenex.Rapid.Base.EnumDisplay enumDisplay2 = new Renrenex.Rapid.Base.EnumDisplay();
            Renrenex.Rapid.Base.EnumDisplay enumDisplay3 = new Renrenex.Rapid.Base.EnumDisplay();
            Renrenex.Rapid.Base.EnumDisplay enumDisplay4 = new Renrenex.Rapid.Base.EnumDisplay();
            Renrenex.Rapid.Base.EnumDisplay enumDisplay5 = new Renrenex.Rapid.Base.EnumDisplay();
            Renrenex.Rapid.Base.EnumDisplay enumDisplay6 = new Renrenex.Rapid.Base.EnumDisplay();
            Renrenex.Rapid.Base.EnumDisplay enumDisplay7 = new Renrenex.Rapid.Base.EnumDisplay();
            this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label18 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.showAmount = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.reportParamBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.showQuantity = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.showOrderStatus = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlReportDescription = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.ctrlReportTitle = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ctrlSortBy3 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlSortBy2 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlGroupBy = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.reportParamGroupByBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlSortBy1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.reportParamColumnsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.splitContainer4 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer5 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCategory = new Renrenex.Rapid.Base.CtrlCategory();
            this.label10 = new System.Windows.Forms.Label();
            this.ctrlCustomer = new Renrenex.Rapid.Base.CtrlDropdownHostCustomer();
            this.label15 = new System.Windows.Forms.Label();
            this.ctrlDateTo = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.ctrlDateFrom = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bttnGenerateReport = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctrlOrderStatus = new Renrenex.Rapid.Base.CtrlSOStatus();
            ctrlFilterListingSplitPanel.Panel1.SuspendLayout();
            ctrlFilterListingSplitPanel.Panel2.SuspendLayout();
            ctrlFilterListingSplitPanel.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ctrlCustomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamGroupByBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamColumnsBindingSource)).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            ctrlCustomPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlFilterListingSplitPanel
            // 
            this.ctrlFilterListingSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFilterListingSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlFilterListingSplitPanel.IsSplitterFixed = true;
            this.ctrlFilterListingSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlFilterListingSplitPanel.Name = "ctrlFilterListingSplitPanel";
            this.ctrlFilterListingSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlFilterListingSplitPanel.Panel1
            // 
            this.ctrlFilterListingSplitPanel.Panel1.Controls.Add(this.splitContainer2);
            // 
            // ctrlFilterListingSplitPanel.Panel2
            // 
            this.ctrlFilterListingSplitPanel.Panel2.Controls.Add(this.splitContainer4);
            this.ctrlFilterListingSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.ctrlFilterListingSplitPanel.Size = new System.Drawing.Size(196, 593);
            this.ctrlFilterListingSplitPanel.SplitterDistance = 259;
            this.ctrlFilterListingSplitPanel.SplitterWidth = 6;
            this.ctrlFilterListingSplitPanel.TabIndex = 1;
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
            this.splitContainer2.Panel1.Controls.Add(this.label18);
            this.splitContainer2.Panel1MinSize = 22;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel1);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainer2.Size = new System.Drawing.Size(196, 259);
            this.splitContainer2.SplitterDistance = 22;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 4;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(124)))), ((int)(((byte)(186)))));
            this.label18.Location = new System.Drawing.Point(0, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 14);
            this.label18.TabIndex = 26;
            this.label18.Text = "Display";
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(124)))), ((int)(((byte)(186)))));
            this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.Controls.Add(this.showAmount);
            this.ctrlCustomPanel1.Controls.Add(this.label13);
            this.ctrlCustomPanel1.Controls.Add(this.showQuantity);
            this.ctrlCustomPanel1.Controls.Add(this.label14);
            this.ctrlCustomPanel1.Controls.Add(this.showOrderStatus);
            this.ctrlCustomPanel1.Controls.Add(this.label12);
            this.ctrlCustomPanel1.Controls.Add(this.label5);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlReportDescription);
            this.ctrlCustomPanel1.Controls.Add(this.label19);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlReportTitle);
            this.ctrlCustomPanel1.Controls.Add(this.label20);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlSortBy3);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlSortBy2);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlGroupBy);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlSortBy1);
            this.ctrlCustomPanel1.Controls.Add(this.label22);
            this.ctrlCustomPanel1.Controls.Add(this.label23);
            this.ctrlCustomPanel1.Controls.Add(this.label24);
            this.ctrlCustomPanel1.Controls.Add(this.label28);
            this.ctrlCustomPanel1.Curvature = 3;
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(194, 236);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 1;
            // 
            // showAmount
            // 
            this.showAmount.AutoSize = true;
            this.showAmount.Checked = true;
            this.showAmount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showAmount.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowAmount", true));
            this.showAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showAmount.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showAmount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showAmount.Location = new System.Drawing.Point(171, 214);
            this.showAmount.Name = "showAmount";
            this.showAmount.Size = new System.Drawing.Size(11, 11);
            this.showAmount.TabIndex = 8;
            this.showAmount.UseVisualStyleBackColor = true;
            // 
            // reportParamBindingSource
            // 
            this.reportParamBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ReportCustomerOrderHistoryParam);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label13.Location = new System.Drawing.Point(77, 213);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 71;
            this.label13.Text = "Amount";
            // 
            // showQuantity
            // 
            this.showQuantity.AutoSize = true;
            this.showQuantity.Checked = true;
            this.showQuantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowQuantity", true));
            this.showQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showQuantity.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showQuantity, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showQuantity.Location = new System.Drawing.Point(171, 191);
            this.showQuantity.Name = "showQuantity";
            this.showQuantity.Size = new System.Drawing.Size(11, 11);
            this.showQuantity.TabIndex = 7;
            this.showQuantity.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label14.Location = new System.Drawing.Point(77, 190);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 70;
            this.label14.Text = "Quantity";
            // 
            // showOrderStatus
            // 
            this.showOrderStatus.AutoSize = true;
            this.showOrderStatus.Checked = true;
            this.showOrderStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showOrderStatus.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowOrderStatus", true));
            this.showOrderStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showOrderStatus.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showOrderStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showOrderStatus.Location = new System.Drawing.Point(171, 168);
            this.showOrderStatus.Name = "showOrderStatus";
            this.showOrderStatus.Size = new System.Drawing.Size(11, 11);
            this.showOrderStatus.TabIndex = 6;
            this.showOrderStatus.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label12.Location = new System.Drawing.Point(77, 167);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 67;
            this.label12.Text = "Order Status";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label5.Location = new System.Drawing.Point(5, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 63;
            this.label5.Text = "Show ";
            visualTip1.Text = "Customize the report by hiding the columns you don\'t need.";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip1);
            // 
            // ctrlReportDescription
            // 
            this.ctrlReportDescription.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlReportDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReportDescription.ConvertEnterToTab = true;
            this.ctrlReportDescription.ConvertEnterToTabForDialogs = false;
            this.ctrlReportDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamBindingSource, "ReportDescription", true));
            this.errorProvider1.SetIconAlignment(this.ctrlReportDescription, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlReportDescription.Location = new System.Drawing.Point(80, 31);
            this.ctrlReportDescription.Name = "ctrlReportDescription";
            this.ctrlReportDescription.Size = new System.Drawing.Size(106, 20);
            this.ctrlReportDescription.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label19.Location = new System.Drawing.Point(5, 35);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 13);
            this.label19.TabIndex = 57;
            this.label19.Text = "Description";
            visualTip2.Text = "Assign an additional description to this report, or leave it blank.";
            this.visualTipProvider1.SetVisualTip(this.label19, visualTip2);
            // 
            // ctrlReportTitle
            // 
            this.ctrlReportTitle.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlReportTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReportTitle.ConvertEnterToTab = true;
            this.ctrlReportTitle.ConvertEnterToTabForDialogs = false;
            this.ctrlReportTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamBindingSource, "ReportTitle", true));
            this.errorProvider1.SetIconAlignment(this.ctrlReportTitle, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlReportTitle.Location = new System.Drawing.Point(80, 8);
            this.ctrlReportTitle.Name = "ctrlReportTitle";
            this.ctrlReportTitle.Size = new System.Drawing.Size(106, 20);
            this.ctrlReportTitle.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label20.Location = new System.Drawing.Point(5, 12);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(62, 13);
            this.label20.TabIndex = 55;
            this.label20.Text = "Report Title";
            visualTip3.Text = "Assign a title to this report, or leave it blank to use the default title.";
            this.visualTipProvider1.SetVisualTip(this.label20, visualTip3);
            // 
            // ctrlSortBy3
            // 
            this.ctrlSortBy3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSortBy3.ConvertEnterToTabForDialogs = false;
            this.ctrlSortBy3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy3", true));
            this.ctrlSortBy3.DataSource = this.bindingSource2;
            this.ctrlSortBy3.DisplayMember = "DisplayText";
            this.ctrlSortBy3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlSortBy3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSortBy3.FormattingEnabled = true;
            this.ctrlSortBy3.ItemType = null;
            this.ctrlSortBy3.ItemTypeUniqueList = true;
            this.errorProvider1.SetIconAlignment(this.ctrlSortBy3, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlSortBy3.Location = new System.Drawing.Point(80, 134);
            this.ctrlSortBy3.Name = "ctrlSortBy3";
            this.ctrlSortBy3.Nullable = true;
            this.ctrlSortBy3.SelectedNullableIntValue = null;
            this.ctrlSortBy3.Size = new System.Drawing.Size(106, 21);
            this.ctrlSortBy3.TabIndex = 5;
            this.ctrlSortBy3.UseCustomNullDisplay = false;
            this.ctrlSortBy3.ValueMember = "Value";
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = typeof(Renrenex.Rapid.Base.ReportParamColumn);
            // 
            // ctrlSortBy2
            // 
            this.ctrlSortBy2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSortBy2.ConvertEnterToTabForDialogs = false;
            this.ctrlSortBy2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy2", true));
            this.ctrlSortBy2.DataSource = this.bindingSource1;
            this.ctrlSortBy2.DisplayMember = "DisplayText";
            this.ctrlSortBy2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlSortBy2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSortBy2.FormattingEnabled = true;
            this.ctrlSortBy2.ItemType = null;
            this.ctrlSortBy2.ItemTypeUniqueList = true;
            this.errorProvider1.SetIconAlignment(this.ctrlSortBy2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlSortBy2.Location = new System.Drawing.Point(80, 110);
            this.ctrlSortBy2.Name = "ctrlSortBy2";
            this.ctrlSortBy2.Nullable = true;
            this.ctrlSortBy2.SelectedNullableIntValue = null;
            this.ctrlSortBy2.Size = new System.Drawing.Size(106, 21);
            this.ctrlSortBy2.TabIndex = 4;
            this.ctrlSortBy2.UseCustomNullDisplay = false;
            this.ctrlSortBy2.ValueMember = "Value";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Renrenex.Rapid.Base.ReportParamColumn);
            // 
            // ctrlGroupBy
            // 
            this.ctrlGroupBy.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlGroupBy.ConvertEnterToTabForDialogs = false;
            this.ctrlGroupBy.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "GroupBy", true));
            this.ctrlGroupBy.DataSource = this.reportParamGroupByBindingSource;
            this.ctrlGroupBy.DisplayMember = "DisplayText";
            this.ctrlGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlGroupBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlGroupBy.FormattingEnabled = true;
            this.ctrlGroupBy.ItemType = null;
            this.ctrlGroupBy.ItemTypeUniqueList = true;
            this.errorProvider1.SetIconAlignment(this.ctrlGroupBy, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlGroupBy.Location = new System.Drawing.Point(80, 57);
            this.ctrlGroupBy.Name = "ctrlGroupBy";
            this.ctrlGroupBy.Nullable = true;
            this.ctrlGroupBy.SelectedNullableIntValue = null;
            this.ctrlGroupBy.Size = new System.Drawing.Size(106, 21);
            this.ctrlGroupBy.TabIndex = 2;
            this.ctrlGroupBy.UseCustomNullDisplay = false;
            this.ctrlGroupBy.ValueMember = "Value";
            // 
            // reportParamGroupByBindingSource
            // 
            this.reportParamGroupByBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // ctrlSortBy1
            // 
            this.ctrlSortBy1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSortBy1.ConvertEnterToTabForDialogs = false;
            this.ctrlSortBy1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy1", true));
            this.ctrlSortBy1.DataSource = this.reportParamColumnsBindingSource;
            this.ctrlSortBy1.DisplayMember = "DisplayText";
            this.ctrlSortBy1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlSortBy1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSortBy1.FormattingEnabled = true;
            this.ctrlSortBy1.ItemType = null;
            this.ctrlSortBy1.ItemTypeUniqueList = true;
            this.errorProvider1.SetIconAlignment(this.ctrlSortBy1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlSortBy1.Location = new System.Drawing.Point(80, 86);
            this.ctrlSortBy1.Name = "ctrlSortBy1";
            this.ctrlSortBy1.Nullable = true;
            this.ctrlSortBy1.SelectedNullableIntValue = null;
            this.ctrlSortBy1.Size = new System.Drawing.Size(106, 21);
            this.ctrlSortBy1.TabIndex = 3;
            this.ctrlSortBy1.UseCustomNullDisplay = false;
            this.ctrlSortBy1.ValueMember = "Value";
            // 
            // reportParamColumnsBindingSource
            // 
            this.reportParamColumnsBindingSource.DataSource = typeof(Renrenex.Rapid.Base.ReportParamColumn);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label22.Location = new System.Drawing.Point(5, 138);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(69, 13);
            this.label22.TabIndex = 48;
            this.label22.Text = "Then Sort By";
            visualTip5.Text = "Select the third column by which to sort when the first two sorting columns are " +
    "the same.";
            this.visualTipProvider1.SetVisualTip(this.label22, visualTip5);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label23.Location = new System.Drawing.Point(5, 114);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(69, 13);
            this.label23.TabIndex = 47;
            this.label23.Text = "Then Sort By";
            visualTip6.Text = "Select the secondary column by which to sort in case of ties in the primary sort" +
    "ing column.";
            this.visualTipProvider1.SetVisualTip(this.label23, visualTip6);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label24.Location = new System.Drawing.Point(5, 90);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 13);
            this.label24.TabIndex = 46;
            this.label24.Text = "First Sort By";
            visualTip7.Text = "Select the main column by which to sort.";
            this.visualTipProvider1.SetVisualTip(this.label24, visualTip7);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label28.Location = new System.Drawing.Point(5, 61);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(51, 13);
            this.label28.TabIndex = 25;
            this.label28.Text = "Group By";
            visualTip9.Text = "Select the method by which to group lines of this report.";
            this.visualTipProvider1.SetVisualTip(this.label28, visualTip9);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.bttnGenerateReport);
            this.splitContainer4.Size = new System.Drawing.Size(194, 328);
            this.splitContainer4.SplitterDistance = 199;
            this.splitContainer4.SplitterWidth = 6;
            this.splitContainer4.TabIndex = 0;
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
            this.splitContainer5.Panel1.Controls.Add(this.label7);
            this.splitContainer5.Panel1MinSize = 22;
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.splitContainer5.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainer5.Size = new System.Drawing.Size(194, 199);
            this.splitContainer5.SplitterDistance = 22;
            this.splitContainer5.SplitterWidth = 1;
            this.splitContainer5.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(124)))), ((int)(((byte)(186)))));
            this.label7.Location = new System.Drawing.Point(0, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 14);
            this.label7.TabIndex = 26;
            this.label7.Text = "Filter By";
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(124)))), ((int)(((byte)(186)))));
            this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel2.Controls.Add(this.ctrlOrderStatus);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCategory);
            this.ctrlCustomPanel2.Controls.Add(this.label10);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCustomer);
            this.ctrlCustomPanel2.Controls.Add(this.label15);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlDateTo);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlDateFrom);
            this.ctrlCustomPanel2.Controls.Add(this.label1);
            this.ctrlCustomPanel2.Controls.Add(this.label6);
            this.ctrlCustomPanel2.Controls.Add(this.label8);
            this.ctrlCustomPanel2.Controls.Add(this.label2);
            this.ctrlCustomPanel2.Curvature = 3;
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(192, 176);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 1;
            // 
            // ctrlCategory
            // 
            this.ctrlCategory.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCategory.ChoosingForProduct = false;
            this.ctrlCategory.ConvertEnterToTabForDialogs = false;
            this.ctrlCategory.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "FilterByCategoryId", true));
            this.ctrlCategory.DisplayAllForNull = false;
            this.ctrlCategory.DisplayMember = "NameWithDepth";
            this.ctrlCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCategory.FormattingEnabled = true;
            this.ctrlCategory.HasAddNew = false;
            this.errorProvider1.SetIconAlignment(this.ctrlCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlCategory.Location = new System.Drawing.Point(78, 142);
            this.ctrlCategory.Name = "ctrlCategory";
            this.ctrlCategory.Nullable = true;
            this.ctrlCategory.Size = new System.Drawing.Size(106, 21);
            this.ctrlCategory.TabIndex = 67;
            this.ctrlCategory.ValueMember = "CategoryId";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label10.Location = new System.Drawing.Point(3, 145);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 66;
            this.label10.Text = "Category";
            visualTip10.Text = "Only include inventory for products within the specified category.";
            this.visualTipProvider1.SetVisualTip(this.label10, visualTip10);
            // 
            // ctrlCustomer
            // 
            this.ctrlCustomer.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustomer.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.reportParamBindingSource, "FilterByCustomerId", true));
            this.ctrlCustomer.EditingControlDataGridView = null;
            this.ctrlCustomer.EditingControlFormattedValue = null;
            this.ctrlCustomer.EditingControlRowIndex = 0;
            this.ctrlCustomer.EditingControlValueChanged = false;
            this.ctrlCustomer.HorizontalOffset = -1;
            this.errorProvider1.SetIconAlignment(this.ctrlCustomer, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlCustomer.Location = new System.Drawing.Point(80, 9);
            this.ctrlCustomer.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlCustomer.Name = "ctrlCustomer";
            this.ctrlCustomer.NullValue = ((object)(0));
            this.ctrlCustomer.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlCustomer.ShowDropdownOnEntry = false;
            this.ctrlCustomer.Size = new System.Drawing.Size(106, 21);
            this.ctrlCustomer.TabIndex = 0;
            this.ctrlCustomer.Value = null;
            this.ctrlCustomer.VerticalOffset = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label15.Location = new System.Drawing.Point(5, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 13);
            this.label15.TabIndex = 63;
            this.label15.Text = "Order Status";
            visualTip11.Text = "Select only orders in a particular status, e.g. orders currently In Progress";
            this.visualTipProvider1.SetVisualTip(this.label15, visualTip11);
            // 
            // ctrlDateTo
            // 
            this.ctrlDateTo.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDateTo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamBindingSource, "FilterByDateTo", true));
            this.ctrlDateTo.EditingControlDataGridView = null;
            this.ctrlDateTo.EditingControlFormattedValue = null;
            this.ctrlDateTo.EditingControlRowIndex = 0;
            this.ctrlDateTo.EditingControlValueChanged = false;
            this.ctrlDateTo.HorizontalOffset = -1;
            this.errorProvider1.SetIconAlignment(this.ctrlDateTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlDateTo.Location = new System.Drawing.Point(80, 76);
            this.ctrlDateTo.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlDateTo.Name = "ctrlDateTo";
            this.ctrlDateTo.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlDateTo.ShowDropdownOnEntry = false;
            this.ctrlDateTo.Size = new System.Drawing.Size(106, 21);
            this.ctrlDateTo.TabIndex = 2;
            this.ctrlDateTo.Value = null;
            this.ctrlDateTo.VerticalOffset = 0;
            // 
            // ctrlDateFrom
            // 
            this.ctrlDateFrom.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDateFrom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamBindingSource, "FilterByDateFrom", true));
            this.ctrlDateFrom.EditingControlDataGridView = null;
            this.ctrlDateFrom.EditingControlFormattedValue = null;
            this.ctrlDateFrom.EditingControlRowIndex = 0;
            this.ctrlDateFrom.EditingControlValueChanged = false;
            this.ctrlDateFrom.HorizontalOffset = -1;
            this.errorProvider1.SetIconAlignment(this.ctrlDateFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlDateFrom.Location = new System.Drawing.Point(80, 52);
            this.ctrlDateFrom.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlDateFrom.Name = "ctrlDateFrom";
            this.ctrlDateFrom.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlDateFrom.ShowDropdownOnEntry = false;
            this.ctrlDateFrom.Size = new System.Drawing.Size(106, 21);
            this.ctrlDateFrom.TabIndex = 1;
            this.ctrlDateFrom.Value = null;
            this.ctrlDateFrom.VerticalOffset = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(19, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 60;
            this.label1.Text = "To";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(19, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 59;
            this.label6.Text = "From";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label8.Location = new System.Drawing.Point(5, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 58;
            this.label8.Text = "Date";
            visualTip12.Text = "Only show sales orders with date in a given range, e.g. to show sales from last " +
    "month.";
            this.visualTipProvider1.SetVisualTip(this.label8, visualTip12);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(5, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 53;
            this.label2.Text = "Customer";
            visualTip13.Text = "Show vendor product list only for a particular vendor.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip13);
            // 
            // bttnGenerateReport
            // 
            this.bttnGenerateReport.BackColor = System.Drawing.Color.White;
            this.bttnGenerateReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnGenerateReport.Location = new System.Drawing.Point(95, 3);
            this.bttnGenerateReport.Name = "bttnGenerateReport";
            this.bttnGenerateReport.Size = new System.Drawing.Size(96, 23);
            this.bttnGenerateReport.TabIndex = 0;
            this.bttnGenerateReport.Text = "&Generate Report";
            this.bttnGenerateReport.UseVisualStyleBackColor = true;
            visualTip14.Text = "Create the report based on the settings specified above.";
            this.visualTipProvider1.SetVisualTip(this.bttnGenerateReport, visualTip14);
            this.bttnGenerateReport.Click += new System.EventHandler(this.bttnGenerateReport_Click);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.InitialDelay = 800;
            this.visualTipProvider1.Opacity = 0.9D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(109)))), ((int)(((byte)(179)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.ReshowDelay = 800;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Material;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.reportParamBindingSource;
            // 
            // ctrlOrderStatus
            // 
            this.ctrlOrderStatus.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlOrderStatus.HasAll = true;
            this.ctrlOrderStatus.HorizontalOffset = -1;
            this.ctrlOrderStatus.Labels = ((System.Collections.Generic.List<string>)(resources.GetObject("ctrlOrderStatus.Labels")));
            enumDisplay1.DisplayText = "Quote";
            enumDisplay1.Name = "Quote";
            enumDisplay1.Value = 1;
            enumDisplay2.DisplayText = "Open";
            enumDisplay2.Name = "Open";
            enumDisplay2.Value = 2;
            enumDisplay3.DisplayText = "In Progress";
            enumDisplay3.Name = "InProgress";
            enumDisplay3.Value = 3;
            enumDisplay4.DisplayText = "Fully Shipped";
            enumDisplay4.Name = "FullyShipped";
            enumDisplay4.Value = 4;
            enumDisplay5.DisplayText = "Invoiced";
            enumDisplay5.Name = "Invoiced";
            enumDisplay5.Value = 5;
            enumDisplay6.DisplayText = "Paid";
            enumDisplay6.Name = "Paid";
            enumDisplay6.Value = 6;
            enumDisplay7.DisplayText = "Cancelled";
            enumDisplay7.Name = "Cancelled";
            enumDisplay7.Value = 10;
            this.ctrlOrderStatus.EnumDisplayed = new Renrenex.Rapid.Base.EnumDisplay[] {
        enumDisplay1,
        enumDisplay2,
        enumDisplay3,
        enumDisplay4,
        enumDisplay5,
        enumDisplay6,
        enumDisplay7};
            this.ctrlOrderStatus.Location = new System.Drawing.Point(80, 107);
            this.ctrlOrderStatus.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlOrderStatus.Name = "ctrlOrderStatus";
            this.ctrlOrderStatus.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlOrderStatus.SelectedValues = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlOrderStatus.SelectedValues")));
            this.ctrlOrderStatus.ShowDropdownOnEntry = true;
            this.ctrlOrderStatus.Size = new System.Drawing.Size(106, 23);
            this.ctrlOrderStatus.TabIndex = 68;
            this.ctrlOrderStatus.Value = null;
            this.ctrlOrderStatus.Values = ((System.Collections.Generic.Dictionary<string, bool>)(resources.GetObject("ctrlOrderStatus.Values")));
            this.ctrlOrderStatus.VerticalOffset = 0;
            // 
            // CtrlReportSidebarCustomerOrderHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.Name = "CtrlReportSidebarCustomerOrderHistory";
            this.Size = new System.Drawing.Size(196, 593);
            ctrlFilterListingSplitPanel.Panel1.ResumeLayout(false);
            ctrlFilterListingSplitPanel.Panel2.ResumeLayout(false);
            ctrlFilterListingSplitPanel.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            ctrlCustomPanel1.ResumeLayout(false);
            ctrlCustomPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamGroupByBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamColumnsBindingSource)).EndInit();
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            splitContainer4.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel1.PerformLayout();
            splitContainer5.Panel2.ResumeLayout(false);
            splitContainer5.ResumeLayout(false);
            ctrlCustomPanel2.ResumeLayout(false);
            ctrlCustomPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer4;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer5;
        private System.Windows.Forms.Label label7;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer2;
        private System.Windows.Forms.Label label18;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlReportDescription;
        private System.Windows.Forms.Label label19;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlReportTitle;
        private System.Windows.Forms.Label label20;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlSortBy3;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlSortBy2;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlGroupBy;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlSortBy1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.BindingSource reportParamBindingSource;
        private System.Windows.Forms.BindingSource reportParamColumnsBindingSource;
        private System.Windows.Forms.BindingSource reportParamGroupByBindingSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showOrderStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showAmount;
        private System.Windows.Forms.Label label13;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showQuantity;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnGenerateReport;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDateTo;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDateFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private Renrenex.Rapid.Base.CtrlDropdownHostCustomer ctrlCustomer;
        private Renrenex.Rapid.Base.CtrlCategory ctrlCategory;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Renrenex.Rapid.Base.CtrlSOStatus ctrlOrderStatus;
    }
}
