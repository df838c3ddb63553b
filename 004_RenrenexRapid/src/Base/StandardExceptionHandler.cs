/*
 * Turns exceptions raised during client operations into dialogs for the user and a status that
 * tells the caller whether the error was handled, ignored, or should be retried. HandleException
 * runs TryHandleException, which picks a handler by exception type. Data portal exceptions are
 * unwrapped recursively, and SQL exceptions are parsed into server-returned exceptions. A
 * server-returned exception carries a list of numbered errors: each is dispatched through a
 * per-instance table that maps error numbers to handler delegates, falling back to a default
 * handler, and the per-error statuses are merged into one result. Whatever is still Unhandled is
 * logged at fatal level and reported back as ErrorHandled, so HandleException never returns
 * Unhandled.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Renrenex.Rapid.Base.CustomDocument;
using Renrenex.Rapid.Module;
using Csla.Validation;
using System.Data.SqlClient;
using System.Web.Services.Protocols;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Instances differ only in their handler tables: both accessors build them with the same
    /// default registrations, and callers may then override entries per error number.
    /// </summary>
    public class StandardExceptionHandler
    {
        /// <summary>
        /// Created lazily on first read and then reused, so any handler registered on this instance
        /// stays in effect for every later caller that uses PublicInstance.
        /// </summary>
        public static StandardExceptionHandler PublicInstance
        {
            get
            {
                if (publicInstance == null)
                {
                    publicInstance = new StandardExceptionHandler(true);
                }
                return publicInstance;
            }
        }

        /// <summary>
        /// Every read builds a separate handler with fresh default registrations, so overrides
        /// registered on it do not touch the shared PublicInstance table.
        /// </summary>
        public static StandardExceptionHandler NewInstance
        {
            get { return new StandardExceptionHandler(true); }
        }

        /// <summary>
        /// Backing field for PublicInstance; it stays null until the property is first read.
        /// </summary>
        private static StandardExceptionHandler publicInstance;
        /// <summary>
        /// Maps an error number to one handler plus its stored parameters. A second registration
        /// for the same number replaces the first, because RegisterErrorHandler assigns through the
        /// indexer rather than using Add.
        /// </summary>
        private Dictionary<ServerReturnedError.ErrorNumber, ErrorHandlerWithParameters> registeredHandlers 
            = new Dictionary<ServerReturnedError.ErrorNumber, ErrorHandlerWithParameters>();

        /// <summary>
        /// Used by HandleError for any error number with no entry in registeredHandlers; it is
        /// assigned in InitializeDefaultHandlers.
        /// </summary>
        private ErrorHandlerDelegate defaultHandler;
        /// <summary>
        /// Private, so instances come only from the two static accessors, and both of them pass
        /// true.
        /// </summary>
        private StandardExceptionHandler(bool useDefaultHandlers)
        {
            // With false, neither the default handler nor the registration table would be filled.
            if (useDefaultHandlers)
            {
                InitializeDefaultHandlers();
            }
        }


        #region HandleException methods

        // calls the try function, which will return Unhandled or an ErrorHandled category constant
        // then handles the response, and logs the exception if unhandled
        public UIConstants.ErrorHandlingStatus HandleException(Exception ex)
        {
            // Passes no business object, so handlers that need one must fall back to data carried
            // on the exception itself.
            return this.HandleException(ex, null);
        }

        // calls the try function, which will return Unhandled or an ErrorHandled category constant
        // then handles the response, and logs the exception if unhandled
        public UIConstants.ErrorHandlingStatus HandleException(Exception ex, IRenrenexBusinessBase bo)
        {
            // Only an Unhandled result triggers logging. Ignore, Retry and ErrorHandled pass
            // straight back to the caller unchanged, so a caller can still see Retry and repeat
            // its operation.
            UIConstants.ErrorHandlingStatus status = this.TryHandleException(ex, bo);
            if (status == UIConstants.ErrorHandlingStatus.Unhandled)
            {
                // log it
                UnhandledException(ex);

                // set the status to handled
                status = UIConstants.ErrorHandlingStatus.ErrorHandled;
            }

            // After the rewrite above, the result is one of ErrorHandled, Ignore or Retry, never
            // Unhandled.
            return status;
        }

        /// <summary>
        /// Picks where the broken rules come from, in priority order: the business object passed
        /// in, then one stored in the exception's Data under the key "BusinessObject", and
        /// otherwise none, which gives a generic message.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleValidationException(ValidationException ex, IRenrenexBusinessBase bo)
        {
            if (bo != null)
            {
                // The object's own broken rules and readable name feed the dialog text.
                return this.HandleValidationException(ex, bo.GetFullBrokenRules(), bo.GetHumanReadableName());
            }
            else if (ex.Data.Contains("BusinessObject"))
            {
                // The as cast yields null when the stored value is not an IRenrenexBusinessBase.
                bo = ex.Data["BusinessObject"] as IRenrenexBusinessBase;
                return this.HandleValidationException(ex, bo.GetFullBrokenRules(), bo.GetHumanReadableName());
            }
            else
            {
                // With no object available, the message uses the default name "Data" and lists no
                // rules.
                return this.HandleValidationException(ex, null, null);
            }
        }

        // sets up structure for handling exceptions and then hands it off to the
        // error specific handlers for dealing with them.  Ultimately calls one of the functions below
        // for the known exception types, otherwise just returns Unhandled
        public UIConstants.ErrorHandlingStatus TryHandleException(Exception ex)
        {
            // Same dispatch as the two-argument overload, with no business object.
            return this.TryHandleException(ex, null);
        }

        // sets up structure for handling exceptions and then hands it off to the
        // error specific handlers for dealing with them.  Ultimately calls one of the functions below
        // for the known exception types, otherwise just returns Unhandled
        public UIConstants.ErrorHandlingStatus TryHandleException(Exception ex, IRenrenexBusinessBase bo)
        {
            // The checks run top to bottom and each branch returns, so only the first matching
            // type is handled; a subclass of an earlier type will never reach a later branch.
            if (ex is ValidationException)
            {
                return this.HandleValidationException(ex as ValidationException, bo);
            }
            else if (ex is Csla.DataPortalException)
            {
                // The data portal wraps the exception thrown in business code. Recursing on
                // BusinessException dispatches the inner exception with the same bo, and nested
                // wrappers are peeled off one level per call.
                return this.TryHandleException(((Csla.DataPortalException)ex).BusinessException, bo);
            }
            else if (ex is ServerReturnedException)
            {
                return this.TryHandleServerReturnedException(ex as ServerReturnedException, bo);
            }
            else if (ex is SqlException)
            {
                // Raw SQL errors are first turned into a ServerReturnedException, so they go
                // through the same numbered error table as errors returned by the server.
                ServerReturnedException sre = SqlErrorParser.PublicInstance.ParseSqlException(ex as SqlException);
                return this.TryHandleServerReturnedException(sre, bo);
            }
            else if (ex is OperationException)
            {
                // Operation exceptions carry their own title and description, which are shown as
                // they are.
                return this.HandleOperationException(ex as OperationException);
            }
            else if (ex is Renrenex.Rapid.Module.InvalidTrialException)
            {
                // Trial key problems show the exception's message in a warning dialog.
                return this.HandleInvalidTrialException(ex as Renrenex.Rapid.Module.InvalidTrialException);
            }
            else if (ex is Renrenex.Rapid.Module.InvalidActivationException)
            {
                // Activation problems show the exception's message in a warning dialog.
                return this.HandleInvalidActivationException(ex as Renrenex.Rapid.Module.InvalidActivationException);
            }
            else if (ex is System.Net.WebException)
            {
                // Network failures get one fixed message; the WebException details are neither
                // shown nor logged.
                return this.HandleSystemNetWebException(ex as System.Net.WebException);
            }
            else if (ex is System.Web.Services.Protocols.SoapException)
            {
                // SOAP faults may carry an error message in the detail element.
                return this.HandleSoapException(ex as System.Web.Services.Protocols.SoapException);
            }
            else if (ex is WordNotInstalledException)
            {
                // Shown when a custom document feature needs the word processor and it is absent.
                return this.HandleWordNotInstalledException(ex as WordNotInstalledException);
            }
            else if (ex is MailMergingException)
            {
                // Mail merge failures get a dialog with a help link.
                return this.HandleMailMergingException(ex as MailMergingException);
            }
            // Any other exception type, including plain system exceptions, comes back as
            // Unhandled, and HandleException then logs it as fatal.
            return UIConstants.ErrorHandlingStatus.Unhandled;
        }

        /// <summary>
        /// Uses the exception's Title as the caption and its Description as the body, with a
        /// warning icon.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleOperationException(OperationException ex)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, ex.Description, ex.Title, 
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }
        /// <summary>
        /// The exception message becomes the body under a fixed caption.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleInvalidActivationException(InvalidActivationException ex)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm,
                ex.Message,
                "Error with inFlow license activation",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }
        /// <summary>
        /// Same pattern as the activation handler, with a caption about the trial key.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleInvalidTrialException(InvalidTrialException ex)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm,
                ex.Message,
                "Error with inFlow trial key",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Caption and body are the same fixed text.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleSystemNetWebException(WebException ex)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm,
                "Error connecting to inFlow Web Service",
                "Error connecting to inFlow Web Service",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Reads the ErrorMessage attribute from the fault's Detail element and shows it. If the
        /// attribute is missing or empty, a generic connection message is shown instead.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleSoapException(SoapException ex)
        {
            // Detail is an XmlNode; the as cast gives null when it is not an element.
            XmlElement e = ex.Detail as XmlElement;
            // When Detail is not an element, no dialog appears, yet the method still reports
            // ErrorHandled.
            if (e != null)
            {
                string msg = e.GetAttribute("ErrorMessage");
                // An absent attribute makes GetAttribute return an empty string, so both missing
                // and empty values take the generic branch.
                if (!string.IsNullOrEmpty(msg))
                {
                    DlgPopupDialog.ShowDialog(Form.ActiveForm,
                        PopupDialogType.Error,
                        msg);
                }
                else
                {
                    DlgPopupDialog.ShowDialog(Form.ActiveForm,
                        PopupDialogType.Error, 
                        "Unknown error connecting to inFlow Web Service");
                }
            }

            // Always ErrorHandled, so SOAP faults are never logged by HandleException.
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }


        /// <summary>
        /// The exception object is not read; a fixed warning with an empty caption is shown.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleWordNotInstalledException(
            WordNotInstalledException wordNotInstalledException)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, "In order to work with Custom Documents, you need to have Microsoft Word on this computer.", "",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Shows an error dialog whose "More help" link runs EventHandlerMailMergeHelp when
        /// clicked.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleMailMergingException(MailMergingException mailMergingException)
        {
            // The argument list follows DlgPopupDialogWithLink.ShowDialog: dialog type, button
            // text, two empty strings, message, a flag, link text, and click handler.
            DlgPopupDialogWithLink.ShowDialog(Form.ActiveForm, 
                PopupDialogType.Error,
                "OK",
                "",
                "",
                "Error mail merging document.  This might be because your custom document is not set up properly or is from a newer version of Word.",
                true,
                "More help",
                new EventHandler(EventHandlerMailMergeHelp));
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }
        /// <summary>
        /// Asks the root window to open the mail merge troubleshooting page in a new, focused tab,
        /// instead of starting an external process.
        /// </summary>
        private void EventHandlerMailMergeHelp(object sender, EventArgs e)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.O_GoToWebURL, FmNewRootWindow.TabAction.NewTabFocused,
                UIConstants.MailMergeTroubleshootingURL);
        }

        /// <summary>
        /// Builds one message from a header line plus one line per broken rule in the form
        /// "Property - Description", then shows it under the caption "Error Saving".
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleValidationException(ValidationException ex, List<BrokenRule> brokenRules, string objectName)
        {
            // A null objectName turns the header into "Data is not valid and cannot be saved."
            string message = LanguageHelper.GetMessage("{0} is not valid and cannot be saved.",
                (objectName != null ? objectName : "Data"), "");

            // A null rule list leaves the header alone in the message; an empty list gives the
            // same result.
            if (brokenRules != null)
            {
                string property, broken;
                foreach (BrokenRule rule in brokenRules)
                {
                    // The rule's property code is converted for display before it is written into
                    // the line.
                    property = Util.CodeToHumanReadable(rule.Property);
                    broken = rule.Description;
                    // The description is rewritten in place through ref, so broken holds the
                    // spaced form that is appended below.
                    Util.InsertSpaceBeforeUpperCase(ref broken);
                    // Each rule starts on a new line. For example, two rules produce the header
                    // plus two lines separated by "\n".
                    message += "\n" + property + " - " + broken;
                }
            }
            DlgPopupDialog.ShowDialog(Form.ActiveForm, message, "Error Saving",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }
        /// <summary>
        /// Handles only a data portal exception whose inner exception is a ServerReturnedException;
        /// any other inner type is reported as Unhandled.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleDataPortalException(Csla.DataPortalException ex, IRenrenexBusinessBase bo)
        {

            if (ex.BusinessException is ServerReturnedException)
            {
                return this.TryHandleServerReturnedException((ServerReturnedException)ex.BusinessException, bo);
            }

            return UIConstants.ErrorHandlingStatus.Unhandled;
        }


        /// <summary>
        /// Writes the exception between START and END marker lines at fatal level, so one unhandled
        /// error stands out as a block in the log.
        /// </summary>
        protected void UnhandledException(Exception ex)
        {
            // Any failure inside logging is swallowed, so reporting an unhandled error can never
            // throw back into the caller's error path.
            try
            {
                log.Fatal("============ Unhandled Exception START ================");
                log.Fatal(ex.Message, ex);
                log.Fatal("============ Unhandled Exception END   ================");
            }
            catch (Exception)
            {
                // do nothing since we can't log here
            }
        }

        // handles all the errors in the server returned exception by calling the specfic 
        // handler registered for each error, or the default handler if none is registered.
        // If this function doesn't "handle" the set of errors (returns unhandled), then
        // HandleException will log the exception.
        protected UIConstants.ErrorHandlingStatus TryHandleServerReturnedException(ServerReturnedException sre, IRenrenexBusinessBase bo)
        {
            // Every error in sre is dispatched, and each handler may show its own dialog; the loop
            // never stops early. The per-error results are then merged into one status.
            UIConstants.ErrorHandlingStatus returnVal;

            // The starting value depends on whether the parser flagged an unknown error. An
            // exception with no errors and no unknown error therefore returns Ignore.
            if (sre.HasUnknownError)
            {
                returnVal = UIConstants.ErrorHandlingStatus.Unhandled;
            }
            else
            {
                returnVal = UIConstants.ErrorHandlingStatus.Ignore;
            }

            UIConstants.ErrorHandlingStatus innerVal;
            // Each error is handled with the whole exception passed along, so a handler can
            // inspect sibling errors.
            foreach (ServerReturnedError error in sre.Errors)
            {
                innerVal = HandleError(error, sre, bo);
                // Retry wins once seen: after any handler returns Retry, the result stays Retry
                // whatever the later errors return. Unhandled overrides everything except Retry,
                // and ErrorHandled only replaces Ignore. For example, with no unknown error and
                // results [ErrorHandled, Unhandled, ErrorHandled], the status goes Ignore,
                // ErrorHandled, Unhandled, Unhandled; with [Unhandled, Retry] it ends as Retry.
                if (innerVal == UIConstants.ErrorHandlingStatus.Retry || returnVal == UIConstants.ErrorHandlingStatus.Retry)
                {
                    returnVal = UIConstants.ErrorHandlingStatus.Retry;
                }
                else if (innerVal == UIConstants.ErrorHandlingStatus.ErrorHandled && returnVal != UIConstants.ErrorHandlingStatus.Unhandled)
                {
                    returnVal = UIConstants.ErrorHandlingStatus.ErrorHandled;
                }
                else if (innerVal == UIConstants.ErrorHandlingStatus.Unhandled)
                {
                    returnVal = UIConstants.ErrorHandlingStatus.Unhandled;
                }
            }



            return returnVal;
        }

        /// <summary>
        /// Looks the error up by its number. A registered handler receives the parameters stored
        /// with it, while the default handler receives null parameters.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HandleError(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo)
        {
            ServerReturnedError.ErrorNumber errorNum = error.Number;

            if (this.registeredHandlers.ContainsKey(errorNum))
            {
                ErrorHandlerWithParameters errorHandler = this.registeredHandlers[errorNum];
                // ex is the enclosing exception rather than the single error, which lets handlers
                // such as DbLoginFailedErrorHandler scan the other errors.
                return errorHandler.Handler(error, ex, bo, errorHandler.Parameters);
            }

            return this.defaultHandler(error, ex, bo, null);
        }

        /// <summary>
        /// Registers a handler with no parameters, replacing any handler already stored for that
        /// number.
        /// </summary>
        public void RegisterErrorHandler(ServerReturnedError.ErrorNumber number, ErrorHandlerDelegate handler)
        {
            registeredHandlers[number] = new ErrorHandlerWithParameters(handler, null);
        }

        /// <summary>
        /// Registers a handler together with the parameters to be passed when it runs, replacing
        /// any previous entry for that number.
        /// </summary>
        public void RegisterErrorHandler(ServerReturnedError.ErrorNumber number, ErrorHandlerWithParameters handler)
        {
            registeredHandlers[number] = handler;
        }
        #endregion

        #region Error Handler implementations
        /// <summary>
        /// Sets the fallback handler and fills the table. Several numbers share one handler:
        /// connection failures share the connection dialog, and some numbers map to
        /// IgnoreErrorHandler.
        /// </summary>
        protected void InitializeDefaultHandlers()
        {
            // Must be set before any error is dispatched, because HandleError calls defaultHandler
            // for every number without a registration.
            this.defaultHandler = this.DefaultErrorHandler;
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.Timeout, 
                DbConnectionTimeout);
            // Both connection-establishment numbers below share the same linked troubleshooting
            // dialog.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.ErrorEstablishingConnection,
                ErrorEstablishingDbConnectionErrorHandler);
            
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.NamedPipesProviderError,
                ErrorEstablishingDbConnectionErrorHandler);
            
            // A dead pipe gets its own message asking the user to wait and retry.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.NoProcessOnPipe,
                ErrorTransportErrorNoProcessPipe);

            // Concurrency conflicts also mark the business object.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.RowHasBeenEdited,
                RowHasBeenEditedErrorHandler);

            // Uniqueness violations are told apart by the constraint name stored in the error's
            // Data.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.NameMustBeUnique,
                MustBeUniqueErrorHandler);

            // Mapped to Ignore, so on its own this error does not change the merged status.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.StatementHasBeenTerminated,
                StatementHasBeenTerminatedErrorHandler);

            // Mapped to a handler that logs and returns Unhandled, which leads to a fatal log
            // entry as well.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.CustomErrorMessageNotSpecified,
                CustomErrorMessageNotSpecifiedErrorHandler);

            RegisterErrorHandler(ServerReturnedError.ErrorNumber.ItemHasBeenDeleted,
                ItemHasBeenDeletedErrorHandler);

            RegisterErrorHandler(ServerReturnedError.ErrorNumber.DbConnectionLost,
                DbConnectionLostErrorHandler);

            RegisterErrorHandler(ServerReturnedError.ErrorNumber.DbConnectionCouldNotBeMade,
                DbConnectionCouldNotBeMadeErrorHandler);

            RegisterErrorHandler(ServerReturnedError.ErrorNumber.LoginFailed,
                DbLoginFailedErrorHandler);

            // Inventory rule errors show their own messages.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.MustBeStockedProduct,
                MustBeStockedProductHandler);

            // Reads product, location and sublocation from the error data to build the message.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.NegativeInventory,
                NegativeInventoryHandler);

            // Offers an upgrade from the record-limit dialog.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.HitRecordLimit,
                HitRecordLimitErrorHandler);

            RegisterErrorHandler(ServerReturnedError.ErrorNumber.NeedActiveAdministratorUser,
                NeedActiveAdministratorUserHandler);

            RegisterErrorHandler(ServerReturnedError.ErrorNumber.BomCircularReference,
                BomCircularReferenceHandler);

            // Check constraint failures log at Info and show a generic integrity message.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.CheckConstraintFailed,
                HandleCheckConstraintFailed);

            // Ignored when it appears alone; DbLoginFailedErrorHandler looks for this number among
            // sibling errors to choose its message.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.CannotOpenDatabase,
                IgnoreErrorHandler);

            // Ignored, so it does not affect the merged status.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.TransactionCountMismatch,
                IgnoreErrorHandler);

            // License lookup failures reuse the could-not-connect dialog.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.CouldNotGetLicenseInformation,
                DbConnectionCouldNotBeMadeErrorHandler);

            // The only registered handler that can return Retry.
            RegisterErrorHandler(ServerReturnedError.ErrorNumber.FailureReordingSqlServerServiceBroker,
                HandleSqlServerServiceBrokerError);


        }

        /// <summary>
        /// Returning Ignore leaves the merged result unchanged in TryHandleServerReturnedException.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus IgnoreErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            return UIConstants.ErrorHandlingStatus.Ignore;
        }

        /// <summary>
        /// Only tells the user to reload; the business object is not flagged, unlike the edited-row
        /// handler.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus ItemHasBeenDeletedErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error, "There has been a data conflict due to a recent deletion done by somebody else or in another window.  " +
                "Please reload the current entity you are working with and try your changes again.");
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }
        /// <summary>
        /// Shows the conflict message and, when a business object was supplied, sets its
        /// HasDataConflict flag. It does not look for an object on the exception.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus RowHasBeenEditedErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error, "There has been a data conflict due to recent changes made by somebody else or in another window.  " +
                "Please reload the current entity you are working with and try your changes again.");
            if (bo != null)
            {
                bo.HasDataConflict = true;
            }
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Logs at Error and returns Unhandled, so HandleException also writes the fatal block,
        /// unless another error in the same exception produced Retry.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus CustomErrorMessageNotSpecifiedErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            log.Error("Internal Error - The error message has not been specified for this custom error code", ex);
            return UIConstants.ErrorHandlingStatus.Unhandled;
        }

        /// <summary>
        /// Fixed message telling the user to restart the application.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus DbConnectionLostErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error, "Connection to database has been lost.  Try restarting inFlow.");
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Same dialog as ErrorEstablishingDbConnectionErrorHandler: a checklist plus a link that
        /// opens the online troubleshooting page.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus DbConnectionCouldNotBeMadeErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialogWithLink.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                "&OK", "", "",
                "Could not connect to the inFlow database.  Please check:\n" +
                "- The server name is correct\n" +
                "- Multi-user mode is enabled on the server computer\n" +
                "- The server computer is on and not in standby mode\n" +
                "- The server computer is plugged in to the network\n" +
                "- This computer is plugged in to the network", false,
                "More troubleshooting suggestions (online)",
                delegate(object sender, EventArgs e)
                {
                    // Any failure to start the page is swallowed, so a click on the link can never
                    // raise an exception out of the dialog.
                    try
                    {
                        System.Diagnostics.Process.Start(UIConstants.ConnectionTroubleshootingURL);
                    }
                    catch (Exception)
                    {
                        // ignore.  We tried.
                    }
                });
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Chooses between two messages by scanning every error in the same
        /// ServerReturnedException: if any has the number CannotOpenDatabase, the database is
        /// reported as not attached, otherwise the password is reported as wrong.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus DbLoginFailedErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            bool fAttachError = false;

            // When ex is not a ServerReturnedException, fAttachError stays false and the password
            // message is shown.
            if (ex is ServerReturnedException)
            {
                ServerReturnedException sre = ex as ServerReturnedException;
                foreach (ServerReturnedError er in sre.Errors)
                {
                    if (er.Number == ServerReturnedError.ErrorNumber.CannotOpenDatabase)
                    {
                        fAttachError = true;
                    }
                }
            }

            // The scan has no early exit, but finding one match is enough to set the flag.
            if (fAttachError)
            {
                DlgPopupDialog.ShowDialog(Form.ActiveForm,
                    PopupDialogType.Error, 
                    "Your inFlow database has not been attached properly.  " +
                    "Please visit http://www.helpdesk.example/Forum/ to " +
                    "look for a solution.");
            }
            else
            {
                DlgPopupDialog.ShowDialog(Form.ActiveForm,
                    PopupDialogType.Error,
                    "The database password for inFlow is incorrect.  Please try again, " +
                    "ask somebody in your company for the password, or visit " +
                    "http://www.helpdesk.example/Forum/ to look for a solution.");
            }
            // Both branches report ErrorHandled.
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Maps the violated constraint name to a specific message. A name is included in the text
        /// only when the business object has the matching type.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus MustBeUniqueErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            // Falls back to the business object stored on the exception when the caller passed
            // none.
            if (bo == null && ex is ServerReturnedException)
            {
                bo = ((ServerReturnedException)ex).BusinessObject;
            }

            // The constraint name comes from the error's Data dictionary under the key
            // "ConstraintName".
            string constraintName = (string)error.Data["ConstraintName"];
            // ToUpper makes the match case-insensitive. For example, "ix_Base_Product" selects the
            // product case.
            switch (constraintName.ToUpper())
            {
                case "IX_BASE_PRODUCT":
                    // With a Product, the dialog quotes the conflicting name; otherwise it shows a
                    // generic sentence.
                    if (bo is Product)
                    {
                        DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                            LanguageHelper.GetMessage("The Product name \"{0}\" is already in use by another Product.",
                            null, (bo as Product).Name));
                    }
                    else
                    {
                        DlgPopupDialog.ShowDialog(Form.ActiveForm,
                            PopupDialogType.Error, "The Product name is already in use by another Product.");
                    }
                    break;
                case "IX_BASE_CUSTOMER":
                    // Same pattern as the product case, for customers.
                    if (bo is Customer)
                    {
                        DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                            LanguageHelper.GetMessage("The Customer name \"{0}\" is already in use by another Customer.",
                            null, (bo as Customer).Name));
                    }
                    else
                    {
                        DlgPopupDialog.ShowDialog(Form.ActiveForm,
                            PopupDialogType.Error,
                            "The Customer name is already in use by another Customer.");
                    }
                    break;
                case "IX_BASE_VENDOR":
                    // Same pattern as the product case, for vendors.
                    if (bo is Vendor)
                    {
                        DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                            LanguageHelper.GetMessage("The Vendor name \"{0}\" is already in use by another Vendor.",
                            null, (bo as Vendor).Name));
                    }
                    else
                    {
                        DlgPopupDialog.ShowDialog(Form.ActiveForm,
                            PopupDialogType.Error,
                            "The Vendor name is already in use by another Vendor.");
                    }
                    break;
                // A vendor item conflict is treated like a data conflict and asks the user to
                // reload.
                case "IX_BASE_VENDORITEM":
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                            "There has been a data conflict with Vendor Products.  Please reload the current entity you are working with " +
                            "and try your changes again.");
                    break;
                case "UQ_SO_SALESORDER_ORDERNUMBER":
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                        "This document number is already in use by another Sales Order, Quote, or Invoice.");
                    break;
                case "UQ_INV_COUNTSHEET_COUNTSHEETNUMBER":
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                        "This count sheet number is already in use.");
                    break;
                case "UQ_PO_PURCHASEORDER_ORDERNUMBER":
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                        "This purchase order number is already in use.");
                    break;
                // The user name and login constraints both mention inactive users, because those
                // still hold the value.
                case "UQ_BASE_USER_NAME":
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                        "This user name is already in use (possibly by an inactive user).");
                    break;
                case "UQ_BASE_USER_LOGIN":
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                        "This user login is already in use (possibly by an inactive user).");
                    break;
                case "UQ_BASE_LOCATION_NAME":
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                        "There are two locations with the same name (possibly including an inactive location).");
                    break;
                case "IX_GLOBAL_CURRENCYCONVERSION":
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                        "You can only have one currency exchange rate for the same currency.");
                    break;
                // Unknown constraints show their raw name, so new constraints still produce a
                // readable error without a code change.
                default:
                    DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error, "The uniqueness constraint " + constraintName + " has been violated.");
                    break;
            }
            return UIConstants.ErrorHandlingStatus.ErrorHandled;

        }

        /// <summary>
        /// Formats the limit of 100 into the question text and shows a dialog whose buttons are
        /// labeled "Upgrade Now" and "Later".
        /// </summary>
        protected UIConstants.ErrorHandlingStatus HitRecordLimitErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            // "Upgrade Now" answers Proceed; "Later" and closing the dialog only return
            // ErrorHandled.
            if (DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Question,
                "Upgrade Now", "Later", String.Format("The Free edition of inFlow Inventory is limited to a combined total of {0} customers and products.  " +
                "To add more customers or products, please upgrade inFlow.",
                100)) == PopupDialogResult.Proceed)
            {
                // Launches the edition upgrade action from the root window.
                FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.ST_UpgradeEdition);
            }
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }
        /// <summary>
        /// Returns Ignore so this error alone does not alter the merged status.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus StatementHasBeenTerminatedErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            return UIConstants.ErrorHandlingStatus.Ignore;
        }
        /// <summary>
        /// Fallback for unregistered error numbers. It logs at Error, shows the server-supplied
        /// error message, and returns ErrorHandled, so HandleException does not add a fatal entry.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus DefaultErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            log.Error("Unknown ServerReturnedError", ex);
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error, error.Message);
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Fixed message; the error data is not read.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus MustBeStockedProductHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error, "Can only do inventory transactions on Stocked Products");
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }
        /// <summary>
        /// Builds the negative-inventory message from the error's data and shows it as an Info
        /// dialog.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus NegativeInventoryHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            int prodId = 0;

            // Prefers "ProdId", then "ItemId"; if neither key is present, prodId stays 0.
            if (error.Data.ContainsKey("ProdId"))
            {
                prodId = (int)error.Data["ProdId"];
            }
            else if (error.Data.ContainsKey("ItemId"))
            {
                prodId = (int)error.Data["ItemId"];
            }

            // Unlike the product id, LocationId and Sublocation are read directly without a key
            // check.
            int LocationId = (int)error.Data["LocationId"];
            string Sublocation = (string)error.Data["Sublocation"];

            // Shares its wording with other callers of the public static helper.
            string errorMessage = StandardExceptionHandler.GetNegativeInventoryString(prodId, LocationId, Sublocation);

            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Info, errorMessage);

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Fixed message; the error details are not read.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus NeedActiveAdministratorUserHandler(
            ServerReturnedError error,
            Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                "You must have at least one active user that is an administrator in inFlow.");

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Fixed message about a bill of materials loop; the error details are not read.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus BomCircularReferenceHandler(
            ServerReturnedError error,
            Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                "You cannot create a circular product loop with bill of materials.");

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Fixed timeout message suggesting the user free up bandwidth and try again.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus DbConnectionTimeout(ServerReturnedError error,
            Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error, "The operation" +
                " to the server is too long and has been timed-out.  You can try improving the connection speed" +
                " by stopping any current download or upload and try again.");

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Fixed message asking the user to wait and try again.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus ErrorTransportErrorNoProcessPipe(ServerReturnedError error,
           Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                "There was an error connecting to the database; no process is on the other end of the pipe.  " +
                "Please wait a few seconds and try again.");

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Shows a connection checklist with a link to the online troubleshooting page; the page is
        /// opened through Process.Start.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus ErrorEstablishingDbConnectionErrorHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            DlgPopupDialogWithLink.ShowDialog(Form.ActiveForm,
                PopupDialogType.Error,
                "&OK", "", "",
                "Could not connect to the inFlow database.  Please check:\n" +
                "- The server name is correct\n" +
                "- Multi-user mode is enabled on the server computer\n" +
                "- The server computer is on and not in standby mode\n" +
                "- The server computer is plugged in to the network\n" +
                "- This computer is plugged in to the network", false,
                "More troubleshooting suggestions (online)",
                delegate(object sender, EventArgs e)
                {
                    // Failures starting the page are swallowed, matching the other connection
                    // handler.
                    try
                    {
                        System.Diagnostics.Process.Start(UIConstants.ConnectionTroubleshootingURL);
                    }
                    catch (Exception)
                    {
                        // ignore.  We tried.
                    }
                });

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Logs the whole exception at Info before telling the user that the changes were not
        /// saved.
        /// </summary>
        private UIConstants.ErrorHandlingStatus HandleCheckConstraintFailed(ServerReturnedError error, 
            Exception ex, IRenrenexBusinessBase bo,
            object[] parameters)
        {
            log.Info(ex);
            DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error,
                "There was a problem with the integrity of the data.  Changes not saved.");

            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Tries to repair the service broker by resetting it on the current database. On success
        /// it returns Retry so the caller can repeat the failed operation; on failure it logs the
        /// error, tells the user, and returns ErrorHandled.
        /// </summary>
        private UIConstants.ErrorHandlingStatus HandleSqlServerServiceBrokerError(ServerReturnedError error,
            Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            log.Info(ex);

            try
            {
                // Opens a separate connection from the configured connection string; the using
                // block disposes it whether or not the command succeeds.
                using (SqlConnection connection = new SqlConnection(ConnectionManager.DBConnection))
                {
                    connection.Open();

                    SqlCommand cmd = connection.CreateCommand();
                    cmd.CommandType = System.Data.CommandType.Text;
                    // The database name is bracket-quoted with each "]" doubled, so a name such as
                    // a]b becomes [a]]b] and stays one identifier; a null current database becomes
                    // an empty string. WITH ROLLBACK IMMEDIATE rolls back other sessions' open
                    // transactions so the ALTER does not wait on them.
                    cmd.CommandText = String.Format("ALTER DATABASE [{0}] SET NEW_BROKER WITH ROLLBACK IMMEDIATE",
                        (ConnectionTarget.Instance.CurrentDatabase ?? "").Replace("]", "]]"));
                    // Any exception from opening or executing lands in the catch below and never
                    // reaches the caller.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                DlgPopupDialog.ShowDialog(Form.ActiveForm, PopupDialogType.Error, "inFlow had an error enabling the SQL Server Service Broker.  " +
                    "Please contact support@helpdesk.example describing your problem.");
                return UIConstants.ErrorHandlingStatus.ErrorHandled;
            }

            // Retry is sticky in TryHandleServerReturnedException, so this result wins over any
            // other error in the same exception.
            return UIConstants.ErrorHandlingStatus.Retry;
        }

        #endregion


        #region helper methods
        /// <summary>
        /// Builds the localized negative-inventory text, naming the item and location through the
        /// cache managers. The sublocation is named only when the company preference is on and a
        /// sublocation is given.
        /// </summary>
        public static string GetNegativeInventoryString(int prodId, int LocationId, string Sublocation)
        {
            // Read on every call, so a change to the preference takes effect on the next message.
            bool showSubLoc = CompanyPreferences.Instance.ShowSublocation;
            string errorMessage;
            // An empty or null sublocation falls back to the two-placeholder text even when the
            // preference is on.
            if (showSubLoc && !string.IsNullOrEmpty(Sublocation))
            {
                errorMessage = LanguageHelper.GetMessage(
                        "Item {0} at Location {1}, Sublocation {2} (and possibly other items/locations) will go into negative inventory.  Continue?",
                        new string[] {}, new string[] { ItemCacheListManager.Instance.GetItemName(prodId),
                        LocationCacheListManager.Instance.GetLocationName(LocationId), Sublocation });
            }
            else
            {
                errorMessage = LanguageHelper.GetMessage(
                        "Item {0} at Location {1} (and possibly other items/locations) will go into negative inventory.  Continue?",
                        new string[] {}, new string[] { ItemCacheListManager.Instance.GetItemName(prodId),
                        LocationCacheListManager.Instance.GetLocationName(LocationId) });
            }
            return errorMessage;
        }
        #endregion

        /// <summary>
        /// The logger is named after the declaring type, found by reflection at type
        /// initialization.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
