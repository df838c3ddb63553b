/*
 * Holds one user's preference flags as an editable root business object and saves them through SQL
 * Server stored procedures. The public setters write the protected fields and call
 * PropertyHasChanged only when the value actually differs, which drives the dirty state that Save
 * and the update path depend on. Save checks the Can* permissions, runs the before-save hook,
 * calls the base Save and then runs the after-save hook on the object that comes back. The fetch,
 * insert, update and delete paths open a connection through ConnectionManager, call one stored
 * procedure and convert failures. A ServerReturnedException passes through, a SqlException goes
 * through the SQL error parser, and any other exception is wrapped in a ServerReturnedException.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using Csla;
    using Csla.Validation;
    using Renrenex.Rapid.Base;

    /// <summary>
    /// GenUserPreferences (editable root object).<br/>
    /// This is a generated base class of <see cref="UserPreferences"/> business object.
    /// </summary>
    [Serializable]
    public class GenUserPreferences : RenrenexBusinessBase<UserPreferences>, IRenrenexBusinessBase
    {
        #region Variables
        #region Protected Variables

        protected int _UserPreferencesId;
        protected int _UserId;
        /// <summary>
        /// These nullable flags keep null apart from false; ReadOwnData loads them with
        /// GetNullableBoolean, and a setter treats a change from null to false as a real change.
        /// </summary>
        protected bool? _SalesFullWorkflow;
        protected bool? _SalesShowShipping;
        protected bool? _PurchasingFullWorkflow;
        protected bool? _PurchasingShowShipping;
        /// <summary>
        /// Non-nullable, unlike the other flags; SetStaticDefaultValues sets it to false, and
        /// ReadOwnData reads it with GetBoolean.
        /// </summary>
        protected bool _ShownMenuButtonTip;

        #endregion Protected Variables

        /// <summary>
        /// True only while MarkAsClean is running, so that OnUnknownPropertyChanged skips the base
        /// notification raised by MarkClean.
        /// </summary>
        private bool suppressUnknowPropertyChanged;
        #endregion Variables


        #region Properties

        #region UserPreferencesId
        /// <summary>
        /// Marks the property as primary key and identity for data-binding tools; the value itself
        /// comes from the database.
        /// </summary>
        [DataObjectField(true, true)]
        public virtual int UserPreferencesId
        {
            get
            {
                return _UserPreferencesId;
            }
        }
        #endregion UserPreferencesId


        #region UserId
        public virtual int UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // Because of this equality guard, assigning the current value again raises nothing
                // and leaves IsDirty unchanged.
                if (_UserId != value)
                {
                    _UserId = value;
                    PropertyHasChanged("UserId");
                }
            }
        }
        #endregion UserId


        #region SalesFullWorkflow
        public virtual bool? SalesFullWorkflow
        {
            get
            {
                return _SalesFullWorkflow;
            }
            set
            {
                // On bool? the != operator also compares null, so null to false, or true to null,
                // counts as a change and marks the object dirty.
                if (_SalesFullWorkflow != value)
                {
                    _SalesFullWorkflow = value;
                    PropertyHasChanged("SalesFullWorkflow");
                }
            }
        }
        #endregion SalesFullWorkflow


        #region SalesShowShipping
        public virtual bool? SalesShowShipping
        {
            get
            {
                return _SalesShowShipping;
            }
            set
            {
                if (_SalesShowShipping != value)
                {
                    _SalesShowShipping = value;
                    PropertyHasChanged("SalesShowShipping");
                }
            }
        }
        #endregion SalesShowShipping


        #region PurchasingFullWorkflow
        public virtual bool? PurchasingFullWorkflow
        {
            get
            {
                return _PurchasingFullWorkflow;
            }
            set
            {
                if (_PurchasingFullWorkflow != value)
                {
                    _PurchasingFullWorkflow = value;
                    PropertyHasChanged("PurchasingFullWorkflow");
                }
            }
        }
        #endregion PurchasingFullWorkflow


        #region PurchasingShowShipping
        public virtual bool? PurchasingShowShipping
        {
            get
            {
                return _PurchasingShowShipping;
            }
            set
            {
                if (_PurchasingShowShipping != value)
                {
                    _PurchasingShowShipping = value;
                    PropertyHasChanged("PurchasingShowShipping");
                }
            }
        }
        #endregion PurchasingShowShipping


        #region ShownMenuButtonTip
        public virtual bool ShownMenuButtonTip
        {
            get
            {
                return _ShownMenuButtonTip;
            }
            set
            {
                if (_ShownMenuButtonTip != value)
                {
                    _ShownMenuButtonTip = value;
                    PropertyHasChanged("ShownMenuButtonTip");
                }
            }
        }
        #endregion ShownMenuButtonTip

        #endregion Properties


        #region Business Rules

        /// <summary>
        /// Copies BrokenRulesCollection into a new list, so a caller can sort or change the result
        /// without touching the object's own rules.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> rules = new List<BrokenRule>();
            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                rules.Add(rule);
            }
            return rules;
        }

        /// <summary>
        /// Adds nothing itself; DoAddCustomBusinessRules is empty here, so the object has no
        /// validation rules unless a derived class overrides that hook.
        /// </summary>
        protected override void AddBusinessRules()
        {
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }

        /// <summary>
        /// Returns true for any new object, and for an existing object only when nothing has
        /// changed since it was loaded or saved.
        /// </summary>
        public bool NoNeedForSaving()
        {
            return IsNew || !IsDirty;
        }

        #endregion Business Rules


        #region Authorization

        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// The Can* methods all return true here; they are virtual and are consulted by Save and,
        /// through SecurityInstance, by DeleteUserPreferences.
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

        #endregion Authorization


        #region Required Method Overrides
        /// <summary>
        /// The identity reported to the CSLA base class; it is 0 until a fetch or an insert assigns
        /// it.
        /// </summary>
        protected override object GetIdValue()
        {
            return _UserPreferencesId;
        }
        #endregion Required Method Overrides


        #region Factory Methods

        #region DeleteUserPreferences
        /// <summary>
        /// Checks permission on the shared SecurityInstance rather than on a loaded object;
        /// DataPortal.Delete with a Criteria reaches DataPortal_Delete(Criteria) below without
        /// fetching the row first.
        /// </summary>
        public static void DeleteUserPreferences(int id)
        {
            if (!UserPreferences.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove UserPreferences");

            DataPortal.Delete(new Criteria(id));
        }
        #endregion DeleteUserPreferences

        #endregion Factory Methods


        #region Save

        /// <summary>
        /// The checks are applied in order: a deleted object needs delete permission and a new one
        /// needs add permission, and every save also needs edit permission, including inserts and
        /// deletes. A failed check throws before any hook runs.
        /// </summary>
        public override UserPreferences Save()
        {
            if (IsDeleted && !CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            if (IsNew && !CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add a resource");
            if (!CanEditObject())
                throw new System.Security.SecurityException("User not authorized to update a resource");

            GenDoBeforeSave();
            try
            {
                // The after-save hook runs on result rather than on this, because the base Save
                // hands back the saved instance.
                UserPreferences result = base.Save();
                result.GenDoAfterSave();
                return result;
            }
            catch (ValidationException ex)
            {
                // Attaches this object to the exception under the "BusinessObject" key, so a
                // handler can inspect its broken rules; the bare throw keeps the original stack
                // trace.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        /// <summary>
        /// The Gen* hooks only forward to the Do* hooks, and every Do* hook is empty here; a
        /// derived class overrides either layer to add its own behaviour.
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {
        }

        internal virtual void DoAfterSave()
        {
        }

        #endregion Save


        #region CloneFrom

        /// <summary>
        /// Copies every preference field except _UserPreferencesId, so the target keeps its own
        /// identity and row; the public overload always runs the custom clone hook.
        /// </summary>
        public virtual void CloneFrom(UserPreferences source)
        {
            CloneFrom(source, true);
        }

        protected virtual void CloneFrom(UserPreferences source, bool doCustomCloneFrom)
        {
            _UserId = source._UserId;
            _SalesFullWorkflow = source._SalesFullWorkflow;
            _SalesShowShipping = source._SalesShowShipping;
            _PurchasingFullWorkflow = source._PurchasingFullWorkflow;
            _PurchasingShowShipping = source._PurchasingShowShipping;
            _ShownMenuButtonTip = source._ShownMenuButtonTip;
            // The fields are assigned directly, bypassing PropertyHasChanged, so MarkDirty is
            // needed for the copy to count as a change that Save will write.
            MarkDirty();
            if (doCustomCloneFrom)
                DoCustomCloneFrom(source);
            // Rules are checked last, so they see both the copied values and anything
            // DoCustomCloneFrom changed.
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(UserPreferences source)
        {
        }

        #endregion CloneFrom


        #region Property Changed Handler

        /// <summary>
        /// Subscribes whatever handler DoGetPropertyChangedEventHandler returns; the default
        /// returns null, so nothing is attached unless a derived class supplies a handler.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                PropertyChanged += handler;
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        #endregion Property Changed Handler


        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GenUserPreferences"/> class.
        /// </summary>
        /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
        protected GenUserPreferences()
        {
            // Defaults are set first and rules are checked last, so the initial rule check sees
            // the default values.
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }
        #endregion Constructors


        #region Methods

        /// <summary>
        /// Runs AddPropertyChangedHandler again, so a deserialized copy gets the same handler as a
        /// newly constructed one.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        protected virtual void SetStaticDefaultValues()
        {
            _ShownMenuButtonTip = false;
        }

        public void MarkAsDirty()
        {
            MarkDirty();
        }

        public void MarkAsClean()
        {
            // The flag is raised only for the duration of MarkClean and reset right afterwards, so
            // only the notification raised by cleaning is suppressed.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }

        #endregion Methods


        #region DataPortal

        /// <summary>
        /// Returns the shared parser instance; override this to map SqlExceptions differently for
        /// this object.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        #region DataPortal_Create

        /// <summary>
        /// RunLocal makes creation run on the client with no database call; only the default-value
        /// hook and a rule check take place.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {
        }

        #endregion DataPortal_Create

        #region DataPortal_Fetch

        /// <summary>
        /// Rules are checked only after a successful load; any exception leaves this method before
        /// CheckRules is reached.
        /// </summary>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                {
                    throw;
                }
                else if (ex is SqlException)
                {
                    // The parser builds the exception that is thrown, using the SqlException and
                    // this object.
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
            ValidationRules.CheckRules();
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            // The manager is disposed when the block ends, and the connection it exposes is used
            // only inside the block.
            using (ConnectionManager connectionManager = ConnectionManager.GetManager())
            {
                SqlConnection cn = connectionManager.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }

        /// <summary>
        /// These column names must match the result set of UI_UserPreferences_Retrieve; GetInt32
        /// and GetBoolean are used for the two int columns and ShownMenuButtonTip,
        /// GetNullableBoolean for the four optional flags.
        /// </summary>
        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _UserPreferencesId = dr.GetInt32("UserPreferencesId");
            _UserId = dr.GetInt32("UserId");
            _SalesFullWorkflow = dr.GetNullableBoolean("SalesFullWorkflow");
            _SalesShowShipping = dr.GetNullableBoolean("SalesShowShipping");
            _PurchasingFullWorkflow = dr.GetNullableBoolean("PurchasingFullWorkflow");
            _PurchasingShowShipping = dr.GetNullableBoolean("PurchasingShowShipping");
            _ShownMenuButtonTip = dr.GetBoolean("ShownMenuButtonTip");
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand command = cn.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "UI_UserPreferences_Retrieve";
                command.Parameters.AddWithValue("@UserPreferencesId", criteria.Id);

                using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
                {
                    // Only the first row of the result is read; the return value of Read is not
                    // checked.
                    dr.Read();
                    ReadOwnData(dr);
                }
            }
        }

        #endregion DataPortal_Fetch

        #region DataPortal_Insert

        /// <summary>
        /// The insert runs inside a TransactionScope, so work that DoBeforeSaveServer and
        /// DoAfterSaveServer do on the same connection joins the same transaction.
        /// </summary>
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
                {
                    throw;
                }
                else if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
        }

        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager connectionManager = ConnectionManager.GetManager())
            {
                SqlConnection cn = connectionManager.Connection;
                DataPortal_InsertBody(cn);
            }
        }

        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {
            // The server-side hooks wrap the command and receive the same open connection that the
            // insert uses.
            DoBeforeSaveServer(cn);
            using (SqlCommand command = cn.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "UI_UserPreferences_Create";

                command.Parameters.AddWithValue("@UserId", _UserId);
                // Each parameter is also queued on UsageTracker with the procedure name, the
                // parameter name and the current property value.
                UsageTracker.Instance.QueueUpField("UI_UserPreferences_Create", "@UserId", UserId);
                command.Parameters.AddWithValue("@SalesFullWorkflow", _SalesFullWorkflow);
                UsageTracker.Instance.QueueUpField("UI_UserPreferences_Create", "@SalesFullWorkflow", SalesFullWorkflow);
                command.Parameters.AddWithValue("@SalesShowShipping", _SalesShowShipping);
                UsageTracker.Instance.QueueUpField("UI_UserPreferences_Create", "@SalesShowShipping", SalesShowShipping);
                command.Parameters.AddWithValue("@PurchasingFullWorkflow", _PurchasingFullWorkflow);
                UsageTracker.Instance.QueueUpField("UI_UserPreferences_Create", "@PurchasingFullWorkflow", PurchasingFullWorkflow);
                command.Parameters.AddWithValue("@PurchasingShowShipping", _PurchasingShowShipping);
                UsageTracker.Instance.QueueUpField("UI_UserPreferences_Create", "@PurchasingShowShipping", PurchasingShowShipping);
                command.Parameters.AddWithValue("@ShownMenuButtonTip", _ShownMenuButtonTip);
                UsageTracker.Instance.QueueUpField("UI_UserPreferences_Create", "@ShownMenuButtonTip", ShownMenuButtonTip);

                // The procedure returns the new key through this output parameter; after
                // ExecuteNonQuery its value is cast to int and becomes the object's id.
                SqlParameter newIdParam = new SqlParameter("@newId", SqlDbType.Int);
                newIdParam.Direction = ParameterDirection.Output;
                command.Parameters.Add(newIdParam);

                command.ExecuteNonQuery();

                _UserPreferencesId = (int)command.Parameters["@newId"].Value;
            }
            DoAfterSaveServer(cn);
        }

        #endregion DataPortal_Insert

        #region DataPortal_Update

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                // Unlike fetch, insert and delete, the update path also rethrows a
                // DataPortalException unchanged instead of wrapping it.
                if (ex is ServerReturnedException || ex is DataPortalException)
                {
                    throw;
                }
                else if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
        }

        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager connectionManager = ConnectionManager.GetManager())
            {
                SqlConnection cn = connectionManager.Connection;
                DataPortal_UpdateBody(cn);
            }
        }

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            // The update command runs only when the object is dirty, but both server hooks run
            // either way.
            if (IsDirty)
            {
                using (SqlCommand command = cn.CreateCommand())
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = "UI_UserPreferences_Update";

                    // Unlike the insert, the update also sends the existing key so the procedure
                    // can locate the row.
                    command.Parameters.AddWithValue("@UserPreferencesId", _UserPreferencesId);
                    UsageTracker.Instance.QueueUpField("UI_UserPreferences_Update", "@UserPreferencesId", UserPreferencesId);
                    command.Parameters.AddWithValue("@UserId", _UserId);
                    UsageTracker.Instance.QueueUpField("UI_UserPreferences_Update", "@UserId", UserId);
                    command.Parameters.AddWithValue("@SalesFullWorkflow", _SalesFullWorkflow);
                    UsageTracker.Instance.QueueUpField("UI_UserPreferences_Update", "@SalesFullWorkflow", SalesFullWorkflow);
                    command.Parameters.AddWithValue("@SalesShowShipping", _SalesShowShipping);
                    UsageTracker.Instance.QueueUpField("UI_UserPreferences_Update", "@SalesShowShipping", SalesShowShipping);
                    command.Parameters.AddWithValue("@PurchasingFullWorkflow", _PurchasingFullWorkflow);
                    UsageTracker.Instance.QueueUpField("UI_UserPreferences_Update", "@PurchasingFullWorkflow", PurchasingFullWorkflow);
                    command.Parameters.AddWithValue("@PurchasingShowShipping", _PurchasingShowShipping);
                    UsageTracker.Instance.QueueUpField("UI_UserPreferences_Update", "@PurchasingShowShipping", PurchasingShowShipping);
                    command.Parameters.AddWithValue("@ShownMenuButtonTip", _ShownMenuButtonTip);
                    UsageTracker.Instance.QueueUpField("UI_UserPreferences_Update", "@ShownMenuButtonTip", ShownMenuButtonTip);

                    command.ExecuteNonQuery();
                }
            }
            DoAfterSaveServer(cn);
        }

        #endregion DataPortal_Update

        #region DataPortal_Delete

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Builds a Criteria from the object's current id, so deleting a loaded object and the
            // static DeleteUserPreferences share one path.
            DataPortal_Delete(new Criteria(_UserPreferencesId));
        }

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
                {
                    throw;
                }
                else if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(ex.Message, ex);
                }
            }
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager connectionManager = ConnectionManager.GetManager())
            {
                SqlConnection cn = connectionManager.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
        }

        /// <summary>
        /// A single stored-procedure call keyed on the criteria id; it reads no result and returns
        /// nothing.
        /// </summary>
        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand command = cn.CreateCommand())
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "UI_UserPreferences_Delete";
                command.Parameters.AddWithValue("@UserPreferencesId", criteria.Id);
                command.ExecuteNonQuery();
            }
        }

        #endregion DataPortal_Delete

        #endregion DataPortal


        #region Logging
        /// <summary>
        /// The static logger is named after UserPreferences rather than after this generated base
        /// class.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(UserPreferences));
        #endregion Logging


        #region Nested classes

        #region Criteria

        /// <summary>
        /// Carries only the key; the base constructor receives typeof(UserPreferences), which tells
        /// the data portal which type handles the call.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get
                {
                    return _id;
                }
            }

            public Criteria(int id)
                : base(typeof(UserPreferences))
            {
                _id = id;
            }
        }
        #endregion Criteria

        #endregion Nested classes
    }
}
