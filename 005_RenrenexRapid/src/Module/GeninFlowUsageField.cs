/*
 * Holds one usage-field record, a field type and a count, of a parent usage entry as a CSLA child
 * business object, and reads and writes it through SQL Server stored procedures. New objects take
 * a temporary negative id from a counter shared by the class. Objects built from a reader take the
 * stored id in Fetch and are marked old. Insert, Update or DeleteSelf run with the saving parent
 * and its connection, and keep the returned id and timestamp. FieldType is checked against a
 * 200-character limit, and the remaining hooks are empty virtual methods for derived classes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using log4net;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GeninFlowUsageField : RenrenexBusinessBase<inFlowUsageField>, Renrenex.Rapid.Base.IRenrenexBusinessBase, Renrenex.Rapid.Base.IObjectWithTimestamp {

    #region Business Properties and Methods

        protected int _inFlowUsageFieldId;
        [System.ComponentModel.DataObjectFieldAttribute(true, true)]
        public virtual int inFlowUsageFieldId
        {
            get { return _inFlowUsageFieldId; }
        }
        
        /// <summary>
        /// Eight-byte row version from the last read or write. Fetch fills this array in place,
        /// while Insert and Update swap in the array returned by the procedure.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }
        
        protected int _inFlowUsageId;
        public virtual int inFlowUsageId
        {
            get { return _inFlowUsageId; }
            set
            {
                // Assigning the current value is ignored, so it neither marks the object dirty nor
                // reruns rules.
                if (_inFlowUsageId != value)
                {
                    _inFlowUsageId = value;
                    PropertyHasChanged("inFlowUsageId");
                }
            }
        }
        
        protected string _FieldType = string.Empty;
        public virtual string FieldType
        {
            get { return _FieldType; }
            set
            {
                // Null becomes an empty string, so FieldType is never null after a set.
                if (value == null) { value = string.Empty; }
                if (_FieldType != value)
                {
                    _FieldType = value;
                    PropertyHasChanged("FieldType");
                }
            }
        }
        
        protected int _Count;
        public virtual int Count
        {
            get { return _Count; }
            set
            {
                if (_Count != value)
                {
                    _Count = value;
                    PropertyHasChanged("Count");
                }
            }
        }

    #region Validation Logic

        /// <summary>
        /// Returns a separate copy of the broken rules, which is empty when every rule passes.
        /// </summary>
        public virtual System.Collections.Generic.List<BrokenRule> GetFullBrokenRules()
        {
            System.Collections.Generic.List<BrokenRule> l = new System.Collections.Generic.List<BrokenRule>();
            foreach (BrokenRule b in BrokenRulesCollection)
            {
                l.Add(b);
            }
            return l;
        }

        protected override void AddBusinessRules()
        {
            // The 200-character limit on FieldType is added before any custom rules. A longer
            // value is accepted by the setter and then shows up as a broken rule.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("FieldType",200));
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {

        }
        #endregion

        public bool NoNeedForSaving()
        {
            // Saving decisions belong to the root object, so a child only raises the
            // application-flow exception.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #region Authorization / CASL

        protected override void AddAuthorizationRules()
        {

        }

        /// <summary>
        /// All four checks in this region answer true unless a derived class overrides them.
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


        protected override object GetIdValue()
        {
            // The id value serves as the object's identity, so two unsaved fields differ by their
            // distinct negative ids.
            return _inFlowUsageFieldId;
        }

        public static void DeleteinFlowUsageField(int id)
        {
            // The delete permission is asked of SecurityInstance first; when it refuses,
            // SecurityException is thrown before DataPortal.Delete is called.
            if (!(inFlowUsageField.SecurityInstance.CanDeleteObject()))
                throw new System.Security.SecurityException("User not authorized to remove inFlowUsageField");
            DataPortal.Delete(new Criteria(id));
        }

        internal virtual void GenDoBeforeSave(GeninFlowUsage parent)
        {
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GeninFlowUsage parent)
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {
            
        }

        internal virtual void DoAfterSave()
        {
            
        }

        public virtual void CloneFrom(inFlowUsageField source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies the parent link, type and count but not the id or timestamp, so the target keeps
        /// its own identity and new state. It is marked dirty so the next save writes it, and rules
        /// run after DoCustomCloneFrom so custom changes are validated too.
        /// </summary>
        protected virtual void CloneFrom(inFlowUsageField source, bool doCustomCloneFrom)
        {
            _inFlowUsageId = source._inFlowUsageId;
            _FieldType = source._FieldType;
            _Count = source._Count;

            MarkDirty();
            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }
            ValidationRules.CheckRules();
        }
        
        internal virtual void DoCustomCloneFrom(inFlowUsageField source)
        {
                
        }


        /// <summary>
        /// Attaches a handler only if the derived class supplies one.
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
        /// Temporary ids count down from -1 under TimedLock on the class-wide lock object. Example:
        /// the first three new fields get -1, -2 and -3, and _lastId is left at -4. Reaching
        /// int.MinValue hands out -1 and resets the counter to -1.
        /// </summary>
        private int SetNewId()
        {
            int returnValue;
            using (TimedLock.Lock(_lastLockObject))
            {
                returnValue = _lastId--;
                if (returnValue == int.MinValue)
                {
                    returnValue = -1;
                    _lastId = -1;
                }
                _inFlowUsageFieldId = returnValue;
                returnValue = _inFlowUsageFieldId;
            }
            return returnValue;
        }

        #endregion


        #region Factory Methods
		
        /// <summary>
        /// Fresh objects get their temporary id before anything else, and rules are checked at the
        /// end so broken rules are current right after construction.
        /// </summary>
        protected GeninFlowUsageField()
        {
            SetNewId();
            // Prevent direct creation
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// The reader constructor skips SetNewId because Fetch supplies the stored id, and it runs
        /// Fetch after the static defaults so the stored values win.
        /// </summary>
        protected GeninFlowUsageField(NullableDataReader dr)
        {
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        protected virtual void SetStaticDefaultValues()
        {
            
        }

        #endregion

        #region Own Logic for Generated Factory Methods
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            
            // Restores the derived handler on a deserialized copy.
            AddPropertyChangedHandler();
        }

        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        internal void MarkAsClean()
        {
            // While MarkClean runs, the flag stops OnUnknownPropertyChanged from passing the
            // notification to the base class; it is reset immediately afterwards.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        private bool suppressUnknowPropertyChanged;

        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }
        #endregion

        #region Data Access - Common

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }
        #endregion

        #region Data Access - Create
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {

        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
            
        }
        /// <summary>
        /// RunLocal keeps creation on the caller's side of the data portal; defaults come before
        /// the rule check so the rules judge them.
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



        #region Data Access - Fetch

        protected virtual void Fetch(NullableDataReader dr)
        {
            // Columns are read by name, and the timestamp is copied into the existing eight-byte
            // array. MarkOld then flags the object as stored and clean, so its next save is an
            // update.
            _inFlowUsageFieldId = dr.GetInt32("inFlowUsageFieldId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _inFlowUsageId = dr.GetInt32("inFlowUsageId");
            _FieldType = dr.GetString("FieldType");
            _Count = dr.GetInt32("Count");
            
            MarkOld();
            ValidationRules.CheckRules();
            
        }
        #endregion

        #region Data Access - Insert

        internal virtual void Insert(GeninFlowUsage parent, SqlConnection cn)
        {
            // A field that is not dirty is not inserted.
            if (!IsDirty)
                return ;
            
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SYS_inFlowUsageField_Create";
                // The row is linked to the saving parent's inFlowUsageId. This object's own
                // inFlowUsageId field is neither sent nor updated here, and the link is not queued
                // to UsageTracker.
                cmd.Parameters.AddWithValue("@inFlowUsageId", parent.inFlowUsageId);
                cmd.Parameters.AddWithValue("@FieldType", _FieldType);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageField_Create", "@FieldType", this.FieldType);
                cmd.Parameters.AddWithValue("@Count", _Count);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageField_Create", "@Count", this.Count);
                SqlParameter param;
                // Output parameters return the database id, which replaces the temporary negative
                // one, and the new row version for later updates.
                param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
                _inFlowUsageFieldId = (int)cmd.Parameters["@newId"].Value;   
                _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
            }
            
            // With IsNew now false, a later change goes through Update instead of a second insert.
            MarkOld();
        }		

        #endregion

        #region Data Access - Update

        internal virtual void Update(GeninFlowUsage parent, SqlConnection cn)
        {
            if (!IsDirty)
                return ;
            
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SYS_inFlowUsageField_Update";
                // The row is addressed by this object's id together with the last known timestamp.
                // If ExecuteNonQuery throws, the timestamp and dirty state are left unchanged
                // because the lines after it do not run.
                cmd.Parameters.AddWithValue("@inFlowUsageFieldId", _inFlowUsageFieldId);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageField_Update", "@inFlowUsageFieldId", this.inFlowUsageFieldId);
                cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageField_Update", "@Timestamp", this.Timestamp);
                cmd.Parameters.AddWithValue("@inFlowUsageId", parent.inFlowUsageId);
                cmd.Parameters.AddWithValue("@FieldType", _FieldType);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageField_Update", "@FieldType", this.FieldType);
                cmd.Parameters.AddWithValue("@Count", _Count);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageField_Update", "@Count", this.Count);
                SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
                // Keeping the returned row version means the next Update sends the value the
                // database holds now.
                _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
            }
            
            MarkOld();
        }

        #endregion

        #region Data Access - DeleteSelf

        internal virtual void DeleteSelf(GeninFlowUsage parent, SqlConnection cn)
        {
            // Clean objects and objects never stored are both skipped, so only stored rows are
            // sent to the delete procedure.
            if (!IsDirty)
                return ;
            
            if (IsNew)
                return;
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SYS_inFlowUsageField_Delete";
                cmd.Parameters.AddWithValue("@inFlowUsageFieldId", _inFlowUsageFieldId);
                cmd.ExecuteNonQuery();
            }
            
            // flag all object as new
            MarkNew();
        }

        #endregion

        #region Criteria

        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(inFlowUsageField));
        /// <summary>
        /// Shared countdown for SetNewId, separate from the action class's counter and guarded by
        /// _lastLockObject.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        /// <summary>
        /// Wraps the id passed to DataPortal.Delete, and the base constructor tags it with the
        /// field business type.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            public Criteria(int id) : base(typeof(inFlowUsageField))
            {
                _id = id;
            }
        }

        #endregion

    }
}
