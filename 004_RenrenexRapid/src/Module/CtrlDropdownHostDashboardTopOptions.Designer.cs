namespace Renrenex.Rapid.Module
{
    partial class CtrlDropdownHostDashboardTopOptions
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtrlDropdownHostDashboardTopOptions";
            this.ResumeLayout(false);
        }
    }
}
