/*
 * A CSLA child business object for one ServiceAttachment row, which links a ServiceId to a
 * FileAttachmentId. A new instance gets a negative temporary id from a shared counter. A fetched
 * one is filled from a NullableDataReader and marked old. The parent GenService saves it by
 * calling Insert, Update or DeleteSelf with an open SqlConnection. Each of these runs a stored
 * procedure and copies back the generated id and timestamp. Virtual hooks such as
 * DoAddCustomBusinessRules, DoSetDefaultValues, DoCustomCloneFrom and the save hooks do nothing
 * here and are meant to be overridden.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Security;
using System.Xml.Serialization;
using log4net;

using Csla;
using Csla.Validation;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class GenServiceAttachment : RenrenexBusinessBase<ServiceAttachment>, IRenrenexBusinessBase, IAttachmentListObject
    {
        #region Business Methods

        #region Field declaration


        /// <summary>
        /// Logger named after ServiceAttachment. The new keyword hides the base class's log field
        /// for code in this class.
        /// </summary>
        [NonSerialized]
        protected static readonly new ILog log = LogManager.GetLogger( typeof( ServiceAttachment ) );

        /// <summary>
        /// Preallocated at 8 bytes because Fetch copies into it at offset 0. Insert and Update
        /// replace the array with the one the procedure returns.
        /// </summary>
        protected byte[] _Timestamp = new byte[ 8 ];

        /// <summary>
        /// Negative while the object is unsaved, set by SetNewId. It holds the database id after
        /// Fetch or Insert.
        /// </summary>
        protected int _ServiceAttachmentId;
        protected int _ServiceId;
        protected int _FileAttachmentId;

        #endregion

        #region public properties

        /// <summary>
        /// Id and ParentId return the raw fields without the CanReadProperty check that the full
        /// properties apply.
        /// </summary>
        public int Id
        {
            get { return _ServiceAttachmentId; }
        }

        public int ParentId
        {
            get { return _ServiceId; }
        }

        /// <summary>
        /// Marks this as the primary key and identity column for data-binding designers. It has no
        /// setter, because only Fetch, Insert and SetNewId assign it.
        /// </summary>
        [DataObjectField( true, true )]
        public virtual int ServiceAttachmentId { // ### subtree: GenServiceAttachment; Is IW: False; column name: ServiceAttachmentId
            get {
                if (CanReadProperty( "ServiceAttachmentId" )) {
                    return _ServiceAttachmentId;
                }
                // The message text is the literal key plus the property name, for example
                // "Resources.PropertyGetNotAllowed (ServiceAttachmentId)".
                throw new SecurityException( String.Format( "{0} ({1})", "Resources.PropertyGetNotAllowed", "ServiceAttachmentId" ) );
            }
        }

        /// <summary>
        /// Returns the internal array itself, so a caller that changes its bytes changes the value
        /// sent by the next Update.
        /// </summary>
        public virtual byte[] Timestamp{ // ### subtree: GenServiceAttachment; Is IW: False; column name: Timestamp
            get {
                if (CanReadProperty( "Timestamp" )) {
                    return _Timestamp;
                }
                throw new SecurityException( String.Format( "{0} ({1})", "Resources.PropertyGetNotAllowed", "Timestamp" ) );
            }
        }

        public virtual int ServiceId { // ### subtree: GenServiceAttachment; Is IW: False; column name: ServiceId; Type: int
            get {
                if (CanReadProperty( "ServiceId" )) {
                    return _ServiceId;
                }
                throw new SecurityException( String.Format( "{0} ({1})", "Resources.PropertyGetNotAllowed", "ServiceId" ) );
            }
            set {
                if (CanWriteProperty( "ServiceId" )) {
                    // Writing an equal value does nothing, so the object is not marked dirty and
                    // its rules are not rerun. PropertyHasChanged marks it dirty, rechecks rules
                    // and raises PropertyChanged.
                    if (!_ServiceId.Equals( value )) {
                        _ServiceId = value;
                        PropertyHasChanged( "ServiceId" );
                    }
                }
                else {
                    throw new SecurityException( String.Format( "{0} ({1})", "Resources.PropertySetNotAllowed", "ServiceId" ) );
                }
            }
        }

        public virtual int FileAttachmentId { // ### subtree: GenServiceAttachment; Is IW: False; column name: FileAttachmentId; Type: int
            get {
                if (CanReadProperty( "FileAttachmentId" )) {
                    return _FileAttachmentId;
                }
                throw new SecurityException( String.Format( "{0} ({1})", "Resources.PropertyGetNotAllowed", "FileAttachmentId" ) );
            }
            set {
                if (CanWriteProperty( "FileAttachmentId" )) {
                    // Same pattern as ServiceId: only a real change marks the object dirty.
                    if (!_FileAttachmentId.Equals( value )) {
                        _FileAttachmentId = value;
                        PropertyHasChanged( "FileAttachmentId" );
                    }
                }
                else {
                    throw new SecurityException( String.Format( "{0} ({1})", "Resources.PropertySetNotAllowed", "FileAttachmentId" ) );
                }
            }
        }

        #endregion

        #region Contructors
        /// <summary>
        /// Constructor for a new object. The temporary id comes first so that GetIdValue is unique
        /// at once. MarkAsChild makes it save through its parent. The final rule check makes broken
        /// rules reflect the starting values.
        /// </summary>
        protected GenServiceAttachment() {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            // Added for BO event handling
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Constructor for a loaded row. There is no SetNewId call because Fetch sets the real id.
        /// The change handler is attached only after the fields are loaded.
        /// </summary>
        protected GenServiceAttachment( NullableDataReader dr ) {
            MarkAsChild();
            SetStaticDefaultValues();

            Fetch( dr );

            // Added for BO event handling
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }
        #endregion



        #region Customized Methods
        /// <summary>
        /// Copies the broken rules into a new list, so changes to the returned list do not touch
        /// the object.
        /// </summary>
        public List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> returnList = new List<BrokenRule>();
            foreach (BrokenRule rule in this.BrokenRulesCollection) {
                returnList.Add( rule );
            }
            return returnList;
        }

        #region frame code
        /// <summary>
        /// Subclasses add rules through DoAddCustomBusinessRules rather than by overriding this
        /// method.
        /// </summary>
        protected override void AddBusinessRules() {
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules() {
        }

        /// <summary>
        /// Hands a message to ApplicationFlowException.ThrowNewApplicationFlowException saying the
        /// check belongs to the root object. The return runs only if that call returns.
        /// </summary>
        public bool NoNeedForSaving() {
            ApplicationFlowException.ThrowNewApplicationFlowException( "This is only implemented in root object." );
            return true;
        }

        protected override void AddAuthorizationRules()
        {
            
        }

        /// <summary>
        /// All four permission checks return true here and are virtual so that a subclass can
        /// restrict them.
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
            bool res = true;
            return res;
        }

        public virtual bool CanEditObject()
        {
            bool res = true;
            return res;
        }

        /// <summary>
        /// CSLA uses this value for equality and hashing, so unsaved instances stay apart through
        /// their different negative ids.
        /// </summary>
        protected override object GetIdValue()
        {
            return _ServiceAttachmentId;
        }

        #region Root Exclusive Presentation methods

        /// <summary>
        /// Checks ServiceAttachment.SecurityInstance.CanDeleteObject first and throws a
        /// SecurityException if it is refused. It then sends a Criteria carrying the id to
        /// DataPortal.Delete.
        /// </summary>
        public static void DeleteServiceAttachment(int id)
        {
            if (!ServiceAttachment.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove ServiceAttachment");

            DataPortal.Delete(new Criteria(id));
        }
        #endregion


        #region BeforeSave and AfterSave methods needed for child save hooks.
        /// <summary>
        /// Called by the parent GenService around its save. The parent argument is ignored here,
        /// and the call goes on to the parameterless hook.
        /// </summary>
        internal virtual void GenDoBeforeSave( GenService parent ) {
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave( GenService parent ) {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave() {
        }

        internal virtual void DoAfterSave() {
        }
        #endregion
        
        #region CloneFrom

        /// <summary>
        /// Copies only ServiceId and FileAttachmentId, keeping this object's own id and timestamp.
        /// It marks the object dirty so the next save writes the copied values, and then rechecks
        /// rules.
        /// </summary>
        public void CloneFrom(ServiceAttachment source)
        {
            CloneFrom( source, true );
        }

        /// <summary>
        /// Passing false skips the DoCustomCloneFrom hook.
        /// </summary>
        protected void CloneFrom(ServiceAttachment source, bool doCustomCloneFrom)
        {
            //Id fields aren't cloned
            _ServiceId = source._ServiceId;
            _FileAttachmentId = source._FileAttachmentId;

            MarkDirty();

            if (doCustomCloneFrom) {
                DoCustomCloneFrom();
            }

            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom() {
        }
        #endregion
        
        /// <summary>
        /// DoGetPropertyChangedEventHandler returns null by default, so nothing is attached unless
        /// a subclass supplies a handler.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = this.DoGetPropertyChangedEventHandler();
            if (handler != null)
            {
                this.PropertyChanged += handler;
            }
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
            return null;
        }

        /// <summary>
        /// A counter shared by every instance in the process. It is guarded by _lastLockObject so
        /// that two threads never receive the same value at the same time.
        /// </summary>
        static private int _lastId = -1;
        static private object _lastLockObject = new object();


        // The negative Id's are set to uniquely identify a temporaty object until it's save.
        private int SetNewId() {
            // Example: the first new object gets -1 and _lastId becomes -2, and the next gets -2.
            // When the value taken equals Int32.MinValue, the counter restarts and that object
            // gets -1.
            int newId;
            using (TimedLock.Lock( _lastLockObject )) {
                newId = _lastId--;
                if (newId == Int32.MinValue) {
                    newId = -1;
                    _lastId = -1;
                }
                _ServiceAttachmentId = newId;
                return _ServiceAttachmentId;
            }
        }

        protected virtual void SetStaticDefaultValues() {
        }

        // Public methods to expose protected methods
        internal void MarkAsDirty() {
            this.MarkDirty();
        }

        internal void MarkAsClean() {
            // The suppressUnknowPropertyChanged is a hack for UI 2-way databinding. It is suppressed when clean is marked
            // otherwise, caused controls to be non-wired.
            suppressUnknowPropertyChanged = true;
            this.MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        bool suppressUnknowPropertyChanged = false;
        /// <summary>
        /// The flag is true only during MarkAsClean. Outside that call the base notification is
        /// raised as usual.
        /// </summary>
        protected override void OnUnknownPropertyChanged() {
            if (!suppressUnknowPropertyChanged) {
                base.OnUnknownPropertyChanged();
            }
        }
        #endregion

        #region DataPortal

        /// <summary>
        /// Default parser for SQL errors, which a subclass can replace.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Empty server-side hooks that receive the open connection.
        /// </summary>
        protected virtual void DoBeforeSaveServer( SqlConnection cn ) {
        }

        protected virtual void DoAfterSaveServer( SqlConnection cn ) {
        }

        /// <summary>
        /// RunLocal makes CSLA run this create on the calling side instead of through the data
        /// portal. It fills defaults through DoSetDefaultValues and then rechecks rules.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create() {
            DoSetDefaultValues();

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// This function is overridden in the Root class to fetch the default values.
        /// </summary>
        public virtual void DoSetDefaultValues() { // This should not be made protected
              }

        /// <summary>
        /// This is the fetch method for the child object. It is always called by the 
        /// parent object and therefore is not a part of the data portal.
        /// </summary>
        /// <param name="dr"></param>
        protected virtual void Fetch( NullableDataReader dr ) {
            // value property _ServiceAttachmentId
            _ServiceAttachmentId= dr.GetInt32("ServiceAttachmentId");
            // value property _Timestamp
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            // value property _ServiceId
            _ServiceId= dr.GetInt32("ServiceId");
            // value property _FileAttachmentId
            _FileAttachmentId= dr.GetInt32("FileAttachmentId");

            // MarkOld flags the loaded row as existing and clean, so a save without edits skips
            // Insert and Update.
            this.MarkOld();
            ValidationRules.CheckRules();
        }

        internal virtual void Insert(GenService parent, SqlConnection cn)
        {
            
            if (!IsDirty)
                return;

            using (SqlCommand cm = cn.CreateCommand()) {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_ServiceAttachment_Create";

                cm.Parameters.AddWithValue("@ServiceId", parent.ServiceId);
                cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);

                SqlParameter param;

                param = new SqlParameter( "@newId", SqlDbType.Int );
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add( param );

                param = new SqlParameter( "@newTimestamp", SqlDbType.Timestamp );
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add( param );

                
                cm.ExecuteNonQuery();

                _ServiceAttachmentId = (int)cm.Parameters[ "@newId" ].Value;
                _Timestamp = (byte[])cm.Parameters[ "@newTimestamp" ].Value;
            }

            MarkOld();
        }

        /// <summary>
        /// Skipped when the object is clean. It sends the current id and timestamp with the
        /// parent's ServiceId, then stores the new timestamp the procedure returns.
        /// </summary>
        internal virtual void Update(GenService parent, SqlConnection cn)
        {

          if (!IsDirty)
                return;

            using (SqlCommand cm = cn.CreateCommand()) {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_ServiceAttachment_Update";

                cm.Parameters.AddWithValue("@ServiceAttachmentId", _ServiceAttachmentId);
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                cm.Parameters.AddWithValue("@ServiceId", parent.ServiceId);
                cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);

                SqlParameter param;

                param = new SqlParameter( "@newTimestamp", SqlDbType.Timestamp );
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add( param );
                
                cm.ExecuteNonQuery();
				_Timestamp = (byte[])cm.Parameters[ "@newTimestamp" ].Value;
            }

		 MarkOld();
        }

        /// <summary>
        /// Does nothing for a clean object or for one that was never inserted. After the delete,
        /// MarkNew makes a later save insert it again.
        /// </summary>
        internal virtual void DeleteSelf(GenService parent, SqlConnection cn)
        {
            // if we're not dirty then don't update the database
            if (!IsDirty)
                return;

            // if we're new then don't update the database
            if (IsNew)
                return;

            using (SqlCommand cm = cn.CreateCommand()) {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_ServiceAttachment_Delete";

                cm.Parameters.AddWithValue("@ServiceAttachmentId", _ServiceAttachmentId);

                cm.ExecuteNonQuery();
            }

            // flag all object as "new" 
            MarkNew();
        }
        #endregion
        #endregion
        #endregion
        #region Criteria
        /// <summary>
        /// Carries the id for DataPortal.Delete, tagged with the ServiceAttachment type.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            public Criteria(int id) : base(typeof(ServiceAttachment)) {
                _id = id;
            }
        }
        #endregion

    } // class
}
