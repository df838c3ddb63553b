/*
 * Holds one application user as a business object. Static factories check permissions on a shared
 * instance before going through the data portal, which runs the fetch, insert, update and delete
 * bodies against stored procedures. Password entry uses three transient fields whose setters rerun
 * every validation rule. On save, UpdatePassword turns the typed password into a fresh salt and
 * salted hash, and only that pair is written. Access rights travel as a list of enum values, read
 * from a second result set on fetch and sent as one integer list on insert and update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Csla;
using Csla.Validation;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Security;
using System.Security.Principal;


namespace Renrenex.Rapid.Module
{
	[Serializable]
    public class User : GenUser
    {
        #region Constructor: Static
        /// <summary>
        /// Created on the first read of SecurityInstance and reused after that; the static methods
        /// here use it only for its CanAddObject, CanGetObject, CanEditObject and CanDeleteObject
        /// checks.
        /// </summary>
        protected static User securityInstance = null;
        public static User SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new User();
                return securityInstance;
            }
        }

        /// <summary>
        /// Protected, so outside code gets instances through NewUser, GetUser or the data portal.
        /// </summary>
        protected User()
        {
        }
        
        #endregion

        #region Methods: Factory
         /// <summary>
         /// Throws SecurityException before any data access when adding is not allowed.
         /// </summary>
         public static User NewUser()
        {
            if (!SecurityInstance.CanAddObject())
                throw new SecurityException("User not authorized to add User");
            User o = DataPortal.Create<User>();

            // MarkClean makes a freshly created user read as unchanged until a property is edited;
            // it stays new, so a later Save inserts it.
            o.MarkClean();
            return o;
        }

         /// <summary>
         /// Loads the user with the given id through DataPortal_FetchBody, but only after the view
         /// permission check passes.
         /// </summary>
         public static User GetUser(int id)
         {
             if (!SecurityInstance.CanGetObject())
                 throw new SecurityException("User not authorized to view a resource");
             return DataPortal.Fetch<User>(new Criteria(id));
         }

        #endregion

        #region Accessor properties: Editting

        /// <summary>
        /// True only for an administrator in the Premium edition; both parts are read from the
        /// current session on every access, so the result follows session changes.
        /// </summary>
        public bool CanEditAccessRights
        {
            get
            {
                return (CurrentSession.AppPrincipal.IsAdministrator && CurrentSession.EditionCurrent == EnumEdition.Enums.Premium);
            }
        }

        /// <summary>
        /// Needs the customization edit right and any edition except Free; unlike the other two
        /// checks, it does not require administrator status.
        /// </summary>
        public bool CanEditPrintSettings
        {
            get
            {
                return CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.SETG_Customization_Edit)
                    && CurrentSession.EditionCurrent != EnumEdition.Enums.Free;
            }
        }

        /// <summary>
        /// Administrator in any edition except Free, so an administrator outside Premium can edit
        /// these fields but not the access rights.
        /// </summary>
        public bool CanEditNonAccessRightsFields
        {
            get
            {
                return (CurrentSession.AppPrincipal.IsAdministrator && CurrentSession.EditionCurrent != EnumEdition.Enums.Free);
             }
        }


        #endregion

        #region Static Methods: for User Management

        /// <summary>
        /// Requires the delete, view and edit permissions in that order, each failing with its own
        /// SecurityException before any database call; the save then goes through
        /// DataPortal_UpdateBody.
        /// </summary>
        public static void SetActiveUser(bool IsActive, int id)
        {
            if (!SecurityInstance.CanDeleteObject())
                throw new SecurityException("User not authorized to remove User");
            if (!SecurityInstance.CanGetObject())
                throw new SecurityException("User not authorized to view a resource"); 
            if (!SecurityInstance.CanEditObject())
                throw new SecurityException("User not authorized to update a resource");

            User o = DataPortal.Fetch<User> (new Criteria (id));
            o.IsActive = IsActive;
            o.Save(); 
        }

        #endregion

        #region User Properties
        #endregion

        #region User Properties Logic

        /// <summary>
        /// Hold text typed into a password form; they are never loaded or written, and only the
        /// salt and hash derived from DataEntryPassword reach the database.
        /// </summary>
        private string _DataEntryOldPassword = "";
        private string _DataEntryPassword = "";
        private string _DataEntryConfirmPassword = "";

        #endregion

        #region User Field Access
        #endregion

        #region User Accessor properties for non-editable Lists

        /// <summary>
        /// DataPortal_FetchBody appends to this list from the second result set; insert and update
        /// send it as an integer list.
        /// </summary>
        protected List<Renrenex.Rapid.Base.Security.AccessRights> _AccessRights = new List<Renrenex.Rapid.Base.Security.AccessRights>();
        
        #endregion

        #region User Properties for non-updatable fields
        #endregion

        #region User Validation Rules
        #endregion

        #region User Validation Logic
        #endregion

        #region User Common
        #endregion

        #region DefaultValues
       
        /// <summary>
        /// Grants every value of the AccessRights enum, so a user given default values starts with
        /// all rights; assigning through the property raises its change notification.
        /// </summary>
        public override void DoSetDefaultValues()
        {
            List<Renrenex.Rapid.Base.Security.AccessRights> list = new List<Renrenex.Rapid.Base.Security.AccessRights>();
            foreach (Renrenex.Rapid.Base.Security.AccessRights item in Enum.GetValues(typeof(Renrenex.Rapid.Base.Security.AccessRights)))
            {
                list.Add(item);
            }

            AccessRights = list;
        }
        #endregion
    
        #region User Field Access

        public string DataEntryOldPassword
        {
            get { return _DataEntryOldPassword; }
            set
            {
                {
                    // Only a real change marks the object dirty and reruns the rules, so assigning
                    // the same text again does nothing.
                    if (value != _DataEntryOldPassword)
                    {
                        _DataEntryOldPassword = value;
                        MarkDirty();
                        // All three names are raised and CheckRules runs every rule because each
                        // password rule reads more than one field; a change here can alter the
                        // result of a rule attached to another field.
                        PropertyHasChanged("DataEntryOldPassword");
                        PropertyHasChanged("DataEntryPassword");
                        PropertyHasChanged("DataEntryConfirmPassword");
                        this.ValidationRules.CheckRules();
                    }
                }
            }
        }


        public string DataEntryPassword
        {
            get { return _DataEntryPassword; }
            set
            {
                {
                    if (value != _DataEntryPassword)
                    {
                        _DataEntryPassword = value;
                        // MarkDirty is what lets the IsDirty test in DataPortal_UpdateBody pass
                        // when the only edit is a typed password.
                        MarkDirty();
                        PropertyHasChanged("DataEntryOldPassword");
                        PropertyHasChanged("DataEntryPassword");
                        PropertyHasChanged("DataEntryConfirmPassword");
                        this.ValidationRules.CheckRules();
                    }
                }
            }
        }
     
        public string DataEntryConfirmPassword
        {
            get { return _DataEntryConfirmPassword; }
            set
            {
                {
                    if (value != _DataEntryConfirmPassword)
                    {
                        _DataEntryConfirmPassword = value;
                        // The confirmation is never stored; ConfirmPassword only compares it with
                        // DataEntryPassword, whose rule result shows on this field.
                        MarkDirty();
                        PropertyHasChanged("DataEntryOldPassword");
                        PropertyHasChanged("DataEntryPassword");
                        PropertyHasChanged("DataEntryConfirmPassword");
                        this.ValidationRules.CheckRules();
                    }
                }
            }
        }


        #endregion

        #region User Accessor properties for non-editable Lists

        public List<Renrenex.Rapid.Base.Security.AccessRights> AccessRights
        {
            get
            {
                // A denied read throws SecurityException instead of returning the list.
                if (CanReadProperty("AccessRights"))
                    return _AccessRights;
                else
                    throw new System.Security.SecurityException(String.Format("{0} ({1})",
                        "Resources.PropertyGetNotAllowed", "AccessRights"));
            }
            set
            {
                if (CanWriteProperty("AccessRights"))
                {
                    // Null is replaced by an empty list, so the insert and update loops always
                    // have a list to walk.
                    if (value == null) value = new List<Renrenex.Rapid.Base.Security.AccessRights>();
                    // Compares references, so handing back the same list after editing it in place
                    // raises no change notification.
                    if (_AccessRights != value)
                    {
                        _AccessRights = value;
                        PropertyHasChanged("AccessRights");
                    }
                }
                else
                    throw new System.Security.SecurityException(String.Format("{0} ({1})",
                        "Resources.PropertySetNotAllowed", "AccessRights"));
            }
        }

        #endregion

        #region User Properties for non-updatable fields
        #endregion

        #region User Data Access

        /// <summary>
        ///    Loads a <see cref="User"/> object from the database, based on given criteria.
        /// </summary>
        /// <param name="criteria">A <see cref="GenUser.Criteria"/> object containing criteria.</param>
        protected override void DataPortal_FetchBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_BASE_User_Retrieve";

                    cmd.Parameters.AddWithValue("@UserId", criteria.Id);

                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        // Reads the single user row from the first result set, one column per
                        // field.
                        dr.Read();
                        _UserId = dr.GetInt32("UserId");
                        // Copies 8 bytes of the row version into _Timestamp; DataPortal_UpdateBody
                        // sends this value back with the row.
                        dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
                        _Name = dr.GetString("Name");
                        _PasswordHash = (byte[])dr.GetValue("PasswordHash");
                        _PasswordSalt = (byte[])dr.GetValue("PasswordSalt");
                        _IsActive = dr.GetBoolean("IsActive");
                        _IsAdministrator = dr.GetBoolean("IsAdministrator");
                        _LocationId = dr.GetNullableInt32("LocationId");
                        _DefaultSalesRep = dr.GetString("DefaultSalesRep");

                        // The second result set gives one RightNumber per row, cast to the enum;
                        // without a second result set the list is left as it was.
                        if (dr.NextResult())
                        {
                            while (dr.Read())
                            {
                                _AccessRights.Add((Renrenex.Rapid.Base.Security.AccessRights)dr.GetInt32("RightNumber"));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces salt and hash only when forced or when a new password was typed, so an update
        /// with an empty DataEntryPassword keeps the stored pair. Each call makes a new salt, so
        /// the same password yields a different hash after every change.
        /// </summary>
        private void UpdatePassword(bool forceUpdate)
        {
            if (forceUpdate || !string.IsNullOrEmpty(DataEntryPassword))
            {
                _PasswordSalt = PasswordHasher.GetNewSalt();
                // On a forced insert with nothing typed, the hash is built from the empty string,
                // which CheckIsEmptyPassword later recognises.
                _PasswordHash = PasswordHasher.GetSaltedHash(_PasswordSalt, DataEntryPassword ?? "");                
            }
        }

        protected override void DataPortal_InsertBody()
        {
            // Forced, so every new row gets a salt and hash even when no password was entered.
            UpdatePassword(true);
            
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cmd = cn.CreateCommand())
                {

                    // Each right is added as its integer value and sent in one parameter.
                    SQLIntListCreator rights = new SQLIntListCreator();
                    foreach (Renrenex.Rapid.Base.Security.AccessRights right in _AccessRights)
                        rights.AddValue((int)right);


                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_BASE_User_Create";

                    cmd.Parameters.AddWithValue("@Name", _Name);
                    cmd.Parameters.AddWithValue("@PasswordHash", _PasswordHash);
                    cmd.Parameters.AddWithValue("@PasswordSalt", _PasswordSalt);
                    cmd.Parameters.AddWithValue("@IsActive", _IsActive);
                    cmd.Parameters.AddWithValue("@IsAdministrator", _IsAdministrator);
                    // A null LocationId has to go as DBNull.Value; a parameter whose value is
                    // plain null is not sent to the procedure.
                    cmd.Parameters.AddWithValue("@LocationId", (object)_LocationId ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@AccessRights", rights.GetList());
                    cmd.Parameters.AddWithValue("@DefaultSalesRep", _DefaultSalesRep);

                    // The procedure returns the new key and row version through output parameters,
                    // which are read back after ExecuteNonQuery.
                    SqlParameter  paramId = new SqlParameter("@newId", System.Data.SqlDbType.Int);
                    paramId.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(paramId);
                    SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    paramTimestamp.Direction = ParameterDirection.Output;
                    cmd.Parameters.Add(paramTimestamp);
                    cmd.ExecuteNonQuery();
                    _UserId = (int)cmd.Parameters["@newId"].Value;
                    _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;

                }
            }
        }

        protected override void DataPortal_UpdateBody()
        {
            // Runs before the IsDirty test and sets only the salt and hash fields, so it does not
            // make the object dirty by itself; the password setters already did that.
            UpdatePassword(false);
            
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                // Nothing is sent when the object is unchanged, for example on a Save with no
                // edits.
                if (base.IsDirty)
                {
                    using (SqlCommand cmd = cn.CreateCommand())
                    {

                        SQLIntListCreator rights = new SQLIntListCreator();
                        foreach (Renrenex.Rapid.Base.Security.AccessRights right in _AccessRights)
                            rights.AddValue((int)right);

                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_BASE_User_Update";

                        cmd.Parameters.AddWithValue("@UserId", _UserId);
                        // Sends the row version from the last fetch or save; the returned
                        // @newTimestamp replaces it, so the next save sends the current value.
                        cmd.Parameters.AddWithValue("@Timestamp", this._Timestamp);
                        cmd.Parameters.AddWithValue("@Name", _Name);
                        cmd.Parameters.AddWithValue("@PasswordHash", _PasswordHash);
                        cmd.Parameters.AddWithValue("@PasswordSalt", _PasswordSalt);
                        cmd.Parameters.AddWithValue("@IsActive", _IsActive);
                        cmd.Parameters.AddWithValue("@IsAdministrator", _IsAdministrator);
                        cmd.Parameters.AddWithValue("@LocationId", (object)_LocationId ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@AccessRights", rights.GetList());
                        cmd.Parameters.AddWithValue("@DefaultSalesRep", _DefaultSalesRep);

                        SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                        paramTimestamp.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(paramTimestamp);
                        cmd.ExecuteNonQuery();
                        _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;

                    }
                }
            }
        }

        /// <summary>
        /// Deletes by the id in the criteria rather than by _UserId.
        /// </summary>
        protected override void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_BASE_User_Delete";
                    cmd.Parameters.AddWithValue("@UserId", criteria.Id);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region Rules

        /// <summary>
        /// Each rule is attached to one password field; with the third argument set to true,
        /// checking either field of a dependant pair also checks the other.
        /// </summary>
        protected override void DoAddCustomBusinessRules()
        {
            ValidationRules.AddRule(CheckOldPassword, "DataEntryOldPassword");
            ValidationRules.AddRule(CheckEmptyPassword, "DataEntryPassword");
            ValidationRules.AddRule(ConfirmPassword, "DataEntryConfirmPassword");

            ValidationRules.AddDependantProperty("DataEntryConfirmPassword", "DataEntryPassword", true);
            ValidationRules.AddDependantProperty("DataEntryOldPassword", "DataEntryPassword", true);
            ValidationRules.AddDependantProperty("DataEntryOldPassword", "DataEntryConfirmPassword", true);
        }

        #endregion

        #region Methods: Manual Checks

        /// <summary>
        /// Defaults to true. When false, CheckOldPassword and CheckEmptyPassword pass at once; the
        /// setter does not rerun the rules, so set it before passwords are typed.
        /// </summary>
        private bool _RequireOldPwd = true;
        public bool RequireOldPwd
        {
            get { return _RequireOldPwd; }
            set
            {
                _RequireOldPwd = value;
            }

        }
        

        /// <summary>
        /// True when the stored salt and hash match Constants.BuiltInUserPassword.
        /// </summary>
        public bool CheckIsBuiltInPassword()
        {
           return PasswordHasher.ValidLogin(this.PasswordSalt, this.PasswordHash, Constants.BuiltInUserPassword);
        }

        public bool CheckIsEmptyPassword()
        {
           //check if stored password is empty
           return PasswordHasher.ValidLogin (this.PasswordSalt, this.PasswordHash, String.Empty);
        }

        /// <summary>
        /// Skips new users, and skips when RequireOldPwd is false. Old and new both empty means
        /// nothing is being changed; otherwise the typed old password must validate against the
        /// stored salt and hash. For example, old "" with new "x" tries ValidLogin with "", which
        /// passes only if the stored password is empty.
        /// </summary>
        public static bool CheckOldPassword(object target, RuleArgs e)
        {
            if (((User)target).IsNew)
                return true;

            //no need to check the old password - change on behalf
            //nothing to do with logged in user
            if (!((User)target).RequireOldPwd) return true;


            // Values are read by property name through Utilities.CallByName, so these strings must
            // match the property names.
            string userEnteredPassword = Utilities.CallByName(target, "DataEntryOldPassword", CallType.Get) as string;
            byte[] pwSalt = Utilities.CallByName(target, "PasswordSalt", CallType.Get) as byte[];
            byte[] pwHash = Utilities.CallByName(target, "PasswordHash", CallType.Get) as byte[];
            string newpassword = Utilities.CallByName(target, "DataEntryPassword", CallType.Get) as string;

            if (userEnteredPassword == "" && newpassword == "")
                return true;
            else if (!PasswordHasher.ValidLogin(pwSalt, pwHash, userEnteredPassword))
            {
                e.Description = "Old Password is incorrect.";
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Fails only when an old password is typed but the new one is empty. Old "a" with new ""
        /// gives the error, while old "" with new "b" is left to CheckOldPassword.
        /// </summary>
        public static bool CheckEmptyPassword(object target, RuleArgs e)
        {
            if (((User)target).IsNew)
                return true;

            //no need to check the password - change on behalf
            //nothing to do with logged in user
            //or old password no required
            if (!((User)target).RequireOldPwd ) return true;

            string oldPassword = Utilities.CallByName(target, "DataEntryOldPassword", CallType.Get) as string;
            string newpassword = Utilities.CallByName(target, "DataEntryPassword", CallType.Get) as string;

            if (oldPassword == "" && newpassword == "")
                return true;
            else if (oldPassword != null && oldPassword != "" && (newpassword == ""))
            {
                e.Description = "New Password cannot be empty.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies to new users too, with no RequireOldPwd bypass. Both empty passes; otherwise the
        /// strings must be equal, so "abc" against "abC" fails.
        /// </summary>
        public static bool ConfirmPassword(object target, RuleArgs e)
        {
            string newPassword = Utilities.CallByName(target, "DataEntryPassword", CallType.Get) as string;
            string confirmPassword = Utilities.CallByName(target, "DataEntryConfirmPassword", CallType.Get) as string;

            if (newPassword == "" && confirmPassword == "")
                    return true;
            
            if (newPassword != confirmPassword)
            {
                e.Description = "New and Confirmed password do not match. Try retyping them carefully.";
                return false;
            }


            return true;
        }

        #endregion

    }
}
