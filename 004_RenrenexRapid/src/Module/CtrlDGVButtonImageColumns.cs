/*
 * Two grid columns for sales order restock lines and ship lines. Each reports whether its row's
 * bound line is already restocked or shipped. On a save request, each queues the form's SaveRecord
 * through BeginInvoke with a pre-save operation and that line's id.
 */
using System.Windows.Forms;

namespace Renrenex.Rapid.Module
{
    public class CtrlDGVRestock : Renrenex.Rapid.Base.CtrlDGVHybridButtonImageColumn
    {
        /// <summary>
        /// Form whose SaveRecord and pre-save operation DoTriggerSave binds into delegates, so it
        /// must be set before a save is triggered.
        /// </summary>
        public CtrlSalesOrderForm SalesOrderForm { get; set; }

        protected override bool DoIsClicked(int rowIndex)
        {
            // Rows must be bound to SalesOrderRestockLine; for any other bound type, the cast
            // throws.
            Renrenex.Rapid.Module.SalesOrderRestockLine restockLine = (SalesOrderRestockLine)DataGridView.Rows[rowIndex].DataBoundItem;
            return (restockLine.HasRestocked);
        }

        protected override void DoTriggerSave(int rowIndex)
        {
            // BeginInvoke defers the save until the grid's current event handling finishes, while
            // the row's id is read now as the argument array is built.
            DataGridView.BeginInvoke(new Base.BaseUserControl.SaveRecordDelegate(SalesOrderForm.SaveRecord)
                , new object[] { new Base.BaseUserControl.PreSaveOperation(SalesOrderForm.PreSaveOperationRestock), ((SalesOrderRestockLine)DataGridView.Rows[rowIndex].DataBoundItem).SalesOrderRestockLineId });
        }
    }

    public class CtrlDGVShipOut : Renrenex.Rapid.Base.CtrlDGVHybridButtonImageColumn
    {
        public CtrlSalesOrderForm SalesOrderForm { get; set; }

        protected override bool DoIsClicked(int rowIndex)
        {
            Renrenex.Rapid.Module.SalesOrderShipLine ShippedLine = ((SalesOrderShipLine)DataGridView.Rows[rowIndex].DataBoundItem);
            return ShippedLine.IsShipped;
        }

        protected override void DoTriggerSave(int rowIndex)
        {
            // Unlike the restock column, this column wraps the ship line id in a
            // PreSaveOperationShipParam before passing it.
            DataGridView.BeginInvoke(new Base.BaseUserControl.SaveRecordDelegate(SalesOrderForm.SaveRecord)
                , new object[] { new Base.BaseUserControl.PreSaveOperation(SalesOrderForm.PreSaveOperationShip)
                    , new CtrlSalesOrderForm.PreSaveOperationShipParam(((SalesOrderShipLine)DataGridView.Rows[rowIndex].DataBoundItem).SalesOrderShipLineId)});
        }
    }
}
