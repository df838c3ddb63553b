#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Security.Principal;
using System.ComponentModel;

using Csla;
using Csla.Validation;

using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using System.Runtime.Serialization;

#endregion

namespace Renrenex.Rapid.Module
{
	#region GenCategory

	/// <summary>
	/// GenCategory (editable child object).<br />
	/// This is a generated base class of <see cref="Category"/> business object.
	/// This class is stored at Framework.Modules.Module.cs/GenCategory.cs.
	/// This class is inherited as Module.GenCategory, and custom routines in Module.cs/GenCategory.cs.
	/// </summary>
	[Serializable]
	public class GenCategory : RenrenexBusinessBase<Category>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithCategory
	{
		#region Business Properties

		/// <summary>
		/// Original name pulled from field CategoryId
		/// </summary>
		protected int _CategoryId;
		/// <summary>
		/// Variable CategoryId holds the identifier of this category.
		/// Return object CategoryId as int
		/// with value of variable _CategoryId on Get.
		/// </summary>
		[DataObjectField(true, true)]
		public virtual int CategoryId
		{
			get
			{
				return _CategoryId;
			}
		}

		/// <summary>
		/// Timestamp holds the Timestamp value for this particular row
		/// </summary>
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}

		/// <summary>
		/// Original name pulled from field ParentCategoryId
		/// </summary>
		protected int? _ParentCategoryId;
		/// <summary>
		/// Variable ParentCategoryId holds nullable type int? value type.
		/// Return object ParentCategoryId as int? (inputs as Nullable of the correct type)
		/// with value of variable _ParentCategoryId on Get.
		/// </summary>
		public virtual int? ParentCategoryId
		{
			get
			{
				return _ParentCategoryId;
			}
			set
			{
				// Only a real change raises PropertyHasChanged, so assigning the same value leaves
				// the object clean.
				if (_ParentCategoryId != value)
				{
					_ParentCategoryId = value;
					PropertyHasChanged("ParentCategoryId");
				}
			}
		}

