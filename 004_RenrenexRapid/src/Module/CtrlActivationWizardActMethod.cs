/*
 * Wizard page shown when online activation cannot connect, offering a retry or offline activation.
 * The constructor builds the controls, prefills the license key from ActivationManager, then
 * registers with UILanguage. Saving the key file first stores the typed license key through
 * ActivationManager, then writes the file. The parent wizard reads both entered keys through the
 * two getters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using System.IO;

using Renrenex.Rapid.Module;
using System.Diagnostics;

namespace Renrenex.Rapid.Module
{
	public class CtrlActivationWizardActMethod : UserControl
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public CtrlActivationWizardActMethod()
		{
			InitializeComponent();

			// Must run after InitializeComponent, because ctrlLicenseKey does not exist before it.
			PrefillLicenseKey();
			UILanguage.RegisterAndUpdateAll(this);
		}

		private void PrefillLicenseKey()
		{
			try
			{
				string licenseKey = ActivationManager.Instance.LicenseKey;

				// 32 matches the mask's four groups of eight letter slots; a value of any other
				// length, or null, leaves the box empty.
				if (licenseKey != null &&
					licenseKey.Length == 32)
				{
					ctrlLicenseKey.Text = licenseKey;
				}
			}
			catch (Exception e)
			{
				// Prefill failures are only logged, so the page still opens.
				log.Error("Error prefilling the license key from the registry",e);
			}
		}

        public string GetLicenseKey()
        {
            // The mask puts a space between groups, so "ABCDEFGH IJKLMNOP QRSTUVWX YZ012345"
            // yields 32 characters with no spaces.
            return ctrlLicenseKey.Text.Replace(" ", "").ToUpper();      
        }

        public string GetActivationKey()
        {
            // Removes every space and uppercases the text, so "ab12 cd34" becomes "AB12CD34".
            return ctrlStyledMaskedTextBox1.Text.Replace(" ", "").ToUpper();      
        }

		/// <summary>
		/// The cast requires this control to be hosted on FmActivationWizard.
		/// </summary>
		private void ctrlStyledButton1_Click(object sender, EventArgs e)
		{
			((FmActivationWizard)ParentForm).TryActivateOnline();
		}

        private void ctrlStyledButton2_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dr = saveFileDialog1.ShowDialog();
                // OK and Yes both count as confirmation; any other result does nothing.
                switch (dr)
                {
                    case DialogResult.OK:
                    case DialogResult.Yes:
                        FileInfo file = new FileInfo(saveFileDialog1.FileName);
                        
                        // The license key is stored before the file is written, whether or not the
                        // write succeeds.
                        ActivationManager.Instance.SaveLicenseKeyInRegistry(GetLicenseKey());

                        // A false result shows an error popup, while exceptions go to the shared
                        // handler below.
                        if (!ActivationManager.Instance.SaveKeyFileForOffline(file))
                        {
                            DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error Saving Key File");
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor-site.example/OfflineActivation.aspx");
            }
            catch (Exception)
            {
                
            }
        }

        private void ctrlStyledMaskedTextBox1_Click(object sender, EventArgs e)
        {
            // Selecting everything on click lets a pasted key replace the whole value.
            ctrlStyledMaskedTextBox1.SelectAll(); 
        }

        private void ctrlLicenseKey_Click(object sender, EventArgs e)
        {
            ctrlLicenseKey.SelectAll(); 
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 is collapsed, so only the Panel2 content is shown. Layout stays suspended until
        /// all children are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.saveFileDialog1 = new SaveFileDialog();
            this.ctrlCustomPanel1 = new CtrlCustomPanel();
            this.splitContainer1 = new CtrlStyledSplitContainer();
            this.ctrlCustomPanel2 = new CtrlCustomPanel();
            this.ctrlCustomPanel4 = new CtrlCustomPanel();
            this.ctrlCustomPanel3 = new CtrlCustomPanel();
            this.ctrlCustomPanel5 = new CtrlCustomPanel();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.ctrlLicenseKey = new CtrlStyledMaskedTextBox();
            this.label5 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.ctrlStyledMaskedTextBox1 = new CtrlStyledMaskedTextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.ctrlStyledButton2 = new CtrlStyledButton();
            this.ctrlStyledButton1 = new CtrlStyledButton();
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
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "inFlow_LicenseKey";
            this.saveFileDialog1.Filter = "inFlow Key File|*.key";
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
            this.ctrlCustomPanel5.Controls.Add(this.label10);
            this.ctrlCustomPanel5.Controls.Add(this.label8);
            this.ctrlCustomPanel5.Controls.Add(this.label6);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlLicenseKey);
            this.ctrlCustomPanel5.Controls.Add(this.label5);
            this.ctrlCustomPanel5.Controls.Add(this.linkLabel1);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlStyledMaskedTextBox1);
            this.ctrlCustomPanel5.Controls.Add(this.label4);
            this.ctrlCustomPanel5.Controls.Add(this.label3);
            this.ctrlCustomPanel5.Controls.Add(this.label2);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlStyledButton2);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlStyledButton1);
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
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Tahoma", 12.75F);
            this.label10.ForeColor = Color.FromArgb(178, 178, 178);
            this.label10.Location = new Point(107, 148);
            this.label10.Name = "label10";
            this.label10.Size = new Size(136, 21);
            this.label10.TabIndex = 241;
            this.label10.Text = "Online Activation";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Tahoma", 12.75F);
            this.label8.ForeColor = Color.FromArgb(178, 178, 178);
            this.label8.Location = new Point(107, 256);
            this.label8.Name = "label8";
            this.label8.Size = new Size(137, 21);
            this.label8.TabIndex = 240;
            this.label8.Text = "Offline Activation";
            // 
            // label6
            // 
            this.label6.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.FromArgb(64, 64, 64);
            this.label6.Location = new Point(111, 295);
            this.label6.Name = "label6";
            this.label6.Size = new Size(443, 15);
            this.label6.TabIndex = 238;
            this.label6.Text = "Step 1:  Enter your License Key:";
            // 
            // ctrlLicenseKey
            // 
            this.ctrlLicenseKey.BorderColor = Color.LightGray;
            this.ctrlLicenseKey.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlLicenseKey.HidePromptOnLeave = true;
            this.ctrlLicenseKey.Location = new Point(158, 312);
            this.ctrlLicenseKey.Mask = ">A>A>A>A>A>A>A>A >A>A>A>A>A>A>A>A >A>A>A>A>A>A>A>A >A>A>A>A>A>A>A>A";
            this.ctrlLicenseKey.Name = "ctrlLicenseKey";
            this.ctrlLicenseKey.PromptChar = ' ';
            this.ctrlLicenseKey.Size = new Size(335, 20);
            this.ctrlLicenseKey.TabIndex = 1;
            this.ctrlLicenseKey.Click += new EventHandler(this.ctrlLicenseKey_Click);
            // 
            // label5
            // 
            this.label5.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.FromArgb(64, 64, 64);
            this.label5.Location = new Point(167, 448);
            this.label5.Name = "label5";
            this.label5.Size = new Size(361, 15);
            this.label5.TabIndex = 236;
            this.label5.Text = "and get an Activation Key back";
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = Color.FromArgb(90, 90, 90);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.DisabledLinkColor = Color.FromArgb(90, 90, 90);
            this.linkLabel1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = Color.FromArgb(64, 64, 64);
            this.linkLabel1.LinkColor = Color.FromArgb(90, 90, 90);
            this.linkLabel1.Location = new Point(167, 429);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(342, 15);
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.vendor-site.example/software-offline-activation.aspx";
            this.linkLabel1.VisitedLinkColor = Color.FromArgb(90, 90, 90);
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ctrlStyledMaskedTextBox1
            // 
            this.ctrlStyledMaskedTextBox1.BorderColor = Color.LightGray;
            this.ctrlStyledMaskedTextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.ctrlStyledMaskedTextBox1.Location = new Point(111, 495);
            this.ctrlStyledMaskedTextBox1.Name = "ctrlStyledMaskedTextBox1";
            this.ctrlStyledMaskedTextBox1.PromptChar = ' ';
            this.ctrlStyledMaskedTextBox1.Size = new Size(397, 20);
            this.ctrlStyledMaskedTextBox1.TabIndex = 4;
            this.ctrlStyledMaskedTextBox1.Click += new EventHandler(this.ctrlStyledMaskedTextBox1_Click);
            // 
            // label4
            // 
            this.label4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.FromArgb(64, 64, 64);
            this.label4.Location = new Point(111, 413);
            this.label4.Name = "label4";
            this.label4.Size = new Size(397, 15);
            this.label4.TabIndex = 234;
            this.label4.Text = "Step 3:   Submit Key File to";
            // 
            // label3
            // 
            this.label3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(64, 64, 64);
            this.label3.Location = new Point(111, 479);
            this.label3.Name = "label3";
            this.label3.Size = new Size(417, 15);
            this.label3.TabIndex = 233;
            this.label3.Text = "Step 4:   Enter in Activation Key";
            // 
            // label2
            // 
            this.label2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(64, 64, 64);
            this.label2.Location = new Point(111, 361);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 15);
            this.label2.TabIndex = 232;
            this.label2.Text = "Step 2:";
            // 
            // ctrlStyledButton2
            // 
            this.ctrlStyledButton2.AutoEllipsis = true;
            this.ctrlStyledButton2.BackColor = Color.FromArgb(245, 245, 245);
            this.ctrlStyledButton2.BackColor2 = Color.FromArgb(225, 225, 225);
            this.ctrlStyledButton2.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ctrlStyledButton2.BorderColor = Color.FromArgb(200, 200, 200);
            this.ctrlStyledButton2.FlatStyle = FlatStyle.Flat;
            this.ctrlStyledButton2.Font = new Font("Arial", 9F);
            this.ctrlStyledButton2.ForeColor = Color.FromArgb(90, 90, 90);
            this.ctrlStyledButton2.Location = new Point(158, 358);
            this.ctrlStyledButton2.Name = "ctrlStyledButton2";
            this.ctrlStyledButton2.OverriddenSize = null;
            this.ctrlStyledButton2.Size = new Size(228, 21);
            this.ctrlStyledButton2.TabIndex = 2;
            this.ctrlStyledButton2.Text = "&Save Key File";
            this.ctrlStyledButton2.UseVisualStyleBackColor = true;
            this.ctrlStyledButton2.Click += new EventHandler(this.ctrlStyledButton2_Click);
            // 
            // ctrlStyledButton1
            // 
            this.ctrlStyledButton1.AutoEllipsis = true;
            this.ctrlStyledButton1.BackColor = Color.FromArgb(245, 245, 245);
            this.ctrlStyledButton1.BackColor2 = Color.FromArgb(225, 225, 225);
            this.ctrlStyledButton1.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ctrlStyledButton1.BorderColor = Color.FromArgb(200, 200, 200);
            this.ctrlStyledButton1.FlatStyle = FlatStyle.Flat;
            this.ctrlStyledButton1.Font = new Font("Arial", 9F);
            this.ctrlStyledButton1.ForeColor = Color.FromArgb(90, 90, 90);
            this.ctrlStyledButton1.Location = new Point(116, 188);
            this.ctrlStyledButton1.Name = "ctrlStyledButton1";
            this.ctrlStyledButton1.OverriddenSize = null;
            this.ctrlStyledButton1.Size = new Size(270, 21);
            this.ctrlStyledButton1.TabIndex = 0;
            this.ctrlStyledButton1.Text = "Try &Online Activation Again";
            this.ctrlStyledButton1.UseVisualStyleBackColor = true;
            this.ctrlStyledButton1.Click += new EventHandler(this.ctrlStyledButton1_Click);
            // 
            // label1
            // 
            this.label1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(90, 90, 90);
            this.label1.Location = new Point(116, 83);
            this.label1.Name = "label1";
            this.label1.Size = new Size(371, 46);
            this.label1.TabIndex = 212;
            this.label1.Text = "inFlow isn't able to connect to the online activation service.  You can check your computer's internet connection and try to activate online again, or you can activate offline.";
            // 
            // label9
            // 
            this.label9.Font = new Font("Tahoma", 12.75F);
            this.label9.ForeColor = Color.FromArgb(178, 178, 178);
            this.label9.Location = new Point(50, 25);
            this.label9.Name = "label9";
            this.label9.Size = new Size(435, 21);
            this.label9.TabIndex = 211;
            this.label9.Text = "Software Activation - Activation Method";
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
            // CtrlActivationWizardActMethod
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.ctrlCustomPanel1);
            this.Name = "CtrlActivationWizardActMethod";
            this.Size = new Size(660, 610);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel5.ResumeLayout(false);
            this.ctrlCustomPanel5.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private CtrlCustomPanel ctrlCustomPanel1;
        private CtrlStyledSplitContainer splitContainer1;
        private CtrlCustomPanel ctrlCustomPanel2;
        private CtrlCustomPanel ctrlCustomPanel3;
        private CtrlCustomPanel ctrlCustomPanel4;
        private CtrlCustomPanel ctrlCustomPanel5;
        private PictureBox pictureBox1;
        private Label label9;
        private Label label1;
        private CtrlStyledButton ctrlStyledButton2;
        private CtrlStyledButton ctrlStyledButton1;
        private Label label4;
        private Label label3;
        private Label label2;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Read by GetActivationKey; no mask is set, so free text is accepted.
        /// </summary>
        private CtrlStyledMaskedTextBox ctrlStyledMaskedTextBox1;
        private Label label5;
        private LinkLabel linkLabel1;
        private Label label6;
        /// <summary>
        /// Read by GetLicenseKey and prefilled by PrefillLicenseKey.
        /// </summary>
        private CtrlStyledMaskedTextBox ctrlLicenseKey;
        private Label label8;
        private Label label10;
 
	}
}
