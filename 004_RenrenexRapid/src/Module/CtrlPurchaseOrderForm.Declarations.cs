/*
 * Declaration part of the partial CtrlPurchaseOrderForm. It holds the logger, the default
 * purchase-order save messages, explicit IsDisposed members for two interfaces, the parameter type
 * for pre-save receive operations, and the delegate signature for internal saves.
 */
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	public partial class CtrlPurchaseOrderForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions, IInventoryUpdated
	{
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A static initializer, so these messages are looked up once, in the language active when
        /// the type is first used.
        /// </summary>
        private static SaveMessages DefaultSaveMessages = new SaveMessages(
            LanguageHelper.GetMessage(MessageTemplate.StartSaving, "Purchase Order"),
            LanguageHelper.GetMessage(MessageTemplate.FinishSavingNoChange, "Purchase Order"),
            LanguageHelper.GetMessage(MessageTemplate.FinishSavingSuccess),
            LanguageHelper.GetMessage(MessageTemplate.FinishSavingFailed));

        /// <summary>
        /// Both interfaces report the control's own disposed state through the base IsDisposed.
        /// </summary>
        bool ISecuredControl.IsDisposed { get { return base.IsDisposed; } }
        bool IControlByOptions.IsDisposed { get { return base.IsDisposed; } }

        /// <summary>
        /// Carries one receive line's id plus a confirmation flag that is nullable, so it may be
        /// left unset.
        /// </summary>
        internal class PreSaveOperationReceiveParam
        {
            public int PurchaseOrderReceiveLineId;
            public bool? ConfirmedComplete;

            public PreSaveOperationReceiveParam(int purchaseOrderReceiveLineId, bool? confirmedComplete)
            {
                PurchaseOrderReceiveLineId = purchaseOrderReceiveLineId;
                ConfirmedComplete = confirmedComplete;
            }
        }

        private delegate SaveStatus SaveRecordDelegateInternal(PreSaveOperation op, object opParameter, SaveMessages saveMessages, bool allowNegativeInventory);
    }
}
