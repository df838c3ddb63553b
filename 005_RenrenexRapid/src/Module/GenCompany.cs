using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Csla;
using Csla.Validation;
using Csla.Data;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
/// <summary>
/// Represents a company.
/// </summary>
	[Serializable()]
	public class GenCompany : RenrenexBusinessBase<Company>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		// <summary>
		// Member variable
		// </summary>
		protected int _CompanyId;
		protected byte[] _Timestamp = new byte[8];
		protected string _Name = string.Empty;
		protected string _Phone = string.Empty;
		protected string _Fax = string.Empty;
		protected string _Email = string.Empty;
		protected string _Website = string.Empty;
		protected string _Address1 = string.Empty;
		protected string _Address2 = string.Empty;
		protected string _City = string.Empty;
		protected string _State = string.Empty;
		protected string _Country = string.Empty;
		protected string _PostalCode = string.Empty;
		protected string _TaxNumber = string.Empty;
		protected int? _PictureFileAttachmentId;

		#region AccessorProperty

        [System.ComponentModel.DataObjectField(true, true)]
		public virtual int CompanyId 
		{
			get 
			{
				return _CompanyId; 
			}
		}
        // <summary>Renrenex ouput raw type of Timestamp. Since .Net default type name is Byte[], changing this member might cause data transfer problem between webservice. (Ex: client call '.Timestamp' while the server didn't update webservice assembly)</summary>
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}

		public virtual string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				// A null value is stored as an empty string, so this property never returns null,
				// and setting a value equal to the current one does not mark the object dirty.
				if (value == null) value = string.Empty;
				if (_Name != value)
				{
					_Name = value;
					PropertyHasChanged("Name");
				}
			}
		}

		public virtual string Phone
		{
			get
			{
				return _Phone;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Phone != value)
				{
					_Phone = value;
					PropertyHasChanged("Phone");
				}
			}
		}

		public virtual string Fax
		{
			get
			{
				return _Fax;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Fax != value)
				{
					_Fax = value;
					PropertyHasChanged("Fax");
				}
			}
		}

		public virtual string Email
		{
			get
			{
				return _Email;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Email != value)
				{
					_Email = value;
					PropertyHasChanged("Email");
				}
			}
		}

		public virtual string Website
		{
			get
			{
				return _Website;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Website != value)
				{
					_Website = value;
					PropertyHasChanged("Website");
				}
			}
		}

		public virtual string Address1
		{
			get
			{
				return _Address1;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Address1 != value)
				{
					_Address1 = value;
					PropertyHasChanged("Address1");
				}
			}
		}

		public virtual string Address2
		{
			get
			{
				return _Address2;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Address2 != value)
				{
					_Address2 = value;
					PropertyHasChanged("Address2");
				}
			}
		}

		public virtual string City
		{
			get
			{
				return _City;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_City != value)
				{
					_City = value;
					PropertyHasChanged("City");
				}
			}
		}

		public virtual string State
		{
			get
			{
				return _State;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_State != value)
				{
					_State = value;
					PropertyHasChanged("State");
				}
			}
		}

		public virtual string Country
		{
			get
			{
				return _Country;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Country != value)
				{
					_Country = value;
					PropertyHasChanged("Country");
				}
			}
		}

		public virtual string PostalCode
		{
			get
			{
				return _PostalCode;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_PostalCode != value)
				{
					_PostalCode = value;
					PropertyHasChanged("PostalCode");
				}
			}
		}

		public virtual string TaxNumber
		{
			get
			{
				return _TaxNumber;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_TaxNumber != value)
				{
					_TaxNumber = value;
					PropertyHasChanged("TaxNumber");
				}
			}
		}

		public virtual int? PictureFileAttachmentId
		{
			get
			{
				return _PictureFileAttachmentId;
			}
			set
			{
				if (_PictureFileAttachmentId != value)
				{
					_PictureFileAttachmentId = value;
					PropertyHasChanged("PictureFileAttachmentId");
				}
			}
		}


		#endregion

		#region GetBrokenRule

		/// <summary>
		/// Gets a list of all broken rules, regardless of the user's
		/// access rights.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> list = new List<BrokenRule>();
			foreach (BrokenRule rule in this.BrokenRulesCollection)
			{
				list.Add(rule);
			}
			return list;
		}
		#endregion

		#region Rules and Security
		#region Business Rules

		protected override void AddBusinessRules()
		{
		    // These lengths are checked by the validation rules; a longer value makes the object
		    // invalid rather than being cut short.
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Phone", 50));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Fax", 50));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Email", 100));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Website", 200));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Address1", 200));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Address2", 200));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("City", 100));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("State", 50));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Country", 200));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PostalCode", 50));
		    ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("TaxNumber", 100));
		    // Custom rules are added after the length rules, so a subclass can add to them but not
		    // replace them through this hook.
		    DoAddCustomBusinessRules();
		}

		/// <summary>
		/// Override this method to add your own business rules. It is called
		/// at the end of AddBusinessRules.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}
		public bool NoNeedForSaving()
		{
		    // True for an object, new or existing, that has no changes.
		    return !IsDirty;
		}

		#endregion

		protected override void AddAuthorizationRules()
		{
		}

		//  Define who has the right to create object
		public virtual bool CanAddObject()
		{
			bool result = true;
			return result;
		}

		//  Define who has the right to view or edit some properties.
		public virtual bool CanGetObject()
		{
            return true;
		}

		//  Define who has the right to delete the object
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			return result;
		}

		//  Define who has the right to edit the object
		public virtual bool CanEditObject()
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// You need to override this method to return distinctive text for each type
		/// of BO. FYI, two BO types may have the same ID if they have different class names.
		/// </summary>
		protected override object GetIdValue()
		{
			return _CompanyId;
		}

		#endregion

		#region Factory Methods
		public static void DeleteCompany(int id)
		{
			// The permission check uses the shared SecurityInstance, since no Company instance
			// exists here before the delete.
			if (!Company.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove Company");
			DataPortal.Delete(new Criteria(id));
		}

		#region Save

		/// <summary>
		/// Returns the saved object. Handles recursive save.
		/// </summary>
		public override Company Save()
		{
			// The permission checks run in this order before any hook or save: delete, then add,
			// then edit; an object that is new or deleted must also pass CanEditObject.
			if (IsDeleted && !CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			if (IsNew && !CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add a resource");
			if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");

			// The before-save hook runs on this instance, while the after-save hook runs on the
			// object returned by base.Save(), which may be a different instance.
			GenDoBeforeSave();

			try
			{
				Company result = base.Save();
				result.GenDoAfterSave();
				return result;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				// The object being saved is attached to the exception so a caller can read its
				// broken rules after the save fails.
				ex.Data["BusinessObject"] = this;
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

		internal virtual void DoBeforeSave()
		{
		}		

		internal virtual void DoAfterSave()
		{
		}

		#endregion

		#region Clone

		/// <summary>
		/// Replace all property values of this object with new property values from
		/// other Company object. 
		/// </summary>
		/// <remarks>
		/// The value of IsNew (and therefore the save strategy) will be simply followed.
		/// </remarks>
		public virtual void CloneFrom(Company source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Replace all property values of this object with new property values from
		/// other Company object. 
		/// </summary>
		/// <param name="doCustomCloneFrom">Whether calls DoCustomCloneFrom to perform 
		/// the copying.</param>
		protected virtual void CloneFrom(Company source, bool doCustomCloneFrom)
		{
			// Id and timestamp are left as they are, so the target keeps its own identity and
			// concurrency value, and IsNew is not changed.
			_Name = source._Name;
			_Phone = source._Phone;
			_Fax = source._Fax;
			_Email = source._Email;
			_Website = source._Website;
			_Address1 = source._Address1;
			_Address2 = source._Address2;
			_City = source._City;
			_State = source._State;
			_Country = source._Country;
			_PostalCode = source._PostalCode;
			_TaxNumber = source._TaxNumber;
			_PictureFileAttachmentId = source._PictureFileAttachmentId;


			// The fields are set directly, skipping PropertyHasChanged, so the object is marked
			// dirty here explicitly, and rules are checked at the end after any custom copy.
			MarkDirty();

			if (doCustomCloneFrom)
			{
				DoCustomCloneFrom(source);
			}
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Replace the values of all properties (except the IsNew value
		/// and all child objects) with the values from the given
		/// Company object. This updates the state
		/// of the object to be the same as it would be if you reloaded 
		/// the object from the database.
		/// </summary>
		protected void UpdateAllDataFrom(Company other)
		{
		    // Unlike CloneFrom, this copies the id and timestamp too and does not mark the object
		    // dirty or recheck rules.
		    _CompanyId = other._CompanyId;
			// The timestamp array is cloned so that this object and the other one never share the
			// same buffer.
			_Timestamp = other._Timestamp == null ? null : ( byte[] ) other._Timestamp.Clone();
			_Name = other._Name;
			_Phone = other._Phone;
			_Fax = other._Fax;
			_Email = other._Email;
			_Website = other._Website;
			_Address1 = other._Address1;
			_Address2 = other._Address2;
			_City = other._City;
			_State = other._State;
			_Country = other._Country;
			_PostalCode = other._PostalCode;
			_TaxNumber = other._TaxNumber;
			_PictureFileAttachmentId = other._PictureFileAttachmentId;
		}

		/// <summary>
		/// Replace a vaild set of values from 'source' to this business object. 
		/// </summary>
		/// <remarks>Since default CloneFrom method just copy everything from source
		/// to target, it could produce illegal values. This method copies only valid
		/// value. <para>Override this method if you need to copy more. If copy more then
		/// the Timestamp or write permission attribute you have to implement Timestamp
		/// or such kind of features yourself.
		/// </para>
		/// </remarks>
		/// <param name="source">Source to be copied from</param>
		internal virtual void DoCustomCloneFrom(Company source)
		{
		}

		#endregion

		#region Work with PropertyChanged

		/// <summary>
		/// Adds the handler returned by DoGetPropertyChangedEventHandler, if any,
		/// to the PropertyChanged event.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
			{
				PropertyChanged += handler;
			}
		}

		/// <summary>
		/// Override this method to return a handler for the PropertyChanged event.
		/// </summary>
		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		#endregion

		#region Constructors

		protected GenCompany()
		{
			// Prevent direct creation
			
            SetStaticDefaultValues();

			// The handler is attached on construction and again after deserialization, because
			// event subscriptions are not carried across serialization.
			AddPropertyChangedHandler();

			// Rules are checked once at construction so broken rules are present even before any
			// property is set.
			this.ValidationRules.CheckRules();
		}

		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		protected virtual void SetStaticDefaultValues()
		{
			_TaxNumber = "";
		}

		#endregion

		/// <summary>
		/// Call it directly if you hacked Rapid (say, you directly added property fields
		/// on the server and hence ask renrenex to ignore the property fields) and 
		/// you need to manually set modified event. 
		/// </summary>
		public void MarkAsDirty()
		{
			MarkDirty();
		}


		/// <summary>
		/// Mark the business object clean and never throw the OnUnknownPropertyChanged error.
		/// </summary>
		public void MarkAsClean()
		{
			// The flag is raised only for the length of MarkClean so the unknown-property
			// notification is silenced just during that call.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		private bool suppressUnknowPropertyChanged = false;
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();
		}

		#region Interceptor or hook methods

        /// <summary>
        /// Gets the sql error parser.
        /// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// This is to interfere SQL execution before inserting -- The default
		/// implementation does nothing
		/// </summary>
		/// <param name="cn">the connection</param>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
		}

		/// <summary>
		/// This is to interfere SQL execution after creation, updating or deleting --
		/// You can use this method to execute something AFTER your save to DB (by
		/// default SQL calling). The default implementation does nothing.
		/// </summary>
		/// <param name="cn">the connection</param>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		}
		#endregion

		#region Create
		/// <summary>
		/// This is used to create an instance through DataPortal.Create to return a new initialized business object.<br/>
		/// Normal factory methods would call DataPortal.Create, then modify the initialized object as they want, 
		/// and then call Save() to return a saved reference.  <br/>
		/// Note: Subclass would add its child element rather than return it (commmon Nil Objects).
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// This is to call the interceptor to set all the default values.
			DoSetDefaultValues();

			// Rules are checked again after defaults are set, so a default that breaks a length
			// rule shows up at once.
			this.ValidationRules.CheckRules();
		}

        /// <summary>
        /// This overridable method is called immediately after this object is created as a new BO.
        /// You can write code like this:
        /// <code>
        /// this.Prop1 = value1 ... [etc.] 
        /// </code>
        /// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#endregion

		#region Fetch
        /// <summary>
        /// This method is used to load all the properties contained <b>inside</b> this business object from database.
        /// <note>Subclass would call AddChild rather than return it (commmon Nil Objects).</note>
        /// </summary>
        /// <param name="criteria"></param>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				// This calls the underlying method with actual implementation. Subclass may override the method below.
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException) throw;
				// SQL errors go through the overridable parser so a subclass can map database
				// errors to its own messages; any other exception is wrapped in
				// ServerReturnedException with the original kept as the inner exception.
				if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else throw new ServerReturnedException(ex.Message, ex);
			}
			// Rules are checked only after a load that succeeded; if the load fails, the exception
			// leaves this method first.
			this.ValidationRules.CheckRules();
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
			_CompanyId = dr.GetInt32("CompanyId");
			// The buffer is the fixed 8-byte array from the field initializer, so a rowversion of
			// exactly 8 bytes is copied into it in place; after an insert or update the field
			// instead holds the array returned by the output parameter.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_Name = dr.GetString("Name");
			_Phone = dr.GetString("Phone");
			_Fax = dr.GetString("Fax");
			_Email = dr.GetString("Email");
			_Website = dr.GetString("Website");
			_Address1 = dr.GetString("Address1");
			_Address2 = dr.GetString("Address2");
			_City = dr.GetString("City");
			_State = dr.GetString("State");
			_Country = dr.GetString("Country");
			_PostalCode = dr.GetString("PostalCode");
			_TaxNumber = dr.GetString("TaxNumber");
			_PictureFileAttachmentId = dr.GetNullableInt32("PictureFileAttachmentId");
		}
		// Note: Subclass would implement this method to load child element.	
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Company_Retrieve";

				cm.Parameters.AddWithValue("@CompanyId", criteria.Id);

				using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
				{
					// The result of Read() is not checked, so the stored procedure must return
					// exactly one row for the id; the values are read from the first row only.
					dr.Read();
					// read own field and left my subclass to override ReadOwnData (template method pattern) if any
					ReadOwnData(dr);
				}
			}
		}
		#endregion

		#region Insert
		/// <summary>
		/// Insert current business object instance into database.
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
				if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else throw new ServerReturnedException(ex.Message, ex);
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

		// Note: Subclass would implement this method to call base class and insert child element.	
		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Company_Create";
				cm.Parameters.AddWithValue("@Name", _Name);
				// Each parameter is also queued with the usage tracker under the procedure and
				// parameter name; the tracker receives the same value the command sends.
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@Name", this.Name);
				cm.Parameters.AddWithValue("@Phone", _Phone);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@Phone", this.Phone);
				cm.Parameters.AddWithValue("@Fax", _Fax);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@Fax", this.Fax);
				cm.Parameters.AddWithValue("@Email", _Email);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@Email", this.Email);
				cm.Parameters.AddWithValue("@Website", _Website);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@Website", this.Website);
				cm.Parameters.AddWithValue("@Address1", _Address1);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@Address1", this.Address1);
				cm.Parameters.AddWithValue("@Address2", _Address2);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@Address2", this.Address2);
				cm.Parameters.AddWithValue("@City", _City);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@City", this.City);
				cm.Parameters.AddWithValue("@State", _State);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@State", this.State);
				cm.Parameters.AddWithValue("@Country", _Country);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@Country", this.Country);
				cm.Parameters.AddWithValue("@PostalCode", _PostalCode);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@PostalCode", this.PostalCode);
				cm.Parameters.AddWithValue("@TaxNumber", _TaxNumber);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@TaxNumber", this.TaxNumber);
				// A null id (no picture set) is sent as DBNull.Value.
				cm.Parameters.AddWithValue("@PictureFileAttachmentId", (object)_PictureFileAttachmentId ?? DBNull.Value);
				UsageTracker.Instance.QueueUpField("BASE_Company_Create", "@PictureFileAttachmentId", this.PictureFileAttachmentId);

				SqlParameter outParam_Id = new SqlParameter("@newId", SqlDbType.Int);
				outParam_Id.Direction = ParameterDirection.Output;
				cm.Parameters.Add(outParam_Id);

				SqlParameter outParam_Timestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				outParam_Timestamp.Direction = ParameterDirection.Output;
				cm.Parameters.Add(outParam_Timestamp);

				#region Procedure "BASE_Company_Create" has return value(ID). 
				cm.ExecuteNonQuery();
				// The id and timestamp are only known after the procedure runs; until then a new
				// object has an id of 0.
				_CompanyId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				#endregion
			}

			DoAfterSaveServer(cn);
		}
		#endregion

		#region Update

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				// Unlike fetch, insert and delete, DataPortalException is also passed through
				// unchanged here, so a failure raised by the portal itself is not wrapped a second
				// time in ServerReturnedException.
				if (ex is ServerReturnedException || ex is DataPortalException) throw;
				if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else throw new ServerReturnedException(ex.Message, ex);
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

		// Note: Subclass would implement this method to call base class and Update child element.
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			// A clean object skips the update call but still runs both server hooks, so
			// DoBeforeSaveServer and DoAfterSaveServer fire on every update.
			if (IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "BASE_Company_Update";
					cm.Parameters.AddWithValue("@CompanyId", _CompanyId);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@CompanyId", this.CompanyId);
					// The timestamp read at fetch time is sent back to the procedure for the
					// concurrency check; if the row changed in the meantime, the SqlException
					// raised is mapped by the SQL error parser.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Timestamp", this.Timestamp);
					cm.Parameters.AddWithValue("@Name", _Name);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Name", this.Name);
					cm.Parameters.AddWithValue("@Phone", _Phone);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Phone", this.Phone);
					cm.Parameters.AddWithValue("@Fax", _Fax);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Fax", this.Fax);
					cm.Parameters.AddWithValue("@Email", _Email);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Email", this.Email);
					cm.Parameters.AddWithValue("@Website", _Website);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Website", this.Website);
					cm.Parameters.AddWithValue("@Address1", _Address1);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Address1", this.Address1);
					cm.Parameters.AddWithValue("@Address2", _Address2);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Address2", this.Address2);
					cm.Parameters.AddWithValue("@City", _City);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@City", this.City);
					cm.Parameters.AddWithValue("@State", _State);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@State", this.State);
					cm.Parameters.AddWithValue("@Country", _Country);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@Country", this.Country);
					cm.Parameters.AddWithValue("@PostalCode", _PostalCode);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@PostalCode", this.PostalCode);
					cm.Parameters.AddWithValue("@TaxNumber", _TaxNumber);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@TaxNumber", this.TaxNumber);
					cm.Parameters.AddWithValue("@PictureFileAttachmentId", (object)_PictureFileAttachmentId ?? DBNull.Value);
					UsageTracker.Instance.QueueUpField("BASE_Company_Update", "@PictureFileAttachmentId", this.PictureFileAttachmentId);

					SqlParameter outParam_Timestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
					outParam_Timestamp.Direction = ParameterDirection.Output;
					cm.Parameters.Add(outParam_Timestamp);

					#region Procedure "BASE_Company_Update" has return value(ID). 
					cm.ExecuteNonQuery();
					// The new timestamp replaces the old one, so a second save of the same object
					// passes the concurrency check.
					_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
					#endregion
				}
			}
			DoAfterSaveServer(cn);
		}
		#endregion

		#region Self Delete

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// A self-delete goes through the same path as a delete by id, using this object's
			// current id.
			DataPortal_Delete(new Criteria(_CompanyId));
		}

		#endregion

		#region Delete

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
				if (ex is SqlException) throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else throw new ServerReturnedException(ex.Message, ex);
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
				cm.CommandText = "BASE_Company_Delete";

				cm.Parameters.AddWithValue("@CompanyId", criteria.Id);

				cm.ExecuteNonQuery();
			}
		}
		#endregion
		#endregion

        #region Critieria
        /// <summary>
        /// The logger is static, so it is not part of the object's serialized state.
        /// </summary>
        [NonSerialized()]
		protected static readonly ILog log = LogManager.GetLogger(typeof(Company));
        [Serializable()]
        protected class Criteria: Csla.CriteriaBase
        {
            protected int _id;
            
            public int Id
            {
                get
                {
                    return _id;
                }
            }
			
			public Criteria(int id): base(typeof(Company))
            {
				_id = id;
            }
        }
        #endregion
	}
}