		/// <summary>
		/// Original name pulled from field Name
		/// </summary>
		protected string _Name = string.Empty;
		/// <summary>
		/// Variable Name holds string value type.
		/// Return object Name as string (null is stored as an empty string)
		/// with value of variable _Name on Get.
		/// </summary>
		public virtual string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				// Null is stored as an empty string, so the required rule and the length rule
				// always see a string, and setting null on an empty name raises no change.
				if (value == null) value = string.Empty;
				if (_Name != value)
				{
					_Name = value;
					PropertyHasChanged("Name");
				}
			}
		}

		/// <summary>
		/// Original name pulled from field IsActive
		/// </summary>
		protected bool _IsActive;
		/// <summary>
		/// Variable IsActive holds bool value type.
		/// Return object IsActive as bool
		/// with value of variable _IsActive on Get.
		/// </summary>
		public virtual bool IsActive
		{
			get
			{
				return _IsActive;
			}
			set
			{
				if (_IsActive != value)
				{
					_IsActive = value;
					PropertyHasChanged("IsActive");
				}
			}
		}

		#endregion

		#region Brokenrule handling

		/// <summary>
		/// Retrieves a collection of Csla.Validations.BrokenRule.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> result = new List<BrokenRule>();
			foreach (BrokenRule br in BrokenRulesCollection)
				result.Add(br);
			return result;
		}
		#endregion

		#region Validation Rules

		/// <summary>
		/// Adds the BusinessRules based on object attribute in GenCategory for business validation.
		/// Name is required and cannot have a length of more than 100.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// A name over 100 characters breaks this rule; an empty name breaks the required rule
			// below.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
			ValidationRules.AddRule(CommonRules.StringRequired, "Name");
			DoAddCustomBusinessRules();
		}

		/// <summary>
		/// The user-editable portion for adding custom business-rules in Category:GenCategory
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}
		#endregion

		#region Factory Methods
		/// <summary>
		/// This method does not need saving.
		/// </summary>
		/// <returns></returns>
		public bool NoNeedForSaving()
		{
			// This always throws on a child object; the return below never runs.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;	// it is not reachable.
		}
		#endregion

		#region Authorization Rules

		/// <summary>
		/// Override to Add the AuthorizationRules for GenCategory
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Indicates whether this object can be added to the database by the current user.
		/// </summary>
		public virtual bool CanAddObject()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether this object can be retrieved from the database by the current user.
		/// </summary>
		public virtual bool CanGetObject()
		{
			return true;
		}

		/// <summary>
		/// Indicates whether the current user can delete the object.
		/// </summary>
		public virtual bool CanDeleteObject()
		{
			bool result = true;

			// Evaluation Order matters!
			result = result && CurrentSession.AppPrincipal.HasAccess(
				AccessRights.INV_ProductCategory_Edit
				);


			return result;

		}

		/// <summary>
		/// Indicates whether the current user can edit the object.
		/// </summary>
		public virtual bool CanEditObject()
		{
			bool result = true;

			// Evaluation Order matters!
			result = result && CurrentSession.AppPrincipal.HasAccess(
				AccessRights.INV_ProductCategory_Edit
				);


			return result;
		}

		#endregion

		#region Object Id

		/// <summary>
		/// Returns the identifier of this object.
		/// </summary>
		protected override object GetIdValue()
		{
			return _CategoryId;
		}

		#endregion

		#region Create(Factory) & Clone
		/// <summary>
		/// Protected constructor for GenCategory
		/// </summary>
		protected GenCategory()
		{
			// Prevent direct creation
			SetNewId();
			// Child objects are saved through their parent; MarkAsChild makes this object so.
			MarkAsChild();
			SetStaticDefaultValues();
			// The handler is attached after defaults are set, so setting defaults raises no custom
			// change handling.
			AddPropertyChangedHandler();
			// A new object starts with an empty Name, so the required rule is broken until a name
			// is set.
			ValidationRules.CheckRules();	// oh, well. avoid screaming for update... it would have resulted from select...
		}

		/// <summary>
		/// This assumes dr has not been advanced and it is the first fetched object.
		/// </summary>
		/// <param name="dr"></param>
		protected GenCategory(NullableDataReader dr)
		{
			MarkAsChild();
			SetStaticDefaultValues();
			// Fetch assigns fields directly and the handler is added only afterwards, so loading
			// raises no custom change handling.
			Fetch(dr);
			AddPropertyChangedHandler();
			// Rules are checked after loading so broken rules reflect the stored values.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Deletes the <see cref="Category"/> object with the given id.
		/// </summary>
		public static void DeleteCategory(int id)
		{
			// Rights are checked on the calling side before the data portal is reached; without
			// the edit right a SecurityException is thrown and nothing is deleted.
			if (!Category.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove Category");

			DataPortal.Delete(new Criteria(id));
		}
		#endregion

		#region Insert,Update, Delete & Save
		/// <summary>
		/// Custom additional operation.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{

			DoBeforeSave();
		}

		/// <summary>
		/// Custom additional operation.
		/// </summary>
		internal virtual void GenDoAfterSave()
		{

			DoAfterSave();
		}

		/// <summary>
		/// Custom additional operation during DataPortal.Update.
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		/// <summary>
		/// Custom additional operation during DataPortal.Update.
		/// </summary>
		internal virtual void DoAfterSave()
		{
		}
		#endregion

		#region Clone and data copy operations

		#region CloneFrom Methods
		/// <summary>
		/// Clones the entire object to this.
		/// </summary>
		public virtual void CloneFrom(Category source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Clones the entire object to this.
		/// </summary>
		protected virtual void CloneFrom(Category source, bool doCustomCloneFrom)
		{
			// Fields are assigned directly, bypassing the setters and their change notifications,
			// so MarkDirty below is needed to flag the copy for saving. The id and timestamp are
			// not copied, so this object keeps its own identity and concurrency value.
			_ParentCategoryId = source._ParentCategoryId;
			_Name = source._Name;
			_IsActive = source._IsActive;

			MarkDirty();	// oh, well. should be done for all when ready.

			if (doCustomCloneFrom) DoCustomCloneFrom(source);

			// Rules are checked again because the copied values skipped the setters that would
			// otherwise trigger validation.
			ValidationRules.CheckRules();	// oh, well. avoid screaming for update... it would have resulted from select...
		}

		/// <summary>
		/// Put your custom cloning operation in GenCategory:CloneFrom.cs here.
		/// </summary>
		internal virtual void DoCustomCloneFrom(Category source)
		{
		}

		#endregion

		#endregion

		#region Property Changed Handling

		/// <summary>
		/// Adds the property changed handler in Module.cs/GenCategory.cs here.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler pc = DoGetPropertyChangedEventHandler();
			if (pc != null)
				PropertyChanged += pc;
		}

		/// <summary>
		/// Adds the property changed handler in Module.cs/GenCategory.cs here.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{

			return null;	// you can change this.

		}

		/// <summary>
		/// Set new negative Id.
		/// </summary>
		/// <returns>Returns the Id set to this instance.</returns>
		private int SetNewId()
		{
			// Negative ids never collide with database ids, so unsaved objects can be told apart
			// and still have distinct identities.
			int result;
			// The counter is static and shared by all threads, so the read and the decrement must
			// happen under the same lock.
			using (TimedLock.Lock(_lastLockObject))
			{
				// The post-decrement hands out the current value and moves the shared counter
				// down, so ids run -1, -2, -3 across every new instance of this type in the
				// process.
				result = _lastId--;
				// Once the counter reaches Int32.MinValue, numbering restarts at -1 rather than
				// running past the smallest int.
				if (result == Int32.MinValue)
				{
					result = -1;
					_lastId = -1;
				}
				_CategoryId = result;
				return _CategoryId;
			}
		}

		/// <summary>
		/// Serialization override OnDeserialized.
		/// This is called after deserialization process.
		/// This will add property changed event handler.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			// Event handlers are not carried through serialization, so the custom handler has to
			// be attached again after deserialization.
			AddPropertyChangedHandler();
		}
		#endregion

		#region Common DataPortal Updates

		#region Fields

		/// <summary>
		/// Field corresponds to field Timestamp.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];

		/// <summary>
		/// Logger of Category.
		/// </summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Category));

		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		#endregion

		#region Methods

		/// <summary>
		/// Sets the default object attribute defined value.
		/// </summary>
		/// <returns>To be called from user-defined DataPortal_Create() only.</returns>
		protected virtual void SetStaticDefaultValues()
		{
			// Set defined static value based on attribute (No Cancel Edit).
			_IsActive = true;
		}

		/// <summary>
		/// Mark object as dirty.
		/// </summary>
		internal void MarkAsDirty()
		{
			MarkDirty();
		}

		/// <summary>
		/// Mark the object as not changed.
		/// </summary>
		internal void MarkAsClean()
		{
			// MarkClean raises an unknown-property notification; the flag stops
			// OnUnknownPropertyChanged from forwarding it while the object is being marked clean.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}
		private bool suppressUnknowPropertyChanged;

		/// <summary>
		/// This marks the object as dirty (updated).
		/// Special additional processing when property changed is not specified.
		/// </summary>
		protected override void OnUnknownPropertyChanged()
		{
			// Notifications are forwarded only when not suppressed by MarkAsClean.
			if (!suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();
		}

		/// <summary>
		/// SqlErrorParser that can be overridden in Category
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance; // default is shared Instance.
		}

		/// <summary>
		/// Custom operation to be done on server end before updating in DataPortal_Update.
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}

		/// <summary>
		/// Custom operation to be done on server end after updating in DataPortal_Update.
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}
		#endregion

		#region Common Data Access - Create

		/// <summary>
		/// Standard DataPortal_Create of GenCategory
		/// DataPortal_CreateMethod.GenCreate
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// Custom defaults are set before validation so the broken-rule state reflects them.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Set the default values.
		/// This will be called first in category-based object creation, and executed from server-side.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}
		#endregion

		#region Common Data Access - Fetch
		/// <summary>
		/// Retrieve a new GenCategory from given SafeDataReader instance.
		/// </summary>
		/// <remarks>
		/// The SafeDataReader should have the columns named (case insensitive) as fields below.
		/// Loader should create SafeDataReader instance and call Read prior to passing it to this method.
		/// UNLESS the object is main object, where it is created and this method is called from DataPortal_FetchProperties.
		/// </remarks>
		/// <param name="dr"></param>
		protected virtual void Fetch(NullableDataReader dr)
		{
			this._CategoryId = dr.GetInt32("CategoryId");
			// Exactly 8 bytes are copied into the existing buffer, which is sized to match the
			// 8-byte row timestamp.
			dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
			this._ParentCategoryId = dr.GetNullableInt32("ParentCategoryId");
			this._Name = dr.GetString("Name");
			this._IsActive = dr.GetBoolean("IsActive");
			// A fetched object counts as existing and unchanged, so a later save updates the row
			// instead of inserting it.
			MarkOld();
			ValidationRules.CheckRules();
		}


		#endregion

		#region Common Data Access - Insert

		/// <summary>
		/// Insert the field values in the database.
		/// This overload uses current connection specified in argument cn.
		/// Do not close the connection from user.  It is done automatically by SQL server platform.
		/// </summary>
		internal virtual void Insert(SqlConnection cn)
		{
			try
			{
				InsertBody(cn);
			}
			catch (Exception ex)
			{
				// An exception that has already been translated is passed through unchanged; SQL
				// errors are parsed, and anything else is wrapped in ServerReturnedException.
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Insert the field values in the database.
		/// </summary>
		protected virtual void InsertBody(SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Category_Create";
				cm.Parameters.AddWithValue("@ParentCategoryId", (object)_ParentCategoryId ?? DBNull.Value);
				// Each parameter value is also queued for usage tracking under the procedure and
				// parameter name.
				UsageTracker.Instance.QueueUpField("BASE_Category_Create", "@ParentCategoryId", ParentCategoryId);
				cm.Parameters.AddWithValue("@Name", _Name);
				UsageTracker.Instance.QueueUpField("BASE_Category_Create", "@Name", Name);
				cm.Parameters.AddWithValue("@IsActive", _IsActive);
				UsageTracker.Instance.QueueUpField("BASE_Category_Create", "@IsActive", IsActive);
				SqlParameter pCategoryId = new SqlParameter("@newId", SqlDbType.Int);
				pCategoryId.Direction = ParameterDirection.Output;
				cm.Parameters.Add(pCategoryId);

				// The output timestamp is declared as a timestamp type so its value can be read
				// back as a byte array.
				SqlParameter pTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				pTimestamp.Direction = ParameterDirection.Output;
				cm.Parameters.Add(pTimestamp);
				cm.ExecuteNonQuery();
				// The stored procedure returns the real identity, which replaces the negative
				// temporary id given by SetNewId; from here on GetIdValue returns the database id.
				this._CategoryId = (int)cm.Parameters["@newId"].Value;
				// The fresh row timestamp must be kept, because the next Update sends it back as
				// @Timestamp for the concurrency check.
				this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			}
			MarkOld();
		}
		#endregion

		#region Common Data Access - Update

		/// <summary>
		/// Update the field values in the database.
		/// This overload uses current connection specified in argument cn.
		/// Do not close the connection from user.  It is done automatically by SQL server platform.
		/// </summary>
		internal virtual void Update(SqlConnection cn)
		{
			try
			{
				DataPortal_UpdateBody(cn);
			}
			catch (Exception ex)
			{
				// Exceptions already translated are rethrown unchanged so they are not wrapped a
				// second time; DataPortalException also passes through here, unlike in Insert and
				// Delete.
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Update object to the database.
		/// </summary>
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			// The stored procedure runs only when something changed, but MarkOld and
			// DoAfterSaveServer run either way, so the after-save hooks see every save call.
			if (IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "BASE_Category_Update";
					cm.Parameters.AddWithValue("@CategoryId", _CategoryId);
					UsageTracker.Instance.QueueUpField("BASE_Category_Update", "@CategoryId", CategoryId);
					// The timestamp read at fetch or at the last save is sent so the procedure can
					// detect a row changed by someone else since then.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
					UsageTracker.Instance.QueueUpField("BASE_Category_Update", "@Timestamp", Timestamp);
					cm.Parameters.AddWithValue("@ParentCategoryId", (object)_ParentCategoryId ?? DBNull.Value);
					UsageTracker.Instance.QueueUpField("BASE_Category_Update", "@ParentCategoryId", ParentCategoryId);
					cm.Parameters.AddWithValue("@Name", _Name);
					UsageTracker.Instance.QueueUpField("BASE_Category_Update", "@Name", Name);
					cm.Parameters.AddWithValue("@IsActive", _IsActive);
					UsageTracker.Instance.QueueUpField("BASE_Category_Update", "@IsActive", IsActive);

					var pTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
					pTimestamp.Direction = ParameterDirection.Output;
					cm.Parameters.Add(pTimestamp);
					cm.ExecuteNonQuery();
					// The new timestamp replaces the old one; without it the next update from this
					// object would be rejected as a concurrency conflict.
					this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

				}
			}
			MarkOld();
			DoAfterSaveServer(cn);
		}
		#endregion

		#region Common Data Access - Delete

		/// <summary>
		/// Self deletion.
		/// </summary>
		internal void DeleteSelf(SqlConnection cn)
		{
			// do the delete
			Delete(new Criteria(_CategoryId), cn);
		}

		/// <summary>
		/// Standard Delete entry point for GenCategory
		/// </summary>
		protected virtual void Delete(Criteria criteria, SqlConnection cn)
		{
			try
			{
				DeleteBody(criteria, cn);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Delete the object from database.
		///
		/// UsageTracking MUST NOT Log this since there is no referential integrity.
		/// </summary>
		protected virtual void DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Category_Delete";
				// Only the id is sent and no timestamp, so a delete does not check for concurrent
				// changes.
				cm.Parameters.AddWithValue("@CategoryId", criteria.Id);

				cm.ExecuteNonQuery();
			}
		}
		#endregion

		#endregion

		#region Criteria

		/// <summary>
		/// Criteria identifying a Category by its id.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{
			protected int _id;

			/// <summary>
			/// The category id.
			/// </summary>
			public int Id
			{
				get { return _id; }
			}

			public Criteria(int id)
				: base(typeof(Category))
			{
				_id = id;
			}
		}

		#endregion
	}
	#endregion

}
