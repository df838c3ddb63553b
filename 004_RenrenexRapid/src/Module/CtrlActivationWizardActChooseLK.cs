/*
 * Shows a wizard step that lists the account's license keys as radio buttons and reports which one
 * the user picked. ShowLicenseKeyList reads the account result from ActivationManager, asks
 * CmdGetLicensesCheckedInAndSaved which keys are checked in, sorts the licenses with
 * CompareRecommendedLicenses and adds one radio button per license to ctrlLKsPanel, checking the
 * first. Each button carries its license key in Tag, which GetLicenseKey reads back, so
 * ShowLicenseKeyList must run before GetLicenseKey can return anything but an empty string.
 * ShowWait and HideWait toggle lblStatus, the same label used for the no-licenses message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Module
{
    public class CtrlActivationWizardActChooseLK : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private const int MAX_ACTIVATIONS_LEFT_LIMIT = 30;

        private System.ComponentModel.IContainer components = null;
        private CtrlCustomPanel ctrlCustomPanel1;
        private CtrlStyledSplitContainer splitContainer1;
        private CtrlCustomPanel ctrlCustomPanel2;
        private CtrlCustomPanel ctrlCustomPanel3;
        private CtrlCustomPanel ctrlCustomPanel4;
        private CtrlCustomPanel ctrlCustomPanel5;
        private PictureBox pictureBox1;
        private Label label9;
        private Label label1;
        /// <summary>
        /// Holds one radio button per license after ShowLicenseKeyList runs; GetLicenseKey scans
        /// its controls for the checked one.
        /// </summary>
        private CtrlCustomPanel ctrlLKsPanel;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        /// <summary>
        /// Shared by the wait indicator and the no-licenses message, so whichever ran last decides
        /// its text.
        /// </summary>
        private Label lblStatus;
        private Label label2;

        public CtrlActivationWizardActChooseLK()
        {
            // Child controls must exist before the UILanguage registration below, which receives
            // this control.
            InitializeComponent();

            UILanguage.RegisterAndUpdateAll(this);
        }

        //------------------------------------------------
        public void ShowLicenseKeyList()
        {
            // Clearing first removes the two designer radio buttons and any buttons from an
            // earlier call, so repeated calls don't stack entries.
            this.ctrlLKsPanel.Controls.Clear();
            lblStatus.Visible = false;

            V2WebAccountLicensesResult acctResult = ActivationManager.Instance.AcctResult;
            if (acctResult == null)
            {
                // With no account result the panel stays empty, so GetLicenseKey then returns an
                // empty string.
                lblStatus.Text = "Cannot find licenses under " + ActivationManager.Instance.inFlowAcctEmail + " account.";
                lblStatus.Visible = true;
                return;
            }



            CmdGetLicensesCheckedInAndSaved cmd = new CmdGetLicensesCheckedInAndSaved();
            cmd.Execute();

            // Keys checked in; used both to order the list and to mark entries as currently
            // connected.
            var keysConnected = new HashedSet<string>();
            foreach (var key in cmd.LicensesCheckedIn)
            {
                keysConnected.Add(key);
            }

            // Sorts the account's array in place, so AcctResult itself keeps the new order.
            // Array.Sort is not stable, so licenses the comparer ranks equal may appear in any
            // order.
            Array.Sort(acctResult.Licenses, new CompareRecommendedLicenses(keysConnected));
            int position = 0;
            bool firstTime = true;
            foreach (V2LicenseInfo lic in acctResult.Licenses)
            {
                RadioButton rBtn = GetRadioButton(lic, position, keysConnected.Contains(lic.LicenseKey));
                // Only the first button after sorting is preselected and bolded, making the
                // top-ranked license the default choice.
                if (firstTime)
                {
                    rBtn.Checked = true;
                    rBtn.Font = UIHelper.GetBoldFont(rBtn.Font, true);

                    firstTime = false;
                }
                // Buttons are stacked 53 pixels apart from y=5: the third (position 2) sits at 5 +
                // 106 = 111. The panel scrolls when they overflow its height.
                rBtn.Location = new Point(0, 5 + (53 * position));

                ctrlLKsPanel.Controls.Add(rBtn);
                position++;
            }
        }

        private class CompareRecommendedLicenses : IComparer<V2LicenseInfo>
        {
            private HashedSet<string> _CurrentlyConnected;
            public CompareRecommendedLicenses(HashedSet<string> currentlyConnected)
            {
                _CurrentlyConnected = currentlyConnected;
            }
            public HashedSet<string> CurrentlyConnected
            {
                get { return _CurrentlyConnected; }
                set { _CurrentlyConnected = value; }
            }


            public int Compare(V2LicenseInfo a, V2LicenseInfo b)
            {
                // compare connected
                if (CurrentlyConnected.Contains(a.LicenseKey) != CurrentlyConnected.Contains(b.LicenseKey))
                {
                    // A connected key counts as 1, so a connected a against an unconnected b
                    // returns 1 and a sorts later; connected keys end up after the others.
                    return (CurrentlyConnected.Contains(a.LicenseKey) ? 1 : 0) - (CurrentlyConnected.Contains(b.LicenseKey) ? 1 : 0);
                }

                // compare those with activation
                if (a.V2PHardwareHasActivation != b.V2PHardwareHasActivation)
                {
                    // has activation first
                    return (a.V2PHardwareHasActivation ? -1 : 0) - (b.V2PHardwareHasActivation ? -1 : 0);
                }
                // As for V2P above, a true flag gives -1 against 0, so a license already activated
                // on this hardware for V2R sorts before one that is not.
                if (a.V2RHardwareHasActivation != b.V2RHardwareHasActivation)
                {
                    // has activation first
                    return (a.V2RHardwareHasActivation ? -1 : 0) - (b.V2RHardwareHasActivation ? -1 : 0);
                }

                // Premium key before Regular keys because it is more useful
                {
                    var aEdition = GetEditionNumber(a);
                    var bEdition = GetEditionNumber(b);
                    if (aEdition != bEdition)
                    {
                        // Higher edition first: a=2, b=1 gives 1 - 2 = -1, so a comes first.
                        return bEdition - aEdition;
                    }
                }

                // Editions are equal here. Remaining activations compare ascending: 3 left against
                // 5 left gives -2, putting the license with fewer left first.
                if (GetEditionNumber(a) == 2)
                {
                    return (a.MaxActivationV2P - a.V2PActivationsUsed) - (b.MaxActivationV2P - b.V2PActivationsUsed);
                }

                if (GetEditionNumber(a) == 1)
                {
                    return (a.MaxActivationV2R - a.V2RActivationsUsed) - (b.MaxActivationV2R - b.V2RActivationsUsed);
                }

                // Edition 0 licenses with equal flags count as equal.
                return 0;
            }
        }

        //------------------------------------------------
        private RadioButton GetRadioButton(V2LicenseInfo lic, int position, bool currentlyConnected)
        {
            RadioButton rBtn = new RadioButton();
            rBtn.AutoSize = true;
            rBtn.ForeColor = Color.FromArgb(64, 64, 64);

            rBtn.Name = "bttnLK" + position;
            // Tag carries the key that GetLicenseKey returns; the Name only differs by position.
            rBtn.Tag = lic.LicenseKey;

            rBtn.TabStop = true;
            rBtn.UseVisualStyleBackColor = true;
            // Left unchecked; ShowLicenseKeyList checks the first button itself.
            rBtn.Checked = false;

            rBtn.Text = GetLicenseDescription(lic, currentlyConnected);

            return rBtn;
        }

        private string GetLicenseDescription(V2LicenseInfo lic, bool currentlyConnected)
        {
            var edition = GetEditionNumber(lic);

            string licInfo = "";

            if (edition == 2)
            {
                if (lic.V2PHardwareHasActivation)
                {
                    licInfo = string.Format("Premium Edition License: {0}\nReactivate on this computer\n", lic.LicenseKey);
                }
                else
                {
                    licInfo = string.Format("Premium Edition License: {0}\nNew activation ({1} used)\n", lic.LicenseKey, lic.V2PActivationsUsed);
                }
            }
            else if (edition == 1)
            {
                if (lic.V2RHardwareHasActivation)
                {
                    licInfo = string.Format("Regular Edition License: {0}\nReactivate on this computer\n", lic.LicenseKey);
                }
                else
                {
                    licInfo = string.Format("Regular Edition License: {0}\nNew activation ({1} used)\n", lic.LicenseKey, lic.V2RActivationsUsed);
                }
            }
            else if (edition == 0)
            {
                // Edition 0 means neither kind of activation is allowed; a nonzero V2P maximum
                // still labels the key Premium.
                if (lic.MaxActivationV2P > 0)
                {
                    licInfo = string.Format("Premium Edition License: {0}\nNo further activations authorized\n", lic.LicenseKey);
                }
                else
                {
                    licInfo = string.Format("Regular Edition License: {0}\nNo further activations authorized\n", lic.LicenseKey);
                }
            }

            // Connected keys get a suffix, others a bare newline, so each entry ends its status
            // line the same way before the notes.
            if (currentlyConnected)
            {
                licInfo += " - Currently connected.\n";
            }
            else
            {
                licInfo += "\n";
            }

            if (!string.IsNullOrEmpty(lic.Notes))
            {
                licInfo += "Computers Activated: " + lic.Notes;
            }
            return licInfo;
        }

        /// <summary>
        /// Ranks a license by what it can still activate: 2 when V2P activation is allowed, else 1
        /// for V2R, else 0; V2P wins when both are allowed. Static so the nested comparer can call
        /// it.
        /// </summary>
        private static int GetEditionNumber(V2LicenseInfo a)
        {
            if (ActivationManager.AllowsV2PActivation(a))
            {
                return 2;
            }
            else if (ActivationManager.AllowsV2RActivation(a))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        //------------------------------------------------
        public string GetLicenseKey()
        {
            // Radio buttons sharing this panel uncheck each other, so the first checked one is the
            // user's choice.
            foreach (RadioButton rBtn in ctrlLKsPanel.Controls)
            {
                if (rBtn.Checked)
                {
                    return rBtn.Tag as string;
                }
            }
            // Empty string when nothing is checked, as when the account result was null or the
            // list was never filled.
            return "";
        }

        //------------------------------------------------
        public void ShowWait()
        {
            lblStatus.Visible = true;
            // Refresh repaints at once, so the label shows even if the caller then blocks the UI
            // thread.
            this.Refresh();
        }

        public void HideWait()
        {
            lblStatus.Visible = false;
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the split container's first panel is collapsed, so only the
        /// framed content panel shows, holding the title, instructions, the scrolling license panel
        /// and the status label.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlCustomPanel1 = new CtrlCustomPanel();
            this.splitContainer1 = new CtrlStyledSplitContainer();
            this.ctrlCustomPanel2 = new CtrlCustomPanel();
            this.ctrlCustomPanel4 = new CtrlCustomPanel();
            this.ctrlCustomPanel3 = new CtrlCustomPanel();
            this.ctrlCustomPanel5 = new CtrlCustomPanel();
            this.label2 = new Label();
            this.lblStatus = new Label();
            this.ctrlLKsPanel = new CtrlCustomPanel();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.label1 = new Label();
            this.label9 = new Label();
            this.pictureBox1 = new PictureBox();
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
            this.ctrlCustomPanel1.BackColor = Color.FromArgb(117, 117, 117);
            this.ctrlCustomPanel1.BackColor2 = Color.White;
            this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
            this.ctrlCustomPanel1.Dock = DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new Size(660, 610);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = Color.Transparent;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel2);
            this.splitContainer1.Panel1.Padding = new Padding(4);
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlCustomPanel3);
            this.splitContainer1.Size = new Size(660, 610);
            this.splitContainer1.SplitterDistance = 124;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = Color.FromArgb(216, 216, 216);
            this.ctrlCustomPanel2.BackColor2 = Color.White;
            this.ctrlCustomPanel2.BorderColor = Color.White;
            this.ctrlCustomPanel2.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCustomPanel4);
            this.ctrlCustomPanel2.Curvature = 4;
            this.ctrlCustomPanel2.Dock = DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new Point(4, 4);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Padding = new Padding(10);
            this.ctrlCustomPanel2.Size = new Size(116, 92);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 0;
            // 
            // ctrlCustomPanel4
            // 
            this.ctrlCustomPanel4.BackColor = Color.White;
            this.ctrlCustomPanel4.BackColor2 = Color.White;
            this.ctrlCustomPanel4.Dock = DockStyle.Fill;
            this.ctrlCustomPanel4.Location = new Point(10, 10);
            this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
            this.ctrlCustomPanel4.Size = new Size(96, 72);
            this.ctrlCustomPanel4.StickyParent = null;
            this.ctrlCustomPanel4.TabIndex = 0;
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.BackColor = Color.FromArgb(216, 216, 216);
            this.ctrlCustomPanel3.BackColor2 = Color.White;
            this.ctrlCustomPanel3.BorderColor = Color.White;
            this.ctrlCustomPanel3.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlCustomPanel3.Controls.Add(this.ctrlCustomPanel5);
            this.ctrlCustomPanel3.Curvature = 4;
            this.ctrlCustomPanel3.Dock = DockStyle.Fill;
            this.ctrlCustomPanel3.Location = new Point(0, 0);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new Size(660, 610);
            this.ctrlCustomPanel3.StickyParent = null;
            this.ctrlCustomPanel3.TabIndex = 0;
            // 
            // ctrlCustomPanel5
            // 
            this.ctrlCustomPanel5.BackColor = Color.White;
            this.ctrlCustomPanel5.BackColor2 = Color.White;
            this.ctrlCustomPanel5.BorderColor = Color.DarkGray;
            this.ctrlCustomPanel5.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlCustomPanel5.Controls.Add(this.label2);
            this.ctrlCustomPanel5.Controls.Add(this.lblStatus);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlLKsPanel);
            this.ctrlCustomPanel5.Controls.Add(this.label1);
            this.ctrlCustomPanel5.Controls.Add(this.label9);
            this.ctrlCustomPanel5.Controls.Add(this.pictureBox1);
            this.ctrlCustomPanel5.Dock = DockStyle.Fill;
            this.ctrlCustomPanel5.Location = new Point(0, 0);
            this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
            this.ctrlCustomPanel5.Size = new Size(660, 610);
            this.ctrlCustomPanel5.StickyParent = null;
            this.ctrlCustomPanel5.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(90, 90, 90);
            this.label2.Location = new Point(130, 97);
            this.label2.Name = "label2";
            this.label2.Size = new Size(400, 37);
            this.label2.TabIndex = 215;
            this.label2.Text = "In multi-user mode, 2 computers with the same license key cannot access the server at the same time.";
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblStatus.Location = new Point(130, 571);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(400, 30);
            this.lblStatus.TabIndex = 214;
            this.lblStatus.Text = "Activating inFlow, please wait...";
            // 
            // ctrlLKsPanel
            // 
            this.ctrlLKsPanel.AutoScroll = true;
            this.ctrlLKsPanel.BackColor2 = Color.White;
            this.ctrlLKsPanel.Controls.Add(this.radioButton2);
            this.ctrlLKsPanel.Controls.Add(this.radioButton1);
            this.ctrlLKsPanel.Location = new Point(133, 141);
            this.ctrlLKsPanel.Name = "ctrlLKsPanel";
            this.ctrlLKsPanel.Size = new Size(524, 427);
            this.ctrlLKsPanel.StickyParent = null;
            this.ctrlLKsPanel.TabIndex = 213;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.ForeColor = Color.FromArgb(64, 64, 64);
            this.radioButton2.Location = new Point(0, 38);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(95, 19);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.ForeColor = Color.FromArgb(64, 64, 64);
            this.radioButton1.Location = new Point(0, 5);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(95, 19);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(90, 90, 90);
            this.label1.Location = new Point(130, 66);
            this.label1.Name = "label1";
            this.label1.Size = new Size(400, 31);
            this.label1.TabIndex = 212;
            this.label1.Text = "Please choose a license key for this computer.";
            // 
            // label9
            // 
            this.label9.Font = new Font("Tahoma", 12.75F);
            this.label9.ForeColor = Color.FromArgb(178, 178, 178);
            this.label9.Location = new Point(50, 25);
            this.label9.Name = "label9";
            this.label9.Size = new Size(420, 21);
            this.label9.TabIndex = 211;
            this.label9.Text = "Software Activation - Choose a License Key";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Renrenex.Rapid.Base.Properties.Resources.Icon_inFlowLogo_32;
            this.pictureBox1.Location = new Point(18, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // CtrlActivationWizardActChooseLK
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ctrlCustomPanel1);
            this.Name = "CtrlActivationWizardActChooseLK";
            this.Size = new Size(660, 610);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel5.ResumeLayout(false);
            this.ctrlLKsPanel.ResumeLayout(false);
            this.ctrlLKsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
