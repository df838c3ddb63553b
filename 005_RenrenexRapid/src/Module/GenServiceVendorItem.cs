/*
 * Holds one vendor item row as a CSLA child business object. Every property read and write passes
 * a CanReadProperty or CanWriteProperty check and throws SecurityException when refused. Each real
 * change is announced through PropertyHasChanged, so validation rules and bindings see it. An
 * object is built in one of two ways: new, with a temporary negative VendorItemId from a shared
 * static counter, or from a NullableDataReader row, which sets the stored id and marks the object
 * old. Insert, Update and DeleteSelf call the BASE_ServiceVendorItem stored procedures on a
 * connection passed in with the parent GenService, copy back the output values and reset the CSLA
 * new and dirty flags, while empty virtual hooks let the derived ServiceVendorItem add defaults,
 * rules, clone steps and save steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

using log4net;
using Csla;
using Csla.Data;
using Csla.Security;
using Csla.Validation;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// This is an auto-generated base class of ServiceVendorItem.
    /// The class is inherited by <see cref="ServiceVendorItem" />. See that class for more details.
    /// </summary>
    [Serializable]
    public class GenServiceVendorItem
        : RenrenexBusinessBase<ServiceVendorItem>
        , IRenrenexBusinessBase
        , IObjectWithItem
    {

        #region Properties

        /// <summary>
        /// Marked for data binding as the primary key and identity column; it has no setter because
        /// only Fetch, Insert and SetNewId assign _VendorItemId.
        /// </summary>
        [DataObjectField(true, true)]
        public virtual int VendorItemId
        {
            get
            {
                if (CanReadProperty("VendorItemId"))
                    return _VendorItemId;
                // A refused read throws with a message built from the literal text and the
                // property name, e.g. "Resources.PropertyGetNotAllowed (VendorItemId)"; every
                // guarded getter and setter below follows the same pattern.
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "VendorItemId"));
            }
        }

        /// <summary>
        /// Row version bytes; with no setter, only Fetch, Insert and Update change the backing
        /// field.
        /// </summary>
        public virtual byte[] Timestamp
        {
            get
            {
                if (CanReadProperty("Timestamp"))
                    return _Timestamp;
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Timestamp"));
            }
        }

        public virtual int LastModUserId
        {
            get
            {
                if (CanReadProperty("LastModUserId"))
                    return _LastModUserId;
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModUserId"));
            }
            set
            {
                if (!CanWriteProperty("LastModUserId"))
                    throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModUserId"));
                // Assigning an equal value does nothing, so PropertyHasChanged, which in CSLA
                // rechecks rules, marks the object dirty and raises the change event, runs only on
                // a real change.
                if (_LastModUserId != value)
                {
                    _LastModUserId = value;
                    PropertyHasChanged("LastModUserId");
                }
            }
        }

        /// <summary>
        /// Whatever is set here is overwritten by the database output value after Insert or Update.
        /// </summary>
        public virtual SmartDate LastModDttm
        {
            get
            {
                if (CanReadProperty("LastModDttm"))
                    return _LastModDttm;
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModDttm"));
            }
            set
            {
                if (!CanWriteProperty("LastModDttm"))
                    throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModDttm"));
                if (_LastModDttm != value)
                {
                    _LastModDttm = value;
                    PropertyHasChanged("LastModDttm");
                }
            }
        }

        public virtual int ItemId
        {
            get
            {
                if (CanReadProperty("ItemId"))
                    return _ItemId;
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ItemId"));
            }
            set
            {
                if (!CanWriteProperty("ItemId"))
                    throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ItemId"));
                if (_ItemId != value)
                {
                    _ItemId = value;
                    PropertyHasChanged("ItemId");
                    // Id, ItemName and ItemDescription are all computed from ItemId, so their
                    // change notices are raised too and bound views refresh them.
                    PropertyHasChanged("Id");
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
                }
            }
        }

        /// <summary>
        /// Alias that goes through the ItemId getter, so it carries the same read check.
        /// </summary>
        public virtual int ProdId
        {
            get { return ItemId; }
        }

        public virtual int VendorId
        {
            get
            {
                if (CanReadProperty("VendorId"))
                    return _VendorId;
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "VendorId"));
            }
            set
            {
                if (!CanWriteProperty("VendorId"))
                    throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "VendorId"));
                if (_VendorId != value)
                {
                    _VendorId = value;
                    PropertyHasChanged("VendorId");
                }
            }
        }

        public virtual int ItemType
        {
            get
            {
                if (CanReadProperty("ItemType"))
                    return _ItemType;
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ItemType"));
            }
            set
            {
                if (!CanWriteProperty("ItemType"))
                    throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ItemType"));
                if (_ItemType != value)
                {
                    _ItemType = value;
                    PropertyHasChanged("ItemType");
                    // Id combines ItemId with ItemType, hence the extra notice; ItemName and
                    // ItemDescription are raised here as well.
                    PropertyHasChanged("Id");
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
                }
            }
        }

        public virtual string VenodrItemCode
        {
            get
            {
                if (CanReadProperty("VenodrItemCode"))
                    return _VenodrItemCode;
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "VenodrItemCode"));
            }
            set
            {
                if (!CanWriteProperty("VenodrItemCode"))
                    throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "VenodrItemCode"));
                // Null is stored as an empty string, so through this setter the field never
                // becomes null, and the comparison below treats null and "" as the same value.
                if (value == null)
                    value = string.Empty;
                if (_VenodrItemCode != value)
                {
                    _VenodrItemCode = value;
                    PropertyHasChanged("VenodrItemCode");
                }
            }
        }

        /// <summary>
        /// Nullable: a null Cost is kept as null and goes to the database as DBNull in both Insert
        /// and Update.
        /// </summary>
        public virtual decimal? Cost
        {
            get
            {
                if (CanReadProperty("Cost"))
                    return _Cost;
                throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Cost"));
            }
            set
            {
                if (!CanWriteProperty("Cost"))
                    throw new SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Cost"));
                if (_Cost != value)
                {
                    _Cost = value;
                    PropertyHasChanged("Cost");
                }
            }
        }

        #endregion

        #region IObjectWithItem

#line 1 "Gen/AbstractMethod/ObjectWithItemProperty.ttinc"
        /// <summary>
        /// Reading combines ItemId and ItemType through their guarded getters. The setter writes
        /// both fields directly, skipping the CanWriteProperty checks and the equality test, and
        /// raises all five notices even when nothing changed.
        /// </summary>
        public virtual ItemIdStruct Id
        {
            get
            {
                return new ItemIdStruct(ItemId, ItemType);
            }
            set
            {
                _ItemId = value.ItemId;
                _ItemType = value.ItemType;
                PropertyHasChanged("ItemId");
                PropertyHasChanged("ItemType");
                PropertyHasChanged("Id");
                PropertyHasChanged("ItemDescription");
                PropertyHasChanged("ItemName");
            }
        }
#line 53 "Base/Module/Service/Gen/ServiceVendorItem.cs.t4"
        public string ItemName
        {
            get
            {
                // Looked up in the shared ItemCacheListManager by ItemId alone on every read;
                // nothing is stored on this object.
                return ItemCacheListManager.Instance.GetItemName(ItemId);
            }
        }
        public virtual string ItemDescription
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemDescription(ItemId);
            }
        }
        #endregion
        #region Business Methods

        #region Full Broken Rules

        /// <summary>
        /// Copies this object's CSLA broken rules into a new list; with no broken rules the list is
        /// empty.
        /// </summary>
        public List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> fullBrokenRules = new List<BrokenRule>();
            foreach (BrokenRule brulePart in BrokenRulesCollection)
            {
                fullBrokenRules.Add(brulePart);
            }
            return fullBrokenRules;
        }

        #endregion
        #region Other Fields

        /// <summary>
        /// Backing fields are protected so the derived class, and CloneFrom reading another
        /// instance, can reach them without the property checks.
        /// </summary>
        protected int _VendorItemId;
        protected int _LastModUserId;
        protected SmartDate _LastModDttm;
        protected int _ItemId;
        protected int _VendorId;
        protected int _ItemType;
        protected decimal? _Cost;

        /// <summary>
        /// Eight-byte buffer that Fetch copies the row version into; Insert and Update replace the
        /// whole array with the one returned.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

#line 71 "Gen/Field/str_StringField.ttinc"
        /// <summary>
        /// Starts empty, matching the null-to-empty rule of the VenodrItemCode setter.
        /// </summary>
        protected string _VenodrItemCode = string.Empty;
#line 72 "Base/Module/Service/Gen/ServiceVendorItem.cs.t4"
        #endregion

        #region Construction methods

        /// <summary>
        /// Creates an unsaved child: a temporary id first, then defaults, then the optional change
        /// handler, and a first rule check so broken rules are known before any edit.
        /// </summary>
        protected GenServiceVendorItem()
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Loads a stored child. No temporary id is taken because Fetch sets the real one, and the
        /// change handler is attached only after the row has been read.
        /// </summary>
        protected GenServiceVendorItem(NullableDataReader dr)
        {
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Hook for derived classes; in the loading path it runs before Fetch, so fetched values
        /// override these defaults.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
        }

        /// <summary>
        /// Exposes the protected CSLA MarkDirty to code in the same assembly.
        /// </summary>
        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        internal void MarkAsClean()
        {
            // While the flag is set, the OnUnknownPropertyChanged override below skips the base
            // notice, so cleaning raises no unknown-property event; the flag is cleared right
            // after.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        bool suppressUnknowPropertyChanged = false;
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }

        /// <summary>
        /// Copies another item's editable values with the custom clone hook enabled.
        /// </summary>
        public void CloneFrom(ServiceVendorItem source)
        {
            CloneFrom(source, true);
        }

        protected void CloneFrom(ServiceVendorItem source, bool doCustomCloneFrom)
        {
            // Only ItemId, VendorId, ItemType, VenodrItemCode and Cost are copied. VendorItemId,
            // Timestamp and the last-modified fields keep this object's values, and the fields are
            // written directly, with no change notices.
            _ItemId = source._ItemId;
            _VendorId = source._VendorId;
            _ItemType = source._ItemType;
            _VenodrItemCode = source._VenodrItemCode;
            _Cost = source._Cost;

            // The object is marked dirty so a later save writes the copied values; rules are then
            // rechecked against them.
            MarkDirty();

            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom();
            }
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom()
        {
        }

        /// <summary>
        /// Attaches whatever handler a derived class returns from DoGetPropertyChangedEventHandler;
        /// the default returns null, so nothing is attached.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
                PropertyChanged += handler;
        }
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        #endregion

        #region Critera

        /// <summary>
        /// Carries a VendorItemId for data portal calls; the base call names ServiceVendorItem as
        /// the type the portal works on.
        /// </summary>
        [Serializable]
        protected class Criteria : CriteriaBase
        {

            protected int _id;

            public int Id
            {
                get
                {
                    return _id;
                }
            }

            public Criteria(int id)
                : base(typeof(ServiceVendorItem))
            {
                _id = id;
            }


        }

        #endregion

        #region IRenrenexBusinessBase Members

        /// <summary>
        /// Reports VendorItemId to the CSLA base class as the identity value; for a new object this
        /// is the temporary negative id.
        /// </summary>
        protected override object GetIdValue()
        {
            return _VendorItemId; ;
        }

        #endregion



        #region ID
        /// <summary>
        /// Counter shared by all instances and guarded by _lastLockObject; it counts down from -1.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        private int SetNewId()
        {
            int result;
            using (TimedLock.Lock(_lastLockObject))
            {
                // Takes the current value and then decrements, so the first three new objects get
                // -1, -2 and -3.
                result = _lastId--;
                // On reaching Int32.MinValue the counter restarts: this object gets -1, and the
                // next call also returns -1 because _lastId is left at -1 before its own
                // decrement.
                if (result == Int32.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }
                // Written straight to the field; Insert later replaces it with the database
                // @newId.
                _VendorItemId = result;
                return _VendorItemId;
            }
        }
        #endregion

        #endregion

        #region Business Rule

        static GenServiceVendorItem()
        {
        }

        protected override void AddBusinessRules()
        {
            // VenodrItemCode may hold at most 100 characters, and Cost is checked by
            // DecimalPrecision with the arguments 18 and 5; derived rules are added after these.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("VenodrItemCode", 100));
            ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision, new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs("Cost", 18, 5));
            DoAddCustomBusinessRules();
        }
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        /// <summary>
        /// Calls ApplicationFlowException.ThrowNewApplicationFlowException with a message naming
        /// the root object as the only implementer; the return is reached only if that call comes
        /// back.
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
        /// All four Can...Object checks allow the action by default; because they are virtual, the
        /// derived class can narrow them.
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
        #endregion



        #region Factory Methods

        /// <summary>
        /// Factory method. Deletes a <see cref="ServiceVendorItem" /> object, based on given parameters.
        /// </summary>
        /// <param name="id">The Vendor Item Id.</param>
        public static void DeleteServiceVendorItem(int id)
        {
            // Permission is asked of ServiceVendorItem.SecurityInstance before anything reaches
            // the data portal; a refusal throws SecurityException and nothing is deleted.
            if (!ServiceVendorItem.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove ServiceVendorItem");
            // The data portal receives only a Criteria holding the id; no object is fetched first.
            DataPortal.Delete(new Criteria(id));
        }

        #endregion

        #region Server-side code

        #region GenDataPortal methods

        #region Log log4Net Log

#line 366 "../CommonTemplate/Component/logCsLaDataPortal.ttinc"
        /// <summary>
        /// One logger, named after ServiceVendorItem; it is static, so every instance shares it.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log =
            LogManager.GetLogger(typeof(ServiceVendorItem));

#line 161 "Base/Module/Service/Gen/ServiceVendorItem.cs.t4"
        #endregion


        /// <summary>
        /// RunLocal makes the CSLA data portal run this create on the calling side, with no server
        /// round trip; it only runs the defaults hook and checks rules.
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

        /// <summary>
        /// Fetch data when child is part of stuffs
        /// </summary>
        /// <param name="dr">Datareader</param>
        protected virtual void Fetch(NullableDataReader dr)
        {
            // Columns are read by name, so the result set must contain every one of them.
            _VendorItemId = dr.GetInt32("VendorItemId");
#line 133 "Gen/BusinessStandard/Fetch.ttinc"
            // Copies up to eight bytes into the existing _Timestamp buffer instead of allocating a
            // new array.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
#line 193 "Base/Module/Service/Gen/ServiceVendorItem.cs.t4"
            _LastModUserId = dr.GetInt32("LastModUserId");
            _LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
            _ItemId = dr.GetInt32("ItemId");
            _VendorId = dr.GetInt32("VendorId");
            _ItemType = dr.GetInt32("ItemType");
            _VenodrItemCode = dr.GetString("VenodrItemCode");
            _Cost = dr.GetNullableDecimal("Cost");
            // MarkOld clears the new and dirty flags, so a freshly loaded row counts as saved and
            // unchanged.
            MarkOld();
            ValidationRules.CheckRules();
        }

        internal virtual void Insert(GenService parent, SqlConnection cn)
        {
            // Only a dirty object reaches the database.
            if (!IsDirty)
                return;

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "BASE_ServiceVendorItem_Create";
#line 182 "Gen/BusinessStandard/Insert.ttinc"
                cmd.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
#line 180 "Gen/BusinessStandard/Insert.ttinc"
                // @ItemId is taken from the parent's ServiceId, not from _ItemId, so the stored
                // ItemId is the parent's id.
                cmd.Parameters.AddWithValue("@ItemId", parent.ServiceId);
#line 180 "Gen/BusinessStandard/Insert.ttinc"
                cmd.Parameters.AddWithValue("@VendorId", _VendorId);
#line 180 "Gen/BusinessStandard/Insert.ttinc"
                cmd.Parameters.AddWithValue("@ItemType", _ItemType);
#line 180 "Gen/BusinessStandard/Insert.ttinc"
                cmd.Parameters.AddWithValue("@VenodrItemCode", _VenodrItemCode);
#line 182 "Gen/BusinessStandard/Insert.ttinc"
                // A null Cost is passed as a database null.
                cmd.Parameters.AddWithValue("@Cost", (object)_Cost ?? DBNull.Value);
#line 195 "Gen/BusinessStandard/Insert.ttinc"
                // Three output parameters bring back the new key, the row version and the
                // modification time set by the procedure.
                SqlParameter newIDParam = new SqlParameter("@newId", SqlDbType.Int);
                newIDParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(newIDParam);
                SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                newTimestampParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(newTimestampParam);
                SqlParameter newDateParam = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                newDateParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(newDateParam);
                cmd.ExecuteNonQuery();
                // The temporary negative id is replaced here by the database key.
                _VendorItemId = (int)cmd.Parameters["@newId"].Value;
                _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
                _LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
            }
            // Afterwards IsNew and IsDirty are both false.
            MarkOld();
        }

        internal virtual void Update(GenService parent, SqlConnection cn)
        {
            if (!IsDirty)
                return;

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "BASE_ServiceVendorItem_Update";
                // The key and the current row version are both sent; the timestamp is whichever
                // value the last Fetch, Insert or Update left in the field.
                cmd.Parameters.AddWithValue("@VendorItemId", _VendorItemId);
                cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
#line 182 "Gen/BusinessStandard/Update.ttinc"
                cmd.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
#line 180 "Gen/BusinessStandard/Update.ttinc"
                // As in Insert, the parent's ServiceId is written as ItemId.
                cmd.Parameters.AddWithValue("@ItemId", parent.ServiceId);
#line 180 "Gen/BusinessStandard/Update.ttinc"
                cmd.Parameters.AddWithValue("@VendorId", _VendorId);
#line 180 "Gen/BusinessStandard/Update.ttinc"
                cmd.Parameters.AddWithValue("@ItemType", _ItemType);
#line 180 "Gen/BusinessStandard/Update.ttinc"
                cmd.Parameters.AddWithValue("@VenodrItemCode", _VenodrItemCode);
#line 182 "Gen/BusinessStandard/Update.ttinc"
                cmd.Parameters.AddWithValue("@Cost", (object)_Cost ?? DBNull.Value);
#line 210 "Gen/BusinessStandard/Update.ttinc"
                SqlParameter newTimestampParam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                newTimestampParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(newTimestampParam);
                SqlParameter newDateParam = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                newDateParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(newDateParam);
                cmd.ExecuteNonQuery();
                // Storing the returned row version means the next Update sends the value this call
                // produced.
                _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
                _LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
            }
            MarkOld();
        }

        internal virtual void DeleteSelf(GenService parent, SqlConnection cn)
        {
            // if we're not dirty then don't update the database
            if (!IsDirty) return;

            // if we're new then don't update the database
            if (IsNew) return;

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "BASE_ServiceVendorItem_Delete";
                cmd.Parameters.AddWithValue("@VendorItemId", _VendorItemId);
                cmd.ExecuteNonQuery();
            }
            // MarkNew flags the object as new again, and in CSLA also dirty, since its row no
            // longer exists.
            MarkNew();
        }
        #endregion

        #region UOW Custom Save/SaveSelf

        #region BeforeSave

        internal virtual void GenDoBeforeSave(GenService parent)
        {
            // The logged-in user id is written to the field directly, with no write check and no
            // change notice, before the derived hook runs.
            _LastModUserId = CurrentSession.LoggedInUserId;
            DoBeforeSave();
        }
        internal virtual void DoBeforeSave()
        {
        }

        #endregion
        #region AfterSave

        internal virtual void GenDoAfterSave(GenService parent)
        {
            // Only forwards to the derived hook.
            DoAfterSave();
        }

        internal virtual void DoAfterSave()
        {
        }
        #endregion

        #region Save
        #endregion
        #endregion

        #region SqlErrorParser

        /// <summary>
        /// Returns the shared SqlErrorParser.PublicInstance; a derived class can supply its own
        /// parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        #endregion

        #region Custom Save - Server Side

        /// <summary>
        /// Custom save on server side.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }


        /// <summary>
        /// Empty hook that receives the open connection, like DoBeforeSaveServer.
        /// </summary>
        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        #endregion

        #endregion
    }

    #region SearchCriteria
    /// <summary>
    /// Plain holder of listing filters: each value has an Enable flag that starts true, and the
    /// protected constructor means only derived classes can be instantiated.
    /// </summary>
    public class GenAccessGroupListingSearchCriteria
    {
        /// <summary>
        /// The id is nullable and Name may be null, so an unset filter is null rather than a
        /// default value.
        /// </summary>
        protected int? _AccessGroupId;
        protected string _Name;

        protected bool _EnableAccessGroupId = true;
        protected bool _EnableName = true;

        protected GenAccessGroupListingSearchCriteria()
        {
        }

        public bool EnableAccessGroupId
        {
            get { return _EnableAccessGroupId; }
            set { _EnableAccessGroupId = value; }
        }
        public int? AccessGroupId
        {
            get { return _AccessGroupId; }
            set { _AccessGroupId = value; }
        }
        public bool EnableName
        {
            get { return _EnableName; }
            set { _EnableName = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }
    #endregion
}
