using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using log4net;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// A <see cref="GenDocTemplate"/> object.
	/// </summary>
	/// <remarks>
	/// This is a generated <see cref="GenDocTemplate"/> base class.<br/>
	/// </remarks>
	[Serializable()]
	public class GenDocTemplate : RenrenexBusinessBase<DocTemplate>
			, IRenrenexBusinessBase
			, IObjectWithTimestamp {

		protected int _DocTemplateId;
		/// <summary>
		/// Row version used for optimistic concurrency; always eight bytes, read on fetch and
		/// replaced after each insert or update.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		virtual public int DocTemplateId {
			get {
				return _DocTemplateId;
			}
		}
		virtual public byte[] Timestamp {
			get {
				return _Timestamp;
			}
		}
		#region DocTemplateName

		/// <summary>
		/// Maintains metadata about property <see cref="DocTemplateName"/>.
		/// </summary>
		protected string _DocTemplateName = string.Empty;

		/// <summary>
		/// Gets or sets the name of the document template.
		/// </summary>
		virtual public string DocTemplateName {
			get {
				return _DocTemplateName;
			}
			set {
				// Null is stored as an empty string, so the Equals call below never runs on null
				// and the name is never null.
				if (value == null) {
					value = string.Empty;
				}
				if (!_DocTemplateName.Equals(value)) {
					_DocTemplateName = value;
					PropertyHasChanged("DocTemplateName");
				}
			}
		}
		#endregion
		virtual public List<BrokenRule> GetFullBrokenRules() {
			List<BrokenRule> brList = new List<BrokenRule>();
			foreach (BrokenRule currentBR in BrokenRulesCollection) {
				brList.Add(currentBR);
			}
			return brList;
		}

		#region Validation Rules

		/// <summary>
		/// Place the custom business rules here and 
		/// all validation rules for this business object.
		/// </summary>
		override protected void AddBusinessRules() {
			DoAddCustomBusinessRules();
		}
		/// <summary>
		/// Subclass should override to add custom business rules
		/// specific to the subclass
		/// </summary>
		virtual protected void DoAddCustomBusinessRules() {
		}

		/// <summary>
		/// True for new objects as well as unchanged ones.
		/// </summary>
		public bool NoNeedForSaving() {
			return IsNew || !IsDirty;
		}

		#endregion

		#region Authorization Rules

		/// <summary>
		/// Implement permissions in this method
		/// </summary>
		override protected void AddAuthorizationRules() {
		}

		/// <summary>
		/// CanAddObject part of rule (Can the current user create a new instance of this object?).
		/// true = can create a new object (default), false = cannot create a new object.
		/// </summary>
		virtual public bool CanAddObject() {
			return true;
		}

		/// <summary>
		/// CanGetObject part of rule (Can the current user retrieve instances of this object?) true = can retrieve instances (default),
		/// false = cannot retrieve instances.
		/// </summary>
		virtual public bool CanGetObject() {
			return true;
		}

		/// <summary>
		/// CanDeleteObject part of rule (Can the current user remove instances of this object) true = can remove instances (default),
		/// false=cannot remove instances.
		/// </summary>
		virtual public bool CanDeleteObject() {
			bool auth = true;
			return auth;
		}

		/// <summary>
		/// CanEditObject part of rule (Can the current user update instances of this object?) true = can update instances (default), 
		/// false = cannot update instances.
		/// </summary>
		virtual public bool CanEditObject() {
			bool auth = true;
			return auth;
		}

		#endregion

		protected override object GetIdValue() {
			return _DocTemplateId;
		}

		#region Delete Persistence

		/// <summary>
		/// Factory method. Deletes a <see cref="DocTemplate"/> object, based on given parameters.
		/// If the object being deleted has child objects/collections, the 
		/// persistence layer will ensure that the children are deleted as well.
		/// Refer to the base business class <see cref="Csla.Core.IBusinessObject.IsDeleted"/>
		/// for more info.
		/// </summary>
		/// <param name="id">The Id of the DocTemplate to delete.</param>
		public static void DeleteDocTemplate(int id) {
			if (!DocTemplate.SecurityInstance.CanDeleteObject()) {
				throw new System.Security.SecurityException("User not authorized to remove DocTemplate");
			}
			DataPortal.Delete(new Criteria(id));
		}
		/// <summary>
		/// Overridden. Checks the permissions for the pending operation and saves
		/// this <see cref="DocTemplate"/>, running the before and after save steps.
		/// </summary>
		override public DocTemplate Save() {
			// Each pending operation checks its own permission, and edit permission is also needed
			// for every save, including add and delete.
			if (IsDeleted && !CanDeleteObject()) {
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			}
			if (IsNew && !CanAddObject()) {
				throw new System.Security.SecurityException("User not authorized to add a resource");
			}
			if (!CanEditObject()) {
				throw new System.Security.SecurityException("User not authorized to update a resource");
			}

			// The before-save step runs outside the try, so its exceptions reach the caller
			// without the object attached.
			GenDoBeforeSave();
			try {
				DocTemplate doInstance = base.Save();
				doInstance.GenDoAfterSave();
				return doInstance;
			} catch (Csla.Validation.ValidationException exception) {
				// attach the business object to the exception for the caller
				exception.Data["BusinessObject"] = this;
				throw;
			}
		}

		internal virtual void GenDoBeforeSave() {
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave() {
			DoAfterSave();
		}
		/// <summary>
		/// Do anything before save, subclass to add more code
		/// </summary>
		virtual internal void DoBeforeSave() {
		}
		/// <summary>
		/// Do anything after save, subclass to add more code
		/// </summary>
		virtual internal void DoAfterSave() {
		}

		#endregion

		#region Cloning methods

		/// <summary>
		/// Copies the values, except tracking information, from the source object
		/// </summary>
		/// <param name="source">The source object to clone from</param>
		virtual public void CloneFrom(DocTemplate source) {
			CloneFrom(source, true);
		}

		/// <summary>
		/// Can be overridden by subclass to modify the beahavior
		/// </summary>
		/// <param name="source">The object to clone from</param>
		/// <param name="doCustomCloneFrom">Whether to call DoCustomCloneFrom()</param>
		virtual protected void CloneFrom(DocTemplate source, bool doCustomCloneFrom) {
			// In GenDocTemplate.CloneFrom()
			this._DocTemplateName = source._DocTemplateName;
			// Marked dirty so the copied values are written on the next save even though the id
			// and timestamp are not copied.
			MarkDirty();
			if (doCustomCloneFrom) {
				DoCustomCloneFrom(source);
			}
			// Rules are rechecked last, after any custom copy, so they see the final values.
			ValidationRules.CheckRules();
		}
		/// <summary>
		/// Custom cloning operation here when subclass overrides the CloneFrom() method
		/// 
		/// Note: Only pure value objects should added here.  Any child objects
		/// should be handled in the main body of CloneFrom().
		/// </summary>
		/// <param name="source">The source object to be cloned from</param>
		virtual internal void DoCustomCloneFrom(DocTemplate source) {
		}
		#endregion

		#region Property change event handling
		virtual protected void AddPropertyChangedHandler() {
			PropertyChangedEventHandler propertyChangedEventHandler = DoGetPropertyChangedEventHandler();
			if (propertyChangedEventHandler != null) {
				PropertyChanged += propertyChangedEventHandler;
			}
		}
		virtual protected PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
			return null;
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Instances of this class can only be created via DataPortal methods.
		/// </summary>
		protected GenDocTemplate() {
			SetStaticDefaultValues();
			// The handler is attached in the constructor and again after deserialization, because
			// event subscriptions are not serialized.
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Re-attaches the property changed handler after deserialization.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context) {
			AddPropertyChangedHandler();
		}

		protected virtual void SetStaticDefaultValues() {
		}
		#endregion
		#region Ability to mark as dirty

		/// <summary>
		/// To get around the protected access of the MarkDirty and MarkClean methods,
		/// overriding methods are defined in order to reduce the amount of code must be
		/// written in order to mark a business object dirty or clean
		/// </summary>
		public void MarkAsDirty() {
			MarkDirty();
		}

		/// <summary>
		/// The second method that paired with MarkAsDirty()
		/// </summary>
		public void MarkAsClean() {
			// Suppressed so marking clean does not raise a change notification for all properties.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		#endregion
		#region Default OnUnknownPropertyChanged override
		/// <summary>
		/// Suppresses OnUnknownPropertyChanged while the object is being marked clean
		/// </summary>
		private bool suppressUnknowPropertyChanged;
		protected override void OnUnknownPropertyChanged() {
			if (!suppressUnknowPropertyChanged) {
				base.OnUnknownPropertyChanged();
			}
		}
		#endregion
		#region Logging
		[NonSerialized()]
		protected new static readonly ILog log = LogManager.GetLogger(typeof(DocTemplate));

		#endregion

		#region Data Access

		/// <summary>
		/// Criteria for accessing <see cref="DocTemplate"/> objects
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase {
			protected int _id;
			public int Id {
				get {
					return _id;
				}
			}
			/// <summary>
			/// Criteria constructor
			/// </summary>
			/// <param name="id">The Id of the DocTemplate.</param>
			public Criteria(int id)
					: base(typeof(DocTemplate)) {
				_id = id;
			}
		}


		/// <summary>
		/// Returns the parser used to translate SQL errors into business exceptions
		/// </summary>
		virtual protected SqlErrorParser DataPortal_GetSqlErrorParser() {
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Do anything before DAL level insert, update or delete, for a final check or any operation, SQL level
		/// </summary>
		/// <param name="cn">The current SqlConnection to be used by the operations</param>
		virtual protected void DoBeforeSaveServer(SqlConnection cn) {
		}

		/// <summary>
		/// Do anything after DAL level insert, update or delete, for a final check or any operation, SQL level
		/// </summary>
		/// <param name="cn">The current SqlConnection to be used by the operations</param>
		virtual protected void DoAfterSaveServer(SqlConnection cn) {
		}

		/// <summary>
		/// Called when a new <see cref="DocTemplate"/> object is created, to enable 
		/// initialization of the object.
		/// </summary>
		[RunLocal]
		override protected void DataPortal_Create() {
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}
		virtual public void DoSetDefaultValues() {
		}

		/// <summary>
		/// Called when an exisiting <see cref="DocTemplate"/> object is to be retrieved.
		/// </summary>
		/// <remarks>DO NOT USE Transaction attribute to as the DataPortal handles DTC
		/// for this method.</remarks>
		protected virtual void DataPortal_Fetch(Criteria criteria) {
			try {
				DataPortal_FetchBody(criteria);
			} catch (Exception exception) {
				// Exceptions already converted pass through unchanged; SQL errors become business
				// exceptions; anything else is wrapped with its message.
				if (exception is ServerReturnedException) {
					throw;
				} else if (exception is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(exception as SqlException, this);
				} else {
					throw new ServerReturnedException(exception.Message, exception);
				}
			}
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// The body of the DataPortal_Fetch method
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria) {
			using (var manager = ConnectionManager.GetManager()) {
				SqlConnection cn = manager.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}
		protected virtual void ReadOwnData(NullableDataReader dr) {
			_DocTemplateId = dr.GetInt32("DocTemplateId");
			// Copies exactly eight bytes into the existing buffer, matching its size.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_DocTemplateName = dr.GetString("DocTemplateName");
		}
		/// <summary>
		/// The heavy lifting portion of the DataPortal_Fetch method
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn) {
			using (SqlCommand cm = cn.CreateCommand()) {
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "GLOBAL_DocTemplate_Retrieve";
				cm.Parameters.AddWithValue("@DocTemplateId", criteria.Id);

				using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader())) {
					// The result of Read is not checked; an id with no row fails in ReadOwnData
					// and is wrapped by DataPortal_Fetch.
					dr.Read();
					ReadOwnData(dr);
				}
			}
		}

		/// <summary>
		/// Called when a new <see cref="DocTemplate"/> object is being saved.
		/// </summary>
		///	<remarks>DO NOT USE Transaction attribute as the DataPortal is overriding
		/// the DTC being used.</remarks>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert() {
			try {
				DataPortal_InsertBody();
			} catch (Exception exception) {
				if (exception is ServerReturnedException) {
					throw;
				} else if (exception is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(exception as SqlException, this);
				} else {
					throw new ServerReturnedException(exception.Message, exception);
				}
			}
		}
		protected virtual void DataPortal_InsertBody() {
			using (var manager = ConnectionManager.GetManager()) {
				SqlConnection cn = manager.Connection;
				DataPortal_InsertBody(cn);
			}
		}
		/// <summary>
		/// The part of DataPortal_Insert() that does the insert without
		/// having to worry about the database connection
		/// </summary>
		/// <param name="cn">The SQLconnection object to use</param>
		virtual protected void DataPortal_InsertBody(SqlConnection cn) {
			DoBeforeSaveServer(cn);

			using (SqlCommand cm = cn.CreateCommand()) {
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "GLOBAL_DocTemplate_Create";
				cm.Parameters.AddWithValue("@DocTemplateName", _DocTemplateName);
				UsageTracker.Instance.QueueUpField("GLOBAL_DocTemplate_Create", "@DocTemplateName", DocTemplateName);
				// The stored procedure returns the new id and row version, which must be kept for
				// later updates and deletes.
				SqlParameter paramId = new SqlParameter("@newId", SqlDbType.Int);
				paramId.Direction = ParameterDirection.Output;
				cm.Parameters.Add(paramId);
				SqlParameter timestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				timestamp.Direction = ParameterDirection.Output;
				cm.Parameters.Add(timestamp);
				// assign local variables before exiting
				cm.ExecuteNonQuery();
				_DocTemplateId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			}
			DoAfterSaveServer(cn);
		}

		/// <summary>
		/// Called when an existing <see cref="DocTemplate"/> object is to be updated.
		/// </summary>
		///	<remarks>DO NOT USE Transaction attribute as the DataPortal is overriding
		/// the DTC being used.</remarks>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update() {
			try {
				DataPortal_UpdateBody();
			} catch (Exception exception) {
				// Unlike fetch, insert and delete, a DataPortalException also passes through
				// unwrapped here.
				if (exception is ServerReturnedException || exception is DataPortalException) {
					throw;
				} else if (exception is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(exception as SqlException, this);
				} else {
					throw new ServerReturnedException(exception.Message, exception);
				}
			}
		}
		protected virtual void DataPortal_UpdateBody() {
			using (var manager = ConnectionManager.GetManager()) {
				SqlConnection cn = manager.Connection;
				DataPortal_UpdateBody(cn);
			}
		}
		/// <summary>
		/// The part of DataPortal_Update that does the update but
		/// without having to worry about the database connection
		/// </summary>
		/// <param name="cn">The SQLconnection object to use</param>
		virtual protected void DataPortal_UpdateBody(SqlConnection cn) {
			// The before and after server hooks run even when nothing is written because the
			// object is clean.
			DoBeforeSaveServer(cn);

			// if we're not dirty then don't update the database
			if (this.IsDirty) {
				using (SqlCommand cm = cn.CreateCommand()) {
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "GLOBAL_DocTemplate_Update";
					cm.Parameters.AddWithValue("@DocTemplateId", _DocTemplateId);
					UsageTracker.Instance.QueueUpField("GLOBAL_DocTemplate_Update", "@DocTemplateId", DocTemplateId);
					// The old row version is sent so the stored procedure can detect a change by
					// someone else since this object was read.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
					UsageTracker.Instance.QueueUpField("GLOBAL_DocTemplate_Update", "@Timestamp", Timestamp);
					cm.Parameters.AddWithValue("@DocTemplateName", _DocTemplateName);
					UsageTracker.Instance.QueueUpField("GLOBAL_DocTemplate_Update", "@DocTemplateName", DocTemplateName);
					SqlParameter timestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
					timestamp.Direction = ParameterDirection.Output;
					cm.Parameters.Add(timestamp);
					// assign local variables before exiting
					cm.ExecuteNonQuery();
					// The new row version must replace the old one or the next update of this
					// object would be rejected as a conflict.
					_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				}
			}
			DoAfterSaveServer(cn);
		}

		/// <summary>
		/// Self deletion for <see cref="DocTemplate"/> object.
		/// </summary>
		///	<remarks>DO NOT USE Transaction attribute as the DataPortal is overriding
		/// the DTC being used.</remarks>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf() {
			// Deleting itself uses the same path as deleting by id, with this object's current id.
			DataPortal_Delete(new Criteria(_DocTemplateId));
		}
		/// <summary>
		/// This method is used by the other overload because of the additional
		/// parameter in the Criteria object and Csla.Core.BusinessBase also has
		/// a DeleteSelf() method.
		/// </summary>
		/// <remarks>DO NOT USE Transaction attribute as the DataPortal is overriding
		/// the DTC being used.</remarks>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria) {
			try {
				DataPortal_DeleteBody(criteria);
			} catch (Exception exception) {
				if (exception is ServerReturnedException) {
					throw;
				} else if (exception is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(exception as SqlException, this);
				} else {
					throw new ServerReturnedException(exception.Message, exception);
				}
			}
		}
		protected virtual void DataPortal_DeleteBody(Criteria criteria) {
			using (var manager = ConnectionManager.GetManager()) {
				SqlConnection cn = manager.Connection;
				DataPortal_DeleteBody(criteria, cn);
			}
		}
		/// <summary>
		/// Delete <see cref="DocTemplate"/> objects from the database. This should also cascade 
		/// to their child objects.
		/// </summary>
		virtual protected void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn) {
			using (SqlCommand cm = cn.CreateCommand()) {
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "GLOBAL_DocTemplate_Delete";
				// Only the id is sent, so deletion does not check the row version.
				cm.Parameters.AddWithValue("@DocTemplateId", criteria.Id);
				cm.ExecuteNonQuery();
			}
		}
		#endregion

	}
}
