namespace SwitchToMultiUser {
    partial class FmSwitchToMultiUser {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSwitchToMultiUser));
            this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.bttnRestart = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlPassword = new System.Windows.Forms.TextBox();
            this.ctrlHost = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblHost = new System.Windows.Forms.Label();
            this.ctrlStyledPictureBox2 = new Renrenex.Rapid.Base.CtrlStyledPictureBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.ctrlStyledButton1 = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlLog = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlCustomPanel3.SuspendLayout();
            this.ctrlCustomPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(235)))), ((int)(((byte)(254)))));
            this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
            this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(235)))), ((int)(((byte)(254)))));
            this.ctrlCustomPanel3.Controls.Add(this.ctrlCustomPanel1);
            this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new System.Drawing.Size(412, 318);
            this.ctrlCustomPanel3.StickyParent = null;
            this.ctrlCustomPanel3.TabIndex = 18;
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
            this.ctrlCustomPanel1.BorderWidth = 2;
            this.ctrlCustomPanel1.Controls.Add(this.bttnRestart);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlPassword);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlHost);
            this.ctrlCustomPanel1.Controls.Add(this.lblPassword);
            this.ctrlCustomPanel1.Controls.Add(this.lblHost);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlStyledPictureBox2);
            this.ctrlCustomPanel1.Controls.Add(this.lblDesc);
            this.ctrlCustomPanel1.Controls.Add(this.linkLabel1);
            this.ctrlCustomPanel1.Controls.Add(this.lblStatus);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlStyledButton1);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLog);
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(412, 318);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // bttnRestart
            // 
            this.bttnRestart.AutoEllipsis = true;
            this.bttnRestart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnRestart.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnRestart.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnRestart.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnRestart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnRestart.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnRestart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnRestart.Location = new System.Drawing.Point(59, 317);
            this.bttnRestart.Name = "bttnRestart";
            this.bttnRestart.OverriddenSize = new System.Drawing.Size(294, 21);
            this.bttnRestart.Size = new System.Drawing.Size(294, 21);
            this.bttnRestart.TabIndex = 86;
            this.bttnRestart.Text = "Restart inFlow now";
            this.bttnRestart.UseVisualStyleBackColor = true;
            this.bttnRestart.Visible = false;
            this.bttnRestart.Click += new System.EventHandler(this.bttnRestart_Click);
            // 
            // ctrlPassword
            // 
            this.ctrlPassword.BackColor = System.Drawing.Color.White;
            this.ctrlPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlPassword.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlPassword.Location = new System.Drawing.Point(123, 287);
            this.ctrlPassword.Name = "ctrlPassword";
            this.ctrlPassword.ReadOnly = true;
            this.ctrlPassword.Size = new System.Drawing.Size(286, 13);
            this.ctrlPassword.TabIndex = 85;
            this.ctrlPassword.Text = "--Password---";
            this.ctrlPassword.Visible = false;
            // 
            // ctrlHost
            // 
            this.ctrlHost.BackColor = System.Drawing.Color.White;
            this.ctrlHost.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlHost.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlHost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlHost.Location = new System.Drawing.Point(123, 263);
            this.ctrlHost.Name = "ctrlHost";
            this.ctrlHost.ReadOnly = true;
            this.ctrlHost.Size = new System.Drawing.Size(286, 13);
            this.ctrlHost.TabIndex = 84;
            this.ctrlHost.Text = "--host--";
            this.ctrlHost.Visible = false;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblPassword.Location = new System.Drawing.Point(23, 287);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(99, 14);
            this.lblPassword.TabIndex = 83;
            this.lblPassword.Text = "Server Password:";
            this.lblPassword.Visible = false;
            // 
            // lblHost
            // 
            this.lblHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblHost.Location = new System.Drawing.Point(23, 263);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(99, 14);
            this.lblHost.TabIndex = 82;
            this.lblHost.Text = "Server Name:";
            this.lblHost.Visible = false;
            // 
            // ctrlStyledPictureBox2
            // 
            this.ctrlStyledPictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlStyledPictureBox2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledPictureBox2.Image = global::SwitchToMultiUser.Properties.Resources.v2_logo;
            this.ctrlStyledPictureBox2.Location = new System.Drawing.Point(61, 38);
            this.ctrlStyledPictureBox2.Name = "ctrlStyledPictureBox2";
            this.ctrlStyledPictureBox2.Size = new System.Drawing.Size(289, 77);
            this.ctrlStyledPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ctrlStyledPictureBox2.TabIndex = 81;
            this.ctrlStyledPictureBox2.TabStop = false;
            // 
            // lblDesc
            // 
            this.lblDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDesc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblDesc.Location = new System.Drawing.Point(26, 120);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(363, 48);
            this.lblDesc.TabIndex = 80;
            this.lblDesc.Text = "You can change this computer to a server.  This will allow other people to connec" +
                "t to this computer and work off from its data.";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.linkLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.linkLabel1.Location = new System.Drawing.Point(26, 276);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(363, 14);
            this.linkLabel1.TabIndex = 79;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "> Show Details";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(178)))), ((int)(((byte)(178)))));
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblStatus.Location = new System.Drawing.Point(26, 170);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(363, 43);
            this.lblStatus.TabIndex = 78;
            this.lblStatus.Text = "Success!  inFlow has been switched to a server.\r\n\r\nFor other computers to connect" +
                " to your server, they will need the following info:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlStyledButton1
            // 
            this.ctrlStyledButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlStyledButton1.AutoEllipsis = true;
            this.ctrlStyledButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.ctrlStyledButton1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.ctrlStyledButton1.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ctrlStyledButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.ctrlStyledButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlStyledButton1.Font = new System.Drawing.Font("Arial", 9F);
            this.ctrlStyledButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlStyledButton1.Location = new System.Drawing.Point(59, 216);
            this.ctrlStyledButton1.Name = "ctrlStyledButton1";
            this.ctrlStyledButton1.OverriddenSize = new System.Drawing.Size(294, 21);
            this.ctrlStyledButton1.Size = new System.Drawing.Size(294, 21);
            this.ctrlStyledButton1.TabIndex = 77;
            this.ctrlStyledButton1.Text = "Change this computer to a server";
            this.ctrlStyledButton1.UseVisualStyleBackColor = true;
            this.ctrlStyledButton1.Click += new System.EventHandler(this.ctrlStyledButton1_Click_1);
            // 
            // ctrlLog
            // 
            this.ctrlLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlLog.BackColor = System.Drawing.Color.White;
            this.ctrlLog.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlLog.ConvertEnterToTab = true;
            this.ctrlLog.ConvertEnterToTabForDialogs = false;
            this.ctrlLog.Location = new System.Drawing.Point(26, 323);
            this.ctrlLog.Multiline = true;
            this.ctrlLog.Name = "ctrlLog";
            this.ctrlLog.ReadOnly = true;
            this.ctrlLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctrlLog.Size = new System.Drawing.Size(363, 216);
            this.ctrlLog.TabIndex = 76;
            // 
            // FmSwitchToMultiUser
            // 
            this.AcceptButton = this.ctrlStyledButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 318);
            this.Controls.Add(this.ctrlCustomPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSwitchToMultiUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inFlow - Switch to Multi-Users Mode";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmSwitchToMultiUser_FormClosing);
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.ctrlCustomPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlStyledPictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel1;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlStyledButton1;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlLog;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblDesc;
        private Renrenex.Rapid.Base.CtrlStyledPictureBox ctrlStyledPictureBox2;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox ctrlPassword;
        private System.Windows.Forms.TextBox ctrlHost;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnRestart;

    }
}
