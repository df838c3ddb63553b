/*
 * Lets the user pick Standard or Free for the trial, defaulting to Standard. Each time the step
 * becomes visible it re-reads the days left from ActivationManager, and the wizard reads the
 * choice through TrialToSwitchTo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Activation wizard step shown once a trial is valid: which edition to use while it lasts.
	/// The wizard hands the choice to the activation manager.
	/// </summary>
	public class CtrlActivationWizardTrialSwitchEdition : UserControl
	{
		private Label lblDaysLeft;
		private RadioButton rdoStandard;
		private RadioButton rdoFree;

		public CtrlActivationWizardTrialSwitchEdition()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Choose your trial edition", "Which edition would you like to use during your trial?");
			lblDaysLeft = new Label();
			ScreenStyle.Label(lblDaysLeft, "lblDaysLeft", string.Empty, new Point(15, 100), new Size(450, 20));
			rdoStandard = new RadioButton();
			ScreenStyle.Option(rdoStandard, "rdoStandard", EnumEdition.GetDisplayText(EnumEdition.Enums.Standard), new Point(15, 130), new Size(450, 20));
			rdoFree = new RadioButton();
			ScreenStyle.Option(rdoFree, "rdoFree", EnumEdition.GetDisplayText(EnumEdition.Enums.Free), new Point(15, 160), new Size(450, 20));
			// Standard is the default, and the two radios share one panel, so exactly one is
			// always checked.
			rdoStandard.Checked = true;
			panel.Controls.Add(lblDaysLeft);
			panel.Controls.Add(rdoStandard);
			panel.Controls.Add(rdoFree);
			Controls.Add(panel);
			Name = "CtrlActivationWizardTrialSwitchEdition";
			Size = new Size(486, 532);
		}

		/// <summary>
		/// Runs each time the step is shown rather than once at load, so the count reflects a trial
		/// validated in an earlier step.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && !BaseUserControl.DesignMode)
			{
				int? daysLeft = ActivationManager.Instance.TrialDaysLeft;
				// With no days-left value the label is empty. Otherwise, for example, 14 fills
				// "{0}" to read "14 days are left in your trial."
				lblDaysLeft.Text = daysLeft.HasValue ? LanguageHelper.GetMessage("{0} days are left in your trial.", null, daysLeft.Value.ToString()) : string.Empty;
			}
		}

		public EnumEdition.Enums? TrialToSwitchTo
		{
			// Declared nullable but always returns a value, because one of the two radios is
			// always checked.
			get { return rdoStandard.Checked ? EnumEdition.Enums.Standard : EnumEdition.Enums.Free; }
		}
	}
}
