/*
 * Builds the opening step of the activation wizard from one step panel holding three radio
 * buttons. The activate option starts checked, and ChoiceMade turns whichever button is checked
 * into a Choice value.
 */
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The first step of the activation wizard: try another edition, buy a license, or activate
	/// one already bought. The wizard reads ChoiceMade and takes the matching path.
	/// </summary>
	public class CtrlActivationWizardStart : UserControl
	{
		public enum Choice
		{
			TrialKey,
			Purchase,
			Activate
		}

		private RadioButton rdoTrialKey;
		private RadioButton rdoPurchase;
		private RadioButton rdoActivate;

		public CtrlActivationWizardStart()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Upgrade your edition", "What would you like to do?");
			rdoTrialKey = new RadioButton();
			ScreenStyle.Option(rdoTrialKey, "rdoTrialKey", "Try a higher edition for free", new Point(15, 110), new Size(450, 20));
			rdoPurchase = new RadioButton();
			ScreenStyle.Option(rdoPurchase, "rdoPurchase", "Buy a license", new Point(15, 140), new Size(450, 20));
			rdoActivate = new RadioButton();
			ScreenStyle.Option(rdoActivate, "rdoActivate", "I have bought a license and want to activate it", new Point(15, 170), new Size(450, 20));
			// Starting with one button checked means a choice always exists, so Next never sees an
			// empty selection.
			rdoActivate.Checked = true;
			panel.Controls.Add(rdoTrialKey);
			panel.Controls.Add(rdoPurchase);
			panel.Controls.Add(rdoActivate);
			Controls.Add(panel);
			Name = "CtrlActivationWizardStart";
			Size = new Size(486, 532);
		}

		public Choice ChoiceMade
		{
			get
			{
				if (rdoTrialKey.Checked) return Choice.TrialKey;
				if (rdoPurchase.Checked) return Choice.Purchase;
				// The three buttons share one panel, so only one can be checked, and this covers
				// the activate button.
				return Choice.Activate;
			}
		}
	}
}
