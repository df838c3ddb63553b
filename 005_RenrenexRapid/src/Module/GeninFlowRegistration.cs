using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Security;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	///<summary>
	///This is the generated base class for <see cref="inFlowRegistration"></see>. 
	///Do not change this class, as long as the class diagram (.cd-file) is based on the database schema.
	///If you want to change the contents of this business class, change the <see cref="inFlowRegistration"></see> class. This class is subclassed from the business class you are editing.
	///</summary>
	///<remarks>
	///</remarks>
	[Serializable]
	public class GeninFlowRegistration : RenrenexBusinessBase<inFlowRegistration>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		#region Business Properties

		///<summary>
		/// Backing field of the Id property.
		///</summary>
		protected	int _inFlowRegistrationId;
		
		///<summary>
		/// Backing field of the ContactName property.
		///</summary>
		protected	string _ContactName	= string.Empty;
		
		///<summary>
		/// Backing field of the Email property.
		///</summary>
		protected	string _Email	= string.Empty;
		
		///<summary>
		/// Backing field of the SendUpdates property.
		///</summary>
		protected	bool _SendUpdates;
		
		///<summary>
		/// A timestamp used for optimistic concurrency.
		///</summary>
		protected	byte[] _Timestamp	= new byte[8];
		
		
		///<summary>
		///A version of inFlowRegistrationId to be used for serialization
		///</summary>
		[DataObjectField(true, true)]
		public virtual int inFlowRegistrationId
		{
			get { return _inFlowRegistrationId; }
		}
		
		
		///<summary>
		/// Gets the timestamp property value
		///</summary>
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}
		
		
		///<summary>
		/// Gets or sets the Contact Name value
		///</summary>
		public virtual string ContactName
		{
			get
			{
				return _ContactName;
			}
			set
			{
				// Null is stored as an empty string, so the backing field never holds null.
				// Assigning null to an already empty value raises no change.
				if (value == null)
					value	= string.Empty;
				// The change notification is raised only on a real change, so assigning the same
				// value does not set IsDirty.
				if (_ContactName != value)
				{
					_ContactName	= value;
					PropertyHasChanged("ContactName");
				}
				
			}
		}
		

		///<summary>
		/// Gets or sets the Email value
		///</summary>
		public virtual string Email
		{
			get
			{
				return _Email;
			}
			set
			{
				if (value == null)
					value	= string.Empty;
				if (_Email != value)
				{
					_Email	= value;
					PropertyHasChanged("Email");
				}
				
			}
		}
		

		///<summary>
		/// Gets or sets the Send Updates value
		///</summary>
		public virtual bool SendUpdates
		{
			get
			{
				return _SendUpdates;
			}
			set
			{
				if (_SendUpdates != value)
				{
					_SendUpdates	= value;
					PropertyHasChanged("SendUpdates");
				}
				
			}
		}
		


		///<summary>
		/// This method is used for getting the generated broken rules from the class
		///</summary>
		///<returns></returns>
		public virtual List<BrokenRule>	GetFullBrokenRules()
		{
			// The broken rules are copied into a new list, so the caller's list does not change as
			// the rules are rechecked.
			List<BrokenRule> fullBrokenRuleNames	= new List<BrokenRule>();

			foreach (BrokenRule item in BrokenRulesCollection)
			{
				fullBrokenRuleNames.Add(item);
			}

			return fullBrokenRuleNames;
		}


		///<summary>
		/// This method adds generated rules to the object.
		///</summary>
		protected override void AddBusinessRules()
		{

			// A ContactName longer than 200 characters is never truncated. It becomes a broken
			// rule, and Save then throws a ValidationException.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ContactName", 200));

			// The 100-character limit on Email is enforced the same way, as a broken rule rather
			// than by cutting the value.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Email", 100));

			// Custom rules are added after the generated length rules, so overrides extend the
			// generated rules rather than replace them.
			DoAddCustomBusinessRules();
		}

		/// <summary>
		/// Override this method to add your own rules
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}

		#endregion

		#region Factory Methods

		///<summary>
		/// Determines whether a new object can be saved or need not.
		///</summary>
		///<returns>
		/// True	if object needs to be saved (ie. it has no Id and IsNew and IsDirty is not true.
		/// False	if the object has an Id and IsNew is false.
		/// Dependent on IsDirty if the object is IsNew, but has an Id.
		///</returns>
		///<remarks>
		/// This method should be used, when a Save-method or equals is called from ouutside the business object.
		/// The reasons for this is that we set the Id of the object manually when a new object is saved, since this means better performance.
		/// This will result in new objects having an Id, but still being marked as IsNew, which means they should be saved anyway.
		/// </remarks>
		public bool NoNeedForSaving()
		{
			///If the object is not dirty, it doesn't need saving.
			return !IsDirty;
		}

		#endregion

		#region Authorization Rules

		///<summary>
		/// This is the generated method where you can specify who should have permission to read and write the properties of this object.
		///</summary>
		protected override void AddAuthorizationRules()
		{
		}

		///<summary>
		/// Determines whether this Business type can be added
		///</summary>
		///<returns>True if the user has access rights</returns>
		public virtual bool CanAddObject()
		{
			return true;
		}
		
		///<summary>
		/// Determines whether this Business type can be retrieved
		///</summary>
		///<returns>True if the user has access rights</returns>
		public virtual bool CanGetObject()
		{
			return true;
		}
		
		
		///<summary>
		/// Determines whether this Business type can be deleted
		///</summary>
		///<returns>True if the user has access rights</returns>
		public virtual bool CanDeleteObject()
		{
			bool result	= true;

			return result;
		}
		
		
		///<summary>
		/// Determines whether this Business type can be edited
		///</summary>
		///<returns>True if the user has access rights</returns>
		public virtual bool CanEditObject()
		{
			bool result	= true;

			return result;
		}


		#endregion

		#region Editable Root implementation

		///<summary>
		///Deletes the object with the given id.
		///This method only handles codegeneratable objects.
		///</summary>
		///<param name="id"></param>
		public static void DeleteinFlowRegistration(int id)
		{
			///Check if user has rights to delete a inFlowRegistration
			if (!inFlowRegistration.SecurityInstance.CanDeleteObject())
			{
				// The rights check uses the shared SecurityInstance, since the static method has
				// no instance of its own.
				throw new SecurityException("User not authorized to remove inFlowRegistration");
			}

			// DataPortal routes this Criteria to DataPortal_Delete.
			DataPortal.Delete(new Criteria(id));

		}

		///<summary>
		/// Delete the object from database.
		///</summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Deleting self uses the current Id and the same Delete path as the static method.
			DataPortal_Delete(new Criteria(_inFlowRegistrationId));
		}

		///<summary>
		/// This method is used for doing custom operations before the object is saved
		///</summary>
		internal virtual void GenDoBeforeSave()
		{
			DoBeforeSave();
		}

		///<summary>
		/// This method is used for doing operations once the object is saved
		///</summary>
		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}

		///<summary>
		/// Override this method to do custom code before the object is actually saved.
		///</summary>
		internal virtual void DoBeforeSave()
		{
		}

		///<summary>
		/// Override this method to do custom code after the object is actually saved.
		///</summary>
		internal virtual void DoAfterSave()
		{
		}
		#endregion

		///<summary>
		/// This methods sets all properties equal to source object (except Id). Used by constructore
		///</summary>
		///<param name="source"></param>
		public virtual void CloneFrom(inFlowRegistration source)
		{
			CloneFrom(source, true);
		}

		///<summary>
		/// This methods sets all properties equal to source object (except Id)
		///</summary>
		///<param name="source"></param>
		protected virtual void CloneFrom(inFlowRegistration source, bool doCustomCloneFrom)
		{

			// Fields are written directly, bypassing the setters, so no per-property change events
			// fire.
			_ContactName = source._ContactName;
			_Email = source._Email;
			_SendUpdates = source._SendUpdates;
			
			// The copy is marked dirty even if every value equals the old one, so it is always
			// saved.
			MarkDirty();

			if (doCustomCloneFrom)
				DoCustomCloneFrom(source);

			// Rules are rechecked because the direct field writes skipped the validation that the
			// setters trigger.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Copies all properties
		/// </summary>
		/// <param name="other"></param>
		protected void UpdateAllDataFrom(inFlowRegistration other) {
			// Unlike CloneFrom, this also copies the Id and Timestamp. The timestamp array is
			// cloned so the two objects never share one array.
			_inFlowRegistrationId = other._inFlowRegistrationId;
			_Timestamp		= (Byte[])(other._Timestamp == null ? null : other._Timestamp.Clone());
			_ContactName = other._ContactName;
			_Email = other._Email;
			_SendUpdates = other._SendUpdates;
		}


				
		
		///<summary>
		/// Override this method to do custom code in the CloneFrom-method. Called from CloneFrom.
		///</summary>
		///<param name="source"></param>
		internal virtual void DoCustomCloneFrom(inFlowRegistration source)
		{
		}


		///<summary>
		/// Attaches the handler from DoGetPropertyChangedEventHandler to the PropertyChanged event, if any.
		///</summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler	= DoGetPropertyChangedEventHandler();
			if (handler != null)
				PropertyChanged	+= handler;
		}

		///<summary>
		/// Override this method to supply a handler for the PropertyChanged event.
		///</summary>
		///<returns></returns>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		
		#region Class members

		///<summary>
		/// Checks access rights and saves the object to the database.
		///</summary>
		///<returns>A new object, which is an exact copy of this object.</returns>
		public override inFlowRegistration Save()
		{
			// The checks run in the order delete, add, edit. The edit check applies to every save,
			// including new and deleted objects.
			if (IsDeleted && !CanDeleteObject())
			{
				throw new SecurityException("User not authorized to remove a resource");
			}
			if (IsNew && !CanAddObject())
			{
				throw new SecurityException("User not authorized to add a resource");
			}
			if (!CanEditObject())
			{
				throw new SecurityException("User not authorized to update a resource");
			}
			// The before-hook runs on this instance. The after-hook runs on the copy returned by
			// base.Save, which is the object the caller continues with.
			GenDoBeforeSave();

			try
			{
				// base.Save returns a new object. Callers must use the return value, because this
				// instance does not receive the new Id or Timestamp.
				inFlowRegistration to	= base.Save();
				to.GenDoAfterSave();
				return to;
			}
			catch (ValidationException exception)
			{
				// The failing object is attached so a catcher can read its broken rules.
				exception.Data["BusinessObject"]	= this;

				throw;
			}
		}


		///<summary>
		///Protected constructor.
		///</summary>
		protected GeninFlowRegistration()
		{
			/// Prevent direct creation
			/// This is generated to get event based (and ultimately LINQ) support
			SetStaticDefaultValues();

			// The handler is attached in the constructor. It is also reattached in OnDeserialized,
			// because deserialization does not run this constructor.
			AddPropertyChangedHandler();

			/// AddBusinessRules and SetUpBrokenRules() handles basic validation.

			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Reattaches the property changed handler after deserialization.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Deserialization bypasses the constructor, so without this line a deserialized object
			// has no custom handler.
			AddPropertyChangedHandler();
		}

		///<summary>
		///This methods set default values for properties with static default value in database
		///Note that this method is sent to client side also
		///</summary>
		protected virtual void SetStaticDefaultValues()
		{

			// SendUpdates starts as true. This runs before the constructor's CheckRules, so
			// validation sees the default.
			_SendUpdates = true;

		}


		/// <summary>
		/// Do not use this method. Use Csla.MarkDirty instead.
		/// </summary>
		public void MarkAsDirty()
		{
			MarkDirty();
		}

		/// <summary>
		/// Do not use this method. Use Csla.MarkClean instead.
		/// </summary>
		public void MarkAsClean()
		{
			// MarkClean raises an unknown-property notification. The flag suppresses it for this
			// call only and is reset right after.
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


		#endregion

		#region client/server members
		/// <summary>
		/// Log4Net logging
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(inFlowRegistration));
		
		/// <summary>
		/// Override this method to avoid problems with duplicate keys 
		/// </summary>
		/// <returns></returns>
		protected override Object GetIdValue()
		{
			// CSLA uses this value for identity. Every unsaved object has Id 0 until insert sets
			// the Id from @newId.
			return _inFlowRegistrationId;
		}

		/// <summary>
		/// Get a criteria object which represents data to retieve.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{
			protected int _id;

			public int Id
			{
				get { return this._id; }
			}

			/// <summary>
			/// The type passed to the base constructor tells DataPortal which business class to
			/// create for this criteria.
			/// </summary>
			public Criteria(int id)
				: base(typeof(inFlowRegistration))
			{
				this._id	= id;
			}
		}
		
		///<summary>
		/// Gets a <see cref="SqlErrorParser"/>
		///</summary>
		///<params name=""></params>
		///<returns></returns>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
		
		/// <summary>
		/// Override this method to do custom code with the connection object before saving in DataPortal_UpdateBody(SqlConnection cn) or DataPortal_InsertBody(SqlConnection cn).
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}
		
		/// <summary>
		/// Override this method to do custom code with the connection object after saving in DataPortal_UpdateBody(SqlConnection cn) or DataPortal_InsertBody(SqlConnection cn).
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}
		
		/// <summary>
		/// This method is the one that can handle the new() constructor from CSLA (which you can't handle in DataPortal_Create()), due to newer version than 1.5.x of CSLA.
		/// </summary>
		[RunLocal]
        protected override void DataPortal_Create()
        {
			// This runs after the constructor's static defaults, so DoSetDefaultValues can
			// override them. RunLocal keeps creation on the client.
			DoSetDefaultValues();
	  		ValidationRules.CheckRules();
        }
        
        /// <summary>
        /// Override this method to add default values and other things to run when new object is created.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }
        
        


		/// <summary>
		/// Called by the static method to retrieve an instance.
		/// </summary>
		/// <param name="criteria">The criteria.</param>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				// Exceptions that are already wrapped pass through unchanged. SqlExceptions go
				// through the parser. Anything else is wrapped with its message, so callers see
				// only these exception types.
				if (ex is ServerReturnedException)
					throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				

				throw new ServerReturnedException(ex.Message, ex);
			}
			// Rules are checked after loading, because ReadOwnData writes fields directly and
			// skips the setters.
			ValidationRules.CheckRules();
		}
		
		
		///<summary>
		///This is the method that is supposed to access the database.
		///Most users will override this method instead of DataPortal_Fetch, since it will not handle exceptions.
		///</summary>
		///<params name="criteria">The criteria.</params>
		///<returns></returns>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			var manager = ConnectionManager.GetManager();

			// Disposing the manager releases this use of the shared connection. Nested calls
			// within one transaction scope obtain the same connection.
			using (manager)
			{
				SqlConnection cn = manager.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}
		
		///<summary>
		/// This method is usually overridden when inheriting from a framework class.
		///</summary>
		///<params name="dr"></params>
		protected virtual void ReadOwnData(NullableDataReader dr)
		{
			_inFlowRegistrationId = dr.GetInt32("inFlowRegistrationId");
			// This fills the existing 8-byte array in place. A SQL Server rowversion is 8 bytes.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_ContactName = dr.GetString("ContactName");
			_Email = dr.GetString("Email");
			_SendUpdates = dr.GetBoolean("SendUpdates");
		}
		
		///<summary>
		///This method is the one you should override, since this is where you have a sqlconnection object.
		///</summary>
		///<params name="criteria">The criteria.</params>
		///<params name="cn"></params>
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "SYS_inFlowRegistration_Retrieve";
				cm.Parameters.AddWithValue("@inFlowRegistrationId", criteria.Id);

				using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
				{
					// Only the first row is read.
					dr.Read();

					ReadOwnData(dr);

				}
			}
		}


		///<summary>
		/// Called by the static method to create, populate and save an instance.
		///</summary>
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
					throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				

				throw new ServerReturnedException(ex.Message, ex);
			}
        }

		///<summary>
		///This is the method that performs the actual database interaction. This should not be overridden, but can be used to call InsertBody with a transaction
		///</summary>
		protected virtual void DataPortal_InsertBody()
		{
			var manager = ConnectionManager.GetManager();

			using (manager)
			{
				SqlConnection cn = manager.Connection;
				DataPortal_InsertBody(cn);
			}
		}

		///<summary>
		///This is the method that should be overridden when manipulating the database. Just remember to call the base.
		///</summary>
		///<params name="cn"></params>
		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{


			DoBeforeSaveServer(cn);

			using (SqlCommand cm = cn.CreateCommand())
			{

				cm.CommandType	= System.Data.CommandType.StoredProcedure;
				cm.CommandText	= "SYS_inFlowRegistration_Create";

				
				
				cm.Parameters.AddWithValue("@ContactName", _ContactName);
				// The tracker receives the property value, which equals the backing field just
				// sent as a parameter.
				UsageTracker.Instance.QueueUpField("SYS_inFlowRegistration_Create", "@ContactName", ContactName);
				cm.Parameters.AddWithValue("@Email", _Email);
				UsageTracker.Instance.QueueUpField("SYS_inFlowRegistration_Create", "@Email", Email);
				cm.Parameters.AddWithValue("@SendUpdates", _SendUpdates);
				UsageTracker.Instance.QueueUpField("SYS_inFlowRegistration_Create", "@SendUpdates", SendUpdates);

				
				SqlParameter parameter;

				// The database assigns the key. It comes back through this output parameter,
				// together with the new row version.
				parameter	= new SqlParameter("@newId", System.Data.SqlDbType.Int);
				parameter.Direction	= System.Data.ParameterDirection.Output;
				cm.Parameters.Add(parameter);

				parameter = new System.Data.SqlClient.SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				parameter.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(parameter);

				cm.ExecuteNonQuery();
				
				// From this point the object has a nonzero Id, while IsNew is left for CSLA to
				// reset after insert.
				_inFlowRegistrationId = (int)cm.Parameters["@newId"].Value;
				// The returned array replaces the default 8-byte array rather than being copied
				// into it.
				_Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
				
				
			}

			DoAfterSaveServer(cn);
        }

		///<summary>
		///This is the method that is supposed to manipulate the database.
		///</summary>
		[Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				// Update also lets DataPortalException pass through unwrapped, unlike Fetch,
				// Insert and Delete.
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				

				throw new ServerReturnedException(ex.Message, ex);
			}
        }

		///<summary>
		///This is the method that performs the actual database interaction. This should not be overridden, but can be used to call UpdateBody with a transaction
		///</summary>
		protected virtual void DataPortal_UpdateBody()
		{
			var manager = ConnectionManager.GetManager();

			using (manager)
			{
				SqlConnection cn = manager.Connection;
				DataPortal_UpdateBody(cn);
			}
		}

		///<summary>
		///This is the method that should be overridden when manipulating the database. Just remember to call the base.
		///</summary>
		///<params name="cn"></params>
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);

		
			// When the object is clean, no command is sent, but both server hooks still run.
			if (IsDirty)
			{

			using (SqlCommand cm = cn.CreateCommand())
			{
		        cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "SYS_inFlowRegistration_Update";
		
		
				cm.Parameters.AddWithValue("@inFlowRegistrationId", _inFlowRegistrationId);
				UsageTracker.Instance.QueueUpField("SYS_inFlowRegistration_Update", "@inFlowRegistrationId", inFlowRegistrationId);
				// The stored row version is sent with the update, for the optimistic concurrency
				// check described on the field.
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("SYS_inFlowRegistration_Update", "@Timestamp", Timestamp);
				cm.Parameters.AddWithValue("@ContactName", _ContactName);
				UsageTracker.Instance.QueueUpField("SYS_inFlowRegistration_Update", "@ContactName", ContactName);
				cm.Parameters.AddWithValue("@Email", _Email);
				UsageTracker.Instance.QueueUpField("SYS_inFlowRegistration_Update", "@Email", Email);
				cm.Parameters.AddWithValue("@SendUpdates", _SendUpdates);
				UsageTracker.Instance.QueueUpField("SYS_inFlowRegistration_Update", "@SendUpdates", SendUpdates);

		
				var parameter = new System.Data.SqlClient.SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				parameter.Direction	= System.Data.ParameterDirection.Output;
				cm.Parameters.Add(parameter);
				
				cm.ExecuteNonQuery();
				
				
				// The new version is stored so that the next update sends the current value.
				_Timestamp	= (Byte[]) cm.Parameters["@newTimestamp"].Value;
				
			}
			}

			DoAfterSaveServer(cn);
        }

		///<summary>
		/// Called by the static DeleteinFlowRegistration-method.
		///</summary>
		///<params name="criteria"></params>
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
					throw;
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				

				throw new ServerReturnedException(ex.Message, ex);
			}
        }

		///<summary>
		///This is the method that supposed to delete from the database.
		///</summary>
		///<params name="criteria">The criteria.</params>
		///<returns></returns>
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			var manager = ConnectionManager.GetManager();

			using (manager)
			{
				SqlConnection cn = manager.Connection;
				DataPortal_DeleteBody(criteria, cn);
			}
		}
		
		///<summary>
		///This is the method you should override, since this is where you have a sqlconnection object.
		///</summary>
		///<params name="criteria">The criteria.</params>
		///<params name="cn"></params>
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
                cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "SYS_inFlowRegistration_Delete";
				
				
				cm.Parameters.AddWithValue("@inFlowRegistrationId", criteria.Id);
				
				cm.ExecuteNonQuery();

			}
		}

		#endregion
	}
}
