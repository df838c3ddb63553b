/*
 * Three buttons each store one update choice and then close the dialog, and the message text comes
 * from the version information handed to the constructor. Enter triggers Update now and Escape
 * triggers Not now, because those are the accept and cancel buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Tells an administrator that a new version is out and asks when to update; UpdateChoice holds
	/// the answer for Program.CheckForUpdates, and closing the dialog means no update.
	/// </summary>
	public class DlgUpdateAvailable : FormWithFormClicked
	{
		private VersionChecker.SoftwareUpdateType _UpdateChoice = VersionChecker.SoftwareUpdateType.NoUpdate;

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblMessage;
		private CtrlStyledButton bttnUpdateNow;
		private CtrlStyledButton bttnUpdateAfterShutdown;
		private CtrlStyledButton bttnNotNow;

		public DlgUpdateAvailable(VersionChecker.NewVersionInformation newVersionInfo)
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			lblMessage.Text = newVersionInfo.MainText;
		}

		public VersionChecker.SoftwareUpdateType UpdateChoice
		{
			get { return _UpdateChoice; }
		}

		private void bttnUpdateNow_Click(object sender, EventArgs e)
		{
			_UpdateChoice = VersionChecker.SoftwareUpdateType.BeginUpdateNow;
			// Both update choices close with OK and only Not now returns Cancel, so callers must
			// read UpdateChoice rather than DialogResult to tell the two updates apart.
			DialogResult = DialogResult.OK;
		}

		private void bttnUpdateAfterShutdown_Click(object sender, EventArgs e)
		{
			_UpdateChoice = VersionChecker.SoftwareUpdateType.UpdateAfterShutdown;
			DialogResult = DialogResult.OK;
		}

		private void bttnNotNow_Click(object sender, EventArgs e)
		{
			_UpdateChoice = VersionChecker.SoftwareUpdateType.NoUpdate;
			DialogResult = DialogResult.Cancel;
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblMessage = new Label();
			bttnUpdateNow = new CtrlStyledButton();
			bttnUpdateAfterShutdown = new CtrlStyledButton();
			bttnNotNow = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(400, 240));
			ctrlCustomPanel1.Controls.Add(lblMessage);
			ctrlCustomPanel1.Controls.Add(bttnUpdateNow);
			ctrlCustomPanel1.Controls.Add(bttnUpdateAfterShutdown);
			ctrlCustomPanel1.Controls.Add(bttnNotNow);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblMessage
			// 
			ScreenStyle.Label(lblMessage, "lblMessage", string.Empty, new Point(30, 25), new Size(340, 150));
			// 
			// bttnUpdateNow
			// 
			ScreenStyle.Button(bttnUpdateNow, "bttnUpdateNow", "Update &now", new Point(60, 195));
			bttnUpdateNow.OverriddenSize = new Size(95, 21);
			bttnUpdateNow.Size = new Size(95, 21);
			bttnUpdateNow.TabIndex = 0;
			bttnUpdateNow.Click += bttnUpdateNow_Click;
			// 
			// bttnUpdateAfterShutdown
			// 
			ScreenStyle.Button(bttnUpdateAfterShutdown, "bttnUpdateAfterShutdown", "Update on &close", new Point(162, 195));
			bttnUpdateAfterShutdown.OverriddenSize = new Size(110, 21);
			bttnUpdateAfterShutdown.Size = new Size(110, 21);
			bttnUpdateAfterShutdown.TabIndex = 1;
			bttnUpdateAfterShutdown.Click += bttnUpdateAfterShutdown_Click;
			// 
			// bttnNotNow
			// 
			ScreenStyle.Button(bttnNotNow, "bttnNotNow", "Not now", new Point(279, 195));
			bttnNotNow.OverriddenSize = new Size(91, 21);
			bttnNotNow.Size = new Size(91, 21);
			bttnNotNow.TabIndex = 2;
			bttnNotNow.Click += bttnNotNow_Click;
			// 
			// DlgUpdateAvailable
			// 
			ScreenStyle.Dialog(this, "DlgUpdateAvailable", "Update Available", new Size(400, 240));
			AcceptButton = bttnUpdateNow;
			CancelButton = bttnNotNow;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
