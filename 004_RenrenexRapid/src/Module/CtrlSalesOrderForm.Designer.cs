namespace Renrenex.Rapid.Module
{
    using System;
    using Renrenex.Rapid.Base;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;

    public partial class CtrlSalesOrderForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions
    {
        private void CreateWorkOrder(bool justThisOrder)
        {
            EndEditToDatabinding();

            WorkOrder workOrder = _SalesOrder.BackOrderToWO(justThisOrder);

            if (workOrder == null || ((GenWorkOrder)workOrder).WorkOrderLineList.Any() == false)
            {
                DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Info,
                                          "No products in this order can be assembled by a work order.  Set up the bill of materials.");
                return;
            }

            // Display a new window with the new work order
            var ctrl = (CtrlWorkOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_WorkOrder);
            if (ctrl == null)
            {
                return;
            }
            ctrl.SuspendLayout();
            ctrl.Show(ShowPanel.PartialListingWithDetails);
            ctrl.ShowRecord(workOrder, true);
            // Make sure this form is tracking any changes that happen to the inventory.
            ListenForInventoryUpdates(ctrl.Form);
            ctrl.ResumeLayout(false);
        }

        private void createBackOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveBackOrder(BackOrderMethod.ByInventoryOnHand, true,
                          CompanyPreferences.Instance.AllowNegativeInventory);
        }

        private void splitOrderByPickedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveBackOrder(BackOrderMethod.ByPicked, true, CompanyPreferences.Instance.AllowNegativeInventory);
        }

        private void CtrlDGVDropdownQuantityColumn_CurrentTooltipNeeded(
            object sender, CtrlDGVDropdownQuantityColumn.CurrentTooltipNeededEventArgs args)
        {
            args.Tooltip = GetCurrentTooltip(args.Value);
        }

        private string GetCurrentTooltip(object value)
        {
            if (value is QuantityUomStruct)
            {
                EnumStatusIcon statusIcon = ((QuantityUomStruct)value).StatusIcon;
                switch (statusIcon)
                {
                    case EnumStatusIcon.None:
                        return "";
                    case EnumStatusIcon.NotEnoughAllLocations:
                        return "Not enough stock to fulfill all orders.  Right click for options.";
                    case EnumStatusIcon.NotEnoughItem:
                        return "Not enough stock to fulfill this order.  Right click for options.";
                    case EnumStatusIcon.NotEnoughLocation:
                        return
                            "Not enough stock in this location to fulfill this order.  Right click for options.";
                }
            }

            return "";
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
