/*
 * Holds one balance amount for a vendor as a child business object, loaded from a reader row and
 * persisted through stored procedures on a connection its caller supplies. A static counter shared
 * by all instances gives each new object a negative id, which Insert overwrites with the @newId
 * output, while Insert and Update both refresh the timestamp from @newTimestamp. Insert, Update
 * and DeleteSelf each return at once when the object is clean, and DeleteSelf also skips objects
 * never stored. Property reads and writes go through the permission checks, and the empty virtual
 * Do methods are where a subclass adds defaults, rules, handlers and clone behaviour.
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
    /// Base class with the fields, data access and overridable hooks for a vendor's balance.
    /// </summary>
    [Serializable]
    public class GenVendorBalance : RenrenexBusinessBase<VendorBalance>, IRenrenexBusinessBase, IObjectWithTimestamp
    {
        /// <summary>
        /// Logger tied to VendorBalance; new hides any log field inherited from the base.
        /// </summary>
        [NonSerialized]
        protected readonly new static log4net.ILog log = log4net.LogManager.GetLogger(typeof(VendorBalance));
        protected int _VendorBalanceId = default(int);
        /// <summary>
        /// Declared as key and identity for data binding; having no setter, it is changed only by
        /// SetNewId, Fetch and Insert.
        /// </summary>
        [DataObjectField(true, true)]
        public virtual int VendorBalanceId
        {
            get
            {
                // Reading is allowed only when CanReadProperty passes; otherwise a
                // SecurityException naming the resource key and the property is thrown, the same
                // pattern used by each property here.
                if (CanReadProperty("VendorBalanceId"))
                    return _VendorBalanceId;
                throw new SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "VendorBalanceId"));
            }
        }
        /// <summary>
        /// One counter for all instances, starting at -1 and decreasing, so every new object
        /// receives its own negative id before it is saved.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        private int SetNewId()
        {
            int result;
            // Holding the shared lock object makes the read, the decrement and the id assignment a
            // single step across threads.
            using (TimedLock.Lock(_lastLockObject))
            {
                // The current value is handed out and the counter then steps down, for example -3
                // for this object and -4 left for the next.
                result = _lastId--;
                // Handing out Int32.MinValue would leave the counter wrapped to Int32.MaxValue
                // after the unchecked decrement, so both restart at -1.
                if (result == Int32.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }
                _VendorBalanceId = result;
            }
            return result;
        }
        /// <summary>
        /// Starts as an empty eight-byte array, is filled in place by Fetch, and is swapped for the
        /// returned array after Insert or Update.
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
        protected int _VendorId = default(int);
        public virtual int VendorId
        {
            get
            {
                if (CanReadProperty("VendorId"))
                    return _VendorId;
                throw new SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "VendorId"));
            }
            set
            {
                if (CanWriteProperty("VendorId"))
                {
                    // Only a different value is stored and reported through PropertyHasChanged, so
                    // writing the current value again leaves the object clean.
                    if (!_VendorId.Equals(value))
                    {
                        _VendorId = value;
                        PropertyHasChanged("VendorId");
                    }
                }
                else
                    throw new SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "VendorId"));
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
        /// Returns a separate list built from BrokenRulesCollection, so later rule changes don't
        /// alter what the caller holds.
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
            // The precision rule for Balance, with arguments 21 and 5, is registered first, and
            // DoAddCustomBusinessRules can only add rules after it.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Balance", 21, 5));
            DoAddCustomBusinessRules();
        }
        protected virtual void DoAddCustomBusinessRules() { }
        /// <summary>
        /// Meant for root objects: it calls the application flow exception helper with that message
        /// before returning true.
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
        /// Each permission method returns true unless overridden; DeleteVendorBalance relies on
        /// CanDeleteObject through VendorBalance.SecurityInstance.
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
        /// Gives the base class the id field, so identity is the negative id until Insert writes
        /// the database value.
        /// </summary>
        protected override object GetIdValue()
        {
            return _VendorBalanceId;
        }
        /// <summary>
        /// Deletes the VendorBalance.
        /// </summary>
        /// <param name="id">Id of the VendorBalance.</param>
        public static void DeleteVendorBalance(int id)
        {
            // With only an id to go on, the permission check is made on
            // VendorBalance.SecurityInstance.
            if (!VendorBalance.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove VendorBalance");

            // The id is wrapped in the nested Criteria and handed to DataPortal.Delete.
            DataPortal.Delete(new Criteria(id));
        }

        #region Methods
        /// <summary>
        /// Override this to add code in to go before the db actions in Save.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenVendor parent)
        {
            // The parent is accepted for the caller's signature but not used; control passes to
            // the parameterless DoBeforeSave.
            DoBeforeSave();
        }

        /// <summary>
        /// Override this to add code in to go after the db actions in Save.
        /// </summary>
        internal virtual void GenDoAfterSave(GenVendor parent)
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
        /// Clones all properties from another VendorBalance
        /// </summary>
        public virtual void CloneFrom(VendorBalance source)
        {
            CloneFrom(source, true);
        }
        /// <summary>
        /// Clones all properties from another VendorBalance
        /// </summary>
        protected virtual void CloneFrom(VendorBalance source, bool doCustomCloneFrom)
        {
            // VendorId and Balance are the only values taken from the source, so the id and
            // timestamp stay those of this object.
            _VendorId = source._VendorId;
            _Balance = source._Balance;
            // The fields were written directly, so the object is made dirty by hand; a clean clone
            // would be skipped by Insert.
            MarkDirty();
            // With doCustomCloneFrom false the subclass hook is bypassed and only the two copied
            // fields apply.
            if (doCustomCloneFrom)
            { DoCustomCloneFrom(source); }
            // Rules are checked last, on the values left after the copy and the hook.
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Override to copy custom properties from another VendorBalance
        /// </summary>
        internal virtual void DoCustomCloneFrom(VendorBalance source) { ; }


        #endregion


        #region Initialization
        protected virtual void AddPropertyChangedHandler()
        {
            // A null handler from DoGetPropertyChangedEventHandler leaves PropertyChanged without
            // a subscription.
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                this.PropertyChanged += handler;
        }
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
        /// <summary>
        /// After deserialization the hook's handler is subscribed again, matching what both
        /// constructors do.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }
        #endregion


        #region Constructor

        /// <summary>
        /// For new objects the id is taken before anything else, then the object is marked as a
        /// child, defaults and the handler are set, and the rules are checked.
        /// </summary>
        protected GenVendorBalance()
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
        /// For loaded objects SetNewId is skipped because the row supplies the id, and Fetch runs
        /// after the defaults so the row wins.
        /// </summary>
        protected GenVendorBalance(NullableDataReader dr)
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


        /// <summary>
        /// Set only for the duration of MarkAsClean.
        /// </summary>
        private bool suppressUnknowPropertyChanged = false;
        internal void MarkAsDirty()
        {
            this.MarkDirty();
        }
        internal void MarkAsClean()
        {
            // The flag makes OnUnknownPropertyChanged skip the base call while MarkClean runs, so
            // clearing the dirty state sends no change notification.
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
                : base(typeof(VendorBalance))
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
        /// RunLocal runs creation where it is called; DoSetDefaultValues precedes the rules pass.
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
            // Values are taken by column name, and the eight timestamp bytes are copied into the
            // existing buffer.
            _VendorBalanceId = dr.GetInt32("VendorBalanceId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _VendorId = dr.GetInt32("VendorId");
            _Balance = dr.GetDecimal("Balance");
            // MarkOld leaves the object stored and clean, so only a later edit makes a save call
            // Update.
            MarkOld();
            ValidationRules.CheckRules();
        }
        #endregion

        #region Insert

        internal virtual void Insert(GenVendor parent, SqlConnection cn)
        {
            // A clean object writes nothing, even if it is new.
            if (!IsDirty) { return; }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorBalance_Create";
                // The vendor id is taken from the parent, not from _VendorId, so the row follows
                // the parent's id at save time.
                cm.Parameters.AddWithValue("@VendorId", parent.VendorId);
                // Each tracked parameter is also queued with UsageTracker under the procedure and
                // parameter names.
                cm.Parameters.AddWithValue("@Balance", _Balance); UsageTracker.Instance.QueueUpField("BASE_VendorBalance_Create", "@Balance", Balance);
                SqlParameter resultParamNewId = new SqlParameter("@newId", SqlDbType.Int);
                resultParamNewId.Direction = ParameterDirection.Output;
                cm.Parameters.Add(resultParamNewId);
                SqlParameter resultParamNewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                resultParamNewTimestamp.Direction = ParameterDirection.Output;

                cm.Parameters.Add(resultParamNewTimestamp);
                cm.ExecuteNonQuery();
                // The database id from @newId replaces the negative id, and the returned timestamp
                // replaces the buffer before MarkOld.
                _VendorBalanceId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }
        #endregion

        #region Update

        internal virtual void Update(GenVendor parent, SqlConnection cn)
        {
            if (!IsDirty) { return; }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorBalance_Update";
                // The row is identified by _VendorBalanceId, and the timestamp held since the last
                // load or save goes with it.
                cm.Parameters.AddWithValue("@VendorBalanceId", _VendorBalanceId); UsageTracker.Instance.QueueUpField("BASE_VendorBalance_Update", "@VendorBalanceId", VendorBalanceId);
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp); UsageTracker.Instance.QueueUpField("BASE_VendorBalance_Update", "@Timestamp", Timestamp);
                cm.Parameters.AddWithValue("@VendorId", parent.VendorId);
                cm.Parameters.AddWithValue("@Balance", _Balance); UsageTracker.Instance.QueueUpField("BASE_VendorBalance_Update", "@Balance", Balance);
                SqlParameter resultParamNewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                resultParamNewTimestamp.Direction = ParameterDirection.Output;
                cm.Parameters.Add(resultParamNewTimestamp);
                cm.ExecuteNonQuery();
                // The fresh timestamp is kept so the next Update sends the value the row now has.
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }
        #endregion

        #region DeleteSelf

        internal virtual void DeleteSelf(GenVendor parent, SqlConnection cn)
        {
            // Only a dirty object that has been stored gets a delete; a new object has no row to
            // remove.
            if (!IsDirty) { return; }
            if (this.IsNew) { return; }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorBalance_Delete";
                cm.Parameters.AddWithValue("@VendorBalanceId", _VendorBalanceId);
                cm.ExecuteNonQuery();
            }
            // With its row removed, the object is marked new, so a further save would insert it
            // again.
            MarkNew();
        }
        #endregion

        #endregion


        #endregion

    }
}
