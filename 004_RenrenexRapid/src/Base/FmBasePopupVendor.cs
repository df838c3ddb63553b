/*
 * Builds a popup hosting a vendor details-only control opened on a new blank record, filled into
 * the inherited panel and tinted with the Purchase module color.
 */
using System.Windows.Forms;

using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base {

	public class FmBasePopupVendor : FmBasePopup {

		public FmBasePopupVendor() {

			CtrlVendor c = new CtrlVendor();
			c.Show(ShowPanel.DetailsOnly);
			c.NewRecord();
			this.ctrlCustomPanel1.BackColor = FmRootWindow.Instance.ModuleBkgdColor[FmRootWindow.Modules.Purchase];
			this.Text = "inFlow - Vendor";
			c.Dock = DockStyle.Fill;
			this.ctrlCustomPanel1.Controls.Add(c);
		}

	}

}
