/*
 * Holds shared UI message texts, help and website addresses, small numeric settings, and a check
 * for whether a control property is data-bound. ListingCleanupTime and BackButtonMaxHistory are
 * read from the application config's appSettings on first access. Each is replaced by a logged
 * default when missing or out of range, then cached in a static field for the rest of the process.
 */
using System;

using Renrenex.Rapid.Module;
using System.Windows.Forms;
using System.Configuration;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
    public class UIConstants
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //Messages:
        public const string InsufficientAccessRightsErrorMsg = "Sorry, your system administrator needs to grant you the security access rights for this action.";
        public const string RequireAdminRightsErrorMsg = "Sorry, you need to be a system administrator to perform this action.";
        public const string OnlyAdminCanUpdateSoftwareInfoMsg = "Only inFlow administrators can update.  Talk to whoever manages inFlow for your company!";

        /// <summary>
        /// These are public static fields rather than constants, so any code can reassign them at
        /// run time.
        /// </summary>
        public static string OnlineKnowledgeBaseURL = "http://www.stocksoft.example/inFlowHelp/";
        public static string OnlineForumURL = "http://www.stocksoft.example/Forum/";
        public static string WebsiteURL = "http://www.stocksoft.example";
        public static string WebsitePurchaseURL = "http://www.stocksoft.example/software-editions.aspx";
        public static string OnlineVideoURL = "http://www.stocksoft.example/Video/";
        public static string SetupMultiUserModeURL = "http://www.stocksoft.example/KnowledgeBase/questions/61/";
        public static string ConnectionTroubleshootingURL = "http://www.stocksoft.example/KnowledgeBase/questions/62/";
        public static string WhatIsNewURL = "http://www.stocksoft.example/KnowledgeBase/questions/190/";
        public static string OfflineTrialRequestURL = "http://www.stocksoft.example/software-offline-trial.aspx";
        public static string PrintTroubleshootingURL = "http://www.stocksoft.example/KnowledgeBase/questions/121/";
        public static string MailMergeTroubleshootingURL = "http://www.stocksoft.example/KnowledgeBase/questions/192/";
        public static string CustomDocumentHelpURL = "http://www.stocksoft.example/KnowledgeBase/questions/193/";




        /// <summary>
        /// A value of -1 means the setting has not been read yet; any other value is the cached
        /// interval in milliseconds.
        /// </summary>
        private static int _ListingCleanupTime = -1; //60000 = 1 minute
        public static int ListingCleanupTime
        {
            get
            {
                if (_ListingCleanupTime == -1)
                {
                    int minutes = -1;
                    // A missing key gives a null string, which TryParse rejects, so that case also
                    // falls back to the default.
                    bool valid = Int32.TryParse(ConfigurationManager.AppSettings["ListingCleanupTimeMinutes"], out minutes); //success  
                    if (!valid || minutes < 1)
                    {
                        log.Error("ListingCleanupTimeMinutes in app.config value is incorrect (needs to be an integer).  Setting it to default 15 mins.");
                        minutes = 15;
                    }
                  
                    // Converts minutes to milliseconds, so the default of 15 minutes becomes
                    // 900000.
                    _ListingCleanupTime = 60000 * minutes;

                    log.Debug("UIConstants.ListingCleanupTimeMinutes : " + minutes);
                }
                return _ListingCleanupTime;
            }
        }

        private static int _BackButtonMaxHistory = -1;
        public static int BackButtonMaxHistory
        {
            get
            {
                if (_BackButtonMaxHistory == -1)
                {
                    // TryParse writes straight into the cached field, so a failed parse leaves 0
                    // there until the default below replaces it. Unlike the cleanup time, 0 is
                    // accepted here; only negative values fall back to 20.
                    bool success = Int32.TryParse(ConfigurationManager.AppSettings["BackButtonMaxHistory"], out _BackButtonMaxHistory); //success  
                    if (!success || _BackButtonMaxHistory < 0)
                    {
                        log.Info("BackButtonMaxHistory in app.config value is incorrect (needs to be an integer).  Setting it to default 20.");
                        _BackButtonMaxHistory = 20;
                    }                    
                    log.Debug("Constants.BackButtonMaxHistory : " + _BackButtonMaxHistory);
                }
                return _BackButtonMaxHistory;
            }
        }

        public static int ForumUILatestPostNumSupported = 5;

        public static int MenuItemLastAccessThresholdDays = 30;

        public static bool IsEnabledDataBound(Control c)
        {
            return IsPropertyDataBound(c, "Enabled");
        }

        /// <summary>
        /// Returns true when any binding on the control targets the named property, using an exact,
        /// case-sensitive comparison. UIHelper uses it to leave data-bound Enabled states alone.
        /// </summary>
        public static bool IsPropertyDataBound(Control c, String propertyName)
        {
            if (c.DataBindings != null)
            {
                foreach (Binding b in c.DataBindings)
                {
                    if (b.PropertyName == propertyName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public enum ErrorHandlingStatus
        {
            /// <summary>
            /// Numbering starts at 1, so the default value 0 matches no member.
            /// </summary>
            ErrorHandled = 1,
            Ignore,
            Unhandled,
            Retry
        }

        public const int DETAILED_ENTITY_VALUE_ADD_NEW = -1;

    }
}
