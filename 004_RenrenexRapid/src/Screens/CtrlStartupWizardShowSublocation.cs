/*
 * Offers a yes or no choice about tracking stock in sublocations and exposes it as a boolean. No
 * is the default.
 */
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Start-up wizard step: whether stock is kept in sublocations (shelves, bins) within each
	/// location.
	/// </summary>
	public class CtrlStartupWizardShowSublocation : UserControl
	{
		private RadioButton rdoYes;
		private RadioButton rdoNo;

		public CtrlStartupWizardShowSublocation()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Sublocations", "Do you keep track of where in a location your stock is, such as a shelf or a bin?");
			rdoYes = new RadioButton();
			ScreenStyle.Option(rdoYes, "rdoYes", "Yes, keep stock in sublocations", new Point(15, 110), new Size(450, 20));
			rdoNo = new RadioButton();
			ScreenStyle.Option(rdoNo, "rdoNo", "No, the location is enough", new Point(15, 140), new Size(450, 20));
			rdoNo.Checked = true;
			panel.Controls.Add(rdoYes);
			panel.Controls.Add(rdoNo);
			Controls.Add(panel);
			Name = "CtrlStartupWizardShowSublocation";
			Size = new Size(486, 532);
		}

		public bool ShowSublocation
		{
			// Reads only rdoYes, so any state in which it is unchecked counts as no.
			get { return rdoYes.Checked; }
			set
			{
				// Both buttons are set, so the display and the getter agree for either value.
				rdoYes.Checked = value;
				rdoNo.Checked = !value;
			}
		}
	}
}
