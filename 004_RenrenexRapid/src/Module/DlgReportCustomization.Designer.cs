namespace Renrenex.Rapid.Module
{
    partial class DlgReportCustomization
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgReportCustomization));
            Skybound.VisualTips.VisualTip visualTipPrintedDate = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTipDescriptions = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTipEndOfReportFooter = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTipPerPageFooter = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTipOk = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlStyledCheckBox2 = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.reportCustomizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlStyledCheckBox1 = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ctrlStyledTextBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlStyledTextBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.bttnCancel = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnOk = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctrlCustomPanel1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.ctrlCustomPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportCustomizationBindingSource)).BeginInit();
            this.ctrlCustomPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlCustomPanel4);
            this.splitContainer1.Panel2MinSize = 30;
            this.splitContainer1.Size = new System.Drawing.Size(436, 166);
            this.splitContainer1.SplitterDistance = 135;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 2;
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(120, 109, 179);
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(125, 127, 129);
            this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.Controls.Add(this.splitContainer2);
            this.ctrlCustomPanel1.Curvature = 4;
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(436, 135);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(4, 4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pictureBox6);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1Collapsed = true;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ctrlCustomPanel2);
            this.splitContainer2.Size = new System.Drawing.Size(428, 127);
            this.splitContainer2.SplitterDistance = 31;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox6.BackgroundImage")));
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox6.Location = new System.Drawing.Point(0, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(32, 32);
            this.pictureBox6.TabIndex = 5;
            this.pictureBox6.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.Location = new System.Drawing.Point(38, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Customize Reports";
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.FromArgb(218, 210, 238);
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.FromArgb(199, 212, 247);
            this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.FromArgb(135, 135, 135);
            this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledCheckBox2);
            this.ctrlCustomPanel2.Controls.Add(this.label5);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledCheckBox1);
            this.ctrlCustomPanel2.Controls.Add(this.label4);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox2);
            this.ctrlCustomPanel2.Controls.Add(this.ctrlStyledTextBox1);
            this.ctrlCustomPanel2.Controls.Add(this.label3);
            this.ctrlCustomPanel2.Controls.Add(this.label2);
            this.ctrlCustomPanel2.Curvature = 4;
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(428, 127);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 4;
            // 
            // ctrlStyledCheckBox2
            // 
            this.ctrlStyledCheckBox2.AutoSize = true;
            this.ctrlStyledCheckBox2.BackColor = System.Drawing.SystemColors.Window;
            this.ctrlStyledCheckBox2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportCustomizationBindingSource, "ShowPrintedDate", true));
            this.ctrlStyledCheckBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlStyledCheckBox2.ForeColor = System.Drawing.Color.Black;
            this.ctrlStyledCheckBox2.Location = new System.Drawing.Point(149, 91);
            this.ctrlStyledCheckBox2.Name = "ctrlStyledCheckBox2";
            this.ctrlStyledCheckBox2.Size = new System.Drawing.Size(11, 11);
            this.ctrlStyledCheckBox2.TabIndex = 7;
            this.ctrlStyledCheckBox2.UseVisualStyleBackColor = false;
            // 
            // reportCustomizationBindingSource
            // 
            this.reportCustomizationBindingSource.DataSource = typeof(ReportCustomization);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label5.Location = new System.Drawing.Point(8, 90);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Show Printed Date";
            visualTipPrintedDate.Text = "Check this option to include the date each report was printed, or leave it blank to leave the date out.";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTipPrintedDate);
            // 
            // ctrlStyledCheckBox1
            // 
            this.ctrlStyledCheckBox1.AutoSize = true;
            this.ctrlStyledCheckBox1.BackColor = System.Drawing.SystemColors.Window;
            this.ctrlStyledCheckBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportCustomizationBindingSource, "ShowDescriptions", true));
            this.ctrlStyledCheckBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlStyledCheckBox1.ForeColor = System.Drawing.Color.Black;
            this.ctrlStyledCheckBox1.Location = new System.Drawing.Point(149, 69);
            this.ctrlStyledCheckBox1.Name = "ctrlStyledCheckBox1";
            this.ctrlStyledCheckBox1.Size = new System.Drawing.Size(11, 11);
            this.ctrlStyledCheckBox1.TabIndex = 5;
            this.ctrlStyledCheckBox1.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label4.Location = new System.Drawing.Point(8, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Show Product Descriptions";
            visualTipDescriptions.Text = "Check this option to include product descriptions in your reports, or leave it blank just to use the product name/codes.";
            this.visualTipProvider1.SetVisualTip(this.label4, visualTipDescriptions);
            // 
            // ctrlStyledTextBox2
            // 
            this.ctrlStyledTextBox2.BorderColor = System.Drawing.Color.Silver;
            this.ctrlStyledTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox2.ConvertEnterToTab = true;
            this.ctrlStyledTextBox2.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportCustomizationBindingSource, "EndofReportFooter", true));
            this.ctrlStyledTextBox2.Location = new System.Drawing.Point(149, 41);
            this.ctrlStyledTextBox2.Name = "ctrlStyledTextBox2";
            this.ctrlStyledTextBox2.Size = new System.Drawing.Size(262, 20);
            this.ctrlStyledTextBox2.TabIndex = 3;
            // 
            // ctrlStyledTextBox1
            // 
            this.ctrlStyledTextBox1.BorderColor = System.Drawing.Color.Silver;
            this.ctrlStyledTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox1.ConvertEnterToTab = true;
            this.ctrlStyledTextBox1.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportCustomizationBindingSource, "PerPageFooter", true));
            this.ctrlStyledTextBox1.Location = new System.Drawing.Point(149, 15);
            this.ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
            this.ctrlStyledTextBox1.Size = new System.Drawing.Size(262, 20);
            this.ctrlStyledTextBox1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label3.Location = new System.Drawing.Point(8, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "End-of-Report Footer";
            visualTipEndOfReportFooter.Text = "Enter some text to be displayed at the end of each of your reports";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTipEndOfReportFooter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label2.Location = new System.Drawing.Point(8, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Per-Page Footer";
            visualTipPerPageFooter.Text = "Enter some text to be displayed at the bottom of each page of your order, e.g. your company name, phone number and website.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTipPerPageFooter);
            // 
            // ctrlCustomPanel4
            // 
            this.ctrlCustomPanel4.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.Transparent;
            this.ctrlCustomPanel4.Controls.Add(this.bttnCancel);
            this.ctrlCustomPanel4.Controls.Add(this.bttnOk);
            this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel4.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
            this.ctrlCustomPanel4.Size = new System.Drawing.Size(436, 30);
            this.ctrlCustomPanel4.StickyParent = null;
            this.ctrlCustomPanel4.TabIndex = 0;
            // 
            // bttnCancel
            // 
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bttnCancel.Location = new System.Drawing.Point(334, 7);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.Size = new System.Drawing.Size(100, 23);
            this.bttnCancel.TabIndex = 3;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // bttnOk
            // 
            this.bttnOk.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.bttnOk.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bttnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bttnOk.Location = new System.Drawing.Point(228, 7);
            this.bttnOk.Name = "bttnOk";
            this.bttnOk.Size = new System.Drawing.Size(100, 23);
            this.bttnOk.TabIndex = 2;
            this.bttnOk.Text = "&Save && Close";
            this.bttnOk.UseVisualStyleBackColor = true;
            visualTipOk.Text = "Save these report customization settings and close this dialog.";
            this.visualTipProvider1.SetVisualTip(this.bttnOk, visualTipOk);
            this.bttnOk.Click += new System.EventHandler(this.bttnOk_Click);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.InitialDelay = 800;
            this.visualTipProvider1.Opacity = 0.9;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(244, 240, 255);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(218, 210, 238);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(120, 109, 179);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.ReshowDelay = 800;
            this.visualTipProvider1.Shadow = (Skybound.VisualTips.VisualTipShadow)2;
            // 
            // DlgReportCustomization
            // 
            this.AcceptButton = this.bttnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(59, 35, 110);
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new System.Drawing.Size(444, 174);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(450, 200);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 200);
            this.Name = "DlgReportCustomization";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inFlow - Customize Reports";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportCustomizationBindingSource)).EndInit();
            this.ctrlCustomPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnCancel;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnOk;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer2;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox2;
        private System.Windows.Forms.BindingSource reportCustomizationBindingSource;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox1;
        private System.Windows.Forms.Label label4;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlStyledCheckBox1;
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlStyledCheckBox2;
        private System.Windows.Forms.Label label5;
    }
}
