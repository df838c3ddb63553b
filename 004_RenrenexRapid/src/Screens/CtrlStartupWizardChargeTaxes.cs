/*
 * Offers three radio options for how many taxes apply to sales and exposes the choice as the Taxes
 * enum, with no tax chosen by default.
 */
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Start-up wizard step: whether orders are taxed, with one tax or with two.
	/// </summary>
	public class CtrlStartupWizardChargeTaxes : UserControl
	{
		public enum Taxes
		{
			NoTax,
			OneTax,
			TwoTax
		}

		private RadioButton rdoNoTax;
		private RadioButton rdoOneTax;
		private RadioButton rdoTwoTax;

		public CtrlStartupWizardChargeTaxes()
		{
			Control panel = SettingPageLayout.NewStepPanel();
			SettingPageLayout.AddStepHeader(panel, "Taxes", "Do you charge taxes on your sales?");
			rdoNoTax = new RadioButton();
			ScreenStyle.Option(rdoNoTax, "rdoNoTax", "No, I don't charge taxes", new Point(15, 110), new Size(450, 20));
			rdoOneTax = new RadioButton();
			ScreenStyle.Option(rdoOneTax, "rdoOneTax", "Yes, I charge one tax", new Point(15, 140), new Size(450, 20));
			rdoTwoTax = new RadioButton();
			ScreenStyle.Option(rdoTwoTax, "rdoTwoTax", "Yes, I charge two taxes (for example a state and a federal tax)", new Point(15, 170), new Size(450, 20));
			rdoNoTax.Checked = true;
			panel.Controls.Add(rdoNoTax);
			panel.Controls.Add(rdoOneTax);
			panel.Controls.Add(rdoTwoTax);
			Controls.Add(panel);
			Name = "CtrlStartupWizardChargeTaxes";
			Size = new Size(486, 532);
		}

		public Taxes ChargeTaxes
		{
			get
			{
				// Checks the two-tax option first; if none of the three is checked, the getter
				// falls back to NoTax.
				if (rdoTwoTax.Checked) return Taxes.TwoTax;
				if (rdoOneTax.Checked) return Taxes.OneTax;
				return Taxes.NoTax;
			}
			set
			{
				// Each option is set to whether it matches, so exactly one is checked for a
				// defined value. A value outside the enum unchecks all three, and the getter then
				// reads NoTax.
				rdoNoTax.Checked = value == Taxes.NoTax;
				rdoOneTax.Checked = value == Taxes.OneTax;
				rdoTwoTax.Checked = value == Taxes.TwoTax;
			}
		}
	}
}
