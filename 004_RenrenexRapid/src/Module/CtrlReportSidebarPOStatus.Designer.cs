namespace Renrenex.Rapid.Module {
	partial class CtrlReportSidebarPOStatus {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay1 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay2 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay3 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay4 = new Renrenex.Rapid.Base.EnumDisplay();
			Renrenex.Rapid.Base.EnumDisplay enumDisplay5 = new Renrenex.Rapid.Base.EnumDisplay();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlReportSidebarPOStatus));
			Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label18 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.showReturned = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			this.reportParamBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.showRemaining = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.showReceived = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.showOrdered = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.showVendor = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.showOrderDate = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			this.showOrderStatus = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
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
			this.ctrlOrderStatus = new Renrenex.Rapid.Base.CtrlPOStatus();
			this.label15 = new System.Windows.Forms.Label();
			this.ctrlVendor = new Renrenex.Rapid.Base.CtrlDropdownHostVendor();
			this.label2 = new System.Windows.Forms.Label();
			this.ctrlProducts = new Renrenex.Rapid.Base.CtrlMultiItemChooser();
			this.label3 = new System.Windows.Forms.Label();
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
			((System.ComponentModel.ISupportInitialize)(this.reportParamBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportParamGroupByBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reportParamColumnsBindingSource)).BeginInit();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			this.ctrlCustomPanel2.SuspendLayout();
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
			this.ctrlFilterListingSplitPanel.SplitterDistance = 352;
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
			this.splitContainer2.Size = new System.Drawing.Size(196, 352);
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
			this.ctrlCustomPanel1.Controls.Add(this.showReturned);
			this.ctrlCustomPanel1.Controls.Add(this.label1);
			this.ctrlCustomPanel1.Controls.Add(this.showRemaining);
			this.ctrlCustomPanel1.Controls.Add(this.label13);
			this.ctrlCustomPanel1.Controls.Add(this.showReceived);
			this.ctrlCustomPanel1.Controls.Add(this.label14);
			this.ctrlCustomPanel1.Controls.Add(this.showOrdered);
			this.ctrlCustomPanel1.Controls.Add(this.label12);
			this.ctrlCustomPanel1.Controls.Add(this.showVendor);
			this.ctrlCustomPanel1.Controls.Add(this.label11);
			this.ctrlCustomPanel1.Controls.Add(this.showOrderDate);
			this.ctrlCustomPanel1.Controls.Add(this.showOrderStatus);
			this.ctrlCustomPanel1.Controls.Add(this.label9);
			this.ctrlCustomPanel1.Controls.Add(this.label4);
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
			this.ctrlCustomPanel1.Size = new System.Drawing.Size(194, 329);
			this.ctrlCustomPanel1.StickyParent = null;
			this.ctrlCustomPanel1.TabIndex = 1;
			// 
			// showReturned
			// 
			this.showReturned.AutoSize = true;
			this.showReturned.Checked = true;
			this.showReturned.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showReturned.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowQtyReturned", true));
			this.showReturned.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.showReturned.ForeColor = System.Drawing.Color.Black;
			this.errorProvider1.SetIconAlignment(this.showReturned, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.showReturned.Location = new System.Drawing.Point(171, 307);
			this.showReturned.Name = "showReturned";
			this.showReturned.Size = new System.Drawing.Size(11, 11);
			this.showReturned.TabIndex = 12;
			this.showReturned.UseVisualStyleBackColor = true;
			// 
			// reportParamBindingSource
			// 
			this.reportParamBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ReportPOStatusParam);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label1.Location = new System.Drawing.Point(77, 306);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 73;
			this.label1.Text = "Returned Qty";
			// 
			// showRemaining
			// 
			this.showRemaining.AutoSize = true;
			this.showRemaining.Checked = true;
			this.showRemaining.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showRemaining.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowQtyRemaining", true));
			this.showRemaining.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.showRemaining.ForeColor = System.Drawing.Color.Black;
			this.errorProvider1.SetIconAlignment(this.showRemaining, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.showRemaining.Location = new System.Drawing.Point(171, 284);
			this.showRemaining.Name = "showRemaining";
			this.showRemaining.Size = new System.Drawing.Size(11, 11);
			this.showRemaining.TabIndex = 11;
			this.showRemaining.UseVisualStyleBackColor = true;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label13.Location = new System.Drawing.Point(77, 283);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(76, 13);
			this.label13.TabIndex = 71;
			this.label13.Text = "Remaining Qty";
			// 
			// showReceived
			// 
			this.showReceived.AutoSize = true;
			this.showReceived.Checked = true;
			this.showReceived.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showReceived.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowQtyReceived", true));
			this.showReceived.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.showReceived.ForeColor = System.Drawing.Color.Black;
			this.errorProvider1.SetIconAlignment(this.showReceived, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.showReceived.Location = new System.Drawing.Point(171, 261);
			this.showReceived.Name = "showReceived";
			this.showReceived.Size = new System.Drawing.Size(11, 11);
			this.showReceived.TabIndex = 10;
			this.showReceived.UseVisualStyleBackColor = true;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label14.Location = new System.Drawing.Point(77, 260);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 13);
			this.label14.TabIndex = 70;
			this.label14.Text = "Received Qty";
			// 
			// showOrdered
			// 
			this.showOrdered.AutoSize = true;
			this.showOrdered.Checked = true;
			this.showOrdered.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showOrdered.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowQtyOrdered", true));
			this.showOrdered.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.showOrdered.ForeColor = System.Drawing.Color.Black;
			this.errorProvider1.SetIconAlignment(this.showOrdered, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.showOrdered.Location = new System.Drawing.Point(171, 238);
			this.showOrdered.Name = "showOrdered";
			this.showOrdered.Size = new System.Drawing.Size(11, 11);
			this.showOrdered.TabIndex = 9;
			this.showOrdered.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label12.Location = new System.Drawing.Point(77, 237);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(64, 13);
			this.label12.TabIndex = 67;
			this.label12.Text = "Ordered Qty";
			// 
			// showVendor
			// 
			this.showVendor.AutoSize = true;
			this.showVendor.Checked = true;
			this.showVendor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showVendor.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowVendorName", true));
			this.showVendor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.showVendor.ForeColor = System.Drawing.Color.Black;
			this.errorProvider1.SetIconAlignment(this.showVendor, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.showVendor.Location = new System.Drawing.Point(171, 215);
			this.showVendor.Name = "showVendor";
			this.showVendor.Size = new System.Drawing.Size(11, 11);
			this.showVendor.TabIndex = 8;
			this.showVendor.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label11.Location = new System.Drawing.Point(77, 214);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(41, 13);
			this.label11.TabIndex = 66;
			this.label11.Text = "Vendor";
			// 
			// showOrderDate
			// 
			this.showOrderDate.AutoSize = true;
			this.showOrderDate.Checked = true;
			this.showOrderDate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showOrderDate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "ShowOrderDate", true));
			this.showOrderDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.showOrderDate.ForeColor = System.Drawing.Color.Black;
			this.errorProvider1.SetIconAlignment(this.showOrderDate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.showOrderDate.Location = new System.Drawing.Point(171, 192);
			this.showOrderDate.Name = "showOrderDate";
			this.showOrderDate.Size = new System.Drawing.Size(11, 11);
			this.showOrderDate.TabIndex = 7;
			this.showOrderDate.UseVisualStyleBackColor = true;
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
			this.showOrderStatus.Location = new System.Drawing.Point(171, 169);
			this.showOrderStatus.Name = "showOrderStatus";
			this.showOrderStatus.Size = new System.Drawing.Size(11, 11);
			this.showOrderStatus.TabIndex = 6;
			this.showOrderStatus.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label9.Location = new System.Drawing.Point(77, 191);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 13);
			this.label9.TabIndex = 65;
			this.label9.Text = "Order Date";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label4.Location = new System.Drawing.Point(77, 168);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 13);
			this.label4.TabIndex = 64;
			this.label4.Text = "Order Status";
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
			visualTip1.Text = "Customize the report by hiding the columns you don't need.";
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
			this.ctrlSortBy3.CustomNullDisplay = "All";
			this.ctrlSortBy3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy3", true));
			this.ctrlSortBy3.DataSource = this.bindingSource2;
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
			this.ctrlSortBy2.CustomNullDisplay = "All";
			this.ctrlSortBy2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy2", true));
			this.ctrlSortBy2.DataSource = this.bindingSource1;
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
			this.ctrlGroupBy.CustomNullDisplay = "All";
			this.ctrlGroupBy.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "GroupBy", true));
			this.ctrlGroupBy.DataSource = this.reportParamGroupByBindingSource;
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
			this.ctrlSortBy1.CustomNullDisplay = "All";
			this.ctrlSortBy1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy1", true));
			this.ctrlSortBy1.DataSource = this.reportParamColumnsBindingSource;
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
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.bttnGenerateReport);
			this.splitContainer4.Size = new System.Drawing.Size(194, 235);
			this.splitContainer4.SplitterDistance = 115;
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
			this.splitContainer5.Size = new System.Drawing.Size(194, 115);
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
			this.ctrlCustomPanel2.Controls.Add(this.label15);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlVendor);
			this.ctrlCustomPanel2.Controls.Add(this.label2);
			this.ctrlCustomPanel2.Controls.Add(this.ctrlProducts);
			this.ctrlCustomPanel2.Controls.Add(this.label3);
			this.ctrlCustomPanel2.Curvature = 3;
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(192, 92);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 0;
			// 
			// ctrlOrderStatus
			// 
			this.ctrlOrderStatus.BorderColor = System.Drawing.Color.LightGray;
			enumDisplay1.DisplayText = "Open";
			enumDisplay1.Name = "Open";
			enumDisplay1.Value = 2;
			enumDisplay2.DisplayText = "In Progress";
			enumDisplay2.Name = "InProgress";
			enumDisplay2.Value = 3;
			enumDisplay3.DisplayText = "Fully Received";
			enumDisplay3.Name = "ReceivedInFull";
			enumDisplay3.Value = 4;
			enumDisplay4.DisplayText = "Paid";
			enumDisplay4.Name = "Paid";
			enumDisplay4.Value = 5;
			enumDisplay5.DisplayText = "Cancelled";
			enumDisplay5.Name = "Cancelled";
			enumDisplay5.Value = 10;
			this.ctrlOrderStatus.EnumDisplayed = new Renrenex.Rapid.Base.EnumDisplay[] {
        enumDisplay1,
        enumDisplay2,
        enumDisplay3,
        enumDisplay4,
        enumDisplay5};
			this.ctrlOrderStatus.HasAll = true;
			this.ctrlOrderStatus.HorizontalOffset = -1;
			this.ctrlOrderStatus.Labels = ((System.Collections.Generic.List<string>)(resources.GetObject("ctrlOrderStatus.Labels")));
			this.ctrlOrderStatus.Location = new System.Drawing.Point(80, 8);
			this.ctrlOrderStatus.Margin = new System.Windows.Forms.Padding(1);
			this.ctrlOrderStatus.Name = "ctrlOrderStatus";
			this.ctrlOrderStatus.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlOrderStatus.SelectedValues = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlOrderStatus.SelectedValues")));
			this.ctrlOrderStatus.ShowDropdownOnEntry = true;
			this.ctrlOrderStatus.Size = new System.Drawing.Size(106, 23);
			this.ctrlOrderStatus.TabIndex = 69;
			this.ctrlOrderStatus.Value = null;
			this.ctrlOrderStatus.Values = ((System.Collections.Generic.Dictionary<string, bool>)(resources.GetObject("ctrlOrderStatus.Values")));
			this.ctrlOrderStatus.VerticalOffset = 0;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label15.Location = new System.Drawing.Point(5, 13);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(66, 13);
			this.label15.TabIndex = 68;
			this.label15.Text = "Order Status";
			visualTip8.Text = "Select only orders in a particular status, e.g. orders currently In Progress";
			this.visualTipProvider1.SetVisualTip(this.label15, visualTip8);
			// 
			// ctrlVendor
			// 
			this.ctrlVendor.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlVendor.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.reportParamBindingSource, "FilterByVendorId", true));
			this.ctrlVendor.EditingControlDataGridView = null;
			this.ctrlVendor.EditingControlFormattedValue = null;
			this.ctrlVendor.EditingControlRowIndex = 0;
			this.ctrlVendor.EditingControlValueChanged = false;
			this.ctrlVendor.HorizontalOffset = -1;
			this.errorProvider1.SetIconAlignment(this.ctrlVendor, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ctrlVendor.Location = new System.Drawing.Point(80, 63);
			this.ctrlVendor.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlVendor.Name = "ctrlVendor";
			this.ctrlVendor.NullValue = 0;
			this.ctrlVendor.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlVendor.ShowDropdownOnEntry = false;
			this.ctrlVendor.Size = new System.Drawing.Size(106, 21);
			this.ctrlVendor.TabIndex = 2;
			this.ctrlVendor.Value = null;
			this.ctrlVendor.VerticalOffset = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label2.Location = new System.Drawing.Point(5, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 53;
			this.label2.Text = "Vendor";
			visualTip9.Text = "Show vendor product list only for a particular vendor.";
			this.visualTipProvider1.SetVisualTip(this.label2, visualTip9);
			// 
			// ctrlProducts
			// 
			this.ctrlProducts.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlProducts.ConvertEnterToTabForDialogs = false;
			this.ctrlProducts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlProducts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlProducts.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.ctrlProducts, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ctrlProducts.Location = new System.Drawing.Point(80, 37);
			this.ctrlProducts.Name = "ctrlProducts";
			this.ctrlProducts.Size = new System.Drawing.Size(106, 21);
			this.ctrlProducts.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
			this.label3.Location = new System.Drawing.Point(5, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 51;
			this.label3.Text = "Products";
			visualTip10.Text = "Select a particular set of products to include in this report.";
			this.visualTipProvider1.SetVisualTip(this.label3, visualTip10);
			// 
			// bttnGenerateReport
			// 
			this.bttnGenerateReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.bttnGenerateReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.bttnGenerateReport.Location = new System.Drawing.Point(95, 3);
			this.bttnGenerateReport.Name = "bttnGenerateReport";
			this.bttnGenerateReport.Size = new System.Drawing.Size(96, 23);
			this.bttnGenerateReport.TabIndex = 0;
			this.bttnGenerateReport.Text = "&Generate Report";
			this.bttnGenerateReport.UseVisualStyleBackColor = true;
			visualTip11.Text = "Create the report based on the settings specified above.";
			this.visualTipProvider1.SetVisualTip(this.bttnGenerateReport, visualTip11);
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
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Smooth;
			// 
			// errorProvider1
			// 
			this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider1.ContainerControl = this;
			this.errorProvider1.DataSource = this.reportParamBindingSource;
			// 
			// CtrlReportSidebarPOStatus
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ctrlFilterListingSplitPanel);
			this.Name = "CtrlReportSidebarPOStatus";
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
			((System.ComponentModel.ISupportInitialize)(this.reportParamBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportParamGroupByBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reportParamColumnsBindingSource)).EndInit();
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel1.PerformLayout();
			this.splitContainer5.Panel2.ResumeLayout(false);
			this.splitContainer5.ResumeLayout(false);
			this.ctrlCustomPanel2.ResumeLayout(false);
			this.ctrlCustomPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer4;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer5;
		private System.Windows.Forms.Label label7;
		private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showOrderDate;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showOrderStatus;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label12;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showVendor;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showReceived;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showOrdered;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showReturned;
		private System.Windows.Forms.Label label1;
		private Renrenex.Rapid.Base.CtrlStyledCheckBox showRemaining;
		private System.Windows.Forms.Label label13;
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
		private Renrenex.Rapid.Base.CtrlMultiItemChooser ctrlProducts;
		private System.Windows.Forms.Label label3;
		private Renrenex.Rapid.Base.CtrlStyledButton bttnGenerateReport;
		private Renrenex.Rapid.Base.CtrlDropdownHostVendor ctrlVendor;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private Renrenex.Rapid.Base.CtrlPOStatus ctrlOrderStatus;
		private System.Windows.Forms.Label label15;
	}
}
