/*
 * Holds one usage-action record of a parent usage entry as a CSLA child business object and moves
 * it to and from SQL Server through stored procedures. New objects get a temporary negative id
 * from a counter shared across the class. Objects built from a data reader row take the stored id
 * in Fetch, which marks them old. When the parent saves, it passes its open connection to Insert,
 * Update or DeleteSelf. Each of these runs a stored procedure and keeps the returned id and
 * timestamp. Property setters report real changes so CSLA tracks dirtiness and reruns rules, and
 * the clone, default-value and property-changed hooks are empty virtual methods for derived
 * classes to fill.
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
    public class GeninFlowUsageAction : RenrenexBusinessBase<inFlowUsageAction>, Renrenex.Rapid.Base.IRenrenexBusinessBase, Renrenex.Rapid.Base.IObjectWithTimestamp {

    #region Business Properties and Methods

        protected int _inFlowUsageActionId;
        [System.ComponentModel.DataObjectFieldAttribute(true, true)]
        public virtual int inFlowUsageActionId
        {
            get { return _inFlowUsageActionId; }
        }
        
        /// <summary>
        /// Row version of the last read or write, eight bytes as SQL Server timestamp values are.
        /// Fetch copies into this array, while Insert and Update replace it with the array the
        /// procedure returns.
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
                // Only a real change calls PropertyHasChanged, so setting the same value leaves
                // the object clean and raises no event.
                if (_inFlowUsageId != value)
                {
                    _inFlowUsageId = value;
                    PropertyHasChanged("inFlowUsageId");
                }
            }
        }
        
        protected string _ActionType = string.Empty;
        public virtual string ActionType
        {
            get { return _ActionType; }
            set
            {
                // Null is stored as an empty string, so the field is never null after a set, and
                // assigning null when the value is already empty counts as no change.
                if (value == null) { value = string.Empty; }
                if (_ActionType != value)
                {
                    _ActionType = value;
                    PropertyHasChanged("ActionType");
                }
            }
        }
        
        protected int _TotalActionPerformed;
        public virtual int TotalActionPerformed
        {
            get { return _TotalActionPerformed; }
            set
            {
                if (_TotalActionPerformed != value)
                {
                    _TotalActionPerformed = value;
                    PropertyHasChanged("TotalActionPerformed");
                }
            }
        }

    #region Validation Logic

        /// <summary>
        /// Copies the current broken rules into a new list, so callers can keep or change it
        /// without touching the object's rule collection; the list is empty when all rules pass.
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
            // This type adds no built-in rules, so any rules come from DoAddCustomBusinessRules in
            // a derived class.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {

        }
        #endregion

        public bool NoNeedForSaving()
        {
            // A child is saved through its parent, so this hands straight to
            // ThrowNewApplicationFlowException with that message.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #region Authorization / CASL

        protected override void AddAuthorizationRules()
        {

        }

        /// <summary>
        /// Each permission check in this region returns true; derived classes may override them to
        /// restrict access.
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
            // The object's identity comes from this value, so unsaved items stay distinct through
            // their different negative ids.
            return _inFlowUsageActionId;
        }

        public static void DeleteinFlowUsageAction(int id)
        {
            // Permission is checked through the static SecurityInstance before the data portal is
            // reached; a refusal throws SecurityException and no delete is requested.
            if (!(inFlowUsageAction.SecurityInstance.CanDeleteObject()))
                throw new System.Security.SecurityException("User not authorized to remove inFlowUsageAction");
            DataPortal.Delete(new Criteria(id));
        }

        /// <summary>
        /// Called for each item by the list's GenDoBeforeSave; the parent is accepted here but not
        /// passed on to the hook.
        /// </summary>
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

        public virtual void CloneFrom(inFlowUsageAction source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies only the parent link and the two data fields. The id and timestamp stay this
        /// object's own, so a clone made into a fresh object stays new with its negative id, and
        /// Insert gives it a row of its own. MarkDirty makes the next save write it, and rules are
        /// checked last so they also see changes made by DoCustomCloneFrom.
        /// </summary>
        protected virtual void CloneFrom(inFlowUsageAction source, bool doCustomCloneFrom)
        {
            _inFlowUsageId = source._inFlowUsageId;
            _ActionType = source._ActionType;
            _TotalActionPerformed = source._TotalActionPerformed;

            MarkDirty();
            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }
            ValidationRules.CheckRules();
        }
        
        internal virtual void DoCustomCloneFrom(inFlowUsageAction source)
        {
                
        }


        /// <summary>
        /// Attaches the derived class's handler only when one is returned; it is called from both
        /// constructors and after deserialization.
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
        /// Hands out temporary ids -1, -2, -3 and so on from the class-wide counter inside
        /// TimedLock on the shared lock object. Example: with _lastId at -1 the call returns -1 and
        /// leaves -2. When the value handed out would be int.MinValue, -1 is used instead and the
        /// counter restarts at -1.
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
                _inFlowUsageActionId = returnValue;
                returnValue = _inFlowUsageActionId;
            }
            return returnValue;
        }

        #endregion


        #region Factory Methods
		
        /// <summary>
        /// Constructor for new items. It takes the temporary id first, then marks the object as a
        /// child, applies static defaults, attaches the handler and runs a first rule check, so the
        /// new object's broken rules are known at once.
        /// </summary>
        protected GeninFlowUsageAction()
        {
            SetNewId();
            // Prevent direct creation
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Constructor for rows read from the database. No temporary id is taken because Fetch sets
        /// the stored one, and Fetch runs after SetStaticDefaultValues so the read values overwrite
        /// the defaults.
        /// </summary>
        protected GeninFlowUsageAction(NullableDataReader dr)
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
            
            // A deserialized copy gets the derived handler attached again through
            // AddPropertyChangedHandler.
            AddPropertyChangedHandler();
        }

        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        internal void MarkAsClean()
        {
            // The flag makes OnUnknownPropertyChanged skip the notification while MarkClean runs.
            // It is cleared right after, so later notifications pass through.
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
        /// RunLocal keeps creation on the calling side of the data portal. Defaults are applied
        /// before rules are checked so the rules see them.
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
            // Reads one row by column name, and GetBytes copies at most eight bytes into the
            // existing timestamp array. MarkOld then records the object as stored and clean, so a
            // later save updates instead of inserting.
            _inFlowUsageActionId = dr.GetInt32("inFlowUsageActionId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _inFlowUsageId = dr.GetInt32("inFlowUsageId");
            _ActionType = dr.GetString("ActionType");
            _TotalActionPerformed = dr.GetInt32("TotalActionPerformed");
            
            MarkOld();
            ValidationRules.CheckRules();
            
        }
        #endregion

        #region Data Access - Insert

        internal virtual void Insert(GeninFlowUsage parent, SqlConnection cn)
        {
            // Objects that are not dirty, for instance after MarkAsClean, are skipped and get no
            // row.
            if (!IsDirty)
                return ;
            
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SYS_inFlowUsageAction_Create";
                // The foreign key comes from the saving parent rather than this object's own
                // inFlowUsageId, which Insert leaves unchanged. Unlike the other inputs, it is not
                // queued to UsageTracker.
                cmd.Parameters.AddWithValue("@inFlowUsageId", parent.inFlowUsageId);
                cmd.Parameters.AddWithValue("@ActionType", _ActionType);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageAction_Create", "@ActionType", this.ActionType);
                cmd.Parameters.AddWithValue("@TotalActionPerformed", _TotalActionPerformed);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageAction_Create", "@TotalActionPerformed", this.TotalActionPerformed);
                SqlParameter param;
                // Both outputs are read back after execution: the new id replaces the temporary
                // negative one, and the timestamp is kept for the next Update.
                param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
                _inFlowUsageActionId = (int)cmd.Parameters["@newId"].Value;   
                _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
            }
            
            // After MarkOld, IsNew is false, so the next parent save routes this object to Update
            // if it changes again.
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
                cmd.CommandText = "SYS_inFlowUsageAction_Update";
                // The row is found by this object's id, and the timestamp last read or written is
                // sent with it. If ExecuteNonQuery throws, the old timestamp and dirty state stay
                // as they were because the lines after it are not reached.
                cmd.Parameters.AddWithValue("@inFlowUsageActionId", _inFlowUsageActionId);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageAction_Update", "@inFlowUsageActionId", this.inFlowUsageActionId);
                cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageAction_Update", "@Timestamp", this.Timestamp);
                cmd.Parameters.AddWithValue("@inFlowUsageId", parent.inFlowUsageId);
                cmd.Parameters.AddWithValue("@ActionType", _ActionType);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageAction_Update", "@ActionType", this.ActionType);
                cmd.Parameters.AddWithValue("@TotalActionPerformed", _TotalActionPerformed);
				UsageTracker.Instance.QueueUpField("SYS_inFlowUsageAction_Update", "@TotalActionPerformed", this.TotalActionPerformed);
                SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param);
                cmd.ExecuteNonQuery();
                // Storing the returned row version means the next Update sends the current value.
                _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
            }
            
            MarkOld();
        }

        #endregion

        #region Data Access - DeleteSelf

        internal virtual void DeleteSelf(GeninFlowUsage parent, SqlConnection cn)
        {
            // Only dirty items that were already stored reach the database; a new item has no row,
            // so nothing is sent for it.
            if (!IsDirty)
                return ;
            
            if (IsNew)
                return;
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "SYS_inFlowUsageAction_Delete";
                cmd.Parameters.AddWithValue("@inFlowUsageActionId", _inFlowUsageActionId);
                cmd.ExecuteNonQuery();
            }
            
            // flag all object as new
            MarkNew();
        }

        #endregion

        #region Criteria

        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(inFlowUsageAction));
        /// <summary>
        /// Class-wide counter behind SetNewId. It holds the next temporary id, is shared by every
        /// instance of this class and is updated only under _lastLockObject.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        /// <summary>
        /// Carries the id for DataPortal.Delete, while the base class records the business type.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            public Criteria(int id) : base(typeof(inFlowUsageAction))
            {
                _id = id;
            }
        }

        #endregion

    }
}
