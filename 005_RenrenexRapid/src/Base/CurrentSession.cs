/*
 * Holds the login state and edition flags as static members, plus one shared instance that carries
 * the read-only state and its change event. Login and Logout both replace the principal here and
 * in Csla's ApplicationContext.User, so after either call the two refer to the same object. The
 * sample-data flag is read once during startup, before login. ReadIsMultiUser and CheckIsReadOnly
 * must be called to refresh the multi-user and read-only state, and CheckIsReadOnly relies on
 * EditionCurrent already being set.
 */
using System;
using System.Security.Principal;
using Renrenex.Rapid.Module;
using System.Data.SqlClient;
using System.Data;
using Csla;

namespace Renrenex.Rapid.Base
{
    public class CurrentSession : IInitializeClass
    {
        #region Static Stuff

        private static AppPrincipal _appPrincipal = null;

        /// <summary>
        /// Never returns null: on first access, before any login, it runs Logout so callers get an
        /// unauthenticated principal instead.
        /// </summary>
        public static AppPrincipal AppPrincipal
        {
            get
            {
                if (_appPrincipal == null)
                {
                    Logout();
                }
                return _appPrincipal;
            }
            private set { _appPrincipal = value; }
        }

        public static string LoggedInUserName { get { return AppPrincipal.Identity.Name; } }
        /// <summary>
        /// The cast assumes the principal's identity is an AppIdentity, which is what Login and
        /// Logout pass to AppPrincipal; any other identity type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static int LoggedInUserId { get { return ((AppIdentity)AppPrincipal.Identity).UserId; } }

        /// <summary>
        /// Raised only after a successful Login, once the new principal is in place.
        /// </summary>
        public static event Action LoggedInSuccesfully;

        private static void OnLoggedInSuccessfully()
        {
            if (LoggedInSuccesfully != null)
            {
                LoggedInSuccesfully();
            }
        }

        public static bool Login(string username, string password, bool bypassLogin)
        {
            // Logging out first means a failed attempt leaves the session unauthenticated rather
            // than keeping the previous user.
            Logout();
            AppIdentity appIdentity = AppIdentity.GetAppIdentity(username, password, bypassLogin);

            if (appIdentity.IsAuthenticated)
            {
                AppPrincipal appPrincipal = new AppPrincipal(appIdentity);

                // ApplicationContext.User and the static field are both assigned, which keeps them
                // in step.
                ApplicationContext.User = appPrincipal;
                AppPrincipal = appPrincipal;
                OnLoggedInSuccessfully();
            }

            // On false, the unauthenticated principal set by Logout stays in place and no event is
            // raised.
            return appIdentity.IsAuthenticated;
        }

        public static void Logout()
        {
            AppIdentity appIdentity = AppIdentity.UnauthenticatedAppIdentity();
            AppPrincipal appPrincipal = new AppPrincipal(appIdentity);
            ApplicationContext.User = appPrincipal;
            AppPrincipal = appPrincipal;
        }

        #endregion


        #region Instance stuff

        /// <summary>
        /// Single shared instance; the private constructor blocks any other instance, so the
        /// instance-level IsReadOnly state and its event exist only once.
        /// </summary>
        private static readonly CurrentSession instance = new CurrentSession();

        private CurrentSession() { }

        public static CurrentSession Instance { get { return instance; } }

        #endregion



        #region Properties

        private static EnumEdition.Enums _EditionCurrent = EnumEdition.Enums.Free;
        /// <summary>
        /// The setter stores a value only when it changed and raises no notification, unlike
        /// IsReadOnly; EditionLicensed below behaves the same way.
        /// </summary>
        public static EnumEdition.Enums EditionCurrent
        {
            get { return _EditionCurrent; }
            set
            {
                if (_EditionCurrent != value)
                {
                    _EditionCurrent = value;
                }
            }
        }

