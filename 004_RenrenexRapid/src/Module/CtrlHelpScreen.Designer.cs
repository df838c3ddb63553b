namespace Renrenex.Rapid.Module
{
    partial class CtrlHelpScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            DisposeCleanup();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ctrlLoadingIcon = new System.Windows.Forms.PictureBox();
            this.ctrlBrowser = new System.Windows.Forms.WebBrowser();
            this.ctrlOpenBrowser = new System.Windows.Forms.LinkLabel();
            this.ctrlBottomLink = new System.Windows.Forms.LinkLabel();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlLoadingIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlLoadingIcon);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlBrowser);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(7, 2, 5, 7);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel1, visualTip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlOpenBrowser);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlBottomLink);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel2, visualTip2);
            this.splitContainer1.Size = new System.Drawing.Size(1014, 632);
            this.splitContainer1.SplitterDistance = 606;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer1, visualTip3);
            // 
            // ctrlLoadingIcon
            // 
            this.ctrlLoadingIcon.Image = global::Renrenex.Rapid.Base.Properties.Resources.Loader_white_bkgd;
            this.ctrlLoadingIcon.Location = new System.Drawing.Point(499, 295);
            this.ctrlLoadingIcon.Name = "ctrlLoadingIcon";
            this.ctrlLoadingIcon.Size = new System.Drawing.Size(16, 16);
            this.ctrlLoadingIcon.TabIndex = 1;
            this.ctrlLoadingIcon.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlLoadingIcon, visualTip4);
            // 
            // ctrlBrowser
            // 
            this.ctrlBrowser.AllowWebBrowserDrop = false;
            this.ctrlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBrowser.Location = new System.Drawing.Point(7, 2);
            this.ctrlBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctrlBrowser.Name = "ctrlBrowser";
            this.ctrlBrowser.ScriptErrorsSuppressed = true;
            this.ctrlBrowser.Size = new System.Drawing.Size(1002, 597);
            this.ctrlBrowser.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlBrowser, visualTip5);
            this.ctrlBrowser.Resize += new System.EventHandler(this.ctrlBrowser_Resize);
            // 
            // ctrlOpenBrowser
            // 
            this.ctrlOpenBrowser.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlOpenBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOpenBrowser.AutoSize = true;
            this.ctrlOpenBrowser.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlOpenBrowser.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlOpenBrowser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlOpenBrowser.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlOpenBrowser.Location = new System.Drawing.Point(879, 5);
            this.ctrlOpenBrowser.Name = "ctrlOpenBrowser";
            this.ctrlOpenBrowser.Size = new System.Drawing.Size(130, 15);
            this.ctrlOpenBrowser.TabIndex = 1;
            this.ctrlOpenBrowser.TabStop = true;
            this.ctrlOpenBrowser.Text = "Open in Web Browser.";
            this.ctrlOpenBrowser.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.visualTipProvider1.SetVisualTip(this.ctrlOpenBrowser, visualTip6);
            this.ctrlOpenBrowser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlOpenBrowser_LinkClicked);
            // 
            // ctrlBottomLink
            // 
            this.ctrlBottomLink.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlBottomLink.AutoSize = true;
            this.ctrlBottomLink.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlBottomLink.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlBottomLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlBottomLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlBottomLink.Location = new System.Drawing.Point(4, 5);
            this.ctrlBottomLink.Name = "ctrlBottomLink";
            this.ctrlBottomLink.Size = new System.Drawing.Size(64, 15);
            this.ctrlBottomLink.TabIndex = 0;
            this.ctrlBottomLink.TabStop = true;
            this.ctrlBottomLink.Text = "linkLabel1";
            this.ctrlBottomLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.visualTipProvider1.SetVisualTip(this.ctrlBottomLink, visualTip7);
            this.ctrlBottomLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlBottomLink_LinkClicked);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(255)))), ((int)(((byte)(248)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(255)))), ((int)(((byte)(247)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(242)))), ((int)(((byte)(235)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
            // 
            // CtrlHelpScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CtrlHelpScreen";
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip8);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlLoadingIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.LinkLabel ctrlBottomLink;
        private System.Windows.Forms.WebBrowser ctrlBrowser;
        private System.Windows.Forms.LinkLabel ctrlOpenBrowser;
        private System.Windows.Forms.PictureBox ctrlLoadingIcon;
    }
}
