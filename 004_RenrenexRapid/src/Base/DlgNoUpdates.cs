/*
 * Shows a fixed dialog saying no updates are available, with a checkbox for also checking beta
 * updates. The constructor loads the checkbox from the "updates.checkforbeta" company attribute,
 * and OnLoad localizes the form. Pressing OK writes the checkbox back to that attribute and closes
 * with DialogResult.OK. Closing the dialog any other way leaves the stored setting as it was.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Csla;
using Renrenex.Rapid.Base.Properties;

namespace Renrenex.Rapid.Base {
    public class DlgNoUpdates : FormWithFormClicked {
        #region "Class Variables and Constructor"
        private System.ComponentModel.IContainer components;
        private CtrlStyledSplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox ctrlPic;
        private System.Windows.Forms.Label lblDialogText;
        private CtrlStyledButton bttnProceed;
        private CtrlStyledCheckBox ctrlAlsoCheckBeta;
        private System.Windows.Forms.Label label31;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public DlgNoUpdates() {
            SuspendLayout();
            InitializeComponent();
            // This runs after InitializeComponent, so the stored value replaces the designer's
            // default of checked. An unset attribute gives false.
            ctrlAlsoCheckBeta.Checked = CompanyAttributeStore.Instance.GetBoolWithDefault("updates.checkforbeta", false);
            ResumeLayout(false);
        }
        #endregion
        protected override void OnLoad(EventArgs e) {
            SuspendLayout();
            base.OnLoad(e);
            // Localization runs after the base load handlers. The suspend/resume pair batches the
            // text changes into a single layout.
            UILanguage.RegisterAndUpdateAll(this);
            ResumeLayout(false);
        }
        private void bttnProceed_Click(object sender, EventArgs e) {
            // This is the only place the setting is written, so it is saved only on OK.
            CompanyAttributeStore.Instance.SetBool("updates.checkforbeta", ctrlAlsoCheckBeta.Checked);
            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <exclude />
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgNoUpdates));
            splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            ctrlAlsoCheckBeta = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            label31 = new System.Windows.Forms.Label();
            ctrlPic = new System.Windows.Forms.PictureBox();
            lblDialogText = new System.Windows.Forms.Label();
            bttnProceed = new Renrenex.Rapid.Base.CtrlStyledButton();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ctrlPic)).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            //
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            //
            splitContainer1.Panel1.Controls.Add(ctrlAlsoCheckBeta);
            splitContainer1.Panel1.Controls.Add(label31);
            splitContainer1.Panel1.Controls.Add(ctrlPic);
            splitContainer1.Panel1.Controls.Add(lblDialogText);
            splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            // 
            // splitContainer1.Panel2
            //
            splitContainer1.Panel2.Controls.Add(bttnProceed);
            splitContainer1.Panel2MinSize = 40;
            splitContainer1.Size = new System.Drawing.Size(368, 159);
            splitContainer1.SplitterDistance = 118;
            splitContainer1.SplitterWidth = 1;
            splitContainer1.TabIndex = 1;
            // 
            // ctrlAlsoCheckBeta
            //
            ctrlAlsoCheckBeta.AutoSize = true;
            ctrlAlsoCheckBeta.Checked = true;
            ctrlAlsoCheckBeta.CheckState = System.Windows.Forms.CheckState.Checked;
            ctrlAlsoCheckBeta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ctrlAlsoCheckBeta.ForeColor = System.Drawing.Color.Black;
            ctrlAlsoCheckBeta.Location = new System.Drawing.Point(69, 88);
            ctrlAlsoCheckBeta.Name = "ctrlAlsoCheckBeta";
            ctrlAlsoCheckBeta.Size = new System.Drawing.Size(11, 11);
            ctrlAlsoCheckBeta.TabIndex = 202;
            // 
            // label31
            //
            label31.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label31.ForeColor = System.Drawing.Color.FromArgb(((byte)(90)), ((byte)(90)), ((byte)(90)));
            label31.Location = new System.Drawing.Point(86, 76);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(270, 34);
            label31.TabIndex = 203;
            label31.Text = "Also check for beta (pre-release) updates";
            label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ctrlPic
            //
            ctrlPic.BackgroundImage = (System.Drawing.Image)(resources.GetObject("ctrlPic.BackgroundImage"));
            ctrlPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ctrlPic.Location = new System.Drawing.Point(59, 38);
            ctrlPic.Name = "ctrlPic";
            ctrlPic.Size = new System.Drawing.Size(32, 32);
            ctrlPic.TabIndex = 9;
            ctrlPic.TabStop = false;
            // 
            // lblDialogText
            //
            lblDialogText.AutoEllipsis = true;
            lblDialogText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDialogText.ForeColor = System.Drawing.Color.FromArgb(((byte)(90)), ((byte)(90)), ((byte)(90)));
            lblDialogText.Location = new System.Drawing.Point(95, 34);
            lblDialogText.MaximumSize = new System.Drawing.Size(450, 999);
            lblDialogText.Name = "lblDialogText";
            lblDialogText.Size = new System.Drawing.Size(249, 38);
            lblDialogText.TabIndex = 8;
            lblDialogText.Text = "No new updates are available.";
            lblDialogText.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bttnProceed
            //
            bttnProceed.AutoEllipsis = true;
            bttnProceed.BackColor = System.Drawing.Color.FromArgb(((byte)(245)), ((byte)(245)), ((byte)(245)));
            bttnProceed.BackColor2 = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            bttnProceed.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            bttnProceed.BorderColor = System.Drawing.Color.FromArgb(((byte)(200)), ((byte)(200)), ((byte)(200)));
            bttnProceed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bttnProceed.Font = new System.Drawing.Font("Arial", 9F);
            bttnProceed.ForeColor = System.Drawing.Color.FromArgb(((byte)(90)), ((byte)(90)), ((byte)(90)));
            bttnProceed.Location = new System.Drawing.Point(128, 3);
            bttnProceed.Name = "bttnProceed";
            bttnProceed.OverriddenSize = new System.Drawing.Size(100, 21);
            bttnProceed.Size = new System.Drawing.Size(100, 21);
            bttnProceed.TabIndex = 6;
            bttnProceed.Text = "&OK";
            bttnProceed.UseVisualStyleBackColor = true;
            bttnProceed.Click += new System.EventHandler(bttnProceed_Click);
            // 
            // DlgNoUpdates
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(368, 159);
            Controls.Add(splitContainer1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "DlgNoUpdates";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ctrlPic)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
