/*
 * Declares the customer form's shared static members: a logger, editable message format strings,
 * and a set of localized save messages built once when the type initializes. It also holds a
 * private address-kind enum and explicit IsDisposed implementations for two interfaces that both
 * declare that member.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlCustomerForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, ISavedWithNewObject
    {
        /// <summary>
        /// One logger, named after this type, is shared by every instance.
        /// </summary>
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CtrlCustomerForm));

        #region Get Message

        /// <summary>
        /// These public, writable format strings use {0} for the object name, but
        /// DefaultSaveMessages below takes its text from LanguageHelper, not from these fields.
        /// </summary>
        public static string StartSaving = "Saving {0}...";
        public static string FinishSavingNoChange = "No saving occurred!  {0} was not changed.";
        public static string FinishSavingSuccess = "Save successful!";
        public static string FinishSavingFailed = "Save Failed.  Changes are NOT saved.  Please try again.";

        #endregion Get Message

        /// <summary>
        /// The start and no-change templates receive "Customer" plus an empty second argument; the
        /// success and failure templates take no arguments.
        /// </summary>
        private static BaseUserControl.SaveMessages DefaultSaveMessages = new BaseUserControl.SaveMessages(
    LanguageHelper.GetMessage(MessageTemplate.StartSaving, "Customer", ""),
    LanguageHelper.GetMessage(MessageTemplate.FinishSavingNoChange, "Customer", ""),
    LanguageHelper.GetMessage(MessageTemplate.FinishSavingSuccess),
    LanguageHelper.GetMessage(MessageTemplate.FinishSavingFailed));

        #region Address Enum
        /// <summary>
        /// With no explicit values, Business through Other number 0 to 3.
        /// </summary>
        private enum Address
        {
            Business,
            Billing,
            Shipping,
            Other
        }
        #endregion
        #region ISecuredControl Members
        /// <summary>
        /// Both interfaces declare IsDisposed, so each explicit implementation forwards to the base
        /// class's IsDisposed and gives the same answer.
        /// </summary>
        bool Rapid.Base.ISecuredControl.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }
        #endregion
        #region IControlByOptions Members
        bool IControlByOptions.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }
        #endregion
    }
}
