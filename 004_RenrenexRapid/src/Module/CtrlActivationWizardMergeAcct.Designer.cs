namespace Renrenex.Rapid.Module {
	partial class CtrlActivationWizardMergeAcct {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlActivationWizardMergeAcct));
			this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlOtherAcctsPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.ctrlCustomPanel2.SuspendLayout();
			this.ctrlCustomPanel3.SuspendLayout();
			this.ctrlCustomPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
			this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
			this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			this.ctrlCustomPanel1.Size = new System.Drawing.Size(492, 480);
			this.ctrlCustomPanel1.StickyParent = null;
			this.ctrlCustomPanel1.TabIndex = 0;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel2);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(4);
			this.splitContainer1.Panel1Collapsed = true;
			this.splitContainer1.Panel2.Controls.Add(this.ctrlCustomPanel3);
			this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(4);
			this.splitContainer1.Size = new System.Drawing.Size(492, 480);
			this.splitContainer1.SplitterDistance = 124;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel2.Controls.Add(this.ctrlCustomPanel4);
			this.ctrlCustomPanel2.Curvature = 4;
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(4, 4);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Padding = new System.Windows.Forms.Padding(10);
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(116, 92);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 0;
			// 
			// ctrlCustomPanel4
			// 
			this.ctrlCustomPanel4.BackColor = System.Drawing.Color.White;
			this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel4.Location = new System.Drawing.Point(10, 10);
			this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
			this.ctrlCustomPanel4.Size = new System.Drawing.Size(96, 72);
			this.ctrlCustomPanel4.StickyParent = null;
			this.ctrlCustomPanel4.TabIndex = 0;
			// 
			// ctrlCustomPanel3
			// 
			this.ctrlCustomPanel3.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
			this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.White;
			this.ctrlCustomPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel3.Controls.Add(this.ctrlCustomPanel5);
			this.ctrlCustomPanel3.Curvature = 4;
			this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel3.Location = new System.Drawing.Point(4, 4);
			this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			this.ctrlCustomPanel3.Padding = new System.Windows.Forms.Padding(10);
			this.ctrlCustomPanel3.Size = new System.Drawing.Size(484, 472);
			this.ctrlCustomPanel3.StickyParent = null;
			this.ctrlCustomPanel3.TabIndex = 0;
			// 
			// ctrlCustomPanel5
			// 
			this.ctrlCustomPanel5.BackColor = System.Drawing.Color.White;
			this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel5.Controls.Add(this.ctrlOtherAcctsPanel);
			this.ctrlCustomPanel5.Controls.Add(this.label1);
			this.ctrlCustomPanel5.Controls.Add(this.label9);
			this.ctrlCustomPanel5.Controls.Add(this.pictureBox1);
			this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel5.Location = new System.Drawing.Point(10, 10);
			this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
			this.ctrlCustomPanel5.Size = new System.Drawing.Size(464, 452);
			this.ctrlCustomPanel5.StickyParent = null;
			this.ctrlCustomPanel5.TabIndex = 0;
			// 
			// ctrlOtherAcctsPanel
			// 
			this.ctrlOtherAcctsPanel.AutoScroll = true;
			this.ctrlOtherAcctsPanel.BackColor2 = System.Drawing.Color.White;
			this.ctrlOtherAcctsPanel.Location = new System.Drawing.Point(50, 178);
			this.ctrlOtherAcctsPanel.Name = "ctrlOtherAcctsPanel";
			this.ctrlOtherAcctsPanel.Size = new System.Drawing.Size(356, 220);
			this.ctrlOtherAcctsPanel.StickyParent = null;
			this.ctrlOtherAcctsPanel.TabIndex = 213;
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label1.Location = new System.Drawing.Point(47, 66);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(371, 97);
			this.label1.TabIndex = 212;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label9.Location = new System.Drawing.Point(50, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(317, 19);
			this.label9.TabIndex = 211;
			this.label9.Text = "Software Activation - Merge Accounts";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Renrenex.Rapid.Base.Properties.Resources.Icon_inFlowLogo_32;
			this.pictureBox1.Location = new System.Drawing.Point(18, 18);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// CtrlActivationWizardMergeAcct
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.ctrlCustomPanel1);
			this.Name = "CtrlActivationWizardMergeAcct";
			this.Size = new System.Drawing.Size(492, 480);
			this.ctrlCustomPanel1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ctrlCustomPanel2.ResumeLayout(false);
			this.ctrlCustomPanel3.ResumeLayout(false);
			this.ctrlCustomPanel5.ResumeLayout(false);
			this.ctrlCustomPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel5;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label1;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlOtherAcctsPanel;
	}
}
