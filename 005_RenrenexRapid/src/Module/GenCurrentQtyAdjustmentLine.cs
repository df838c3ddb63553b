/*
 * Holds one adjustment line as a CSLA child object: a location id, a sublocation text and a
 * decimal quantity, plus its database id and row timestamp. New lines get a temporary negative id
 * from a static counter shared by all lines. Lines loaded from a reader take their id, timestamp
 * and values from it and are marked old. The owning list drives persistence by calling Insert,
 * Update or DeleteSelf with the parent and an open SqlConnection, and these methods store the id
 * and timestamp the database returns. Validation, permission checks, cloning and before/after-save
 * hooks are overridable points for the derived line class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// CurrentQtyAdjustmentLine Summary
    ///		No description yet.
    /// </summary>
    /// <remarks>
    /// <br/>
    /// - <b> Specified by the System Designers. You MUST NOT ANYTHING CHANGE HERE. </b>
    /// <br/>
    /// </remarks>
    [Serializable()]
    public partial class GenCurrentQtyAdjustmentLine : RenrenexBusinessBase<CurrentQtyAdjustmentLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithBasicQuantity
    {
        /// <summary>
        /// Logger for this class.
        /// </summary>
        [NonSerialized()]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CurrentQtyAdjustmentLine));

        /// <summary>
        /// True only while MarkAsClean runs, so the unknown-property notification raised by
        /// MarkClean is not passed on.
        /// </summary>
        private bool suppressUnknowPropertyChanged = false;

        #region Business Properties and Methods

        /// <summary>
        /// Declares the property as primary key and identity for data binding. It is negative until
        /// Insert stores the id returned by the database.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        public virtual int CurrentQtyAdjustmentLineId
        {
            get
            {
                return _CurrentQtyAdjustmentLineId;
            }
        }
        protected int _CurrentQtyAdjustmentLineId = 0;

        public virtual Byte[] Timestamp
        {
            get
            {
                return _Timestamp;
            }
        }
        /// <summary>
        /// An eight-byte row version. Fetch fills it, Insert and Update replace it with the value
        /// returned by the stored procedure, and Update sends the current value with the other
        /// fields.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        public virtual int CurrentQtyAdjustmentId
        {
            get
            {
                return _CurrentQtyAdjustmentId;
            }
            set
            {
                // Each setter assigns the value and raises the change notification only when the
                // value differs, so writing the same value leaves the object unchanged and does
                // not rerun rules.
                if (_CurrentQtyAdjustmentId != value)
                {
                    _CurrentQtyAdjustmentId = value;
                    PropertyHasChanged("CurrentQtyAdjustmentId");
                }
            }
        }
        protected int _CurrentQtyAdjustmentId = 0;

        public virtual int LocationId
        {
            get
            {
                return _LocationId;
            }
            set
            {
                if (_LocationId != value)
                {
                    _LocationId = value;
                    PropertyHasChanged("LocationId");
                }
            }
        }
        protected int _LocationId = 0;

        public virtual string Sublocation
        {
            get
            {
                return _Sublocation;
            }
            set
            {
                // Null is stored as an empty string, so Sublocation is never null and comparisons
                // on it need no null check.
                if (value == null)
                {
                    value = String.Empty;
                }

                if (_Sublocation != value)
                {
                    _Sublocation = value;
                    PropertyHasChanged("Sublocation");
                }
            }
        }
        protected string _Sublocation = String.Empty;

        public virtual decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                if (_Quantity != value)
                {
                    _Quantity = value;
                    PropertyHasChanged("Quantity");
                }
            }
        }
        protected decimal _Quantity = 0;

        /// <summary>
        /// Returns a new list copied from this object's own broken rules, so callers can change it
        /// without touching the rules collection.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> brokenRules = new List<BrokenRule>();

            // This instance rules 
            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                brokenRules.Add(rule);
            }

            return brokenRules;
        }

        #endregion

        #region Broken Rules

        protected override void AddBusinessRules()
        {
            #region CommonValidationRules-Sample

            // Rules are registered per property name and rerun when that property reports a
            // change. The derived class adds its own rules through DoAddCustomBusinessRules, which
            // is called last.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Sublocation", 100));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));

            #endregion

            #region CommonFormatValidationRules

            ValidationRules.AddRule(CommonValidationRules.LocationRequired, new RuleArgs("LocationId"));

            #endregion

            #region Custom Business Rule Callback Method

            DoAddCustomBusinessRules();

            #endregion
        }

        /// <summary>
        /// Callback method for adding custom business rule.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #endregion

        #region Auth

        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Each permission check returns true here. The derived class can override them, and
        /// DeleteCurrentQtyAdjustmentLine checks CanDeleteObject through the shared
        /// SecurityInstance.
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
        #endregion

        #region Common Methods

        /// <summary>
        /// CSLA uses this value to identify the object, so new lines are told apart by their
        /// distinct negative ids.
        /// </summary>
        protected override object GetIdValue()
        {
            return _CurrentQtyAdjustmentLineId;
        }

        #endregion

        #region Delete Methods
        /// <summary>
        /// Deletes a stored line directly by id through the data portal, using the Criteria class
        /// nested in this partial type, after the delete permission check passes.
        /// </summary>
        public static void DeleteCurrentQtyAdjustmentLine(int id)
        {
            if (!CurrentQtyAdjustmentLine.SecurityInstance.CanDeleteObject())
            {
                throw new System.Security.SecurityException("User not authorized to remove CurrentQtyAdjustmentLine");
            }
            DataPortal.Delete(new Criteria(id));
        }
        #endregion

        #region Callback Methods

        /// <summary>
        /// These forward to the parameterless DoBeforeSave and DoAfterSave overrides; the line list
        /// calls them for each child after running its own hook.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenCurrentQtyAdjustment parent)
        {
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GenCurrentQtyAdjustment parent)
        {
            DoAfterSave();
        }

        /// <summary>
        /// Callback method for do something before save.
        /// </summary>
        internal virtual void DoBeforeSave()
        {
        }

        /// <summary>
        /// Callback method for do something after save.
        /// </summary>
        internal virtual void DoAfterSave()
        {
        }

        #endregion

        #region CloneFrom

        /// <summary>
        /// Initialize this instance's data from the specified one.
        /// </summary>
        /// <param name="source"></param>
        public virtual void CloneFrom(CurrentQtyAdjustmentLine source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies the business fields but not the line id or timestamp, so the copy keeps its own
        /// negative id and is saved as a separate row. MarkDirty is needed because the fields are
        /// written directly, bypassing the setters' change tracking. Rules are checked last so they
        /// also see values copied by DoCustomCloneFrom.
        /// </summary>
        protected virtual void CloneFrom(CurrentQtyAdjustmentLine source, bool doCustomCloneFrom)
        {
            _CurrentQtyAdjustmentId = source._CurrentQtyAdjustmentId;
            _LocationId = source._LocationId;
            _Sublocation = source._Sublocation;
            _Quantity = source._Quantity;
            MarkDirty();

            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }

            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(CurrentQtyAdjustmentLine source)
        {
        }

        #endregion

        #region Custom Mehtods

        /// <summary>
        /// Subscribes only when the derived class supplies a handler; both constructors call this,
        /// and so does OnDeserialized.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler eventHandler = DoGetPropertyChangedEventHandler();
            if (eventHandler != null)
            {
                PropertyChanged += eventHandler;
            }
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        #region Id Generation

        /// <summary>
        /// Shared by all lines in the process and guarded by _lastLockObject, so lines created at
        /// the same time on different threads get distinct ids.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        private int SetNewId()
        {
            using (TimedLock.Lock(_lastLockObject))
            {
                // Keep this operation atomic.
                int result = _lastId--;
                if (result == Int32.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }
                _CurrentQtyAdjustmentLineId = result;
            }
            return _CurrentQtyAdjustmentLineId;
        }

        #endregion

        /// <summary>
        /// Reattaches the optional PropertyChanged handler on the deserialized copy, as the
        /// constructors do.
        /// </summary>
        protected override void OnDeserialized(StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor is protected. Use the factory methods of the derived class.
        /// </summary>
        protected GenCurrentQtyAdjustmentLine()
        {
            // Order matters: the id and child status are set first, then defaults and the handler.
            // Rules are checked last so a brand-new line already carries its broken rules.
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Constructor loading the data from the given database reader.
        /// </summary>
        /// <param name="dr">Given database reader value.</param>
        protected GenCurrentQtyAdjustmentLine(NullableDataReader dr)
        {
            // There is no SetNewId call here because Fetch overwrites the id with the stored one.
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Callback method for setting static default values.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }

        #endregion

        #region State Methods

        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        internal void MarkAsClean()
        {
            // The flag is set around MarkClean so OnUnknownPropertyChanged below drops its
            // notification, and it is cleared afterwards so later notifications go through.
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

        #endregion

        #region DataPortal Methods

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Callback method for do something before save on the server.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }

        /// <summary>
        /// Callback method for do something after save on the server.
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        /// <summary>
        /// RunLocal makes the data portal run creation in the calling process. It only applies
        /// defaults and checks rules.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Callback method for setting default values.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }

        /// <summary>
        /// Loads the data of this object from the given database reader.
        /// </summary>
        /// <param name="dr">The DataReader object.</param>
        protected virtual void Fetch(NullableDataReader dr)
        {
            _CurrentQtyAdjustmentLineId = dr.GetInt32("CurrentQtyAdjustmentLineId");
            // Reads exactly 8 bytes of the row version into the existing _Timestamp buffer,
            // starting at offset 0.
            dr.GetBytes("Timestamp", 0L, _Timestamp, 0, 8);
            _CurrentQtyAdjustmentId = dr.GetInt32("CurrentQtyAdjustmentId");
            _LocationId = dr.GetInt32("LocationId");
            _Sublocation = dr.GetString("Sublocation");
            _Quantity = dr.GetDecimal("Quantity");
            // MarkOld records the line as existing in the database and not dirty, so a later save
            // of the list calls Update rather than Insert.
            MarkOld();
            ValidationRules.CheckRules();
        }

        internal virtual void Insert(GenCurrentQtyAdjustment parent, SqlConnection cn)
        {
            // Unchanged lines are skipped. The list calls Insert only for lines still marked new.
            if (!IsDirty)
            {
                return;
            }

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "";

                // The foreign key comes from the parent, not from _CurrentQtyAdjustmentId, so the
                // stored line points at the adjustment being saved.
                cm.Parameters.AddWithValue("@CurrentQtyAdjustmentId", parent.CurrentQtyAdjustmentId);
                cm.Parameters.AddWithValue("@LocationId", _LocationId);
                UsageTracker.Instance.QueueUpField("", "@LocationId", LocationId);
                cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
                UsageTracker.Instance.QueueUpField("", "@Sublocation", Sublocation);
                cm.Parameters.AddWithValue("@Quantity", _Quantity);
                UsageTracker.Instance.QueueUpField("", "@Quantity", Quantity);

                // Output parameters return the id and row version generated by the database.
                SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);

                cm.ExecuteNonQuery();

                // Replaces the temporary negative id given by SetNewId with the stored row's id.
                _CurrentQtyAdjustmentLineId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }

        internal virtual void Update(GenCurrentQtyAdjustment parent, SqlConnection cn)
        {
            if (!IsDirty)
            {
                return;
            }

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "";

                // The row is identified by its stored id, and the current timestamp is sent along
                // with the new values.
                cm.Parameters.AddWithValue("@CurrentQtyAdjustmentLineId", _CurrentQtyAdjustmentLineId);
                UsageTracker.Instance.QueueUpField("", "@CurrentQtyAdjustmentLineId", CurrentQtyAdjustmentLineId);
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                UsageTracker.Instance.QueueUpField("", "@Timestamp", Timestamp);
                cm.Parameters.AddWithValue("@CurrentQtyAdjustmentId", parent.CurrentQtyAdjustmentId);
                cm.Parameters.AddWithValue("@LocationId", _LocationId);
                UsageTracker.Instance.QueueUpField("", "@LocationId", LocationId);
                cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
                UsageTracker.Instance.QueueUpField("", "@Sublocation", Sublocation);
                cm.Parameters.AddWithValue("@Quantity", _Quantity);
                UsageTracker.Instance.QueueUpField("", "@Quantity", Quantity);

                SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);

                cm.ExecuteNonQuery();

                // Only the timestamp changes on update; the id stays the same.
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }

        internal virtual void DeleteSelf(GenCurrentQtyAdjustment parent, SqlConnection cn)
        {
            // Returns without deleting when the line is not dirty or is still new; a new line has
            // no stored row to remove.
            if (!IsDirty)
            {
                return;
            }
            if (IsNew)
            {
                return;
            }

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "";
                cm.Parameters.AddWithValue("@CurrentQtyAdjustmentLineId", _CurrentQtyAdjustmentLineId);
                cm.ExecuteNonQuery();
            }
            // After deletion the object is marked new again, so saving it later would insert it as
            // a fresh row.
            MarkNew();
        }

        #endregion
    }
}
