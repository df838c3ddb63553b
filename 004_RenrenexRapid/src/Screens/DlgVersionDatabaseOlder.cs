/*
 * Warns that the database is older than the program and, on request, runs DBPatch.exe from the
 * install directory and blocks until it exits. The click handler disables both buttons, shows a
 * status line and waits for the exit code. Exit codes 1 and 2 close the dialog. Any other code, or
 * a Win32Exception when the process is started, is logged and shown as a failure message, and the
 * dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Tells the user that the database is older than this copy of the program and offers to update
	/// it. The update is DBPatch, run from the install directory; when it succeeds the dialog
	/// closes with Retry and Program restarts the app on the updated database.
	/// </summary>
	public class DlgVersionDatabaseOlder : FormWithFormClicked
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblMessage;
		private Label lblStatus;
		private CtrlStyledButton bttnUpdate;
		private CtrlStyledButton bttnClose;

		public DlgVersionDatabaseOlder(string softwareVersion, string databaseVersion)
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			lblMessage.Text = string.Format(LanguageHelper.GetResource("The database (version {1}) is older than this program (version {0}) and has to be updated before it can be used.  Back up your data first if you have not done so.  Update the database now?"), softwareVersion, databaseVersion);
		}

		private void bttnUpdate_Click(object sender, EventArgs e)
		{
			// Both buttons stay disabled until the finally block turns them back on, whether the
			// patch ran or failed to start.
			bttnUpdate.Enabled = false;
			bttnClose.Enabled = false;
			lblStatus.ForeColor = ScreenStyle.TextColor;
			lblStatus.Text = LanguageHelper.GetResource("Updating the database, please wait...");
			lblStatus.Visible = true;
			// Refresh paints the status text now, because WaitForExit below blocks the UI thread
			// until the patch ends.
			Refresh();
			Cursor.Current = Cursors.WaitCursor;

			int exitCode;
			try
			{
				using (Process p = new Process())
				{
					p.StartInfo.WorkingDirectory = InFlowConstants.InstalledDirectory;
					p.StartInfo.FileName = "DBPatch.exe";
					p.Start();
					p.WaitForExit();
					exitCode = p.ExitCode;
				}
			}
			catch (Win32Exception ex)
			{
				log.Error(ex);
				// int.MinValue matches neither success code, so a process that could not start
				// falls through to the failure message.
				exitCode = int.MinValue;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
				bttnUpdate.Enabled = true;
				bttnClose.Enabled = true;
			}

			// DBPatch's success codes (DBPatchHelper.ReturnCode) are 1, nothing to update, and 2,
			// updated; its failures are negative, which arrive as the code plus 256 on some
			// platforms (-1 as 255).
			if (exitCode == 1 || exitCode == 2)
			{
				// Setting DialogResult closes the modal dialog with Retry.
				DialogResult = DialogResult.Retry;
				return;
			}
			log.Error("The database update failed with code " + exitCode);
			lblStatus.ForeColor = ScreenStyle.ErrorColor;
			// After a failure the user can press Update again, or press Close, which returns
			// Cancel.
			lblStatus.Text = LanguageHelper.GetResource("The database could not be updated.  In multi-user mode, update the program on the server computer first.");
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblMessage = new Label();
			lblStatus = new Label();
			bttnUpdate = new CtrlStyledButton();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 220));
			ctrlCustomPanel1.Controls.Add(lblMessage);
			ctrlCustomPanel1.Controls.Add(lblStatus);
			ctrlCustomPanel1.Controls.Add(bttnUpdate);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblMessage
			// 
			ScreenStyle.Label(lblMessage, "lblMessage", string.Empty, new Point(30, 25), new Size(320, 95));
			// 
			// lblStatus
			// 
			ScreenStyle.Label(lblStatus, "lblStatus", string.Empty, new Point(30, 125), new Size(320, 40));
			lblStatus.Visible = false;
			// 
			// bttnUpdate
			// 
			ScreenStyle.Button(bttnUpdate, "bttnUpdate", "&Update", new Point(194, 175));
			bttnUpdate.TabIndex = 0;
			bttnUpdate.Click += bttnUpdate_Click;
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(275, 175));
			bttnClose.DialogResult = DialogResult.Cancel;
			bttnClose.TabIndex = 1;
			// 
			// DlgVersionDatabaseOlder
			// 
			ScreenStyle.Dialog(this, "DlgVersionDatabaseOlder", "Update Database", new Size(380, 220));
			AcceptButton = bttnUpdate;
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
