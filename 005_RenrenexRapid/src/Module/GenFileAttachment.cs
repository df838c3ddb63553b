/*
 * Business object for one file attachment row: a database id, an 8-byte row timestamp, the
 * last-modifying user and time, a type number, a file name, the file bytes and a random GUID.
 * Editable properties notify only when the value changes, and validation limits the name to 260
 * characters. Save checks the permission methods and stamps the current user. The CSLA data portal
 * then calls the insert, update or delete-self method, and each of these wraps a body that runs a
 * stored procedure on a managed connection and turns failures into application exceptions. Insert
 * and update read back the new timestamp and modification time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renrenex.Rapid.Base;
using System.ComponentModel;
using Csla.Core;
using Csla;
using Csla.Validation;
using System.Reflection;
using log4net;
using System.Runtime.Serialization;
using System.Data.SqlClient;
using System.Data;
using System.Security;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenFileAttachment : RenrenexBusinessBase<FileAttachment>, IRenrenexBusinessBase, IObjectWithTimestamp 
	{
		#region  Business Methods 
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(FileAttachment));

		protected byte[] _Timestamp = new Byte[8];
		protected int _FileAttachmentId;

		/// <summary>
		/// FileAttachmentId
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int FileAttachmentId
		{
			get
			{
				return _FileAttachmentId;
			}
		}

		/// <summary>
		/// Timestamp 
		/// </summary>
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}

		/// <summary>
		/// GenDoBeforeSave writes this field directly before every save, bypassing the setter, so
		/// that stamp raises no change notification.
		/// </summary>
		protected int _LastModUserId;

		/// <summary>
		/// LastModUserId 
		/// </summary>
		public virtual int LastModUserId
		{
			get
			{
				return _LastModUserId;
			}
			set
			{
				// Assigning the same value does nothing, so notification and dirty marking happen
				// only on a real change; the other editable properties follow the same pattern.
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}

		protected Csla.SmartDate _LastModDttm;

		/// <summary>
		/// LastModDttm 
		/// </summary>
		public virtual Csla.SmartDate LastModDttm
		{
			get
			{
				return _LastModDttm;
			}
			set
			{
				if (_LastModDttm != value)
				{
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}

		protected int _FileAttachmentType;

		/// <summary>
		/// FileAttachmentType 
		/// </summary>
		public virtual int FileAttachmentType
		{
			get
			{
				return _FileAttachmentType;
			}
			set
			{
				if (_FileAttachmentType != value)
				{
					_FileAttachmentType = value;
					PropertyHasChanged("FileAttachmentType");
				}
			}
		}

		protected string _FileName = string.Empty;

		/// <summary>
		/// FileName 
		/// </summary>
		public virtual string FileName
		{
			get
			{
				return _FileName;
			}
			set
			{
				// A null name is stored as empty text, so assigning null to a name that is already
				// empty raises no change.
				if (value == null) { value = string.Empty; }
				if (_FileName != value)
				{
					_FileName = value;
					PropertyHasChanged("FileName");
				}
			}
		}

		protected byte[] _Data = new byte[]{} ;

		/// <summary>
		/// Data 
		/// </summary>
		public virtual byte[] Data
		{
			get
			{
				return _Data;
			}
			set
			{
				// Arrays are compared by reference: assigning a different array with equal bytes
				// counts as a change, while editing the current array's contents in place does not
				// notify.
				if (_Data != value)
				{
					_Data = value;
					PropertyHasChanged("Data");
				}
			}
		}

		/// <summary>
		/// Each constructed instance starts with its own new GUID; fetched objects take the stored
		/// value instead.
		/// </summary>
		protected Guid _RandomGuid = Guid.NewGuid();

		/// <summary>
		/// RandomGuid 
		/// </summary>
		public virtual System.Guid RandomGuid
		{
			get
			{
				return _RandomGuid;
			}
			set
			{
				if (_RandomGuid != value)
				{
					_RandomGuid = value;
					PropertyHasChanged("RandomGuid");
				}
			}
		}

        /// <summary>
        /// Copies the current broken rules into a new list, so later rule checks do not alter the
        /// returned list.
        /// </summary>
        public virtual System.Collections.Generic.List<BrokenRule> GetFullBrokenRules()
        {
            System.Collections.Generic.List<BrokenRule> list = new System.Collections.Generic.List<BrokenRule>();

            foreach (BrokenRule item in this.BrokenRulesCollection)
            {
                    list.Add(item);
            }

            return list;
        }

        #endregion
        #region  Business Rules 
        #region  ValidationRules 
        protected override void AddBusinessRules()
        {
            // A file name longer than 260 characters breaks this rule; subclasses add their own
            // rules through DoAddCustomBusinessRules, which runs after it.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("FileName", 260));
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules() { }
        #endregion

        public bool NoNeedForSaving()
        {
            // True for any new object, dirty or not, and for an existing object with no changes;
            // only an existing, changed object returns false.
            return this.IsNew || !(this.IsDirty);
        }

        #region  AuthorizeRules 
        protected override void AddAuthorizationRules()
        {
            // do nothing for now 
        }

        #endregion

        #region  Utility methods (not to be used by a unit of application) 
        /// <summary>
        /// Return the value of the Id property of the object.
        /// </summary>
        /// <returns></returns>
        protected override object GetIdValue()
        {
            return _FileAttachmentId;
        }

        #endregion

        #region  Ecpand Methods for Parents/Children 
        #endregion

        #region  DeleteObjectDB2Client 
        /// <summary>
        /// Deletes by id without loading the object: permission comes from
        /// FileAttachment.SecurityInstance, and DataPortal.Delete passes the Criteria on to
        /// DataPortal_Delete.
        /// </summary>
        public static void DeleteFileAttachment(int id)
        {
            if (!FileAttachment.SecurityInstance.CanDeleteObject())
                throw new SecurityException("User not authorized to remove FileAttachment");
            DataPortal.Delete(new Criteria(id));
        }
        #endregion

        #region  Security Methods 
        /// <summary>
        /// All four permission checks return true here; they are virtual so a subclass can restrict
        /// them, and Save consults them.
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
            bool objcando;
            objcando = true;
            return objcando;
        }

        public virtual bool CanEditObject()
        {
            bool objcando;
            objcando = true;
            return objcando;
        }

        #endregion

        #region  Save Methods 
        public override FileAttachment Save()
        {
            if (this.IsDeleted && !CanDeleteObject())
            {
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            }

            if (this.IsNew && !CanAddObject())
            {
                throw new System.Security.SecurityException("User not authorized to add a resource");
            }

            // This edit check applies to every save, including new and deleted objects, so denying
            // edit blocks all saves.
            if (!CanEditObject())
            {
                throw new System.Security.SecurityException("User not authorized to update a resource");
            }

            GenDoBeforeSave();
            try
            {
                // base.Save can return a different instance, so the after-save hook runs on the
                // returned object and callers must keep using that one.
                var _Retval_ = base.Save();
                _Retval_.GenDoAfterSave();
                return _Retval_;

            }
            catch (ValidationException ex)
            {
                // Attaches this object to the exception under the key BusinessObject, then
                // rethrows it with its original stack.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        internal virtual void GenDoBeforeSave()
        {
            // this stuff should run on client because
            // we need the client's thread to set
            // the user of the code
            _LastModUserId = CurrentSession.LoggedInUserId;
            // The subclass hook runs after the user id is set, so it sees the stamped value.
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

        #region  CloneFrom 
        /// <summary>
        ///  Clone the content of all attribute of the specified
        /// object to the current object. Transparent properties which
        /// references another objects are also cloned to avoid sharing
        /// of references. The IsNew field is used to avoid overriding
        /// the primary key and the system fields information 
        /// (Create By, Last Modified...etc) 
        /// </summary>
        public virtual void CloneFrom(FileAttachment source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies only type, name, data and GUID, leaving this object's id, timestamp and
        /// last-modified fields as they were; the object is then marked dirty, the optional hook
        /// runs, and rules are rechecked so the copied name is validated.
        /// </summary>
        protected virtual void CloneFrom(FileAttachment source, bool doCustomCloneFrom)
        {
            _FileAttachmentType = source._FileAttachmentType;
            _FileName = source._FileName;
            _Data = source._Data;
            _RandomGuid = source._RandomGuid;
            this.MarkDirty();

            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }

            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(FileAttachment source)
        {
        }

        #endregion

        #region  DoGetPropertyChangedEventHandler 
        /// <summary>
        /// Called from the constructor and again after deserialization, because a deserialized
        /// object does not run its constructor.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            System.ComponentModel.PropertyChangedEventHandler hEventHandler = DoGetPropertyChangedEventHandler();
            if (hEventHandler != null)
            {
                PropertyChanged += hEventHandler;
            }

        }

        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            // Null by default, which leaves no handler attached.
            return null;
        }

        #endregion
        #endregion

        #region  Constructors 
        protected GenFileAttachment()
        {
            // Constructor needed for serialization 
            SetStaticDefaultValues();
            // Order matters: static defaults are set first, then the handler is attached, then
            // rules are checked against those defaults.
            AddPropertyChangedHandler();
            //FileAttachment Constructor
            ValidationRules.CheckRules();
        }

        // Needed for serialization 
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        protected virtual void SetStaticDefaultValues() { }

        #endregion

        #region  INotifyUnknownPropertyChanged 
        // to indicate whether or not to suppress OnUnknownPropertyChanged call 
        // (this is done to improve performance of mass data upload for slave object) 
        private bool suppressUnknowPropertyChanged = false;

        public void MarkAsDirty()
        {
            this.MarkDirty();
        }

        public void MarkAsClean()
        {
            // The flag blocks the notification that would go through OnUnknownPropertyChanged
            // while MarkClean runs, and is cleared right after.
            suppressUnknowPropertyChanged = true;
            this.MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }
        #endregion

        #region  DataPortal Methods 
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Overridable, so a subclass can supply its own SQL error parser for the exception
            // translation in the data portal methods.
            return SqlErrorParser.PublicInstance;
        }

        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
            // for subclass use 
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
            // for subclass use 
        }

        [RunLocal] //must be run on client in case we need principal to get chiid objects
        protected override void DataPortal_Create()
        {
            // RunLocal keeps creation in the calling process instead of the data portal server;
            // defaults are applied, then rules are checked.
            DoSetDefaultValues();

            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {
        }

        // Function for DataPortal <get>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (System.Exception ex)
            {
                // Exception translation, the same for fetch, insert and delete: exceptions already
                // of this type pass through, SQL errors are parsed into an application exception
                // tied to this object, and anything else is wrapped with its message kept. Rules
                // are checked only when the fetch succeeds.
                if (ex is ServerReturnedException)
                {
                    throw;
                }

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }

                throw new ServerReturnedException(ex.Message, ex);
            }

            ValidationRules.CheckRules();
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            // The managed connection is disposed when the using block ends; the overload that
            // takes a connection does the work.
            using (var _ConMgr_ = ConnectionManager.GetManager())
            {
                var cn = _ConMgr_.Connection;
#line 215 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
                DataPortal_FetchBody(criteria, cn);

            }
        }

        protected virtual void ReadOwnData(NullableDataReader dr)
        {

		// The reader's row must carry columns with exactly these names.
		_FileAttachmentId = dr.GetInt32("FileAttachmentId");
        // Copies 8 bytes from the Timestamp column into the existing buffer, starting at offset 0.
        dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
		_LastModUserId = dr.GetInt32("LastModUserId");
		_LastModDttm = new Csla.SmartDate(dr.GetDateTime("LastModDttm"));
		_FileAttachmentType = dr.GetInt32("FileAttachmentType");
		_FileName = dr.GetString("FileName");
		_Data = (byte[])dr.GetValue("Data");
		_RandomGuid = dr.GetGuid("RandomGuid");


        }

		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (var cm = cn.CreateCommand())
			{
				// A timeout of 0 lets the command wait without limit; the other commands here use
				// the same setting.
				cm.CommandTimeout = 0;
				cm.CommandType = CommandType.StoredProcedure;
#line 260 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
					cm.CommandText = "BASE_FileAttachment_Retrieve";
#line 262 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
				cm.Parameters.AddWithValue("@FileAttachmentId", criteria.Id);
				using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
				{
					// Only the first row of the result is read.
					dr.Read();
					ReadOwnData(dr);
				}
			}
		}

        /// <summary>
        /// The whole insert, both server hooks included, runs inside a System.Transactions scope.
        /// </summary>
        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
            try
            {
                DataPortal_InsertBody();
            }
            catch (System.Exception ex)
            {
                if (ex is ServerReturnedException)
                {
                    throw;
                }

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }

                throw new ServerReturnedException(ex.Message, ex);
            }
		}

		protected virtual void DataPortal_InsertBody()
		{
			using (var _ConMgr_ = ConnectionManager.GetManager())
			{
				var cn = _ConMgr_.Connection;
#line 245 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
				DataPortal_InsertBody(cn);
			}
		}

		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			// DoBeforeSaveServer runs before the command and DoAfterSaveServer after it, both on
			// the same connection.
			DoBeforeSaveServer(cn);
			using (var cm = cn.CreateCommand())
			{
				cm.CommandTimeout = 0;
				cm.CommandType = CommandType.StoredProcedure;
#line 299 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
					cm.CommandText = "BASE_FileAttachment_Create";
#line 301 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                // Each input parameter is also passed to UsageTracker with the procedure name, the
                // parameter name and the value.
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Create", "@LastModUserId", this.LastModUserId);
				cm.Parameters.AddWithValue("@FileAttachmentType", _FileAttachmentType);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Create", "@FileAttachmentType", this.FileAttachmentType);
				cm.Parameters.AddWithValue("@FileName", _FileName);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Create", "@FileName", this.FileName);
				cm.Parameters.AddWithValue("@Data", _Data);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Create", "@Data", this.Data);
				cm.Parameters.AddWithValue("@RandomGuid", _RandomGuid);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Create", "@RandomGuid", this.RandomGuid);

				SqlParameter param;

				// These output parameters return the database-assigned id, the new row timestamp
				// and the modification time, read back after ExecuteNonQuery.
				param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				cm.ExecuteNonQuery();

				_FileAttachmentId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				_LastModDttm = new Csla.SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
			}
			DoAfterSaveServer(cn);

		}

        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
            try
            {
                DataPortal_UpdateBody();
            }
            catch (System.Exception ex)
            {
                // Unlike fetch, insert and delete, update also lets a DataPortalException pass
                // through unchanged.
                if (ex is ServerReturnedException || ex is Csla.DataPortalException)
                {
                    throw;
                }

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }

                throw new ServerReturnedException(ex.Message, ex);
            }
		}


		protected virtual void DataPortal_UpdateBody()
		{
			using (var _ConMgr_ = ConnectionManager.GetManager())
			{
				var cn = _ConMgr_.Connection;

#line 284 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
				DataPortal_UpdateBody(cn);

			}
		}

		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			// A clean object sends no command, yet both server hooks still run.
			if (IsDirty)
			{
				using (var cm = cn.CreateCommand())
				{
					cm.CommandTimeout = 0;
					cm.CommandType = CommandType.StoredProcedure;
#line 346 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
						cm.CommandText = "BASE_FileAttachment_Update"								;

#line 348 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
					cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Update", "@FileAttachmentId", this.FileAttachmentId);
					// The timestamp last read at fetch or returned by the previous save is sent
					// with the update.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Update", "@Timestamp", this.Timestamp);

					cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Update", "@LastModUserId", this.LastModUserId);
					cm.Parameters.AddWithValue("@FileAttachmentType", _FileAttachmentType);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Update", "@FileAttachmentType", this.FileAttachmentType);
					cm.Parameters.AddWithValue("@FileName", _FileName);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Update", "@FileName", this.FileName);
					cm.Parameters.AddWithValue("@Data", _Data);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Update", "@Data", this.Data);
					cm.Parameters.AddWithValue("@RandomGuid", _RandomGuid);
                    Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("BASE_FileAttachment_Update", "@RandomGuid", this.RandomGuid);

					SqlParameter param;

					param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
					param.Direction = ParameterDirection.Output;
					cm.Parameters.Add(param);

					param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
					param.Direction = ParameterDirection.Output;
					cm.Parameters.Add(param);

					cm.ExecuteNonQuery();

					// An update leaves the id unchanged; only the timestamp and modification time
					// are refreshed.
					_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
					_LastModDttm = new Csla.SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
				}
			}
			DoAfterSaveServer(cn);

		}

        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
#line 336 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
			// Deleting a loaded object reuses the criteria path with the object's own id.
			DataPortal_Delete(new Criteria(_FileAttachmentId));
		}

		[Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}
            catch (System.Exception ex)
            {
                if (ex is ServerReturnedException)
                {
                    throw;
                }

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }

                throw new ServerReturnedException(ex.Message, ex);
            }
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			using (var _ConMgr_ = ConnectionManager.GetManager())
			{
				var cn = _ConMgr_.Connection;
#line 406 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
				DataPortal_DeleteBody(criteria, cn);

			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (var cm = cn.CreateCommand())
			{
				cm.CommandTimeout = 0;
				cm.CommandType = CommandType.StoredProcedure;
#line 420 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
					cm.CommandText = "BASE_FileAttachment_Delete";
#line 422 "..\\..\\..\\..\\CoreRapid\\Rapid\\Module\\FileAttachment\\FileAttachmentList.tt"
				// Deletes by id alone; no timestamp is sent.
				cm.Parameters.AddWithValue("@FileAttachmentId", criteria.Id);
				cm.ExecuteNonQuery();
			}
		}
		#endregion

        #region  Criteria 

        #region  SingleCriteria 
        [Serializable]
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

            /// <summary>
            /// The type passed to the base tells the data portal which business class to create for
            /// this criteria.
            /// </summary>
            public Criteria(int id) : base(typeof(FileAttachment))
            {
                _id = id;
            }
        }
        #endregion
        #endregion
    }
}
