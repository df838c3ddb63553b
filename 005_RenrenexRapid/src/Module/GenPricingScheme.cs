using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Threading;
using System.Transactions;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using log4net;
using System.Security;
using System.Reflection;
using System.Data.Common;
using System.Data;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenPricingScheme (Inherits base)<br/>
	/// BASE_PRICINGSCHEME Table:<br/>
	/// *PricingSchemeId : int
	/// Timestamp : byte[]
	/// *LastModUserId : int
	/// *LastModDttm : SmartDate
	/// *Name : string
	/// *IsActive : bool
	/// *CurrencyId : int
	/// 
	/// Primary key(s):<br/>
	///  PricingSchemeId
	/// Unique Indexes:<br/>
	///  Name
	/// Foreign keys:<br/>
	///  Currency_BASE_PRICINGSCHEME_FK1
	/// </summary>
	[Serializable()]
	public class GenPricingScheme : RenrenexBusinessBase<PricingScheme>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		#region Static Fields & Constructors

		#region Singleton Implementation
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(PricingScheme));
		#endregion

		#region Static locks and IDs
		/// <summary>
		/// Counter for temporary ids given to new, unsaved objects. It is shared by every instance
		/// in the process and is only touched under _lastLockObject.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		#endregion

		#endregion

		#region Fields & Constructors

		#region Fields
		#region Database Fields
		protected int _PricingSchemeId;
		/// <summary>
		/// Eight bytes, the size of the row timestamp. Fetch copies into this buffer in place,
		/// while Insert and Update replace it with the array the procedure returns.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		/// <summary>
		/// Max Length=100
		///            Null = not allowed
		/// </summary>
		protected string _Name = string.Empty;
		protected bool _IsActive;
		protected int _CurrencyId;
		#endregion
		#region Saving Prevention Fields
		private bool suppressUnknowPropertyChanged = false;
		#endregion
		#endregion

		#region Constructors
		protected GenPricingScheme()
		{
			// A new object takes the next negative temporary id. Insert replaces it with the id
			// from the database.
			SetNewId();
			// Marked as a child, so it is saved through GenPricingSchemeEditableList, which calls
			// Insert or Update with an open connection.
			MarkAsChild();

			SetStaticDefaultValues();

			// The handler is attached after the defaults are written, and the defaults go straight
			// to fields, so creation raises no property change through it.
			AddPropertyChangedHandler();

			// Rules run last, so a new object starts with an empty Name reported as broken.
			ValidationRules.CheckRules();
		}

		protected GenPricingScheme(NullableDataReader dr)
		{
			// No SetNewId here: the id comes from the reader in Fetch.
			MarkAsChild();

			// Defaults go first so that every value Fetch reads overwrites them.
			SetStaticDefaultValues();

			Fetch(dr);

			AddPropertyChangedHandler();

			ValidationRules.CheckRules();
		}
		#endregion
		#endregion

		#region Properties & Methods

		#region Properties

		#region Id Property
		/// <summary>
		/// Gets the PricingScheme ID.
		/// </summary>
		/// <value>PricingScheme ID.</value>
		[DataObjectField(true, true)]
		public virtual int PricingSchemeId
		{
			get { return _PricingSchemeId; }
		}
		#endregion
		
		#region Timestamp
		/// <summary>
		/// Gets the Timestamp.
		/// </summary>
		/// <value>The Timestamp.</value>
		public virtual byte[] Timestamp
		{
			get 
            {
                return _Timestamp; 
            }
		}
		#endregion
		
		#region Audit User ID
		/// <summary>
		/// Get and set the Last Modified User ID.
		/// </summary>
		/// <value>User ID value.</value>
		public virtual int LastModUserId
		{
			get	{ return _LastModUserId; }
			set 
			{
				if(_LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}
		#endregion
		#region Audit Date/Time
		/// <summary>
		/// Get and set the Last Modified Date/Time.
		/// </summary>
		/// <value>SmartDate value.</value>
		public virtual SmartDate LastModDttm
		{
			get	{ return _LastModDttm; }
			set
			{
				if(_LastModDttm != value)
				{
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}
		#endregion
		#region Name
		/// <summary>
		/// Gets and sets the PricingScheme Name.
		/// Max Length=100
		///            Null = not allowed
		/// </summary>
		/// <value>The Name.</value>
		public virtual string Name
		{
			get
			{ 
				return _Name; 
			}
			set
			{
				// Null is stored as an empty string, so the StringRequired rule sees the missing
				// name rather than a null.
				if ( value == null )
					value = string.Empty;
				if (_Name != value)
				{
					_Name = value;
					PropertyHasChanged("Name");
				}
			}
		}

		#endregion
		
		#region IsActive
		/// <summary>
		/// Gets and sets the PricingScheme IsActive.
		/// Null = not allowed
		/// </summary>
		/// <value>The IsActive.</value>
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
		
		#region CurrencyId
		/// <summary>
		/// Gets and sets the PricingScheme CurrencyId.
		/// Null = not allowed
		/// </summary>
		/// <value>The CurrencyId.</value>
		public virtual int CurrencyId
		{
			get
			{ 
				return _CurrencyId; 
			}
			set
			{
				if (_CurrencyId != value)
				{
					_CurrencyId = value;
					PropertyHasChanged("CurrencyId");
				}
			}
		}

		#endregion
		
		#endregion
		#region INotifyBusyProperty Members
		/// <summary>
		/// This method exists to return a complete listing of broken rules, since BrokenRules.Count doesn't work for child rules.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> rules = new List<BrokenRule>();
			foreach(BrokenRule rule in this.BrokenRulesCollection)
				rules.Add(rule);

			return rules;
		}

		#endregion
		#region"Check Rules"
		/// <summary>
		/// Adds the business rules.
		/// PURPOSE: Do not remove! If overriden in partial classes, do not remove the call to DoAddCustomBusinessRules()
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Name must be non-empty and at most 100 characters, matching the column. Override
			// DoAddCustomBusinessRules to add rules rather than replacing this list.
			ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.StringMaxLength, new Renrenex.Rapid.Base.CommonValidationRules.StringMaxLengthRuleArgs("Name", 100));
ValidationRules.AddRule(CommonRules.StringRequired, "Name");
			
			DoAddCustomBusinessRules();
		}
		
		protected virtual void DoAddCustomBusinessRules() { }

		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		
		#endregion
		#region"Authentication"

		/// <summary>
		/// Adds the authorization rules.
		/// </summary>
		protected override void AddAuthorizationRules() { }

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

        protected override object GetIdValue()
        {
            return _PricingSchemeId;
        }
        #region Factory Methods
		
		/// <summary>
		/// Factory method. Deletes a PricingScheme object, based on given parameters.
		/// </summary>
        /// <param name="id">The Id of the PricingScheme to delete.</param>
		public static void DeletePricingScheme(int id)
		{
			// The permission check runs before any data portal call, so an unauthorized caller
			// never reaches the database.
			if (!PricingScheme.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove PricingScheme");
			DataPortal.Delete(new Criteria(id));
		}
		#endregion
		#endregion
		#region Server-side code
        internal virtual void GenDoBeforeSave()
        {
            // Written to the field rather than the property, so stamping the current user neither
            // raises PropertyHasChanged nor reruns rules. DoBeforeSave runs after it and can still
            // change values that will be saved.
            _LastModUserId = CurrentSession.LoggedInUserId;

            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }
		/// <summary>
		/// Allows developers to do additional logic before saving the object to the database. Executed as a last step before saving to database, so any change done here will be saved along with the rest of this object.
		/// PURPOSE: Do not removed the default parameterless method. This should be kept here
		/// </summary>
		/// 
		internal virtual void DoBeforeSave()
		{}
		/// <summary>
		/// Allows developers to do additional logic after saving the object to the database. Used for example for saving child objects. For root objects this method is not called when there's nothing to save in this method.
		/// PURPOSE: Do not removed the default parameterless method. This should be kept here
		/// </summary>
		internal virtual void DoAfterSave()
		{}

		public virtual void CloneFrom(PricingScheme source)
		{
			CloneFrom(source, true);
		}
		
		/// <summary>
		/// Only Name, IsActive and CurrencyId are copied. The id, timestamp and audit fields stay
		/// with this object, so the copy remains a separate row. The fields are written directly,
		/// so MarkDirty is needed for the copy to be saved.
		/// </summary>
		protected virtual void CloneFrom(PricingScheme source, bool doCustomCloneFrom)
		{
				this._Name = source._Name;
			this._IsActive = source._IsActive;
			this._CurrencyId = source._CurrencyId;
			MarkDirty();
			
			if (doCustomCloneFrom)
				DoCustomCloneFrom(source);

			// Rules are rechecked after the custom copy, so values set in DoCustomCloneFrom are
			// validated too.
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// This function is empty by default, and can be overriden. Do not remove!
		/// </summary>
		/// <param name="source"></param>
		internal virtual void DoCustomCloneFrom(PricingScheme source)
		{ }

		
		/// <summary>
        /// This method exists to control whether or not property changed events exists for this object.
        /// This is mostly of use to inheritors, since by default, there is no property changed event handler for this class.
        /// NOTE: If none is desired, return null
        /// </summary>
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        protected virtual void AddPropertyChangedHandler()
        {
            var handler = DoGetPropertyChangedEventHandler();
            if (handler != null) 
                PropertyChanged += handler;
        }
		
		/// <summary>
		/// Generates an ID for the object.
		/// NOTE: The fields used for the last ID are static.
		/// </summary>
		private int SetNewId()
		{
			int newLastId;
			int returnedId;

			using (TimedLock.Lock(_lastLockObject))
			{
				// Post-decrement: the first call yields -1 and leaves _lastId at -2, the next
				// yields -2, and so on.
				newLastId = _lastId--;

				// Once the counter reaches int.MinValue, the sequence starts again at -1.
				if (newLastId == int.MinValue)
				{
					newLastId = -1;
					_lastId = -1;
				}

				_PricingSchemeId = newLastId;
				returnedId = _PricingSchemeId;
			}
			return returnedId;
		}
		
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Deserialization runs no constructor, so the handler from
			// DoGetPropertyChangedEventHandler is attached again here.
			AddPropertyChangedHandler();
		}
		#region CachedChange
		
		protected virtual void SetStaticDefaultValues()
		{
			this._IsActive = true;
		}
		
		internal void MarkAsDirty()
		{
			MarkDirty();
		}

		internal void MarkAsClean()
		{
			// While the flag is set, OnUnknownPropertyChanged swallows the notification that
			// MarkClean raises. The flag is cleared right after.
			this.suppressUnknowPropertyChanged = true;
			MarkClean();
			this.suppressUnknowPropertyChanged = false;
		}

		protected override void OnUnknownPropertyChanged()
		{
			if (!this.suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();
		}
		#endregion
		#endregion
		#region Data Access

		#region Data Access - Root
		/// <summary>
		/// Returns the parser used to translate SQL errors.
		/// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

		/// <summary>
		/// Allows developers to do additional logic before saving the object to the database.
		/// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        { }

		/// <summary>
		/// Allows developers to do additional logic after saving the object to the database. Used for example for saving child objects.
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{ }
		#endregion

		#region Data Access - Create
		/// <summary>
		/// Used to load a default set of values. This should be used instead of a Create() method if the UI developer wants to pre-populate a new object's fields with some "default" value to be edited by the user.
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
		#endregion
		
		#region Fetch
		/// <summary>
		/// Loads a PricingScheme object from the given NullableDataReader object.
		/// </summary>
		/// <param name="dr">A NullableDataReader object loaded with the data for this object.</param>
		/// <seealso cref="NullableDataReader"/>
		protected virtual void Fetch(NullableDataReader dr)
		{
			// Value properties
			_PricingSchemeId = dr.GetInt32("PricingSchemeId");
			// Copies exactly 8 bytes into the existing _Timestamp buffer.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_LastModUserId = dr.GetInt32("LastModUserId");
			_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			_Name = dr.GetString("Name");
			_IsActive = dr.GetBoolean("IsActive");
			_CurrencyId = dr.GetInt32("CurrencyId");

			// The loaded object counts as existing and unchanged, so the list saves it through
			// Update, and only once it is dirty.
			MarkOld();
			ValidationRules.CheckRules();
		}
		#endregion
		
		#region Insert
		/// <summary>
		/// INTERNAL SAVE METHOD
		/// Inserts an PricingScheme object in the database.
		/// 
		/// NOTE: DO NOT CALL THIS METHOD DIRECTLY, unless you use your own save method to connect to the database!
		/// This is for internal version only, and when the connecton is already OPEN.
		/// </summary>
        internal virtual void Insert(SqlConnection cn)
        {
            try
            {
            InsertBody(cn);
            }
            catch (Exception e)
            {
                // ServerReturnedException passes through unchanged, a SqlException is translated
                // with this object as context, and anything else is wrapped with the original kept
                // as the inner exception.
                if (e is ServerReturnedException)
                    throw;

                if (e is SqlException)
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
                throw new ServerReturnedException(e.Message, e);
            }
        }

		protected virtual void InsertBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
cm.CommandText = "BASE_PricingScheme_Create";
// The parameters take the fields, and UsageTracker records the same values read through the
// properties.
cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Create", "@LastModUserId", LastModUserId);
cm.Parameters.AddWithValue("@Name", _Name);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Create", "@Name", Name);
cm.Parameters.AddWithValue("@IsActive", _IsActive);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Create", "@IsActive", IsActive);
cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Create", "@CurrencyId", CurrencyId);
				// The procedure returns the new id, timestamp and modification time. The casts
				// fail if it leaves any of them null.
				cm.Parameters.Add(new SqlParameter("@newId", SqlDbType.Int));
				cm.Parameters["@newId"].Direction = ParameterDirection.Output;
				cm.Parameters.Add(new SqlParameter("@newTimestamp", SqlDbType.Timestamp));
				cm.Parameters["@newTimestamp"].Direction = ParameterDirection.Output;
				cm.Parameters.Add(new SqlParameter("@newLastModDttm", SqlDbType.DateTime));
				cm.Parameters["@newLastModDttm"].Direction = ParameterDirection.Output;
				cm.ExecuteNonQuery();
				_PricingSchemeId = (int) cm.Parameters["@newId"].Value;
				_Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime) cm.Parameters["@newLastModDttm"].Value);
			}
			// After insert the object is old, so a later save goes to Update with the id and
			// timestamp from the database.
			MarkOld();
			
			DoAfterSaveServer(cn);
		}
		#endregion
		
		#region Update
		/// <summary>
        /// INTERNAL SAVE METHOD
        /// (Update PricingScheme object in the database.)
        /// 
        /// NOTE: DO NOT CALL THIS METHOD DIRECTLY, unless you use your own save method to connect to the database!
        /// This is for internal version only, and when the connecton is already OPEN.
		/// </summary>
        internal virtual void Update(SqlConnection cn)
        {
            try
            {
            DataPortal_UpdateBody(cn);
            }
            catch (Exception e)
            {
                // Unlike Insert and Delete, a DataPortalException is also passed through unchanged
                // here.
                if (e is ServerReturnedException || e is DataPortalException)
                    throw;

                if (e is SqlException)
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
                throw new ServerReturnedException(e.Message, e);
            }
        }
        
        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			
			// A clean object sends no command, but MarkOld and DoAfterSaveServer still run, so
			// after-save logic runs for unchanged objects too.
			if (base.IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
cm.CommandText = "BASE_PricingScheme_Update";
cm.Parameters.AddWithValue("@PricingSchemeId", _PricingSchemeId);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Update", "@PricingSchemeId", PricingSchemeId);
// Sends the timestamp from the last fetch or save. The returned timestamp replaces it, so a second
// save in a row sends the current value.
cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Update", "@Timestamp", Timestamp);
cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Update", "@LastModUserId", LastModUserId);
cm.Parameters.AddWithValue("@Name", _Name);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Update", "@Name", Name);
cm.Parameters.AddWithValue("@IsActive", _IsActive);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Update", "@IsActive", IsActive);
cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
UsageTracker.Instance.QueueUpField("BASE_PricingScheme_Update", "@CurrencyId", CurrencyId);
					cm.Parameters.Add(new SqlParameter("@newTimestamp", SqlDbType.Timestamp));
					cm.Parameters["@newTimestamp"].Direction = ParameterDirection.Output;
					cm.Parameters.Add(new SqlParameter("@newLastModDttm", SqlDbType.DateTime));
					cm.Parameters["@newLastModDttm"].Direction = ParameterDirection.Output;
					cm.ExecuteNonQuery();
					_Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
                    _LastModDttm = new SmartDate((DateTime) cm.Parameters["@newLastModDttm"].Value);
				}
			}
			MarkOld();
			
			DoAfterSaveServer(cn);
		}
		#endregion
		
		#region Delete
		internal void DeleteSelf(SqlConnection cn)
		{
			// Deletes by the current id.
			Delete(new Criteria(_PricingSchemeId), cn);
		}
		
		protected virtual void Delete(Criteria criteria, SqlConnection cn)
        {
            try
            {
            DeleteBody(criteria, cn);
            }
            catch (Exception e)
            {
                if (e is ServerReturnedException)
                    throw;

                if (e is SqlException)
                	throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException);
                throw new ServerReturnedException(e.Message, e);
            }
        }
        
        protected virtual void DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_PricingScheme_Delete";
				cm.Parameters.AddWithValue("@PricingSchemeId", criteria.Id);

				cm.ExecuteNonQuery();
			}
		}
		#endregion

		#endregion


		#region NestedTypes
		
		#region Criteria
		/// <summary>
		/// Criteria for this object. Will contain the ID for this PricingScheme.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
            /// <summary>
            /// Criteria constructor.
            /// </summary>
            /// <param name="id">The ID of the object.</param>
            public Criteria(int id) : 
                base(typeof (PricingScheme))
            {
				_id = id;
			}
			
			/// <summary>
			/// Gets the ID.
			/// </summary>
			/// <value>The ID.</value>
			public int Id
			{
			    get { return _id; }
			}
		}
		#endregion
		#endregion

		#endregion
	}
}
