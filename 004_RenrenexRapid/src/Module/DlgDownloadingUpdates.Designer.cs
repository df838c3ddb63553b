namespace Renrenex.Rapid.Module
{
    partial class DlgDownloadingUpdates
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDownloadingUpdates));
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.lblDialogText = new System.Windows.Forms.Label();
            this.ctrlCustomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.BorderWidth = 5;
            this.ctrlCustomPanel1.Controls.Add(this.lblDialogText);
            this.ctrlCustomPanel1.Curvature = 5;
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(4, 4);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(290, 93);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 1;
            this.ctrlCustomPanel1.UseWaitCursor = true;
            // 
            // lblDialogText
            // 
            this.lblDialogText.AutoEllipsis = true;
            this.lblDialogText.AutoSize = true;
            this.lblDialogText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDialogText.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblDialogText.Location = new System.Drawing.Point(36, 34);
            this.lblDialogText.MaximumSize = new System.Drawing.Size(450, 999);
            this.lblDialogText.MinimumSize = new System.Drawing.Size(250, 16);
            this.lblDialogText.Name = "lblDialogText";
            this.lblDialogText.Size = new System.Drawing.Size(250, 16);
            this.lblDialogText.TabIndex = 8;
            this.lblDialogText.Text = "Downloading updates, please wait...";
            this.lblDialogText.UseWaitCursor = true;
            // 
            // DlgDownloadingUpdates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.ClientSize = new System.Drawing.Size(298, 101);
            this.ControlBox = false;
            this.Controls.Add(this.ctrlCustomPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DlgDownloadingUpdates";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Downloading...";
            this.UseWaitCursor = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.ctrlCustomPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private System.Windows.Forms.Label lblDialogText;
    }
}
