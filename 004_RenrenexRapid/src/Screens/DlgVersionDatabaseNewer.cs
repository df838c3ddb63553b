using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Tells the user that the database was made by a newer version than this copy of the program,
	/// which then closes; the program has to be updated before it can open that database.
	/// </summary>
	public class DlgVersionDatabaseNewer : FormWithFormClicked
	{
		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblMessage;
		private CtrlStyledButton bttnClose;

		public DlgVersionDatabaseNewer(string softwareVersion, string databaseVersion)
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
			lblMessage.Text = string.Format(LanguageHelper.GetResource("The database (version {1}) was last used by a newer version of this program than the one installed here (version {0}).  Please install the newer version on this computer, then start the program again."), softwareVersion, databaseVersion);
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblMessage = new Label();
			bttnClose = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 180));
			ctrlCustomPanel1.Controls.Add(lblMessage);
			ctrlCustomPanel1.Controls.Add(bttnClose);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblMessage
			// 
			ScreenStyle.Label(lblMessage, "lblMessage", string.Empty, new Point(30, 25), new Size(320, 95));
			// 
			// bttnClose
			// 
			ScreenStyle.Button(bttnClose, "bttnClose", "&Close", new Point(275, 135));
			bttnClose.DialogResult = DialogResult.OK;
			bttnClose.TabIndex = 0;
			// 
			// DlgVersionDatabaseNewer
			// 
			ScreenStyle.Dialog(this, "DlgVersionDatabaseNewer", "Newer Database", new Size(380, 180));
			AcceptButton = bttnClose;
			CancelButton = bttnClose;
			Controls.Add(ctrlCustomPanel1);
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
