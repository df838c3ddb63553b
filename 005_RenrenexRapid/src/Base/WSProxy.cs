/*
 * Wraps calls to a SOAP web service proxy as static helpers for the rest of the application.
 * Blocking request-reply calls share one lazily created proxy from GetDefaultWSObject, while the
 * fire-and-forget async calls and the online test each build a fresh proxy from GetNewWSObject.
 * Most service calls pass Constants.WebServiceinFlowPassword as their first argument. Most methods
 * catch any exception, log its message at Info and its stack trace at Debug, and return a fallback
 * value; the four licensing and update calls have no catch, so their failures reach the caller.
 * TestWSOnline keeps its last answered outcome in two public static fields, so repeated checks
 * within a short window make no network call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using log4net;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Web.Services.Protocols;

using Renrenex.Rapid;
using Renrenex.Rapid.LocalWebServices;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Holds no instance state: all of its fields and methods are static, so the shared proxy and
    /// the cached test result are process-wide.
    /// </summary>
    public class WSProxy
    {
        /// <summary>
        /// This is a web service proxy code.
        /// 
        /// </summary>
        
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The shared proxy is created on first use by GetDefaultWSObject and reused by every
        /// blocking call after that. Only GetDefaultWSObject assigns it.
        /// </summary>
        private static inFlowInventoryWebServices _serviceObj = null;

        /// <summary>
        /// Time of the last test that got a reply. It stays DateTime.MinValue until then, so the
        /// first TestWSOnline call always goes to the network.
        /// </summary>
        public static DateTime lastWSTest = DateTime.MinValue;
        /// <summary>
        /// Outcome of that test, returned without a network call while the window after lastWSTest
        /// is open. It is written only together with lastWSTest, when a reply arrives. A call that
        /// throws changes neither field, so the next call tries again.
        /// </summary>
        public static bool     lastWSTestResult = false;

        public static bool TestWSOnline()
        {
            // Converts the configured seconds to the milliseconds the proxy's Timeout expects; for
            // example, a setting of 30 gives 30000.
            return TestWSOnline(Constants.WebServiceTimeoutSeconds * 1000);
        }
        public static bool TestWSOnline(int timeoutMilliseconds)
        {
            try
            {
                // If the last answered test is younger than WebServiceAssumeOKElapsedSeconds, its
                // stored result is returned, whether true or false, and timeoutMilliseconds is not
                // applied. For example, with a 60-second window and a test 45 seconds ago, no
                // request is made.
                if (DateTime.Now <= lastWSTest.AddSeconds(Constants.WebServiceAssumeOKElapsedSeconds))
                {
                    return lastWSTestResult;
                }
                // A fresh proxy lets the caller's timeout apply to this probe alone and leaves the
                // shared proxy's Timeout untouched.
                inFlowInventoryWebServices service = GetNewWSObject();
                service.Timeout = timeoutMilliseconds;
                string test1 = "Testing WS";
                string test2 = service.TestWebService(test1);
                // The service counts as online only if it echoes the sent text with " received!"
                // appended, that is "Testing WS received!". Any other reply, including null, is
                // stored as offline.
                if (test2 == test1 + " received!")
                {
                    lastWSTest = DateTime.Now;
                    lastWSTestResult = true;
                    return true;
                }
                else
                {
                    lastWSTest = DateTime.Now;
                    lastWSTestResult = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Timeouts and connection errors land here. Neither cache field is written, and
                // the method falls through to return false.
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
            return false;
        }

        public static NewDayLimitDiscountResult GetNewDayLimitDiscount(string hardwareKey)
        {
            try
            {
                // Uses the shared proxy, whose timeout GetDefaultWSObject has just reset to the
                // default.
                inFlowInventoryWebServices service = GetDefaultWSObject();
                return service.GetNewDayLimitDiscount(Constants.WebServiceinFlowPassword, hardwareKey);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
            // Null is the failure result, so callers must check for it before use.
            return null;
        }

        /// <summary>
        /// This Method is called after every synchronization or upon login in order to keep track of which users
        /// are using which inFlow version.
        /// </summary>
        /// <param name="dbGUID">Unique for each database</param>
        /// <param name="hardwareKey">Unique for each computer</param>
        /// <param name="contactName">Optional - Display friendly name for user</param>
        /// <param name="email">Optional - Email for account - saved separately per db guid and hardware key pair</param>
        /// <param name="sendUpdates">Optional - if user wants to receive email updates</param>
        public static void RegisterEmailAsync(string dbGUID, string hardwareKey, string contactName, string email, bool sendUpdates)
        {
            try
            {
                inFlowInventoryWebServices service = GetNewWSObject();
                // Starts the request and returns at once. No completion handler is attached here,
                // so the catch below only sees errors raised while starting the request, not
                // errors in the server's reply.
                service.inFlowRegisterEmail2117Async(Constants.WebServiceinFlowPassword, dbGUID, hardwareKey, contactName, email, sendUpdates);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
        }

        /// <summary>
        /// This Method is called to track how often a given inFlow edition type is being accessed and
        /// which features within the function are being used.
        /// </summary>
        /// <param name="dbGUID">Unique for each database</param>
        /// <param name="hardwareKey">Unique for each computer</param>
        /// <param name="inFlowVersion">Version of inFlow</param>
        /// <param name="inFlowEdition">Edition of inFlow (Basic, Advanced, Database Server)</param>
        /// <param name="totalAccessed">How long the user has been using the software this session</param>
        /// <param name="actionTypes">0=BasicView, 1=ThumbnailView, 2=ListView, 3=PrintPreview, 4=PrintCatalog, 5=CsvExport, 6=PrintLabels, 
        /// 7=Copies, 8=Estimates, 9=Invoices, 10=PickLists, 11=PackLists, 12=ShipLabels, 13=PurchaseOrders, 14=BillInvoices, 15=Receive, 
        /// 16=ApplyBillPayments, 17=Shipments, 18=ReceiveOrders, 19=ApplyInvoicePayments</param>
        /// <param name="totalActionPerformed">How many times the action was performed in this session</param>
        /// <param name="fieldTypes">0=ActionHour, 1=OperatingSystem, 2=OperatingSystemLanguage, 3=ApplicationLanguage, 
        /// 4=Currency, 5=RecentItemsSelected, 6=RecentContactsSelected, 7=ImportFromCsv, 8=ExportToCsv, 9=Salespeople, 10=Payees, 11=ShipDates</param>
        /// <param name="count">The value of how many times certain functions were used</param>
        public static void TrackUsageEdition2000Async(string dbGUID, string hardwareKey, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, string[] fieldTypes, int[] count)
        {
            try
            {
                // Follows the same fire-and-forget pattern as RegisterEmailAsync; the four arrays
                // are passed through unchanged.
                inFlowInventoryWebServices service = GetNewWSObject();
                service.inFlowTrackUsageEdition2000Async(Constants.WebServiceinFlowPassword, dbGUID, hardwareKey, inFlowVersion, inFlowEdition, totalAccessed, actionTypes, totalActionPerformed, fieldTypes, count);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns all overview messages after the given date time
        /// </summary>
        /// <param name="lastSynchDttm">Probably the date of the last synch</param>
        /// <param name="includeTestingMsg">to turn off debugging delete or flag as inactive messages in the db</param>
        /// <returns></returns>
        public static OverviewMessage[] GetOverviewMessages(DateTime lastSynchDttm, bool includeTestingMsg)
        {
            try
            {
                inFlowInventoryWebServices service = GetDefaultWSObject();
                return service.inFlow2000GetOverviewMessages(Constants.WebServiceinFlowPassword, lastSynchDttm, includeTestingMsg);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
                // On failure this returns an empty array rather than null, so callers can
                // enumerate the result without a null check.
                return new OverviewMessage[] { };
            }
        }

        public static LocalizedTax GetLocalizedTax(string city, string state, string country, string postalCode, string windowsIP, string windowsLocale)
        {
            try
            {
                inFlowInventoryWebServices service = GetDefaultWSObject();
                return service.inFlow2000GetLocalizedTax(Constants.WebServiceinFlowPassword, city, state, country, postalCode, windowsIP, windowsLocale);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
                // On failure this returns a newly constructed LocalizedTax, so the result is never
                // null; its fields hold that type's default values.
                return new LocalizedTax();
            }
        }

        public static void SaveLocationInfoAsync(string dbGUID, string hardwareKey, string city, string state, string country, string postalCode, string windowsIP, string windowsLocale)
        {
            try
            {
                inFlowInventoryWebServices service = GetNewWSObject();
                // Fire-and-forget like the other Async methods: only errors raised while starting
                // the request are caught and logged.
                service.inFlow2000SaveLocationInfoAsync(Constants.WebServiceinFlowPassword, dbGUID, hardwareKey, city, state, country, postalCode, windowsIP, windowsLocale);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
        }

        /// <summary>
        /// Calls the async web service method to keep the server informed of the taxation knowledge of each database
        /// </summary>
        /// <param name="dbGUID"></param>
        /// <param name="hardwareKey"></param>
        /// <param name="chargeTaxes"></param>
        /// <param name="showSecondaryTax"></param>
        /// <param name="showItemTax"></param>
        public static void SaveTaxOptionsAsync(string dbGUID, string hardwareKey, bool chargeTaxes, bool showSecondaryTax, bool showItemTax)
        {
            try
            {
                inFlowInventoryWebServices service = GetNewWSObject();
                service.inFlow2000SaveTaxOptionsAsync(Constants.WebServiceinFlowPassword, dbGUID, hardwareKey, chargeTaxes, showSecondaryTax, showItemTax);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
        }

        public static void SaveOrderTaxCodeAsync(string dbGUID, string hardwareKey, OrderTaxCode[] taxCodes)
        {
            try
            {
                inFlowInventoryWebServices service = GetNewWSObject();
                // The tax code array is sent as given; this method does not check it for null or
                // emptiness.
                service.inFlow2000SaveOrderTaxCodeAsync(Constants.WebServiceinFlowPassword, dbGUID, hardwareKey, taxCodes);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
        }

        public static void SaveItemTaxCodeAsync(string dbGUID, string hardwareKey, ItemTaxCode[] taxCodes)
        {
            try
            {
                inFlowInventoryWebServices service = GetNewWSObject();
                service.inFlow2000SaveItemTaxCodeAsync(Constants.WebServiceinFlowPassword, dbGUID, hardwareKey, taxCodes);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
        }

        public static void LoginFlowExceptionEditionAsync(Exception e, string inFlowVersion, string inFlowEdition)
        {
            try
            {
                inFlowInventoryWebServices service = GetNewWSObject();
                // Sends the exception message, or "" when it is null, together with the flattened
                // message and trace text of the whole inner-exception chain.
                service.LoginFlowExceptionEditionAsync(Constants.WebServiceinFlowPassword, e.Message??"", GetStackTraceString(e), inFlowVersion, inFlowEdition);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
            }
        }

        /// <summary>
        /// Flattens an exception and all its inner exceptions into one string, innermost first. For
        /// each exception it writes the message, a newline, the stack trace, then two newlines. A
        /// null exception gives "".
        /// </summary>
        private static string GetStackTraceString(Exception ex)
        {
            if(ex == null)
            {return "";}
            // The helper pushes a trace and then a message for each exception, outermost first, so
            // popping reverses that order. For A wrapping B, the stack holds A.trace, A.message,
            // B.trace, B.message from bottom to top, and the output is B.message, B.trace,
            // A.message, A.trace.
            Stack<string> stack = new Stack<string>();
            GetStackTraceStringHelper(ex, ref stack);
            StringBuilder output = new StringBuilder("");
            // Entries are always pushed in pairs, so the count is even and the second Pop in each
            // pass always finds an item.
            while (stack.Count > 0)
            {
                output.Append(stack.Pop());
                output.Append(Environment.NewLine);
                output.Append(stack.Pop());
                output.Append(Environment.NewLine);
                output.Append(Environment.NewLine);
            }
            return output.ToString();
        }

        private static void GetStackTraceStringHelper(Exception ex, ref Stack<string> stack)
        {
            if(ex == null)
            {return;}
            // A null trace or message becomes "", so every exception adds exactly two entries.
            stack.Push(ex.StackTrace??"");
            stack.Push(ex.Message??"");
            // Recursion stops at the first null InnerException, so its depth equals the length of
            // the exception chain.
            GetStackTraceStringHelper(ex.InnerException, ref stack); 
        }

        public static V2RequestTrialKeyCode V2RequestTrialKey(string hardwareHash, string email, out string trialKey)
        {
            // There is no catch here, so network and SOAP errors propagate to the caller; trialKey
            // is filled by the service call.
            inFlowInventoryWebServices service = GetDefaultWSObject();
            return service.V2RequestTrialKey(2, 2, hardwareHash, email, out trialKey);
        }

        public static string V22ActivateProductWithNotes(ref int? edition, string licenseKey, string hardwareInfo, string licenseKeyNotes)
        {
            inFlowInventoryWebServices service = GetDefaultWSObject();
            // Edition is passed by ref, so the service can both read it and replace it. The
            // current language id comes from LanguageHelper.
            return service.V22ActivateProductWithNotes(ref edition, licenseKey, hardwareInfo, licenseKeyNotes, LanguageHelper.CurrentLanguageId);
        }

        public static bool ValidateinFlowAccountAsCustomer(string email, string pwd)
        {
            try
            {
                // Returns false both when the service rejects the account and when it cannot be
                // reached, so callers cannot tell these cases apart.
                inFlowInventoryWebServices service = GetDefaultWSObject();
                return service.ValidateinFlowAccountAsCustomer(Constants.WebServiceinFlowPassword, email, pwd);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
                return false;
            }
        }

        public static V2WebAccountLicensesResult V2GetWebAccountLicenses(string email, string pwd, string[] existingLicenseKeys, string hardwareHash)
        {
            // There is no catch here, so failures propagate to the caller.
            inFlowInventoryWebServices service = GetDefaultWSObject();
            return service.V2GetWebAccountLicenses(Constants.WebServiceinFlowPassword, email, pwd, existingLicenseKeys, hardwareHash);
        }

        public static bool MergeinFlowAccounts(string fromEmail, string fromPwd, string toEmail, string toPwd)
        {
            try
            {
                inFlowInventoryWebServices service = GetDefaultWSObject();
                // Unlike most calls, this one sends no service password. As with validation, false
                // covers both a refusal and a connection failure.
                return service.MergeinFlowAccounts(fromEmail, fromPwd, toEmail, toPwd);
            }
            catch (Exception ex)
            {
                log.Info("Cannot connect to WebService.  Exception : " + ex.Message);
                log.Debug(ex.StackTrace);
                return false;
            }
        }

        public static bool CheckForUpdates(string currentVersion, EnumEdition.Enums licensedEdition, string licenseKey, string activationKey, bool isMultiUser, bool isOnServer, int currentLanguageId, int softwareChannel, out string mainText, out string newVersion, out string linkUrl, out string linkText, out string downloadUrl)
        {
            // The outputs start as empty strings and are then overwritten through the service
            // call's out arguments. The argument order differs from this method's: the edition is
            // sent as its int value, and licenseKey and activationKey go after softwareChannel.
            mainText = "";
            newVersion = "";
            linkUrl = "";
            linkText = "";
            downloadUrl = "";
            inFlowInventoryWebServices service = GetDefaultWSObject();
            return service.CheckForUpdates(currentVersion, (int)licensedEdition, isMultiUser, isOnServer, currentLanguageId, softwareChannel, licenseKey, activationKey, out mainText, out newVersion, out linkUrl, out linkText, out downloadUrl);
        }

        public static inFlowInventoryWebServices GetDefaultWSObject()
        {
            // Creates the shared proxy on the first call and returns the same instance on every
            // later call.
            if(_serviceObj == null)
            {
                _serviceObj = GetNewWSObject();
            }
            // The timeout is reset on every call, so a Timeout changed on the shared proxy by an
            // earlier caller does not carry over.
            _serviceObj.Timeout = (int)Constants.WebServiceTimeoutSeconds * 1000;
            return _serviceObj;
        }

        public static inFlowInventoryWebServices GetNewWSObject()
        {
            // Each call builds a new proxy pointed at Constants.WebServiceURL with the default
            // timeout, so a caller can change its Timeout without affecting anyone else.
            return new inFlowInventoryWebServices() { Url = Constants.WebServiceURL, Timeout = Constants.WebServiceTimeoutSeconds * 1000 };
        }
    }
}
