/*
 * Represents the signed-in user as a CSLA read-only object that implements IIdentity, built either
 * empty or by a DataPortal fetch against the database. The fetch first reads the user's salt and
 * hash, checks the typed password with PasswordHasher unless login is bypassed, then runs the
 * login procedure whose result sets supply the user row, the granted access right numbers and the
 * personal preferences. HasAccess answers permission checks from the cached right list, which
 * RefetchAccessRightsFromDB can replace later; while the current session is read-only, edit rights
 * are always denied.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using System.Security.Principal;
using System.Windows.Forms;

#endregion

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// Serializable so the CSLA data portal can send the fetched identity back to the caller.
    /// </summary>
    [Serializable]
    public class AppIdentity : ReadOnlyBase<AppIdentity>, IIdentity
    {
        public string AuthenticationType
        {
            get { return "Rapid"; }
        }

        private bool _isAuthenticated;
        public bool IsAuthenticated
        {
            get { return this._isAuthenticated; }
        }

        private string _name = string.Empty;
        public string Name
        {
            get { return this._name; }
        }

        private int _userId;
        public int UserId
        {
            get { return this._userId; }
        }

        /// <summary>
        /// Right numbers granted to the user; empty until a successful fetch or refetch, so an
        /// unauthenticated identity grants nothing.
        /// </summary>
        private List<Security.AccessRights> _accessRights = new List<Security.AccessRights>();

        private bool _isAdministrator = false;
        public bool IsAdministrator
        {
            get { return this._isAdministrator; }
        }

        /// <summary>
        /// CSLA uses this as the object's identity value; it is the name loaded at login, or empty
        /// when not authenticated.
        /// </summary>
        protected override object GetIdValue()
        {
            return _name;
        }

        /// <summary>
        /// The read-only check wins over the granted list: an edit right returns false even when
        /// granted, while non-edit rights still fall through to the list lookup.
        /// </summary>
        public bool HasAccess(Security.AccessRights right)
        {
            if(CurrentSession.Instance.IsReadOnly && Security.IsEditRight(right))
            {
                return false;
            }
            return _accessRights.Contains(right);
        }

        /// <summary>
        /// Replaces the whole list with a fresh database read for the stored user id, so rights
        /// changed since login take effect; the id is still zero on an identity whose fetch never
        /// reached the login row.
        /// </summary>
        public void RefetchAccessRightsFromDB()
        {
            _accessRights = CmdRefetchAccessRights.GetAccessRights(_userId);
        }

        #region Factory Methods

        internal static AppIdentity UnauthenticatedAppIdentity()
        {
            return new AppIdentity();
        }

        /// <summary>
        /// Runs DataPortal_Fetch through CSLA; an unknown user or a wrong password yields an
        /// identity with IsAuthenticated false rather than an exception.
        /// </summary>
        internal static AppIdentity GetAppIdentity(string userName, string password, bool bypassLogin)
        {
            return DataPortal.Fetch<AppIdentity>(new Criteria(userName, password, bypassLogin));
        }

        #endregion

        /// <summary>
        /// Private so instances come only from the factory methods or the data portal.
        /// </summary>
        private AppIdentity()
        { }

        /// <summary>
        /// Serializable because CSLA passes the criteria to DataPortal_Fetch, which it picks by
        /// this parameter type.
        /// </summary>
        [Serializable]
        private class Criteria
        {
            private string _UserName;
            public string UserName
            {
                get { return this._UserName; }
            }

            private string _password;
            public string Password
            {
                get { return this._password; }
            }

            private bool bypassLogin;
            public bool BypassLogin
            {
                get { return bypassLogin; }
                set { bypassLogin = value; }
            }

            public Criteria(string userName, string password)
            {
                this._UserName = userName;
                this._password = password;
                bypassLogin = false;
            }

            public Criteria(string userName, string password, bool bypassLogin)
            {
                this._UserName = userName;
                this._password = password;
                this.bypassLogin = bypassLogin;
            }
        }

        /// <summary>
        /// Called by the CSLA data portal for GetAppIdentity; every failure branch resets name,
        /// rights and authentication to the same empty state.
        /// </summary>
        private void DataPortal_Fetch(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                byte[] PasswordSalt = null;
                byte[] PasswordHash = null;

                using (SqlCommand cmdGet = connection.CreateCommand())
                {
                    cmdGet.CommandText = "_BASE_LoginGetSalt";
                    cmdGet.CommandType = CommandType.StoredProcedure;
                    cmdGet.Parameters.AddWithValue("@UserName", criteria.UserName);
                    using (var readerGet = new NullableDataReader(cmdGet.ExecuteReader()))
                    {
                        if (readerGet.Read())
                        {
                            PasswordSalt = (byte[])readerGet.GetValue("PasswordSalt");
                            PasswordHash = (byte[])readerGet.GetValue("PasswordHash");
                        }
                    }
                }
                // No salt means the salt query returned no row, which is treated as an unknown
                // user.
                if (PasswordSalt == null)
                {
                    // User does not exist
                    this._name = string.Empty;
                    this._accessRights = new List<Renrenex.Rapid.Base.Security.AccessRights>();
                    this._isAuthenticated = false;

                    return;
                }
                // With BypassLogin set the password is not checked, and any user with a stored
                // salt goes on to the login query.
                if (!criteria.BypassLogin && !PasswordHasher.ValidLogin(PasswordSalt, PasswordHash, criteria.Password))
                {
                    this._name = string.Empty;
                    this._accessRights = new List<Renrenex.Rapid.Base.Security.AccessRights>();
                    this._isAuthenticated = false;
                    return;
                }
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "_BASE_Login";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@UserName", criteria.UserName);
                    // The login procedure receives the stored hash read above, not one computed
                    // from the typed password.
                    cmd.Parameters.AddWithValue("@PasswordHash", PasswordHash);
                    using (var reader = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        if (reader.Read())
                        {
                            _name = criteria.UserName;
                            _userId = reader.GetInt32("UserId");

                            this._name = reader.GetString("Name");
                            this._isAdministrator = reader.GetBoolean("IsAdministrator");
                            this._isAuthenticated = true;

                            this._accessRights = new List<Renrenex.Rapid.Base.Security.AccessRights>();
                            // Second result set: one row per granted right number, cast to the
                            // AccessRights enum.
                            if (reader.NextResult())
                            {
                                while (reader.Read())
                                {
                                    this._accessRights.Add((Security.AccessRights)reader.GetInt32("RightNumber"));
                                }
                            }

                            // Third result set: a row initializes PersonalPreferences from the
                            // reader; if the set exists but is empty, defaults are built for this
                            // user id instead.
                            if (reader.NextResult())
                            {
                                if (reader.Read())
                                {                                
                                    PersonalPreferences.Instance.InitFromLogin(reader);
                                }
                                else
                                {
                                    PersonalPreferences.Instance.InitToDefaults(this._userId);
                                }
                            }


                        }
                        else
                        {
                            // No login row came back, so the identity stays unauthenticated with
                            // no rights.
                            this._name = string.Empty;
                            this._accessRights = new List<Renrenex.Rapid.Base.Security.AccessRights>();
                            this._isAuthenticated = false;
                        }
                    }
                }
            }
        }
    }
}
