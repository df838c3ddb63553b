/*
 * Defines the generated base for the inFlowMessageUser business object, which stores the last
 * message id, user id and time shown, and persists them through the CSLA data portal to SQL Server
 * stored procedures. On the client, Save checks the Can* permission methods, runs the before-save
 * hook, calls base.Save and runs the after-save hook on the object it returns. On the server, the
 * DataPortal_* methods open a connection, run the Retrieve, Create, Update or Delete procedure,
 * and convert failures into ServerReturnedException or a parsed SQL exception. Insert returns the
 * key and the 8-byte timestamp, and update sends the current timestamp and stores the new one.
 * Most virtual Do* methods are empty hooks for the derived inFlowMessageUser class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Runtime.Serialization;
using Csla;
using Csla.Data;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>inFlowMessageUser generated base class.</summary>
    /// <remarks>
    /// This class is used by the <see cref='Renrenex.Rapid.Module.inFlowMessageUser' /> business object.
    /// <para>Generated on 10/30/2010 12:29:30.</para>
    /// </remarks>
    [Serializable]
    public class GeninFlowMessageUser : RenrenexBusinessBase<inFlowMessageUser>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        #region Business Properties and Methods
        protected byte[] _Timestamp = new byte[8];

        /// <summary>Gets the value of the inFlowMessagesUser property.</summary>
        [DataObjectField(true, true)]
        public virtual int inFlowMessagesUser { get { return _inFlowMessagesUser;} }
        protected int _inFlowMessagesUser;

        /// <summary>Gets the value of the Timestamp property.</summary>
        public virtual byte[] Timestamp { get { return _Timestamp; } }

        /// <summary>Gets and Sets the LastShowninFlowMessageId property.</summary>
        public virtual int LastShowninFlowMessageId
        {
            get { return _LastShowninFlowMessageId; }
            set
            {
                // The setter raises PropertyHasChanged only when the value actually differs.
                // Assigning the current value therefore leaves the object clean and does not
                // re-run validation for this property. The other two setters follow the same
                // pattern.
                if (_LastShowninFlowMessageId != value)
                {
                    _LastShowninFlowMessageId = value;
                    PropertyHasChanged("LastShowninFlowMessageId");
                }
            }
        }
        protected int _LastShowninFlowMessageId;

        /// <summary>Gets and Sets the LastShownUserId property.</summary>
        public virtual int LastShownUserId
        {
            get { return _LastShownUserId; }
            set
            {
                if (_LastShownUserId != value)
                {
                    _LastShownUserId = value;
                    PropertyHasChanged("LastShownUserId");
                }
            }
        }
        protected int _LastShownUserId;

        /// <summary>Gets and Sets the LastShownDttm property.</summary>		
        public virtual SmartDate LastShownDttm
        {
            get { return _LastShownDttm; }
            set
            {
                // SmartDate is compared by value here. Setting an equal date does not mark the
                // object dirty.
                if (_LastShownDttm != value)
                {
                    _LastShownDttm = value;
                    PropertyHasChanged("LastShownDttm");
                }
            }
        }
        protected SmartDate _LastShownDttm;

        /// <summary>Returns the full set of broken rules for this object.</summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            // Copies the CSLA broken-rules collection into a new List. Callers can then keep or
            // change the result without touching the live collection.
            var brokenRules = new List<BrokenRule>();
            foreach (BrokenRule rule in BrokenRulesCollection)
                brokenRules.Add(rule);

            return brokenRules;
        }

        /// <summary>Adds the business rules.</summary>
        protected override void AddBusinessRules()
        {
            // No rules are added here. Every business rule comes from DoAddCustomBusinessRules,
            // which is empty unless the derived class overrides it.
            DoAddCustomBusinessRules();
        }
        #endregion
        protected virtual void DoAddCustomBusinessRules()
        {
            // Override in concrete class if needed
        }

        /// <summary>
        /// Returns the inverse of IsDirty, so callers can skip a Save when nothing has changed
        /// since the last load, save or MarkAsClean.
        /// </summary>
        public bool NoNeedForSaving()
        {
            // This returns true only when the object has no unsaved changes.
            return !IsDirty;
        }

        #region Authorization
        /// <summary>
        /// No CSLA authorization rules are registered. Access control in Save and
        /// DeleteinFlowMessageUser goes only through the virtual Can* methods below.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Each Can* method returns true in this base. Save and DeleteinFlowMessageUser throw
        /// SecurityException only if an override returns false.
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }

        public virtual bool CanGetObject()
        {
            return true;
        }

        public virtual bool CanDeleteObject()
        {
            bool result = true;
            return result;
        }

        public virtual bool CanEditObject()
        {
            bool result = true;
            return result;
        }
        #endregion

        /// <summary>Gets the unique identifier for this object.</summary>
        protected override object GetIdValue() { return _inFlowMessagesUser; }
        /// <summary>
        /// Removes a row by key without loading it. The permission check goes through the static
        /// inFlowMessageUser.SecurityInstance. DataPortal.Delete then routes the Criteria to
        /// DataPortal_Delete(Criteria) on the server side.
        /// </summary>
        static public void DeleteinFlowMessageUser(int id)
        {
            if (!inFlowMessageUser.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove inFlowMessageUser");
            
            DataPortal.Delete(new Criteria(id));
        }

        /// <summary>Saves the object to the database.</summary>
        public override inFlowMessageUser Save()
        {
            // The checks run in order: delete, add, then edit. Edit permission is checked on every
            // Save, including new and deleted objects, so a new object needs both CanAddObject and
            // CanEditObject to return true.
            if (IsDeleted && !CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove a resource");

            if (IsNew && !CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add a resource");

            if (!CanEditObject())
                throw new System.Security.SecurityException("User not authorized to update a resource");

            // The before-save hook runs on the client before anything is sent, so changes it makes
            // are included in the save.
            GenDoBeforeSave();

            try
            {
                // The after-save hook is called on the object base.Save returns, not on this, so
                // it acts on the instance that carries the new key and timestamp.
                var retVal = base.Save();
                retVal.GenDoAfterSave();
                return retVal;
            }
            catch (ValidationException ex)
            {
                // Attaches the failing object to the exception's Data under "BusinessObject" so
                // handlers can inspect its broken rules. The bare throw keeps the original stack
                // trace.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        internal virtual void GenDoBeforeSave()
        {
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }

        /// <summary>
        /// Provides an extension for children to quickly census the collections added since first load
        /// </summary>
        internal virtual void DoBeforeSave()
        {
            // You should override this and add actions that should be taken before saving this object
        }

        /// <summary>
        /// Provides an extension for children to quickly new up custom collections added since first load
        /// </summary>
        internal virtual void DoAfterSave()
        {
            // You should override this and add actions that should be taken after saving this object
        }

        #region CloneFrom

        /// <summary>
        /// Public entry point that always runs the custom clone hook.
        /// </summary>
        public virtual void CloneFrom(inFlowMessageUser source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies only the three editable fields. The key and timestamp stay as they are, so a
        /// cloned-into existing object still updates its own row. MarkDirty then forces the copy to
        /// be saved even if the values matched.
        /// </summary>
        protected virtual void CloneFrom(inFlowMessageUser source, bool doCustomCloneFrom)
        {
            _LastShowninFlowMessageId = source._LastShowninFlowMessageId;
            _LastShownUserId = source._LastShownUserId;
            _LastShownDttm = source._LastShownDttm;

            MarkDirty();

            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }

            // Validation runs after the custom hook so that fields the hook copies are also
            // checked.
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(inFlowMessageUser source)
        {
            //Override in concrete class inFlowMessageUser if needed
        }
        #endregion

        /// <summary>
        /// This order matters. Defaults are set before the handler is attached and before the rules
        /// run, so default assignments do not trigger the handler and the initial broken-rules
        /// state reflects the defaults.
        /// </summary>
        protected GeninFlowMessageUser()
        { 
            //hypothetically this will eliminate differences based on how an object was constructed
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules(); 
        }

        /// <summary>
        /// Deserialization does not run the constructor, so the PropertyChanged handler is attached
        /// again here. Defaults and rule checks are not repeated.
        /// </summary>
        protected override void OnDeserialized(StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        protected virtual void AddPropertyChangedHandler()
        {
            // A null handler is skipped, which is the base behaviour because
            // DoGetPropertyChangedEventHandler returns null unless overridden.
            var handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                PropertyChanged += handler;
        }

        /// <summary>
        /// For dealing with the Csla migration of PropertyChanged in Csla to a Static Event. 
        /// Implement your handler accordingly in inFlowMessageUser if needed. 
        /// </summary>
        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        protected virtual void SetStaticDefaultValues()
        {
            //optional
        }

        /// <summary>
        /// Public wrappers let code outside the class force the dirty or clean state, which CSLA
        /// keeps protected.
        /// </summary>
        public void MarkAsDirty()
        {
            base.MarkDirty();
        }
        public void MarkAsClean()
        {
            // The flag is raised around MarkClean so the OnUnknownPropertyChanged notification
            // that MarkClean triggers is swallowed by the override below. Clearing it afterwards
            // restores normal notifications.
            this.suppressUnknowPropertyChanged = true;
            base.MarkClean();
            this.suppressUnknowPropertyChanged = false;
        }
        private bool suppressUnknowPropertyChanged = false;
        /// <summary>
        /// While suppressUnknowPropertyChanged is true, the generic all-properties-changed
        /// notification is dropped. At all other times it passes through to CSLA.
        /// </summary>
        protected override void OnUnknownPropertyChanged()
        {
            if (!this.suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }

        #region Data Access
        /// <summary>
        /// The logger is shared by all instances and named after inFlowMessageUser.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(inFlowMessageUser));

        /// <summary>
        /// Carries only the key. Passing typeof(inFlowMessageUser) to CriteriaBase tells the data
        /// portal which class to instantiate, so fetch and delete calls reach the DataPortal_Fetch
        /// and DataPortal_Delete overloads that take this Criteria.
        /// </summary>
        [Serializable]
        protected class Criteria : Csla.CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            public Criteria(int id)
            : base(typeof(inFlowMessageUser))
            {
                _id = id;
            }
        }

        #region Customize SqlException
        /// <summary>
        /// Parse off new errorLog, if you want to customize the results of an exception being thrown
        /// DoCustomExceptionAction. if you want to customize the type of SqlErrorParser being called
        /// inherit DataPortal_GetSqlErrorParser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared parser used by every catch block below to turn a SqlException
            // into the exception that is rethrown. Override to substitute a different parser.
            return SqlErrorParser.PublicInstance;
        }
        #endregion

        #region Sql Server Customization
        /// <summary>
        /// These hooks receive the open connection and run on the server. Insert and update call
        /// them around their commands, but delete does not.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
            // Implement in inFlowMessageUser if needed
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
            // Implement in inFlowMessageUser if needed
        }

        #endregion

        #region Create

        /// <summary>
        /// RunLocal keeps creation on the client. Only defaults and validation run, with no
        /// database access.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {
            // Optimally implement in concrete class.
        }

        #endregion

        #region Retrieve

        /// <summary>Loads this object from the database.</summary>
        /// <param name="criteria">The criteria object describing this object.</param>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            // Error handling, shared by insert and delete: a ServerReturnedException passes
            // through unchanged, a SqlException is replaced by whatever the parser returns, and
            // any other exception is wrapped in ServerReturnedException with its message.
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
            // Rules are checked only after a successful load, so broken rules reflect the values
            // from the database.
            ValidationRules.CheckRules();
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            // The ConnectionManager is disposed when the fetch ends. The overload taking a
            // SqlConnection does the actual work.
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }

        /// <summary> 
        /// You should override this method if the entity should do more than just its own data.
        /// </summary>
        /// <param name="dr">The open data reader.</param>
        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _inFlowMessagesUser = dr.GetInt32("inFlowMessagesUser");
            // Reads up to 8 bytes into the existing _Timestamp array starting at offset 0, so the
            // array must already be 8 bytes long as the field initializer makes it.
            dr.GetBytes("Timestamp", 0L, _Timestamp, 0, 8);
            _LastShowninFlowMessageId = dr.GetInt32("LastShowninFlowMessageId");
            _LastShownUserId = dr.GetInt32("LastShownUserId");
            // The column value is wrapped in a new SmartDate rather than going through the
            // property, so loading does not raise PropertyHasChanged.
            _LastShownDttm = new SmartDate(dr.GetDateTime("LastShownDttm"));
        }

        /// <summary>
        /// Fetches values from the database.
        /// </summary>
        /// <param name="criteria">The criteria for what to fetch.</param>
        /// <param name="cn">Database connection to be used to fetch from.</param>
        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_inFlowMessageUser_Retrieve";
                // The key from Criteria is the only parameter. The procedure is expected to return
                // the row's columns under the names ReadOwnData reads.
                cm.Parameters.AddWithValue("@inFlowMessagesUser", criteria.Id);

                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    // Only the first row is read and its columns are copied into the fields.
                    dr.Read();
                    ReadOwnData(dr);
                }
            }
        }
        #endregion

        #region Insert

        /// <summary>Inserts a new object into the database.</summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_InsertBody(cn);
            }
        }

        /// <summary>
        /// Inserts values into the database.
        /// </summary>
        /// <param name="cn">Database connection to be used to insert to.</param>
        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {
            // The server hook runs before the command on the same connection, so work it does
            // falls inside the same transaction.
            DoBeforeSaveServer(cn);
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_inFlowMessageUser_Create";
                cm.Parameters.AddWithValue("@LastShowninFlowMessageId", _LastShowninFlowMessageId);
                // Each parameter is also passed to UsageTracker.Instance.QueueUpField together
                // with the procedure and parameter names. The same pattern repeats for every
                // field.
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageUser_Create", "@LastShowninFlowMessageId", LastShowninFlowMessageId);
                cm.Parameters.AddWithValue("@LastShownUserId", _LastShownUserId);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageUser_Create", "@LastShownUserId", LastShownUserId);
                // DBValue is used so the SmartDate is sent in the form CSLA provides for database
                // parameters rather than as the SmartDate object.
                cm.Parameters.AddWithValue("@LastShownDttm", _LastShownDttm.DBValue);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageUser_Create", "@LastShownDttm", LastShownDttm);

                // The procedure returns the new key and row timestamp through these output
                // parameters. Without them the object would keep key 0 and the zeroed timestamp
                // and could not be updated or deleted later.
                var paramId = new SqlParameter("@newId", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramId);
                var paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                paramTimestamp.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramTimestamp);
                cm.ExecuteNonQuery();
                // The casts expect both outputs to be set. The new values are stored before
                // DoAfterSaveServer so that hook sees the saved key.
                _inFlowMessagesUser = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            DoAfterSaveServer(cn);
        }
        #endregion

        #region Update

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                // Unlike fetch, insert and delete, this also passes DataPortalException through
                // without parsing or wrapping.
                if (ex is ServerReturnedException || ex is DataPortalException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_UpdateBody(cn);
            }
        }

        /// <summary>
        /// Updates values in the database.
        /// </summary>
        /// <param name="cn">Database connection to be used to update from.</param>
        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            // Only the SQL command depends on IsDirty. DoBeforeSaveServer and DoAfterSaveServer
            // still run when nothing changed.
            if (IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "UI_inFlowMessageUser_Update";
                    cm.Parameters.AddWithValue("@inFlowMessagesUser", _inFlowMessagesUser);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageUser_Update", "@inFlowMessagesUser", inFlowMessagesUser);
                    // Sends the timestamp from the last fetch, insert or update along with the
                    // key. What the procedure does with it is decided in the database.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageUser_Update", "@Timestamp", Timestamp);
                    cm.Parameters.AddWithValue("@LastShowninFlowMessageId", _LastShowninFlowMessageId);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageUser_Update", "@LastShowninFlowMessageId", LastShowninFlowMessageId);
                    cm.Parameters.AddWithValue("@LastShownUserId", _LastShownUserId);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageUser_Update", "@LastShownUserId", LastShownUserId);
                    cm.Parameters.AddWithValue("@LastShownDttm", _LastShownDttm.DBValue);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageUser_Update", "@LastShownDttm", LastShownDttm);
                    
                    var paramTimestamp = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
                    paramTimestamp.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(paramTimestamp);
                    cm.ExecuteNonQuery();
                    // Stores the new row timestamp so the next update sends the current value. If
                    // this step were skipped, the next update would send a stale timestamp.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }
            DoAfterSaveServer(cn);
        }
        #endregion

        #region DeleteSelf

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // DeleteSelf reuses the criteria-based delete with this object's own key, so both
            // delete paths run the same procedure and error handling.
            DataPortal_Delete(new Criteria(_inFlowMessagesUser));
        }
        #endregion

        #region Delete Stored Procedure

        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_inFlowMessageUser_Delete";
                // The procedure is given only the key, and no timestamp is sent, so the delete
                // does not depend on the row version.
                cm.Parameters.AddWithValue("@inFlowMessagesUser", criteria.Id);
                cm.ExecuteNonQuery();
            }
        }
        #endregion
        #endregion
    }
}
