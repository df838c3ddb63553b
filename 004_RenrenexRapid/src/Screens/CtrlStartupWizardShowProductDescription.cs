/*
 * Offers a yes or no choice about showing a description line under each product on orders, and
 * exposes it as a boolean. No is the default.
 */
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Start-up wizard step: whether orders show a description line under each product.
	/// </summary>
	public class CtrlStartupWizardShowProductDescription : UserControl
	{
		private RadioButton rdoYes;
		private RadioButton rdoNo;

		public CtrlStartupWizardShowProductDescription()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Product Descriptions", "Do you want to add a description to the products on your orders?");
			rdoYes = new RadioButton();
			ScreenStyle.Option(rdoYes, "rdoYes", "Yes, show a description for each product on orders", new Point(15, 110), new Size(450, 20));
			rdoNo = new RadioButton();
			ScreenStyle.Option(rdoNo, "rdoNo", "No, the product names are enough", new Point(15, 140), new Size(450, 20));
			rdoNo.Checked = true;
			panel.Controls.Add(rdoYes);
			panel.Controls.Add(rdoNo);
			Controls.Add(panel);
			Name = "CtrlStartupWizardShowProductDescription";
			Size = new Size(486, 532);
		}

		public bool ShowProductDescription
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
