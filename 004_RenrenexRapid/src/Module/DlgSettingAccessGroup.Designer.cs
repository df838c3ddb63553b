namespace Renrenex.Rapid.Module
{
    partial class DlgSettingAccessGroup: global::System.Windows.Forms.Form, global::Renrenex.Rapid.Base.IControlByEdition
    {
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.BindingSource accessGroupBindingSource;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlRootPanel;
        private global::Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer2;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel6;
        private global::Renrenex.Rapid.Base.CtrlStyledButton bttnCancel;
        private global::Renrenex.Rapid.Base.CtrlStyledButton bttnSave;
        internal global::System.Windows.Forms.ErrorProvider errorProvider1;
        private global::Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCustomizeReports_Edit;
        private global::System.Windows.Forms.Label label9;
        private global::System.Windows.Forms.PictureBox pictureBox1;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCustomization_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCustomization_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlExport_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlImport_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCostInfo_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCostInfo_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCountStock_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCountStock_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlReorderStock_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlAdjustStock_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlTransferStock_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlProductCategory_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlProductCategory_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlHistory_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCompany_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlReports_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlPurchaseOrder_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlVendor_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlSalesOrder_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCustomer_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlProduct_Edit;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCompany_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlPurchaseOrder_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlVendor_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlSalesOrder_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCustomer_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlCurrentStock_View;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlProduct_View;
        private global::Renrenex.Rapid.Base.CtrlStyledTextBox textBox1;
        private global::System.Windows.Forms.Label label67;
        private global::System.Windows.Forms.Label label59;
        private global::System.Windows.Forms.Label label60;
        private global::System.Windows.Forms.Label label61;
        private global::System.Windows.Forms.Label label62;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel8;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel9;
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.Label label44;
        private global::System.Windows.Forms.Label label49;
        private global::System.Windows.Forms.Label label50;
        private global::System.Windows.Forms.Label label53;
        private global::System.Windows.Forms.Label label55;
        private global::System.Windows.Forms.Label label63;
        private global::System.Windows.Forms.Label label64;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private global::System.Windows.Forms.Label label13;
        private global::System.Windows.Forms.Label label8;
        private global::System.Windows.Forms.Label label7;
        private global::System.Windows.Forms.Label label6;
        private global::System.Windows.Forms.Label label57;
        private global::System.Windows.Forms.Label label58;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel7;
        private global::Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel10;
        private global::Renrenex.Rapid.Base.CtrlLine ctrlLine1;
        private global::System.Windows.Forms.Label label4;
        private global::System.Windows.Forms.Label label14;
        private global::System.Windows.Forms.Label label15;
        private global::System.Windows.Forms.Label label11;
        private global::System.Windows.Forms.Label label10;
        private global::System.Windows.Forms.Label label46;
        private global::System.Windows.Forms.Label label48;
        private global::System.Windows.Forms.Label label65;
        private global::System.Windows.Forms.Label label66;
        private global::System.Windows.Forms.Label label5;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlRestoreReset_Edit;
        private global::System.Windows.Forms.Label label12;
        private global::Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlBackup_Edit;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::Skybound.VisualTips.VisualTip visualTip1 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip2 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip3 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip4 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip5 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip6 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip7 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip8 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip9 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip10 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip11 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip12 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip13 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip14 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip15 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip16 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip17 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip18 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip19 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip20 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip21 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.VisualTip visualTip22 = new global::Skybound.VisualTips.VisualTip();
            global::Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new global::Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DlgSettingAccessGroup));
            this.accessGroupBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.ctrlRootPanel = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer2 = new global::Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlCustomPanel3 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel4 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlLine1 = new global::Renrenex.Rapid.Base.CtrlLine();
            this.label4 = new global::System.Windows.Forms.Label();
            this.label14 = new global::System.Windows.Forms.Label();
            this.label15 = new global::System.Windows.Forms.Label();
            this.label11 = new global::System.Windows.Forms.Label();
            this.label10 = new global::System.Windows.Forms.Label();
            this.label46 = new global::System.Windows.Forms.Label();
            this.label48 = new global::System.Windows.Forms.Label();
            this.label65 = new global::System.Windows.Forms.Label();
            this.label66 = new global::System.Windows.Forms.Label();
            this.label13 = new global::System.Windows.Forms.Label();
            this.label8 = new global::System.Windows.Forms.Label();
            this.label57 = new global::System.Windows.Forms.Label();
            this.label58 = new global::System.Windows.Forms.Label();
            this.label3 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label44 = new global::System.Windows.Forms.Label();
            this.label49 = new global::System.Windows.Forms.Label();
            this.label50 = new global::System.Windows.Forms.Label();
            this.label53 = new global::System.Windows.Forms.Label();
            this.label55 = new global::System.Windows.Forms.Label();
            this.label63 = new global::System.Windows.Forms.Label();
            this.label64 = new global::System.Windows.Forms.Label();
            this.label59 = new global::System.Windows.Forms.Label();
            this.label60 = new global::System.Windows.Forms.Label();
            this.label61 = new global::System.Windows.Forms.Label();
            this.label62 = new global::System.Windows.Forms.Label();
            this.ctrlCustomizeReports_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label9 = new global::System.Windows.Forms.Label();
            this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.ctrlCustomization_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCustomization_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCostInfo_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCostInfo_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCountStock_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCountStock_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlReorderStock_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlAdjustStock_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlTransferStock_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlProductCategory_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlProductCategory_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlHistory_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCompany_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlReports_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlPurchaseOrder_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlVendor_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlSalesOrder_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCustomer_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlProduct_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCompany_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlPurchaseOrder_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlVendor_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlSalesOrder_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCustomer_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlCurrentStock_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlProduct_View = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.textBox1 = new global::Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label67 = new global::System.Windows.Forms.Label();
            this.ctrlCustomPanel1 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel7 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label5 = new global::System.Windows.Forms.Label();
            this.ctrlRestoreReset_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label12 = new global::System.Windows.Forms.Label();
            this.ctrlBackup_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label6 = new global::System.Windows.Forms.Label();
            this.ctrlImport_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlExport_Edit = new global::Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.ctrlCustomPanel10 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel2 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel8 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel9 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel6 = new global::Renrenex.Rapid.Base.CtrlCustomPanel();
            this.bttnCancel = new global::Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnSave = new global::Renrenex.Rapid.Base.CtrlStyledButton();
            this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
            this.visualTipProvider1 = new global::Skybound.VisualTips.VisualTipProvider(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this.accessGroupBindingSource)).BeginInit();
            this.ctrlRootPanel.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.ctrlCustomPanel3.SuspendLayout();
            this.ctrlCustomPanel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ctrlCustomPanel7.SuspendLayout();
            this.ctrlCustomPanel6.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // accessGroupBindingSource
            // 
            this.accessGroupBindingSource.DataSource = typeof(global::Renrenex.Rapid.Module.AccessGroup);
            // 
            // ctrlRootPanel
            // 
            this.ctrlRootPanel.BackColor = global::System.Drawing.Color.Transparent;
            this.ctrlRootPanel.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlRootPanel.Controls.Add(this.splitContainer2);
            this.ctrlRootPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ctrlRootPanel.Location = new global::System.Drawing.Point(0, 0);
            this.ctrlRootPanel.Name = "ctrlRootPanel";
            this.ctrlRootPanel.Padding = new global::System.Windows.Forms.Padding(10, 10, 10, 0);
            this.ctrlRootPanel.Size = new global::System.Drawing.Size(543, 371);
            this.ctrlRootPanel.StickyParent = null;
            this.ctrlRootPanel.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = global::System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new global::System.Drawing.Point(10, 10);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ctrlCustomPanel3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel6);
            this.splitContainer2.Panel2MinSize = 40;
            this.splitContainer2.Size = new global::System.Drawing.Size(523, 361);
            this.splitContainer2.SplitterDistance = 320;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 1;
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.BackColor = global::System.Drawing.Color.Transparent;
            this.ctrlCustomPanel3.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlCustomPanel3.Controls.Add(this.ctrlCustomPanel4);
            this.ctrlCustomPanel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel3.Location = new global::System.Drawing.Point(0, 0);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new global::System.Drawing.Size(523, 320);
            this.ctrlCustomPanel3.StickyParent = null;
            this.ctrlCustomPanel3.TabIndex = 0;
            // 
            // ctrlCustomPanel4
            // 
            this.ctrlCustomPanel4.BackColor = global::System.Drawing.Color.White;
            this.ctrlCustomPanel4.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlCustomPanel4.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(135)))), ((int)(((byte)(135)))));
            this.ctrlCustomPanel4.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel4.Controls.Add(this.ctrlLine1);
            this.ctrlCustomPanel4.Controls.Add(this.label4);
            this.ctrlCustomPanel4.Controls.Add(this.label14);
            this.ctrlCustomPanel4.Controls.Add(this.label15);
            this.ctrlCustomPanel4.Controls.Add(this.label11);
            this.ctrlCustomPanel4.Controls.Add(this.label10);
            this.ctrlCustomPanel4.Controls.Add(this.label46);
            this.ctrlCustomPanel4.Controls.Add(this.label48);
            this.ctrlCustomPanel4.Controls.Add(this.label65);
            this.ctrlCustomPanel4.Controls.Add(this.label66);
            this.ctrlCustomPanel4.Controls.Add(this.label13);
            this.ctrlCustomPanel4.Controls.Add(this.label8);
            this.ctrlCustomPanel4.Controls.Add(this.label57);
            this.ctrlCustomPanel4.Controls.Add(this.label58);
            this.ctrlCustomPanel4.Controls.Add(this.label3);
            this.ctrlCustomPanel4.Controls.Add(this.label2);
            this.ctrlCustomPanel4.Controls.Add(this.label44);
            this.ctrlCustomPanel4.Controls.Add(this.label49);
            this.ctrlCustomPanel4.Controls.Add(this.label50);
            this.ctrlCustomPanel4.Controls.Add(this.label53);
            this.ctrlCustomPanel4.Controls.Add(this.label55);
            this.ctrlCustomPanel4.Controls.Add(this.label63);
            this.ctrlCustomPanel4.Controls.Add(this.label64);
            this.ctrlCustomPanel4.Controls.Add(this.label59);
            this.ctrlCustomPanel4.Controls.Add(this.label60);
            this.ctrlCustomPanel4.Controls.Add(this.label61);
            this.ctrlCustomPanel4.Controls.Add(this.label62);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomizeReports_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.label9);
            this.ctrlCustomPanel4.Controls.Add(this.pictureBox1);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomization_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomization_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCostInfo_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCostInfo_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCountStock_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCountStock_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlReorderStock_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlAdjustStock_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlTransferStock_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlProductCategory_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlProductCategory_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlHistory_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCompany_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlReports_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlPurchaseOrder_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlVendor_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlSalesOrder_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomer_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlProduct_Edit);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCompany_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlPurchaseOrder_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlVendor_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlSalesOrder_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomer_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCurrentStock_View);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlProduct_View);
            this.ctrlCustomPanel4.Controls.Add(this.textBox1);
            this.ctrlCustomPanel4.Controls.Add(this.label67);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel1);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel7);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel10);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel2);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel8);
            this.ctrlCustomPanel4.Controls.Add(this.ctrlCustomPanel9);
            this.ctrlCustomPanel4.Curvature = 4;
            this.ctrlCustomPanel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel4.Location = new global::System.Drawing.Point(0, 0);
            this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
            this.ctrlCustomPanel4.Size = new global::System.Drawing.Size(523, 320);
            this.ctrlCustomPanel4.StickyParent = null;
            this.ctrlCustomPanel4.TabIndex = 3;
            // 
            // ctrlLine1
            // 
            this.ctrlLine1.Angle = 90;
            this.ctrlLine1.Location = new global::System.Drawing.Point(14, 85);
            this.ctrlLine1.Name = "ctrlLine1";
            this.ctrlLine1.Size = new global::System.Drawing.Size(492, 2);
            this.ctrlLine1.TabIndex = 340;
            this.ctrlLine1.TabStop = false;
            this.ctrlLine1.TopLineColor = global::System.Drawing.Color.LightGray;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label4.Location = new global::System.Drawing.Point(351, 99);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(75, 13);
            this.label4.TabIndex = 339;
            this.label4.Text = "Access Rights";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label14.Location = new global::System.Drawing.Point(480, 99);
            this.label14.Name = "label14";
            this.label14.Size = new global::System.Drawing.Size(25, 13);
            this.label14.TabIndex = 338;
            this.label14.Text = "Edit";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label15.Location = new global::System.Drawing.Point(446, 99);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(30, 13);
            this.label15.TabIndex = 337;
            this.label15.Text = "View";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label11.Location = new global::System.Drawing.Point(186, 99);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(75, 13);
            this.label11.TabIndex = 336;
            this.label11.Text = "Access Rights";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label10.Location = new global::System.Drawing.Point(20, 99);
            this.label10.Margin = new global::System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(75, 13);
            this.label10.TabIndex = 335;
            this.label10.Text = "Access Rights";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label46.Location = new global::System.Drawing.Point(313, 99);
            this.label46.Name = "label46";
            this.label46.Size = new global::System.Drawing.Size(25, 13);
            this.label46.TabIndex = 334;
            this.label46.Text = "Edit";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label48.Location = new global::System.Drawing.Point(279, 99);
            this.label48.Name = "label48";
            this.label48.Size = new global::System.Drawing.Size(30, 13);
            this.label48.TabIndex = 333;
            this.label48.Text = "View";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label65.Location = new global::System.Drawing.Point(146, 99);
            this.label65.Name = "label65";
            this.label65.Size = new global::System.Drawing.Size(25, 13);
            this.label65.TabIndex = 332;
            this.label65.Text = "Edit";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label66.Location = new global::System.Drawing.Point(112, 99);
            this.label66.Name = "label66";
            this.label66.Size = new global::System.Drawing.Size(30, 13);
            this.label66.TabIndex = 331;
            this.label66.Text = "View";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label13.Location = new global::System.Drawing.Point(356, 143);
            this.label13.Margin = new global::System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new global::System.Drawing.Size(95, 13);
            this.label13.TabIndex = 327;
            this.label13.Text = "Customize Reports";
            visualTip1.Text = "This is for access to the Customize Reports forms.";
            this.visualTipProvider1.SetVisualTip(this.label13, visualTip1);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label8.Location = new global::System.Drawing.Point(356, 194);
            this.label8.Margin = new global::System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(72, 13);
            this.label8.TabIndex = 325;
            this.label8.Text = "Customization";
            visualTip2.Text = "This is for access to the Customization forms.";
            this.visualTipProvider1.SetVisualTip(this.label8, visualTip2);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label57.Location = new global::System.Drawing.Point(356, 173);
            this.label57.Margin = new global::System.Windows.Forms.Padding(0);
            this.label57.Name = "label57";
            this.label57.Size = new global::System.Drawing.Size(51, 13);
            this.label57.TabIndex = 321;
            this.label57.Text = "Company";
            visualTip3.Text = "This is for access to the Company forms.";
            this.visualTipProvider1.SetVisualTip(this.label57, visualTip3);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label58.Location = new global::System.Drawing.Point(355, 122);
            this.label58.Margin = new global::System.Windows.Forms.Padding(0);
            this.label58.Name = "label58";
            this.label58.Size = new global::System.Drawing.Size(44, 13);
            this.label58.TabIndex = 320;
            this.label58.Text = "Reports";
            visualTip4.Text = "This is for access to the Reports forms.";
            this.visualTipProvider1.SetVisualTip(this.label58, visualTip4);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = global::System.Drawing.Color.White;
            this.label3.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label3.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label3.Location = new global::System.Drawing.Point(195, 267);
            this.label3.Margin = new global::System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(49, 13);
            this.label3.TabIndex = 317;
            this.label3.Text = "Cost Info";
            visualTip5.Text = "This is for access to the Cost Info forms.";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip5);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = global::System.Drawing.Color.White;
            this.label2.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label2.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new global::System.Drawing.Point(191, 143);
            this.label2.Margin = new global::System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(66, 13);
            this.label2.TabIndex = 316;
            this.label2.Text = "Count Stock";
            visualTip6.Text = "This is for access to the Count Stock forms.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip6);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = global::System.Drawing.Color.White;
            this.label44.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label44.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label44.Location = new global::System.Drawing.Point(191, 122);
            this.label44.Margin = new global::System.Windows.Forms.Padding(0);
            this.label44.Name = "label44";
            this.label44.Size = new global::System.Drawing.Size(76, 13);
            this.label44.TabIndex = 315;
            this.label44.Text = "Reorder Stock";
            visualTip7.Text = "This is for access to the Reorder stock forms.";
            this.visualTipProvider1.SetVisualTip(this.label44, visualTip7);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = global::System.Drawing.Color.White;
            this.label49.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label49.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label49.Location = new global::System.Drawing.Point(191, 183);
            this.label49.Margin = new global::System.Windows.Forms.Padding(0);
            this.label49.Name = "label49";
            this.label49.Size = new global::System.Drawing.Size(67, 13);
            this.label49.TabIndex = 314;
            this.label49.Text = "Adjust Stock";
            visualTip8.Text = "This is for access to the Adjust Stock forms.";
            this.visualTipProvider1.SetVisualTip(this.label49, visualTip8);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = global::System.Drawing.Color.White;
            this.label50.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label50.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label50.Location = new global::System.Drawing.Point(190, 162);
            this.label50.Margin = new global::System.Windows.Forms.Padding(0);
            this.label50.Name = "label50";
            this.label50.Size = new global::System.Drawing.Size(77, 13);
            this.label50.TabIndex = 313;
            this.label50.Text = "Transfer Stock";
            visualTip9.Text = "This is for access to the Transfer Stock forms.";
            this.visualTipProvider1.SetVisualTip(this.label50, visualTip9);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = global::System.Drawing.Color.White;
            this.label53.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label53.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label53.Location = new global::System.Drawing.Point(189, 288);
            this.label53.Margin = new global::System.Windows.Forms.Padding(0);
            this.label53.Name = "label53";
            this.label53.Size = new global::System.Drawing.Size(97, 13);
            this.label53.TabIndex = 312;
            this.label53.Text = "Product Categories";
            visualTip10.Text = "This is for access to the Product Categories forms.";
            this.visualTipProvider1.SetVisualTip(this.label53, visualTip10);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label55.Location = new global::System.Drawing.Point(187, 225);
            this.label55.Margin = new global::System.Windows.Forms.Padding(0);
            this.label55.Name = "label55";
            this.label55.Size = new global::System.Drawing.Size(39, 13);
            this.label55.TabIndex = 311;
            this.label55.Text = "History";
            visualTip11.Text = "This is for access to the History forms.";
            this.visualTipProvider1.SetVisualTip(this.label55, visualTip11);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label63.Location = new global::System.Drawing.Point(188, 204);
            this.label63.Margin = new global::System.Windows.Forms.Padding(0);
            this.label63.Name = "label63";
            this.label63.Size = new global::System.Drawing.Size(72, 13);
            this.label63.TabIndex = 310;
            this.label63.Text = "Current Stock";
            visualTip12.Text = "This is for access to the Current Stock forms.";
            this.visualTipProvider1.SetVisualTip(this.label63, visualTip12);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = global::System.Drawing.Color.White;
            this.label64.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.label64.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label64.Location = new global::System.Drawing.Point(189, 246);
            this.label64.Margin = new global::System.Windows.Forms.Padding(0);
            this.label64.Name = "label64";
            this.label64.Size = new global::System.Drawing.Size(49, 13);
            this.label64.TabIndex = 309;
            this.label64.Text = "Products";
            visualTip13.Text = "This is for access to the Products forms.";
            this.visualTipProvider1.SetVisualTip(this.label64, visualTip13);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label59.Location = new global::System.Drawing.Point(21, 173);
            this.label59.Margin = new global::System.Windows.Forms.Padding(0);
            this.label59.Name = "label59";
            this.label59.Size = new global::System.Drawing.Size(86, 13);
            this.label59.TabIndex = 305;
            this.label59.Text = "Purchase Orders";
            visualTip14.Text = "This is for access to the Purchase Order forms.";
            this.visualTipProvider1.SetVisualTip(this.label59, visualTip14);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label60.Location = new global::System.Drawing.Point(21, 194);
            this.label60.Margin = new global::System.Windows.Forms.Padding(0);
            this.label60.Name = "label60";
            this.label60.Size = new global::System.Drawing.Size(46, 13);
            this.label60.TabIndex = 304;
            this.label60.Text = "Vendors";
            visualTip15.Text = "This is for access to the Vendors forms.";
            this.visualTipProvider1.SetVisualTip(this.label60, visualTip15);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label61.Location = new global::System.Drawing.Point(21, 122);
            this.label61.Margin = new global::System.Windows.Forms.Padding(0);
            this.label61.Name = "label61";
            this.label61.Size = new global::System.Drawing.Size(67, 13);
            this.label61.TabIndex = 303;
            this.label61.Text = "Sales Orders";
            visualTip16.Text = "This is for access to the Sale Order forms.";
            this.visualTipProvider1.SetVisualTip(this.label61, visualTip16);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label62.Location = new global::System.Drawing.Point(21, 143);
            this.label62.Margin = new global::System.Windows.Forms.Padding(0);
            this.label62.Name = "label62";
            this.label62.Size = new global::System.Drawing.Size(56, 13);
            this.label62.TabIndex = 302;
            this.label62.Text = "Customers";
            visualTip17.Text = "This is for access to the Customers forms.";
            this.visualTipProvider1.SetVisualTip(this.label62, visualTip17);
            // 
            // ctrlCustomizeReports_Edit
            // 
            this.ctrlCustomizeReports_Edit.AutoSize = true;
            this.ctrlCustomizeReports_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCustomizeReports_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCustomizeReports_Edit.Location = new global::System.Drawing.Point(486, 144);
            this.ctrlCustomizeReports_Edit.Name = "ctrlCustomizeReports_Edit";
            this.ctrlCustomizeReports_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCustomizeReports_Edit.TabIndex = 26;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new global::System.Drawing.Font("Tahoma", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label9.Location = new global::System.Drawing.Point(49, 20);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(154, 19);
            this.label9.TabIndex = 210;
            this.label9.Text = "Access Templates";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Reference_32;
            this.pictureBox1.Location = new global::System.Drawing.Point(14, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 209;
            this.pictureBox1.TabStop = false;
            // 
            // ctrlCustomization_Edit
            // 
            this.ctrlCustomization_Edit.AutoSize = true;
            this.ctrlCustomization_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCustomization_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCustomization_Edit.Location = new global::System.Drawing.Point(486, 195);
            this.ctrlCustomization_Edit.Name = "ctrlCustomization_Edit";
            this.ctrlCustomization_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCustomization_Edit.TabIndex = 30;
            this.ctrlCustomization_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlCustomization_Edit_CheckedChanged);
            // 
            // ctrlCustomization_View
            // 
            this.ctrlCustomization_View.AutoSize = true;
            this.ctrlCustomization_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCustomization_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCustomization_View.Location = new global::System.Drawing.Point(455, 195);
            this.ctrlCustomization_View.Name = "ctrlCustomization_View";
            this.ctrlCustomization_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCustomization_View.TabIndex = 29;
            this.ctrlCustomization_View.CheckedChanged += new global::System.EventHandler(this.ctrlCustomization_View_CheckedChanged);
            // 
            // ctrlCostInfo_Edit
            // 
            this.ctrlCostInfo_Edit.AutoSize = true;
            this.ctrlCostInfo_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCostInfo_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCostInfo_Edit.Location = new global::System.Drawing.Point(319, 268);
            this.ctrlCostInfo_Edit.Name = "ctrlCostInfo_Edit";
            this.ctrlCostInfo_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCostInfo_Edit.TabIndex = 19;
            this.ctrlCostInfo_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlCostInfo_Edit_CheckedChanged);
            // 
            // ctrlCostInfo_View
            // 
            this.ctrlCostInfo_View.AutoSize = true;
            this.ctrlCostInfo_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCostInfo_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCostInfo_View.Location = new global::System.Drawing.Point(288, 268);
            this.ctrlCostInfo_View.Name = "ctrlCostInfo_View";
            this.ctrlCostInfo_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCostInfo_View.TabIndex = 18;
            this.ctrlCostInfo_View.CheckedChanged += new global::System.EventHandler(this.ctrlCostInfo_View_CheckedChanged);
            // 
            // ctrlCountStock_Edit
            // 
            this.ctrlCountStock_Edit.AutoSize = true;
            this.ctrlCountStock_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCountStock_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCountStock_Edit.Location = new global::System.Drawing.Point(319, 144);
            this.ctrlCountStock_Edit.Name = "ctrlCountStock_Edit";
            this.ctrlCountStock_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCountStock_Edit.TabIndex = 11;
            this.ctrlCountStock_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlCountStock_Edit_CheckedChanged);
            // 
            // ctrlCountStock_View
            // 
            this.ctrlCountStock_View.AutoSize = true;
            this.ctrlCountStock_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCountStock_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCountStock_View.Location = new global::System.Drawing.Point(288, 144);
            this.ctrlCountStock_View.Name = "ctrlCountStock_View";
            this.ctrlCountStock_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCountStock_View.TabIndex = 10;
            this.ctrlCountStock_View.CheckedChanged += new global::System.EventHandler(this.ctrlCountStock_View_CheckedChanged);
            // 
            // ctrlReorderStock_Edit
            // 
            this.ctrlReorderStock_Edit.AutoSize = true;
            this.ctrlReorderStock_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlReorderStock_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlReorderStock_Edit.Location = new global::System.Drawing.Point(319, 123);
            this.ctrlReorderStock_Edit.Name = "ctrlReorderStock_Edit";
            this.ctrlReorderStock_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlReorderStock_Edit.TabIndex = 9;
            this.ctrlReorderStock_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlReorderStock_Edit_CheckedChanged);
            // 
            // ctrlAdjustStock_Edit
            // 
            this.ctrlAdjustStock_Edit.AutoSize = true;
            this.ctrlAdjustStock_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlAdjustStock_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlAdjustStock_Edit.Location = new global::System.Drawing.Point(319, 184);
            this.ctrlAdjustStock_Edit.Name = "ctrlAdjustStock_Edit";
            this.ctrlAdjustStock_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlAdjustStock_Edit.TabIndex = 13;
            // 
            // ctrlTransferStock_Edit
            // 
            this.ctrlTransferStock_Edit.AutoSize = true;
            this.ctrlTransferStock_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlTransferStock_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlTransferStock_Edit.Location = new global::System.Drawing.Point(319, 163);
            this.ctrlTransferStock_Edit.Name = "ctrlTransferStock_Edit";
            this.ctrlTransferStock_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlTransferStock_Edit.TabIndex = 12;
            // 
            // ctrlProductCategory_Edit
            // 
            this.ctrlProductCategory_Edit.AutoSize = true;
            this.ctrlProductCategory_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlProductCategory_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlProductCategory_Edit.Location = new global::System.Drawing.Point(319, 289);
            this.ctrlProductCategory_Edit.Name = "ctrlProductCategory_Edit";
            this.ctrlProductCategory_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlProductCategory_Edit.TabIndex = 21;
            this.ctrlProductCategory_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlProductCategory_Edit_CheckedChanged);
            // 
            // ctrlProductCategory_View
            // 
            this.ctrlProductCategory_View.AutoSize = true;
            this.ctrlProductCategory_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlProductCategory_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlProductCategory_View.Location = new global::System.Drawing.Point(288, 289);
            this.ctrlProductCategory_View.Name = "ctrlProductCategory_View";
            this.ctrlProductCategory_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlProductCategory_View.TabIndex = 20;
            this.ctrlProductCategory_View.CheckedChanged += new global::System.EventHandler(this.ctrlProductCategory_View_CheckedChanged);
            // 
            // ctrlHistory_View
            // 
            this.ctrlHistory_View.AutoSize = true;
            this.ctrlHistory_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlHistory_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlHistory_View.Location = new global::System.Drawing.Point(288, 226);
            this.ctrlHistory_View.Name = "ctrlHistory_View";
            this.ctrlHistory_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlHistory_View.TabIndex = 15;
            // 
            // ctrlCompany_Edit
            // 
            this.ctrlCompany_Edit.AutoSize = true;
            this.ctrlCompany_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCompany_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCompany_Edit.Location = new global::System.Drawing.Point(486, 174);
            this.ctrlCompany_Edit.Name = "ctrlCompany_Edit";
            this.ctrlCompany_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCompany_Edit.TabIndex = 28;
            this.ctrlCompany_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlCompany_Edit_CheckedChanged);
            // 
            // ctrlReports_View
            // 
            this.ctrlReports_View.AutoSize = true;
            this.ctrlReports_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlReports_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlReports_View.Location = new global::System.Drawing.Point(455, 123);
            this.ctrlReports_View.Name = "ctrlReports_View";
            this.ctrlReports_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlReports_View.TabIndex = 25;
            // 
            // ctrlPurchaseOrder_Edit
            // 
            this.ctrlPurchaseOrder_Edit.AutoSize = true;
            this.ctrlPurchaseOrder_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPurchaseOrder_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlPurchaseOrder_Edit.Location = new global::System.Drawing.Point(152, 175);
            this.ctrlPurchaseOrder_Edit.Name = "ctrlPurchaseOrder_Edit";
            this.ctrlPurchaseOrder_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlPurchaseOrder_Edit.TabIndex = 6;
            this.ctrlPurchaseOrder_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlPurchaseOrder_Edit_CheckedChanged);
            // 
            // ctrlVendor_Edit
            // 
            this.ctrlVendor_Edit.AutoSize = true;
            this.ctrlVendor_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlVendor_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlVendor_Edit.Location = new global::System.Drawing.Point(152, 196);
            this.ctrlVendor_Edit.Name = "ctrlVendor_Edit";
            this.ctrlVendor_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlVendor_Edit.TabIndex = 8;
            this.ctrlVendor_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlVendor_Edit_CheckedChanged);
            // 
            // ctrlSalesOrder_Edit
            // 
            this.ctrlSalesOrder_Edit.AutoSize = true;
            this.ctrlSalesOrder_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSalesOrder_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlSalesOrder_Edit.Location = new global::System.Drawing.Point(152, 121);
            this.ctrlSalesOrder_Edit.Name = "ctrlSalesOrder_Edit";
            this.ctrlSalesOrder_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlSalesOrder_Edit.TabIndex = 2;
            this.ctrlSalesOrder_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlSalesOrder_Edit_CheckedChanged);
            // 
            // ctrlCustomer_Edit
            // 
            this.ctrlCustomer_Edit.AutoSize = true;
            this.ctrlCustomer_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCustomer_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCustomer_Edit.Location = new global::System.Drawing.Point(152, 144);
            this.ctrlCustomer_Edit.Name = "ctrlCustomer_Edit";
            this.ctrlCustomer_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCustomer_Edit.TabIndex = 4;
            this.ctrlCustomer_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlCustomer_Edit_CheckedChanged);
            // 
            // ctrlProduct_Edit
            // 
            this.ctrlProduct_Edit.AutoSize = true;
            this.ctrlProduct_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlProduct_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlProduct_Edit.Location = new global::System.Drawing.Point(319, 247);
            this.ctrlProduct_Edit.Name = "ctrlProduct_Edit";
            this.ctrlProduct_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlProduct_Edit.TabIndex = 17;
            this.ctrlProduct_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlProduct_Edit_CheckedChanged);
            // 
            // ctrlCompany_View
            // 
            this.ctrlCompany_View.AutoSize = true;
            this.ctrlCompany_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCompany_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCompany_View.Location = new global::System.Drawing.Point(455, 174);
            this.ctrlCompany_View.Name = "ctrlCompany_View";
            this.ctrlCompany_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCompany_View.TabIndex = 27;
            this.ctrlCompany_View.CheckedChanged += new global::System.EventHandler(this.ctrlCompany_View_CheckedChanged);
            // 
            // ctrlPurchaseOrder_View
            // 
            this.ctrlPurchaseOrder_View.AutoSize = true;
            this.ctrlPurchaseOrder_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPurchaseOrder_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlPurchaseOrder_View.Location = new global::System.Drawing.Point(121, 175);
            this.ctrlPurchaseOrder_View.Name = "ctrlPurchaseOrder_View";
            this.ctrlPurchaseOrder_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlPurchaseOrder_View.TabIndex = 5;
            this.ctrlPurchaseOrder_View.CheckedChanged += new global::System.EventHandler(this.ctrlPurchaseOrder_View_CheckedChanged);
            // 
            // ctrlVendor_View
            // 
            this.ctrlVendor_View.AutoSize = true;
            this.ctrlVendor_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlVendor_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlVendor_View.Location = new global::System.Drawing.Point(121, 196);
            this.ctrlVendor_View.Name = "ctrlVendor_View";
            this.ctrlVendor_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlVendor_View.TabIndex = 7;
            this.ctrlVendor_View.CheckedChanged += new global::System.EventHandler(this.ctrlVendor_View_CheckedChanged);
            // 
            // ctrlSalesOrder_View
            // 
            this.ctrlSalesOrder_View.AutoSize = true;
            this.ctrlSalesOrder_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSalesOrder_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlSalesOrder_View.Location = new global::System.Drawing.Point(121, 121);
            this.ctrlSalesOrder_View.Name = "ctrlSalesOrder_View";
            this.ctrlSalesOrder_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlSalesOrder_View.TabIndex = 1;
            this.ctrlSalesOrder_View.CheckedChanged += new global::System.EventHandler(this.ctrlSalesOrder_View_CheckedChanged);
            // 
            // ctrlCustomer_View
            // 
            this.ctrlCustomer_View.AutoSize = true;
            this.ctrlCustomer_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCustomer_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCustomer_View.Location = new global::System.Drawing.Point(121, 144);
            this.ctrlCustomer_View.Name = "ctrlCustomer_View";
            this.ctrlCustomer_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCustomer_View.TabIndex = 3;
            this.ctrlCustomer_View.CheckedChanged += new global::System.EventHandler(this.ctrlCustomer_View_CheckedChanged);
            // 
            // ctrlCurrentStock_View
            // 
            this.ctrlCurrentStock_View.AutoSize = true;
            this.ctrlCurrentStock_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCurrentStock_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlCurrentStock_View.Location = new global::System.Drawing.Point(288, 205);
            this.ctrlCurrentStock_View.Name = "ctrlCurrentStock_View";
            this.ctrlCurrentStock_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlCurrentStock_View.TabIndex = 14;
            // 
            // ctrlProduct_View
            // 
            this.ctrlProduct_View.AutoSize = true;
            this.ctrlProduct_View.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlProduct_View.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlProduct_View.Location = new global::System.Drawing.Point(288, 247);
            this.ctrlProduct_View.Name = "ctrlProduct_View";
            this.ctrlProduct_View.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlProduct_View.TabIndex = 16;
            this.ctrlProduct_View.CheckedChanged += new global::System.EventHandler(this.ctrlProduct_View_CheckedChanged);
            // 
            // textBox1
            // 
            this.textBox1.BorderColor = global::System.Drawing.Color.LightGray;
            this.textBox1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.ConvertEnterToTab = true;
            this.textBox1.ConvertEnterToTabForDialogs = false;
            this.textBox1.DataBindings.Add(new global::System.Windows.Forms.Binding("Text", this.accessGroupBindingSource, "Name", true));
            this.textBox1.Location = new global::System.Drawing.Point(347, 59);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new global::System.Drawing.Size(159, 20);
            this.textBox1.TabIndex = 0;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label67.Location = new global::System.Drawing.Point(259, 61);
            this.label67.Name = "label67";
            this.label67.Size = new global::System.Drawing.Size(82, 13);
            this.label67.TabIndex = 91;
            this.label67.Text = "Template Name";
            visualTip18.Text = "The name of this access template.";
            this.visualTipProvider1.SetVisualTip(this.label67, visualTip18);
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = global::System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = global::System.Drawing.Color.LightGray;
            this.ctrlCustomPanel1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.Curvature = 3;
            this.ctrlCustomPanel1.Location = new global::System.Drawing.Point(348, 112);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new global::System.Drawing.Size(160, 49);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 328;
            // 
            // ctrlCustomPanel7
            // 
            this.ctrlCustomPanel7.BackColor = global::System.Drawing.Color.White;
            this.ctrlCustomPanel7.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlCustomPanel7.BorderColor = global::System.Drawing.Color.LightGray;
            this.ctrlCustomPanel7.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel7.Controls.Add(this.label5);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlRestoreReset_Edit);
            this.ctrlCustomPanel7.Controls.Add(this.label12);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlBackup_Edit);
            this.ctrlCustomPanel7.Controls.Add(this.label6);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlImport_Edit);
            this.ctrlCustomPanel7.Controls.Add(this.ctrlExport_Edit);
            this.ctrlCustomPanel7.Controls.Add(this.label7);
            this.ctrlCustomPanel7.Curvature = 3;
            this.ctrlCustomPanel7.Location = new global::System.Drawing.Point(348, 214);
            this.ctrlCustomPanel7.Name = "ctrlCustomPanel7";
            this.ctrlCustomPanel7.Size = new global::System.Drawing.Size(160, 91);
            this.ctrlCustomPanel7.StickyParent = null;
            this.ctrlCustomPanel7.TabIndex = 329;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label5.Location = new global::System.Drawing.Point(8, 73);
            this.label5.Margin = new global::System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(77, 13);
            this.label5.TabIndex = 328;
            this.label5.Text = "Restore/Reset";
            visualTip19.Text = "This is for access to Restoring or Resetting your database.";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip19);
            // 
            // ctrlRestoreReset_Edit
            // 
            this.ctrlRestoreReset_Edit.AutoSize = true;
            this.ctrlRestoreReset_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlRestoreReset_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlRestoreReset_Edit.Location = new global::System.Drawing.Point(138, 74);
            this.ctrlRestoreReset_Edit.Name = "ctrlRestoreReset_Edit";
            this.ctrlRestoreReset_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlRestoreReset_Edit.TabIndex = 3;
            this.ctrlRestoreReset_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlRestoreReset_Edit_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label12.Location = new global::System.Drawing.Point(8, 53);
            this.label12.Margin = new global::System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new global::System.Drawing.Size(44, 13);
            this.label12.TabIndex = 327;
            this.label12.Text = "Backup";
            visualTip20.Text = "This is for access to saving Backups of your database.";
            this.visualTipProvider1.SetVisualTip(this.label12, visualTip20);
            // 
            // ctrlBackup_Edit
            // 
            this.ctrlBackup_Edit.AutoSize = true;
            this.ctrlBackup_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlBackup_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlBackup_Edit.Location = new global::System.Drawing.Point(138, 54);
            this.ctrlBackup_Edit.Name = "ctrlBackup_Edit";
            this.ctrlBackup_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlBackup_Edit.TabIndex = 2;
            this.ctrlBackup_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlBackup_Edit_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new global::System.Drawing.Point(8, 12);
            this.label6.Margin = new global::System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(36, 13);
            this.label6.TabIndex = 323;
            this.label6.Text = "Import";
            visualTip21.Text = "This is for access to the Import forms.";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip21);
            // 
            // ctrlImport_Edit
            // 
            this.ctrlImport_Edit.AutoSize = true;
            this.ctrlImport_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlImport_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlImport_Edit.Location = new global::System.Drawing.Point(138, 13);
            this.ctrlImport_Edit.Name = "ctrlImport_Edit";
            this.ctrlImport_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlImport_Edit.TabIndex = 0;
            this.ctrlImport_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlImport_Edit_CheckedChanged);
            // 
            // ctrlExport_Edit
            // 
            this.ctrlExport_Edit.AutoSize = true;
            this.ctrlExport_Edit.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
            this.ctrlExport_Edit.ForeColor = global::System.Drawing.Color.Black;
            this.ctrlExport_Edit.Location = new global::System.Drawing.Point(138, 34);
            this.ctrlExport_Edit.Name = "ctrlExport_Edit";
            this.ctrlExport_Edit.Size = new global::System.Drawing.Size(11, 11);
            this.ctrlExport_Edit.TabIndex = 1;
            this.ctrlExport_Edit.CheckedChanged += new global::System.EventHandler(this.ctrlExport_Edit_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label7.Location = new global::System.Drawing.Point(8, 33);
            this.label7.Margin = new global::System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(37, 13);
            this.label7.TabIndex = 324;
            this.label7.Text = "Export";
            visualTip22.Text = "This is for access to the Export forms.";
            this.visualTipProvider1.SetVisualTip(this.label7, visualTip22);
            // 
            // ctrlCustomPanel10
            // 
            this.ctrlCustomPanel10.BackColor = global::System.Drawing.Color.White;
            this.ctrlCustomPanel10.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlCustomPanel10.BorderColor = global::System.Drawing.Color.LightGray;
            this.ctrlCustomPanel10.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel10.Curvature = 3;
            this.ctrlCustomPanel10.Location = new global::System.Drawing.Point(348, 163);
            this.ctrlCustomPanel10.Name = "ctrlCustomPanel10";
            this.ctrlCustomPanel10.Size = new global::System.Drawing.Size(160, 49);
            this.ctrlCustomPanel10.StickyParent = null;
            this.ctrlCustomPanel10.TabIndex = 330;
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = global::System.Drawing.Color.White;
            this.ctrlCustomPanel2.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlCustomPanel2.BorderColor = global::System.Drawing.Color.LightGray;
            this.ctrlCustomPanel2.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel2.Curvature = 3;
            this.ctrlCustomPanel2.Location = new global::System.Drawing.Point(180, 112);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new global::System.Drawing.Size(160, 193);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 319;
            // 
            // ctrlCustomPanel8
            // 
            this.ctrlCustomPanel8.BackColor = global::System.Drawing.Color.White;
            this.ctrlCustomPanel8.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlCustomPanel8.BorderColor = global::System.Drawing.Color.LightGray;
            this.ctrlCustomPanel8.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel8.Curvature = 3;
            this.ctrlCustomPanel8.Location = new global::System.Drawing.Point(14, 163);
            this.ctrlCustomPanel8.Name = "ctrlCustomPanel8";
            this.ctrlCustomPanel8.Size = new global::System.Drawing.Size(160, 49);
            this.ctrlCustomPanel8.StickyParent = null;
            this.ctrlCustomPanel8.TabIndex = 307;
            // 
            // ctrlCustomPanel9
            // 
            this.ctrlCustomPanel9.BackColor = global::System.Drawing.Color.White;
            this.ctrlCustomPanel9.BackColor2 = global::System.Drawing.Color.White;
            this.ctrlCustomPanel9.BorderColor = global::System.Drawing.Color.LightGray;
            this.ctrlCustomPanel9.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel9.Curvature = 3;
            this.ctrlCustomPanel9.Location = new global::System.Drawing.Point(14, 112);
            this.ctrlCustomPanel9.Name = "ctrlCustomPanel9";
            this.ctrlCustomPanel9.Size = new global::System.Drawing.Size(160, 49);
            this.ctrlCustomPanel9.StickyParent = null;
            this.ctrlCustomPanel9.TabIndex = 308;
            // 
            // ctrlCustomPanel6
            // 
            this.ctrlCustomPanel6.BackColor = global::System.Drawing.Color.Transparent;
            this.ctrlCustomPanel6.BackColor2 = global::System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
            this.ctrlCustomPanel6.Controls.Add(this.bttnCancel);
            this.ctrlCustomPanel6.Controls.Add(this.bttnSave);
            this.ctrlCustomPanel6.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel6.Location = new global::System.Drawing.Point(0, 0);
            this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
            this.ctrlCustomPanel6.Size = new global::System.Drawing.Size(523, 40);
            this.ctrlCustomPanel6.StickyParent = null;
            this.ctrlCustomPanel6.TabIndex = 0;
            // 
            // bttnCancel
            // 
            this.bttnCancel.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.bttnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnCancel.Location = new global::System.Drawing.Point(423, 7);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.Size = new global::System.Drawing.Size(100, 23);
            this.bttnCancel.TabIndex = 1;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new global::System.EventHandler(this.bttnCancel_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.bttnSave.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnSave.Location = new global::System.Drawing.Point(317, 7);
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.Size = new global::System.Drawing.Size(100, 23);
            this.bttnSave.TabIndex = 0;
            this.bttnSave.Text = "&Save && Close";
            this.bttnSave.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bttnSave.UseVisualStyleBackColor = true;
            this.bttnSave.Click += new global::System.EventHandler(this.bttnSave_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = global::System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.accessGroupBindingSource;
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.9D;
            visualTipOfficeRenderer1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(254)))));
            visualTipOfficeRenderer1.BackColorGradient = global::System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            visualTipOfficeRenderer1.BorderColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = global::Skybound.VisualTips.VisualTipShadow.SystemDefault;
            // 
            // DlgSettingAccessGroup
            // 
            this.AcceptButton = this.bttnSave;
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new global::System.Drawing.Size(543, 371);
            this.Controls.Add(this.ctrlRootPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSettingAccessGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((global::System.ComponentModel.ISupportInitialize)(this.accessGroupBindingSource)).EndInit();
            this.ctrlRootPanel.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel4.ResumeLayout(false);
            this.ctrlCustomPanel4.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ctrlCustomPanel7.ResumeLayout(false);
            this.ctrlCustomPanel7.PerformLayout();
            this.ctrlCustomPanel6.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
