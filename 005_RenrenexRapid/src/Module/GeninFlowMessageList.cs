/*
 * Defines a CSLA editable business object for one stored message row. Its property setters record
 * changes through PropertyHasChanged, so IsDirty decides whether an update sends anything. Save
 * checks the Can* permission methods and runs the before-save hook. It then lets the CSLA data
 * portal dispatch to DataPortal_Insert, DataPortal_Update or DataPortal_DeleteSelf, and runs the
 * after-save hook on the object the portal returns. Each data-portal method gets a connection from
 * ConnectionManager, runs a stored procedure, and turns failures into ServerReturnedException or a
 * parsed SqlException. Inserts and updates keep the row timestamp the database returns, and many
 * empty virtual methods serve as hooks for a derived class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;

using Csla;
using Csla.Data;

using log4net;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable so the data portal can move the object between client and server; the type
    /// argument is the concrete class that Save returns and that the Criteria refers to.
    /// </summary>
    [Serializable()]
    public class GeninFlowMessageList : RenrenexBusinessBase<inFlowMessageList>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        #region Properties

        [DataObjectField(true, true)]
        public virtual int inFlowMessageId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _inFlowMessageId;
            }
        }

        public virtual byte[] Timestamp
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _Timestamp;
            }
        }

        
        public virtual int WSServerMessageId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _WSServerMessageId;
            }
            set
            {
                // Comparing first means assigning an equal value leaves IsDirty untouched and
                // raises no change notice; the other setters follow the same pattern.
                if (_WSServerMessageId != value) {
                    _WSServerMessageId = value;
                    PropertyHasChanged("WSServerMessageId");
                }
            }
        }

        public virtual SmartDate WSServerSynchDttm
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _WSServerSynchDttm;
            }
            set
            {
                if (_WSServerSynchDttm != value) {
                    _WSServerSynchDttm = value;
                    PropertyHasChanged("WSServerSynchDttm");
                }
            }
        }
        
        public virtual int MsgLanguage
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _MsgLanguage;
            }
            set
            {
                if (_MsgLanguage != value) {
                    _MsgLanguage = value;
                    PropertyHasChanged("MsgLanguage");
                }
            }
        }
        
        public virtual int MsgType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _MsgType;
            }
            set
            {
                if (_MsgType != value) {
                    _MsgType = value;
                    PropertyHasChanged("MsgType");
                }
            }
        }
        
        public virtual string MsgContent
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _MsgContent;
            }
            set
            {
                // Null is turned into an empty string before the comparison, so assigning null to
                // an empty message is not a change and the field keeps a string.
                if(value == null) value = string.Empty;
                if (_MsgContent != value) {
                    _MsgContent = value;
                    PropertyHasChanged("MsgContent");
                }
            }
        }
        
        public virtual Nullable<int> MsgOrder
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _MsgOrder;
            }
            set
            {
                // Lifted comparison on int?: null to 5 or 5 to null counts as a change, null to
                // null does not.
                if(_MsgOrder != value)
                {
                    _MsgOrder = value;
                    PropertyHasChanged("MsgOrder");
                }
            }
        }
        
        public virtual Nullable<SmartDate> MsgDttm
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _MsgDttm;
            }
            set
            {
                // The nullable SmartDate comparison also treats a switch between a date and null
                // as a change, as does ExpireDttm below.
                if(_MsgDttm != value)
                {
                    _MsgDttm = value;
                    PropertyHasChanged("MsgDttm");
                }
            }
        }
        
        public virtual Nullable<SmartDate> ExpireDttm
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _ExpireDttm;
            }
            set
            {
                if(_ExpireDttm != value)
                {
                    _ExpireDttm = value;
                    PropertyHasChanged("ExpireDttm");
                }
            }
        }
        #endregion

        #region Validation Rules

        
        /// <summary>
        /// Get the broken rules including the BrokenRule from the ValidationRules property
        /// </summary>
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            // Copies the CSLA broken-rules collection into a new list, so the caller can alter the
            // list without touching the object's rules; a valid object gives an empty list.
            List<Csla.Validation.BrokenRule> returnValue = new List<Csla.Validation.BrokenRule>();

            foreach (Csla.Validation.BrokenRule item in this.BrokenRulesCollection) {
                returnValue.Add(item);
            }

            return returnValue;
        }
        
        #endregion

        #region Authorization Rules
        /// <summary>
        /// CSLA calls this when it sets up validation rules; no rules are added here, and
        /// DoAddCustomBusinessRules is the empty hook where a derived class registers them.
        /// </summary>
        protected override void AddBusinessRules() {
            DoAddCustomBusinessRules();
        }
        protected virtual void DoAddCustomBusinessRules() {            
        }
        public bool NoNeedForSaving() {
            // True for an object, new or existing, that has no changes.
            return !IsDirty;
        }
        /// <summary>
        /// No CSLA authorization rules are registered; permission checks go through the four
        /// virtual Can* methods, each of which returns true here.
        /// </summary>
        protected override void AddAuthorizationRules() { }
        public virtual bool CanAddObject() {
            bool result = true;
            return result;
        }
        public virtual bool CanGetObject() {
            bool result = true;
            return result;
        }
        public virtual bool CanDeleteObject() {
            bool result = true;
            return result;
        }
        public virtual bool CanEditObject() {
            bool result = true;
            return result;
        }
        #endregion

        #region Factory Methods

        /// <summary>
        /// CSLA uses this as the object's identity value; an object not yet inserted reports 0.
        /// </summary>
        protected override object GetIdValue()
        {
            return _inFlowMessageId;
        }
                
        /// <summary>
        /// Deletes by key without loading the object: it checks the static SecurityInstance
        /// permission, then the data portal creates an inFlowMessageList and runs DataPortal_Delete
        /// with the Criteria.
        /// </summary>
        public static void DeleteinFlowMessageList(int id)
        {
            if (!inFlowMessageList.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove inFlowMessageList");
                
            
            DataPortal.Delete(new Criteria(id));
        }
        #endregion
        #region Saving

        public override inFlowMessageList Save() 
        {
            // The conditions are chained, not exclusive by state: a deleted or new object that
            // passes its own check falls through to the next test, so every save that reaches the
            // end also needs CanEditObject to be true.
            if (this.IsDeleted && !CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            else if (this.IsNew && !CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add a resource");
            else if (!CanEditObject())
                throw new System.Security.SecurityException("User not authorized to update a resource");
            
            // The before-save hook runs on this instance, before the data portal is called.
            GenDoBeforeSave();
            
            try
            {
                // base.Save runs CSLA validation and the data portal and returns the saved object,
                // which can be a different instance from this one, so the after-save hook is
                // called on that result.
                inFlowMessageList tmpResult = base.Save();
                tmpResult.GenDoAfterSave();
                return tmpResult;    
            }
            catch (Csla.Validation.ValidationException e)
            {
                // Attaches the object that failed validation so a handler can read its broken
                // rules; the bare throw keeps the original stack trace.
                e.Data["BusinessObject"] = this;
                throw;
            } 
        }
        
        /// <summary>
        /// Each Gen* wrapper calls its Do* hook; both levels are internal virtual, so a class in
        /// the same assembly can override either one.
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


        #endregion

        #region Clone

        /// <summary>
        /// Copies the editable fields from another instance and runs the custom hook; the key and
        /// the timestamp are not copied, so this object keeps its own identity and row version.
        /// </summary>
        public virtual void CloneFrom(inFlowMessageList source)
        {
            CloneFrom(source, true);
        }

        protected virtual void CloneFrom(inFlowMessageList source, bool doCustomCloneFrom)
        {
            // Fields are assigned directly, bypassing the setters, so no per-property change
            // notice is raised; MarkDirty afterwards flags the whole object as changed.
            _WSServerMessageId = source._WSServerMessageId;
            _WSServerSynchDttm = source._WSServerSynchDttm;
            _MsgLanguage = source._MsgLanguage;
            _MsgType = source._MsgType;
            _MsgContent = source._MsgContent;
            _MsgOrder = source._MsgOrder;
            _MsgDttm = source._MsgDttm;
            _ExpireDttm = source._ExpireDttm;

            MarkDirty();
            // Passing false lets an override reuse the field copy without running
            // DoCustomCloneFrom; rules are checked last so they see any values the hook changed.
            if (doCustomCloneFrom)
                DoCustomCloneFrom(source);
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(inFlowMessageList source)
        {
        }
        

        #endregion

        #region Data Access

        /// <summary>
        /// Attaches the handler returned by DoGetPropertyChangedEventHandler, if any; both the
        /// constructor and OnDeserialized call this, so a deserialized copy gets the handler too.
        /// </summary>
        protected virtual void AddPropertyChangedHandler() 
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if(handler != null)
               this.PropertyChanged += handler;
        }
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler() 
        {
            return null;
        }
        #endregion
        #region Private Fields


        /// <summary>
        /// Eight zero bytes until a fetch or insert fills it.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        
        protected int _inFlowMessageId = 0;
        protected int _WSServerMessageId = 0;
        protected SmartDate _WSServerSynchDttm;
        protected int _MsgLanguage = 0;
        protected int _MsgType = 0;
        protected string _MsgContent = string.Empty;
        protected int? _MsgOrder = null;
        protected SmartDate? _MsgDttm = null;
        protected SmartDate? _ExpireDttm = null;
        
        #endregion
        #region Constructors

        /// <summary>
        /// Static defaults are set before the rules are checked, so the first validation sees them
        /// rather than the plain field initializers.
        /// </summary>
        protected GeninFlowMessageList()
        { 
           SetStaticDefaultValues();
           AddPropertyChangedHandler();
           ValidationRules.CheckRules();
        }
      
        /// <summary>
        /// Only the handler is reattached after deserialization; field values come from the
        /// serialized stream.
        /// </summary>
        protected override void  OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            //virtual initialize new instance fields
 	        AddPropertyChangedHandler();
        }
        #endregion
        
        protected virtual void SetStaticDefaultValues()
        {
        }
        /// <summary>
        /// True only while MarkAsClean runs, so the unknown-property notice raised by MarkClean is
        /// held back.
        /// </summary>
        private bool suppressUnknowPropertyChanged = false;
        /// <summary>
        /// Public wrappers for the protected CSLA MarkDirty and MarkClean, so outside code can set
        /// the dirty state directly.
        /// </summary>
        public void MarkAsDirty()
        {
            MarkDirty();
        }
        public void MarkAsClean()
        {
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }
        /// <summary>
        /// Passes the notice on to CSLA except during MarkAsClean.
        /// </summary>
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }
        
        #region Data Access - Selection

        /// <summary>
        /// Every data-portal catch block uses this parser to turn a SqlException into the exception
        /// thrown to the caller; a derived class can return its own parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Called on the same connection before the insert or update command, and its partner
        /// DoAfterSaveServer after it, inside the TransactionScope of the calling data-portal
        /// method.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {            
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }
        /// <summary>
        /// One logger shared by all instances, named after the concrete type.
        /// </summary>
        [System.NonSerialized()]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(inFlowMessageList));
        /// <summary>
        /// RunLocal makes the data portal run this on the client; no database access happens, only
        /// the DoSetDefaultValues hook and a rules check.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();

        }
        public virtual void DoSetDefaultValues()
        {
        }

        /// <summary>
        /// Error handling shared by the data-portal methods: ServerReturnedException passes through
        /// unchanged, SqlException is translated by the parser, and anything else is wrapped with
        /// its message. Rules are checked only after a successful load.
        /// </summary>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception e)
            {
                if (e is ServerReturnedException)
                    throw;
                else if (e is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
                else
                    throw new ServerReturnedException(e.Message, e);
            }
            ValidationRules.CheckRules();
        }
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            // The using block releases the ConnectionManager after the fetch; the overload taking
            // cn lets a caller run the fetch on a connection it already holds.
            using (ConnectionManager cm = ConnectionManager.GetManager()) 
            {
                SqlConnection cn = cm.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }        
        /// <summary>
        /// Reads the current row by column name; the timestamp bytes are copied into the existing
        /// eight-byte array instead of a new one, and MsgOrder is read as a nullable int.
        /// </summary>
        protected virtual void ReadOwnData(NullableDataReader dr)
        {	
            _inFlowMessageId = dr.GetInt32("inFlowMessageId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _WSServerMessageId = dr.GetInt32("WSServerMessageId");
            _WSServerSynchDttm = new SmartDate(dr.GetDateTime("WSServerSynchDttm"));
            _MsgLanguage = dr.GetInt32("MsgLanguage");
            _MsgType = dr.GetInt32("MsgType");
            _MsgContent = dr.GetString("MsgContent");
            _MsgOrder = dr.GetNullableInt32("MsgOrder");
            _MsgDttm = new SmartDate(dr.GetDateTime("MsgDttm"));
            _ExpireDttm = new SmartDate(dr.GetDateTime("ExpireDttm"));
        }
        /// <summary>
        /// Runs the retrieve procedure with the key from Criteria and loads the first returned row
        /// into the fields.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_inFlowMessageList_Retrieve";
                
                cm.Parameters.AddWithValue("@inFlowMessageId", criteria.Id);
                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    dr.Read();
                    ReadOwnData(dr);
                }
            }
        }

        #endregion

        #region Data Access - Insert

        /// <summary>
        /// TransactionScope makes CSLA run the insert, including both server hooks, inside one
        /// transaction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            try
            {                    
                DataPortal_InsertBody();
            }
            catch (Exception e)
            {
                if (e is ServerReturnedException)
                    throw;
                else if (e is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
                else
                    throw new ServerReturnedException(e.Message, e);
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


        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {

            DoBeforeSaveServer(cn);
        using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "UI_inFlowMessageList_Create";
                            
                // Each parameter is also queued to UsageTracker under the procedure name and
                // parameter name, with the matching property value.
                cm.Parameters.AddWithValue("@WSServerMessageId", _WSServerMessageId);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Create", "@WSServerMessageId", WSServerMessageId);
                // DBValue gives DBNull for an empty SmartDate, so an unset sync time is stored as
                // a database null.
                cm.Parameters.AddWithValue("@WSServerSynchDttm", _WSServerSynchDttm.DBValue);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Create", "@WSServerSynchDttm", WSServerSynchDttm);
                cm.Parameters.AddWithValue("@MsgLanguage", _MsgLanguage);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Create", "@MsgLanguage", MsgLanguage);
                cm.Parameters.AddWithValue("@MsgType", _MsgType);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Create", "@MsgType", MsgType);
                cm.Parameters.AddWithValue("@MsgContent", _MsgContent);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Create", "@MsgContent", MsgContent);
                // A null MsgOrder, MsgDttm or ExpireDttm is sent as DBNull; a present date goes
                // through DBValue as well.
                cm.Parameters.AddWithValue("@MsgOrder", (object)_MsgOrder ?? DBNull.Value);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Create", "@MsgOrder", MsgOrder);
                cm.Parameters.AddWithValue("@MsgDttm", _MsgDttm.HasValue ? _MsgDttm.Value.DBValue : DBNull.Value);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Create", "@MsgDttm", MsgDttm);
                cm.Parameters.AddWithValue("@ExpireDttm", _ExpireDttm.HasValue ? _ExpireDttm.Value.DBValue : DBNull.Value);
                UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Create", "@ExpireDttm", ExpireDttm);

                // Output parameters carry the new identity and row version back from the
                // procedure; both are read after ExecuteNonQuery.
                SqlParameter param;
                param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);

                cm.ExecuteNonQuery();
                // For example, if the procedure returns 42 in @newId, inFlowMessageId and
                // GetIdValue report 42 from then on.
                _inFlowMessageId = (int)cm.Parameters["@newId"].Value;
                

                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            DoAfterSaveServer(cn);
        }

        #endregion

        #region Data Access - Update

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {                    
                DataPortal_UpdateBody();
            }
            catch (Exception e)
            {
                // Unlike fetch, insert and delete, a DataPortalException also passes through
                // unwrapped here.
                if (e is ServerReturnedException || e is Csla.DataPortalException)
                    throw;
                else if (e is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
                else
                    throw new ServerReturnedException(e.Message, e);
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

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            // The command runs only when something changed; the server hooks run either way, and
            // an unchanged object keeps its old timestamp.
            if (this.IsDirty)
            {


                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "UI_inFlowMessageList_Update";
                
                    cm.Parameters.AddWithValue("@inFlowMessageId", _inFlowMessageId);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@inFlowMessageId", inFlowMessageId);
                    // The timestamp last read or written is sent together with the key.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@Timestamp", Timestamp);
                    cm.Parameters.AddWithValue("@WSServerMessageId", _WSServerMessageId);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@WSServerMessageId", WSServerMessageId);
                    cm.Parameters.AddWithValue("@WSServerSynchDttm", _WSServerSynchDttm.DBValue);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@WSServerSynchDttm", WSServerSynchDttm);
                    cm.Parameters.AddWithValue("@MsgLanguage", _MsgLanguage);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@MsgLanguage", MsgLanguage);
                    cm.Parameters.AddWithValue("@MsgType", _MsgType);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@MsgType", MsgType);
                    cm.Parameters.AddWithValue("@MsgContent", _MsgContent);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@MsgContent", MsgContent);
                    cm.Parameters.AddWithValue("@MsgOrder", (object)_MsgOrder ?? DBNull.Value);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@MsgOrder", MsgOrder);
                    cm.Parameters.AddWithValue("@MsgDttm", _MsgDttm.HasValue ? _MsgDttm.Value.DBValue : DBNull.Value);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@MsgDttm", MsgDttm);
                    cm.Parameters.AddWithValue("@ExpireDttm", _ExpireDttm.HasValue ? _ExpireDttm.Value.DBValue : DBNull.Value);
                    UsageTracker.Instance.QueueUpField("UI_inFlowMessageList_Update", "@ExpireDttm", ExpireDttm);
                    
                    SqlParameter param;
                    param = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
                    param.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(param);

                    cm.ExecuteNonQuery();
                    

                    // The new row version replaces the old one, so the next update sends the
                    // current value.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }
            DoAfterSaveServer(cn);
        }

        #endregion

        #region Data Access - DeleteSelf
 
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Deleting a loaded object through Save reuses the criteria delete with this object's
            // own key.
            DataPortal_Delete(new Criteria(_inFlowMessageId));
        }

        #endregion

        #region Data Access - Delete


        /// <summary>
        /// Also reached from the static DeleteinFlowMessageList through the data portal; the
        /// transaction covers the delete procedure.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {           
                DataPortal_DeleteBody(criteria);       
            }
            catch (Exception e)
            {
                if (e is ServerReturnedException)
                    throw;
                else if (e is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
                else
                    throw new ServerReturnedException(e.Message, e);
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
                cm.CommandText = "UI_inFlowMessageList_Delete";
                // Only the key is sent to the delete procedure, not the timestamp.
                cm.Parameters.AddWithValue("@inFlowMessageId", criteria.Id);
                cm.ExecuteNonQuery();
                
            }
        }

        #endregion

        #region Criteria
        /// <summary>
        /// Carries the key through the data portal; the base constructor records inFlowMessageList
        /// as the type the portal creates.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                [System.Diagnostics.DebuggerStepThrough()]
                get
                {
                    return _id;
                }
            }
            public Criteria(int id)
                : base(typeof(inFlowMessageList))
            {
                _id = id;
            }
        }
        #endregion
    }
}
