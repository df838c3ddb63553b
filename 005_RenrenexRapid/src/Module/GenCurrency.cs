/*
 * Editable currency business object on the project's CSLA base, with field-backed properties,
 * maximum-length rules and stored-procedure insert, update and delete. New objects take a
 * temporary negative id from a static counter, while objects read from a data reader take their
 * fields from the row and are marked old. Both constructors mark the object as a child, and the
 * internal Insert, Update and DeleteSelf run on a connection supplied by the caller. Insert and
 * Update run the server hooks around the command and copy back the database id and timestamp.
 * Non-SQL failures are wrapped in ServerReturnedException, and SqlExceptions go through the SQL
 * error parser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;
using Csla;
using Csla.Security;
using Csla.Data;
using System.Data;
using System.Data.SqlClient;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	/// This is the Gen class for Currency.
	/// There should be no direct references
	/// to this class. Instead, use the Currency class.
	/// </summary>
	[Serializable()]
	public class GenCurrency : RenrenexBusinessBase<Currency>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
		#region Business Properties and Methods
		//declare members
		protected int _CurrencyId;
		/// <summary>
		/// Eight bytes, the size of a SQL Server rowversion; Fetch copies into this buffer, while
		/// Insert and Update replace the array with the procedure's output.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		/// <summary>
		/// String fields start empty, and the setters turn null into empty.
		/// </summary>
		protected string _Code = string.Empty;
		protected string _Description = string.Empty;
		protected string _Symbol = string.Empty;
		protected bool _IsActive;
		protected short _DecimalPlaces;
		protected string _DecimalSeparator = string.Empty;
		protected string _ThousandsSeparator = string.Empty;
		protected short _CRCurrencyPositionType;
		protected short _CRNegativeType;
		//use this variable to suppress unknow property changed
		private bool suppressUnknowPropertyChanged = false;
		
		/// <summary>
		/// Marks CurrencyId as primary key and identity for data-binding tools; it has no setter
		/// and changes only through SetNewId, Fetch or InsertBody.
		/// </summary>
		[DataObjectField(true, true)]
		public virtual int CurrencyId
		{
			get
			{
				return _CurrencyId;
			}
		}
		
		public virtual byte[] Timestamp
		{
			get
			{
			       return _Timestamp;
			}
		}

		/// <summary>
		/// PropertyHasChanged runs only when the value really differs, so assigning the same value
		/// leaves dirty state and validation untouched; the other string properties follow the same
		/// pattern.
		/// </summary>
		public virtual string Code
		{
			get
			{
				return _Code;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Code != value)
				{
					_Code = value;
					PropertyHasChanged("Code");
				};
			}
		}
		public virtual string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Description != value)
				{
					_Description = value;
					PropertyHasChanged("Description");
				};
			}
		}
		public virtual string Symbol
		{
			get
			{
				return _Symbol;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_Symbol != value)
				{
					_Symbol = value;
					PropertyHasChanged("Symbol");
				};
			}
		}
		/// <summary>
		/// Value-type setters skip the null step but otherwise match the string setters.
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
				};
			}
		}
		public virtual short DecimalPlaces
		{
			get
			{
				return _DecimalPlaces;
			}
			set
			{
				if (_DecimalPlaces != value)
				{
					_DecimalPlaces = value;
					PropertyHasChanged("DecimalPlaces");
				};
			}
		}
		public virtual string DecimalSeparator
		{
			get
			{
				return _DecimalSeparator;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_DecimalSeparator != value)
				{
					_DecimalSeparator = value;
					PropertyHasChanged("DecimalSeparator");
				};
			}
		}
		public virtual string ThousandsSeparator
		{
			get
			{
				return _ThousandsSeparator;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_ThousandsSeparator != value)
				{
					_ThousandsSeparator = value;
					PropertyHasChanged("ThousandsSeparator");
				};
			}
		}
		public virtual short CRCurrencyPositionType
		{
			get
			{
				return _CRCurrencyPositionType;
			}
			set
			{
				if (_CRCurrencyPositionType != value)
				{
					_CRCurrencyPositionType = value;
					PropertyHasChanged("CRCurrencyPositionType");
				};
			}
		}
		public virtual short CRNegativeType
		{
			get
			{
				return _CRNegativeType;
			}
			set
			{
				if (_CRNegativeType != value)
				{
					_CRNegativeType = value;
					PropertyHasChanged("CRNegativeType");
				};
			}
		}
		
		/// <summary>
		/// Copies the broken rules into a new list, so callers can change the result without
		/// touching the object's own collection.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> rules = new List<BrokenRule>();
			foreach (BrokenRule rule in BrokenRulesCollection)
			{
				rules.Add(rule);
			}
			return rules;
		}

		/// <summary>
		/// Limits are Code 5, Description 100, Symbol 5 and each separator 5 characters; for
		/// example Code "ABCDEF" has 6 characters and breaks its rule. Subclass rules are added
		/// afterwards through the hook.
		/// </summary>
		protected override void AddBusinessRules() 
		{
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Code", 5));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Description", 100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Symbol", 5));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("DecimalSeparator", 5));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ThousandsSeparator", 5));
			DoAddCustomBusinessRules();
		}
		protected virtual void DoAddCustomBusinessRules()
		{
			
		}
		
		/// <summary>
		/// The helper call reports that this member belongs to root objects; the return is reached
		/// only if that helper returns.
		/// </summary>
		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}
		
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Each permission check returns true here and can be overridden; DeleteCurrency consults
		/// CanDeleteObject on the shared SecurityInstance.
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
		
		protected override object GetIdValue()
		{
			return _CurrencyId;
		}

		/// <summary>
		/// Throws SecurityException when the shared instance denies deletion; otherwise it hands a
		/// Criteria holding the id to DataPortal.Delete.
		/// </summary>
		public static void DeleteCurrency(int id)
		{
			if (!Currency.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove Currency");
			DataPortal.Delete(new Criteria(id));
		}

		/// <summary>
		/// Hides any inherited log field with a logger named for Currency.
		/// </summary>
		[NonSerialized()]
		protected static readonly new log4net.ILog log = log4net.LogManager.GetLogger(typeof(Currency));

		
		/// <summary>
		/// These forward to DoBeforeSave and DoAfterSave, which are empty here and left for
		/// subclasses.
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
		/// Copies every value field except CurrencyId and Timestamp, so the target keeps its own
		/// identity and row version. Fields are set directly, so no per-property change events
		/// fire; MarkDirty and one CheckRules run instead.
		/// </summary>
		public virtual void CloneFrom(Currency source)
		{
			CloneFrom(source, true);
		}

		protected virtual void CloneFrom(Currency source, bool doCustomCloneFrom)
		{
			_Code = source._Code;
			_Description = source._Description;
			_Symbol = source._Symbol;
			_IsActive = source._IsActive;
			_DecimalPlaces = source._DecimalPlaces;
			_DecimalSeparator = source._DecimalSeparator;
			_ThousandsSeparator = source._ThousandsSeparator;
			_CRCurrencyPositionType = source._CRCurrencyPositionType;
			_CRNegativeType = source._CRNegativeType;
			MarkDirty();
			if (doCustomCloneFrom) DoCustomCloneFrom(source);
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(Currency source)
		{
			
		}
		
		/// <summary>
		/// Called from both constructors and from OnDeserialized; when the hook returns null no
		/// handler is attached.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
			{
				this.PropertyChanged += handler; 
			}
		}

		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Shared by all instances: the first new object gets -1, the next -2, and so on, kept
		/// negative apart from positive database ids.
		/// </summary>
		private static int _lastId = -1;
        private static object _lastLockObject = new object();
		private int SetNewId()
		{
			int newId = 0;//local function variable
            // The lock makes the read and decrement of _lastId atomic, so concurrent constructors
            // get different values.
            using (TimedLock.Lock(_lastLockObject))
            {
			    newId = _lastId--;
			    // When the value handed out reaches int.MinValue, -1 is used instead and the
			    // counter restarts at -1.
			    if (newId == int.MinValue)
			    {
				    newId = -1;
				    _lastId = -1;
			    }
			    _CurrencyId = newId;
			    newId = _CurrencyId;
            }
			return newId;
		}

        protected override void OnDeserialized(StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        /// <summary>
        /// Carries the id for DataPortal.Delete; the base is told the object type is Currency.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            public Criteria(int id)
                : base(typeof(Currency))
            {
                _id = id;
            }
        }

        #endregion
		#region Csla and Data Access Constructor and Methods
		//constructor for Csla to create new business object
		protected GenCurrency()
		{
			// Defaults are set before CheckRules so validation runs against them.
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}
		//constructor for Csla to retrieve existing business object
		protected GenCurrency(NullableDataReader dr)
		{
			// Defaults are set first so Fetch overwrites them with the row's values.
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		//intialize all the static list members with objects
		protected virtual void SetStaticDefaultValues()
		{
			// Defaults: active, two decimal places, "." as decimal separator and "," for
			// thousands.
			_IsActive = true;
			_DecimalPlaces = 2;
			_DecimalSeparator = ".";
			_ThousandsSeparator = ",";
			_CRCurrencyPositionType = 0;
			_CRNegativeType = 0;
		}

		//Use this method if setting IsDirty in gen class method
		internal void MarkAsDirty()
		{
			MarkDirty();
		}

		//Use this method if setting IsClean in gen class method
		internal void MarkAsClean()
		{
			// The flag is raised only during MarkClean, so the OnUnknownPropertyChanged override
			// skips the base notification for that call.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}
		
		/// <summary>
		/// Insert and Update pass this object to the parser, while Delete passes only the
		/// exception.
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

		/// <summary>
		/// RunLocal keeps creation on the client side of the data portal; it runs the empty
		/// DoSetDefaultValues hook and then the rules.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
		    DoSetDefaultValues();
			ValidationRules.CheckRules();			
		}
		
		public virtual void DoSetDefaultValues()
		{
			
		}

		/// <summary>
		/// Columns are read by name; GetBytes copies up to 8 bytes into the existing buffer, and
		/// MarkOld flags the object as stored and clean before rules run.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_CurrencyId = dr.GetInt32("CurrencyId");
			dr.GetBytes("Timestamp", 0L, _Timestamp, 0, 8);
			_Code = dr.GetString("Code");
			_Description = dr.GetString("Description");
			_Symbol = dr.GetString("Symbol");
			_IsActive = dr.GetBoolean("IsActive");
			_DecimalPlaces = dr.GetInt16("DecimalPlaces");
			_DecimalSeparator = dr.GetString("DecimalSeparator");
			_ThousandsSeparator = dr.GetString("ThousandsSeparator");
			_CRCurrencyPositionType = dr.GetInt16("CRCurrencyPositionType");
			_CRNegativeType = dr.GetInt16("CRNegativeType");
			MarkOld();
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// ServerReturnedException is rethrown unchanged, a SqlException is turned into the
		/// parser's exception, and anything else is wrapped with its message and the original as
		/// inner exception.
		/// </summary>
		internal virtual void Insert(SqlConnection cn)
		{
			try
			{
			    InsertBody(cn);
			}
			catch(Exception ex)
			{
				if (ex is ServerReturnedException)
				{
					throw;
				}
				else if (ex is SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		
		protected virtual void InsertBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "GLOBAL_Currency_Create";
				cm.Parameters.AddWithValue("@Code", _Code);
				// Each parameter's procedure name, parameter name and value are also queued with
				// UsageTracker as it is added.
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@Code", this.Code);
				cm.Parameters.AddWithValue("@Description", _Description);
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@Description", this.Description);
				cm.Parameters.AddWithValue("@Symbol", _Symbol);
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@Symbol", this.Symbol);
				cm.Parameters.AddWithValue("@IsActive", _IsActive);
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@IsActive", this.IsActive);
				cm.Parameters.AddWithValue("@DecimalPlaces", _DecimalPlaces);
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@DecimalPlaces", this.DecimalPlaces);
				cm.Parameters.AddWithValue("@DecimalSeparator", _DecimalSeparator);
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@DecimalSeparator", this.DecimalSeparator);
				cm.Parameters.AddWithValue("@ThousandsSeparator", _ThousandsSeparator);
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@ThousandsSeparator", this.ThousandsSeparator);
				cm.Parameters.AddWithValue("@CRCurrencyPositionType", _CRCurrencyPositionType);
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@CRCurrencyPositionType", this.CRCurrencyPositionType);
				cm.Parameters.AddWithValue("@CRNegativeType", _CRNegativeType);
				Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Create", "@CRNegativeType", this.CRNegativeType);
			    // add the out parameters
				SqlParameter sqlNewIdParameter = new SqlParameter("@newId", SqlDbType.Int);
				sqlNewIdParameter.Direction = ParameterDirection.Output;
				cm.Parameters.Add(sqlNewIdParameter);
				// Output parameters return the database-assigned id and the new row version.
				SqlParameter sqlNewTimestampParameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				sqlNewTimestampParameter.Direction = ParameterDirection.Output;
				cm.Parameters.Add(sqlNewTimestampParameter);
			    // execute insert
			    cm.ExecuteNonQuery();
				// retrieve output parameters
				_CurrencyId = (int)cm.Parameters["@newId"].Value;
				// The temporary negative id and the initial buffer are replaced by the values the
				// procedure returned.
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
			}
			// The object is marked old before DoAfterSaveServer, so that hook sees it as saved.
			MarkOld();
			DoAfterSaveServer(cn);
		}
		
		/// <summary>
		/// Same handling as Insert, except that a CSLA DataPortalException is also rethrown
		/// unchanged.
		/// </summary>
		internal virtual void Update(SqlConnection cn)
		{
			try
			{
			DataPortal_UpdateBody(cn);
			}
			catch(Exception ex)
			{
				if (ex is ServerReturnedException || ex is Csla.DataPortalException)
				{
					throw;
				}
				else if (ex is SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			// A clean object sends no command but still runs MarkOld and both server hooks.
			if (IsDirty)
			{
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;
					cm.CommandText = "GLOBAL_Currency_Update";
					cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@CurrencyId", this.CurrencyId);
					// The current timestamp goes to the procedure with the fields, and the
					// @newTimestamp output replaces it after the call.
					cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@Timestamp", this.Timestamp);
					cm.Parameters.AddWithValue("@Code", _Code);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@Code", this.Code);
					cm.Parameters.AddWithValue("@Description", _Description);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@Description", this.Description);
					cm.Parameters.AddWithValue("@Symbol", _Symbol);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@Symbol", this.Symbol);
					cm.Parameters.AddWithValue("@IsActive", _IsActive);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@IsActive", this.IsActive);
					cm.Parameters.AddWithValue("@DecimalPlaces", _DecimalPlaces);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@DecimalPlaces", this.DecimalPlaces);
					cm.Parameters.AddWithValue("@DecimalSeparator", _DecimalSeparator);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@DecimalSeparator", this.DecimalSeparator);
					cm.Parameters.AddWithValue("@ThousandsSeparator", _ThousandsSeparator);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@ThousandsSeparator", this.ThousandsSeparator);
					cm.Parameters.AddWithValue("@CRCurrencyPositionType", _CRCurrencyPositionType);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@CRCurrencyPositionType", this.CRCurrencyPositionType);
					cm.Parameters.AddWithValue("@CRNegativeType", _CRNegativeType);
					Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("GLOBAL_Currency_Update", "@CRNegativeType", this.CRNegativeType);
				    // add the out parameters
				    SqlParameter sqlNewTimestampParameter = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				    sqlNewTimestampParameter.Direction = ParameterDirection.Output;
				    cm.Parameters.Add(sqlNewTimestampParameter);
				    // execute update
				    cm.ExecuteNonQuery();
					// retrieve output parameters 
					_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				}
			}
			MarkOld();
			DoAfterSaveServer(cn);
		}
		
		/// <summary>
		/// Deletes by this object's current id, using the same path as a criteria-based delete.
		/// </summary>
		internal void DeleteSelf(SqlConnection cn)
		{
			this.Delete(new Criteria(_CurrencyId), cn);
		}
		
		protected virtual void Delete(Criteria criteria, SqlConnection cn)
		{
			try
			{
			    DeleteBody(criteria, cn);
			}
			catch(Exception ex)
			{
				if (ex is ServerReturnedException)
				{
					throw;
				}
				else if (ex is SqlException)
				{
					// Unlike Insert and Update, the parser gets no object reference here.
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				}
				else
				{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		
		/// <summary>
		/// Only the id is sent; the timestamp is not part of the delete call.
		/// </summary>
		protected virtual void DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "GLOBAL_Currency_Delete";
				cm.Parameters.AddWithValue("@CurrencyId", criteria.Id);
			    cm.ExecuteNonQuery();
			}
		}
		
		#endregion Csla and Data Access Constructor and Methods
	} //generated class end
}
