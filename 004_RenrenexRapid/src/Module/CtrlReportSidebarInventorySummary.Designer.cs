namespace Renrenex.Rapid.Module
{
    partial class CtrlReportSidebarInventorySummary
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
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label18 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.showPrice = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.reportParamInventorySummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.showCost = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.showQtyAvailable = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.showQtyAvailableLbl = new System.Windows.Forms.Label();
            this.showQtyOnOrder = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.showQtyOnOrderLbl = new System.Windows.Forms.Label();
            this.showQtySold = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.showPackSize = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.showQtyOnHand = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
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
            this.reportParamInventorySummaryGroupByBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlSortBy1 = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.reportParamInventorySummaryColumnsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.splitContainer4 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer5 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlProducts = new Renrenex.Rapid.Base.CtrlMultiItemChooser();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlCategory = new Renrenex.Rapid.Base.CtrlCategory();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer3 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer6 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.label4 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlPricingScheme = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.label5 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventorySummaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventorySummaryGroupByBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventorySummaryColumnsBindingSource)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.ctrlCustomPanel2.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.ctrlCustomPanel3.SuspendLayout();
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
            this.ctrlFilterListingSplitPanel.SplitterDistance = 350;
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
            this.splitContainer2.Size = new System.Drawing.Size(196, 350);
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
            this.ctrlCustomPanel1.Controls.Add(this.showPrice);
            this.ctrlCustomPanel1.Controls.Add(this.label3);
            this.ctrlCustomPanel1.Controls.Add(this.showCost);
            this.ctrlCustomPanel1.Controls.Add(this.label2);
            this.ctrlCustomPanel1.Controls.Add(this.showQtyAvailable);
            this.ctrlCustomPanel1.Controls.Add(this.showQtyAvailableLbl);
            this.ctrlCustomPanel1.Controls.Add(this.showQtyOnOrder);
            this.ctrlCustomPanel1.Controls.Add(this.showQtyOnOrderLbl);
            this.ctrlCustomPanel1.Controls.Add(this.showQtySold);
            this.ctrlCustomPanel1.Controls.Add(this.showPackSize);
            this.ctrlCustomPanel1.Controls.Add(this.showQtyOnHand);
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
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(194, 327);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 1;
            // 
            // showPrice
            // 
            this.showPrice.AutoSize = true;
            this.showPrice.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventorySummaryBindingSource, "ShowUnitPrice", true));
            this.showPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showPrice.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showPrice, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showPrice.Location = new System.Drawing.Point(177, 306);
            this.showPrice.Name = "showPrice";
            this.showPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showPrice.Size = new System.Drawing.Size(11, 11);
            this.showPrice.TabIndex = 12;
            this.showPrice.UseVisualStyleBackColor = true;
            // 
            // reportParamInventorySummaryBindingSource
            // 
            this.reportParamInventorySummaryBindingSource.DataSource = typeof(Renrenex.Rapid.Module.ReportInventorySummaryParam);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label3.Location = new System.Drawing.Point(77, 306);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 73;
            this.label3.Text = "Price";
            // 
            // showCost
            // 
            this.showCost.AutoSize = true;
            this.showCost.Checked = true;
            this.showCost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showCost.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventorySummaryBindingSource, "ShowUnitCost", true));
            this.showCost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showCost.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showCost, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showCost.Location = new System.Drawing.Point(177, 284);
            this.showCost.Name = "showCost";
            this.showCost.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showCost.Size = new System.Drawing.Size(11, 11);
            this.showCost.TabIndex = 11;
            this.showCost.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(77, 284);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 71;
            this.label2.Text = "Cost";
            // 
            // showQtyAvailable
            // 
            this.showQtyAvailable.AutoSize = true;
            this.showQtyAvailable.Checked = true;
            this.showQtyAvailable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showQtyAvailable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventorySummaryBindingSource, "ShowQuantityAvailable", true));
            this.showQtyAvailable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showQtyAvailable.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showQtyAvailable, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showQtyAvailable.Location = new System.Drawing.Point(177, 263);
            this.showQtyAvailable.Name = "showQtyAvailable";
            this.showQtyAvailable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showQtyAvailable.Size = new System.Drawing.Size(11, 11);
            this.showQtyAvailable.TabIndex = 10;
            this.showQtyAvailable.UseVisualStyleBackColor = true;
            // 
            // showQtyAvailableLbl
            // 
            this.showQtyAvailableLbl.AutoSize = true;
            this.showQtyAvailableLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.showQtyAvailableLbl.Location = new System.Drawing.Point(77, 262);
            this.showQtyAvailableLbl.Name = "showQtyAvailableLbl";
            this.showQtyAvailableLbl.Size = new System.Drawing.Size(69, 13);
            this.showQtyAvailableLbl.TabIndex = 69;
            this.showQtyAvailableLbl.Text = "Qty Available";
            // 
            // showQtyOnOrder
            // 
            this.showQtyOnOrder.AutoSize = true;
            this.showQtyOnOrder.Checked = true;
            this.showQtyOnOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showQtyOnOrder.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventorySummaryBindingSource, "ShowQuantityOnOrder", true));
            this.showQtyOnOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showQtyOnOrder.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showQtyOnOrder, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showQtyOnOrder.Location = new System.Drawing.Point(177, 239);
            this.showQtyOnOrder.Name = "showQtyOnOrder";
            this.showQtyOnOrder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showQtyOnOrder.Size = new System.Drawing.Size(11, 11);
            this.showQtyOnOrder.TabIndex = 9;
            this.showQtyOnOrder.UseVisualStyleBackColor = true;
            // 
            // showQtyOnOrderLbl
            // 
            this.showQtyOnOrderLbl.AutoSize = true;
            this.showQtyOnOrderLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.showQtyOnOrderLbl.Location = new System.Drawing.Point(77, 238);
            this.showQtyOnOrderLbl.Name = "showQtyOnOrderLbl";
            this.showQtyOnOrderLbl.Size = new System.Drawing.Size(69, 13);
            this.showQtyOnOrderLbl.TabIndex = 67;
            this.showQtyOnOrderLbl.Text = "Qty On Order";
            // 
            // showQtySold
            // 
            this.showQtySold.AutoSize = true;
            this.showQtySold.Checked = true;
            this.showQtySold.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showQtySold.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventorySummaryBindingSource, "ShowQuantitySold", true));
            this.showQtySold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showQtySold.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showQtySold, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showQtySold.Location = new System.Drawing.Point(177, 217);
            this.showQtySold.Name = "showQtySold";
            this.showQtySold.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showQtySold.Size = new System.Drawing.Size(11, 11);
            this.showQtySold.TabIndex = 8;
            this.showQtySold.UseVisualStyleBackColor = true;
            // 
            // showPackSize
            // 
            this.showPackSize.AutoSize = true;
            this.showPackSize.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventorySummaryBindingSource, "ShowMasterPackQty", true));
            this.showPackSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showPackSize.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showPackSize, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showPackSize.Location = new System.Drawing.Point(177, 168);
            this.showPackSize.Name = "showPackSize";
            this.showPackSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showPackSize.Size = new System.Drawing.Size(11, 11);
            this.showPackSize.TabIndex = 6;
            this.showPackSize.UseVisualStyleBackColor = true;
            // 
            // showQtyOnHand
            // 
            this.showQtyOnHand.AutoSize = true;
            this.showQtyOnHand.Checked = true;
            this.showQtyOnHand.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showQtyOnHand.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamInventorySummaryBindingSource, "ShowQuantityOnHand", true));
            this.showQtyOnHand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showQtyOnHand.ForeColor = System.Drawing.Color.Black;
            this.errorProvider1.SetIconAlignment(this.showQtyOnHand, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.showQtyOnHand.Location = new System.Drawing.Point(177, 192);
            this.showQtyOnHand.Name = "showQtyOnHand";
            this.showQtyOnHand.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.showQtyOnHand.Size = new System.Drawing.Size(11, 11);
            this.showQtyOnHand.TabIndex = 7;
            this.showQtyOnHand.UseVisualStyleBackColor = true;
            // 
            // showQtySoldLbl
            // 
            this.showQtySoldLbl.AutoSize = true;
            this.showQtySoldLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.showQtySoldLbl.Location = new System.Drawing.Point(77, 216);
            this.showQtySoldLbl.Name = "showQtySoldLbl";
            this.showQtySoldLbl.Size = new System.Drawing.Size(72, 13);
            this.showQtySoldLbl.TabIndex = 65;
            this.showQtySoldLbl.Text = "Qty Reserved";
            // 
            // showQtyOnHandLbl
            // 
            this.showQtyOnHandLbl.AutoSize = true;
            this.showQtyOnHandLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.showQtyOnHandLbl.Location = new System.Drawing.Point(77, 191);
            this.showQtyOnHandLbl.Name = "showQtyOnHandLbl";
            this.showQtyOnHandLbl.Size = new System.Drawing.Size(67, 13);
            this.showQtyOnHandLbl.TabIndex = 64;
            this.showQtyOnHandLbl.Text = "Qty on Hand";
            // 
            // showPackSizeLbl
            // 
            this.showPackSizeLbl.AutoSize = true;
            this.showPackSizeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.showPackSizeLbl.Location = new System.Drawing.Point(77, 167);
            this.showPackSizeLbl.Name = "showPackSizeLbl";
            this.showPackSizeLbl.Size = new System.Drawing.Size(55, 13);
            this.showPackSizeLbl.TabIndex = 63;
            this.showPackSizeLbl.Text = "Pack Size";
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
            this.ctrlReportDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamInventorySummaryBindingSource, "ReportDescription", true));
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
            this.ctrlReportTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamInventorySummaryBindingSource, "ReportTitle", true));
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
            this.ctrlSortBy3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventorySummaryBindingSource, "SortBy3", true));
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
            this.ctrlSortBy2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventorySummaryBindingSource, "SortBy2", true));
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
            this.ctrlGroupBy.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventorySummaryBindingSource, "GroupBy", true));
            this.ctrlGroupBy.DataSource = this.reportParamInventorySummaryGroupByBindingSource;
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
            // reportParamInventorySummaryGroupByBindingSource
            // 
            this.reportParamInventorySummaryGroupByBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // ctrlSortBy1
            // 
            this.ctrlSortBy1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSortBy1.ConvertEnterToTabForDialogs = false;
            this.ctrlSortBy1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventorySummaryBindingSource, "SortBy1", true));
            this.ctrlSortBy1.DataSource = this.reportParamInventorySummaryColumnsBindingSource;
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
            // reportParamInventorySummaryColumnsBindingSource
            // 
            this.reportParamInventorySummaryColumnsBindingSource.DataSource = typeof(Renrenex.Rapid.Base.ReportParamColumn);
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
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer4.Size = new System.Drawing.Size(194, 237);
            this.splitContainer4.SplitterDistance = 85;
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
            this.splitContainer5.Size = new System.Drawing.Size(194, 85);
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
            this.ctrlCustomPanel2.Controls.Add(this.ctrlProducts);
            this.ctrlCustomPanel2.Controls.Add(this.label1);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCategory);
            this.ctrlCustomPanel2.Controls.Add(this.label10);
            this.ctrlCustomPanel2.Curvature = 3;
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(192, 62);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 1;
            // 
            // ctrlProducts
            // 
            this.ctrlProducts.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlProducts.ConvertEnterToTabForDialogs = false;
            this.ctrlProducts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlProducts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlProducts.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.ctrlProducts, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlProducts.Location = new System.Drawing.Point(80, 33);
            this.ctrlProducts.Name = "ctrlProducts";
            this.ctrlProducts.Size = new System.Drawing.Size(106, 21);
            this.ctrlProducts.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(5, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Products";
            visualTip8.Text = "Select a particular set of products to include in this report.";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip8);
            // 
            // ctrlCategory
            // 
            this.ctrlCategory.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCategory.ChoosingForProduct = false;
            this.ctrlCategory.ConvertEnterToTabForDialogs = false;
            this.ctrlCategory.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventorySummaryBindingSource, "FilterByCategoryId", true));
            this.ctrlCategory.DisplayAllForNull = false;
            this.ctrlCategory.DisplayMember = "NameWithDepth";
            this.ctrlCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCategory.FormattingEnabled = true;
            this.ctrlCategory.HasAddNew = false;
            this.errorProvider1.SetIconAlignment(this.ctrlCategory, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlCategory.Location = new System.Drawing.Point(80, 7);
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
            this.label10.Location = new System.Drawing.Point(5, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "Category";
            visualTip9.Text = "Only show products within a given category in this report.";
            this.visualTipProvider1.SetVisualTip(this.label10, visualTip9);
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
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(194, 146);
            this.splitContainer1.SplitterDistance = 49;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer6);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.bttnGenerateReport);
            this.splitContainer3.Size = new System.Drawing.Size(194, 146);
            this.splitContainer3.SplitterDistance = 64;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.label4);
            this.splitContainer6.Panel1MinSize = 22;
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.ctrlCustomPanel3);
            this.splitContainer6.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.splitContainer6.Size = new System.Drawing.Size(194, 64);
            this.splitContainer6.SplitterDistance = 22;
            this.splitContainer6.SplitterWidth = 1;
            this.splitContainer6.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(124)))), ((int)(((byte)(186)))));
            this.label4.Location = new System.Drawing.Point(0, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 14);
            this.label4.TabIndex = 26;
            this.label4.Text = "Options";
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(124)))), ((int)(((byte)(186)))));
            this.ctrlCustomPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel3.Controls.Add(this.ctrlPricingScheme);
            this.ctrlCustomPanel3.Controls.Add(this.label5);
            this.ctrlCustomPanel3.Curvature = 3;
            this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new System.Drawing.Size(192, 41);
            this.ctrlCustomPanel3.StickyParent = null;
            this.ctrlCustomPanel3.TabIndex = 1;
            // 
            // ctrlPricingScheme
            // 
            this.ctrlPricingScheme.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ctrlPricingScheme.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlPricingScheme.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPricingScheme.ConvertEnterToTabForDialogs = false;
            this.ctrlPricingScheme.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamInventorySummaryBindingSource, "SpecialPricingSchemeId", true));
            this.ctrlPricingScheme.DisplayAllForNull = false;
            this.ctrlPricingScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlPricingScheme.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PricingScheme;
            this.ctrlPricingScheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPricingScheme.FormattingEnabled = true;
            this.ctrlPricingScheme.HasAddNew = false;
            this.errorProvider1.SetIconAlignment(this.ctrlPricingScheme, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.ctrlPricingScheme.Location = new System.Drawing.Point(80, 8);
            this.ctrlPricingScheme.Name = "ctrlPricingScheme";
            this.ctrlPricingScheme.Nullable = true;
            this.ctrlPricingScheme.Size = new System.Drawing.Size(106, 21);
            this.ctrlPricingScheme.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label5.Location = new System.Drawing.Point(2, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "Pricing Scheme";
            visualTip10.Text = "The pricing scheme under which to show prices for this report.";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip10);
            // 
            // bttnGenerateReport
            // 
            this.bttnGenerateReport.BackColor = System.Drawing.Color.White;
            this.bttnGenerateReport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnGenerateReport.Location = new System.Drawing.Point(96, 3);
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
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.reportParamInventorySummaryBindingSource;
            // 
            // CtrlReportSidebarInventorySummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.Name = "CtrlReportSidebarInventorySummary";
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
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventorySummaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventorySummaryGroupByBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportParamInventorySummaryColumnsBindingSource)).EndInit();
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
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer4;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnGenerateReport;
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
        private System.Windows.Forms.BindingSource reportParamInventorySummaryBindingSource;
        private System.Windows.Forms.BindingSource reportParamInventorySummaryColumnsBindingSource;
        private System.Windows.Forms.BindingSource reportParamInventorySummaryGroupByBindingSource;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Renrenex.Rapid.Base.CtrlMultiItemChooser ctrlProducts;
        private System.Windows.Forms.Label label1;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showPackSize;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showQtySold;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showQtyOnHand;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label showQtySoldLbl;
        private System.Windows.Forms.Label showQtyOnHandLbl;
        private System.Windows.Forms.Label showPackSizeLbl;
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showQtyAvailable;
        private System.Windows.Forms.Label showQtyAvailableLbl;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showQtyOnOrder;
        private System.Windows.Forms.Label showQtyOnOrderLbl;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showPrice;
        private System.Windows.Forms.Label label3;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox showCost;
        private System.Windows.Forms.Label label2;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer3;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer6;
        private System.Windows.Forms.Label label4;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPricingScheme;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