        private static EnumEdition.Enums _EditionLicensed = EnumEdition.Enums.Free;
        public static EnumEdition.Enums EditionLicensed
        {
            get { return _EditionLicensed; }
            set
            {
                if (_EditionLicensed != value)
                {
                    _EditionLicensed = value;

                }
            }
        }

        
        private bool _IsReadOnly = false;
        /// <summary>
        /// Raises IsReadOnlyChangedEvent only on an actual change, so repeated CheckIsReadOnly
        /// calls with the same outcome stay silent.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                if (_IsReadOnly != value)
                {
                    _IsReadOnly = value;
                    RaiseIsReadOnlyChangedEvent();
                }
            }
        }
        
        public event EventHandler IsReadOnlyChangedEvent;
        private void RaiseIsReadOnlyChangedEvent()
        {
            if (IsReadOnlyChangedEvent != null)
            {
                IsReadOnlyChangedEvent(this, new EventArgs());
            }
        }

        private static bool _IsUsingSampleData = false;
        /// <summary>
        /// Has no setter; InitAtStartupBeforeLogin is the only place that sets it.
        /// </summary>
        public static bool IsUsingSampleData
        {
            get
            {
                return _IsUsingSampleData;
            }
        }

        private static bool _IsMultiUserMode = false;
        public static bool IsMultiUserMode
        {
            get
            {
                return _IsMultiUserMode;
            }
        }

        public void ReadIsMultiUser()
        {
            CmdGetIsMultiUser isMultiUser = new CmdGetIsMultiUser();
            // The data portal returns the executed command, so the result is read from the
            // returned object rather than from the one passed in.
            isMultiUser = DataPortal.Execute(isMultiUser);
            _IsMultiUserMode = isMultiUser.IsMultiUserMode;
        }

        /// <summary>
        /// The rules depend on EditionCurrent. Regular: read-only is switched on when there are too
        /// many users, but it is never switched off here. Free: read-only when the connection is
        /// not a known local one, when the product and customer count exceeds 101, or when a
        /// standard user exists. For example, 101 on a local connection with no standard user stays
        /// writable, while 102 becomes read-only. Any other edition is always writable.
        /// </summary>
        public void CheckIsReadOnly(int numProductsAndCustomers, bool hasStandardUserWhileFree, bool hasTooManyRegularEditionUsers)
        {
            if (EditionCurrent == EnumEdition.Enums.Regular)
            {
                if (hasTooManyRegularEditionUsers)
                    IsReadOnly = true;
            }
            else if (EditionCurrent == EnumEdition.Enums.Free)
            {
                if (!ConnectionTarget.Instance.IsKnownLocalConnection || numProductsAndCustomers > 101 || hasStandardUserWhileFree)
                {
                    IsReadOnly = true;
                }
                else
                {
                    IsReadOnly = false;
                }
            }
            else
            {
                IsReadOnly = false;
            }
        }

        #endregion

        /// <summary>
        /// Data portal command that reads the multi-user flag from a stored procedure through an
        /// output bit parameter.
        /// </summary>
        public class CmdGetIsMultiUser : RenrenexCommandBase
        {
            private bool _IsMultiUserMode;

            public bool IsMultiUserMode
            {
                get { return _IsMultiUserMode; }
                set { _IsMultiUserMode = value; }
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cnnMgr = ConnectionManager.GetManager())
                {
                    SqlConnection cnn = cnnMgr.Connection;
                    using (SqlCommand cmd = cnn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "inFlowMeta.dbo._BASE_GetIsMultiUserMode";
                        SqlParameter prm_IsMultiUserMode = new SqlParameter("@IsMultiUserMode", SqlDbType.Bit);
                        prm_IsMultiUserMode.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(prm_IsMultiUserMode);
                        cmd.ExecuteNonQuery();
                        // The output value is cast straight to bool, so a NULL returned by the
                        // procedure makes this cast throw.
                        this.IsMultiUserMode = (bool)cmd.Parameters["@IsMultiUserMode"].Value;
                    }
                }
            }
        }

        public void InitAtStartupBeforeLogin()
        {
            // Runs before any user is logged in; this class does not refresh the cached flag
            // afterwards.
            _IsUsingSampleData = CmdGetIsUsingSampleData.GetIsUsingSampleData();
        }

        public void InitAfterLogin()
        {

        }

    }
}
