/*
 * Represents one receiving address that can be edited, checked and saved. Setters change the
 * fields and report each change to the framework; the constructor, AddBusinessRules and CloneFrom
 * decide when the validation rules are checked. Save runs the authorization checks and the
 * before-save and after-save hooks around the framework save. The data portal methods then load,
 * insert, update or delete the row through stored procedures. Each data portal call maps its
 * errors the same way, and the row timestamp read at fetch is sent with every update and replaced
 * with the one the procedure returns.
 */
#region Auto-generated class

using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Security.Principal;
using Renrenex.Rapid.Base;
using log4net;

using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;


namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenReceivingAddress : RenrenexBusinessBase<ReceivingAddress>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        #region Constants

        #endregion

        #region Compare Methods

        #endregion

        #region Logging Support

        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReceivingAddress));

        #endregion

        #region Non-Persistent Fields

        #endregion

        #region General Fields
        /// <summary>
        /// An 8-byte buffer: ReadOwnData copies exactly 8 bytes into it, while insert and update
        /// replace the whole array with the output parameter value.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        /// <summary>
        /// The string fields start out empty, and every string setter turns null into an empty
        /// string.
        /// </summary>
        protected string _Name = String.Empty;
        protected string _Address1 = String.Empty;
        protected string _Address2 = String.Empty;
        protected string _City = String.Empty;
        protected string _State = String.Empty;
        protected string _Country = String.Empty;
        protected string _PostalCode = String.Empty;
        protected string _AddressRemarks = String.Empty;
        /// <summary>
        /// Has no setter; only ReadOwnData and the insert path assign it, so a new object keeps 0
        /// until it is inserted.
        /// </summary>
        protected int _ReceivingAddressId;
        /// <summary>
        /// Nullable; when null it is sent to the procedures as DBNull.Value.
        /// </summary>
        protected int? _AddressType;

        #endregion

        #region Query Properties

        /// <summary>
        /// Gets the Id.
        /// </summary>
        /// <value>The Id.</value>
        [DataObjectField(true, true)]
        public virtual int ReceivingAddressId
        {
            get
            {
                return this._ReceivingAddressId;
            }
        }

        /// <summary>
        /// Gets the Timestamp.
        /// </summary>
        /// <value>The Timestamp.</value>
        public virtual byte[] Timestamp
        {
            get
            {
                return this._Timestamp;
            }
        }

        /// <value>The Name.</value>
        public virtual string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // Null becomes empty before the comparison, so setting null on a property that is
                // already empty raises no change and does not mark the object dirty.
                if (value == null) { value = String.Empty; }
                // PropertyHasChanged is reached only when the value really differs, so assigning
                // the current value again leaves IsDirty as it was.
                if (this._Name != value)
                {
                    this._Name = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("Name");
                }
            }
        }

        /// <value>The Address1.</value>
        public virtual string Address1
        {
            get
            {
                return this._Address1;
            }
            set
            {
                if (value == null) { value = String.Empty; }
                if (this._Address1 != value)
                {
                    this._Address1 = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("Address1");
                }
            }
        }

        /// <value>The Address2.</value>
        public virtual string Address2
        {
            get
            {
                return this._Address2;
            }
            set
            {
                if (value == null) { value = String.Empty; }
                if (this._Address2 != value)
                {
                    this._Address2 = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("Address2");
                }
            }
        }

        /// <value>The City.</value>
        public virtual string City
        {
            get
            {
                return this._City;
            }
            set
            {
                if (value == null) { value = String.Empty; }
                if (this._City != value)
                {
                    this._City = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("City");
                }
            }
        }

        /// <value>The State.</value>
        public virtual string State
        {
            get
            {
                return this._State;
            }
            set
            {
                if (value == null) { value = String.Empty; }
                if (this._State != value)
                {
                    this._State = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("State");
                }
            }
        }

        /// <value>The Country.</value>
        public virtual string Country
        {
            get
            {
                return this._Country;
            }
            set
            {
                if (value == null) { value = String.Empty; }
                if (this._Country != value)
                {
                    this._Country = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("Country");
                }
            }
        }

        /// <value>The PostalCode.</value>
        public virtual string PostalCode
        {
            get
            {
                return this._PostalCode;
            }
            set
            {
                if (value == null) { value = String.Empty; }
                if (this._PostalCode != value)
                {
                    this._PostalCode = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("PostalCode");
                }
            }
        }

        /// <value>The AddressRemarks.</value>
        public virtual string AddressRemarks
        {
            get
            {
                return this._AddressRemarks;
            }
            set
            {
                if (value == null) { value = String.Empty; }
                if (this._AddressRemarks != value)
                {
                    this._AddressRemarks = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("AddressRemarks");
                }
            }
        }

        /// <summary>
        /// Gets the AddressType.
        /// </summary>
        /// <value>The AddressType.</value>
        public virtual int? AddressType
        {
            get { return this._AddressType; }
            set
            {
                // Unlike the string setters, there is no null mapping here; the lifted != treats
                // null against 3 as a change and null against null as no change.
                if (this._AddressType != value)
                {
                    this._AddressType = value;

                    // the folllowing line is used to specify the name of the property being changed
                    PropertyHasChanged("AddressType");
                }
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Copies the current broken rules into a separate list, so the caller can keep it after
        /// later edits change the collection.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> list = new List<BrokenRule>();
            foreach (BrokenRule current in this.BrokenRulesCollection)
            {
                list.Add(current);
            }
            return list;
        }
        
        /// <summary>
        /// The length limits are counted in characters; for example, a 201-character Name breaks
        /// the Name rule and a 51-character State breaks the State rule. An empty Name also breaks
        /// StringRequired. Custom rules are added last.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Name", 200));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Address1", 200));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Address2", 200));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("City", 100));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("State", 50));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Country", 200));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PostalCode", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");

            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {

        }

        /// <summary>
        /// True when the object is new or has no unsaved changes; so a new object counts as not
        /// needing a save even after it has been edited.
        /// </summary>
        public bool NoNeedForSaving()
        {
            return (IsNew || !IsDirty);
        }
        #endregion

        #region Authorization Rules

        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Every permission check in this class returns true; they are virtual so a subclass can
        /// limit access, and Save relies on them.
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

        #region Factory Methods

        /// <summary>
        /// The key the framework uses to identify the object; every new object reports 0 until the
        /// insert assigns a real id.
        /// </summary>
        protected override object GetIdValue()
        {
            return _ReceivingAddressId;
        }

        /// <summary>
        /// Checks delete permission on ReceivingAddress.SecurityInstance first, then sends a
        /// Criteria to the data portal, which ends up in DataPortal_Delete(Criteria).
        /// </summary>
        public static void DeleteReceivingAddress(int id)
        {
            if (!ReceivingAddress.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove ReceivingAddress");
            Csla.DataPortal.Delete(new Criteria(id));
        }
        #endregion

        #region Saving

        /// <summary>
        /// The checks are chained with else-if, so an object that passes the first check that
        /// applies still goes on to the edit check. Saving a new or deleted object therefore also
        /// needs CanEditObject to be true.
        /// </summary>
        public override ReceivingAddress Save()
        {
            if (this.IsDeleted && !CanDeleteObject())
            {
                throw new System.Security.SecurityException(
                  "User not authorized to remove a resource");
            }
            else if (this.IsNew && !CanAddObject())
            {
                throw new System.Security.SecurityException(
                  "User not authorized to add a resource");
            }
            else if (!CanEditObject())
            {
                throw new System.Security.SecurityException(
                  "User not authorized to update a resource");
            }
            // The before-save hook runs on this instance, while the after-save hook runs on the
            // object that base.Save returns, which is the one the caller should keep.
            GenDoBeforeSave();
            try
            {
                ReceivingAddress rtnObj = base.Save();
                rtnObj.GenDoAfterSave();
                return rtnObj;
            }
            catch (Csla.Validation.ValidationException e)
            {
                // Puts this object on the exception so a catcher can tell which object failed
                // validation; the bare throw keeps the original stack trace.
                e.Data["BusinessObject"] = this;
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

        internal virtual void DoBeforeSave() { }
        
        internal virtual void DoAfterSave() { }

        #endregion

        #region Business Overrides

        public virtual void CloneFrom(ReceivingAddress source)
        {
            // The public overload always runs the custom copy hook.
            this.CloneFrom(source, true);
        }

        protected virtual void CloneFrom(ReceivingAddress source, bool doCustomCloneFrom)
        {
            // Only editable fields are copied; the id and timestamp are left as they are, so the
            // copy keeps its own identity and concurrency value.
            this._Name = source._Name;
            this._Address1 = source._Address1;
            this._Address2 = source._Address2;
            this._City = source._City;
            this._State = source._State;
            this._Country = source._Country;
            this._PostalCode = source._PostalCode;
            this._AddressRemarks = source._AddressRemarks;
            this._AddressType = source._AddressType;
            // The object is marked dirty even if every copied value was already equal, so a later
            // save still sends the update.
            this.MarkDirty();
            if (doCustomCloneFrom)
            {
                this.DoCustomCloneFrom(source);
            }
            // The full rule set is checked after the copy, because the fields were written
            // directly and the setters' per-property checks did not run.
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(ReceivingAddress source)
        {

        }

        #endregion
        #region Constructor

        protected GenReceivingAddress()
        { 
            // Static defaults are set first and the rules are checked last, so a fresh object with
            // an empty Name is already invalid.
            SetStaticDefaultValues();
            this.AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Set only while MarkAsClean runs.
        /// </summary>
        private bool suppressUnknowPropertyChanged = false;

        /// <summary>
        /// Deserialization does not run the constructor, so the property-changed handler has to be
        /// attached again here.
        /// </summary>
        protected override void OnDeserialized(StreamingContext context)
        {
            this.AddPropertyChangedHandler();
        }

        protected virtual void SetStaticDefaultValues()
        {
        }
        public void MarkAsDirty()
        {
            MarkDirty();
        }

        public void MarkAsClean()
        {
            // While the flag is set, an unknown-property notification raised during MarkClean is
            // swallowed by the override below.
            this.suppressUnknowPropertyChanged = true;
            this.MarkClean();
            this.suppressUnknowPropertyChanged = false;
        }

        protected override void OnUnknownPropertyChanged()
        {
            if (!this.suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }
        #endregion // Constructor

        #region SqlDataPortal

        #region Criteria

        /// <summary>
        /// Carries the key for fetch and delete; passing ReceivingAddress to the base tells the
        /// data portal which type the request is for.
        /// </summary>
        [Serializable]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }
            public Criteria(int id) : base(typeof(ReceivingAddress))
            {
                _id = id;
            }
        }

        #endregion



        /// <summary>
        /// A virtual hook, so a subclass can supply its own translation of SQL errors.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        { }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        { }

		/// <summary>
		/// RunLocal keeps creation on the calling side, with no database work: it sets the defaults
		/// and then checks the rules.
		/// </summary>
		[RunLocal()]
        protected override void DataPortal_Create()
        {
            this.DoSetDefaultValues();
            ValidationRules.CheckRules();
        }
        public virtual void DoSetDefaultValues()
        { }

        /// <summary>
        /// Exceptions that are already ServerReturnedException pass through unchanged, SqlException
        /// is turned into the parser's exception, and anything else is wrapped. The rules are
        /// checked only after a successful load.
        /// </summary>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                this.DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                {
                    throw;
                }
                if (ex is SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                throw new ServerReturnedException(ex.Message, ex);
            }
            ValidationRules.CheckRules();
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            using (ConnectionManager cnm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cnm.Connection;
                this.DataPortal_FetchBody(criteria, cn);    // proc does reads, so get connection and pass on
            }
        }

        /// <summary>
        /// The column names must match the result set of the retrieve procedure; the timestamp
        /// bytes go into the existing 8-byte buffer instead of a new array.
        /// </summary>
        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _ReceivingAddressId = dr.GetInt32("ReceivingAddressId");
            dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
            _Name = dr.GetString("Name");
            _Address1 = dr.GetString("Address1");
            _Address2 = dr.GetString("Address2");
            _City = dr.GetString("City");
            _State = dr.GetString("State");
            _Country = dr.GetString("Country");
            _PostalCode = dr.GetString("PostalCode");
            _AddressRemarks = dr.GetString("AddressRemarks");
            _AddressType = dr.GetNullableInt32("AddressType");
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
        	using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
                
				cm.CommandText = "BASE_ReceivingAddress_Retrieve";
				
				cm.Parameters.AddWithValue("@ReceivingAddressId", criteria.Id);
                
				using (var dr = new NullableDataReader(cm.ExecuteReader()))
				{
					dr.Read();
					this.ReadOwnData(dr);
				}
			}
        }

		/// <summary>
		/// Runs inside a TransactionScope, so the create procedure and anything the server-side
		/// hooks do with the same connection commit or roll back together.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            #region Exception handling
            try
            {
                this.DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                {
                    throw;
                }
                if (ex is SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                throw new ServerReturnedException(ex.Message, ex);
            }
            #endregion
        }

        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager cnm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cnm.Connection;
                this.DataPortal_InsertBody(cn);
            }
        }

		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			// The server-side hooks run before and after the command, on the same connection that
			// the command uses.
			this.DoBeforeSaveServer(cn);

			using(SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;

				cm.CommandText = "BASE_ReceivingAddress_Create";

				cm.Parameters.AddWithValue("@Name", _Name);
                // Each parameter is also passed to UsageTracker, with the procedure name, the
                // parameter name and the value read through the property.
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@Name", Name);
				
				cm.Parameters.AddWithValue("@Address1", _Address1);
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@Address1", Address1);
				
				cm.Parameters.AddWithValue("@Address2", _Address2);
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@Address2", Address2);
				
				cm.Parameters.AddWithValue("@City", _City);
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@City", City);
				
				cm.Parameters.AddWithValue("@State", _State);
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@State", State);
				
				cm.Parameters.AddWithValue("@Country", _Country);
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@Country", Country);
				
				cm.Parameters.AddWithValue("@PostalCode", _PostalCode);
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@PostalCode", PostalCode);
				
				cm.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@AddressRemarks", AddressRemarks);
				
				cm.Parameters.AddWithValue("@AddressType", (object)_AddressType ?? DBNull.Value);
                UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Create", "@AddressType", AddressType);
				

				// The procedure returns the new id and the new timestamp through these output
				// parameters; their values can be read only after ExecuteNonQuery.
				SqlParameter paramReceivingAddressId = new SqlParameter("@newId", SqlDbType.Int);
				paramReceivingAddressId.Direction = ParameterDirection.Output;
				cm.Parameters.Add(paramReceivingAddressId);

                SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                paramTimestamp.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramTimestamp);

                cm.ExecuteNonQuery();

                this._ReceivingAddressId = (int)cm.Parameters["@newId"].Value;
                this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

            }
			
			this.DoAfterSaveServer(cn);
		}

		/// <summary>
		/// Unlike fetch, insert and delete, this also lets DataPortalException through without
		/// wrapping it.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            #region Exception handling
            try
            {
                this.DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException || ex is DataPortalException)
                {
                    throw;
                }
                if (ex is SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                throw new ServerReturnedException(ex.Message, ex);
            }
            #endregion
        }

        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager cnm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cnm.Connection;
                this.DataPortal_UpdateBody(cn);
            }
        }

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
			this.DoBeforeSaveServer(cn);

        	// The update procedure runs only when the object is dirty; for a clean object the two
        	// server hooks still run but no SQL is sent.
        	if (base.IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
					cm.CommandType = CommandType.StoredProcedure;
                    
					cm.CommandText = "BASE_ReceivingAddress_Update";
                    
					cm.Parameters.AddWithValue("@ReceivingAddressId", _ReceivingAddressId);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@ReceivingAddressId", ReceivingAddressId);
                    
					// Sends the timestamp from the last fetch or save; after the call, the buffer
					// is replaced with the value the procedure returns.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@Timestamp", Timestamp);
                    
					cm.Parameters.AddWithValue("@Name", _Name);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@Name", Name);
                    
					cm.Parameters.AddWithValue("@Address1", _Address1);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@Address1", Address1);
                    
					cm.Parameters.AddWithValue("@Address2", _Address2);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@Address2", Address2);
                    
					cm.Parameters.AddWithValue("@City", _City);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@City", City);
                    
					cm.Parameters.AddWithValue("@State", _State);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@State", State);
                    
					cm.Parameters.AddWithValue("@Country", _Country);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@Country", Country);
                    
					cm.Parameters.AddWithValue("@PostalCode", _PostalCode);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@PostalCode", PostalCode);
                    
					cm.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@AddressRemarks", AddressRemarks);
                    
					cm.Parameters.AddWithValue("@AddressType", (object)_AddressType ?? DBNull.Value);
                    UsageTracker.Instance.QueueUpField("BASE_ReceivingAddress_Update", "@AddressType", AddressType);
                    


                    SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    paramTimestamp.Direction = ParameterDirection.Output;
                    cm.Parameters.Add(paramTimestamp);

                    cm.ExecuteNonQuery();

                    this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }

			this.DoAfterSaveServer(cn);
        }

		/// <summary>
		/// Deletes by this object's own id through DataPortal_Delete, so a self-delete and a delete
		/// by id share the same error mapping.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
			this.DataPortal_Delete(new Criteria(this._ReceivingAddressId));
		}

		[Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            #region Exception handling
            try
            {
                this.DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                {
                    throw;
                }
                if (ex is SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                throw new ServerReturnedException(ex.Message, ex);
            }
            #endregion
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager cnm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cnm.Connection;
                this.DataPortal_DeleteBody(criteria, cn);
            }
        }
            
        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {
        	using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
                
				cm.CommandText = "BASE_ReceivingAddress_Delete";
                
				cm.Parameters.AddWithValue("@ReceivingAddressId", criteria.Id);
                
				cm.ExecuteNonQuery();
            }
        }

        #endregion // SqlDataPortal

        #region Event Handlers

        /// <summary>
        /// Returns null by default; a subclass can return a handler here to have it attached to
        /// PropertyChanged.
        /// </summary>
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        protected virtual void AddPropertyChangedHandler()
        {
            // Called from the constructor and after deserialization; when the hook returns null,
            // nothing is subscribed.
            PropertyChangedEventHandler value = this.DoGetPropertyChangedEventHandler();
            if (value != null)
            {
                this.PropertyChanged += value;
            }
        }

        #endregion
    }
}

#endregion
