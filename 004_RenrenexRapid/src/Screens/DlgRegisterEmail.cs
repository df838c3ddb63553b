/*
 * Shows a modal prompt filled with the given name and e-mail. Register sends the details to the
 * web service and saves them in the local registration, and it closes the dialog with OK only when
 * that save succeeds. The attribute writes happen in the caller after the dialog closes, however
 * it closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Offered when the company e-mail has changed since it was last seen: the user may register it
	/// to hear of updates, skip it this time, or ask never to be offered again. Whatever the
	/// choice, the e-mail is remembered so the same address is not offered twice.
	/// </summary>
	public class DlgRegisterEmail : FormWithFormClicked
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private CtrlCustomPanel ctrlCustomPanel1;
		private Label lblMessage;
		private Label lblContactName;
		private CtrlStyledTextBox txtContactName;
		private Label lblEmail;
		private CtrlStyledTextBox txtEmail;
		private CheckBox chkSendUpdates;
		private CheckBox chkDontAskAgain;
		private CtrlStyledButton bttnRegister;
		private CtrlStyledButton bttnNotNow;

		public DlgRegisterEmail()
		{
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);
		}

		/// <summary>
		/// Shows the dialog for the given company name and e-mail and acts on the answer.
		/// </summary>
		public void ShowRegisterEmail(Form owner, string name, string email)
		{
			txtContactName.Text = name;
			txtEmail.Text = email;
			// This blocks until the dialog closes, so the check box read below holds its final
			// state.
			ShowDialog(owner);

			// This stores the address passed in, not any edit typed into txtEmail.
			CompanyAttributeStore.Instance.Set(Company.COMPANY_ATTRIBUTE_LAST_EMAIL, email);
			if (chkDontAskAgain.Checked)
			{
				CompanyAttributeStore.Instance.SetBool(Company.COMPANY_ATTRIBUTE_SKIP_REGISTRATION, true);
			}
		}

		private void bttnRegister_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtEmail.Text.Trim()))
			{
				DlgPopupDialog.ShowDialog(this, PopupDialogType.Error, "Please enter an e-mail address.");
				// Returning without a DialogResult keeps the dialog open for a correction.
				return;
			}

			// The web service is told in the background, as the start-up wizard does; a failure
			// there does not stop the local record.
			try
			{
				string dbGuid = CmdGetStoredDBGUID.GetFromStoredProcedure().DBGUID;
				WSProxy.RegisterEmailAsync(dbGuid, HardwareInfo.Instance.GetShortHardwareKey(), txtContactName.Text, txtEmail.Text, chkSendUpdates.Checked);
			}
			catch (Exception ex)
			{
				log.Info(ex);
			}

			try
			{
				// Edits go to a clone, so the shared instance is replaced only if Save returns.
				inFlowRegistration registration = inFlowRegistration.Instance.Clone();
				registration.ContactName = txtContactName.Text;
				registration.Email = txtEmail.Text;
				registration.SendUpdates = chkSendUpdates.Checked;
				// A new registration uses Save(), and an existing one uses Save(true).
				inFlowRegistration.Instance = registration.IsNew ? registration.Save() : registration.Save(true);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// After a failed save, DialogResult stays unset and the dialog stays open.
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
		}

		private void InitializeComponent()
		{
			ctrlCustomPanel1 = new CtrlCustomPanel();
			lblMessage = new Label();
			lblContactName = new Label();
			txtContactName = new CtrlStyledTextBox();
			lblEmail = new Label();
			txtEmail = new CtrlStyledTextBox();
			chkSendUpdates = new CheckBox();
			chkDontAskAgain = new CheckBox();
			bttnRegister = new CtrlStyledButton();
			bttnNotNow = new CtrlStyledButton();
			ctrlCustomPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// ctrlCustomPanel1
			// 
			ScreenStyle.Panel(ctrlCustomPanel1, new Size(380, 250));
			ctrlCustomPanel1.Controls.Add(lblMessage);
			ctrlCustomPanel1.Controls.Add(lblContactName);
			ctrlCustomPanel1.Controls.Add(txtContactName);
			ctrlCustomPanel1.Controls.Add(lblEmail);
			ctrlCustomPanel1.Controls.Add(txtEmail);
			ctrlCustomPanel1.Controls.Add(chkSendUpdates);
			ctrlCustomPanel1.Controls.Add(chkDontAskAgain);
			ctrlCustomPanel1.Controls.Add(bttnRegister);
			ctrlCustomPanel1.Controls.Add(bttnNotNow);
			ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			// 
			// lblMessage
			// 
			ScreenStyle.Label(lblMessage, "lblMessage", "Register this e-mail address to hear about updates and tips for the program?", new Point(25, 20), new Size(330, 35));
			// 
			// lblContactName
			// 
			ScreenStyle.Label(lblContactName, "lblContactName", "Name", new Point(25, 70), new Size(100, 15));
			// 
			// txtContactName
			// 
			ScreenStyle.TextBox(txtContactName, "txtContactName", new Point(135, 66), 220);
			txtContactName.TabIndex = 0;
			// 
			// lblEmail
			// 
			ScreenStyle.Label(lblEmail, "lblEmail", "E-mail", new Point(25, 100), new Size(100, 15));
			// 
			// txtEmail
			// 
			ScreenStyle.TextBox(txtEmail, "txtEmail", new Point(135, 96), 220);
			txtEmail.TabIndex = 1;
			// 
			// chkSendUpdates
			// 
			ScreenStyle.Option(chkSendUpdates, "chkSendUpdates", "Send me news of updates", new Point(135, 125), new Size(220, 20));
			chkSendUpdates.Checked = true;
			chkSendUpdates.TabIndex = 2;
			// 
			// chkDontAskAgain
			// 
			ScreenStyle.Option(chkDontAskAgain, "chkDontAskAgain", "Don't ask me again", new Point(25, 165), new Size(330, 20));
			chkDontAskAgain.TabIndex = 3;
			// 
			// bttnRegister
			// 
			ScreenStyle.Button(bttnRegister, "bttnRegister", "&Register", new Point(199, 208));
			bttnRegister.TabIndex = 4;
			bttnRegister.Click += bttnRegister_Click;
			// 
			// bttnNotNow
			// 
			ScreenStyle.Button(bttnNotNow, "bttnNotNow", "&Not now", new Point(280, 208));
			bttnNotNow.DialogResult = DialogResult.Cancel;
			bttnNotNow.TabIndex = 5;
			// 
			// DlgRegisterEmail
			// 
			ScreenStyle.Dialog(this, "DlgRegisterEmail", "Register", new Size(380, 250));
			AcceptButton = bttnRegister;
			CancelButton = bttnNotNow;
			Controls.Add(ctrlCustomPanel1);
			ctrlCustomPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
