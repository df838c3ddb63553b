/*
 * Builds a popup form that hosts a customer control in details-only view, opened on a new record,
 * tinted with the sales module's background color.
 */
using CustomerControl=Renrenex.Rapid.Module.CtrlCustomer;

namespace Renrenex.Rapid.Base
{
	public class FmBasePopupCustomer:FmBasePopup
	{
		public FmBasePopupCustomer()
		{
			CustomerControl ctrlCustomer= new CustomerControl();

			ctrlCustomer.Show(ShowPanel.DetailsOnly);
			ctrlCustomer.NewRecord();
			this.ctrlCustomPanel1.BackColor= FmRootWindow.Instance.ModuleBkgdColor[FmRootWindow.Modules.Sales];

			this.Text = "inFlow - Customer";
			// Fill docking makes the control resize with the panel it is added to next.
			ctrlCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel1.Controls.Add(ctrlCustomer);
		}
	}
}
