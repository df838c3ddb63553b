using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Security;
using System.Text;

using Csla;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class GeninFlowMessage : RenrenexBusinessBase<inFlowMessage>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        #region "Property Declarations"
        protected int _inFlowMessageId;                      /// Identifier automatically assigned by the system.
        protected Int32 _WSServerMessageId = 0;              /// Identifier of the server where the message is from.
        protected SmartDate _WSServerSynchDttm;              /// Server time.
        protected Int32 _MsgLanguage = 0;                    /// Language of the message.
        protected Int32 _MsgType = 0;                        /// Type of the message.
        protected String _MsgContent = String.Empty;         /// Content of the message.
        protected Int32? _MsgOrder;                          /// The position in the message control.
        protected SmartDate? _MsgDttm;                       /// The update time - based off Unit Time zone.
        protected SmartDate? _ExpireDttm;                    /// The expire time - based off Unit Time zone.
        #endregion

        #region "Public Properties"
        /// <summary>
        /// The unique row id and primary key for database lookup.
        /// </summary>
        [DataObjectField(true, true)] 
        public virtual int inFlowMessageId
        {
            get { return _inFlowMessageId; }
        }

        /// <summary>
        /// The byte version column to prevent stale updates.
        /// (You have been editing based off a version of the data that has since been updated by another user.)
        /// </summary>
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

        /// <summary>
        /// Identifier of the server where the message is from.
        /// </summary>
        public virtual Int32 WSServerMessageId
        {
            get { return _WSServerMessageId; }
            set
            {
                // The change notification and dirty marking happen only when the value actually
                // differs.
                if (_WSServerMessageId != value)
                {
                    _WSServerMessageId = value;
                    PropertyHasChanged("WSServerMessageId");
                }
            }
        }
        
        /// <summary>
        /// Server date time.
        /// </summary>
        public virtual SmartDate WSServerSynchDttm
        { 
            get { return _WSServerSynchDttm; }
            set
            {
                if (_WSServerSynchDttm != value)
                {
                    _WSServerSynchDttm = value;
                    PropertyHasChanged("WSServerSynchDttm");
                }
            }
        }

        /// <summary>
        /// Language of the message.
        /// </summary>
        public virtual Int32 MsgLanguage
        {
            get { return _MsgLanguage; }
            set
            {
                if (_MsgLanguage != value)
                {
                    _MsgLanguage = value;
                    PropertyHasChanged("MsgLanguage");
                }
            }
        }
        
        /// <summary>
        /// Type of the message.
        /// </summary>
        public virtual Int32 MsgType
        {
            get { return _MsgType; }
            set
            {
                if (_MsgType != value)
                {
                    _MsgType = value;
                    PropertyHasChanged("MsgType");
                }
            }
        }
        
        /// <summary>
        /// Content of the message.
        /// </summary>
        public virtual String MsgContent
        {
            get { return _MsgContent; }
            set
            {
                // Null is stored as an empty string, so MsgContent is never null. Setting null
                // while the value is already empty raises no change.
                if (value == null)
                    value = string.Empty;
                if (_MsgContent != value)
                {
                    _MsgContent = value;
                    PropertyHasChanged("MsgContent");
                }
            }
        }

        /// <summary>
        /// The position in the message control.
        /// </summary>
        public virtual Int32? MsgOrder
        { 
            get { return _MsgOrder; }
            set
            {
                if (_MsgOrder != value)
                {
                    _MsgOrder = value;
                    PropertyHasChanged("MsgOrder");
                }
            }
        }

        /// <summary>
        /// The message display date time - based off Server time zone (yyyy-mm-dd hh:mm:ss).
        /// </summary>
        public virtual SmartDate? MsgDttm
        {
            get { return _MsgDttm; }
            set
            {
                if (_MsgDttm != value)
                {
                    _MsgDttm = value;
                    PropertyHasChanged("MsgDttm");
                }
            }
        }

        /// <summary>
        /// The expire date - based off Server time zone (yyyy-mm-dd hh:mm:ss).
        /// </summary>
        public virtual SmartDate? ExpireDttm
        {
            get { return _ExpireDttm; }
            set
            {
                if (_ExpireDttm != value)
                {
                    _ExpireDttm = value;
                    PropertyHasChanged("ExpireDttm");
                }
            }
        }

        #endregion

        #region "Notice Full BrokenRule List"
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            // The broken rules are copied into a new list, so a caller can change it without
            // touching the rules collection.
            List<Csla.Validation.BrokenRule> broken = new List<Csla.Validation.BrokenRule>();
            foreach (Csla.Validation.BrokenRule csBR in this.BrokenRulesCollection)
            {
                broken.Add(csBR);
            }
            return broken;
        }
        #endregion

        #region "Business Rules"
        /// <summary>
        /// Custom business rules
        /// </summary>
        protected override void AddBusinessRules()
        {
            DoAddCustomBusinessRules();
        }
        /// <summary>
        /// Override this method to add custom  Dirty Property Validation Rules.
        /// </summary>        
        protected virtual void DoAddCustomBusinessRules()
        { }
        #endregion

        #region "Save Handling"
        /// <summary>
        /// Checks if the data needed to be saved.  
        /// </summary>
        /// <returns>True if the object is new or is not dirty; otherwise it returns false.</returns>
        public bool NoNeedForSaving()
        {
            // This returns true for a new object as well as for an unchanged one.
            return (IsNew || !IsDirty);
        }
        #endregion

        #region "Authorization Rules"
        /// <summary>
        /// Referred from Csla.BusinessBase.
        /// </summary>
        protected override void AddAuthorizationRules()
        { }

        /// <summary>
        /// Rule saying if the user is authorized to Add a row to inFlowMessage object.
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }
        /// <summary>
        /// Rule saying if the user is authorized to Get a row from inFlowMessage object.
        /// </summary>
        public virtual bool CanGetObject()
        {
            return true;
        }
        /// <summary>
        /// Rule saying if the user is authorized to Delete a row from inFlowMessage object.
        /// </summary>
        public virtual bool CanDeleteObject()
        {
            bool result = true;

            return result;
        }
        /// <summary>
        /// Rule saying if the user is authorized to Update a row in inFlowMessage object.
        /// </summary>

        public virtual bool CanEditObject()
        {
            bool result = true;

            return result;
        }
        #endregion

        #region "CslaObjectInfo Management"
        /// <summary>
        /// Assist Csla to find the id of current object
        /// </summary>
        protected override object GetIdValue()
        {
            // The database id serves as identity, so every unsaved object shares the default id
            // until insert assigns one.
            return _inFlowMessageId;
        }
        #endregion



        #region "Foundation"
        #region "Declarations"
        /// <summary>
        /// Instantiate an instance of logger for this class
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(inFlowMessage));

        #region Timestamp Declarations
        /// <summary>
        /// Declaration for Timestamp property
        /// </summary>
        protected Byte[] _Timestamp = new Byte[8];
        #endregion  // Timestamp Declarations
        #endregion

        #region "Static Methods"
        /// <summary>
        /// Used by web application to call Server to remove an item.
        /// </summary>
        public static void DeleteinFlowMessage(int id)
        {
            //Invoke a Delegated function to check permission 
            if (!inFlowMessage.SecurityInstance.CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove inFlowMessage");

            // The permission check runs before the data portal call, so an unauthorized caller
            // never reaches the server.
            DataPortal.Delete(new Criteria(id));
        }
        #endregion

        #region "Bio"
        /// <summary>
        /// Save - Client level
        /// </summary>
        public override inFlowMessage Save()
        {
            // Permission checks run before any save work. A deleted object needs delete rights and
            // a new object needs add rights. Edit rights are checked on every save, including new
            // and deleted ones.
            if (IsDeleted && !CanDeleteObject()) throw new SecurityException("User not authorized to remove a resource");
            if (IsNew && !CanAddObject()) throw new SecurityException("User not authorized to add a resource");
            if (!CanEditObject()) throw new SecurityException("User not authorized to update a resource");

            // The before-save hook runs on the client before the data portal call. Anything it
            // changes is part of what gets sent.
            GenDoBeforeSave();
            try
                {
                // base.Save returns a new instance. The after-save hook runs on that returned
                // object, not on this one, so state set on this instance in GenDoAfterSave would
                // be lost.
                inFlowMessage newObj = base.Save();
                newObj.GenDoAfterSave();
                return newObj;
            }
            catch (Csla.Validation.ValidationException ex)
            {
                // The object that failed validation is attached to the exception before it is
                // rethrown. The caller can then read its broken rules.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }
        #region "Save - Genenated event handling method"
        /// <summary>
        /// Handle event before saving
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            DoBeforeSave();
        }
        /// <summary>
        /// Handle event after saving
        /// </summary>
        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }
        /// <summary>
        /// Standard Csla method to handle event before Save
        /// </summary>
        internal virtual void DoBeforeSave()
        { }
        /// <summary>
        /// Standard Csla method to handle event after Save
        /// </summary>
        internal virtual void DoAfterSave()
        { }
        #endregion
        public virtual void CloneFrom(inFlowMessage source)
        {
            // The public overload always includes the custom clone step.
            CloneFrom(source, true);
        }
        protected virtual void CloneFrom(inFlowMessage source, bool doCustomCloneFrom)
        {
            _WSServerMessageId = source._WSServerMessageId;
            _WSServerSynchDttm = source._WSServerSynchDttm;
            _MsgLanguage = source._MsgLanguage;
            _MsgType = source._MsgType;
            _MsgContent = source._MsgContent;
            _MsgOrder = source._MsgOrder;
            _MsgDttm = source._MsgDttm;
            _ExpireDttm = source._ExpireDttm;
            // The object is marked dirty before custom cloning and rule checks, so the copy will
            // be saved. The id and row version are not copied, so the target keeps its own
            // identity.
            MarkDirty();
            if (doCustomCloneFrom) DoCustomCloneFrom(source);
            // Rules run last so they see both the copied and the custom-cloned values.
            this.ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(inFlowMessage source)
        { }

        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler eventHandler = DoGetPropertyChangedEventHandler();
            // A subclass returning null means no handler is attached.
            if (eventHandler != null) this.PropertyChanged += eventHandler;
        }
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        protected GeninFlowMessage()
        {
            // Defaults are set before handlers are attached and rules are checked. Setting them
            // does not fire the handler, and the first rule check sees the defaults.
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            this.ValidationRules.CheckRules();
        }
       
        /// <summary>
        /// Event handlers are not serialized, so the handler is attached again after
        /// deserialization.
        /// </summary>
        protected override void OnDeserialized(StreamingContext context)
        {
            AddPropertyChangedHandler();
        }
        #endregion

        #region "Initialize - set default values"
        protected virtual void SetStaticDefaultValues()
        { }
        #endregion

        #region "Custom Fns"
        /// <summary>
        /// Custom method to mark  dirty
        /// </summary>
        public void MarkAsDirty()
        {
            MarkDirty();
        }

        /// <summary>
        /// Custom method to mark clean
        /// </summary>
        public void MarkAsClean()
        {
            // The flag stays raised only while MarkClean runs. This stops the unknown-property
            // change notification that MarkClean would raise.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }
        private bool suppressUnknowPropertyChanged = false;

        /// <summary>
        /// Notifications are suppressed only while MarkAsClean is running.
        /// </summary>
        protected override void OnUnknownPropertyChanged()
        {
            if(!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }
        #endregion

        #region "DataPortal methods"
        #region "Common"

        protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Data preparation calls before saving on server. Custom method to be overridden in child class.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        { }

        /// <summary>
        /// Data preparation calls after saving on server. Custom method to be overridden in child class.
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        { }

        #endregion

        #region "Start New (Create) Object"
        /// <summary>
        /// Called by Csla when instantiate a new Object. Called at Server level
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Create defaults are applied before rules are checked, so a new object starts with
            // broken rules reflecting those defaults.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Custom method to set default values in Create method. May be overridden in child class.
        /// </summary>
        public virtual void DoSetDefaultValues()
        { }
        #endregion

        #region "Retrieve a new object with data"
        /// <summary>
        /// Called by Csla when retrieve an Object of InFlowMessage. Called at Server level
        /// </summary>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                // ServerReturnedException passes through as-is. SqlException is translated by the
                // parser. Any other error is wrapped, keeping the original as inner exception.
                if (ex is ServerReturnedException) throw;
                else if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
            // Rules are checked only after a successful load, against the loaded values.
            ValidationRules.CheckRules();
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {

            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                DataPortal_FetchBody(criteria, cn);
            }

        }

        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _inFlowMessageId = dr.GetInt32("inFlowMessageId");
            // Exactly 8 bytes of the row version are copied into the existing buffer, which holds
            // 8 bytes at construction.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _WSServerMessageId = dr.GetInt32("WSServerMessageId");
            _WSServerSynchDttm = new SmartDate(dr.GetDateTime("WSServerSynchDttm"));
            _MsgLanguage = dr.GetInt32("MsgLanguage");
            _MsgType = dr.GetInt32("MsgType");
            _MsgContent = dr.GetString("MsgContent");
            // MsgOrder is the only column read as nullable, so it can come back null.
            _MsgOrder = dr.GetNullableInt32("MsgOrder");
            // A fetched object always ends up with MsgDttm and ExpireDttm holding a value, so
            // HasValue is true after a load even if the column was empty.
            _MsgDttm = new SmartDate(dr.GetDateTime("MsgDttm"));
            _ExpireDttm = new SmartDate(dr.GetDateTime("ExpireDttm"));
        }

        /// <summary>
        /// Standard Csla method to perform data retrieving at server side. Called by DataPortal
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_inFlowMessage_Retrieve";
                cm.Parameters.AddWithValue("@inFlowMessageId", criteria.Id);

                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    // Only the first row of the result is read.
                    dr.Read();
                    ReadOwnData(dr);
                }
            }
        }
        #endregion

        #region "Create New Object"
        /// <summary>
        /// Called by Csla when do an insert. Called at Server level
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
                if (ex is ServerReturnedException) throw;
                else if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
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
        /// Called by Csla when do an create. Client program will manage the transactions, no implicit transaction set here
        /// </summary>
        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {
            // The hook gets the same connection as the insert, so its work shares the ambient
            // transaction.
            DoBeforeSaveServer(cn);

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_inFlowMessage_Create";
                cm.Parameters.AddWithValue("@WSServerMessageId", _WSServerMessageId);
                // Every sent value is queued to the usage tracker right after its parameter is
                // added, keyed by procedure name and parameter name.
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Create", "@WSServerMessageId", WSServerMessageId);
                cm.Parameters.AddWithValue("@WSServerSynchDttm", _WSServerSynchDttm.DBValue);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Create", "@WSServerSynchDttm", WSServerSynchDttm);
                cm.Parameters.AddWithValue("@MsgLanguage", _MsgLanguage);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Create", "@MsgLanguage", MsgLanguage);
                cm.Parameters.AddWithValue("@MsgType", _MsgType);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Create", "@MsgType", MsgType);
                cm.Parameters.AddWithValue("@MsgContent", _MsgContent);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Create", "@MsgContent", MsgContent);
                cm.Parameters.AddWithValue("@MsgOrder", (object)_MsgOrder ?? DBNull.Value);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Create", "@MsgOrder", MsgOrder);
                // When a display time is set, its DBValue is sent. The same pattern is used for
                // ExpireDttm and in the update.
                cm.Parameters.AddWithValue("@MsgDttm", _MsgDttm.HasValue ? _MsgDttm.Value.DBValue : DBNull.Value);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Create", "@MsgDttm", MsgDttm);
                cm.Parameters.AddWithValue("@ExpireDttm", _ExpireDttm.HasValue ? _ExpireDttm.Value.DBValue : DBNull.Value);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Create", "@ExpireDttm", ExpireDttm);
                SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                cm.ExecuteNonQuery();
                _inFlowMessageId = (int)cm.Parameters["@newId"].Value;
                // Insert returns the generated id and the first row version. Both must be stored
                // before a later update or delete can target this row.
                _Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
            }
            // The after hook runs only when the insert command did not throw.
            DoAfterSaveServer(cn);
        }
        #endregion

        #region "Update Object"
        /// <summary>
        /// Called by Csla when do an update. Called at Server level.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                // Update alone also lets DataPortalException through unchanged. The other paths
                // wrap everything except ServerReturnedException.
                if ((ex is ServerReturnedException) || (ex is DataPortalException))
                    throw;
                else if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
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
        /// Called by Csla when do an update. Client program will manage the transactions, no implicit transaction set here.
        /// </summary>
        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            // A clean object sends no update command. The before and after server hooks still run
            // either way.
            if (IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "UI_inFlowMessage_Update";

                    cm.Parameters.AddWithValue("@inFlowMessageId", _inFlowMessageId);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@inFlowMessageId", inFlowMessageId);
                    // The row version loaded at fetch or returned by the last save is sent with
                    // the update so the procedure can reject a stale edit.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@Timestamp", Timestamp);
                    cm.Parameters.AddWithValue("@WSServerMessageId", _WSServerMessageId);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@WSServerMessageId", WSServerMessageId);
                    cm.Parameters.AddWithValue("@WSServerSynchDttm", _WSServerSynchDttm.DBValue);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@WSServerSynchDttm", WSServerSynchDttm);
                    cm.Parameters.AddWithValue("@MsgLanguage", _MsgLanguage);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@MsgLanguage", MsgLanguage);
                    cm.Parameters.AddWithValue("@MsgType", _MsgType);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@MsgType", MsgType);
                    cm.Parameters.AddWithValue("@MsgContent", _MsgContent);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@MsgContent", MsgContent);
                    cm.Parameters.AddWithValue("@MsgOrder", (object)_MsgOrder ?? DBNull.Value);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@MsgOrder", MsgOrder);
                    cm.Parameters.AddWithValue("@MsgDttm", _MsgDttm.HasValue ? _MsgDttm.Value.DBValue : DBNull.Value);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@MsgDttm", MsgDttm);
                    cm.Parameters.AddWithValue("@ExpireDttm", _ExpireDttm.HasValue ? _ExpireDttm.Value.DBValue : DBNull.Value);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("UI_inFlowMessage_Update", "@ExpireDttm", ExpireDttm);

                    SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    param.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(param);

                    cm.ExecuteNonQuery();

                    // The new row version replaces the old one. Without this, the next update from
                    // this instance would carry an outdated version and be rejected as stale.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }
            DoAfterSaveServer(cn);
        }
        #endregion

        #region "Delete Self  Object"
        /// <summary>
        /// Called by Csla when do an delete self. Called at Server level
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Deleting self reuses the delete-by-criteria path with this object's own id, so both
            // deletes share error handling.
            DataPortal_Delete(new Criteria(_inFlowMessageId));
        }
        #endregion

        #region "Delete Object by Criteria"
        /// <summary>
        /// Called by Csla when do an delete by criteria. Called at Server level
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException) throw;
                else if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                else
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

        /// <summary>
        /// Called by Csla when do a delete - delete an object by id. Client program will manage the transactions, no implicit transaction set here
        /// </summary>
        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_inFlowMessage_Delete";
                cm.Parameters.AddWithValue("@inFlowMessageId", criteria.Id);
                cm.ExecuteNonQuery();
            }
        }
        #endregion
        #endregion

        #region "Server-Side Code"
        /// <summary>
        /// Nested class inFlowMessage.Criteria
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            #region "Criteria Properties"
            protected int _id;
            public int Id
            {
                get { return _id; }
            }
            #endregion

            #region "Class Methods"
            /// <summary>
            /// Criteria is tied to inFlowMessage so the data portal routes it to this type.
            /// </summary>
            public Criteria(int id):base(typeof(inFlowMessage))
            {
                _id = id;
            }

            #endregion
        }
        #endregion
        #endregion
    }
}
