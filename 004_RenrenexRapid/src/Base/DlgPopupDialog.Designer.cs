namespace Renrenex.Rapid.Base
{
    partial class DlgPopupDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgPopupDialog));
            this.splitContainer1 = new CtrlStyledSplitContainer();
            this.ctrlPic = new System.Windows.Forms.PictureBox();
            this.lblDialogText = new System.Windows.Forms.Label();
            this.bttn3 = new CtrlStyledButton();
            this.bttnCancel = new CtrlStyledButton();
            this.bttnProceed = new CtrlStyledButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPic)).BeginInit();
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
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlPic);
            this.splitContainer1.Panel1.Controls.Add(this.lblDialogText);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bttn3);
            this.splitContainer1.Panel2.Controls.Add(this.bttnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.bttnProceed);
            this.splitContainer1.Panel2MinSize = 40;
            this.splitContainer1.Size = new System.Drawing.Size(541, 113);
            this.splitContainer1.SplitterDistance = 72;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 1;
            // 
            // ctrlPic
            // 
            this.ctrlPic.BackgroundImage = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Settings_checkforupdates;
            this.ctrlPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ctrlPic.Location = new System.Drawing.Point(69, 26);
            this.ctrlPic.Name = "ctrlPic";
            this.ctrlPic.Size = new System.Drawing.Size(32, 32);
            this.ctrlPic.TabIndex = 9;
            this.ctrlPic.TabStop = false;
            // 
            // lblDialogText
            // 
            this.lblDialogText.AutoEllipsis = true;
            this.lblDialogText.AutoSize = true;
            this.lblDialogText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDialogText.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblDialogText.Location = new System.Drawing.Point(105, 34);
            this.lblDialogText.MaximumSize = new System.Drawing.Size(450, 999);
            this.lblDialogText.MinimumSize = new System.Drawing.Size(250, 16);
            this.lblDialogText.Name = "lblDialogText";
            this.lblDialogText.Size = new System.Drawing.Size(356, 16);
            this.lblDialogText.TabIndex = 8;
            this.lblDialogText.Text = "Warning : Entire message thread will be deleted.  Proceed ?";
            // 
            // bttn3
            // 
            this.bttn3.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttn3.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttn3.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttn3.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttn3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttn3.Font = new System.Drawing.Font("Arial", 9F);
            this.bttn3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttn3.Location = new System.Drawing.Point(336, 1);
            this.bttn3.Name = "bttn3";
            this.bttn3.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttn3.Size = new System.Drawing.Size(100, 21);
            this.bttn3.TabIndex = 8;
            this.bttn3.Text = "&Cancel";
            this.bttn3.UseVisualStyleBackColor = true;
            this.bttn3.Click += new System.EventHandler(this.bttn3_Click);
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
            this.bttnCancel.Location = new System.Drawing.Point(221, 1);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttnCancel.Size = new System.Drawing.Size(100, 21);
            this.bttnCancel.TabIndex = 7;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // bttnProceed
            // 
            this.bttnProceed.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnProceed.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnProceed.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnProceed.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnProceed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnProceed.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnProceed.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnProceed.Location = new System.Drawing.Point(101, 1);
            this.bttnProceed.Name = "bttnProceed";
            this.bttnProceed.OverriddenSize = new System.Drawing.Size(100, 21);
            this.bttnProceed.Size = new System.Drawing.Size(100, 21);
            this.bttnProceed.TabIndex = 6;
            this.bttnProceed.Text = "Proceed";
            this.bttnProceed.UseVisualStyleBackColor = true;
            this.bttnProceed.Click += new System.EventHandler(this.bttnProceed_Click);
            // 
            // DlgPopupDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(541, 113);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgPopupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPic)).EndInit();
            this.ResumeLayout(false);
        }

        private CtrlStyledSplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox ctrlPic;
        private System.Windows.Forms.Label lblDialogText;
        private CtrlStyledButton bttn3;
        private CtrlStyledButton bttnCancel;
        private CtrlStyledButton bttnProceed;
    }
}
