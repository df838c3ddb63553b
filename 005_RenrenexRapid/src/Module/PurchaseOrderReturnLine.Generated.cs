/*
 * Holds one line of a purchase order return as a CSLA child business object: setters record
 * changes, validation rules check lengths, precision and the item id, and the object loads from a
 * data reader and writes itself through stored procedures. New instances take temporary negative
 * ids from a counter shared by every instance; Insert replaces that id with the one the database
 * returns. The parent GenPurchaseOrder supplies its open connection and its own PurchaseOrderId
 * and Version to Insert, Update and DeleteSelf. The timestamp read on fetch is sent back on update
 * and replaced, with the version, by the values the procedure returns.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Data.SqlClient;
using System.Data;
using System.Security.Principal;
using System.Runtime.Serialization;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region PurchaseOrderReturnLine

	[Serializable]
	public partial class GenPurchaseOrderReturnLine : RenrenexBusinessBase<PurchaseOrderReturnLine>, IRenrenexBusinessBase
					, IObjectWithTimestamp
                    , IObjectWithItemAndQuantity
                    , IObjectWithItem
                    , IObjectWithBasicQuantity
	{
        #region Business Methods 
        // Every child object comes with the following three fields/properties.

		#region PurchaseOrderReturnLineId
        protected int _PurchaseOrderReturnLineId;

        /// <summary>
        /// The attribute arguments mark this as primary key and identity. There is no setter; the
        /// value comes only from SetNewId, Fetch or Insert.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
		public virtual int PurchaseOrderReturnLineId
		{
			get
			{
				
				return _PurchaseOrderReturnLineId;			
			}
		}
		#endregion

		#region Timestamp
        /// <summary>
        /// Fetch copies eight bytes into this array, while Insert and Update replace the array with
        /// the one returned by the procedure.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        public virtual byte[] Timestamp
        {
            get
            {
                return _Timestamp;
            }
        }
        #endregion

		#region Version
        protected int _Version;

		public virtual int Version
		{
			get { return _Version; }
        }
		#endregion

		#region PurchaseOrderId

        /// <summary>
        /// Insert and Update send parent.PurchaseOrderId, not this field, so the value written to
        /// the row always comes from the parent.
        /// </summary>
        protected int _PurchaseOrderId;

		public virtual int PurchaseOrderId
		{
			get { return _PurchaseOrderId; }
			set
			{
				// Notifies only when the value differs, so assigning the current value leaves the
				// object clean; in CSLA PropertyHasChanged marks the object dirty, rechecks that
				// property's rules and raises PropertyChanged.
				if (this._PurchaseOrderId != value) {
					this._PurchaseOrderId = value;
					PropertyHasChanged("PurchaseOrderId");
				}
			}
		}
		#endregion

		#region Description

        protected string _Description = string.Empty;

		public virtual string Description
		{
			get { return _Description; }
			set
			{
				// Null is stored as an empty string, so the field never holds null and the Equals
				// call below cannot throw on it.
				if (value == null) value = string.Empty;
				if (!this._Description.Equals(value)) {
					this._Description = value;
					PropertyHasChanged("Description");
				}
			}
		}
		#endregion

		#region VendorItemCode

        protected string _VendorItemCode = string.Empty;

		public virtual string VendorItemCode
		{
			get { return _VendorItemCode; }
			set
			{
				if (value == null) value = string.Empty;
				if (!this._VendorItemCode.Equals(value)) {
					this._VendorItemCode = value;
					PropertyHasChanged("VendorItemCode");
				}
			}
		}
		#endregion

		#region Quantity

        protected decimal _Quantity;

		public virtual decimal Quantity
		{
			get { return _Quantity; }
			set
			{
				if (this._Quantity != value) {
					this._Quantity = value;
					PropertyHasChanged("Quantity");
				}
			}
		}
		#endregion

		#region UnitPrice

        protected decimal _UnitPrice;

		public virtual decimal UnitPrice
		{
			get { return _UnitPrice; }
			set
			{
				if (this._UnitPrice != value) {
					this._UnitPrice = value;
					PropertyHasChanged("UnitPrice");
				}
			}
		}
		#endregion

		#region ItemTaxCodeId

        protected int _ItemTaxCodeId;

		public virtual int ItemTaxCodeId
		{
			get { return _ItemTaxCodeId; }
			set
			{
				if (this._ItemTaxCodeId != value) {
					this._ItemTaxCodeId = value;
					PropertyHasChanged("ItemTaxCodeId");
				}
			}
		}
		#endregion

		#region SubTotal

        protected decimal _SubTotal;

		public virtual decimal SubTotal
		{
			get { return _SubTotal; }
			set
			{
				if (this._SubTotal != value) {
					this._SubTotal = value;
					PropertyHasChanged("SubTotal");
				}
			}
		}
		#endregion

		#region QuantityUom

        protected string _QuantityUom = string.Empty;

		public virtual string QuantityUom
		{
			get { return _QuantityUom; }
			set
			{
				if (value == null) value = string.Empty;
				if (!this._QuantityUom.Equals(value)) {
					this._QuantityUom = value;
					PropertyHasChanged("QuantityUom");
				}
			}
		}
		#endregion

		#region QuantityDisplay

        protected decimal? _QuantityDisplay;

		public virtual decimal? QuantityDisplay
		{
			get { return _QuantityDisplay; }
			set
			{
				// Lifted comparison on nullable decimals: null against null counts as equal, null
				// against any number counts as a change.
				if (this._QuantityDisplay != value) {
					this._QuantityDisplay = value;
					PropertyHasChanged("QuantityDisplay");
				}
			}
		}
        #endregion

        #region Discount

        protected decimal _Discount;

        public virtual decimal Discount
        {
            get { return _Discount; }
            set
            {
                if (this._Discount != value)
                {
                    this._Discount = value;
                    PropertyHasChanged("Discount");
                }
            }
        }
        #endregion

        #region DiscountIsPercent

        protected bool _DiscountIsPercent;

        public virtual bool DiscountIsPercent
        {
            get { return _DiscountIsPercent; }
            set
            {
                if(this._DiscountIsPercent != value)
                {
                    this._DiscountIsPercent = value;
                    PropertyHasChanged("DiscountIsPercent");
                }
            }
        }
		#endregion

		#region ProdId

        protected int _ProdId;

		public virtual int ProdId
		{
			get { return _ProdId; }
			set
			{
				if (this._ProdId != value) {
					this._ProdId = value;
					PropertyHasChanged("ProdId");
					// ItemName and ItemDescription are derived from ProdId, so bound views are
					// told to reread them too.
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}

	    public string ItemName
	    {
            // Looked up from the item cache on every read and never stored or persisted, so it
            // follows ProdId at once.
            get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
	    }
		
		public virtual string ItemDescription
		{
            get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
		}
		#endregion

        #region QuantityStruct

        public virtual Renrenex.Rapid.Base.QuantityUomStruct QuantityStruct
        {
            get
            {
                return new Renrenex.Rapid.Base.QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
            }
            set
            {
                // Each part is compared and assigned through its own property, so each changed
                // part raises its own notification; one extra non-persistent notification named
                // QuantityUomStruct follows only if any part changed.
                bool hasChanged = false;
                if (value.QuantityDisplay != this.QuantityDisplay)
                {
                    this.QuantityDisplay = value.QuantityDisplay;
                    hasChanged = true;
                }
                if (value.QuantityUom != this.QuantityUom)
                {
                    this.QuantityUom = value.QuantityUom;
                    hasChanged = true;
                }
                if (value.Quantity != this.Quantity)
                {
                    this.Quantity = value.Quantity;
                    hasChanged = true;
                }
                if (hasChanged)
                {
                    NonPersistentPropertyHasChanged("QuantityUomStruct");
                }
            }
        }

        #endregion

        #region Discount Struct

        public virtual Renrenex.Rapid.Base.PercentOrFixedAmountStruct DiscountStruct
        {
            get
            {
                return new Renrenex.Rapid.Base.PercentOrFixedAmountStruct(this.Discount, this.DiscountIsPercent);
            }
            set
            {
                // A null Value becomes a zero discount; for example a null value with IsPercent
                // true leaves Discount 0 and DiscountIsPercent true.
                this.Discount = value.Value ?? 0;
                this.DiscountIsPercent = value.IsPercent;
            }
        }
        #endregion

        #region Get Full Broken Rules

        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            // Copies the broken rules into a new list, so callers can change the list without
            // touching the object's rule collection.
            List<BrokenRule> result = new List<BrokenRule>();

            foreach (BrokenRule br in this.BrokenRulesCollection)
            {
                result.Add(br);
            }

            return result;
        }

        #endregion

        #endregion

        #region Extended Properties
        #region Validation Rules
        protected override void AddBusinessRules()
        {
            // Registers length limits on the two strings and decimal-precision checks with the
            // given precision and scale pairs, such as 18 and 4 for Quantity.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
                new CommonValidationRules.StringMaxLengthRuleArgs("VendorItemCode", 100));
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
                new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20));

            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
                new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
                new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
                new CommonValidationRules.DecimalPrecisionArgs("SubTotal", 21, 5));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
                new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
                new CommonValidationRules.DecimalPrecisionArgs("Discount", 18, 5));

            // ProdId gets two separate required-item rules.
            ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
            ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));
            // Runs last, so subclass rules are added after all built-in ones.
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
        {

        }

        public bool NoNeedForSaving()
        {
            // Passes the message that this is implemented only on the root object to the flow
            // helper; the return below is reached only if that call returns.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
        #endregion

        #region Authorization Rules

        /// <summary>
        /// No authorization rules are registered, and each Can method below returns true unless
        /// overridden.
        /// </summary>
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
        #endregion

        #region id value property
        protected override object GetIdValue()
        {
            // Returns the temporary negative id for a new object and the database id once fetched
            // or inserted.
            return _PurchaseOrderReturnLineId;
        }

        #endregion

        #region Factory Methods
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PurchaseOrderReturnLine));

        public static void DeletePurchaseOrderReturnLine(int id)
        {
            // Checks the shared security instance before any data portal call is made.
            if (!PurchaseOrderReturnLine.SecurityInstance.CanDeleteObject())
            {
                throw new System.Security.SecurityException("User not authorized to remove PurchaseOrderReturnLine");
            }
            // This criteria carries only the id, so its Version stays -1.
            Csla.DataPortal.Delete(new Criteria(id));
        }

        /// <summary>
        /// SetNewId runs first so the object has an id before anything else; rules are checked last
        /// so they see the default values.
        /// </summary>
        protected GenPurchaseOrderReturnLine()
        {
            /* require use of factory methods */
            SetNewId();
            MarkAsChild();
			SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// No temporary id is assigned because Fetch supplies the stored one; Fetch already marks
        /// the object old and checks rules, and rules are checked again once the handler is
        /// attached.
        /// </summary>
        protected GenPurchaseOrderReturnLine(NullableDataReader dr)
        {
            /* require use of factory methods */
            MarkAsChild();
			SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
        }

		protected virtual void SetStaticDefaultValues()
		{
			// Written to fields directly, so defaults raise no notifications and do not make the
			// object dirty; a new line starts with a zero percent discount.
			_QuantityUom = "";
			_Discount = 0M;
			_DiscountIsPercent = true;
		}

		public void ResetVersion()
		{
			_Version = 0;
		}

        /// <summary>
        /// Marks the business object as dirty and happens synchronously.
        /// </summary>
        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        /// <summary>
        /// Marks the business object as clean and happens synchronously.
        /// </summary>
        internal void MarkAsClean()
        {
            // The flag is raised only for the duration of MarkClean so the unknown-property
            // notification it triggers is not passed up.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        private bool suppressUnknowPropertyChanged = false;

        protected override void OnUnknownPropertyChanged()
        {
            // When suppressed, the base handler is skipped and no refresh notification leaves this
            // object.
            if (!suppressUnknowPropertyChanged)
            {
                // ONLY bubble up if NOT suppressed.
                base.OnUnknownPropertyChanged();
            }
        }
        #endregion

        #region Data Access
        /// <summary>
        /// Static, so the counter and its lock are shared by all instances in the process and each
        /// new object gets a distinct negative id.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        
        private int SetNewId()
        {
            int newValue, result;
            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement: the first new object gets -1 and the counter moves to -2, the
                // second gets -2, and so on.
                newValue = _lastId--;
                // Taking int.MinValue wraps the counter in unchecked arithmetic; this branch hands
                // out -1 instead and restarts the counter at -1.
                if (newValue == int.MinValue)
                {
                    newValue = -1;
                    _lastId = -1;
                }
                _PurchaseOrderReturnLineId = newValue;
                result = _PurchaseOrderReturnLineId;
            }
            return result;
        }

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared parser; subclasses override this to supply a different one.
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Empty hooks that receive the open connection, for subclasses to override.
        /// </summary>
        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        #region Server-Side Code

		/// <summary>
		/// RunLocal makes the data portal run this create on the client, so defaults are set
		/// without a server round trip.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Empty public hook for subclasses to set default values before rules are checked.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

        #region Child Data Access

		/// <summary>
		/// Loads properties from the current data reader record.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
        {
			// Value properties
            _PurchaseOrderReturnLineId = dr.GetInt32("PurchaseOrderReturnLineId");
			// Copies up to eight bytes of the row's timestamp into the existing array.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			   _Version = dr.GetInt32("Version");
			_PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
			_Description = dr.GetString("Description");
			_VendorItemCode = dr.GetString("VendorItemCode");
			_Quantity = dr.GetDecimal("Quantity");
			_UnitPrice = dr.GetDecimal("UnitPrice");
			_ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
			_SubTotal = dr.GetDecimal("SubTotal");
			_QuantityUom = dr.GetString("QuantityUom");
			// QuantityDisplay is the only column read as nullable.
			_QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
			_Discount = dr.GetDecimal("Discount");
            _DiscountIsPercent = dr.GetBoolean("DiscountIsPercent");
            _ProdId = dr.GetInt32("ProdId");

			// MarkOld flags the object as existing and clean, so the next save goes to Update
			// rather than Insert.
			MarkOld();
            ValidationRules.CheckRules();
        }

        internal virtual void Insert(GenPurchaseOrder parent, SqlConnection cn)
        {
            // A new line nobody changed is not written; the constructor alone leaves the object
            // dirty only as CSLA marks new objects.
            if (!this.IsDirty) return;
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderReturnLine_Create";
				cm.Parameters.AddWithValue("@Version", parent.Version);
				// Each parameter value is also queued with the usage tracker under the procedure
				// name; @PurchaseOrderId is the only input parameter not queued.
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@Version", parent.Version);
				cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
				cm.Parameters.AddWithValue("@Description", this._Description);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@Description", this.Description);
                cm.Parameters.AddWithValue("@VendorItemCode", this._VendorItemCode);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@VendorItemCode", this.VendorItemCode);
                cm.Parameters.AddWithValue("@Quantity", this._Quantity);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@Quantity", this.Quantity);
                cm.Parameters.AddWithValue("@UnitPrice", this._UnitPrice);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@UnitPrice", this.UnitPrice);
                cm.Parameters.AddWithValue("@ItemTaxCodeId", this._ItemTaxCodeId);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@ItemTaxCodeId", this.ItemTaxCodeId);
                cm.Parameters.AddWithValue("@SubTotal", this._SubTotal);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@SubTotal", this.SubTotal);
                cm.Parameters.AddWithValue("@QuantityUom", this._QuantityUom);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@QuantityUom", this.QuantityUom);
                cm.Parameters.AddWithValue("@QuantityDisplay", (object)_QuantityDisplay);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@QuantityDisplay", this.QuantityDisplay);
                cm.Parameters.AddWithValue("@Discount", this._Discount);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@Discount", this.Discount);
                cm.Parameters.AddWithValue("@DiscountIsPercent", this._DiscountIsPercent);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@DiscountIsPercent", this.DiscountIsPercent);
                cm.Parameters.AddWithValue("@ProdId", this._ProdId);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Create", "@ProdId", this.ProdId);

                SqlParameter paramNewId = new SqlParameter("@newId", SqlDbType.Int);
				paramNewId.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNewId);
                
				SqlParameter paramNewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramNewTimestamp.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNewTimestamp);

			    cm.ExecuteNonQuery();
				// The negative temporary id is replaced here by the id the procedure returns,
				// together with the new timestamp.
				_PurchaseOrderReturnLineId = (int) cm.Parameters["@newId"].Value;
				_Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
			
				// The stored version is the parent's, matching the @Version value sent above.
				_Version = parent.Version;
			}
			// Now marked old, so later saves of this line run Update.
			MarkOld();
        }

        internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
        {
			// Unlike Insert there is no dirty check here, so the procedure runs whenever the
			// parent calls this.
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderReturnLine_Update";
				cm.Parameters.AddWithValue("@PurchaseOrderReturnLineId", this._PurchaseOrderReturnLineId);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@PurchaseOrderReturnLineId", this.PurchaseOrderReturnLineId);
                // The timestamp held since the last fetch or save is sent so the procedure can
                // compare it with the row.
                cm.Parameters.AddWithValue("@Timestamp", this._Timestamp);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@Timestamp", this.Timestamp);
                cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
				cm.Parameters.AddWithValue("@Description", this._Description);
				UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@Description", this.Description);
                cm.Parameters.AddWithValue("@VendorItemCode", this._VendorItemCode);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@VendorItemCode", this.VendorItemCode);
                cm.Parameters.AddWithValue("@Quantity", this._Quantity);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@Quantity", this.Quantity);
                cm.Parameters.AddWithValue("@UnitPrice", this._UnitPrice);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@UnitPrice", this.UnitPrice);
                cm.Parameters.AddWithValue("@ItemTaxCodeId", this._ItemTaxCodeId);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@ItemTaxCodeId", this.ItemTaxCodeId);
                cm.Parameters.AddWithValue("@SubTotal", this._SubTotal);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@SubTotal", this.SubTotal);
                cm.Parameters.AddWithValue("@QuantityUom", this._QuantityUom);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@QuantityUom", this.QuantityUom);
                cm.Parameters.AddWithValue("@QuantityDisplay", (object)_QuantityDisplay);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@QuantityDisplay", this.QuantityDisplay);
                cm.Parameters.AddWithValue("@Discount", this._Discount);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@Discount", this.Discount);
                cm.Parameters.AddWithValue("@DiscountIsPercent", this._DiscountIsPercent);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@DiscountIsPercent", this.DiscountIsPercent);
                cm.Parameters.AddWithValue("@ProdId", this._ProdId);
                UsageTracker.Instance.QueueUpField("PO_PurchaseOrderReturnLine_Update", "@ProdId", this.ProdId);

				SqlParameter paramNewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramNewTimestamp.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNewTimestamp);

				SqlParameter paramNewVersion = new SqlParameter("@newVersion", SqlDbType.Int);
				paramNewVersion.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNewVersion);

			    cm.ExecuteNonQuery();				
				// Both values are refreshed so the next Update sends the row's current timestamp.
				_Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
				_Version = (int) cm.Parameters["@newVersion"].Value;
			}
			MarkOld();
        }

        internal virtual void DeleteSelf(GenPurchaseOrder parent, SqlConnection cn)
        {
            // A line that was never saved has no row, so both early returns skip the delete call.
            if (!this.IsDirty) return;

			if (this.IsNew) return;

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderReturnLine_Delete";
				cm.Parameters.AddWithValue("@PurchaseOrderReturnLineId", this._PurchaseOrderReturnLineId);
				cm.ExecuteNonQuery();
			}

			// MarkNew lets a later save insert this line again as a new row.
			MarkNew();
        }
        #endregion

		#region generated DoBeforeSave/DoAfterSave
		internal virtual void GenDoBeforeSave(GenPurchaseOrder parent)
		{
			// The parent argument is ignored; both wrappers just call the parameterless hooks
			// below.
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave(GenPurchaseOrder parent)
		{
			DoAfterSave();
		}
		#endregion

        /// <summary>
        ///     this method is to allow developers customize
        ///     the logic before saving this specific object.
        /// </summary>
        internal virtual void DoBeforeSave()
        {
        }

        /// <summary>
        ///     this method is to allow developers customize
        ///     the logic after saving this object.
        /// </summary>
        internal virtual void DoAfterSave()
        {
        }

		#region CloneFrom

        public virtual void CloneFrom(PurchaseOrderReturnLine source) {
            // The public overload always runs the custom clone step.
            CloneFrom(source, true);
        }
		
		protected virtual void CloneFrom(PurchaseOrderReturnLine source, bool doCustomCloneFrom) {
			// Copies every data field except the id and timestamp, so this object keeps its own
			// identity while taking the source's version.
			this._PurchaseOrderId = source._PurchaseOrderId;
			this._Description = source._Description;
			this._VendorItemCode = source._VendorItemCode;
			this._Quantity = source._Quantity;
			this._UnitPrice = source._UnitPrice;
			this._ItemTaxCodeId = source._ItemTaxCodeId;
			this._SubTotal = source._SubTotal;
			this._QuantityUom = source._QuantityUom;
			this._QuantityDisplay = source._QuantityDisplay;
			this._Discount = source._Discount;
			this._DiscountIsPercent = source._DiscountIsPercent;
			this._ProdId = source._ProdId;
			this._Version = source._Version;
		
			// Fields were assigned directly, so no per-property notifications fire; a single
			// MarkDirty flags the object for saving instead.
			MarkDirty();

            if (doCustomCloneFrom)
            {
			    DoCustomCloneFrom(source);
            }

			// Rules are checked after the custom step so they see whatever that step changed.
			ValidationRules.CheckRules();
		}
		
		internal virtual void DoCustomCloneFrom(PurchaseOrderReturnLine source) {
		}
		#endregion
        #region Property Change Event Handling
        protected virtual void AddPropertyChangedHandler()
        {
            // A null handler from the overridable factory means nothing is attached.
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
            {
                PropertyChanged += handler;
            }
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }
		#endregion
		#endregion
		#endregion
		#region Serialization Notification
        protected override void OnDeserialized(StreamingContext context)
        {
            // The handler is attached again after deserialization because the constructors do not
            // run then.
            AddPropertyChangedHandler();
        }
		#endregion
        #region Nested Classes

        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;

            public int Id
            {
                get { return _id; }
            }

			/// <summary>
			/// Stays -1 when the criteria is built with an id only, as the delete factory does.
			/// </summary>
			protected int _version = -1;

			/// <summary>
			/// Passing the PurchaseOrderReturnLine type to the base tells the data portal which
			/// class to handle the request.
			/// </summary>
			public Criteria(int id) : base(typeof(PurchaseOrderReturnLine))
			{
				_id = id;				
			}
            public int Version
            {
                get { return _version; }
            }

			public Criteria(int id, int version) : base(typeof(PurchaseOrderReturnLine))
			{
				_id = id;				
				_version = version;
			}
        }
        #endregion
    }
	#endregion
	
}
