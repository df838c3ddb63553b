/*
 * Mirrors the receive column for unstock lines. The clicked state comes from IsUnstocked, and a
 * save passes the bare unstock line id to the unstock pre-save step, with no wrapper parameter
 * object.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;

    public class CtrlDGVUnstock : CtrlDGVHybridButtonImageColumn
    {
        public CtrlPurchaseOrderForm PurchaseOrderForm { get; set; }

        protected override bool DoIsClicked(int rowIndex)
        {
            return ((GenPurchaseOrderUnstockLine) DataGridView.Rows[rowIndex].DataBoundItem).IsUnstocked;
        }

        protected override void DoTriggerSave(int rowIndex)
        {
            // The row's bound item must be a GenPurchaseOrderUnstockLine, or the cast throws
            // before anything is queued.
            DataGridView
                .BeginInvoke(new BaseUserControl.SaveRecordDelegate(PurchaseOrderForm.SaveRecord),
                             new BaseUserControl.PreSaveOperation(PurchaseOrderForm.PreSaveOperationUnstock),
                             ((GenPurchaseOrderUnstockLine) DataGridView.Rows[rowIndex].DataBoundItem).
                                 PurchaseOrderUnstockLineId);
        }
    }
}
