using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Activation wizard step for asking for a trial key without a connection: the user sends this
	/// computer's hardware key from another computer and types the trial key received into
	/// ctrlTrialKey, which the wizard reads on Next.
	/// </summary>
	public class CtrlActivationWizardTrialMethod : UserControl
	{
		private CtrlStyledTextBox txtHardwareKey;
		public CtrlStyledTextBox ctrlTrialKey;

		public CtrlActivationWizardTrialMethod()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Request a trial key", "The trial key could not be requested over the internet.  Send the hardware key below to support from any computer; you will receive a trial key by e-mail.  Type it below and click Next.");
			SettingPageLayout.AddLabel(panel, "HardwareKey", "Hardware key", 15, 110);
			txtHardwareKey = new CtrlStyledTextBox();
			ScreenStyle.TextBox(txtHardwareKey, "txtHardwareKey", new Point(15 + SettingPageLayout.LabelWidth, 110), 280);
			txtHardwareKey.ReadOnly = true;
			txtHardwareKey.TabIndex = 0;
			panel.Controls.Add(txtHardwareKey);
			SettingPageLayout.AddLabel(panel, "TrialKey", "Trial key", 15, 150);
			ctrlTrialKey = new CtrlStyledTextBox();
			ScreenStyle.TextBox(ctrlTrialKey, "ctrlTrialKey", new Point(15 + SettingPageLayout.LabelWidth, 150), 280);
			ctrlTrialKey.TabIndex = 1;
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
				txtHardwareKey.Text = ActivationManager.Instance.HWInfo.GetShortHardwareKey();
			}
		}
	}
}
