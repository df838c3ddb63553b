/*
 * Holds one purchase-order attachment row as a CSLA child object and saves it to SQL Server
 * through the parent order. A new object gets a temporary negative id from a shared static
 * counter. A fetched object is filled from a data reader and marked old. The parent then calls
 * Insert, Update or DeleteSelf with its open connection, and the row id and timestamp that the
 * stored procedures return are written back into the fields. Empty virtual hooks let subclasses
 * add defaults, rules, cloning, property-changed handling and work before or after a save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using System.Runtime.Serialization;
using System.Security;
using System.Data.Common;
using Csla;
using Csla.Core;
using log4net;
using Csla.Validation;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenPurchaseOrderAttachment : RenrenexBusinessBase<PurchaseOrderAttachment>, IRenrenexBusinessBase, IAttachmentListObject, IObjectWithTimestamp
    {
        protected int _PurchaseOrderAttachmentId;

        /// <summary>
        /// Eight bytes, the size of a SQL Server rowversion. Fetch copies into this buffer, while
        /// Insert and Update replace it with the array that the procedure returns.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        protected int _PurchaseOrderId;

        protected int _FileAttachmentId;

        [System.NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(PurchaseOrderAttachment));

        /// <summary>
        /// Criteria for use in finding single row of <see cref="PurchaseOrderAttachment"/>. 
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            /// <summary>
            /// The row key that the data portal uses to look up a single attachment.
            /// </summary>
            protected int _id;

            public int Id
            {
                get
                {
                    return _id;
                }
            }

            /// <summary>
            /// Passing PurchaseOrderAttachment to the base tells the data portal which business
            /// type to build for this criteria.
            /// </summary>
            public Criteria(int id) : base(typeof(PurchaseOrderAttachment))
            {
                _id = id;
            }

        }

        #region Properties
        /// <summary>
        /// Gets the virtual Id which can be used before this object is saved to the database. 
        /// </summary>
        public int Id
        {
            get
            {
                return _PurchaseOrderAttachmentId;
            }
        }

        public int ParentId
        {
            get
            {
                return _PurchaseOrderId;
            }
        }

        [System.ComponentModel.DataObjectField(true, true)]
        public virtual int PurchaseOrderAttachmentId
        {
            get
            {
                return _PurchaseOrderAttachmentId;
            }
        }

        public virtual byte[] Timestamp
        {
            get
            {
                return _Timestamp;
            }
        }

        public virtual int PurchaseOrderId
        {
            get
            {
                return _PurchaseOrderId;
            }
            set
            {
                if (_PurchaseOrderId != value)
                {
                    _PurchaseOrderId = value;
                    PropertyHasChanged("PurchaseOrderId");
                }
            }
        }

        public virtual int FileAttachmentId
        {
            get
            {
                return _FileAttachmentId;
            }
            set
            {
                if (_FileAttachmentId != value)
                {
                    _FileAttachmentId = value;
                    PropertyHasChanged("FileAttachmentId");
                }
            }
        }


        #endregion

        #region Business Rules

        /// <summary>
        /// Copies the current broken rules into a new list, so the caller can change or keep the
        /// result without touching the live collection.
        /// </summary>
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            List<Csla.Validation.BrokenRule> retval = new List<Csla.Validation.BrokenRule>();
            foreach (Csla.Validation.BrokenRule rule in BrokenRulesCollection)
            {
                retval.Add(rule);
            }
            return retval;
        }

        protected override void AddBusinessRules()
        {
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {
        }

        /// <summary>
        /// Raises an application-flow exception with a message that limits this check to root
        /// objects, so a child attachment does not answer it itself.
        /// </summary>
        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #endregion

        #region Authorization Rules

        protected override void AddAuthorizationRules()
        {
        }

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

        /// <summary>
        /// Returns the row id, or the temporary negative id before the first insert, as this
        /// object's identity for CSLA.
        /// </summary>
        protected override object GetIdValue()
        {
            return _PurchaseOrderAttachmentId;
        }

        /// <summary>
        /// Checks delete permission through the shared security instance before anything is sent to
        /// the data portal, and throws SecurityException if it is denied.
        /// </summary>
        public static void DeletePurchaseOrderAttachment(int id)
        {
            if (!PurchaseOrderAttachment.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove PurchaseOrderAttachment");
            DataPortal.Delete(new PurchaseOrderAttachment.Criteria(id));
        }

        /// <summary>
        /// Called by the parent order before its save. The parent argument is not used here, and
        /// the call is forwarded to the subclass hook.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenPurchaseOrder parent)
        {
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GenPurchaseOrder parent)
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {
        }

        internal virtual void DoAfterSave()
        {
        }

        public virtual void CloneFrom(PurchaseOrderAttachment source)
        {
            CloneFrom(source, true);
        }

        //this function clones all properties from source
        protected virtual void CloneFrom(PurchaseOrderAttachment source, bool doCustomCloneFrom)
        {
            _PurchaseOrderId = source._PurchaseOrderId;
            _FileAttachmentId = source._FileAttachmentId;
            MarkDirty();
            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(PurchaseOrderAttachment source)
        {
        }

        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                this.PropertyChanged += handler;
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        private static int _lastId = -1;
        private static readonly object _lastLockObject = new object();

        /// <summary>
        /// Hands out -1, -2, -3 and so on under a lock shared by every instance, so two objects
        /// never get the same temporary id at once. When the counter reaches int.MinValue, that
        /// value overflows to int.MaxValue on decrement, so the check resets both the id and the
        /// counter to -1. The sequence then starts again.
        /// </summary>
        private int SetNewId()
        {
            int newId;
            int retId;
            using (TimedLock.Lock(_lastLockObject))
            {
                newId = _lastId--;
                if (newId == int.MinValue)
                {
                    newId = -1;
                    _lastId = -1;
                }
                _PurchaseOrderAttachmentId = newId;
                retId = _PurchaseOrderAttachmentId;
            }
            return retId;
        }

        #region Constructors

        /// <summary>
        /// Attaches the property-changed handler again after deserialization, so the handler is
        /// present on a copy that has crossed the data portal.
        /// </summary>
        protected override void OnDeserialized(StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        /// <summary>
        /// Builds a new, unsaved child. The order matters: the temporary id is set first, then the
        /// object is marked as a child so the parent saves it, then defaults, handler and rule
        /// check follow.
        /// </summary>
        protected GenPurchaseOrderAttachment()
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Takes no temporary id because Fetch reads the real id from the reader. Fetch runs after
        /// the static defaults, so the values read from the database overwrite them.
        /// </summary>
        protected GenPurchaseOrderAttachment(NullableDataReader dr)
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

        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        /// <summary>
        /// Sets the flag around MarkClean, so any unknown-property notification raised while the
        /// object is cleaned is dropped instead of reaching listeners.
        /// </summary>
        internal void MarkAsClean()
        {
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

        #region Server-side Code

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

        //Create DataPortal_Create Method
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues()
        {
        }

        #region begin fetch

        /// <summary>
        /// Reads the id, the 8-byte timestamp and both foreign keys from the current row. MarkOld
        /// makes the parent list call Update instead of Insert for this object later.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr)
        {
            _PurchaseOrderAttachmentId = dr.GetInt32("PurchaseOrderAttachmentId");
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
            _FileAttachmentId = dr.GetInt32("FileAttachmentId");

            MarkOld();
            ValidationRules.CheckRules();
        }
        #endregion

        #region begin save

        internal virtual void Insert(GenPurchaseOrder parent, SqlConnection cn)
        {
            if (!base.IsDirty) return;

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "PO_PurchaseOrderAttachment_Create";
                cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
                cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);
                // Records the field value with the procedure and parameter name in the shared
                // usage tracker. This is done only for some parameters.
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderAttachment_Create", "@FileAttachmentId", this.FileAttachmentId);
                SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                cm.ExecuteNonQuery();
                _PurchaseOrderAttachmentId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }

        /// <summary>
        /// Sends the timestamp from the last fetch or save together with the id. The new timestamp
        /// that the procedure returns is stored, so the next update sends the current value.
        /// </summary>
        internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
        {
            if (!base.IsDirty) return;

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "PO_PurchaseOrderAttachment_Update";
                cm.Parameters.AddWithValue("@PurchaseOrderAttachmentId", _PurchaseOrderAttachmentId);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderAttachment_Update", "@PurchaseOrderAttachmentId", this.PurchaseOrderAttachmentId);
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderAttachment_Update", "@Timestamp", this.Timestamp);
                cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
                cm.Parameters.AddWithValue("@FileAttachmentId", _FileAttachmentId);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderAttachment_Update", "@FileAttachmentId", this.FileAttachmentId);
                SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                cm.ExecuteNonQuery();
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
            }
            MarkOld();
        }

        /// <summary>
        /// Does nothing for an unchanged object or one that was never inserted. Otherwise it runs
        /// the delete procedure by id, and MarkNew leaves the object flagged as not stored.
        /// </summary>
        internal virtual void DeleteSelf(GenPurchaseOrder parent, SqlConnection cn)
        {
            if (!base.IsDirty) return;

            if (this.IsNew)
            {
                //never saved before, even as a new insert. Do nothing

                return;
            }
            using (var cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "PO_PurchaseOrderAttachment_Delete";
                cm.Parameters.AddWithValue("@PurchaseOrderAttachmentId", _PurchaseOrderAttachmentId);
                cm.ExecuteNonQuery();
            }
            MarkNew();
        }

        #endregion
        #endregion
    }
}
