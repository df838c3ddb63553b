namespace Renrenex.Rapid.Module
{
    partial class CtrlReportSidebarInventoryMovement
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
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label18 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.showQtyOnHand = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.reportParamInventoryMovementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.showQtyIn = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.showQtyOut = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.showQtySoldLbl = new System.Windows.Forms.Label();
            this.showQtyOnHandLbl = new System.Windows.Forms.Label();
            this.showPackSizeLbl = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ctrlReportDescription = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.ctrlReportTitle = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ctrlSortBy3 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlSortBy2 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlGroupBy = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.reportParamInventoryMovementGroupByBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlSortBy1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.reportParamInventoryMovementColumnsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.splitContainer4 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer5 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlSublocation = new Renrenex.Rapid.Base.CtrlDropdownHostSublocation();
            this.ctrlLocation = new Renrenex.Rapid.Base.CtrlDropdownHostLocation();
            this.labelSublocation = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ctrlLastOrderDateTo = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.ctrlLastOrderDateFrom = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.ctrlProducts = new Renrenex.Rapid.Base.CtrlMultiItemChooser();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlCategory = new Renrenex.Rapid.Base.CtrlCategory();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.bttnGenerateReport = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctrlFilterListingSplitPanel.Panel1.SuspendLayout();
            this.ctrlFilterListingSplitPanel.Panel2.SuspendLayout();
            this.ctrlFilterListingSplitPanel.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.ctrlCustomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventoryMovementBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventoryMovementGroupByBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventoryMovementColumnsBindingSource)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.ctrlCustomPanel2.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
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
            this.ctrlFilterListingSplitPanel.Panel1.Controls.Add(this.splitContainer2);
            this.ctrlFilterListingSplitPanel.Panel2.Controls.Add(this.splitContainer4);
            this.ctrlFilterListingSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.ctrlFilterListingSplitPanel.Size = new System.Drawing.Size(196, 593);
            this.ctrlFilterListingSplitPanel.SplitterDistance = 265;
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
            this.splitContainer2.Panel1.Controls.Add(this.label18);
            this.splitContainer2.Panel1MinSize = 22;
            this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel1);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainer2.Size = new System.Drawing.Size(196, 265);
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
            this.ctrlCustomPanel1.Controls.Add(this.showQtyOnHand);
            this.ctrlCustomPanel1.Controls.Add(this.showQtyIn);
            this.ctrlCustomPanel1.Controls.Add(this.showQtyOut);
            this.ctrlCustomPanel1.Controls.Add(this.showQtySoldLbl);
            this.ctrlCustomPanel1.Controls.Add(this.showQtyOnHandLbl);
            this.ctrlCustomPanel1.Controls.Add(this.showPackSizeLbl);
            this.ctrlCustomPanel1.Controls.Add(this.label6);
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
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(194, 242);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 1;
            // 
            // showQtyOnHand
            // 
            this.showQtyOnHand.AutoSize = true;
            this.showQtyOnHand.Checked = true;
            this.showQtyOnHand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showQtyOnHand.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventoryMovementBindingSource, "ShowQtyOnHand", true));
            this.showQtyOnHand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showQtyOnHand.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showQtyOnHand, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showQtyOnHand.Location = new System.Drawing.Point(177, 217);
            this.showQtyOnHand.Name = "showQtyOnHand";
            this.showQtyOnHand.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showQtyOnHand.Size = new System.Drawing.Size(11, 11);
            this.showQtyOnHand.TabIndex = 8;
            this.showQtyOnHand.UseVisualStyleBackColor = true;
            // 
            // reportParamInventoryMovementBindingSource
            // 
            this.reportParamInventoryMovementBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ReportInventoryMovementParam);
            // 
            // showQtyIn
            // 
            this.showQtyIn.AutoSize = true;
            this.showQtyIn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventoryMovementBindingSource, "ShowQuantityIn", true));
            this.showQtyIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showQtyIn.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showQtyIn, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showQtyIn.Location = new System.Drawing.Point(177, 168);
            this.showQtyIn.Name = "showQtyIn";
            this.showQtyIn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showQtyIn.Size = new System.Drawing.Size(11, 11);
            this.showQtyIn.TabIndex = 6;
            this.showQtyIn.UseVisualStyleBackColor = true;
            // 
            // showQtyOut
            // 
            this.showQtyOut.AutoSize = true;
            this.showQtyOut.Checked = true;
            this.showQtyOut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showQtyOut.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventoryMovementBindingSource, "ShowQuantityOut", true));
            this.showQtyOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showQtyOut.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showQtyOut, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showQtyOut.Location = new System.Drawing.Point(177, 192);
            this.showQtyOut.Name = "showQtyOut";
            this.showQtyOut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showQtyOut.Size = new System.Drawing.Size(11, 11);
            this.showQtyOut.TabIndex = 7;
            this.showQtyOut.UseVisualStyleBackColor = true;
            // 
            // showQtySoldLbl
            // 
            this.showQtySoldLbl.AutoSize = true;
            this.showQtySoldLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.showQtySoldLbl.Location = new System.Drawing.Point(77, 216);
            this.showQtySoldLbl.Name = "showQtySoldLbl";
            this.showQtySoldLbl.Size = new System.Drawing.Size(92, 13);
            this.showQtySoldLbl.TabIndex = 65;
            this.showQtySoldLbl.Text = "Quantity On Hand";
            // 
            // showQtyOnHandLbl
            // 
            this.showQtyOnHandLbl.AutoSize = true;
            this.showQtyOnHandLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.showQtyOnHandLbl.Location = new System.Drawing.Point(77, 191);
            this.showQtyOnHandLbl.Name = "showQtyOnHandLbl";
            this.showQtyOnHandLbl.Size = new System.Drawing.Size(66, 13);
            this.showQtyOnHandLbl.TabIndex = 64;
            this.showQtyOnHandLbl.Text = "Quantity Out";
            // 
            // showPackSizeLbl
            // 
            this.showPackSizeLbl.AutoSize = true;
            this.showPackSizeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.showPackSizeLbl.Location = new System.Drawing.Point(77, 167);
            this.showPackSizeLbl.Name = "showPackSizeLbl";
            this.showPackSizeLbl.Size = new System.Drawing.Size(58, 13);
            this.showPackSizeLbl.TabIndex = 63;
            this.showPackSizeLbl.Text = "Quantity In";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(5, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 61;
            this.label6.Text = "Show ";
            visualTip1.Text = "Customize the report by hiding the columns you don\'t need.";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip1);
            // 
            // ctrlReportDescription
            // 
            this.ctrlReportDescription.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlReportDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReportDescription.ConvertEnterToTab = true;
            this.ctrlReportDescription.ConvertEnterToTabForDialogs = false;
            this.ctrlReportDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamInventoryMovementBindingSource, "ReportDescription", true));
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
            this.ctrlReportTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamInventoryMovementBindingSource, "ReportTitle", true));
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
            this.ctrlSortBy3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventoryMovementBindingSource, "SortBy3", true));
            this.ctrlSortBy3.DataSource = this.bindingSource2;
            this.ctrlSortBy3.UseCustomNullDisplay = false;
            this.ctrlSortBy3.DisplayMember = "DisplayText";
            this.ctrlSortBy3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlSortBy3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSortBy3.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.ctrlSortBy3, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlSortBy3.ItemType = null;
            this.ctrlSortBy3.ItemTypeUniqueList = true;
            this.ctrlSortBy3.Location = new System.Drawing.Point(80, 134);
            this.ctrlSortBy3.Name = "ctrlSortBy3";
            this.ctrlSortBy3.Nullable = true;
            this.ctrlSortBy3.SelectedNullableIntValue = null;
            this.ctrlSortBy3.Size = new System.Drawing.Size(106, 21);
            this.ctrlSortBy3.TabIndex = 5;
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
            this.ctrlSortBy2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventoryMovementBindingSource, "SortBy2", true));
            this.ctrlSortBy2.DataSource = this.bindingSource1;
            this.ctrlSortBy2.UseCustomNullDisplay = false;
            this.ctrlSortBy2.DisplayMember = "DisplayText";
            this.ctrlSortBy2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlSortBy2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSortBy2.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.ctrlSortBy2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlSortBy2.ItemType = null;
            this.ctrlSortBy2.ItemTypeUniqueList = true;
            this.ctrlSortBy2.Location = new System.Drawing.Point(80, 110);
            this.ctrlSortBy2.Name = "ctrlSortBy2";
            this.ctrlSortBy2.Nullable = true;
            this.ctrlSortBy2.SelectedNullableIntValue = null;
            this.ctrlSortBy2.Size = new System.Drawing.Size(106, 21);
            this.ctrlSortBy2.TabIndex = 4;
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
            this.ctrlGroupBy.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventoryMovementBindingSource, "GroupBy", true));
            this.ctrlGroupBy.DataSource = this.reportParamInventoryMovementGroupByBindingSource;
            this.ctrlGroupBy.UseCustomNullDisplay = false;
            this.ctrlGroupBy.DisplayMember = "DisplayText";
            this.ctrlGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlGroupBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlGroupBy.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.ctrlGroupBy, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlGroupBy.ItemType = null;
            this.ctrlGroupBy.ItemTypeUniqueList = true;
            this.ctrlGroupBy.Location = new System.Drawing.Point(80, 57);
            this.ctrlGroupBy.Name = "ctrlGroupBy";
            this.ctrlGroupBy.Nullable = true;
            this.ctrlGroupBy.SelectedNullableIntValue = null;
            this.ctrlGroupBy.Size = new System.Drawing.Size(106, 21);
            this.ctrlGroupBy.TabIndex = 2;
            this.ctrlGroupBy.ValueMember = "Value";
            // 
            // reportParamInventoryMovementGroupByBindingSource
            // 
            this.reportParamInventoryMovementGroupByBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // ctrlSortBy1
            // 
            this.ctrlSortBy1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSortBy1.ConvertEnterToTabForDialogs = false;
            this.ctrlSortBy1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventoryMovementBindingSource, "SortBy1", true));
            this.ctrlSortBy1.DataSource = this.reportParamInventoryMovementColumnsBindingSource;
            this.ctrlSortBy1.UseCustomNullDisplay = false;
            this.ctrlSortBy1.DisplayMember = "DisplayText";
            this.ctrlSortBy1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlSortBy1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSortBy1.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.ctrlSortBy1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlSortBy1.ItemType = null;
            this.ctrlSortBy1.ItemTypeUniqueList = true;
            this.ctrlSortBy1.Location = new System.Drawing.Point(80, 86);
            this.ctrlSortBy1.Name = "ctrlSortBy1";
            this.ctrlSortBy1.Nullable = true;
            this.ctrlSortBy1.SelectedNullableIntValue = null;
            this.ctrlSortBy1.Size = new System.Drawing.Size(106, 21);
            this.ctrlSortBy1.TabIndex = 3;
            this.ctrlSortBy1.ValueMember = "Value";
            // 
            // reportParamInventoryMovementColumnsBindingSource
            // 
            this.reportParamInventoryMovementColumnsBindingSource.DataSource = typeof(Renrenex.Rapid.Base.ReportParamColumn);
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
            visualTip4.Text = "Select the third column by which to sort when the first two sorting columns are the same.";
            this.visualTipProvider1.SetVisualTip(this.label22, visualTip4);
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
            visualTip5.Text = "Select the secondary column by which to sort in case of ties in the primary sorting column.";
            this.visualTipProvider1.SetVisualTip(this.label23, visualTip5);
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
            visualTip6.Text = "Select the main column by which to sort.";
            this.visualTipProvider1.SetVisualTip(this.label24, visualTip6);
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
            visualTip7.Text = "Select the method by which to group lines of this report.";
            this.visualTipProvider1.SetVisualTip(this.label28, visualTip7);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer4.Size = new System.Drawing.Size(194, 322);
            this.splitContainer4.SplitterDistance = 200;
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
            this.splitContainer5.Panel1.Controls.Add(this.label7);
            this.splitContainer5.Panel1MinSize = 22;
            this.splitContainer5.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.splitContainer5.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainer5.Size = new System.Drawing.Size(194, 200);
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
            this.ctrlCustomPanel2.Controls.Add(this.ctrlSublocation);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlLocation);
            this.ctrlCustomPanel2.Controls.Add(this.labelSublocation);
            this.ctrlCustomPanel2.Controls.Add(this.label8);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlLastOrderDateTo);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlLastOrderDateFrom);
            this.ctrlCustomPanel2.Controls.Add(this.label4);
            this.ctrlCustomPanel2.Controls.Add(this.label5);
            this.ctrlCustomPanel2.Controls.Add(this.label12);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlProducts);
            this.ctrlCustomPanel2.Controls.Add(this.label1);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCategory);
            this.ctrlCustomPanel2.Controls.Add(this.label10);
            this.ctrlCustomPanel2.Curvature = 3;
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(192, 177);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 1;
            // 
            // ctrlSublocation
            // 
            this.ctrlSublocation.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSublocation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamInventoryMovementBindingSource, "FilterBySublocation", true));
            this.ctrlSublocation.EditingControlDataGridView = null;
            this.ctrlSublocation.EditingControlFormattedValue = "";
            this.ctrlSublocation.EditingControlRowIndex = 0;
            this.ctrlSublocation.EditingControlValueChanged = false;
            this.ctrlSublocation.HorizontalOffset = -1;
            this.errorProvider1.SetIconAlignment(this.ctrlSublocation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlSublocation.ItemSource = Renrenex.Rapid.Base.CtrlDropdownHostSublocation.RelatedItemSource.DataBindingsBindingSource;
            this.ctrlSublocation.ItemSourceProperty = null;
            this.ctrlSublocation.Location = new System.Drawing.Point(80, 148);
            this.ctrlSublocation.LocationSourceProperty = "FilterByLocationId";
            this.ctrlSublocation.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlSublocation.Name = "ctrlSublocation";
            this.ctrlSublocation.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlSublocation.ShowDropdownOnEntry = false;
            this.ctrlSublocation.Size = new System.Drawing.Size(106, 21);
            this.ctrlSublocation.TabIndex = 65;
            this.ctrlSublocation.Value = null;
            this.ctrlSublocation.VerticalOffset = 0;
            // 
            // ctrlLocation
            // 
            this.ctrlLocation.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.reportParamInventoryMovementBindingSource, "FilterByLocationId", true));
            this.ctrlLocation.EditingControlDataGridView = null;
            this.ctrlLocation.EditingControlFormattedValue = null;
            this.ctrlLocation.EditingControlRowIndex = 0;
            this.ctrlLocation.EditingControlValueChanged = false;
            this.ctrlLocation.HorizontalOffset = -1;
            this.errorProvider1.SetIconAlignment(this.ctrlLocation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlLocation.ItemSource = Renrenex.Rapid.Base.CtrlDropdownHostLocation.RelatedItemSource.DataBindingsBindingSource;
            this.ctrlLocation.ItemSourceProperty = null;
            this.ctrlLocation.Location = new System.Drawing.Point(80, 123);
            this.ctrlLocation.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlLocation.Name = "ctrlLocation";
            this.ctrlLocation.NullValue = 0;
            this.ctrlLocation.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlLocation.ShowDropdownOnEntry = false;
            this.ctrlLocation.Size = new System.Drawing.Size(106, 21);
            this.ctrlLocation.TabIndex = 64;
            this.ctrlLocation.Value = null;
            this.ctrlLocation.VerticalOffset = 0;
            // 
            // labelSublocation
            // 
            this.labelSublocation.AutoSize = true;
            this.labelSublocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSublocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.labelSublocation.Location = new System.Drawing.Point(5, 151);
            this.labelSublocation.Name = "labelSublocation";
            this.labelSublocation.Size = new System.Drawing.Size(63, 13);
            this.labelSublocation.TabIndex = 67;
            this.labelSublocation.Text = "Sublocation";
            visualTip8.Text = "Only include inventory within a particular sublocation.";
            this.visualTipProvider1.SetVisualTip(this.labelSublocation, visualTip8);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label8.Location = new System.Drawing.Point(5, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 66;
            this.label8.Text = "Location";
            visualTip9.Text = "Only include inventory within a particular location.";
            this.visualTipProvider1.SetVisualTip(this.label8, visualTip9);
            // 
            // ctrlLastOrderDateTo
            // 
            this.ctrlLastOrderDateTo.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLastOrderDateTo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamInventoryMovementBindingSource, "FilterByDateTo", true));
            this.ctrlLastOrderDateTo.EditingControlDataGridView = null;
            this.ctrlLastOrderDateTo.EditingControlFormattedValue = null;
            this.ctrlLastOrderDateTo.EditingControlRowIndex = 0;
            this.ctrlLastOrderDateTo.EditingControlValueChanged = false;
            this.ctrlLastOrderDateTo.HorizontalOffset = -1;
            this.errorProvider1.SetIconAlignment(this.ctrlLastOrderDateTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlLastOrderDateTo.Location = new System.Drawing.Point(80, 47);
            this.ctrlLastOrderDateTo.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlLastOrderDateTo.Name = "ctrlLastOrderDateTo";
            this.ctrlLastOrderDateTo.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlLastOrderDateTo.ShowDropdownOnEntry = false;
            this.ctrlLastOrderDateTo.Size = new System.Drawing.Size(106, 21);
            this.ctrlLastOrderDateTo.TabIndex = 60;
            this.ctrlLastOrderDateTo.Value = null;
            this.ctrlLastOrderDateTo.VerticalOffset = 0;
            // 
            // ctrlLastOrderDateFrom
            // 
            this.ctrlLastOrderDateFrom.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLastOrderDateFrom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamInventoryMovementBindingSource, "FilterByDateFrom", true));
            this.ctrlLastOrderDateFrom.EditingControlDataGridView = null;
            this.ctrlLastOrderDateFrom.EditingControlFormattedValue = null;
            this.ctrlLastOrderDateFrom.EditingControlRowIndex = 0;
            this.ctrlLastOrderDateFrom.EditingControlValueChanged = false;
            this.ctrlLastOrderDateFrom.HorizontalOffset = -1;
            this.errorProvider1.SetIconAlignment(this.ctrlLastOrderDateFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlLastOrderDateFrom.Location = new System.Drawing.Point(80, 23);
            this.ctrlLastOrderDateFrom.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlLastOrderDateFrom.Name = "ctrlLastOrderDateFrom";
            this.ctrlLastOrderDateFrom.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlLastOrderDateFrom.ShowDropdownOnEntry = false;
            this.ctrlLastOrderDateFrom.Size = new System.Drawing.Size(106, 21);
            this.ctrlLastOrderDateFrom.TabIndex = 59;
            this.ctrlLastOrderDateFrom.Value = null;
            this.ctrlLastOrderDateFrom.VerticalOffset = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label4.Location = new System.Drawing.Point(19, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 63;
            this.label4.Text = "To";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label5.Location = new System.Drawing.Point(19, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 13);
            this.label5.TabIndex = 62;
            this.label5.Text = "From";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label12.Location = new System.Drawing.Point(5, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 61;
            this.label12.Text = "Date";
            visualTip10.Text = "Only show sales orders with date in a given range, e.g. to show sales from last month.";
            this.visualTipProvider1.SetVisualTip(this.label12, visualTip10);
            // 
            // ctrlProducts
            // 
            this.ctrlProducts.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlProducts.ConvertEnterToTabForDialogs = false;
            this.ctrlProducts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlProducts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlProducts.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.ctrlProducts, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlProducts.Location = new System.Drawing.Point(80, 98);
            this.ctrlProducts.Name = "ctrlProducts";
            this.ctrlProducts.Size = new System.Drawing.Size(106, 21);
            this.ctrlProducts.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(5, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Products";
            visualTip11.Text = "Select a particular set of products to include in this report.";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip11);
            // 
            // ctrlCategory
            // 
            this.ctrlCategory.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCategory.ChoosingForProduct = false;
            this.ctrlCategory.ConvertEnterToTabForDialogs = false;
            this.ctrlCategory.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventoryMovementBindingSource, "FilterByCategoryId", true));
            this.ctrlCategory.DisplayAllForNull = false;
            this.ctrlCategory.DisplayMember = "NameWithDepth";
            this.ctrlCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCategory.FormattingEnabled = true;
            this.ctrlCategory.HasAddNew = false;
            this.errorProvider1.SetIconAlignment(this.ctrlCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlCategory.Location = new System.Drawing.Point(80, 72);
            this.ctrlCategory.Name = "ctrlCategory";
            this.ctrlCategory.Nullable = true;
            this.ctrlCategory.Size = new System.Drawing.Size(106, 21);
            this.ctrlCategory.TabIndex = 0;
            this.ctrlCategory.ValueMember = "CategoryId";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label10.Location = new System.Drawing.Point(5, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "Category";
            visualTip12.Text = "Only show products within a given category in this report.";
            this.visualTipProvider1.SetVisualTip(this.label10, visualTip12);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel2.Controls.Add(this.bttnGenerateReport);
            this.splitContainer1.Size = new System.Drawing.Size(194, 116);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 1;
            // 
            // bttnGenerateReport
            // 
            this.bttnGenerateReport.BackColor = System.Drawing.Color.White;
            this.bttnGenerateReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnGenerateReport.Location = new System.Drawing.Point(92, 3);
            this.bttnGenerateReport.Name = "bttnGenerateReport";
            this.bttnGenerateReport.Size = new System.Drawing.Size(96, 23);
            this.bttnGenerateReport.TabIndex = 1;
            this.bttnGenerateReport.Text = "&Generate Report";
            this.bttnGenerateReport.UseVisualStyleBackColor = true;
            visualTip13.Text = "Create the report based on the settings specified above.";
            this.visualTipProvider1.SetVisualTip(this.bttnGenerateReport, visualTip13);
            this.bttnGenerateReport.Click += new System.EventHandler(this.bttnGenerateReport_Click);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.InitialDelay = 800;
            this.visualTipProvider1.Opacity = 0.9;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(109)))), ((int)(((byte)(179)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.ReshowDelay = 800;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.reportParamInventoryMovementBindingSource;
            // 
            // CtrlReportSidebarInventoryMovement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.Name = "CtrlReportSidebarInventoryMovement";
            this.Size = new System.Drawing.Size(196, 593);
            this.ctrlFilterListingSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.ctrlCustomPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventoryMovementBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventoryMovementGroupByBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventoryMovementColumnsBindingSource)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel2.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer4;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer5;
        private System.Windows.Forms.Label label7;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private Renrenex.Rapid.Base.CtrlCategory ctrlCategory;
        private System.Windows.Forms.Label label10;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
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
        private System.Windows.Forms.BindingSource reportParamInventoryMovementBindingSource;
        private System.Windows.Forms.BindingSource reportParamInventoryMovementColumnsBindingSource;
        private System.Windows.Forms.BindingSource reportParamInventoryMovementGroupByBindingSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Renrenex.Rapid.Base.CtrlMultiItemChooser ctrlProducts;
        private System.Windows.Forms.Label label1;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showQtyIn;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showQtyOnHand;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showQtyOut;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label showQtySoldLbl;
        private System.Windows.Forms.Label showQtyOnHandLbl;
        private System.Windows.Forms.Label showPackSizeLbl;
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnGenerateReport;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlLastOrderDateTo;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlLastOrderDateFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelSublocation;
        private System.Windows.Forms.Label label8;
        private Renrenex.Rapid.Base.CtrlDropdownHostSublocation ctrlSublocation;
        private Renrenex.Rapid.Base.CtrlDropdownHostLocation ctrlLocation;
    }
}
