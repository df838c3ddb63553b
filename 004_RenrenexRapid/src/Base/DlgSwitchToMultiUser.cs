/*
 * Offers two routes into multi-user mode plus a help link. Choosing an existing server hides this
 * dialog and shows the connection setup modally; a Retry result restarts the application. Choosing
 * this computer as server needs an administrator and a successful CanNavigateAway check. It then
 * launches SwitchToMultiUser.exe from the install directory and exits the application. A cancelled
 * UAC prompt ends the attempt silently. Each route queues a usage event before it acts.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Renrenex.Rapid.Base.Properties;

namespace Renrenex.Rapid.Base
{
	public class DlgSwitchToMultiUser : FormWithFormClicked
{
	#region "Class Variables and Constructor"

	private System.ComponentModel.IContainer components;
	private CtrlCustomPanel ctrlCustomPanel1;
	private System.Windows.Forms.LinkLabel linkMoreInfo;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.LinkLabel linkMeHost;
	private System.Windows.Forms.LinkLabel linkOtherHost;
	private CtrlStyledButton skinButton2;
	private CtrlStyledPictureBox ctrlStyledPictureBox2;
	private System.Windows.Forms.Label label2;

	private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

	public DlgSwitchToMultiUser()
	{
		SuspendLayout();
		InitializeComponent();
		// Localization happens in the constructor, inside the same suspend/resume pair as
		// InitializeComponent.
		UILanguage.RegisterAndUpdateAll(this);
		ResumeLayout(false);
	}

	#endregion

	private void linkOtherHost_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_ConnectionType, UsageTracker.Action.Change, "Switch to Multi-User mode - Client.");
		// The using block disposes the setup form once ShowDialog returns. This dialog is hidden
		// first, yet it is still passed as the owner.
		using (FmConnectionSetup dialog = new FmConnectionSetup(false))
		{
			Hide();
			DialogResult result = dialog.ShowDialog(this);
			// Only Retry triggers a restart. Any other result returns with no further action.
			if (result == DialogResult.Retry)
			{
				FmNewRootWindow.Instance.RestartApp();
			}
		}
	}

	private void linkMeHost_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		if (! CurrentSession.AppPrincipal.IsAdministrator)
		{
			// Non-administrators get an error popup owned by ParentForm, and nothing is tracked or
			// launched.
			DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Sorry, you need to be a system administrator to perform this action.");
			return;
		}

		// A false result aborts before tracking or launching anything.
		bool success = FmNewRootWindow.Instance.CanNavigateAway();

		if (!success)
		{
			return;
		}

		UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_ConnectionType, UsageTracker.Action.Change, "Switch to Multi-User mode - Server.");
		Process process = new Process();
		process.StartInfo.WorkingDirectory = InFlowConstants.InstalledDirectory;
		process.StartInfo.FileName = "SwitchToMultiUser.exe";

		try
		{
			process.Start();
		}
		catch (System.ComponentModel.Win32Exception ex)
		{
			if (ex.NativeErrorCode == 1223) // This is the Win32 message code for the user cancelling a UAC prompt
			{
				return;
			}
			else
			{
				// Any other launch failure propagates unchanged to the caller.
				throw;
			}
		}

		// This is reached only after the process has started, so the application exits only when
		// the launch succeeded.
		FmNewRootWindow.ExitApplication(false);
	}

	private void linkMoreInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		try
		{
			// Opens help article 1023 in a new, focused tab. Any exception is routed to the
			// standard handler so it does not escape the click event.
			FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.H_ViewArticle, FmNewRootWindow.TabAction.NewTabFocused, 1023);
		}
		catch (Exception ex)
		{
			StandardExceptionHandler.PublicInstance.HandleException(ex);
		}
	}

	private void skinButton2_Click(object sender, EventArgs e)
	{
		// The button also carries DialogResult.Cancel from the designer, so a modal caller sees
		// Cancel.
		Close();
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if ( this.components != null )
			{
				this.components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	/// <exclude />
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSwitchToMultiUser));
		this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
		this.ctrlStyledPictureBox2 = new Renrenex.Rapid.Base.CtrlStyledPictureBox();
		this.skinButton2 = new Renrenex.Rapid.Base.CtrlStyledButton();
		this.linkMoreInfo = new System.Windows.Forms.LinkLabel();
		this.label1 = new System.Windows.Forms.Label();
		this.linkMeHost = new System.Windows.Forms.LinkLabel();
		this.linkOtherHost = new System.Windows.Forms.LinkLabel();
		this.label2 = new System.Windows.Forms.Label();
		this.ctrlCustomPanel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) (this.ctrlStyledPictureBox2)).BeginInit();
		this.SuspendLayout();
		// 
		// ctrlCustomPanel1
		//
		this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
		this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
		this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb((byte) (166), (byte) (166), (byte) (166));
		this.ctrlCustomPanel1.BorderWidth = 2;
		this.ctrlCustomPanel1.Controls.Add(label2);
		this.ctrlCustomPanel1.Controls.Add(this.ctrlStyledPictureBox2);
		this.ctrlCustomPanel1.Controls.Add(this.skinButton2);
		this.ctrlCustomPanel1.Controls.Add(this.linkMoreInfo);
		this.ctrlCustomPanel1.Controls.Add(this.label1);
		this.ctrlCustomPanel1.Controls.Add(this.linkMeHost);
		this.ctrlCustomPanel1.Controls.Add(this.linkOtherHost);
		this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
		this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
		this.ctrlCustomPanel1.Size = new System.Drawing.Size(350, 378);
		this.ctrlCustomPanel1.StickyParent = null;
		this.ctrlCustomPanel1.TabIndex = 1;
		// 
		// ctrlStyledPictureBox2
		//
		this.ctrlStyledPictureBox2.BorderColor = System.Drawing.Color.LightGray;
		this.ctrlStyledPictureBox2.Image = (System.Drawing.Image) (resources.GetObject("ctrlStyledPictureBox2.Image"));
		this.ctrlStyledPictureBox2.Location = new System.Drawing.Point(75, 42);
		this.ctrlStyledPictureBox2.Name = "ctrlStyledPictureBox2";
		this.ctrlStyledPictureBox2.Size = new System.Drawing.Size(200, 77);
		this.ctrlStyledPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		this.ctrlStyledPictureBox2.TabIndex = 74;
		this.ctrlStyledPictureBox2.TabStop = false;
		// 
		// skinButton2
		//
		this.skinButton2.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.skinButton2.BackColor = System.Drawing.Color.FromArgb((byte) (245), (byte) (245), (byte) (245));
		this.skinButton2.BackColor2 = System.Drawing.Color.FromArgb((byte) (225), (byte) (225), (byte) (225));
		this.skinButton2.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
		this.skinButton2.BorderColor = System.Drawing.Color.FromArgb((byte) (200), (byte) (200), (byte) (200));
		this.skinButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.skinButton2.FlatStyle = FlatStyle.Flat;
		this.skinButton2.Font = new System.Drawing.Font("Arial", 9);
		this.skinButton2.ForeColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.skinButton2.Location = new System.Drawing.Point(244, 335);
		this.skinButton2.Name = "skinButton2";
		this.skinButton2.OverriddenSize = new System.Drawing.Size(75, 21);
		this.skinButton2.Size = new System.Drawing.Size(75, 21);
		this.skinButton2.TabIndex = 4;
		this.skinButton2.Text = "&Close";
		this.skinButton2.UseVisualStyleBackColor = true;
		this.skinButton2.Click += new System.EventHandler(this.skinButton2_Click);
		// 
		// linkMoreInfo
		//
		this.linkMoreInfo.ActiveLinkColor = System.Drawing.Color.FromArgb((byte) (148), (byte) (148), (byte) (148));
		this.linkMoreInfo.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.linkMoreInfo.DisabledLinkColor = System.Drawing.Color.FromArgb((byte) (148), (byte) (148), (byte) (148));
		this.linkMoreInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		this.linkMoreInfo.ForeColor = System.Drawing.Color.FromArgb((byte) (148), (byte) (148), (byte) (148));
		this.linkMoreInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.linkMoreInfo.LinkColor = System.Drawing.Color.FromArgb((byte) (148), (byte) (148), (byte) (148));
		this.linkMoreInfo.Location = new System.Drawing.Point(21, 311);
		this.linkMoreInfo.Name = "linkMoreInfo";
		this.linkMoreInfo.Size = new System.Drawing.Size(307, 14);
		this.linkMoreInfo.TabIndex = 3;
		this.linkMoreInfo.TabStop = true;
		this.linkMoreInfo.Text = "More information (help article)";
		this.linkMoreInfo.VisitedLinkColor = System.Drawing.Color.FromArgb((byte) (148), (byte) (148), (byte) (148));
		this.linkMoreInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMoreInfo_LinkClicked);
		// 
		// label1
		//
		this.label1.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		this.label1.ForeColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.label1.Location = new System.Drawing.Point(31, 135);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(288, 45);
		this.label1.TabIndex = 0;
		this.label1.Text = "To switch to multi-user mode, you'll need to pick a computer to act as the server" +
				" for inFlow.";
		// 
		// linkMeHost
		//
		this.linkMeHost.ActiveLinkColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkMeHost.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.linkMeHost.DisabledLinkColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkMeHost.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		this.linkMeHost.ForeColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkMeHost.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.linkMeHost.LinkColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkMeHost.Location = new System.Drawing.Point(21, 277);
		this.linkMeHost.Name = "linkMeHost";
		this.linkMeHost.Size = new System.Drawing.Size(307, 16);
		this.linkMeHost.TabIndex = 2;
		this.linkMeHost.TabStop = true;
		this.linkMeHost.Text = "Set up this computer as server";
		this.linkMeHost.VisitedLinkColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkMeHost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMeHost_LinkClicked);
		// 
		// linkOtherHost
		//
		this.linkOtherHost.ActiveLinkColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkOtherHost.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.linkOtherHost.DisabledLinkColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkOtherHost.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		this.linkOtherHost.ForeColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkOtherHost.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
		this.linkOtherHost.LinkColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkOtherHost.Location = new System.Drawing.Point(21, 241);
		this.linkOtherHost.Name = "linkOtherHost";
		this.linkOtherHost.Size = new System.Drawing.Size(307, 31);
		this.linkOtherHost.TabIndex = 1;
		this.linkOtherHost.TabStop = true;
		this.linkOtherHost.Text = "I have another computer already set up as server";
		this.linkOtherHost.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.linkOtherHost.VisitedLinkColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.linkOtherHost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOtherHost_LinkClicked);
		// 
		// label2
		//
		this.label2.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		this.label2.ForeColor = System.Drawing.Color.FromArgb((byte) (90), (byte) (90), (byte) (90));
		this.label2.Location = new System.Drawing.Point(31, 181);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(288, 60);
		this.label2.TabIndex = 75;
		this.label2.Text = "This should typically be the fastest computer you have.  The server computer shou" +
				"ld be kept turned on all the time, or whenever anyone may want to use inFlow.";
		// 
		// DlgSwitchToMultiUser
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(350, 378);
		this.Controls.Add(this.ctrlCustomPanel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DlgSwitchToMultiUser";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "inFlow - " + UILanguage.Caption_MultiUserMode;
		this.ctrlCustomPanel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) (this.ctrlStyledPictureBox2)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion
}
}
