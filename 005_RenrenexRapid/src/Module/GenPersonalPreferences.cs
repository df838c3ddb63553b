/*
 * Defines a CSLA business object for one per-user preferences record, covering change tracking,
 * validation and persistence through stored procedures. Property setters mark the object dirty
 * only when a value actually changes. Save checks permissions, runs hooks and hands the object to
 * the data portal, which calls DataPortal_Insert, DataPortal_Update or DataPortal_DeleteSelf
 * depending on the object's state. Each of those wraps a Body method that gets a connection from
 * ConnectionManager and runs one stored procedure. SQL errors are translated by SqlErrorParser,
 * and any other error is wrapped in ServerReturnedException. The row timestamp returned by insert
 * and update is stored and sent back with the next update, and virtual Do* hooks let the derived
 * PersonalPreferences class add behaviour.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Csla;
    using Csla.Validation;
    using Csla.Data;
    using Csla.Security;
    using log4net;

    using Renrenex.Rapid.Base;


    /// <summary>
    /// Generic base for the concrete PersonalPreferences type given as the type argument. Fields
    /// are protected so that the derived class, CloneFrom and UpdateAllDataFrom can read another
    /// instance's fields directly.
    /// </summary>
    [Serializable]
		public class GenPersonalPreferences : RenrenexBusinessBase<PersonalPreferences>, IRenrenexBusinessBase, IObjectWithTimestamp
	{

#region Business Properties and Methods


		// Properties

		protected int _PersonalPreferencesId;
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		public virtual int PersonalPreferencesId
		{
			get
			{
				return _PersonalPreferencesId;
			}
		}
		/// <summary>
		/// Eight bytes, the size of a SQL Server timestamp/rowversion. ReadOwnData fills this array
		/// in place, while insert and update replace it with the array returned by the procedure.
		/// The getter returns the array itself, not a copy.
		/// </summary>
		protected byte[] _Timestamp = 	new byte[8];
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}
		protected int _UserId;
		public virtual int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				// PropertyHasChanged is called only when the value differs, so assigning the
				// current value does not mark the object dirty or raise change events. Example:
				// UserId 5 set to 5 does nothing, but set to 6 it marks the object dirty.
				if (_UserId != value)
				{
				
					_UserId = value;
					PropertyHasChanged("UserId");
				}
			
			}
		}
		protected int _ShowWarningDialog;
		public virtual int ShowWarningDialog
		{
			get
			{
				return _ShowWarningDialog;
			}
			set
			{
				if (_ShowWarningDialog != value)
				{
				
					_ShowWarningDialog = value;
					PropertyHasChanged("ShowWarningDialog");
				}
			
			}
		}
		protected int _ShowPopupHelp;
		public virtual int ShowPopupHelp
		{
			get
			{
				return _ShowPopupHelp;
			}
			set
			{
				if (_ShowPopupHelp != value)
				{
				
					_ShowPopupHelp = value;
					PropertyHasChanged("ShowPopupHelp");
				}
			
			}
		}
		protected int _EmailProgram;
		public virtual int EmailProgram
		{
			get
			{
				return _EmailProgram;
			}
			set
			{
				if (_EmailProgram != value)
				{
				
					_EmailProgram = value;
					PropertyHasChanged("EmailProgram");
				}
			
			}
		}
		protected string _EmailFromAddress = string.Empty;
		public virtual string EmailFromAddress
		{
			get
			{
				return _EmailFromAddress;
			}
			set
			{
                // Null is turned into the empty string before comparing, so the setter never
                // stores null. Assigning null while the field already holds "" counts as no
                // change.
                if (value == null) value = string.Empty;
				if (_EmailFromAddress != value)
				{
				
					_EmailFromAddress = value;
					PropertyHasChanged("EmailFromAddress");
				}
			
			}
		}
		protected string _EmailFooter = string.Empty;
		public virtual string EmailFooter
		{
			get
			{
				return _EmailFooter;
			}
			set
			{
                // Same null-to-empty rule as EmailFromAddress; unlike that property, no length
                // rule is registered for the footer here.
                if (value == null) value = string.Empty;
				if (_EmailFooter != value)
				{
				
					_EmailFooter = value;
					PropertyHasChanged("EmailFooter");
				}
			
			}
		}
		protected bool _AllowUsageTracking;
		public virtual bool AllowUsageTracking
		{
			get
			{
				return _AllowUsageTracking;
			}
			set
			{
				if (_AllowUsageTracking != value)
				{
				
					_AllowUsageTracking = value;
					PropertyHasChanged("AllowUsageTracking");
				}
			
			}
		}
		protected bool _UseOnlineHelp;
		public virtual bool UseOnlineHelp
		{
			get
			{
				return _UseOnlineHelp;
			}
			set
			{
				if (_UseOnlineHelp != value)
				{
				
					_UseOnlineHelp = value;
					PropertyHasChanged("UseOnlineHelp");
				}
			
			}
		}
		/// <summary>
		/// Null means no language has been chosen; insert and update send it to the database as
		/// DBNull.
		/// </summary>
		protected Nullable<int> _LanguageChoice = null ;
		public virtual Nullable<int> LanguageChoice
		{
			get
			{
				return _LanguageChoice;
			}
			set
			{
				// Nullable comparison: null versus 3 counts as a change, null versus null does
				// not.
				if (_LanguageChoice != value)
				{
				
					_LanguageChoice = value;
					PropertyHasChanged("LanguageChoice");
				}
			
			}
		}



		// Methods

		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			// Copies the broken rules into a new list, so callers can change the list without
			// touching BrokenRulesCollection. The list is empty when the object is valid.
			List<BrokenRule> results = new List<BrokenRule>();

			foreach (BrokenRule rule in BrokenRulesCollection)
			{
				results.Add(rule);
			}
			return results;
		}

		protected override void AddBusinessRules()
		{
			// Limits EmailFromAddress to 200 characters. Custom rules from the hook are added
			// after this built-in rule.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("EmailFromAddress", 200));
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// True when the object is new or has no unsaved changes. Example: a fetched, unmodified
		/// object has IsNew false and IsDirty false, so the result is true.
		/// </summary>
		public bool NoNeedForSaving()
		{
			return ((IsNew) || (!IsDirty));
		}

		/// <summary>
		/// No per-property authorization rules are registered; access is decided only by the
		/// Can*Object methods.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// All four Can* checks return true here. They are virtual so a derived class can restrict
		/// them, and Save consults them before any data access.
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

		/// <summary>
		/// The database key, which is 0 until a fetch or insert assigns it.
		/// </summary>
		protected override object GetIdValue()
		{
			return _PersonalPreferencesId;
		}

		/// <summary>
		/// Deletes by id without loading the object. The permission check goes through
		/// PersonalPreferences.SecurityInstance rather than an instance, and DataPortal.Delete
		/// routes the Criteria to DataPortal_Delete(Criteria).
		/// </summary>
		public static void DeletePersonalPreferences(int id)
		{
			if (!PersonalPreferences.SecurityInstance.CanDeleteObject()) throw new System.Security.SecurityException("User not authorized to remove PersonalPreferences");
			DataPortal.Delete(new Criteria(id));
		}




		/// <summary>
		/// Order of checks: delete permission for deleted objects, then add permission for new
		/// ones. The edit check applies to every save, including new and deleted objects.
		/// </summary>
		public override PersonalPreferences Save()
		{
			if ((IsDeleted) && (!CanDeleteObject())) throw new System.Security.SecurityException("User not authorized to remove a resource");
			if ((IsNew) && (!CanAddObject())) throw new System.Security.SecurityException("User not authorized to add a resource");
			if (!CanEditObject()) throw new System.Security.SecurityException("User not authorized to update a resource");
			// The before-save hook runs on this instance before the data portal is called.
			GenDoBeforeSave();
			try
			{
				PersonalPreferences savedObject = base.Save();
				// The after-save hook runs on the object returned by base.Save, because the data
				// portal can return a different instance from this one.
				savedObject.GenDoAfterSave();
				return savedObject;
			}
			catch (ValidationException ex)
			{
				// Attaches this object to the exception so a caller can read its broken rules. The
				// bare throw keeps the original stack trace.
				ex.Data["BusinessObject"] = this;
				throw;
			}			
		}

		/// <summary>
		/// The Gen* wrappers give the derived class two layers to override: the wrapper itself, or
		/// the empty Do* hook it calls.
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

		/// <summary>
		/// Copies every editable field but not the id or timestamp, so the target keeps its own
		/// identity and concurrency value. It then runs the custom clone hook as well.
		/// </summary>
		public virtual void CloneFrom (PersonalPreferences source) 
		{
			CloneFrom (source, true);
		}
		protected virtual void CloneFrom (PersonalPreferences source, bool doCustomCloneFrom)
		{
			// Fields are assigned directly, so no per-property change events fire; MarkDirty below
			// flags the object as changed in one step.
			_UserId = source._UserId;
			_ShowWarningDialog = source._ShowWarningDialog;
			_ShowPopupHelp = source._ShowPopupHelp;
			_EmailProgram = source._EmailProgram;
			_EmailFromAddress = source._EmailFromAddress;
			_EmailFooter = source._EmailFooter;
			_AllowUsageTracking = source._AllowUsageTracking;
			_UseOnlineHelp = source._UseOnlineHelp;		
			_LanguageChoice = source._LanguageChoice;

			MarkDirty();
			if (doCustomCloneFrom) DoCustomCloneFrom (source);
			// Rules are rechecked last so that the broken rules match the copied values and any
			// changes made by the custom hook.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Copies every field including the id and timestamp, making this object a full copy of the
		/// other's data. It does not mark the object dirty or recheck rules.
		/// </summary>
		protected void UpdateAllDataFrom(PersonalPreferences other)
		{
			_PersonalPreferencesId = other._PersonalPreferencesId;
			// The timestamp array is cloned so the two objects do not share one mutable array; a
			// null source stays null.
			_Timestamp = other._Timestamp == null ? null : (byte[])other._Timestamp.Clone();
			_UserId = other._UserId;
			_ShowWarningDialog = other._ShowWarningDialog;
			_ShowPopupHelp = other._ShowPopupHelp;
			_EmailProgram = other._EmailProgram;
			_EmailFromAddress = other._EmailFromAddress;
			_EmailFooter = other._EmailFooter;
			_AllowUsageTracking = other._AllowUsageTracking;
			_UseOnlineHelp = other._UseOnlineHelp;		
			_LanguageChoice = other._LanguageChoice;

		}

		internal virtual void DoCustomCloneFrom (PersonalPreferences source) 
		{
		}

		/// <summary>
		/// Subscribes the handler supplied by DoGetPropertyChangedEventHandler, if there is one. It
		/// is called from the constructor and again from OnDeserialized, so that a handler is
		/// attached after the object comes back through serialization.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null) PropertyChanged += handler;
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		#endregion

		#region Constructors

			/// <summary>
			/// Order matters: defaults are set first so that the first rule check sees them, and
			/// CheckRules runs last so broken rules are populated from the start.
			/// </summary>
			protected GenPersonalPreferences()
			{
				SetStaticDefaultValues();
				AddPropertyChangedHandler();
				ValidationRules.CheckRules();
			}

		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		/// <summary>
		/// AllowUsageTracking and UseOnlineHelp start as true. The int fields start at 0, the
		/// strings at empty, and LanguageChoice at null.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		_AllowUsageTracking = true;
		_UseOnlineHelp = true;
		}


		#endregion

		#region Logging

			/// <summary>
			/// One logger shared by all instances, named after the concrete PersonalPreferences
			/// type.
			/// </summary>
			[NonSerialized]
			protected static readonly ILog log = LogManager.GetLogger(typeof(PersonalPreferences));
		#endregion

		#region Mark As Dirty (+ clean)

            public void MarkAsDirty()
            {
                MarkDirty();
            }

            /// <summary>
            /// Sets the flag around MarkClean so that the OnUnknownPropertyChanged override below
            /// drops the refresh notification raised while cleaning. The flag is reset afterwards,
            /// so later notifications go through normally.
            /// </summary>
            public void MarkAsClean()
            {
                suppressUnknowPropertyChanged = true;
                MarkClean();
                suppressUnknowPropertyChanged = false;
            }

            private bool suppressUnknowPropertyChanged = false;
            protected override void OnUnknownPropertyChanged()
            {
                if (!suppressUnknowPropertyChanged)
                {
                    base.OnUnknownPropertyChanged();
                }
            }

            /// <summary>
            /// Every data portal catch block uses this parser to turn a SqlException into the
            /// exception it throws. It is virtual so a derived class can supply another parser.
            /// </summary>
            protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
            {
                return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
            }

            /// <summary>
            /// Runs on the server with the same connection, before the insert or update command;
            /// DoAfterSaveServer runs after it. Delete calls neither hook.
            /// </summary>
            protected virtual void DoBeforeSaveServer(SqlConnection cn)
            {
            }

            protected virtual void DoAfterSaveServer(SqlConnection cn)
            {
            }
		#endregion

		#region Data Access

        # region DataPortal_Create
        /// <summary>
        /// RunLocal keeps creation on the calling side, with no server round trip. Defaults are
        /// applied first, then rules are checked against them.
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
        # endregion

        # region DataPortal_Fetch

        #region DataPortal_Fetch()
        /// <summary>
        /// Error handling shared by the data portal methods: ServerReturnedException passes through
        /// unchanged, SqlException goes through the parser, and anything else is wrapped with its
        /// message and inner exception. Rules are checked only after a successful load.
        /// </summary>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException) throw;
                if (ex is System.Data.SqlClient.SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
                throw new ServerReturnedException(ex.Message, ex);
            }
            ValidationRules.CheckRules();
        }
        #endregion

        #region DataPortal_FetchBody()
        /// <summary>
        /// Csla's ConnectionManager supplies the connection and releases it on dispose. The
        /// overload that takes a connection lets callers run the fetch on one they already hold.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            using (ConnectionManager dbManager = ConnectionManager.GetManager())
            {
                SqlConnection cn = dbManager.Connection;
                DataPortal_FetchBody(criteria, cn);
            }
        }
        #endregion

        #region ReadOwnData()
        /// <summary>
        /// Column names must match the result set of the retrieve procedure. GetBytes copies up to
        /// 8 bytes into the existing timestamp array, and GetNullableInt32 yields null for a
        /// database NULL.
        /// </summary>
        protected virtual void ReadOwnData(NullableDataReader dr)
        {
            _PersonalPreferencesId = dr.GetInt32("PersonalPreferencesId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _UserId = dr.GetInt32("UserId");
            _ShowWarningDialog = dr.GetInt32("ShowWarningDialog");
            _ShowPopupHelp = dr.GetInt32("ShowPopupHelp");
            _EmailProgram = dr.GetInt32("EmailProgram");
            _EmailFromAddress = dr.GetString("EmailFromAddress");
            _EmailFooter = dr.GetString("EmailFooter");
            _AllowUsageTracking = dr.GetBoolean("AllowUsageTracking");
            _UseOnlineHelp = dr.GetBoolean("UseOnlineHelp");
            _LanguageChoice = dr.GetNullableInt32("LanguageChoice");
        }
        #endregion

        #region DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        /// <summary>
        /// Runs the retrieve procedure for the criteria's id and loads the first row of its result
        /// into this object.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                cm.CommandText = "BASE_PersonalPreferences_Retrieve";

                cm.Parameters.AddWithValue("@PersonalPreferencesId", criteria.Id);
                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
                    dr.Read();
                    ReadOwnData(dr);
                }

            }
        }
        #endregion

        # endregion

        # region DataPortal_Insert

        /// <summary>
        /// The insert runs inside a TransactionScope, so an exception rolls back any work done on
        /// the connection.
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
                if (ex is System.Data.SqlClient.SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
                throw new ServerReturnedException(ex.Message, ex);
            }

        }

        #region DataPortal_InsertBody()
        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager dbManager = ConnectionManager.GetManager())
            {
                SqlConnection cn = dbManager.Connection;
                DataPortal_InsertBody(cn);
            }
        }
        #endregion

        #region DataPortal_InsertBody(SqlConnection cn)
        protected virtual void DataPortal_InsertBody (SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                
                cm.CommandText = "BASE_PersonalPreferences_Create";
                cm.Parameters.AddWithValue("@UserId", _UserId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@UserId", this.UserId);
                
                cm.Parameters.AddWithValue("@ShowWarningDialog", _ShowWarningDialog);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@ShowWarningDialog", this.ShowWarningDialog);
                
                cm.Parameters.AddWithValue("@ShowPopupHelp", _ShowPopupHelp);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@ShowPopupHelp", this.ShowPopupHelp);
                
                cm.Parameters.AddWithValue("@EmailProgram", _EmailProgram);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@EmailProgram", this.EmailProgram);
                
                cm.Parameters.AddWithValue("@EmailFromAddress", _EmailFromAddress);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@EmailFromAddress", this.EmailFromAddress);
                
                cm.Parameters.AddWithValue("@EmailFooter", _EmailFooter);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@EmailFooter", this.EmailFooter);
                
                cm.Parameters.AddWithValue("@AllowUsageTracking", _AllowUsageTracking);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@AllowUsageTracking", this.AllowUsageTracking);
                
                cm.Parameters.AddWithValue("@UseOnlineHelp", _UseOnlineHelp);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@UseOnlineHelp", this.UseOnlineHelp);
                
                // When LanguageChoice is null, DBNull.Value is passed in its place.
                cm.Parameters.AddWithValue("@LanguageChoice", (object)_LanguageChoice ?? DBNull.Value);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Create", "@LanguageChoice", this.LanguageChoice);


                // Output parameters: after ExecuteNonQuery, the new key and row timestamp are read
                // back into the fields.
                SqlParameter pNewId = new SqlParameter("@newId", SqlDbType.Int);
                pNewId.Direction = System.Data.ParameterDirection.Output;
                cm.Parameters.Add(pNewId);
        
                SqlParameter pNewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                pNewTimestamp.Direction = System.Data.ParameterDirection.Output;
                cm.Parameters.Add(pNewTimestamp);


                cm.ExecuteNonQuery();
                _PersonalPreferencesId = (int) cm.Parameters["@newId"].Value;

                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

            }
            DoAfterSaveServer(cn);
        }
        #endregion

        # endregion

        # region DataPortal_Update

        /// <summary>
        /// Unlike insert, fetch and delete, the update also lets DataPortalException pass through
        /// unchanged.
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
                if (ex is ServerReturnedException || ex is DataPortalException) throw;
                if (ex is System.Data.SqlClient.SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
                throw new ServerReturnedException(ex.Message, ex);
            }

        }

        #region DataPortal_UpdateBody()
        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager dbManager = ConnectionManager.GetManager())
            {
                SqlConnection cn = dbManager.Connection;
                DataPortal_UpdateBody(cn);
            }
        }
        #endregion

		#region DataPortal_UpdateBody(SqlConnection cn)
		/// <summary>
		/// The SQL runs only when the object is dirty, but the before and after server hooks run
		/// either way. The current key and timestamp are sent with every field.
		/// </summary>
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			if (IsDirty)
			{
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = System.Data.CommandType.StoredProcedure;
                    
                    cm.CommandText = "BASE_PersonalPreferences_Update";

                    cm.Parameters.AddWithValue("@PersonalPreferencesId", _PersonalPreferencesId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@PersonalPreferencesId", this.PersonalPreferencesId);
                
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@Timestamp", this.Timestamp);
                    
                    cm.Parameters.AddWithValue("@UserId", _UserId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@UserId", this.UserId);
                    
                    cm.Parameters.AddWithValue("@ShowWarningDialog", _ShowWarningDialog);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@ShowWarningDialog", this.ShowWarningDialog);
                    
                    cm.Parameters.AddWithValue("@ShowPopupHelp", _ShowPopupHelp);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@ShowPopupHelp", this.ShowPopupHelp);
                    
                    cm.Parameters.AddWithValue("@EmailProgram", _EmailProgram);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@EmailProgram", this.EmailProgram);
                    
                    cm.Parameters.AddWithValue("@EmailFromAddress", _EmailFromAddress);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@EmailFromAddress", this.EmailFromAddress);
                    
                    cm.Parameters.AddWithValue("@EmailFooter", _EmailFooter);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@EmailFooter", this.EmailFooter);
                    
                    cm.Parameters.AddWithValue("@AllowUsageTracking", _AllowUsageTracking);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@AllowUsageTracking", this.AllowUsageTracking);
                    
                    cm.Parameters.AddWithValue("@UseOnlineHelp", _UseOnlineHelp);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@UseOnlineHelp", this.UseOnlineHelp);
                    
                    cm.Parameters.AddWithValue("@LanguageChoice", (object)_LanguageChoice ?? DBNull.Value);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_PersonalPreferences_Update", "@LanguageChoice", this.LanguageChoice);


                    SqlParameter pNewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                    pNewTimestamp.Direction = System.Data.ParameterDirection.Output;
                    cm.Parameters.Add(pNewTimestamp);


                    cm.ExecuteNonQuery();
                    // The timestamp from the procedure replaces the stored one, so the next update
                    // sends the new value.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

                }
			}
            DoAfterSaveServer(cn);
		}
		#endregion
        # endregion

        # region DataPortal_Delete

        /// <summary>
        /// Deleting an object marked for deletion reuses the criteria path with its own id, so both
        /// ways of deleting end in the same procedure call.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
             DataPortal_Delete(new Criteria(_PersonalPreferencesId));
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody (criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException) throw;
                if (ex is System.Data.SqlClient.SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DataPortal_DeleteBody (Criteria criteria)
        {
            using (ConnectionManager dbManager = ConnectionManager.GetManager())
            {
                SqlConnection cn = dbManager.Connection;
                DataPortal_DeleteBody(criteria, cn);
            }
        }

        #region DataPortal_DeleteBody(Criteria criteria, Connection cn)
		/// <summary>
		/// Removes the row with the criteria's id through the delete procedure; the object's own
		/// fields are not changed.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = System.Data.CommandType.StoredProcedure;
                
                cm.CommandText = "BASE_PersonalPreferences_Delete";
                cm.Parameters.AddWithValue("@PersonalPreferencesId", criteria.Id);
        
                cm.ExecuteNonQuery();
            }
		}
		#endregion

        # endregion

        #endregion

        #region Nested Classes


        /// <summary>
        /// Carries only the key. Passing typeof(PersonalPreferences) to the base constructor tells
        /// the data portal which concrete class to create and call.
        /// </summary>
        [Serializable]
        protected class Criteria : CriteriaBase
        {
                protected int _id;
                public int Id 
                {
                    get 
                    { 
                        return _id ; 
                    }
                }

                public Criteria (int id) :base (typeof (PersonalPreferences)) 
                {
                    _id = id;
                }
            }

        #endregion
	}
}
