/*
 * Shared declarations for the vendor details form: explicit IsDisposed members, a class-wide
 * logger, default save messages and an address-kind enum.
 */
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Renrenex.Rapid.Base;
using RenrenexBase = Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  public partial class CtrlVendorForm : RenrenexBase.BaseCtrlForm, RenrenexBase.ICtrlDetails, RenrenexBase.IAllowNavigateAway, RenrenexBase.ISecuredControl, RenrenexBase.IControlByOptions, RenrenexBase.ISavedWithNewObject
  {
    #region ISecuredControl Interface

    /// <summary>
    /// Explicit member, so callers that reach this control through ISecuredControl read the
    /// inherited IsDisposed.
    /// </summary>
    bool RenrenexBase.ISecuredControl.IsDisposed { get { return IsDisposed; } }

    #endregion

    #region IControlByOptions Interface

    /// <summary>
    /// Same forwarding for IControlByOptions.
    /// </summary>
    bool RenrenexBase.IControlByOptions.IsDisposed { get { return IsDisposed; } }

    #endregion

    // Details user control for Vendor

    #region Variables

    private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    /// <summary>
    /// Built once per type; only the start and no-change messages receive "Vendor" as a template
    /// argument.
    /// </summary>
    private static BaseUserControl.SaveMessages DefaultSaveMessages = new BaseUserControl.SaveMessages(
      LanguageHelper.GetMessage(MessageTemplate.StartSaving, "Vendor", "")
      , LanguageHelper.GetMessage(MessageTemplate.FinishSavingNoChange, "Vendor", "")
      , LanguageHelper.GetMessage(MessageTemplate.FinishSavingSuccess)
      , LanguageHelper.GetMessage(MessageTemplate.FinishSavingFailed)
      );

    private enum Address
    {
      /// <summary>
      /// Other follows implicitly as 1.
      /// </summary>
      Business = 0,
      Other
    }

    #endregion
  }
}
