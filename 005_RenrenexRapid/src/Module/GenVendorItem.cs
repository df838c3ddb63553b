/*
 * Holds one vendor item as a CSLA child business object: a vendor's code and cost for a product,
 * identified by VendorItemId and saved through a parent GenVendor. Setters call PropertyHasChanged
 * only when a value differs, and AddBusinessRules bounds the code length and cost precision and
 * checks the product id. A new instance gets a temporary negative id from a counter shared by all
 * instances, while one built from a data reader takes the row's values and is marked old.
 * GenDoBeforeSave stamps the user, then Insert, Update or DeleteSelf call stored procedures on the
 * parent's open connection and read back the id, timestamp and modification time. Virtual Do...
 * hooks let VendorItem add defaults, rules, cloning and save steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using SD = System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;
using System.Security;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable so the object can be passed through the CSLA data portal and copied by
    /// serialization.
    /// </summary>
    [Serializable()]
    public class GenVendorItem : RenrenexBusinessBase<VendorItem>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItem
    {

        #region Business Properties and Methods

        //declare members
        protected int _VendorItemId;
        /// <summary>
        /// Marks the property as the data object's key and identity for components that read
        /// DataObjectFieldAttribute. There is no setter because the value comes only from SetNewId,
        /// Fetch or Insert.
        /// </summary>
        [System.ComponentModel.DataObjectFieldAttribute(true, true)]
        public virtual int VendorItemId
        {
            get
            { return _VendorItemId; }
        }

        //declare members
        protected byte[] _Timestamp = new byte[8];
        public virtual byte[] Timestamp
        {
            get
            { return _Timestamp; }
        }

        //declare members
        protected int _LastModUserId;
        public virtual int LastModUserId
        {
            get
            {
                return _LastModUserId;
            }
            set
            {
                // Every setter calls PropertyHasChanged only when the value really differs, so
                // assigning the same value leaves the dirty state and events untouched.
                if (_LastModUserId != value)
                {
                    _LastModUserId = value;
                    PropertyHasChanged("LastModUserId");
                }
            }
        }

        //declare members
        protected SmartDate _LastModDttm;
        public virtual SmartDate LastModDttm
        {
            get
            {
                return _LastModDttm;
            }
            set
            {
                if (_LastModDttm != value)
                {
                    _LastModDttm = value;
                    PropertyHasChanged("LastModDttm");
                }
            }
        }

        //declare members
        protected int _VendorId;
        public virtual int VendorId
        {
            get
            {
                return _VendorId;
            }
            set
            {
                if (_VendorId != value)
                {
                    _VendorId = value;
                    PropertyHasChanged("VendorId");
                }
            }
        }

        //declare members
        protected string _VendorItemCode = string.Empty;
        public virtual string VendorItemCode
        {
            get
            {
                return _VendorItemCode;
            }
            set
            {
                // Null is turned into an empty string. This keeps the field non-null for the
                // comparison below, for the length rule and for the database parameter.
                if (value == null)
                {
                    value = string.Empty;
                }
                if (_VendorItemCode != value)
                {
                    _VendorItemCode = value;
                    PropertyHasChanged("VendorItemCode");
                }
            }
        }

        //declare members
        protected Nullable<decimal> _Cost;
        public virtual Nullable<decimal> Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                if (_Cost != value)
                {
                    _Cost = value;
                    PropertyHasChanged("Cost");
                }
            }
        }

        //declare members
        protected int _ProdId;
        public virtual int ProdId
        {
            get
            {
                return _ProdId;
            }
            set
            {
                if (_ProdId != value)
                {
                    _ProdId = value;
                    // ItemName and ItemDescription are derived from ProdId, so bound views are
                    // told to refresh those two as well.
                    PropertyHasChanged("ProdId");
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
                }
            }
        }
        /// <summary>
        /// Looked up from ItemCacheListManager by ProdId on every read; nothing is stored on this
        /// object.
        /// </summary>
        public string ItemName
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemName(ProdId);
            }
        }
        public virtual string ItemDescription
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemDescription(ProdId);
            }
        }


        /// <summary>
        /// Copies the currently broken rules into a new list, so callers can change the result
        /// without touching BrokenRulesCollection.
        /// </summary>
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            List<Csla.Validation.BrokenRule> fullBrokenRuleList = new List<Csla.Validation.BrokenRule>();

            foreach (Csla.Validation.BrokenRule rule in BrokenRulesCollection)
            {
                fullBrokenRuleList.Add(rule);
            }

            return fullBrokenRuleList;
        }

        /// <summary>
        /// Registers the property rules: VendorItemCode up to 100 characters, Cost with precision
        /// 18 and scale 5, and two checks on ProdId. DoAddCustomBusinessRules runs last, so its
        /// rules are added after these.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("VendorItemCode", 100));

            base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Cost", 18, 5));

            base.ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));

            base.ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));


            DoAddCustomBusinessRules();

        }

        protected virtual void DoAddCustomBusinessRules()
        {
            // nothing here, should be defined in derived class
        }

        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #endregion // standard methods

        #region Authorization Rules
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// All four permission checks return true here. They are virtual, and DeleteVendorItem
        /// consults CanDeleteObject through VendorItem.SecurityInstance.
        /// </summary>
        public virtual bool CanAddObject()
        {
            bool result = true;
            return result;
        }

        public virtual bool CanGetObject()
        {
            bool result = true;
            return result;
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

        #endregion // Authorization Rules

        #region Factory Methods
        /// <summary>
        /// Returns the id CSLA uses to identify this object. For an unsaved item it is the
        /// temporary negative value from SetNewId.
        /// </summary>
        protected override object GetIdValue()
        {
            return _VendorItemId;
        }

        /// <summary>
        /// RunLocal makes the data portal run this on the caller's side. Defaults are applied
        /// before CheckRules so that the rules judge the defaulted values.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        #region generated code for setting defaults on create

        public virtual void DoSetDefaultValues()
        { //empty implementation
        }

        #endregion // generated code for setting defaults on create

        #region generated code for fetching

        /// <summary>
        /// Reads one row by column name straight into the fields, bypassing the setters, so no
        /// change events fire. MarkOld then flags the object as existing and unchanged, and
        /// CheckRules rebuilds the broken rules from the loaded values.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr)
        {
            _VendorItemId = dr.GetInt32("VendorItemId");
            // Copies 8 bytes into the buffer that the field initializer already allocated.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _LastModUserId = dr.GetInt32("LastModUserId");
            _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
            _VendorId = dr.GetInt32("VendorId");
            _VendorItemCode = dr.GetString("VendorItemCode");
            // A NULL Cost column becomes a null Nullable<decimal>.
            _Cost = dr.GetNullableDecimal("Cost");
            _ProdId = dr.GetInt32("ProdId");
            MarkOld();
            ValidationRules.CheckRules();
        }

        #endregion

        #region generated code for inserting/fetching/deleting

        #region parent specific insert/update/delete methods

        /// <summary>
        /// Called for each item by GenVendorItemList.GenDoBeforeSave. It sets the audit user first
        /// and then runs the DoBeforeSave hook. The parent argument is not used here.
        /// </summary>
        internal virtual void GenDoBeforeSave(GenVendor parent)
        {
            _LastModUserId = CurrentSession.LoggedInUserId;
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GenVendor parent)
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {
            // virtual method, does nothing here. Should be overridden on VendorItem if used.
        }

        internal virtual void DoAfterSave()
        {
            // virtual method, does nothing here. Should be overridden on VendorItem if used.
        }


        /// <summary>
        /// Inserts through BASE_VendorItem_Create on the caller's open connection, skipping a clean
        /// item. Each input except the vendor id is also queued with UsageTracker under the
        /// procedure and parameter name. The output parameters return the database id, which
        /// replaces the temporary negative id, plus the new timestamp and modification time.
        /// MarkOld then flags the item as stored and clean.
        /// </summary>
        internal virtual void Insert(GenVendor parent, SD.SqlConnection cn)
        {
            if (!IsDirty)
            {
                return;
            }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorItem_Create";
                cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Create", "@LastModUserId", this.LastModUserId);
                // The vendor id comes from the parent, so a new item is linked to its vendor even
                // if _VendorId was never set.
                cm.Parameters.AddWithValue("@VendorId", parent.VendorId);
                cm.Parameters.AddWithValue("@VendorItemCode", _VendorItemCode);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Create", "@VendorItemCode", this.VendorItemCode);
                // ADO.NET treats a null parameter value as not supplied, so a missing Cost is sent
                // as DBNull to store SQL NULL.
                cm.Parameters.AddWithValue("@Cost", (object)_Cost ?? DBNull.Value);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Create", "@Cost", this.Cost);
                cm.Parameters.AddWithValue("@ProdId", _ProdId);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Create", "@ProdId", this.ProdId);
                SqlParameter param;
                param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                cm.ExecuteNonQuery();
                _VendorItemId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
                _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
            }
            MarkOld();
        }


        /// <summary>
        /// Follows the same pattern as Insert, using BASE_VendorItem_Update keyed by VendorItemId
        /// and also sending the current Timestamp. Only the new timestamp and modification time
        /// come back, and a clean item is skipped.
        /// </summary>
        internal virtual void Update(GenVendor parent, SD.SqlConnection cn)
        {
            if (!IsDirty)
            {
                return;
            }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorItem_Update";
                cm.Parameters.AddWithValue("@VendorItemId", _VendorItemId);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Update", "@VendorItemId", this.VendorItemId);
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Update", "@Timestamp", this.Timestamp);
                cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Update", "@LastModUserId", this.LastModUserId);
                cm.Parameters.AddWithValue("@VendorId", parent.VendorId);
                cm.Parameters.AddWithValue("@VendorItemCode", _VendorItemCode);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Update", "@VendorItemCode", this.VendorItemCode);
                cm.Parameters.AddWithValue("@Cost", (object)_Cost ?? DBNull.Value);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Update", "@Cost", this.Cost);
                cm.Parameters.AddWithValue("@ProdId", _ProdId);
                UsageTracker.Instance.QueueUpField("BASE_VendorItem_Update", "@ProdId", this.ProdId);
                SqlParameter param;
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                cm.ExecuteNonQuery();
                _Timestamp = (Byte[])cm.Parameters["@newTimestamp"].Value;
                _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
            }
            MarkOld();
        }


        /// <summary>
        /// Deletes the row through BASE_VendorItem_Delete. A new item has no row, so it returns
        /// without calling the database. After a delete, MarkNew flags the item as having no row,
        /// so a later save would insert it again.
        /// </summary>
        internal virtual void DeleteSelf(GenVendor parent, SD.SqlConnection cn)
        {
            if (!IsDirty)
            {
                return;
            }
            if (this.IsNew)
            {
                return;
            }
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_VendorItem_Delete";
                cm.Parameters.AddWithValue("@VendorItemId", _VendorItemId);
                cm.ExecuteNonQuery();
            }
            MarkNew();
        }


        /// <summary>
        /// Deletes by id without loading the item. The delete permission is checked first and a
        /// SecurityException raised if it is refused; then the data portal receives a Criteria
        /// carrying the id.
        /// </summary>
        public static void DeleteVendorItem(int id)
        {
            if (!VendorItem.SecurityInstance.CanDeleteObject())
            {
                throw new SecurityException("User not authorized to remove VendorItem");
            }
            DataPortal.Delete(new Criteria(id));
        }


        #endregion // parent specific insert/update/deleted methods

        #endregion // generated code for inserting/fetching/deleting

        #endregion // Factory Methods

        #region CloneFrom

        /// <summary>
        /// Copies VendorId, VendorItemCode, Cost and ProdId from another item, leaving this item's
        /// id, timestamp and audit fields unchanged. Because the fields are set directly, MarkDirty
        /// is what makes the copy get saved. The custom hook runs only when requested, and it runs
        /// before the final CheckRules.
        /// </summary>
        public virtual void CloneFrom(VendorItem source)
        {
            this.CloneFrom(source, true);
        }

        protected virtual void CloneFrom(VendorItem source, bool doCustomCloneFrom)
        {
            _VendorId = source._VendorId;
            _VendorItemCode = source._VendorItemCode;
            _Cost = source._Cost;
            _ProdId = source._ProdId;
            MarkDirty();

            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }

            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(VendorItem source)
        {
            // virtual, do nothing, to be extended in inheriting objects
        }

        #endregion

        #region propertychanged methods for child objects

        /// <summary>
        /// Attaches the handler from DoGetPropertyChangedEventHandler, if there is one. The base
        /// returns null, so nothing is attached unless that method is overridden.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler propertyChangedEventHandler = DoGetPropertyChangedEventHandler();

            if (propertyChangedEventHandler != null)
            {
                this.PropertyChanged += propertyChangedEventHandler;
            }
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        #endregion // propertychanged methods for child objects

        #region Constructor

        /// <summary>
        /// Hands out temporary ids under a lock, counting down from -1, so the first new item gets
        /// -1 and the next -2. When the value taken equals Int32.MinValue, -1 is used and the
        /// counter restarts at -1.
        /// </summary>
        private int SetNewId()
        {
            int newId, result;
            using (TimedLock.Lock(_lastLockObject))
            {
                newId = _lastId--;
                if (newId == Int32.MinValue)
                {
                    newId = -1;
                    _lastId = -1;
                }
                _VendorItemId = newId;
                result = _VendorItemId;
            }
            return result;
        }
        /// <summary>
        /// Used for new items, in this order: take a temporary id, mark the object as a child so it
        /// is saved through its parent, apply static defaults, attach the handler, then validate
        /// the starting values.
        /// </summary>
        protected GenVendorItem()
        {
            SetNewId();

            MarkAsChild();

            SetStaticDefaultValues();

            AddPropertyChangedHandler();

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Used when loading. Fetch sets the stored id and marks the object old, so no temporary id
        /// is drawn.
        /// </summary>
        protected GenVendorItem(NullableDataReader dr)
        {
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        protected virtual void SetStaticDefaultValues()
        {
            // virtual, do nothing, to be extended in inheriting objects
        }

        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        /// <summary>
        /// The flag is raised only around MarkClean. Any unknown-property change raised during the
        /// call is swallowed by OnUnknownPropertyChanged, so clearing the dirty state does not
        /// refresh every binding.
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
            if (!suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }

        /// <summary>
        /// Carries the id for data portal calls. The base is given typeof(VendorItem) so the portal
        /// knows which type to act on.
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }
            public Criteria(int id) : base(typeof(VendorItem))
            {
                _id = id;
            }
        }

        #region optional code for server side insert/update/delete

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

        #endregion // optional code for server side insert/update/delete

        #endregion //Constructor

        #region Deserialized

        /// <summary>
        /// Re-attaches the property-changed handler after deserialization, as both constructors do.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        #endregion // Deserialized

        [NonSerialized()]
        protected static new readonly ILog log = LogManager.GetLogger(typeof(VendorItem));

        /// <summary>
        /// Shared by all instances. SetNewId reads and decrements it only while holding
        /// _lastLockObject.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

    }
}
