/*
 * Keeps one balance amount tied to a customer as a child business object. It loads from a data
 * reader row and writes itself through stored procedures on a connection the parent passes in. New
 * instances take a negative id from a static counter shared by every instance, and Insert swaps it
 * for the database id and timestamp returned as output parameters. A parent list drives saving: it
 * calls DeleteSelf for removed items, then Insert for new ones and Update for the rest, and each
 * call does nothing unless the object is dirty. The concrete subclass adds factories, a lazily
 * built instance used for the delete permission check, and a clone hook that zeroes the balance.
 */
using System;
using System.Collections.Generic;
using System.Security;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Base class holding the fields, persistence and empty virtual hooks; the concrete
    /// CustomerBalance below overrides the hooks it needs.
    /// </summary>
    [Serializable]
    public class GenCustomerBalance : RenrenexBusinessBase<CustomerBalance>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        /// <summary>
        /// Logger keyed to the concrete CustomerBalance type, hiding any inherited log field
        /// through new.
        /// </summary>
        [NonSerialized]
        protected readonly new static log4net.ILog log = log4net.LogManager.GetLogger(typeof(CustomerBalance));
        protected int _CustomerBalanceId = default(int);
        /// <summary>
        /// Marked as the key and identity field for data binding; it has no setter, so it changes
        /// only through SetNewId, Fetch and Insert.
        /// </summary>
        [DataObjectField(true, true)]
        public virtual int CustomerBalanceId
        {
            get
            {
                // Every getter here follows this rule: the value comes back only if the read check
                // passes, otherwise a SecurityException carrying the resource key and property
                // name is thrown.
                if (CanReadProperty("CustomerBalanceId"))
                    return _CustomerBalanceId;
                throw new SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "CustomerBalanceId"));
            }
        }
        /// <summary>
        /// Shared by every instance and counting down from -1, so each newly constructed object
        /// gets the next negative id until Insert replaces it.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        private int SetNewId()
        {
            int result;
            // The lock on the shared object keeps two threads from taking the same value between
            // the read and the decrement.
            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement: with _lastId at -1 this object gets -1 and the counter moves to
                // -2 for the next one.
                result = _lastId--;
                // In the default unchecked context the decrement has already wrapped the counter
                // from Int32.MinValue to Int32.MaxValue, so both the result and the counter
                // restart at -1.
                if (result == Int32.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }
                _CustomerBalanceId = result;
            }
            return result;
        }
        /// <summary>
        /// Eight-byte row version buffer; Fetch fills it in place, while Insert and Update replace
        /// the array with the one the procedure returns.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        public virtual byte[] Timestamp
        {
            get
            {
                if (CanReadProperty("Timestamp"))
                    return _Timestamp;
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Timestamp"));
            }
        }
        protected int _CustomerId = default(int);
        public virtual int CustomerId
        {
            get
            {
                if (CanReadProperty("CustomerId"))
                    return _CustomerId;
                throw new SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "CustomerId"));
            }
            set
            {
                if (CanWriteProperty("CustomerId"))
                {
                    // An equal value is ignored, so the object isn't marked changed and its rules
                    // aren't rerun.
                    if (!_CustomerId.Equals(value))
                    {
                        _CustomerId = value;
                        PropertyHasChanged("CustomerId");
                    }
                }
                else
                    throw new SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "CustomerId"));
            }
        }
        protected decimal _Balance = default(decimal);
        public virtual decimal Balance
        {
            get
            {
                if (CanReadProperty("Balance"))
                    return _Balance;
                throw new SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Balance"));
            }
            set
            {
                if (CanWriteProperty("Balance"))
                {
                    if (!_Balance.Equals(value))
                    {
                        _Balance = value;
                        PropertyHasChanged("Balance");
                    }
                }
                else
                    throw new SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Balance"));
            }
        }
    
        /// <summary>
        /// Copies the broken rules into a new list, so callers can keep or change it without
        /// touching the live collection.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> fullList = new List<BrokenRule>();
            foreach(BrokenRule brokenRule in BrokenRulesCollection)
            {
                fullList.Add(brokenRule);
            }
            return fullList;
        }
        protected override void AddBusinessRules()
        {
            // Balance gets the shared decimal precision rule, with the arguments 21 and 5, before
            // any custom rules, so an override of DoAddCustomBusinessRules adds to it rather than
            // replacing it.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Balance", 21, 5));
            DoAddCustomBusinessRules();
        }
        protected virtual void DoAddCustomBusinessRules() { }
        /// <summary>
        /// Not meant for this child object: it calls the application flow exception helper with
        /// that message, and the return value follows that call.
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
        /// All four permission checks return true here; DeleteCustomerBalance reads CanDeleteObject
        /// through SecurityInstance, so only a subclass override changes that outcome.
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
            bool canDelete = true;
            return canDelete;
        }
        public virtual bool CanEditObject()
        {
            bool canEdit = true;
            return canEdit;
        }

        /// <summary>
        /// Identity the base class uses for this object; it holds the negative id until Insert
        /// stores the database value.
        /// </summary>
        protected override object GetIdValue()
        {
            return _CustomerBalanceId;
        }
        /// <summary>
        /// Deletes the CustomerBalance.
        /// </summary>
        /// <param name="id">Id of the CustomerBalance.</param>
        public static void DeleteCustomerBalance(int id)
        {
            // The check runs on the shared SecurityInstance, not on a loaded object, because only
            // an id is available here.
            if (!CustomerBalance.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove CustomerBalance");

            DataPortal.Delete(new Criteria(id));
        }

        #region Methods
        /// <summary>
        /// Override this to add code in to go before the db actions in Save.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenCustomer parent)
        {
            // The parent argument isn't passed on; the list calls this for each item before the
            // save, and it forwards only to the parameterless hook.
            DoBeforeSave();
        }

        /// <summary>
        /// Override this to add code in to go after the db actions in Save.
        /// </summary>
        internal virtual void GenDoAfterSave(GenCustomer parent)
        {
            DoAfterSave();
        }
        /// <summary>
        /// Override to add code in to go before the transaction starts in Save.
        /// </summary>
        internal virtual void DoBeforeSave() { }
        /// <summary>
        /// Override to add code in to go after the transaction completes on Save.
        /// </summary>
        internal virtual void DoAfterSave() { }
        /// <summary>
        /// Clones all properties from another CustomerBalance
        /// </summary>
        public virtual void CloneFrom(CustomerBalance source)
        {
            CloneFrom(source, true);
        }
        /// <summary>
        /// Clones all properties from another CustomerBalance
        /// </summary>
        protected virtual void CloneFrom(CustomerBalance source, bool doCustomCloneFrom)
        {
            // Only CustomerId and Balance are copied; the id and timestamp stay this object's own,
            // so a fresh object keeps its negative id and is inserted as a separate row.
            _CustomerId = source._CustomerId;
            _Balance = source._Balance;
            // Marked dirty explicitly because the fields were set directly, bypassing
            // PropertyHasChanged; otherwise Insert and Update would skip the object.
            MarkDirty();
            // The custom hook runs after the copy so it can overwrite copied values, as
            // CustomerBalance does with Balance.
            if (doCustomCloneFrom)
            { DoCustomCloneFrom(source); }
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Override to copy custom properties from another CustomerBalance
        /// </summary>
        internal virtual void DoCustomCloneFrom(CustomerBalance source) { ; }


        #endregion


        #region Initialization
        protected virtual void AddPropertyChangedHandler()
        {
            // The handler comes from the virtual hook; a null result means nothing is subscribed.
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                this.PropertyChanged += handler;
        }
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
        /// <summary>
        /// Attaches the hook's handler to the deserialized copy, as the constructors do for objects
        /// built in place.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }
        #endregion


        #region Constructor

        /// <summary>
        /// Path for new objects: the negative id is taken first, then child marking, defaults, the
        /// handler and a rules pass, so broken rules are known before any edit.
        /// </summary>
        protected GenCustomerBalance()
        {
            /* Use factory methods and do not use direct creation. */
            SetNewId();
            //Mark as child object, as child behaviors are different
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Path for a database row: there is no SetNewId because Fetch sets the id from the row,
        /// and defaults are applied before Fetch so row values overwrite them.
        /// </summary>
        protected GenCustomerBalance(NullableDataReader dr)
        {
            /* Use factory methods and do not use direct creation. */
            //Mark as child object, as child behaviors are different
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }
        protected virtual void SetStaticDefaultValues()
        { }
        #endregion


        private bool suppressUnknowPropertyChanged = false;
        internal void MarkAsDirty()
        {
            this.MarkDirty();
        }
        internal void MarkAsClean()
        {
            // While MarkClean runs, any OnUnknownPropertyChanged call is swallowed by the override
            // below, so clearing the dirty state raises no change notification; the flag is reset
            // afterwards.
            suppressUnknowPropertyChanged = true;
            this.MarkClean();
            suppressUnknowPropertyChanged = false;
        }
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }

        #region SQL Server

        #region SqlErrorParser
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }
        #endregion

        #region Data Access

        #region Criteria
        [Serializable]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }
            public Criteria(int id)
                : base(typeof(CustomerBalance))
            {
                _id = id;
            }
        }
        #endregion

        #region Custom Before & After Save
        protected virtual void DoBeforeSaveServer(SqlConnection cn) { }
        protected virtual void DoAfterSaveServer(SqlConnection cn) { }
        #endregion

        #region Create
        /// <summary>
        /// RunLocal keeps creation on the calling side; defaults are set before the rules are
        /// checked, so validation sees them.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues() { }
        #endregion

        #region Fetch
        protected virtual void Fetch(NullableDataReader dr)
        {
            // Columns are read by name, and the timestamp is copied into the existing eight-byte
            // buffer from offset 0.
            _CustomerBalanceId = dr.GetInt32("CustomerBalanceId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _CustomerId = dr.GetInt32("CustomerId");
            _Balance = dr.GetDecimal("Balance");
            // MarkOld records the object as stored and unchanged, so a later save calls Update,
            // and only after an edit.
            MarkOld();
            ValidationRules.CheckRules();
        }
        #endregion

        #region Insert

        internal virtual void Insert(GenCustomer parent, SqlConnection cn)
        {
            // Clean objects are skipped, so a new item that was never changed is not inserted.
            if (!IsDirty) { return; }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_CustomerBalance_Create";
                // The customer id comes from the parent, not from _CustomerId, so the row is tied
                // to whatever id the parent holds at save time.
                cm.Parameters.AddWithValue("@CustomerId", parent.CustomerId);
                // UsageTracker receives the procedure name, parameter name and value for each
                // tracked parameter.
                cm.Parameters.AddWithValue("@Balance", _Balance); UsageTracker.Instance.QueueUpField("BASE_CustomerBalance_Create", "@Balance", Balance);
                SqlParameter resultParamNewId = new SqlParameter("@newId", SqlDbType.Int);
                resultParamNewId.Direction = ParameterDirection.Output;
                cm.Parameters.Add(resultParamNewId);
                SqlParameter resultParamNewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                resultParamNewTimestamp.Direction = ParameterDirection.Output;

                cm.Parameters.Add(resultParamNewTimestamp);
                cm.ExecuteNonQuery();
                // The output id replaces the negative id and the output timestamp replaces the
                // buffer; MarkOld then routes later saves through Update.
                _CustomerBalanceId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }
        #endregion

        #region Update

        internal virtual void Update(GenCustomer parent, SqlConnection cn)
        {
            if (!IsDirty) { return; }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_CustomerBalance_Update";
                cm.Parameters.AddWithValue("@CustomerBalanceId", _CustomerBalanceId); UsageTracker.Instance.QueueUpField("BASE_CustomerBalance_Update", "@CustomerBalanceId", CustomerBalanceId);
                // The timestamp from the last load or save is sent with the row, and @newTimestamp
                // replaces it afterwards, so the next Update sends the current value.
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp); UsageTracker.Instance.QueueUpField("BASE_CustomerBalance_Update", "@Timestamp", Timestamp);
                cm.Parameters.AddWithValue("@CustomerId", parent.CustomerId);
                cm.Parameters.AddWithValue("@Balance", _Balance); UsageTracker.Instance.QueueUpField("BASE_CustomerBalance_Update", "@Balance", Balance);
                SqlParameter resultParamNewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                resultParamNewTimestamp.Direction = ParameterDirection.Output;
                cm.Parameters.Add(resultParamNewTimestamp);
                cm.ExecuteNonQuery();
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }
        #endregion

        #region DeleteSelf

        internal virtual void DeleteSelf(GenCustomer parent, SqlConnection cn)
        {
            // A clean object is skipped, and a new one was never stored, so no delete command is
            // sent for it.
            if (!IsDirty) { return; }
            if (this.IsNew) { return; }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_CustomerBalance_Delete";
                cm.Parameters.AddWithValue("@CustomerBalanceId", _CustomerBalanceId);
                cm.ExecuteNonQuery();
            }
            // Once the row is gone the object is marked new, so saving it again would insert it.
            MarkNew();
        }
        #endregion

        #endregion


        #endregion

    }

    [Serializable]
    public class CustomerBalance : GenCustomerBalance
    {
        /// <summary>
        /// Built on first access and then reused; building it runs the constructor, which takes one
        /// id from the shared counter.
        /// </summary>
        protected static CustomerBalance securityInstance;
        public static CustomerBalance SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new CustomerBalance();
                return securityInstance;
            }
        }

        #region Factory Methods
        /// <summary>
        /// Internal factories are the way to create instances, because the constructors are
        /// protected.
        /// </summary>
        internal static CustomerBalance NewCustomerBalance()
        {
            return new CustomerBalance();
        }
        internal static CustomerBalance GetCustomerBalance(NullableDataReader dr)
        {
            return new CustomerBalance(dr);
        }
        #endregion

        #region Constructor
        protected CustomerBalance()
        { }
        protected CustomerBalance(NullableDataReader dr)
            : base(dr)
        { }
        #endregion

        /// <summary>
        /// A cloned CustomerBalance starts with a zero balance.
        /// </summary>
        internal override void DoCustomCloneFrom(CustomerBalance source)
        {
            // Zeroes Balance after CloneFrom has copied it, so a clone of a row with Balance
            // 150.25 keeps that CustomerId and starts at 0; CloneFrom's rule check then runs on
            // the zero.
            _Balance = 0m;
        }
    }
}
