/*
 * Decides whether a chosen submenu item belongs to a fixed set of items, drawn from every prefix
 * group (G, S, P, I, R, H).
 */
using System.Windows.Forms;

namespace Renrenex.Rapid.Base {
	public partial class FmNewRootWindow : FormWithFormClicked, IFormWithStatusBar, IInitializeClass, IControlByEdition, ISecuredControl, IControlByOptions {
		/// <summary>
		/// Result depends only on the argument, since no form state is read.
		/// </summary>
		private bool IsFullScreenAction(SubmenuItem action) {
			// All listed cases fall through to one shared return, so adding an item to the set
			// takes just one more case label.
			switch (action) {
				case SubmenuItem.G_Overview:
				case SubmenuItem.G_Dashboard:
				case SubmenuItem.G_GetStarted:
				case SubmenuItem.S_NewSQ:
				case SubmenuItem.S_NewSO:
				case SubmenuItem.S_SOList:
				case SubmenuItem.S_SOList_RecentOrders:
				case SubmenuItem.S_SOList_OpenOrders:
				case SubmenuItem.S_SOList_ShippedInvoicedOrders:
				case SubmenuItem.S_SOList_PaidOrders:
				case SubmenuItem.S_NewCustomer:
				case SubmenuItem.S_CustomersList:
				case SubmenuItem.P_NewPO:
				case SubmenuItem.P_POList:
				case SubmenuItem.P_POList_RecentOrders:
				case SubmenuItem.P_POList_OpenOrders:
				case SubmenuItem.P_POList_ReceivedOrders:
				case SubmenuItem.P_POList_PaidOrders:
				case SubmenuItem.P_NewVendor:
				case SubmenuItem.P_VendorsList:
				case SubmenuItem.I_NewProduct:
				case SubmenuItem.I_ProductsList:
				case SubmenuItem.I_ProductCategories:
				case SubmenuItem.I_CurrentStock:
				case SubmenuItem.I_MovementHistory:
				case SubmenuItem.I_CountSheet:
				case SubmenuItem.I_WorkOrder:
				case SubmenuItem.R_ReportsList:
				case SubmenuItem.R_ReportBase:
				case SubmenuItem.R_RecentReport1:
				case SubmenuItem.R_RecentReport2:
				case SubmenuItem.R_RecentReport3:
				case SubmenuItem.R_RecentReport4:
				case SubmenuItem.R_RecentReport5:
				case SubmenuItem.H_KnowledgeBase:
				case SubmenuItem.H_GetStarted:
					return true;
			}
			// Any value without a case label yields false here, including enum members added
			// later.
			return false;
		}
	}
}
