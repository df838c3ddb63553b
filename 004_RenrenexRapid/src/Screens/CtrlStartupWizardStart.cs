/*
 * Builds a welcome step from one step panel holding the shared header and a single hint label. It
 * reads no input and keeps no state, so the wizard only shows it.
 */
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The first step of the start-up wizard: what the wizard is for.
	/// </summary>
	public class CtrlStartupWizardStart : UserControl
	{
		public CtrlStartupWizardStart()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Welcome!", "A few questions set the program up for the way your company works.  Every answer can be changed later in the settings.");
			Label next = new Label();
			// The hint sits at y 110, the top used by the first option in the activation start
			// step.
			ScreenStyle.Label(next, "lblNext", "Click Next to begin.", new Point(15, 110), new Size(450, 20));
			panel.Controls.Add(next);
			Controls.Add(panel);
			Name = "CtrlStartupWizardStart";
			Size = new Size(486, 532);
		}
	}
}
