using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Module {
	partial class CtrlReportSidebarSalesOrderPaymentReport {
		private System.ComponentModel.IContainer components;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer4;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer5;
		private Label label7;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer2;
		private Label label18;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlReportDescription;
		private Label label19;
		private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlReportTitle;
		private Label label20;
		private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlSortBy3;
		private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlSortBy2;
		private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlGroupBy;
		private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlSortBy1;
		private Label label22;
		private Label label23;
		private Label label24;
		private Label label28;
		private BindingSource reportParamSalesOrderPaymentReportBindingSource;
		private BindingSource reportParamSalesOrderPaymentReportColumnsBindingSource;
		private BindingSource reportParamSalesOrderPaymentReportGroupByBindingSource;
		private BindingSource bindingSource2;
		private BindingSource bindingSource1;
		private Label label6;
		private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDate1;
		private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDate2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Renrenex.Rapid.Base.CtrlDropdownHostCustomer ctrlCustomer;
		private Label label12;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showDatePaid;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showInvoicedDate;
		private Label label8;
		private Label label13;
		private Label label10;
		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
		private Label label1;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
		private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPricingScheme;
		private Label label2;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer3;
		private Renrenex.Rapid.Base.CtrlStyledButton bttnGenerateReport;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer6;
		private Label label9;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlStyledCheckBox1;
		private Label label11;
		private ErrorProvider errorProvider1;
		private System.ServiceProcess.ServiceController serviceController1;
		private Renrenex.Rapid.Base.CtrlSOStatus ctrlOrderStatus;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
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
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlReportSidebarSalesOrderPaymentReport));
			Renrenex.Rapid.Base.EnumDisplay enumDisplay1 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay2 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay3 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay4 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay5 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay6 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay7 = new Renrenex.Rapid.Base.EnumDisplay();
			ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			label18 = new Label();
			ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			showDatePaid = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			reportParamSalesOrderPaymentReportBindingSource = new BindingSource(components);
			label13 = new Label();
			showInvoicedDate = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			label10 = new Label();
			label8 = new Label();
			ctrlReportDescription = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			label19 = new Label();
			ctrlReportTitle = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			label20 = new Label();
			ctrlSortBy3 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
			bindingSource2 = new BindingSource(components);
			ctrlSortBy2 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
			bindingSource1 = new BindingSource(components);
			ctrlGroupBy = new Renrenex.Rapid.Base.CtrlNullableComboBox();
			reportParamSalesOrderPaymentReportGroupByBindingSource = new BindingSource(components);
			ctrlSortBy1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
			reportParamSalesOrderPaymentReportColumnsBindingSource = new BindingSource(components);
			label22 = new Label();
			label23 = new Label();
			label24 = new Label();
			label28 = new Label();
			splitContainer4 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			splitContainer5 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			label7 = new Label();
			ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			label6 = new Label();
			ctrlDate1 = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
			ctrlDate2 = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			ctrlCustomer = new Renrenex.Rapid.Base.CtrlDropdownHostCustomer();
			label12 = new Label();
			splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			splitContainer3 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			splitContainer6 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			label9 = new Label();
			ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			ctrlStyledCheckBox1 = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			label11 = new Label();
			bttnGenerateReport = new Renrenex.Rapid.Base.CtrlStyledButton();
			visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(components);
			label2 = new Label();
			label1 = new Label();
			ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			ctrlPricingScheme = new Renrenex.Rapid.Base.CtrlEntityComboBox();
			errorProvider1 = new ErrorProvider(components);
			serviceController1 = new System.ServiceProcess.ServiceController();
			ctrlOrderStatus = new Renrenex.Rapid.Base.CtrlSOStatus();
			ctrlFilterListingSplitPanel.Panel1.SuspendLayout();
			ctrlFilterListingSplitPanel.Panel2.SuspendLayout();
			ctrlFilterListingSplitPanel.SuspendLayout();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.Panel2.SuspendLayout();
			splitContainer2.SuspendLayout();
			ctrlCustomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)reportParamSalesOrderPaymentReportBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)bindingSource2).BeginInit();
			((System.ComponentModel.ISupportInitialize)bindingSource1).BeginInit();
			((System.ComponentModel.ISupportInitialize)reportParamSalesOrderPaymentReportGroupByBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)reportParamSalesOrderPaymentReportColumnsBindingSource).BeginInit();
			splitContainer4.Panel1.SuspendLayout();
			splitContainer4.Panel2.SuspendLayout();
			splitContainer4.SuspendLayout();
			splitContainer5.Panel1.SuspendLayout();
			splitContainer5.Panel2.SuspendLayout();
			splitContainer5.SuspendLayout();
			ctrlCustomPanel2.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			splitContainer3.Panel1.SuspendLayout();
			splitContainer3.Panel2.SuspendLayout();
			splitContainer3.SuspendLayout();
			splitContainer6.Panel1.SuspendLayout();
			splitContainer6.Panel2.SuspendLayout();
			splitContainer6.SuspendLayout();
			ctrlCustomPanel4.SuspendLayout();
			ctrlCustomPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
			SuspendLayout();
			// 
			// ctrlFilterListingSplitPanel
			// 
			ctrlFilterListingSplitPanel.Dock = DockStyle.Fill;
			ctrlFilterListingSplitPanel.FixedPanel = FixedPanel.Panel1;
			ctrlFilterListingSplitPanel.Location = new Point(0, 0);
			ctrlFilterListingSplitPanel.Name = "ctrlFilterListingSplitPanel";
			ctrlFilterListingSplitPanel.Orientation = Orientation.Horizontal;
			ctrlFilterListingSplitPanel.Panel1.Controls.Add(splitContainer2);
			ctrlFilterListingSplitPanel.Panel2.Controls.Add(splitContainer4);
			ctrlFilterListingSplitPanel.Panel2.Padding = new Padding(0, 0, 2, 0);
			ctrlFilterListingSplitPanel.Size = new Size(196, 593);
			ctrlFilterListingSplitPanel.SplitterDistance = 238;
			ctrlFilterListingSplitPanel.SplitterWidth = 6;
			ctrlFilterListingSplitPanel.TabIndex = 1;
			ctrlFilterListingSplitPanel.TabStop = false;
			ctrlFilterListingSplitPanel.SplitterMoved += new SplitterEventHandler(ctrlFilterListingSplitPanel_SplitterMoved);
			// 
			// splitContainer2
			// 
			splitContainer2.Dock = DockStyle.Fill;
			splitContainer2.FixedPanel = FixedPanel.Panel1;
			splitContainer2.IsSplitterFixed = true;
			splitContainer2.Location = new Point(0, 0);
			splitContainer2.Name = "splitContainer2";
			splitContainer2.Orientation = Orientation.Horizontal;
			splitContainer2.Panel1.Controls.Add(label18);
			splitContainer2.Panel1MinSize = 22;
			splitContainer2.Panel2.Controls.Add(ctrlCustomPanel1);
			splitContainer2.Panel2.Padding = new Padding(0, 0, 2, 0);
			splitContainer2.Size = new Size(196, 238);
			splitContainer2.SplitterDistance = 22;
			splitContainer2.SplitterWidth = 1;
			splitContainer2.TabIndex = 4;
			splitContainer2.TabStop = false;
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			label18.ForeColor = Color.FromArgb(121, 124, 186);
			label18.Location = new Point(0, 7);
			label18.Name = "label18";
			label18.Size = new Size(50, 14);
			label18.TabIndex = 26;
			label18.Text = "Display";
			// 
			// ctrlCustomPanel1
			// 
			ctrlCustomPanel1.BackColor = Color.Transparent;
			ctrlCustomPanel1.BackColor2 = Color.White;
			ctrlCustomPanel1.BorderColor = Color.FromArgb(121, 124, 186);
			ctrlCustomPanel1.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel1.Controls.Add(showDatePaid);
			ctrlCustomPanel1.Controls.Add(label13);
			ctrlCustomPanel1.Controls.Add(showInvoicedDate);
			ctrlCustomPanel1.Controls.Add(label10);
			ctrlCustomPanel1.Controls.Add(label8);
			ctrlCustomPanel1.Controls.Add(ctrlReportDescription);
			ctrlCustomPanel1.Controls.Add(label19);
			ctrlCustomPanel1.Controls.Add(ctrlReportTitle);
			ctrlCustomPanel1.Controls.Add(label20);
			ctrlCustomPanel1.Controls.Add(ctrlSortBy3);
			ctrlCustomPanel1.Controls.Add(ctrlSortBy2);
			ctrlCustomPanel1.Controls.Add(ctrlGroupBy);
			ctrlCustomPanel1.Controls.Add(ctrlSortBy1);
			ctrlCustomPanel1.Controls.Add(label22);
			ctrlCustomPanel1.Controls.Add(label23);
			ctrlCustomPanel1.Controls.Add(label24);
			ctrlCustomPanel1.Controls.Add(label28);
			ctrlCustomPanel1.Curvature = 3;
			ctrlCustomPanel1.Dock = DockStyle.Fill;
			ctrlCustomPanel1.Location = new Point(0, 0);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			ctrlCustomPanel1.Size = new Size(194, 215);
			ctrlCustomPanel1.StickyParent = null;
			ctrlCustomPanel1.TabIndex = 1;
			// 
			// showDatePaid
			// 
			showDatePaid.AutoSize = true;
			showDatePaid.Checked = true;
			showDatePaid.CheckState = CheckState.Checked;
			showDatePaid.DataBindings.Add(new Binding("Checked", reportParamSalesOrderPaymentReportBindingSource, "ShowDatePaid", true));
			showDatePaid.FlatStyle = FlatStyle.Flat;
			showDatePaid.ForeColor = Color.Black;
			errorProvider1.SetIconAlignment(showDatePaid, ErrorIconAlignment.MiddleLeft);
			showDatePaid.Location = new Point(174, 191);
			showDatePaid.Name = "showDatePaid";
			showDatePaid.Size = new Size(11, 11);
			showDatePaid.TabIndex = 7;
			showDatePaid.UseVisualStyleBackColor = true;
			// 
			// reportParamSalesOrderPaymentReportBindingSource
			// 
			reportParamSalesOrderPaymentReportBindingSource.DataSource = typeof(ReportSalesOrderPaymentParam);
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.ForeColor = Color.FromArgb(90, 90, 90);
			label13.Location = new Point(77, 190);
			label13.Name = "label13";
			label13.Size = new Size(54, 13);
			label13.TabIndex = 63;
			label13.Text = "Date Paid";
			// 
			// showInvoicedDate
			// 
			showInvoicedDate.AutoSize = true;
			showInvoicedDate.Checked = true;
			showInvoicedDate.CheckState = CheckState.Checked;
			showInvoicedDate.DataBindings.Add(new Binding("Checked", reportParamSalesOrderPaymentReportBindingSource, "ShowInvoicedDate", true));
			showInvoicedDate.FlatStyle = FlatStyle.Flat;
			showInvoicedDate.ForeColor = Color.Black;
			errorProvider1.SetIconAlignment(showInvoicedDate, ErrorIconAlignment.MiddleLeft);
			showInvoicedDate.Location = new Point(174, 168);
			showInvoicedDate.Name = "showInvoicedDate";
			showInvoicedDate.Size = new Size(11, 11);
			showInvoicedDate.TabIndex = 6;
			showInvoicedDate.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.ForeColor = Color.FromArgb(90, 90, 90);
			label10.Location = new Point(77, 167);
			label10.Name = "label10";
			label10.Size = new Size(74, 13);
			label10.TabIndex = 62;
			label10.Text = "Invoiced Date";
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.ForeColor = Color.FromArgb(90, 90, 90);
			label8.Location = new Point(5, 167);
			label8.Name = "label8";
			label8.Size = new Size(37, 13);
			label8.TabIndex = 60;
			label8.Text = "Show ";
			visualTip1.Text = "Customize the report by hiding the columns you don't need.";
			visualTipProvider1.SetVisualTip(label8, visualTip1);
			// 
			// ctrlReportDescription
			// 
			ctrlReportDescription.BorderColor = Color.LightGray;
			ctrlReportDescription.BorderStyle = BorderStyle.FixedSingle;
			ctrlReportDescription.ConvertEnterToTab = true;
			ctrlReportDescription.ConvertEnterToTabForDialogs = false;
			ctrlReportDescription.DataBindings.Add(new Binding("Text", reportParamSalesOrderPaymentReportBindingSource, "ReportDescription", true));
			errorProvider1.SetIconAlignment(ctrlReportDescription, ErrorIconAlignment.MiddleLeft);
			ctrlReportDescription.Location = new Point(80, 31);
			ctrlReportDescription.Name = "ctrlReportDescription";
			ctrlReportDescription.Size = new Size(106, 20);
			ctrlReportDescription.TabIndex = 1;
			// 
			// label19
			// 
			label19.AutoSize = true;
			label19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label19.ForeColor = Color.FromArgb(90, 90, 90);
			label19.Location = new Point(5, 35);
			label19.Name = "label19";
			label19.Size = new Size(60, 13);
			label19.TabIndex = 57;
			label19.Text = "Description";
			visualTip2.Text = "Assign an additional description to this report, or leave it blank.";
			visualTipProvider1.SetVisualTip(label19, visualTip2);
			// 
			// ctrlReportTitle
			// 
			ctrlReportTitle.BorderColor = Color.LightGray;
			ctrlReportTitle.BorderStyle = BorderStyle.FixedSingle;
			ctrlReportTitle.ConvertEnterToTab = true;
			ctrlReportTitle.ConvertEnterToTabForDialogs = false;
			ctrlReportTitle.DataBindings.Add(new Binding("Text", reportParamSalesOrderPaymentReportBindingSource, "ReportTitle", true));
			errorProvider1.SetIconAlignment(ctrlReportTitle, ErrorIconAlignment.MiddleLeft);
			ctrlReportTitle.Location = new Point(80, 8);
			ctrlReportTitle.Name = "ctrlReportTitle";
			ctrlReportTitle.Size = new Size(106, 20);
			ctrlReportTitle.TabIndex = 0;
			// 
			// label20
			// 
			label20.AutoSize = true;
			label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label20.ForeColor = Color.FromArgb(90, 90, 90);
			label20.Location = new Point(5, 12);
			label20.Name = "label20";
			label20.Size = new Size(62, 13);
			label20.TabIndex = 55;
			label20.Text = "Report Title";
			visualTip3.Text = "Assign a title to this report, or leave it blank to use the default title.";
			visualTipProvider1.SetVisualTip(label20, visualTip3);
			// 
			// ctrlSortBy3
			// 
			ctrlSortBy3.BorderColor = Color.LightGray;
			ctrlSortBy3.ConvertEnterToTabForDialogs = false;
			ctrlSortBy3.DataBindings.Add(new Binding("SelectedValue", reportParamSalesOrderPaymentReportBindingSource, "SortBy3", true));
			ctrlSortBy3.DataSource = bindingSource2;
			ctrlSortBy3.UseCustomNullDisplay = false;
			ctrlSortBy3.DisplayMember = "DisplayText";
			ctrlSortBy3.DropDownStyle = ComboBoxStyle.DropDownList;
			ctrlSortBy3.FlatStyle = FlatStyle.Flat;
			ctrlSortBy3.FormattingEnabled = true;
			errorProvider1.SetIconAlignment(ctrlSortBy3, ErrorIconAlignment.MiddleLeft);
			ctrlSortBy3.ItemType = null;
			ctrlSortBy3.ItemTypeUniqueList = true;
			ctrlSortBy3.Location = new Point(80, 134);
			ctrlSortBy3.Name = "ctrlSortBy3";
			ctrlSortBy3.Nullable = true;
			ctrlSortBy3.SelectedNullableIntValue = null;
			ctrlSortBy3.Size = new Size(106, 21);
			ctrlSortBy3.TabIndex = 5;
			ctrlSortBy3.ValueMember = "Value";
			// 
			// bindingSource2
			// 
			bindingSource2.DataSource = typeof(Renrenex.Rapid.Base.ReportParamColumn);
			// 
			// ctrlSortBy2
			// 
			ctrlSortBy2.BorderColor = Color.LightGray;
			ctrlSortBy2.ConvertEnterToTabForDialogs = false;
			ctrlSortBy2.DataBindings.Add(new Binding("SelectedValue", reportParamSalesOrderPaymentReportBindingSource, "SortBy2", true));
			ctrlSortBy2.DataSource = bindingSource1;
			ctrlSortBy2.UseCustomNullDisplay = false;
			ctrlSortBy2.DisplayMember = "DisplayText";
			ctrlSortBy2.DropDownStyle = ComboBoxStyle.DropDownList;
			ctrlSortBy2.FlatStyle = FlatStyle.Flat;
			ctrlSortBy2.FormattingEnabled = true;
			errorProvider1.SetIconAlignment(ctrlSortBy2, ErrorIconAlignment.MiddleLeft);
			ctrlSortBy2.ItemType = null;
			ctrlSortBy2.ItemTypeUniqueList = true;
			ctrlSortBy2.Location = new Point(80, 110);
			ctrlSortBy2.Name = "ctrlSortBy2";
			ctrlSortBy2.Nullable = true;
			ctrlSortBy2.SelectedNullableIntValue = null;
			ctrlSortBy2.Size = new Size(106, 21);
			ctrlSortBy2.TabIndex = 4;
			ctrlSortBy2.ValueMember = "Value";
			// 
			// bindingSource1
			// 
			bindingSource1.DataSource = typeof(Renrenex.Rapid.Base.ReportParamColumn);
			// 
			// ctrlGroupBy
			// 
			ctrlGroupBy.BorderColor = Color.LightGray;
			ctrlGroupBy.ConvertEnterToTabForDialogs = false;
			ctrlGroupBy.DataBindings.Add(new Binding("SelectedValue", reportParamSalesOrderPaymentReportBindingSource, "GroupBy", true));
			ctrlGroupBy.DataSource = reportParamSalesOrderPaymentReportGroupByBindingSource;
			ctrlGroupBy.UseCustomNullDisplay = false;
			ctrlGroupBy.DisplayMember = "DisplayText";
			ctrlGroupBy.DropDownStyle = ComboBoxStyle.DropDownList;
			ctrlGroupBy.FlatStyle = FlatStyle.Flat;
			ctrlGroupBy.FormattingEnabled = true;
			errorProvider1.SetIconAlignment(ctrlGroupBy, ErrorIconAlignment.MiddleLeft);
			ctrlGroupBy.ItemType = null;
			ctrlGroupBy.ItemTypeUniqueList = true;
			ctrlGroupBy.Location = new Point(80, 57);
			ctrlGroupBy.Name = "ctrlGroupBy";
			ctrlGroupBy.Nullable = true;
			ctrlGroupBy.SelectedNullableIntValue = null;
			ctrlGroupBy.Size = new Size(106, 21);
			ctrlGroupBy.TabIndex = 2;
			ctrlGroupBy.ValueMember = "Value";
			// 
			// reportParamSalesOrderPaymentReportGroupByBindingSource
			// 
			reportParamSalesOrderPaymentReportGroupByBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
			// 
			// ctrlSortBy1
			// 
			ctrlSortBy1.BorderColor = Color.LightGray;
			ctrlSortBy1.ConvertEnterToTabForDialogs = false;
			ctrlSortBy1.DataBindings.Add(new Binding("SelectedValue", reportParamSalesOrderPaymentReportBindingSource, "SortBy1", true));
			ctrlSortBy1.DataSource = reportParamSalesOrderPaymentReportColumnsBindingSource;
			ctrlSortBy1.UseCustomNullDisplay = false;
			ctrlSortBy1.DisplayMember = "DisplayText";
			ctrlSortBy1.DropDownStyle = ComboBoxStyle.DropDownList;
			ctrlSortBy1.FlatStyle = FlatStyle.Flat;
			ctrlSortBy1.FormattingEnabled = true;
			errorProvider1.SetIconAlignment(ctrlSortBy1, ErrorIconAlignment.MiddleLeft);
			ctrlSortBy1.ItemType = null;
			ctrlSortBy1.ItemTypeUniqueList = true;
			ctrlSortBy1.Location = new Point(80, 86);
			ctrlSortBy1.Name = "ctrlSortBy1";
			ctrlSortBy1.Nullable = true;
			ctrlSortBy1.SelectedNullableIntValue = null;
			ctrlSortBy1.Size = new Size(106, 21);
			ctrlSortBy1.TabIndex = 3;
			ctrlSortBy1.ValueMember = "Value";
			// 
			// reportParamSalesOrderPaymentReportColumnsBindingSource
			// 
			reportParamSalesOrderPaymentReportColumnsBindingSource.DataSource = typeof(Renrenex.Rapid.Base.ReportParamColumn);
			// 
			// label22
			// 
			label22.AutoSize = true;
			label22.ForeColor = Color.FromArgb(90, 90, 90);
			label22.Location = new Point(5, 138);
			label22.Name = "label22";
			label22.Size = new Size(69, 13);
			label22.TabIndex = 48;
			label22.Text = "Then Sort By";
			visualTip4.Text = "Select the third column by which to sort when the first two sorting columns are the same.";
			visualTipProvider1.SetVisualTip(label22, visualTip4);
			// 
			// label23
			// 
			label23.AutoSize = true;
			label23.ForeColor = Color.FromArgb(90, 90, 90);
			label23.Location = new Point(5, 114);
			label23.Name = "label23";
			label23.Size = new Size(69, 13);
			label23.TabIndex = 47;
			label23.Text = "Then Sort By";
			visualTip5.Text = "Select the secondary column by which to sort in case of ties in the primary sorting column.";
			visualTipProvider1.SetVisualTip(label23, visualTip5);
			// 
			// label24
			// 
			label24.AutoSize = true;
			label24.ForeColor = Color.FromArgb(90, 90, 90);
			label24.Location = new Point(5, 90);
			label24.Name = "label24";
			label24.Size = new Size(63, 13);
			label24.TabIndex = 46;
			label24.Text = "First Sort By";
			visualTip6.Text = "Select the main column by which to sort.";
			visualTipProvider1.SetVisualTip(label24, visualTip6);
			// 
			// label28
			// 
			label28.AutoSize = true;
			label28.ForeColor = Color.FromArgb(90, 90, 90);
			label28.Location = new Point(5, 61);
			label28.Name = "label28";
			label28.Size = new Size(51, 13);
			label28.TabIndex = 25;
			label28.Text = "Group By";
			visualTip7.Text = "Select the method by which to group lines of this report.";
			visualTipProvider1.SetVisualTip(label28, visualTip7);
			// 
			// splitContainer4
			// 
			splitContainer4.Dock = DockStyle.Fill;
			splitContainer4.FixedPanel = FixedPanel.Panel1;
			splitContainer4.IsSplitterFixed = true;
			splitContainer4.Location = new Point(0, 0);
			splitContainer4.Name = "splitContainer4";
			splitContainer4.Orientation = Orientation.Horizontal;
			splitContainer4.Panel1.Controls.Add(splitContainer5);
			splitContainer4.Panel2.Controls.Add(splitContainer1);
			splitContainer4.Size = new Size(194, 349);
			splitContainer4.SplitterDistance = 170;
			splitContainer4.SplitterWidth = 6;
			splitContainer4.TabIndex = 0;
			splitContainer4.TabStop = false;
			// 
			// splitContainer5
			// 
			splitContainer5.Dock = DockStyle.Fill;
			splitContainer5.FixedPanel = FixedPanel.Panel1;
			splitContainer5.IsSplitterFixed = true;
			splitContainer5.Location = new Point(0, 0);
			splitContainer5.Name = "splitContainer5";
			splitContainer5.Orientation = Orientation.Horizontal;
			splitContainer5.Panel1.Controls.Add(label7);
			splitContainer5.Panel1MinSize = 22;
			splitContainer5.Panel2.Controls.Add(ctrlCustomPanel2);
			splitContainer5.Panel2.Padding = new Padding(0, 0, 2, 0);
			splitContainer5.Size = new Size(194, 170);
			splitContainer5.SplitterDistance = 22;
			splitContainer5.SplitterWidth = 1;
			splitContainer5.TabIndex = 1;
			splitContainer5.TabStop = false;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			label7.ForeColor = Color.FromArgb(121, 124, 186);
			label7.Location = new Point(0, 7);
			label7.Name = "label7";
			label7.Size = new Size(56, 14);
			label7.TabIndex = 26;
			label7.Text = "Filter By";
			// 
			// ctrlCustomPanel2
			// 
			ctrlCustomPanel2.BackColor = Color.Transparent;
			ctrlCustomPanel2.BackColor2 = Color.White;
			ctrlCustomPanel2.BorderColor = Color.FromArgb(121, 124, 186);
			ctrlCustomPanel2.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel2.Controls.Add(ctrlOrderStatus);
			ctrlCustomPanel2.Controls.Add(label6);
			ctrlCustomPanel2.Controls.Add(ctrlDate1);
			ctrlCustomPanel2.Controls.Add(ctrlDate2);
			ctrlCustomPanel2.Controls.Add(label3);
			ctrlCustomPanel2.Controls.Add(label4);
			ctrlCustomPanel2.Controls.Add(label5);
			ctrlCustomPanel2.Controls.Add(ctrlCustomer);
			ctrlCustomPanel2.Controls.Add(label12);
			ctrlCustomPanel2.Curvature = 3;
			ctrlCustomPanel2.Dock = DockStyle.Fill;
			ctrlCustomPanel2.Location = new Point(0, 0);
			ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			ctrlCustomPanel2.Size = new Size(192, 147);
			ctrlCustomPanel2.StickyParent = null;
			ctrlCustomPanel2.TabIndex = 1;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.ForeColor = Color.FromArgb(90, 90, 90);
			label6.Location = new Point(3, 119);
			label6.Name = "label6";
			label6.Size = new Size(66, 13);
			label6.TabIndex = 60;
			label6.Text = "Order Status";
			visualTip8.Text = "Only include orders with some certain statuses, e.g. all orders that have been Fully Shipped, Invoiced, Paid, Returned, or Restocked";
			visualTipProvider1.SetVisualTip(label6, visualTip8);
			// 
			// ctrlDate1
			// 
			ctrlDate1.BorderColor = Color.LightGray;
			ctrlDate1.DataBindings.Add(new Binding("Text", reportParamSalesOrderPaymentReportBindingSource, "FilterByInvoiceDateTo", true));
			ctrlDate1.EditingControlDataGridView = null;
			ctrlDate1.EditingControlFormattedValue = null;
			ctrlDate1.EditingControlRowIndex = 0;
			ctrlDate1.EditingControlValueChanged = false;
			ctrlDate1.HorizontalOffset = -1;
			errorProvider1.SetIconAlignment(ctrlDate1, ErrorIconAlignment.MiddleLeft);
			ctrlDate1.Location = new Point(80, 82);
			ctrlDate1.Margin = new Padding(1);
			ctrlDate1.Name = "ctrlDate1";
			ctrlDate1.Padding = new Padding(1);
			ctrlDate1.ShowDropdownOnEntry = false;
			ctrlDate1.Size = new Size(106, 21);
			ctrlDate1.TabIndex = 2;
			ctrlDate1.Value = null;
			ctrlDate1.VerticalOffset = 0;
			// 
			// ctrlDate2
			// 
			ctrlDate2.BorderColor = Color.LightGray;
			ctrlDate2.DataBindings.Add(new Binding("Text", reportParamSalesOrderPaymentReportBindingSource, "FilterByInvoiceDateFrom", true));
			ctrlDate2.EditingControlDataGridView = null;
			ctrlDate2.EditingControlFormattedValue = null;
			ctrlDate2.EditingControlRowIndex = 0;
			ctrlDate2.EditingControlValueChanged = false;
			ctrlDate2.HorizontalOffset = -1;
			errorProvider1.SetIconAlignment(ctrlDate2, ErrorIconAlignment.MiddleLeft);
			ctrlDate2.Location = new Point(80, 58);
			ctrlDate2.Margin = new Padding(1);
			ctrlDate2.Name = "ctrlDate2";
			ctrlDate2.Padding = new Padding(1);
			ctrlDate2.ShowDropdownOnEntry = false;
			ctrlDate2.Size = new Size(106, 21);
			ctrlDate2.TabIndex = 1;
			ctrlDate2.Value = null;
			ctrlDate2.VerticalOffset = 0;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label3.ForeColor = Color.FromArgb(90, 90, 90);
			label3.Location = new Point(19, 85);
			label3.Name = "label3";
			label3.Size = new Size(20, 13);
			label3.TabIndex = 57;
			label3.Text = "To";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label4.ForeColor = Color.FromArgb(90, 90, 90);
			label4.Location = new Point(19, 61);
			label4.Name = "label4";
			label4.Size = new Size(30, 13);
			label4.TabIndex = 56;
			label4.Text = "From";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label5.ForeColor = Color.FromArgb(90, 90, 90);
			label5.Location = new Point(5, 42);
			label5.Name = "label5";
			label5.Size = new Size(74, 13);
			label5.TabIndex = 55;
			label5.Text = "Invoiced Date";
			visualTip9.Text = "Only include orders invoiced within a given date range, e.g. orders invoiced last month.";
			visualTipProvider1.SetVisualTip(label5, visualTip9);
			// 
			// ctrlCustomer
			// 
			ctrlCustomer.BorderColor = Color.LightGray;
			ctrlCustomer.DataBindings.Add(new Binding("Value", reportParamSalesOrderPaymentReportBindingSource, "FilterByCustomerId", true));
			ctrlCustomer.EditingControlDataGridView = null;
			ctrlCustomer.EditingControlFormattedValue = null;
			ctrlCustomer.EditingControlRowIndex = 0;
			ctrlCustomer.EditingControlValueChanged = false;
			ctrlCustomer.HorizontalOffset = -1;
			errorProvider1.SetIconAlignment(ctrlCustomer, ErrorIconAlignment.MiddleLeft);
			ctrlCustomer.Location = new Point(80, 9);
			ctrlCustomer.Margin = new Padding(1);
			ctrlCustomer.Name = "ctrlCustomer";
			ctrlCustomer.NullValue = 0;
			ctrlCustomer.Padding = new Padding(1);
			ctrlCustomer.ShowDropdownOnEntry = false;
			ctrlCustomer.Size = new Size(106, 21);
			ctrlCustomer.TabIndex = 0;
			ctrlCustomer.Value = null;
			ctrlCustomer.VerticalOffset = 0;
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.ForeColor = Color.FromArgb(90, 90, 90);
			label12.Location = new Point(5, 13);
			label12.Name = "label12";
			label12.Size = new Size(51, 13);
			label12.TabIndex = 48;
			label12.Text = "Customer";
			visualTip10.Text = "Show only orders from a particular customer, e.g. to see which orders a customer hasn't yet paid you for.";
			visualTipProvider1.SetVisualTip(label12, visualTip10);
			// 
			// splitContainer1
			// 
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel1;
			splitContainer1.IsSplitterFixed = true;
			splitContainer1.Location = new Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = Orientation.Horizontal;
			splitContainer1.Panel1Collapsed = true;
			splitContainer1.Panel2.Controls.Add(splitContainer3);
			splitContainer1.Size = new Size(194, 173);
			splitContainer1.SplitterDistance = 25;
			splitContainer1.TabIndex = 1;
			splitContainer1.TabStop = false;
			// 
			// splitContainer3
			// 
			splitContainer3.Dock = DockStyle.Fill;
			splitContainer3.FixedPanel = FixedPanel.Panel1;
			splitContainer3.IsSplitterFixed = true;
			splitContainer3.Location = new Point(0, 0);
			splitContainer3.Name = "splitContainer3";
			splitContainer3.Orientation = Orientation.Horizontal;
			splitContainer3.Panel1.Controls.Add(splitContainer6);
			splitContainer3.Panel2.Controls.Add(bttnGenerateReport);
			splitContainer3.Size = new Size(194, 173);
			splitContainer3.SplitterDistance = 58;
			splitContainer3.TabIndex = 0;
			splitContainer3.TabStop = false;
			// 
			// splitContainer6
			// 
			splitContainer6.Dock = DockStyle.Fill;
			splitContainer6.FixedPanel = FixedPanel.Panel1;
			splitContainer6.IsSplitterFixed = true;
			splitContainer6.Location = new Point(0, 0);
			splitContainer6.Name = "splitContainer6";
			splitContainer6.Orientation = Orientation.Horizontal;
			splitContainer6.Panel1.Controls.Add(label9);
			splitContainer6.Panel1MinSize = 22;
			splitContainer6.Panel2.Controls.Add(ctrlCustomPanel4);
			splitContainer6.Panel2.Padding = new Padding(0, 0, 2, 0);
			splitContainer6.Size = new Size(194, 58);
			splitContainer6.SplitterDistance = 22;
			splitContainer6.SplitterWidth = 1;
			splitContainer6.TabIndex = 3;
			splitContainer6.TabStop = false;
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			label9.ForeColor = Color.FromArgb(121, 124, 186);
			label9.Location = new Point(0, 7);
			label9.Name = "label9";
			label9.Size = new Size(55, 14);
			label9.TabIndex = 26;
			label9.Text = "Options";
			// 
			// ctrlCustomPanel4
			// 
			ctrlCustomPanel4.BackColor = Color.Transparent;
			ctrlCustomPanel4.BackColor2 = Color.White;
			ctrlCustomPanel4.BorderColor = Color.FromArgb(121, 124, 186);
			ctrlCustomPanel4.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel4.Controls.Add(ctrlStyledCheckBox1);
			ctrlCustomPanel4.Controls.Add(label11);
			ctrlCustomPanel4.Curvature = 3;
			ctrlCustomPanel4.Dock = DockStyle.Fill;
			ctrlCustomPanel4.Location = new Point(0, 0);
			ctrlCustomPanel4.Name = "ctrlCustomPanel4";
			ctrlCustomPanel4.Size = new Size(192, 35);
			ctrlCustomPanel4.StickyParent = null;
			ctrlCustomPanel4.TabIndex = 1;
			// 
			// ctrlStyledCheckBox1
			// 
			ctrlStyledCheckBox1.AutoSize = true;
			ctrlStyledCheckBox1.Checked = true;
			ctrlStyledCheckBox1.CheckState = CheckState.Checked;
			ctrlStyledCheckBox1.DataBindings.Add(new Binding("Checked", reportParamSalesOrderPaymentReportBindingSource, "ShowOnlyOverdue", true));
			ctrlStyledCheckBox1.FlatStyle = FlatStyle.Flat;
			ctrlStyledCheckBox1.ForeColor = Color.Black;
			errorProvider1.SetIconAlignment(ctrlStyledCheckBox1, ErrorIconAlignment.MiddleLeft);
			ctrlStyledCheckBox1.Location = new Point(174, 13);
			ctrlStyledCheckBox1.Name = "ctrlStyledCheckBox1";
			ctrlStyledCheckBox1.Size = new Size(11, 11);
			ctrlStyledCheckBox1.TabIndex = 0;
			ctrlStyledCheckBox1.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			label11.AutoSize = true;
			label11.ForeColor = Color.FromArgb(90, 90, 90);
			label11.Location = new Point(2, 11);
			label11.Name = "label11";
			label11.Size = new Size(102, 13);
			label11.TabIndex = 25;
			label11.Text = "Show Only Overdue";
			visualTip11.Text = "Only show unpaid orders that are past the payment due date.";
			visualTipProvider1.SetVisualTip(label11, visualTip11);
			// 
			// bttnGenerateReport
			// 
			bttnGenerateReport.BackColor = Color.White;
			bttnGenerateReport.ForeColor = Color.FromArgb(64, 64, 64);
			bttnGenerateReport.Location = new Point(96, 3);
			bttnGenerateReport.Name = "bttnGenerateReport";
			bttnGenerateReport.Size = new Size(96, 23);
			bttnGenerateReport.TabIndex = 0;
			bttnGenerateReport.Text = "&Generate Report";
			bttnGenerateReport.UseVisualStyleBackColor = true;
			visualTip12.Text = "Create the report based on the settings specified above.";
			visualTipProvider1.SetVisualTip(bttnGenerateReport, visualTip12);
			bttnGenerateReport.Click += new System.EventHandler(bttnGenerateReport_Click);
			// 
			// visualTipProvider1
			// 
			visualTipProvider1.InitialDelay = 800;
			visualTipProvider1.Opacity = 0.9;
			visualTipOfficeRenderer1.BackColor = Color.FromArgb(244, 240, 255);
			visualTipOfficeRenderer1.BackColorGradient = Color.FromArgb(218, 210, 238);
			visualTipOfficeRenderer1.BorderColor = Color.FromArgb(120, 109, 179);
			visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			visualTipProvider1.ReshowDelay = 800;
			visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.ForeColor = Color.FromArgb(90, 90, 90);
			label2.Location = new Point(2, 11);
			label2.Name = "label2";
			label2.Size = new Size(81, 13);
			label2.TabIndex = 25;
			label2.Text = "Pricing Scheme";
			visualTip13.Text = "Set the pricing scheme under which to show our prices for products.";
			visualTipProvider1.SetVisualTip(label2, visualTip13);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			label1.ForeColor = Color.FromArgb(121, 124, 186);
			label1.Location = new Point(0, 7);
			label1.Name = "label1";
			label1.Size = new Size(55, 14);
			label1.TabIndex = 26;
			label1.Text = "Options";
			// 
			// ctrlCustomPanel3
			// 
			ctrlCustomPanel3.BackColor = Color.Transparent;
			ctrlCustomPanel3.BackColor2 = Color.White;
			ctrlCustomPanel3.BorderColor = Color.FromArgb(121, 124, 186);
			ctrlCustomPanel3.BorderStyle = BorderStyle.FixedSingle;
			ctrlCustomPanel3.Controls.Add(ctrlPricingScheme);
			ctrlCustomPanel3.Controls.Add(label2);
			ctrlCustomPanel3.Curvature = 3;
			ctrlCustomPanel3.Dock = DockStyle.Fill;
			ctrlCustomPanel3.Location = new Point(0, 0);
			ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			ctrlCustomPanel3.Size = new Size(192, 37);
			ctrlCustomPanel3.StickyParent = null;
			ctrlCustomPanel3.TabIndex = 1;
			// 
			// ctrlPricingScheme
			// 
			ctrlPricingScheme.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			ctrlPricingScheme.AutoCompleteSource = AutoCompleteSource.ListItems;
			ctrlPricingScheme.BorderColor = Color.LightGray;
			ctrlPricingScheme.ConvertEnterToTabForDialogs = false;
			ctrlPricingScheme.DisplayAllForNull = false;
			ctrlPricingScheme.DropDownStyle = ComboBoxStyle.DropDownList;
			ctrlPricingScheme.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PricingScheme;
			ctrlPricingScheme.FlatStyle = FlatStyle.Flat;
			ctrlPricingScheme.FormattingEnabled = true;
			ctrlPricingScheme.HasAddNew = false;
			ctrlPricingScheme.Location = new Point(80, 8);
			ctrlPricingScheme.Name = "ctrlPricingScheme";
			ctrlPricingScheme.Nullable = true;
			ctrlPricingScheme.Size = new Size(106, 21);
			ctrlPricingScheme.TabIndex = 42;
			// 
			// errorProvider1
			// 
			errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			errorProvider1.ContainerControl = this;
			errorProvider1.DataSource = reportParamSalesOrderPaymentReportBindingSource;
			// 
			// ctrlOrderStatus
			// 
			ctrlOrderStatus.BorderColor = Color.LightGray;
			ctrlOrderStatus.HasAll = true;
			ctrlOrderStatus.HorizontalOffset = -1;
			ctrlOrderStatus.Labels = ((System.Collections.Generic.List<string>)(resources.GetObject("ctrlOrderStatus.Labels")));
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
			ctrlOrderStatus.EnumDisplayed = new Renrenex.Rapid.Base.EnumDisplay[] {
				enumDisplay1,
				enumDisplay2,
				enumDisplay3,
				enumDisplay4,
				enumDisplay5,
				enumDisplay6,
				enumDisplay7};
			ctrlOrderStatus.Location = new Point(80, 114);
			ctrlOrderStatus.Margin = new Padding(1);
			ctrlOrderStatus.Name = "ctrlOrderStatus";
			ctrlOrderStatus.Padding = new Padding(1);
			ctrlOrderStatus.SelectedValues = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlOrderStatus.SelectedValues")));
			ctrlOrderStatus.ShowDropdownOnEntry = true;
			ctrlOrderStatus.Size = new Size(105, 23);
			ctrlOrderStatus.TabIndex = 61;
			ctrlOrderStatus.Value = null;
			ctrlOrderStatus.Values = ((System.Collections.Generic.Dictionary<string, bool>)(resources.GetObject("ctrlOrderStatus.Values")));
			ctrlOrderStatus.VerticalOffset = 0;
			// 
			// CtrlReportSidebarSalesOrderPaymentReport
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.Transparent;
			Controls.Add(ctrlFilterListingSplitPanel);
			Name = "CtrlReportSidebarSalesOrderPaymentReport";
			Size = new Size(196, 593);
			ctrlFilterListingSplitPanel.Panel1.ResumeLayout(false);
			ctrlFilterListingSplitPanel.Panel2.ResumeLayout(false);
			ctrlFilterListingSplitPanel.ResumeLayout(false);
			splitContainer2.Panel1.ResumeLayout(false);
			splitContainer2.Panel1.PerformLayout();
			splitContainer2.Panel2.ResumeLayout(false);
			splitContainer2.ResumeLayout(false);
			ctrlCustomPanel1.ResumeLayout(false);
			ctrlCustomPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)reportParamSalesOrderPaymentReportBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)bindingSource2).EndInit();
			((System.ComponentModel.ISupportInitialize)bindingSource1).EndInit();
			((System.ComponentModel.ISupportInitialize)reportParamSalesOrderPaymentReportGroupByBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)reportParamSalesOrderPaymentReportColumnsBindingSource).EndInit();
			splitContainer4.Panel1.ResumeLayout(false);
			splitContainer4.Panel2.ResumeLayout(false);
			splitContainer4.ResumeLayout(false);
			splitContainer5.Panel1.ResumeLayout(false);
			splitContainer5.Panel1.PerformLayout();
			splitContainer5.Panel2.ResumeLayout(false);
			splitContainer5.ResumeLayout(false);
			ctrlCustomPanel2.ResumeLayout(false);
			ctrlCustomPanel2.PerformLayout();
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			splitContainer3.Panel1.ResumeLayout(false);
			splitContainer3.Panel2.ResumeLayout(false);
			splitContainer3.ResumeLayout(false);
			splitContainer6.Panel1.ResumeLayout(false);
			splitContainer6.Panel1.PerformLayout();
			splitContainer6.Panel2.ResumeLayout(false);
			splitContainer6.ResumeLayout(false);
			ctrlCustomPanel4.ResumeLayout(false);
			ctrlCustomPanel4.PerformLayout();
			ctrlCustomPanel3.ResumeLayout(false);
			ctrlCustomPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
			ResumeLayout(false);
		}
	}
}
