/*
 * Implements the persistent CSLA business object for one currency conversion row: its id, row
 * timestamp, currency id and exchange rate. Both constructors mark the object as a child. A new
 * object takes a temporary negative id from a shared counter and a rate of 1, while an object
 * built from a data reader loads its columns and is marked old. Insert, Update and DeleteSelf each
 * take an open SqlConnection, wrap a stored procedure call, and turn failures into
 * ServerReturnedException or a parsed SQL error. Subclasses hook in through the virtual Do
 * methods, which do nothing here.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data;
using log4net;


namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenCurrencyConversion : RenrenexBusinessBase<CurrencyConversion>, IRenrenexBusinessBase, IObjectWithTimestamp
	{
        #region Attributes

        /// <summary>
        /// _CurrencyConversionId is negative for an unsaved object and is replaced by the database
        /// id when the object is inserted.
        /// </summary>
        protected int _CurrencyConversionId;
        protected int _CurrencyId;
        protected decimal _ExchangeRate;
        #endregion //Attributes

        #region Properties

        /// <summary>
        /// Marks the id as primary key and identity for data-binding tools.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        public virtual int CurrencyConversionId 
        {
            get { return _CurrencyConversionId;}
        }

        
        /// <summary>
        /// A fixed 8-byte buffer that Fetch fills in place; Insert and Update replace it with the
        /// array the procedure returns.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        public virtual byte[] Timestamp
        {
            get { return _Timestamp;}
        }

        
        public virtual int CurrencyId 
        {
            get { return _CurrencyId;}
            set
            {
              // Only a real change calls PropertyHasChanged, so assigning the same value leaves
              // the dirty state and the rules untouched.
              if (_CurrencyId != value) 
              {
              _CurrencyId = value;
                PropertyHasChanged();
              }
            }
        }

        public virtual decimal ExchangeRate 
        {
            get { return _ExchangeRate;}
            set
            {
              // Same guard as CurrencyId: an equal value causes no notification and no
              // revalidation.
              if (_ExchangeRate != value) 
              {
              _ExchangeRate = value;
                PropertyHasChanged();
              }
            }
        }

        #endregion
        
        #region Business Rules
       
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            List<Csla.Validation.BrokenRule> list = new List<Csla.Validation.BrokenRule>();
            // Copies into a new list so callers can change the result without touching the CSLA
            // collection.
            foreach (Csla.Validation.BrokenRule brokenRule in base.BrokenRulesCollection)
                list.Add(brokenRule);
            return list;
        }

        protected override void AddBusinessRules()
        {
            // Registers the precision rule first and then the subclass rules through
            // DoAddCustomBusinessRules, which CurrencyConversion overrides.
            base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
                new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate", 20, 10));

            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {

        }

        ///<summary>
        /// This should be overridden by the root object to implement.
        /// This function is called against an object instance Obj passed in and 
        /// returns a boolean indicating if Obj need save.
        ///</summary>
        public bool NoNeedForSaving()
        {
            // Calls the flow-exception helper with a message saying that only the root object
            // implements this; the return is reached only if that helper returns.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #endregion //Business Rules
       
       #region Authorization Rules
       
        /// <summary>
        /// Authorization rules
        /// </summary>
        protected override void AddAuthorizationRules()
        {
            

        }

        #region Perms
        
        /// <summary>
        /// AddAuthorizationRules adds nothing, and each Can method here returns true unless a
        /// subclass overrides it.
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }
    
        public virtual bool CanGetObject()
        {
            return true;
        }
    
        /// <summary>
        /// Checking if the user have the permission allow to delete this object or not?
        /// Unless the function is overrided by inherited class, this function will return true by default.
        /// This function is used by the User interface to decide whether the functionality should be
        /// availabl for this object.
        /// </summary>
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
       
       #endregion //Perms
       
       #endregion //Authorization Rules
       
       #region Factory Methods
        /// <summary>
        /// Returns a value indicating the ID of this object
        /// </summary>
        protected override object GetIdValue()
        {
            return _CurrencyConversionId;
        }


        //Shared Factory methods

        public static void DeleteCurrencyConversion(int id)
        {
            // The check runs on the shared SecurityInstance, not on a particular row, and throws
            // SecurityException before any data access when it fails.
            if (!CurrencyConversion.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove CurrencyConversion");
            DataPortal.Delete(new Criteria(id));
        }

      #endregion //Factory Methods
       
        
        #region Saving related

        /// <summary>
        /// The Gen wrappers let callers trigger the overridable before-save and after-save hooks,
        /// which are empty here.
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
      #endregion //Saving related

        #region Cloning Methods
        /// <summary>
        /// To be called when object is added to a cache.
        /// </summary>
        /// <param name="source"></param>
        public virtual void CloneFrom(CurrencyConversion source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// CloneFrom
        /// </summary>
        /// <param name="CurrencyConversion">CurrencyConversion</param>
        /// <param name="doCustomCloneFrom">Indicator determining whether to do custom cloning or not?</param>
        protected virtual void CloneFrom(CurrencyConversion source, bool doCustomCloneFrom)
        {
            // Fields are set directly, so no per-property notifications fire. Id and timestamp are
            // not copied, so the target keeps its own identity.
            this._CurrencyId = source._CurrencyId;
            this._ExchangeRate = source._ExchangeRate;

            // MarkDirty flags the copy for saving, and the rules are run again after any custom
            // copy.
            MarkDirty();
            if (doCustomCloneFrom)
                this.DoCustomCloneFrom(source);
            ValidationRules.CheckRules();
        }

        protected virtual void AddPropertyChangedHandler()
        {
            // Subclasses supply the handler through DoGetPropertyChangedEventHandler; the default
            // of null attaches nothing.
            System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                this.PropertyChanged += handler;
        }

        /// <summary>
        /// DoCustomCloneFrom
        /// </summary>
        /// <param name="CurrencyConversion">CurrencyConversion</param>
        internal virtual void DoCustomCloneFrom(CurrencyConversion source)
        {

        }

        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
        #endregion //Cloning Methods

        #region Private IDs setting
        /// <summary>
        /// The counter is shared by every instance in the process and is only touched under
        /// _lastLockObject.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object(); 

        private int SetNewId()
        {
            int idValue = -1;
            // Serializes access to the shared counter so that concurrent constructors receive
            // distinct values.
            using (TimedLock.Lock(_lastLockObject))
            {
                // The post-decrement makes the first call yield -1 and leave -2, the next call
                // yield -2, and so on.
                idValue = _lastId--;
                // Once MinValue is handed out the decrement has wrapped _lastId under default
                // unchecked arithmetic, so both values are reset to -1.
                if (idValue == Int32.MinValue)
                {
                    idValue = -1;
                    _lastId = -1;
                }
                _CurrencyConversionId = idValue;
            }
            return _CurrencyConversionId;
        }

        #endregion//Private IDs setting

        #region Serialization Notification

        /// <summary>
        /// Called when the object graph has been deserialized.
        /// Re-attaches the property changed handler.
        /// </summary>
        /// <param name="context">
        /// A place to store information if needed.
        /// <para>Type: System.Runtime.Serialization.StreamingContext</para>
        /// </param>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Event subscriptions are not serialized, so the handler is attached again after
            // deserialization.
            this.AddPropertyChangedHandler();
        }
        #endregion
        
        
        #region Constructors
        
    
        protected GenCurrencyConversion(){
            // Prevent direct creation
            // This is to set new Id
            this.SetNewId();
            // The order is the temporary id, child marking, defaults, the handler, and then a rule
            // check so that a new object shows its broken rules at once.
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }
        protected GenCurrencyConversion(NullableDataReader dr){
            MarkAsChild();
            SetStaticDefaultValues();
            // Defaults are set before Fetch so any field that Fetch does not read keeps its
            // default, and the rules are checked again after the handler is attached.
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

    
    protected virtual void SetStaticDefaultValues()
    {
          // A new conversion starts at a rate of 1, which leaves amounts unchanged.
          _ExchangeRate = 1M;
     }

        #endregion //Constructors
        #region Non Persistent properties

        internal void MarkAsDirty()
        {
            this.MarkDirty();
        }

        internal void MarkAsClean()
        {
            // The flag is set only around MarkClean, so any unknown-property notification raised
            // while marking clean is dropped by the override below.
            suppressUnknowPropertyChanged = true;
            this.MarkClean();
            suppressUnknowPropertyChanged = false;
        }
        private bool suppressUnknowPropertyChanged = false;
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }
        #endregion

        #region Data Access
       
        #region Exception Handling

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Subclasses can return a different parser for SQL errors raised by Insert, Update and
            // Delete.
            return SqlErrorParser.PublicInstance;
        }

        #endregion

        /// <summary>
        /// A single logger, shared by all instances and excluded from serialization.
        /// </summary>
        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(CurrencyConversion));

        #region DataPortal Ops (Database inserting / updating)


        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
            //do nothing by default
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
            //do nothing by default
        }


        #endregion //DataPortal Ops
        #region DataPortal Create (Default values)

        /// <summary>
        /// RunLocal keeps creation on the calling side instead of going to the data portal server.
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
        #endregion

        #region Fetching
        
        
        protected virtual void Fetch(NullableDataReader dr)
        {
            _CurrencyConversionId = dr.GetInt32("CurrencyConversionId");
            // Copies up to 8 bytes of the timestamp column into the existing buffer.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0 ,8);
            _CurrencyId = dr.GetInt32("CurrencyId");
            _ExchangeRate = dr.GetDecimal("ExchangeRate");
            // MarkOld flags the object as an existing, clean row, so a later save goes to Update.
            MarkOld();
            // we only do field validation for the object that is being loaded
            ValidationRules.CheckRules();
        }

        #endregion //Fetching
        #region Insert
        
        internal virtual void Insert(SqlConnection cn)
        {
            try
            {                
                InsertBody(cn);                
            }
            catch (Exception ex)
            {
                // A ServerReturnedException passes through unchanged and is not wrapped twice. A
                // SqlException is converted by the parser with this object, and anything else is
                // wrapped with its message.
                if (ex is ServerReturnedException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                
                throw new ServerReturnedException(ex.Message, ex);
            }           
                            
        }

        
        protected virtual void InsertBody(SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_CurrencyConversion_Create";
                cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
                UsageTracker.Instance.QueueUpField("GLOBAL_CurrencyConversion_Create", "@CurrencyId", CurrencyId);
                cm.Parameters.AddWithValue("@ExchangeRate", _ExchangeRate);
                // The new id and timestamp come back as output parameters and are read after
                // ExecuteNonQuery.
                UsageTracker.Instance.QueueUpField("GLOBAL_CurrencyConversion_Create", "@ExchangeRate", ExchangeRate);cm.Parameters.Add(new SqlParameter("@newId", SqlDbType.Int));
                cm.Parameters["@newId"].Direction = ParameterDirection.Output;

                cm.Parameters.Add(new SqlParameter("@newTimestamp", SqlDbType.VarBinary, 8));
                cm.Parameters["@newTimestamp"].Direction = ParameterDirection.Output;
                cm.ExecuteNonQuery();
                _CurrencyConversionId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            // MarkOld after the insert makes the next save take the Update path.
            this.MarkOld();
        }


        #endregion //Insert
        #region Update

        internal virtual void Update(SqlConnection cn)
        {
            try
            {
                DataPortal_UpdateBody(cn);                
            }
            catch (Exception ex)
            {
                // Update also lets DataPortalException through unchanged, unlike Insert and
                // Delete.
                if (ex is ServerReturnedException ||
                    ex is DataPortalException)
                    throw;

                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
            }

        }

        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            // Both hooks run even for a clean object; only the stored procedure call is skipped.
            DoBeforeSaveServer(cn);
            if (this.IsDirty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;

                    cm.CommandText = "GLOBAL_CurrencyConversion_Update";
                    cm.Parameters.AddWithValue("@CurrencyConversionId", _CurrencyConversionId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CurrencyConversion_Update", "@CurrencyConversionId", CurrencyConversionId);
                    // Sends the timestamp held since the last load or save, and keeps the new one
                    // the procedure returns.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CurrencyConversion_Update", "@Timestamp", Timestamp);cm.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CurrencyConversion_Update", "@CurrencyId", CurrencyId);
                    cm.Parameters.AddWithValue("@ExchangeRate", _ExchangeRate);
                    UsageTracker.Instance.QueueUpField("GLOBAL_CurrencyConversion_Update", "@ExchangeRate", ExchangeRate);

                    cm.Parameters.Add(new SqlParameter("@newTimestamp", SqlDbType.VarBinary, 8));
                    cm.Parameters["@newTimestamp"].Direction = ParameterDirection.Output;
                    cm.ExecuteNonQuery();
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                }
            }
            // Clears the dirty flag whether or not the command ran.
            this.MarkOld();


            DoAfterSaveServer(cn);
        }
        #endregion //Update
        #region Delete
        /// <summary>
        /// Deletes by the object's own id, which for an object never inserted is its temporary
        /// negative id.
        /// </summary>
        internal void DeleteSelf(SqlConnection cn)
        {
            // do the delete
            Delete(new Criteria(_CurrencyConversionId), cn);
        }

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

                // Unlike Insert and Update, the parser receives no business object here.
                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);

                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        protected virtual void DeleteBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "GLOBAL_CurrencyConversion_Delete";
                cm.Parameters.AddWithValue("@CurrencyConversionId", criteria.Id);
                cm.ExecuteNonQuery();
            }
        }
        #endregion //Delete

        #region Criteria Class
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            /// <summary>
            /// Starts at -1, and the only constructor always overwrites it with the id passed in.
            /// </summary>
            protected int _id = -1;

            public int Id
            {
                get { return _id;}
            }

            public Criteria(int id) : base(typeof(CurrencyConversion))
            {
                this._id = id;
            }
        }
        #endregion //Criteria Class

        #endregion //Data Access
    }
}
