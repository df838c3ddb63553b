/*
 * Lets the user pick one of two ways to activate, either a web account's e-mail and password or a
 * license key, and say whether the computer is online. The two radio buttons share one handler
 * that enables only the chosen method's boxes. OnLoad fills in details saved earlier by
 * ActivationManager. The wizard reads CurrentActivationMethod and IsConnected, calls the matching
 * Check method before the Get methods, and wraps the slow work in ShowWait and HideWait.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Activation wizard step that collects how to activate: with the web account's e-mail and
	/// password or with a license key, and whether this computer is online. It only checks that
	/// the input is complete; the wizard and the activation manager do the activating.
	/// </summary>
	public class CtrlActivationWizardActStart : UserControl
	{
		public enum ActivationMethod
		{
			inFlowAccount,
			LicenseKey
		}

		/// <summary>
		/// Only OnLoad writes to this log, when prefilling the saved details fails.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private RadioButton rdoAccount;
		private RadioButton rdoLicenseKey;
		private CtrlStyledTextBox txtEmail;
		private CtrlStyledTextBox txtPassword;
		private CtrlStyledTextBox txtLicenseKey;
		private CheckBox chkConnected;
		private Label lblError;
		private Label lblWait;

		public CtrlActivationWizardActStart()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Activate your license", "Sign in with the web account your license was bought with, or enter the license key you received.");
			// Input boxes start right after the label column, whose labels are indented to 35, so
			// changing LabelWidth moves every box.
			int x = 35 + SettingPageLayout.LabelWidth;

			rdoAccount = new RadioButton();
			ScreenStyle.Option(rdoAccount, "rdoAccount", "Sign in with my web account", new Point(15, 100), new Size(450, 20));
			// Both radios share one panel, so checking one unchecks the other. The account method
			// is the default.
			rdoAccount.Checked = true;
			rdoAccount.CheckedChanged += rdoMethod_CheckedChanged;
			panel.Controls.Add(rdoAccount);
			SettingPageLayout.AddLabel(panel, "Email", "E-mail", 35, 125);
			txtEmail = new CtrlStyledTextBox();
			ScreenStyle.TextBox(txtEmail, "txtEmail", new Point(x, 125), 250);
			panel.Controls.Add(txtEmail);
			SettingPageLayout.AddLabel(panel, "Password", "Password", 35, 155);
			txtPassword = new CtrlStyledTextBox();
			ScreenStyle.TextBox(txtPassword, "txtPassword", new Point(x, 155), 250);
			// Typed characters are masked. GetinFlowAcctPwd still returns the real text.
			txtPassword.UseSystemPasswordChar = true;
			panel.Controls.Add(txtPassword);

			rdoLicenseKey = new RadioButton();
			ScreenStyle.Option(rdoLicenseKey, "rdoLicenseKey", "Enter my license key", new Point(15, 195), new Size(450, 20));
			rdoLicenseKey.CheckedChanged += rdoMethod_CheckedChanged;
			panel.Controls.Add(rdoLicenseKey);
			SettingPageLayout.AddLabel(panel, "LicenseKey", "License key", 35, 220);
			txtLicenseKey = new CtrlStyledTextBox();
			ScreenStyle.TextBox(txtLicenseKey, "txtLicenseKey", new Point(x, 220), 250);
			// Only changes how the key looks while typed. GetLicenseKey upper-cases the text again
			// whatever the box holds.
			txtLicenseKey.CharacterCasing = CharacterCasing.Upper;
			panel.Controls.Add(txtLicenseKey);

			chkConnected = new CheckBox();
			ScreenStyle.Option(chkConnected, "chkConnected", "This computer is connected to the internet", new Point(15, 265), new Size(450, 20));
			// Assumes the computer is online unless the user clears it. The wizard reads this
			// through IsConnected.
			chkConnected.Checked = true;
			panel.Controls.Add(chkConnected);

			lblError = new Label();
			ScreenStyle.Label(lblError, "lblError", string.Empty, new Point(15, 300), new Size(450, 35));
			lblError.ForeColor = ScreenStyle.ErrorColor;
			panel.Controls.Add(lblError);
			lblWait = new Label();
			ScreenStyle.Label(lblWait, "lblWait", "Please wait...", new Point(15, 340), new Size(450, 20));
			// Stays hidden until ShowWait is called.
			lblWait.Visible = false;
			panel.Controls.Add(lblWait);

			Controls.Add(panel);
			Name = "CtrlActivationWizardActStart";
			Size = new Size(486, 532);
			// Checked was set to true before the handler was attached, so no event ran. This call
			// disables the license key box to match the default choice.
			rdoMethod_CheckedChanged(this, EventArgs.Empty);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// In the designer ActivationManager must not be touched, so no prefill happens.
			if (BaseUserControl.DesignMode)
			{
				return;
			}
			// The account and key saved by an earlier attempt are offered again.
			try
			{
				txtEmail.Text = ActivationManager.Instance.inFlowAcctEmail;
				string licenseKey = ActivationManager.Instance.LicenseKey;
				// With no saved key the box stays empty.
				if (!string.IsNullOrEmpty(licenseKey))
				{
					txtLicenseKey.Text = licenseKey;
				}
			}
			catch (Exception ex)
			{
				// A failure is only logged, and the step still shows with whatever fields were
				// filled.
				log.Error("Error prefilling the activation details from the registry", ex);
			}
		}

		/// <summary>
		/// Runs for both the button being unchecked and the one being checked, so it runs twice per
		/// switch with the same result. It clears the error because the message belongs to the
		/// other method.
		/// </summary>
		private void rdoMethod_CheckedChanged(object sender, EventArgs e)
		{
			txtEmail.Enabled = rdoAccount.Checked;
			txtPassword.Enabled = rdoAccount.Checked;
			txtLicenseKey.Enabled = rdoLicenseKey.Checked;
			lblError.Text = string.Empty;
		}

		public ActivationMethod CurrentActivationMethod
		{
			// Any state other than the account button being checked counts as LicenseKey.
			get { return rdoAccount.Checked ? ActivationMethod.inFlowAccount : ActivationMethod.LicenseKey; }
		}

		public bool IsConnected
		{
			get { return chkConnected.Checked; }
		}

		public bool CheckinFlowAccountValid()
		{
			// An e-mail is accepted only if '@' appears after the first character. For example,
			// "a@b" gives 1 and passes, while "@b" gives 0 and "ab" gives -1, and both fail. Any
			// non-empty password passes.
			if (GetinFlowAcctEmail().IndexOf('@') <= 0 || GetinFlowAcctPwd().Length == 0)
			{
				lblError.Text = LanguageHelper.GetResource("Please enter the e-mail and password of your web account.");
				return false;
			}
			// Clears a message left by an earlier failed check.
			lblError.Text = string.Empty;
			return true;
		}

		public bool CheckLicenseKeyValid()
		{
			// Checks the normalized key from GetLicenseKey, not the raw text.
			if (!ActivationManager.LicenseKeyFormatIsValid(GetLicenseKey()))
			{
				lblError.Text = LanguageHelper.GetResource("The license key is not valid.  Please check that it was typed exactly as you received it.");
				return false;
			}
			lblError.Text = string.Empty;
			return true;
		}

		public string GetinFlowAcctEmail()
		{
			return txtEmail.Text.Trim();
		}

		public string GetinFlowAcctPwd()
		{
			// Not trimmed, so leading or trailing spaces count as part of the password.
			return txtPassword.Text;
		}

		/// <summary>
		/// The key without the spaces and dashes it is often typed with.
		/// </summary>
		public string GetLicenseKey()
		{
			// For example, "abcd-ef 12" becomes "ABCDEF12".
			return txtLicenseKey.Text.Replace(" ", "").Replace("-", "").ToUpper();
		}

		public void ShowWait()
		{
			lblWait.Visible = true;
			// Refresh repaints at once, so the label appears even while the UI thread stays busy
			// with the call that follows.
			Refresh();
		}

		public void HideWait()
		{
			lblWait.Visible = false;
			Refresh();
		}
	}
}
