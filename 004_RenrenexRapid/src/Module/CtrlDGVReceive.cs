/*
 * Links a grid button-image column to purchase-order receive lines. Each row's clicked state is
 * read from its bound line's IsReceived flag, and a save queues the form's SaveRecord with the
 * receive pre-save step and that row's line id.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;

    public class CtrlDGVReceive : CtrlDGVHybridButtonImageColumn
    {
        public CtrlPurchaseOrderForm PurchaseOrderForm { get; set; }

        protected override bool DoIsClicked(int rowIndex)
        {
            return ((GenPurchaseOrderReceiveLine) DataGridView.Rows[rowIndex].DataBoundItem).IsReceived;
        }

        protected override void DoTriggerSave(int rowIndex)
        {
            // BeginInvoke queues the save on the grid's UI thread, so it runs after the current
            // grid event returns, not during it.
            DataGridView
                .BeginInvoke(new BaseUserControl.SaveRecordDelegate(PurchaseOrderForm.SaveRecord),
                             new BaseUserControl.PreSaveOperation(PurchaseOrderForm.PreSaveOperationReceive),
                             new CtrlPurchaseOrderForm.PreSaveOperationReceiveParam(
                                 ((GenPurchaseOrderReceiveLine) DataGridView.Rows[rowIndex].DataBoundItem).
                                     PurchaseOrderReceiveLineId,
                                 null));
        }
    }
}
