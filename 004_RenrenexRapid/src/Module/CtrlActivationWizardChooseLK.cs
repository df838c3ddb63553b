using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// This is a standard user control.  It implements the Windows Forms user control
    /// style for layout and user interaction behaviour.
    /// </summary>
    public class CtrlActivationWizardChooseLK : UserControl
    {
        private const int MAX_ACTIVATIONS_LEFT_LIMIT = 30;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlLKsPanel;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label lblStatus;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CtrlActivationWizardChooseLK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Where the call is to Dispose</param>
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
        /// Required method for Designer support. Do not edit with the code editor
        /// contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.ctrlLKsPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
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
            this.ctrlLKsPanel.SuspendLayout();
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
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel2);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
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
            this.ctrlCustomPanel5.Controls.Add(this.lblStatus);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlLKsPanel);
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
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.lblStatus.Location = new System.Drawing.Point(50, 415);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(155, 13);
            this.lblStatus.TabIndex = 214;
            this.lblStatus.Text = "Activating inFlow, please wait...";
            // 
            // ctrlLKsPanel
            // 
            this.ctrlLKsPanel.AutoScroll = true;
            this.ctrlLKsPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlLKsPanel.Controls.Add(this.radioButton2);
            this.ctrlLKsPanel.Controls.Add(this.radioButton1);
            this.ctrlLKsPanel.Location = new System.Drawing.Point(50, 141);
            this.ctrlLKsPanel.Name = "ctrlLKsPanel";
            this.ctrlLKsPanel.Size = new System.Drawing.Size(397, 257);
            this.ctrlLKsPanel.StickyParent = null;
            this.ctrlLKsPanel.TabIndex = 213;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.radioButton2.Location = new System.Drawing.Point(0, 38);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(85, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.radioButton1.Location = new System.Drawing.Point(0, 5);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(85, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label1.Location = new System.Drawing.Point(47, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(371, 61);
            this.label1.TabIndex = 212;
            this.label1.Text = "Please choose a license key for this computer.\r\n\r\nIn multi-user mode, 2 computer" +
    "s with the same license key cannot access the server at the same time.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.label9.Location = new System.Drawing.Point(50, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(362, 19);
            this.label9.TabIndex = 211;
            this.label9.Text = "Software Activation - Choose a License Key";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_inFlowLogo_32;
            this.pictureBox1.Location = new System.Drawing.Point(18, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // CtrlActivationWizardChooseLK
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ctrlCustomPanel1);
            this.Name = "CtrlActivationWizardChooseLK";
            this.Size = new System.Drawing.Size(492, 480);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel5.ResumeLayout(false);
            this.ctrlCustomPanel5.PerformLayout();
            this.ctrlLKsPanel.ResumeLayout(false);
            this.ctrlLKsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public void RefreshLKList()
        {
            this.ctrlLKsPanel.Controls.Clear();
            this.lblStatus.Visible = false;

            ActivationManager.Instance.TryActivateWithinFlowAcct();
            inFlowAccountLicensesResult AcctResult = ActivationManager.Instance.AcctResult;

            if (AcctResult == null)
            {
                this.lblStatus.Text = "Cannot find licenses under " 
                    + ActivationManager.Instance.inFlowAcctEmail + " account.";
                this.lblStatus.Visible = true;
                return;
            }

            CmdGetLicensesCheckedInAndSaved checkedInAndSavedCmd = new CmdGetLicensesCheckedInAndSaved();
            checkedInAndSavedCmd.Execute();

            List<RadioButton>[] allBttns = new List<RadioButton>[MAX_ACTIVATIONS_LEFT_LIMIT];
            int i;
            for (i = 0; i < MAX_ACTIVATIONS_LEFT_LIMIT; i++)
            {
                allBttns[i] = new List<RadioButton>();
            }

            int lkCount = 0;
            foreach (LicenseInfo lk in AcctResult.Licenses)
            {
                bool hasNote = lk.Notes != "";

                bool currentlyCheckedIn = false;
                foreach (string lic in checkedInAndSavedCmd.LicensesCheckedIn)
                {
                    if (lic == lk.LicenseKey)
                    {
                        currentlyCheckedIn = true;
                        break;
                    }
                }

                RadioButton bttn = new RadioButton();
                bttn.AutoSize = true;
                bttn.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
                bttn.Name = "bttnLK" + lkCount;
                bttn.Tag = lk.LicenseKey;
                bttn.TabStop = true;
                bttn.UseVisualStyleBackColor = true;
                bttn.Checked = false;

                bttn.Text = "License Key: " + lk.LicenseKey + "\n" 
                    + lk.ActivationsUsed + " activations used";
                if (currentlyCheckedIn)
                {
                    bttn.Text += " - Currently connected.";
                }
                bttn.Text += "\n";

                if (hasNote)
                {
                    bttn.Text += "Computers Activated: " + lk.Notes;
                }

                int activationsLeft = lk.MaxActivation - lk.ActivationsUsed;

                if (!currentlyCheckedIn)
                {
                    allBttns[activationsLeft].Insert(0, bttn);
                }
                else
                {
                    allBttns[activationsLeft].Add(bttn);
                }

                lkCount++;
            }

            bool autoselected = false;
            int locY = 5;
            for (i = MAX_ACTIVATIONS_LEFT_LIMIT - 1; i >= 0; i--)
            {
                foreach (RadioButton bttn in allBttns[i])
                {
                    if (!autoselected)
                    {
                        bttn.Checked = true;
                        bttn.Font = Renrenex.Rapid.Base.UIHelper.GetBoldFont(
                            bttn.Font, true);
                        autoselected = true;
                    }

                    bttn.Location = new Point(0, locY);
                    this.ctrlLKsPanel.Controls.Add(bttn);
                    locY += 53;
                }
            }
        }

        public string GetLicenseKey()
        {
            foreach (Control c in this.ctrlLKsPanel.Controls)
            {
                RadioButton bttn = (RadioButton)c;
                if (bttn.Checked)
                {
                    return ((string)bttn.Tag);
                }
            }

            return "";
        }

        public void ShowWait()
        {
            this.lblStatus.Visible = true;
            this.Refresh();
        }

        public void HideWait()
        {
            this.lblStatus.Visible = false;
            this.Refresh();
        }
    }
}
