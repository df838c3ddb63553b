using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Activation wizard step shown while the purchase page is open in the browser: what to do
	/// once the license is bought.
	/// </summary>
	public class CtrlActivationWizardPurchase : UserControl
	{
		public CtrlActivationWizardPurchase()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Buy a license", "The purchase page has been opened in a new tab.  Once you have bought your license, you will receive it by e-mail.  Then click Next to activate it.");
			Controls.Add(panel);
			Name = "CtrlActivationWizardPurchase";
			Size = new Size(486, 532);
		}
	}
}
