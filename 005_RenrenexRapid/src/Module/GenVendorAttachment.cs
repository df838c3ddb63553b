using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using log4net;
using System.Collections.Generic;
using Csla.Validation;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Security;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// VendorAttachmentの編集可能な子ビジネスオブジェクトです (BusinessBase から派生)。
    /// </summary>
    /// <remarks>
    /// Insert - 新しい項目を挿入<br />
    /// Update - 変更を更新<br />
    /// DeleteSelf - 項目を削除
    /// </remarks>

    [Serializable()]
    public class GenVendorAttachment : RenrenexBusinessBase<VendorAttachment>, IRenrenexBusinessBase, Renrenex.Rapid.Base.IAttachmentListObject, Renrenex.Rapid.Base.IObjectWithTimestamp
    {

        #region GenVendorAttachment Implementations
        #region Members
        #region Data Access

        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(VendorAttachment));
        /// <summary>
        /// Ids handed out to new objects start at -1 and count down, so a negative id always means
        /// a row not yet inserted; the counter is shared by every instance in the process.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        /// <summary>
        /// Id
        /// </summary>
        /// <value>The Id value</value>
        public int Id
        {
            get { return _VendorAttachmentId; }
        }

        /// <summary>
        /// ParentId
        /// </summary>
        /// <value>The ParentId value</value>
        public int ParentId
        {
            get { return _VendorId; }
        }
        #endregion
        #endregion
        #region Members


        /// <summary>
        /// Maintains metadata about <see cref="VendorAttachmentId"/> property.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        public virtual int VendorAttachmentId
        {
            get { return _VendorAttachmentId; }
        }
        protected int _VendorAttachmentId = 0;

        /// <summary>
        /// Gets the current value for property Timestamp.
        /// </summary>
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }
        /// <summary>
        /// An eight-byte buffer is needed because Fetch copies the row version into this existing
        /// array instead of allocating a new one.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        /// <summary>
        /// Returns/sets value of the VendorId field.
        /// </summary>
        public virtual int VendorId
        {
            get { return _VendorId; }
            set
            {
                if (_VendorId != value)
                {
                    _VendorId = value;
                    PropertyHasChanged("VendorId");
                }
            }
        }
        protected int _VendorId = 0;

        /// <summary>
        /// Returns/sets value of the FileAttachmentId field.
        /// </summary>
        public virtual int FileAttachmentId
        {
            get { return _FileAttachmentId; }
            set
            {
                if (_FileAttachmentId != value)
                {
                    _FileAttachmentId = value;
                    PropertyHasChanged("FileAttachmentId");
                }
            }
        }
        protected int _FileAttachmentId = 0;


        #endregion

        #region Factory Methods

        /// <summary>
        /// Gets any broken rules that are for deeper child objects. Does not return any Errors.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> brokenRules = new List<BrokenRule>();
            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                brokenRules.Add(rule);
            }
            return brokenRules;
        }


        #region Business Methods

        /// <summary>
        /// Override this method to add your own business rules for this object.
        /// </summary>
        protected override void AddBusinessRules()
        {

            // add other custom business rules here
            DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Override this method to add your own business rules for this object.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {

        }

        /// <summary>
        /// This is only for rootentity to do any saving
        /// </summary>
        /// <returns></returns>
        public bool NoNeedForSaving()
        {
            // This always throws on a child; the return value is never reached.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
        #endregion

        #region Authorization Rules

        /// <summary>
        /// Allows the set up of authorization (security) rules for this object.
        /// </summary>
        /// <remarks>
        /// May be overridden by subclasses which need to allow for more authorization rules.
        /// </remarks>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Determines whether the current user can create a new instance of VendorAttachment.
        /// </summary>
        public virtual bool CanAddObject()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Determines whether the current user can retrieve the requested VendorAttachment.
        /// </summary>
        public virtual bool CanGetObject()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Determines whether the current user can delete the specified VendorAttachment.
        /// </summary>
        public virtual bool CanDeleteObject()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Determines whether the current user can edit the specified VendorAttachment.
        /// </summary>
        public virtual bool CanEditObject()
        {
            bool result = true;
            return result;
        }
        #endregion

        #region Data Access

        #region Properties
        protected override object GetIdValue()
        {
            return _VendorAttachmentId;
        }

        #endregion


        /// <summary>
        /// Deletes the VendorAttachment. 
        /// </summary>
        public static void DeleteVendorAttachment(int id)
        {
            // if you are getting "VendorAttachment not authorized to remove" error, ensure you have a CanDeleteObject method
            // with the proper security in the VendorAttachment partial class.
            if (!VendorAttachment.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove VendorAttachment");
            Csla.DataPortal.Delete(new Criteria(id));
        }

        /// <summary>
        /// Save any changes made.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenVendor parent)
        {
            // Let DoServer methods to be fired before DataPortal_Insert or DataPortal_Update.
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GenVendor parent)
        {
            // Let DoServer methods to be fired after DataPortal_Insert or Update.
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {

        }

        internal virtual void DoAfterSave()
        {

        }


        public virtual void CloneFrom(VendorAttachment source)
        {
            CloneFrom(source, true);
        }

        protected virtual void CloneFrom(VendorAttachment source, bool doCustomCloneFrom)
        {
            // Only the foreign keys are copied; the id and timestamp stay this object's own, so a
            // clone is saved as a separate row.
            _VendorId = source._VendorId;
            _FileAttachmentId = source._FileAttachmentId;

            // mark object as changed so that it will be updated.
            MarkDirty();

            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }

            // Make sure Brokenrules are in sync
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(VendorAttachment source)
        {

        }

        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler ev = DoGetPropertyChangedEventHandler();
            if (ev != null)
                this.PropertyChanged += ev;
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        /// <summary>
        /// Starts the ID numbers at a negative value to help distinguish new objects from 
        /// stuff coming from the database. 
        /// </summary>
        /// <returns></returns>
        private int SetNewId()
        {
            int nextID, id;

            // need to lock new ID generator to prevent 2 objects getting the same id
            using (TimedLock lockThis = TimedLock.Lock(_lastLockObject))
            { // leave this line in
                // The value handed out is taken before the decrement, e.g. _lastId -1 gives this
                // object -1 and leaves -2 for the next one.
                nextID = _lastId;
                _lastId -= 1;
                // When the counter reaches int.MinValue it wraps back to -1, so decrementing never
                // overflows; ids issued before the wrap can then repeat.
                if (nextID == int.MinValue)
                {
                    nextID = -1;
                    _lastId = -1;
                }
                // The id is assigned inside the lock so two objects built at the same time on
                // different threads never read the same counter value.
                _VendorAttachmentId = nextID;
                id = _VendorAttachmentId;
            } // leave this line in

            return id;
        }


        /// <summary>
        /// This method is called on a newly deserialized object after deserialization is complete.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Event handlers are not serialized, so the property-changed handler has to be
            // attached again after deserialization.
            AddPropertyChangedHandler();
        }

        #region Constructors

        protected GenVendorAttachment()
        {
            // Only new objects get a negative id; the reader constructor leaves the id at 0 until
            // Fetch supplies the stored one.
            SetNewId();
            MarkAsChild();

            SetStaticDefaultValues();

            AddPropertyChangedHandler();

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Builds an object from the current reader row; the caller positions the reader first.
        /// </summary>
        protected GenVendorAttachment(NullableDataReader dr)
        {
            MarkAsChild();

            SetStaticDefaultValues();

            // Fetch runs after the static defaults so that stored values overwrite them.
            Fetch(dr);

            AddPropertyChangedHandler();

            ValidationRules.CheckRules();
        }
        #endregion




        /// <summary>
        /// Set default values that are common to all instances.
        /// You can also have default values that are per instances. Those codes should be in <see cref="DoSetDefaultValues"/>.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }

        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        /// <summary>
        /// MarkClean raises an unknown-property change, which the flag below suppresses so clearing
        /// the dirty state does not notify bound controls.
        /// </summary>
        internal void MarkAsClean()
        {
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        private bool suppressUnknowPropertyChanged = false;

        protected override void OnUnknownPropertyChanged()
        {
            if (suppressUnknowPropertyChanged == false)
                base.OnUnknownPropertyChanged();
        }


        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }


        protected virtual void DoBeforeSaveServer(System.Data.SqlClient.SqlConnection cn)
        {
        }

        protected virtual void DoAfterSaveServer(System.Data.SqlClient.SqlConnection cn)
        {
        }

        [RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// This method should set all default values that are specific to this instance. 
        /// If there is any default value that is common to all instances, use SetStaticDefaultValues instead.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }

        /// <summary>
        /// Criteria class that you must create for the Repository it to delete objects.
        /// </summary>
        [Serializable]
        protected class Criteria : CriteriaBase
        {
            protected int _id = 0;

            /// <summary>
            /// Id
            /// </summary>
            /// <value>The Id value</value>
            public int Id
            {
                get { return _id; }
            }

            public Criteria(int id) :
                base(typeof(VendorAttachment))
            {
                _id = id;
            }
        }
        #endregion

        #endregion
        #region Fetch

        protected virtual void Fetch(NullableDataReader dr)
        {
            _VendorAttachmentId = dr.GetInt32("VendorAttachmentId");
            // Exactly eight bytes are copied into the buffer allocated on the field, matching the
            // size of a SQL timestamp.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _VendorId = dr.GetInt32("VendorId");
            _FileAttachmentId = dr.GetInt32("FileAttachmentId");

            // MarkOld makes a loaded row count as existing and clean, so saving it runs Update
            // rather than Insert.
            MarkOld();

            ValidationRules.CheckRules();
        }

        #endregion

        #region Insert

        internal virtual void Insert(GenVendor parent, System.Data.SqlClient.SqlConnection cn)
        {
            // Clean objects are skipped, so an unchanged item costs no database call.
            if (!IsDirty)
                return;

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorAttachment_Create";

                // The vendor id is taken from the parent rather than from _VendorId, so the row
                // always belongs to the vendor being saved, including a new vendor whose id was
                // only just assigned.
                cm.Parameters.AddWithValue("@VendorId", parent.VendorId);
                cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);
                UsageTracker.Instance.QueueUpField("BASE_VendorAttachment_Create", "@FileAttachmentId", this.FileAttachmentId);

                SqlParameter returnIdParam = new SqlParameter("@newId", SqlDbType.Int);
                returnIdParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(returnIdParam);

                SqlParameter timestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                timestampParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(timestampParam);

                cm.ExecuteNonQuery();

                // get the new typed Id
                _VendorAttachmentId = (int)cm.Parameters["@newId"].Value;
                // The returned timestamp has to be stored, because the next Update sends it back
                // as @Timestamp.
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

            }

            MarkOld();
        }

        #endregion

        #region Update

        internal virtual void Update(GenVendor parent, System.Data.SqlClient.SqlConnection cn)
        {
            if (!IsDirty)
                return;

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorAttachment_Update";
                cm.Parameters.AddWithValue("@VendorAttachmentId", _VendorAttachmentId);
                UsageTracker.Instance.QueueUpField("BASE_VendorAttachment_Update", "@VendorAttachmentId", this.VendorAttachmentId);
                // The timestamp read on load or after the last save is sent so the stored
                // procedure can compare it with the current row version.
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                UsageTracker.Instance.QueueUpField("BASE_VendorAttachment_Update", "@Timestamp", this.Timestamp);
                cm.Parameters.AddWithValue("@VendorId", parent.VendorId);
                cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);
                UsageTracker.Instance.QueueUpField("BASE_VendorAttachment_Update", "@FileAttachmentId", this.FileAttachmentId);

                SqlParameter timestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                timestampParam.Direction = ParameterDirection.Output;
                cm.Parameters.Add(timestampParam);

                cm.ExecuteNonQuery();
                // The new row version replaces the old one so a later save of the same object
                // sends the current value.
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

            }

            MarkOld();
        }

        #endregion

        #region Delete

        internal virtual void DeleteSelf(GenVendor parent, System.Data.SqlClient.SqlConnection cn)
        {
            // if we're not dirty then don't update the database
            if (!IsDirty)
                return;

            // An item that was never inserted has no row to delete, so nothing is sent.
            if (this.IsNew) return;

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorAttachment_Delete";
                cm.Parameters.AddWithValue("@VendorAttachmentId", _VendorAttachmentId);
                cm.ExecuteNonQuery();
            }
            // flag all object as new.
            this.MarkNew();
        }

        #endregion
        #endregion
    }
}
