/*
 * Holds the work order control's class-wide declarations: a logger, default save messages, two
 * interface IsDisposed members, tree icon values and a save delegate type.
 */
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Csla;
using CrystalDecisions.Windows.Forms;
using log4net;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlWorkOrderForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions, IInventoryUpdated
    {
    	private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    	/// <summary>
    	/// Static initializer runs once per type, so these four messages are resolved from the
    	/// language templates at first use and then shared by every instance; only the first two
    	/// receive the "Work Order" argument.
    	/// </summary>
    	private static BaseUserControl.SaveMessages DefaultSaveMessages = new BaseUserControl.SaveMessages (
    	LanguageHelper.GetMessage(MessageTemplate.StartSaving, "Work Order"),
    	LanguageHelper.GetMessage(MessageTemplate.FinishSavingNoChange, "Work Order"),
    	LanguageHelper.GetMessage(MessageTemplate.FinishSavingSuccess),
    	LanguageHelper.GetMessage(MessageTemplate.FinishSavingFailed)
    	);
    	
    	#region ISecuredControl Members
    	
    	/// <summary>
    	/// Forwards to the control's own IsDisposed so this interface reports the same disposal
    	/// state.
    	/// </summary>
    	bool ISecuredControl.IsDisposed{ get { return IsDisposed; } }
    	
    	#endregion
    	
    	#region IControlByOptions Members
    	
    	/// <summary>
    	/// Same forwarding as the ISecuredControl member.
    	/// </summary>
    	bool IControlByOptions.IsDisposed { get { return IsDisposed; } }
    	
    	#endregion
    	
        /// <summary>
        /// Members take values 0 to 5 in declaration order, so reordering changes each one's
        /// number.
        /// </summary>
        enum EnumTreeIconList
        {
            Root,
            FinishedProduct,
            IntermediateProduct,
            RawMaterial,
            Selected,
            FinishedProductOutOfStock
        }

    	private delegate BaseUserControl.SaveStatus SaveRecordDelegateInternal(PreSaveOperation op, object opParameter, BaseUserControl.SaveMessages saveMessages, bool allowNegativeInventory);
    		
    }
}
