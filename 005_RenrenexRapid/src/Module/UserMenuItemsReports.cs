/*
 * Report menu item for a user that adds constructors and a shared security instance to its
 * generated base class, and stamps the item with the logged-in user's id before each save.
 */
using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Security;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class UserMenuItemsReports : GenUserMenuItemsReports
    {
        protected static UserMenuItemsReports securityInstance;

        /// <summary>
        /// Created on first read and reused after that; it hides the base member of the same name,
        /// so reads through this type return an instance of this class.
        /// </summary>
        public static new UserMenuItemsReports SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new UserMenuItemsReports();
                }
                return securityInstance;
            }
        }
        #region Factory methods

        internal static UserMenuItemsReports NewUserMenuItemsReports()
        {
            return new UserMenuItemsReports();
        }

        internal static UserMenuItemsReports GetUserMenuItemsReports(NullableDataReader dr)
        {
            return new UserMenuItemsReports( dr);
        }

        public UserMenuItemsReports()
        {
        }

        protected UserMenuItemsReports(NullableDataReader dr ) : base(dr)
        {
        }
        #endregion

        /// <summary>
        /// Sets only the four report fields; the user id is filled in by DoBeforeSave when the item
        /// is saved.
        /// </summary>
        public UserMenuItemsReports( string reportType, string reportName, int? savedReportSettingsId, SmartDate lastGeneratedDttm )
        {
            this.ReportType = reportType;
            this.ReportName = reportName;
            this.SavedReportSettingsId = savedReportSettingsId;
            this.LastGeneratedDttm = lastGeneratedDttm;
        }
        /// <summary>
        /// Writes the backing field directly, replacing whatever user id was there with the current
        /// session's id.
        /// </summary>
        internal override void DoBeforeSave()
        {
            _UserId = CurrentSession.LoggedInUserId;
        }
    }
}
