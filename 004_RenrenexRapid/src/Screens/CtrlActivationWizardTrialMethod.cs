/*
 * Handles an offline trial request. At load, a read-only box shows this computer's short hardware
 * key. The save button writes a request file holding that key and the typed e-mail, and the link
 * opens the request page. The wizard later reads the trial key the user types from the public
 * field ctrlTrialKey.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Activation wizard step for asking for a trial key without a connection: the user saves a
	/// request file with this computer's hardware key, sends it from another computer to the page
	/// shown, and types the trial key received into ctrlTrialKey, which the wizard reads on Next.
	/// </summary>
	public class CtrlActivationWizardTrialMethod : UserControl
	{
		private CtrlStyledTextBox txtHardwareKey;
		private CtrlStyledTextBox txtEmail;
		private CtrlStyledButton bttnSaveRequest;
		private LinkLabel lnkSendTo;
		/// <summary>
		/// Public so the wizard can read the typed trial key directly.
		/// </summary>
		public CtrlStyledTextBox ctrlTrialKey;

		public CtrlActivationWizardTrialMethod()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Request a trial key", "The trial key could not be requested over the internet.  Save a trial request file and send it from any computer to the page below; you will receive a trial key by e-mail.  Type it below and click Next.");
			SettingPageLayout.AddLabel(panel, "HardwareKey", "Hardware key", 15, 110);
			txtHardwareKey = new CtrlStyledTextBox();
			ScreenStyle.TextBox(txtHardwareKey, "txtHardwareKey", new Point(15 + SettingPageLayout.LabelWidth, 110), 280);
			// Read-only, so the user can copy the key but not change it.
			txtHardwareKey.ReadOnly = true;
			txtHardwareKey.TabIndex = 0;
			panel.Controls.Add(txtHardwareKey);
			SettingPageLayout.AddLabel(panel, "Email", "E-mail", 15, 140);
			txtEmail = new CtrlStyledTextBox();
			ScreenStyle.TextBox(txtEmail, "txtEmail", new Point(15 + SettingPageLayout.LabelWidth, 140), 280);
			txtEmail.TabIndex = 1;
			panel.Controls.Add(txtEmail);
			bttnSaveRequest = new CtrlStyledButton();
			// The ampersand makes S the keyboard shortcut for the button.
			ScreenStyle.Button(bttnSaveRequest, "bttnSaveRequest", "&Save Request File...", new Point(15 + SettingPageLayout.LabelWidth, 168));
			bttnSaveRequest.OverriddenSize = new Size(150, 21);
			bttnSaveRequest.Size = new Size(150, 21);
			bttnSaveRequest.TabIndex = 2;
			bttnSaveRequest.Click += bttnSaveRequest_Click;
			panel.Controls.Add(bttnSaveRequest);
			SettingPageLayout.AddLabel(panel, "SendTo", "Send it to", 15, 192);
			lnkSendTo = new LinkLabel();
			// The link text is the address itself, so the user can copy it to another computer.
			ScreenStyle.Link(lnkSendTo, "lnkSendTo", UIConstants.OfflineTrialRequestURL, new Point(15, 214), new Size(450, 16));
			lnkSendTo.TabIndex = 3;
			lnkSendTo.LinkClicked += delegate
			{
				try
				{
					// Opens the address with the default handler, usually the browser. Any failure
					// is swallowed, and the address stays visible to type by hand.
					Process.Start(UIConstants.OfflineTrialRequestURL);
				}
				catch (Exception)
				{
				}
			};
			panel.Controls.Add(lnkSendTo);
			SettingPageLayout.AddLabel(panel, "TrialKey", "Trial key", 15, 245);
			ctrlTrialKey = new CtrlStyledTextBox();
			ScreenStyle.TextBox(ctrlTrialKey, "ctrlTrialKey", new Point(15 + SettingPageLayout.LabelWidth, 245), 280);
			ctrlTrialKey.TabIndex = 4;
			panel.Controls.Add(ctrlTrialKey);
			Controls.Add(panel);
			Name = "CtrlActivationWizardTrialMethod";
			Size = new Size(486, 532);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!BaseUserControl.DesignMode)
			{
				// The key is read once when the step loads, and never in the designer.
				txtHardwareKey.Text = ActivationManager.Instance.HWInfo.GetShortHardwareKey();
			}
		}

		private void bttnSaveRequest_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				// The filter pairs a translated label with the "*.txt" pattern, separated by the
				// '|' that SaveFileDialog needs.
				dialog.Filter = LanguageHelper.GetResource("Text files") + " (*.txt)|*.txt";
				dialog.DefaultExt = "txt";
				dialog.FileName = "TrialRequest.txt";
				// The save is attempted only after the user confirms a file name, so cancelling
				// the dialog does nothing. The error popup appears only when
				// SaveTrialRequestFileForOffline returns false. The e-mail is trimmed before it is
				// written.
				if (dialog.ShowDialog(ParentForm) == DialogResult.OK
					&& !ActivationManager.Instance.SaveTrialRequestFileForOffline(new FileInfo(dialog.FileName), txtEmail.Text.Trim()))
				{
					DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error Saving Request File");
				}
			}
		}
	}
}
