namespace Renrenex.Rapid.Base
{
    partial class DlgReadOnly
    {
        private System.ComponentModel.IContainer components = null;
        private CtrlStyledSplitContainer splitContainer1;
        private CtrlCustomPanel ctrlCustomPanel1;
        private System.Windows.Forms.Label lblDialogText;
        private CtrlStyledButton bttnCancel;
        private CtrlStyledButton bttnProceed;
        private System.Windows.Forms.LinkLabel linkLabel1;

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
            this.splitContainer1 = new CtrlStyledSplitContainer();
            this.ctrlCustomPanel1 = new CtrlCustomPanel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblDialogText = new System.Windows.Forms.Label();
            this.bttnCancel = new CtrlStyledButton();
            this.bttnProceed = new CtrlStyledButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctrlCustomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.splitContainer1.Panel2.Controls.Add(this.bttnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.bttnProceed);
            this.splitContainer1.Panel2MinSize = 35;
            this.splitContainer1.Size = new System.Drawing.Size(419, 148);
            this.splitContainer1.SplitterDistance = 112;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.BorderWidth = 5;
            this.ctrlCustomPanel1.Controls.Add(this.linkLabel1);
            this.ctrlCustomPanel1.Controls.Add(this.lblDialogText);
            this.ctrlCustomPanel1.Curvature = 5;
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(5, 5);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(409, 107);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.Location = new System.Drawing.Point(19, 76);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(233, 13);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Tell me more about the Standard Edition (online)";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblDialogText
            // 
            this.lblDialogText.AutoEllipsis = true;
            this.lblDialogText.AutoSize = true;
            this.lblDialogText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDialogText.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblDialogText.Location = new System.Drawing.Point(19, 17);
            this.lblDialogText.MaximumSize = new System.Drawing.Size(370, 999);
            this.lblDialogText.MinimumSize = new System.Drawing.Size(250, 16);
            this.lblDialogText.Name = "lblDialogText";
            this.lblDialogText.Size = new System.Drawing.Size(351, 32);
            this.lblDialogText.TabIndex = 8;
            this.lblDialogText.Text = "The Free Edition of inFlow Inventory only allows read-only access when in multi-user mode.";
            // 
            // bttnCancel
            // 
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bttnCancel.Location = new System.Drawing.Point(219, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.Size = new System.Drawing.Size(100, 23);
            this.bttnCancel.TabIndex = 7;
            this.bttnCancel.Text = "&Later";
            this.bttnCancel.UseVisualStyleBackColor = true;
            // 
            // bttnProceed
            // 
            this.bttnProceed.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.bttnProceed.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bttnProceed.Location = new System.Drawing.Point(99, 6);
            this.bttnProceed.Name = "bttnProceed";
            this.bttnProceed.Size = new System.Drawing.Size(100, 23);
            this.bttnProceed.TabIndex = 6;
            this.bttnProceed.Text = "&Upgrade Now";
            this.bttnProceed.UseVisualStyleBackColor = true;
            this.bttnProceed.Click += new System.EventHandler(this.bttnProceed_Click);
            // 
            // DlgReadOnly
            // 
            this.AcceptButton = this.bttnProceed;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new System.Drawing.Size(419, 148);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DlgReadOnly";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inFlow is in Read-only Mode";
            this.TopMost = true;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.ctrlCustomPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
