/*
 * Holds one item tax code record (two tax flags, a name, a code and an active flag) as a CSLA
 * child business object, and reads, inserts, updates and deletes its row through stored
 * procedures. A new object gets a negative temporary id from a shared counter. Insert replaces
 * that id with the id, rowversion and modification time the database returns, and MarkOld sends
 * later saves to Update. Setters call PropertyHasChanged only when the value really changes. A
 * parent list calls GenDoBeforeSave, then Insert, Update or DeleteSelf on one open connection,
 * then GenDoAfterSave; the Do* virtual methods are empty hooks for subclasses.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using log4net;
using System.Data;
using System.ComponentModel;
using System.Security;
using System.Transactions;
using System.Runtime.Serialization;
namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public partial class GenItemTaxCode : RenrenexBusinessBase<ItemTaxCode>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
       
        #region Business Methods
        #region Property fields
        /// <summary>
        /// Negative while the object is unsaved (see SetNewId); Fetch or InsertBody replace it with
        /// the database value.
        /// </summary>
        protected int _ItemTaxCodeId;
        /// <summary>
        /// Eight-byte SQL Server rowversion of the row as last read or written; Fetch fills this
        /// array in place, while InsertBody and DataPortal_UpdateBody replace it with the output
        /// value.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _LastModUserId;
        protected SmartDate _LastModDttm;
        protected bool _Tax1Applicable;
        protected bool _Tax2Applicable;
        protected string _Name = string.Empty;
        protected string _Code = string.Empty;
        protected bool _IsActive;
        #endregion

        #region Property Access
		/// <summary>
		/// Marks ItemTaxCodeId as the primary key and identity field for data-binding tools.
		/// </summary>
		[DataObjectFieldAttribute(true, true)]
		public virtual int ItemTaxCodeId
        {
            get
            {
                return _ItemTaxCodeId;
            }
        }

        /// <summary>
        /// Returns the array itself, not a copy, so a caller that writes into it changes what the
        /// next update sends.
        /// </summary>
        public virtual byte[] Timestamp
		{
            get
            {
                return _Timestamp;
            }
		}

		/// <summary>
		/// Setting this property marks the object dirty, but GenDoBeforeSave writes the field
		/// directly and overwrites any value set here before a save.
		/// </summary>
		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			set 
			{ 
				if (_LastModUserId!=value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}
		 
			
		public virtual Csla.SmartDate LastModDttm
		{
			get { return _LastModDttm; }
			set 
			{ 
				if (_LastModDttm!=value)
				{
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}
		 
			
		public virtual bool Tax1Applicable
		{
			get { return _Tax1Applicable; }
			set 
			{ 
				if (_Tax1Applicable!=value)
				{
					_Tax1Applicable = value;
					PropertyHasChanged("Tax1Applicable");
				}
			}
		}
		 
			
		public virtual bool Tax2Applicable
		{
			get { return _Tax2Applicable; }
			set 
			{ 
				if (_Tax2Applicable!=value)
				{
					_Tax2Applicable = value;
					PropertyHasChanged("Tax2Applicable");
				}
			}
		}
		 
			
		public virtual string Name
		{
            get { return _Name; }
			set 
			{ 
		        // A null assignment is stored as an empty string, so the field is never null and
		        // the required-name rule sees "" rather than null.
		        if (value == null)
                    value = string.Empty;
				
				if (_Name!=value)
				{
					_Name = value;
					PropertyHasChanged("Name");
				}
			}
		}
		 
			
		public virtual string Code
		{
            get { return _Code; }
			set 
			{ 
		        // As with Name, a null code is stored as an empty string.
		        if (value == null)
                    value = string.Empty;
				
				if (_Code!=value)
				{
					_Code = value;
					PropertyHasChanged("Code");
				}
			}
		}
		 
			
		public virtual bool IsActive
		{
			get { return _IsActive; }
			set 
			{ 
				if (_IsActive!=value)
				{
					_IsActive = value;
					PropertyHasChanged("IsActive");
				}
			}
		}
		#endregion

        /// <summary>
        /// Copies the broken rules into a new list, so the caller can keep or change it without
        /// touching the rule collection; the list is empty when every rule passes.
        /// </summary>
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            var brokenRules = new List<Csla.Validation.BrokenRule>();

            foreach (var rule in BrokenRulesCollection)
            {
                brokenRules.Add(rule);
            }

            return brokenRules;
        }

        #region Validation Rules
        /// <summary>
        /// Adds the business rules.
        /// </summary>
        protected override void AddBusinessRules()
        {    
            // Name may hold at most 100 characters and Code at most 50; a 101-character name, for
            // example, breaks the first rule and leaves the object invalid until it is shortened.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
                new CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
                new CommonValidationRules.StringMaxLengthRuleArgs("Code", 50));

            // Because the Name setter turns null into "", this rule is what rejects a missing
            // name.
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");

            // Runs after the generated rules, so a subclass adds its own rules on top of them.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules() { }
        #endregion

        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #region Authorization Rules
        /// <summary>
        /// Adds the authorization rules.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Determines whether [can add object].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance can add object; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanAddObject()
        {
            return true;
        }

        /// <summary>
        /// Determines whether [can get object].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance can get object; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanGetObject()
        {
            return true;
        }

        /// <summary>
        /// Determines whether [can delete object].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance can delete object; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanDeleteObject()
        {
            bool result = true;

            return result;
        }

        /// <summary>
        /// Determines whether this instance can edit object.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance can edit object; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool CanEditObject()
        {
            bool result = true;

            return result;
        }

        /// <summary>
        /// CSLA uses this value to tell objects apart; for an unsaved object it is the negative
        /// temporary id.
        /// </summary>
        protected override object GetIdValue()
        {
            return _ItemTaxCodeId;
        }
        #endregion
        #endregion

        #region Private Properties

        /// <summary>
        /// The log.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ItemTaxCode));
        #endregion

       

        #region Public Static Methods        
        /// <summary>
        /// Checks delete rights on ItemTaxCode.SecurityInstance before anything reaches the data
        /// portal, so an unauthorized call throws SecurityException and deletes nothing; otherwise
        /// a Criteria carrying the id goes to DataPortal.Delete.
        /// </summary>
        public static void DeleteItemTaxCode(int id)
        {
            if (!ItemTaxCode.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove ItemTaxCode");

            DataPortal.Delete(new GenItemTaxCode.Criteria(id));
        }
        #endregion

        #region Renrenex Added Methods
        /// <summary>
        /// Called as a part of a save procedure by the root, will do the work needed
        /// before calling GenDoBeforeSave()
        /// </summary>
        /// <remarks>This method is for the use of other autogenerated base classes, developers
        /// should normally not call this method.</remarks>
        internal virtual void GenDoBeforeSave()
        {
            // Stamps the logged-in user straight into the field, bypassing PropertyHasChanged, so
            // this step alone does not mark the object dirty; it must run before Insert or Update
            // for the stamp to reach the database.
            _LastModUserId = CurrentSession.LoggedInUserId;
            DoBeforeSave();
        }
        /// <summary>
        /// Called as a part of a save procedure by the root, will do the work needed
        /// after calling GenDoAfterSave()
        /// </summary>
        /// <remarks>This method is for the use of other autogenerated base classes, developers
        /// should normally not call this method.</remarks>
        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }
        /// <summary>
        /// Called as a part of a save procedure before the object is actually saved.
        /// </summary>
        /// <remarks>To get some code to run before saving, override this method and place code in there.</remarks>
        internal virtual void DoBeforeSave()
        {

        }
        /// <summary>
        /// Called as a part of a save procedure after the object is actually saved.
        /// </summary>
        /// <remarks>To get some code to run after saving, override this method and place code in there.</remarks>
        internal virtual void DoAfterSave()
        {

        }

        public virtual void CloneFrom(ItemTaxCode source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Id, timestamp and last-modified fields are not copied, so the target keeps its own
        /// identity and stays new or old as it was. MarkDirty makes the next save write the copied
        /// values, and rules are checked last so they also see changes made by DoCustomCloneFrom.
        /// </summary>
        protected virtual void CloneFrom(ItemTaxCode source, bool doCustomCloneFrom)
        {
            this._Tax1Applicable = source._Tax1Applicable;
            this._Tax2Applicable = source._Tax2Applicable;
            this._Name = source._Name;
            this._Code = source._Code;
            this._IsActive = source._IsActive;

            MarkDirty();

            if (doCustomCloneFrom)
                DoCustomCloneFrom(source);

            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(ItemTaxCode source)
        {
        }

        /// <summary>
        /// Attaches the handler a subclass supplies through DoGetPropertyChangedEventHandler; with
        /// the default null, nothing is attached. It is called from both constructors and from
        /// OnDeserialized, so a deserialized object gets the handler attached again.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                PropertyChanged += new PropertyChangedEventHandler(handler);
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        /// <summary>
        /// Shared by all instances: the next temporary id to hand out, counting down from -1.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new Object();
        /// <summary>
        /// The post-decrement hands out the current value, so successive new objects get -1, -2, -3
        /// and so on. When the value handed out reaches Int32.MinValue, that object gets -1 instead
        /// and the counter restarts at -1. The lock makes the read and the decrement a single step
        /// across threads.
        /// </summary>
        private int SetNewId()
        {
            int result, temp;
            using (TimedLock.Lock(_lastLockObject))
            {
                result = _lastId--;
                if (result == Int32.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }
                _ItemTaxCodeId = result;
                temp = _ItemTaxCodeId;
            }
            return temp;
        }

        #region Serialization
        protected override void OnDeserialized(StreamingContext context)
        {
            AddPropertyChangedHandler();
        }
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Prevents a default instance of the <see cref="GenItemTaxCode"/> class from being created.
        /// </summary>
        protected GenItemTaxCode()
        {
            // Defaults are set before the handler is attached and rules run last, so a new object
            // starts with IsActive true and an empty Name, which already breaks the required-name
            // rule.
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        protected GenItemTaxCode(NullableDataReader dr)
        {
            // No temporary id is needed here because Fetch overwrites the id from the reader; the
            // static defaults are set first and then replaced by the row's values.
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        protected virtual void SetStaticDefaultValues()
        {
            _IsActive = true;
        }
        #endregion

        #region Protected Properties
        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        internal void MarkAsClean()
        {
            // MarkClean can call OnUnknownPropertyChanged; the flag makes the override below skip
            // the base notification while MarkClean runs.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        private bool suppressUnknowPropertyChanged;
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }


        /// <summary>
        /// Returns the shared parser that turns SqlExceptions from Insert, Update and Delete into
        /// the exceptions they throw; override this to use another parser.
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
        #endregion

        #region Factory Methods
        /// <summary>
        /// RunLocal makes CSLA run this create without a trip through the data portal server;
        /// DoSetDefaultValues is the subclass hook, applied before rules are checked.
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

        protected virtual void Fetch(NullableDataReader dr)
        {
            // Columns are read by name; GetBytes copies exactly 8 bytes into the existing
            // timestamp array.
            _ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _LastModUserId = dr.GetInt32("LastModUserId");
            _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
            _Tax1Applicable = dr.GetBoolean("Tax1Applicable");
            _Tax2Applicable = dr.GetBoolean("Tax2Applicable");
            _Name = dr.GetString("Name");
            _Code = dr.GetString("Code");
            _IsActive = dr.GetBoolean("IsActive");
            // MarkOld flags the object as existing and clean, so a later save goes through Update
            // rather than Insert.
            MarkOld();
            ValidationRules.CheckRules();
        }

        internal virtual void Insert(SqlConnection cn)
        {
            try
            {
                InsertBody(cn);
            }
            catch (Exception ex)
            {
                // Exceptions that are already ServerReturnedException pass through unchanged,
                // SqlExceptions are translated by the parser with this object as context, and any
                // other exception is wrapped in ServerReturnedException with its message.
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void InsertBody(SqlConnection cn)
        {
            // Runs on the caller's connection before the command, so subclass work shares that
            // connection and any transaction around it.
            DoBeforeSaveServer(cn);

            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_ItemTaxCode_Create";

                cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                // Each value sent is also queued with UsageTracker under the procedure name and
                // parameter name.
                UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Create", "@LastModUserId", LastModUserId);
                cm.Parameters.AddWithValue("@Tax1Applicable", _Tax1Applicable);
                UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Create", "@Tax1Applicable", Tax1Applicable);
                cm.Parameters.AddWithValue("@Tax2Applicable", _Tax2Applicable);
                UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Create", "@Tax2Applicable", Tax2Applicable);
                cm.Parameters.AddWithValue("@Name", _Name);
                UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Create", "@Name", Name);
                cm.Parameters.AddWithValue("@Code", _Code);
                UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Create", "@Code", Code);
                cm.Parameters.AddWithValue("@IsActive", _IsActive);
                UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Create", "@IsActive", IsActive);

                // The procedure returns the new row's id, rowversion and modification time through
                // these output parameters, which are read back after execution.
                var idParam = new SqlParameter("@newId", SqlDbType.Int);
                idParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(idParam);

                var timestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                timestampParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(timestampParam);

                var lastModDttmParam = new SqlParameter("@newLastModDttm", SqlDbType.SmallDateTime);
                lastModDttmParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(lastModDttmParam);

                cm.ExecuteNonQuery();

                // Replaces the negative temporary id with the id the database assigned.
                _ItemTaxCodeId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                _LastModDttm = new Csla.SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
            }
            // After MarkOld the object counts as saved, so the next save calls Update; an
            // exception above skips this line and DoAfterSaveServer.
            MarkOld();
            DoAfterSaveServer(cn);
        }

        internal virtual void Update(SqlConnection cn)
        {
            try
            {
                DataPortal_UpdateBody(cn);
            }
            catch (Exception ex)
            {
                // Same translation as in Insert, except that a CSLA DataPortalException also
                // passes through unchanged.
                if (ex is ServerReturnedException || ex is Csla.DataPortalException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);

            // A clean object sends no command and keeps its timestamp, but MarkOld and both server
            // hooks still run.
            if (this.IsDirty)
            {
                using (var cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "BASE_ItemTaxCode_Update";

                    cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
                    UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Update", "@ItemTaxCodeId", ItemTaxCodeId);
                    // Sends the rowversion read earlier along with the id; the new rowversion and
                    // modification time returned by the procedure replace the local ones
                    // afterwards.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Update", "@Timestamp", Timestamp);
                    cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                    UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Update", "@LastModUserId", LastModUserId);
                    cm.Parameters.AddWithValue("@Tax1Applicable", _Tax1Applicable);
                    UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Update", "@Tax1Applicable", Tax1Applicable);
                    cm.Parameters.AddWithValue("@Tax2Applicable", _Tax2Applicable);
                    UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Update", "@Tax2Applicable", Tax2Applicable);
                    cm.Parameters.AddWithValue("@Name", _Name);
                    UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Update", "@Name", Name);
                    cm.Parameters.AddWithValue("@Code", _Code);
                    UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Update", "@Code", Code);
                    cm.Parameters.AddWithValue("@IsActive", _IsActive);
                    UsageTracker.Instance.QueueUpField("BASE_ItemTaxCode_Update", "@IsActive", IsActive);

                    var timestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    timestampParam.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(timestampParam);

                    var lastModDttmParam = new SqlParameter("@newLastModDttm", SqlDbType.SmallDateTime);
                    lastModDttmParam.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(lastModDttmParam);

                    cm.ExecuteNonQuery();

                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                    _LastModDttm = new Csla.SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
                }
            }
            MarkOld();
            DoAfterSaveServer(cn);
        }

        /// <summary>
        /// Deletes the row by this object's current id; a parent list calls this for the items it
        /// removed.
        /// </summary>
        internal void DeleteSelf(SqlConnection cn)
        {
            Delete(new GenItemTaxCode.Criteria(_ItemTaxCodeId), cn);
        }

        protected virtual void Delete(GenItemTaxCode.Criteria criteria, SqlConnection cn)
        {
            try
            {
                DeleteBody(criteria, cn);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;

                // Unlike in Insert and Update, the parser gets no object here.
                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DeleteBody(GenItemTaxCode.Criteria criteria, SqlConnection cn)
        {

            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_ItemTaxCode_Delete";
                // The id comes from the criteria, not from this object, so the same body deletes
                // by whatever id it is given.
                cm.Parameters.AddWithValue("@ItemTaxCodeId", criteria.Id);

                cm.ExecuteNonQuery();
            }

        }

        #region Criteria
        /// <summary>
        /// Used to know what criteria to get and delete with.
        /// </summary>
        [Serializable()]
        protected class Criteria : Csla.CriteriaBase
        {
            /// <summary>
            /// Id of the row to delete, fixed at construction; the base class is told the target
            /// type is ItemTaxCode.
            /// </summary>
            protected int _id;
            public int Id { get { return _id; } }
            public Criteria(int id)
                : base(typeof(ItemTaxCode))
            {
                this._id = id;
            }
        }
        #endregion
        #endregion
    }
}
