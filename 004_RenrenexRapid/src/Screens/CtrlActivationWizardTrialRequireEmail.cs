using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Activation wizard step for a trial request that needs an e-mail address: the request is
	/// sent again with the address given, and a trial key that arrives by e-mail can be typed in
	/// ctrlTrialKey, which the wizard reads on Next.
	/// </summary>
	public class CtrlActivationWizardTrialRequireEmail : UserControl
	{
		private CtrlStyledTextBox txtEmail;
		private LinkLabel lnkRequest;
		public CtrlStyledTextBox ctrlTrialKey;

		public CtrlActivationWizardTrialRequireEmail()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Your e-mail address", "A trial key is sent to your e-mail address.  Enter your address and request the key, then type the key you receive below and click Next.");
			SettingPageLayout.AddLabel(panel, "Email", "E-mail", 15, 110);
			txtEmail = new CtrlStyledTextBox();
			ScreenStyle.TextBox(txtEmail, "txtEmail", new Point(15 + SettingPageLayout.LabelWidth, 110), 280);
			txtEmail.TabIndex = 0;
			panel.Controls.Add(txtEmail);
			lnkRequest = new LinkLabel();
			ScreenStyle.Link(lnkRequest, "lnkRequest", "Request my trial key", new Point(15 + SettingPageLayout.LabelWidth, 140), new Size(280, 16));
			lnkRequest.TabIndex = 1;
			lnkRequest.LinkClicked += lnkRequest_LinkClicked;
			panel.Controls.Add(lnkRequest);
			SettingPageLayout.AddLabel(panel, "TrialKey", "Trial key", 15, 180);
			ctrlTrialKey = new CtrlStyledTextBox();
			ScreenStyle.TextBox(ctrlTrialKey, "ctrlTrialKey", new Point(15 + SettingPageLayout.LabelWidth, 180), 280);
			ctrlTrialKey.TabIndex = 2;
			panel.Controls.Add(ctrlTrialKey);
			Controls.Add(panel);
			Name = "CtrlActivationWizardTrialRequireEmail";
			Size = new Size(486, 532);
		}

		private void lnkRequest_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (string.IsNullOrEmpty(txtEmail.Text.Trim()))
			{
				DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Please enter your e-mail address.");
				return;
			}
			((FmActivationWizard)ParentForm).RequestTrialKey(txtEmail.Text.Trim());
		}
	}
}
