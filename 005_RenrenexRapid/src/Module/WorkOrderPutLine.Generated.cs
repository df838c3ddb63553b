/*
 * Implements a child business object for one put line of a work order, together with the list that
 * holds those lines, on top of CSLA. A new line gets a temporary negative id and is checked
 * against its validation rules; a fetched line is filled from a data reader row. Saving is driven
 * by the parent GenWorkOrder: the list first deletes removed lines, then inserts new lines or
 * updates existing ones through stored procedures on the parent's open SqlConnection, passing the
 * parent's WorkOrderId and Version. Every value sent is also queued to UsageTracker under the
 * procedure and parameter name. Before-save and after-save hooks run list first, then each line.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using System.Security;
using Renrenex.Rapid.Base;
using log4net;
using System.Data.SqlClient;
using System.Data;
using Csla.Core;
using System.Transactions;
using System.ServiceProcess;


namespace Renrenex.Rapid.Module
{
    #region Generated WorkOrderPutLine

    [Serializable]
    public class GenWorkOrderPutLine: RenrenexBusinessBase<WorkOrderPutLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
    {

        #region Declarations

        [NonSerialized]
        protected new static readonly ILog log = LogManager.GetLogger(typeof(WorkOrderPutLine));

        // primary key
        protected int _WorkOrderPutLineId;

        // timestamp
        protected byte[] _Timestamp = new byte[8];

        // other fields
        protected int _Version;

        protected int _WorkOrderId;

        protected string _Description = string.Empty;

        protected decimal _Quantity;

        protected string _QuantityUom = string.Empty;

        protected Decimal? _QuantityDisplay;

        protected int _LocationId;

        protected string _Sublocation = string.Empty;

        protected int _ProdId;

        protected Decimal? _TotalAverageCost;

        protected int _CostCurrencyId;

        #endregion

        #region Properties

        #region Primary Key

        /// <summary>
        /// Marked as primary key and identity for data binding; before Insert it holds the negative
        /// value from SetNewId.
        /// </summary>
        [DataObjectField(true, true)]
        public virtual int WorkOrderPutLineId
        {
            get { return _WorkOrderPutLineId; }
        }
        #endregion
        #region Timestamp

        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }
        #endregion

        #region Version

        public virtual int Version
        {
            get { return _Version; }

        }
        #endregion

        #region WorkOrderId

        public virtual int WorkOrderId
        {
            get { return _WorkOrderId; }
            set
            {
                if (_WorkOrderId != value)
                {
                    _WorkOrderId = value;
                    PropertyHasChanged("WorkOrderId");
                }
            }
        }
        #endregion
        #region Description

        public virtual string Description
        {
            get { return _Description; }
            set
            {
                // Null is stored as an empty string, so a null assignment over an empty value
                // raises no change notification; QuantityUom and Sublocation do the same.
                if (value == null)
                    value = string.Empty;
                if (_Description != value)
                {
                    _Description = value;
                    PropertyHasChanged("Description");
                }
            }
        }
        #endregion

        #region Quantity

        public virtual decimal Quantity
        {
            get { return _Quantity; }
            set
            {
                if (_Quantity != value)
                {
                    _Quantity = value;
                    PropertyHasChanged("Quantity");
                }
            }
        }
        #endregion

        #region QuantityUom

        public virtual string QuantityUom
        {
            get { return _QuantityUom; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_QuantityUom != value)
                {
                    _QuantityUom = value;
                    PropertyHasChanged("QuantityUom");
                }
            }
        }
        #endregion
        #region QuantityDisplay

        public virtual Decimal? QuantityDisplay
        {
            get { return _QuantityDisplay; }
            set
            {
                if (_QuantityDisplay != value)
                {
                    _QuantityDisplay = value;
                    PropertyHasChanged("QuantityDisplay");
                }
            }
        }
        #endregion
        #region LocationId

        public virtual int LocationId
        {
            get { return _LocationId; }
            set
            {
                if (_LocationId != value)
                {
                    _LocationId = value;
                    PropertyHasChanged("LocationId");
                }
            }
        }
        #endregion
        #region Sublocation

        public virtual string Sublocation
        {
            get { return _Sublocation; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_Sublocation != value)
                {
                    _Sublocation = value;
                    PropertyHasChanged("Sublocation");
                }
            }
        }
        #endregion
        #region ProdId

        public virtual int ProdId
        {
            get { return _ProdId; }
            set
            {
                // ItemName and ItemDescription are looked up from ProdId, so their change
                // notifications are raised here along with ProdId's.
                if (_ProdId != value)
                {
                    _ProdId = value;
                    PropertyHasChanged("ProdId");
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
                }
            }
        }
        #endregion

        #region TotalAverageCost

        public virtual Decimal? TotalAverageCost
        {
            get { return _TotalAverageCost; }
            set
            {
                if (_TotalAverageCost != value)
                {
                    _TotalAverageCost = value;
                    PropertyHasChanged("TotalAverageCost");
                }
            }
        }
        #endregion

        #region CostCurrencyId

        public virtual int CostCurrencyId
        {
            get { return _CostCurrencyId; }
            set
            {
                if (_CostCurrencyId != value)
                {
                    _CostCurrencyId = value;
                    PropertyHasChanged("CostCurrencyId");
                }
            }
        }
        #endregion

        /// <summary>
        /// Read through ItemCacheListManager on every access, nothing is stored on the line.
        /// </summary>
        public string ItemName { get { return ItemCacheListManager.Instance.GetItemName(ProdId); } }
        public virtual string ItemDescription { get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); } }
        
        
        #endregion

        #region Compound properties
        
        #region QuantityUomStruct
        /// <summary>
        /// Reset combined property value from current fields.
        /// </summary>
        public virtual QuantityUomStruct QuantityStruct
        {
            get
            {
                return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
            }
            // Each part is assigned through its own property so each raises its own
            // PropertyHasChanged; for example changing only QuantityUom from "kg" to "g" raises
            // QuantityUom and then one extra notification.
            set
            {
                bool changed = false;
                if (value.QuantityDisplay != this.QuantityDisplay)
                {
                    this.QuantityDisplay = value.QuantityDisplay;
                    changed = true;
                }
                if (value.QuantityUom != this.QuantityUom)
                {
                    this.QuantityUom = value.QuantityUom;
                    changed = true;
                }
                if (value.Quantity != this.Quantity)
                {
                    this.Quantity = value.Quantity;
                    changed = true;
                }
                // The extra notification is raised under the name "QuantityUomStruct", once, and
                // only when at least one part differed.
                if (changed)
                    this.NonPersistentPropertyHasChanged("QuantityUomStruct"); // to notify all property added PropertyHasChanged handler to trigger some action caused by changing of this property.
            }
        }
        #endregion
        
        #endregion

        #region Validation Rules

        /// <summary>
        /// Copies the current broken rules into a new List so callers get a snapshot they can
        /// change without touching the rule collection.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> list = new List<BrokenRule>();
            foreach (BrokenRule rule in this.BrokenRulesCollection)
            {
                list.Add(rule);
            }
            return list;
        }

        protected override void AddBusinessRules()
        {
            // Max lengths are 10 for QuantityUom and 100 for Sublocation; decimal limits are 18
            // digits with 4 decimals for the quantities and 22 with 8 for TotalAverageCost.
            ValidationRules.AddRule(new RuleHandler(CommonValidationRules.StringMaxLength), new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 10));
            ValidationRules.AddRule(new RuleHandler(CommonValidationRules.StringMaxLength), new CommonValidationRules.StringMaxLengthRuleArgs("Sublocation", 100));
            ValidationRules.AddRule(new RuleHandler(CommonValidationRules.DecimalPrecision), new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
            ValidationRules.AddRule(new RuleHandler(CommonValidationRules.DecimalPrecision), new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
            ValidationRules.AddRule(new RuleHandler(CommonValidationRules.DecimalPrecision), new CommonValidationRules.DecimalPrecisionArgs("TotalAverageCost", 22, 8));
            ValidationRules.AddRule(new RuleHandler(CommonValidationRules.LocationRequired), new RuleArgs("LocationId"));
            ValidationRules.AddRule(new RuleHandler(CommonValidationRules.ItemRequired), new RuleArgs("ProdId"));
            ValidationRules.AddRule(new RuleHandler(CommonValidationRules.ProdIdRequired), new RuleArgs("ProdId"));
            

            // Runs after the built-in rules, so subclasses add to them rather than replace them.
            DoAddCustomBusinessRules();
        }

        // can be overriden to add custom business rules.
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        
        /// <summary>
        /// Methed to make system believe this instance is has no changes that need to be saved.
        /// </summary>
        public bool NoNeedForSaving()
        {
            // Reports an application-flow exception saying this is only implemented in the root
            // object; the line object itself does not support it.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true; // This line will never be executed, but is added to make system to accept this method only contains a throw statement.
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

        #region CRUD

        protected override object GetIdValue()
        {
            return _WorkOrderPutLineId;
        }

        #region Shortcut Methods
        
        /// <summary>
        /// Permission is checked on the shared SecurityInstance, not on a loaded line;
        /// CanDeleteObject returns true here unless a subclass overrides it, and a false result
        /// throws SecurityException before the DataPortal call.
        /// </summary>
        public static void DeleteWorkOrderPutLine(int id)
        {
            if (!WorkOrderPutLine.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove WorkOrderPutLine");
            DataPortal.Delete(new Criteria(id));
        }

        #endregion

        // called by GenWorkOrder instance when saving that instance.
        internal virtual void GenDoBeforeSave(GenWorkOrder parent)
        {

            // The parent argument is not passed on; the hook gets no parent reference.
            DoBeforeSave();

        }

        // called by GenWorkOrder instance when saving that instance.
        internal virtual void GenDoAfterSave(GenWorkOrder parent)
        {

            DoAfterSave();
        }
        
        internal virtual void DoBeforeSave()
        {
        }
        internal virtual void DoAfterSave()
        {
        }

        #region Cloning

        public virtual void CloneFrom(WorkOrderPutLine source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies data fields but not WorkOrderPutLineId or Timestamp, so the copy keeps its own id
        /// and timestamp and is saved as its own row.
        /// </summary>
        protected virtual void CloneFrom(WorkOrderPutLine source, bool doCustomCloneFrom)
        {
            _WorkOrderId = source._WorkOrderId;
            _Description = source._Description;
            _Quantity = source._Quantity;
            _QuantityUom = source._QuantityUom;
            _QuantityDisplay = source._QuantityDisplay;
            _LocationId = source._LocationId;
            _Sublocation = source._Sublocation;
            _ProdId = source._ProdId;
            _TotalAverageCost = source._TotalAverageCost;
            _CostCurrencyId = source._CostCurrencyId;
            _Version = source._Version;
            
            // The copy is marked dirty so the next parent save writes it even if no property
            // changes afterwards.
            MarkDirty();
            if (doCustomCloneFrom)
            {
                DoCustomCloneFrom(source);
            }
            // Rules are checked after the custom clone step so values set there are validated too.
            ValidationRules.CheckRules();
        }

        internal virtual void DoCustomCloneFrom(WorkOrderPutLine source)
        {
        }
        #endregion

        #region Set property changed handler.

        protected virtual void AddPropertyChangedHandler()
        {
            // Subclasses supply the handler through DoGetPropertyChangedEventHandler; with the
            // default null nothing is attached.
            System.ComponentModel.PropertyChangedEventHandler h = DoGetPropertyChangedEventHandler();
            if (h != null)
                PropertyChanged += h;
        }

        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {

            return null;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Shared counter for temporary ids across all instances, counting down from -1;
        /// _lastLockObject guards it with TimedLock.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        private int SetNewId()
        {
            int result;
            using (Renrenex.Rapid.Base.TimedLock lk = Renrenex.Rapid.Base.TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement: the first new line gets -1 and leaves the counter at -2, the
                // next gets -2, and so on.
                result = _lastId--;
                // When the counter reaches int.MinValue the line gets -1 and the counter restarts
                // at -1 instead of wrapping to positive values.
                if (result == int.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }
                _WorkOrderPutLineId = result;
            }
            return _WorkOrderPutLineId;
        }


        #endregion
        #endregion

        #region De-serialization

        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Attaches the property-changed handler again after deserialization, as both
            // constructors do at creation.
            AddPropertyChangedHandler();
        }

        #endregion


        #region Constructors - All Marked as protected to restrict public access to Factory methods

        /// <summary>
        /// Steps run in order: temporary id, child mark, static defaults, handler, then a rule
        /// check so a new line shows its broken rules at once.
        /// </summary>
        protected GenWorkOrderPutLine()
        {
            // Use factory methods and do not use direct creation.
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Use factory methods instead.
        /// </summary>
        /// <param name="dr"></param>
        protected GenWorkOrderPutLine(Renrenex.Rapid.Base.NullableDataReader dr)
        {

            // No SetNewId here because Fetch reads the id from the row; static defaults are set
            // before Fetch so fetched values overwrite them.
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        // this can be overriden by sub-objects to set static default values.
        protected virtual void SetStaticDefaultValues()
        {
        }

        #endregion
        public void ResetVersion()
        {
            // Setting Version to 0 does not mark the line dirty.
            _Version = 0;
        }
        #region others
        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        internal void MarkAsClean()
        {
            // MarkClean can raise the unknown-property notification; the flag makes
            // OnUnknownPropertyChanged skip it for the length of this call only.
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

        #endregion
        #region Server-side code

        protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
        }
        /// <summary>
        /// This is called by parent object before parent object's Save to give sub-object chance to do essential work and checking and validation.
        /// This is part of the service of parent object. Give child a chance to run server-side operations.
        /// </summary>
        protected virtual void DoBeforeSaveServer(System.Data.SqlClient.SqlConnection cn) { }
        /// <summary>
        /// This is called by parent object after parent object's Save to give sub-object chance to do work required to do after parent's save.
        /// This is part of the service of parent object. Give child a chance to run server-side operations.
        /// </summary>
        protected virtual void DoAfterSaveServer(System.Data.SqlClient.SqlConnection cn) { }

        [RunLocal]
        protected override void DataPortal_Create()
        {

            // Marked RunLocal, so creation runs on the client; defaults are set before the rules
            // are checked.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        //called by DataPortal_Create() to set some default values when creating a new object instance.
        public virtual void DoSetDefaultValues()
        {
        }

        protected virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
        {
            _WorkOrderPutLineId = dr.GetInt32("WorkOrderPutLineId");
            // Reads exactly 8 bytes into the existing buffer starting at offset 0.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _Version = dr.GetInt32("Version");
            _WorkOrderId = dr.GetInt32("WorkOrderId");
            _Description = dr.GetString("Description");
            _Quantity = dr.GetDecimal("Quantity");
            _QuantityUom = dr.GetString("QuantityUom");
            // QuantityDisplay and TotalAverageCost are read as nullable, the other numeric columns
            // as plain ints and decimals.
            _QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
            _LocationId = dr.GetInt32("LocationId");
            _Sublocation = dr.GetString("Sublocation");
            _ProdId = dr.GetInt32("ProdId");
            _TotalAverageCost = dr.GetNullableDecimal("TotalAverageCost");
            _CostCurrencyId = dr.GetInt32("CostCurrencyId");

            // MarkOld flags the line as existing in the database, so the list's Update routes it
            // to Update instead of Insert.
            MarkOld();
            ValidationRules.CheckRules();
        }

        // called by GenWorkOrder to do insert on those sub-objects.
        // Optimized by skipping update if the instance doesn't have changes.
        internal virtual void Insert(GenWorkOrder parent, System.Data.SqlClient.SqlConnection cn)
        {
            // A new line that is not dirty is skipped, so it gets no row and keeps its negative
            // id.
            if (!IsDirty)
                return;
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "INV_WorkOrderPutLine_Create";

                // Version and WorkOrderId come from the parent, not from this line's fields.
                cm.Parameters.AddWithValue("@Version", parent.Version);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@Version", parent.Version);
                cm.Parameters.AddWithValue("@WorkOrderId", parent.WorkOrderId);
                
                
                
                
                cm.Parameters.AddWithValue("@Description", (object)_Description);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@Description", (object)Description);
                cm.Parameters.AddWithValue("@Quantity", _Quantity);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@Quantity", Quantity);
                cm.Parameters.AddWithValue("@QuantityUom", (object)_QuantityUom);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@QuantityUom", (object)QuantityUom);
                cm.Parameters.AddWithValue("@QuantityDisplay", (object)_QuantityDisplay);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@QuantityDisplay", (object)QuantityDisplay);
                cm.Parameters.AddWithValue("@LocationId", _LocationId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@LocationId", LocationId);
                cm.Parameters.AddWithValue("@Sublocation", (object)_Sublocation);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@Sublocation", (object)Sublocation);
                cm.Parameters.AddWithValue("@ProdId", _ProdId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@ProdId", ProdId);
                cm.Parameters.AddWithValue("@TotalAverageCost", (object)_TotalAverageCost);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@TotalAverageCost", (object)TotalAverageCost);
                cm.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Create", "@CostCurrencyId", CostCurrencyId);

                // The procedure returns the new row id and timestamp through these output
                // parameters.
                SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                cm.ExecuteNonQuery();

                // Replaces the temporary negative id with the database id, and the version with
                // the parent's version.
                _WorkOrderPutLineId = (int)cm.Parameters["@newId"].Value;
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                _Version = parent.Version;
            }
            MarkOld();
        }

        // called by GenWorkOrder to do update on those sub-objects.
        internal virtual void Update(GenWorkOrder parent, System.Data.SqlClient.SqlConnection cn)
        {
            // Unlike Insert, there is no IsDirty check, so every existing line is sent to the
            // database on each parent save.
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "INV_WorkOrderPutLine_Update";
                cm.Parameters.AddWithValue("@WorkOrderPutLineId", _WorkOrderPutLineId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@WorkOrderPutLineId", WorkOrderPutLineId);
                // Sends the timestamp last read or saved; the procedure returns a new timestamp
                // and version that replace the stored ones.
                cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@Timestamp", Timestamp);
                cm.Parameters.AddWithValue("@WorkOrderId", parent.WorkOrderId);
                
                
                cm.Parameters.AddWithValue("@Description", (object)_Description);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@Description", (object)Description);
                cm.Parameters.AddWithValue("@Quantity", _Quantity);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@Quantity", Quantity);
                cm.Parameters.AddWithValue("@QuantityUom", (object)_QuantityUom);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@QuantityUom", (object)QuantityUom);
                cm.Parameters.AddWithValue("@QuantityDisplay", (object)_QuantityDisplay);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@QuantityDisplay", (object)QuantityDisplay);
                cm.Parameters.AddWithValue("@LocationId", _LocationId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@LocationId", LocationId);
                cm.Parameters.AddWithValue("@Sublocation", (object)_Sublocation);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@Sublocation", (object)Sublocation);
                cm.Parameters.AddWithValue("@ProdId", _ProdId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@ProdId", ProdId);
                cm.Parameters.AddWithValue("@TotalAverageCost", (object)_TotalAverageCost);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@TotalAverageCost", (object)TotalAverageCost);
                cm.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
                Renrenex.Rapid.Base.UsageTracker.Instance.QueueUpField("INV_WorkOrderPutLine_Update", "@CostCurrencyId", CostCurrencyId);

                SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);
                param = new SqlParameter("@newVersion", SqlDbType.Int);
                param.Direction = ParameterDirection.Output;
                cm.Parameters.Add(param);

                cm.ExecuteNonQuery();
                _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                _Version = (int)cm.Parameters["@newVersion"].Value;
            }
            MarkOld();
        }

        // called by GenWorkOrder to do delete on those sub-objects.
        // Optimized by skipping update if the instance doesn't have changes.
        internal virtual void DeleteSelf(GenWorkOrder parent, System.Data.SqlClient.SqlConnection cn)
        {
            // A line that is neither dirty nor known to the database is skipped: nothing is dirty,
            // or the line is new and has no row to delete.
            if (!IsDirty)
                return;
            // if we're not dirty then don't update the database
            if (this.IsNew) return;
            // if we are new then we don't need to update the database

            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "INV_WorkOrderPutLine_Delete";
                cm.Parameters.AddWithValue("@WorkOrderPutLineId", _WorkOrderPutLineId);
                
                cm.ExecuteNonQuery();
            }
            // After the row is deleted the line is marked new, so a later save would insert it
            // again rather than update it.
            MarkNew();
        }

        #endregion

        #region Criteria

        [Serializable]
        protected class Criteria : CriteriaBase
        {

            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            /// <summary>
            /// Stays -1 when the one-argument constructor is used.
            /// </summary>
            protected int _version = -1;

            public Criteria(int id)
                : base(typeof(WorkOrderPutLine))
            {
                _id = id;
            }

            public int Version
            {
                get { return _version; }
            }

            public Criteria(int id, int version)
                : base(typeof(WorkOrderPutLine))
            {
                _id = id;
                _version = version;
            }

        }
        #endregion
    }

    #endregion

    #region Generated WorkOrderPutLineList

    [Serializable]
    public class GenWorkOrderPutLineList : BusinessListBase<WorkOrderPutLineList, WorkOrderPutLine>
    {
        public virtual int? GetLineNumber(WorkOrderPutLine item)
        {
            // Compares with ==, and the number returned is 1-based: the third line returns 3; a
            // line not in the list returns null.
            for (int i = 0; i < this.Count; i++)
            {
                if (item == this[i])
                {
                    return i + 1;
                }
            }
            return null;
        }

        #region IBindingList Add New Support

        public virtual void AddNewWorkOrderPutLine()
        {
            // Defaults are set after the child is added, so they run with the child already in the
            // list; AddNew and AddNewCore follow the same order.
            WorkOrderPutLine child = WorkOrderPutLine.NewWorkOrderPutLine();
            this.Add(child);
            child.DoSetDefaultValues();
        }

        public WorkOrderPutLine AddNew()
        {
            WorkOrderPutLine child = WorkOrderPutLine.NewWorkOrderPutLine();
            this.Add(child);
            child.DoSetDefaultValues();
            return child;

        }

        protected override object AddNewCore()
        {
            WorkOrderPutLine child = WorkOrderPutLine.NewWorkOrderPutLine();
            this.Add(child);
            child.DoSetDefaultValues();
            return child;
        }
        #endregion

        #region Constructors - Hide constructor from other uses to </summary>

        /// <summary>
        /// Hide constructor so that this class is only used from parent.
        /// </summary>
        protected GenWorkOrderPutLineList()
        {
            // AllowNew lets bound grids add rows through AddNewCore.
            AllowNew = true;
            MarkAsChild();
        }

        #endregion

        //called by GenWorkOrder when doing save
        internal virtual void GenDoBeforeSave(GenWorkOrder parent)
        {

            // The list hook runs before any line's hook, in list order.
            DoBeforeSave(parent);
            foreach (WorkOrderPutLine item in this)
                item.GenDoBeforeSave(parent);
        }

        //called by GenDoBeforeSave
        internal virtual void DoBeforeSave(GenWorkOrder parent)
        {
        }

        //called by GenWorkOrder when doing save
        internal virtual void GenDoAfterSave(GenWorkOrder parent)
        {

            DoAfterSave(parent);
            foreach (WorkOrderPutLine item in this)
                item.GenDoAfterSave(parent);
        }

        //called by GenDoAfterSave
        internal virtual void DoAfterSave(GenWorkOrder parent)
        {
        }

        #region Cloning

        public virtual void CloneFrom(WorkOrderPutLineList source)
        {
            // List-changed events are off while removing and adding, and turned on again
            // afterwards.
            RaiseListChangedEvents = false;
            List<WorkOrderPutLine> itemsToRemove = new List<WorkOrderPutLine>(this);
            foreach (WorkOrderPutLine entry in itemsToRemove)
                this.Remove(entry);
            foreach (WorkOrderPutLine entry in source)
            {
                // Each copy is a fresh line with its own negative id, filled from the source line
                // by CloneFrom.
                WorkOrderPutLine child = WorkOrderPutLine.NewWorkOrderPutLine();
                child.CloneFrom(entry);
                this.Add(child);
            }
            RaiseListChangedEvents = true;
        }

        #endregion
        public void ResetVersion()
        {
            foreach (WorkOrderPutLine item in this)
                item.ResetVersion();
        }
        #region Server-side code

        internal virtual void Fetch(Renrenex.Rapid.Base.NullableDataReader dr)
        {

            RaiseListChangedEvents = false;
            // Clears existing lines first and then adds one line per reader row until Read returns
            // false.
            this.Clear();
            while (dr.Read())
            {
                this.Add(WorkOrderPutLine.GetWorkOrderPutLine(dr));
            }

            RaiseListChangedEvents = true;
        }

        // called by GenWorkOrder to do save on those sub-objects.
        internal virtual void Update(GenWorkOrder parent, System.Data.SqlClient.SqlConnection cn)
        {
            // Deleted lines are handled before current ones, and DeletedList is cleared so they
            // are not deleted again on the next save.
            RaiseListChangedEvents = false;

            // update (thus deleting) any deleted child objects
            foreach (WorkOrderPutLine item in this.DeletedList)
                item.DeleteSelf(parent, cn);

            // now that they are deleted, remove them from memory too
            this.DeletedList.Clear();

            // add/update any current child objects
            foreach (WorkOrderPutLine item in this)
            {
                // IsNew decides the route: new lines go to Insert, which skips clean ones; all
                // others go to Update.
                if (item.IsNew)
                {
                    item.Insert(parent, cn);
                }
                else
                {
                    item.Update(parent, cn);
                }
            }

            RaiseListChangedEvents = true;
        }

        #endregion

        #region ExportToList

        /// <summary>
        /// Returns a new List with the same line objects in list order; adding or removing items
        /// there does not change this list.
        /// </summary>
        public virtual List<WorkOrderPutLine> ExportToList()
        {
            List<WorkOrderPutLine> result = new List<WorkOrderPutLine>();
            foreach (WorkOrderPutLine item in this)
                result.Add(item);
            return result;
        }

        #endregion
    }

    #endregion
}
