/*
 * Represents one sales order line as a child business object. It holds the line's fields, raises
 * change notices from its setters and checks validation rules. It loads itself from a data reader
 * and writes itself through stored procedures on a connection handed down by the parent
 * GenSalesOrder. A new line gets a temporary negative id from a counter shared by all instances,
 * and Insert replaces that id with the database id. The line number is not stored; it is read from
 * the line's position in the parent SalesOrderLineList. Subclasses extend the class through empty
 * virtual hooks for defaults, custom rules, cloning, save events and a property-changed handler.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Security;
using Csla;
using Csla.Validation;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class GenSalesOrderLine: RenrenexBusinessBase< SalesOrderLine >
        , IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
    {
		#region " Security Methods "

		/// <summary>
		/// No authorization rules are registered for this type.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Always returns true here, as do the other three Can methods below. Each is virtual, so a
		/// subclass may return otherwise.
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

		#endregion // Security Methods

		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SalesOrderLine));

		/// <summary>
		/// This counter is shared by every instance and hands out temporary negative ids through
		/// SetNewId. _lastLockObject guards it so two lines created at once never get the same id.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		#region " Private fields "

		protected int _SalesOrderLineId;
        /// <summary>
        /// Eight bytes, the size of a SQL Server rowversion. Fetch copies into this buffer in
        /// place, while Insert and Update replace it with the array returned by the procedure.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        protected int _Version;
        protected int _SalesOrderId;
        protected string _Description = string.Empty;
        protected decimal _Quantity;
        protected decimal _UnitPrice;
        protected decimal _Discount;
        protected decimal _SubTotal;
        protected int _ItemTaxCodeId;
        protected string _QuantityUom = string.Empty;
        protected decimal? _QuantityDisplay;
        protected bool _DiscountIsPercent;
        protected int _ProdId;

		#endregion // Private fields

		#region " BusinessListBase Tweak "
		#endregion // BusinessListBase Tweak

		#region " Class Properties "

		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		public virtual int SalesOrderLineId 
		{
			get 
			{ 
				return _SalesOrderLineId; 
			}
		}

        public virtual byte[] Timestamp 
		{
			get 
			{ 
				return _Timestamp; 
			}
		}

		public virtual int LineNum 
		{
			get 
			{ 
				// The line number is the 1-based position in the parent list; for example, the
				// second line gives 2. Reading it throws if Parent is not a SalesOrderLineList, or
				// if this line is not in it, because Value is then read from null.
				return ((SalesOrderLineList)base.Parent).GetLineNumber(this).Value;
			}
		}

        public virtual int Version 
		{
			get 
			{ 
				return _Version; 
			}
		}

		public virtual int SalesOrderId 
		{
			get 
			{ 
				return _SalesOrderId; 
			}
			set
			{
				// Setters store the value and raise PropertyHasChanged only when it differs, so
				// assigning the same value leaves the line clean.
				if (_SalesOrderId != value)
				{
					_SalesOrderId= value;
                    PropertyHasChanged("SalesOrderId");
				}
			}
		}

        public virtual string Description 
		{
			get 
			{ 
				return _Description; 
			}
			set
			{
	            // Null is stored as an empty string, so Description is never null. Assigning null
	            // over an existing empty value raises no change.
	            if (value == null)
	            {
	                value = string.Empty;
	            }

				if (_Description != value)
				{
					_Description= value;
                    PropertyHasChanged("Description");
				}
			}
		}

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
					_Quantity= value;
                    PropertyHasChanged("Quantity");
				}
			}
		}

        public virtual decimal UnitPrice 
		{
			get 
			{ 
				return _UnitPrice; 
			}
			set
			{
				if (_UnitPrice != value)
				{
					_UnitPrice= value;
                    PropertyHasChanged("UnitPrice");
				}
			}
		}

        public virtual decimal Discount 
		{
			get 
			{ 
				return _Discount; 
			}
			set
			{
				if (_Discount != value)
				{
					_Discount= value;
                    PropertyHasChanged("Discount");
				}
			}
		}

        public virtual decimal SubTotal 
		{
			get 
			{ 
				return _SubTotal; 
			}
			set
			{
				if (_SubTotal != value)
				{
					_SubTotal= value;
                    PropertyHasChanged("SubTotal");
				}
			}
		}

        public virtual int ItemTaxCodeId 
		{
			get 
			{ 
				return _ItemTaxCodeId; 
			}
			set
			{
				if (_ItemTaxCodeId != value)
				{
					_ItemTaxCodeId= value;
                    PropertyHasChanged("ItemTaxCodeId");
				}
			}
		}

        public virtual string QuantityUom 
		{
			get 
			{ 
				return _QuantityUom; 
			}
			set
			{
	            // Null is normalized to an empty string here as well, which keeps the 20-character
	            // length rule working on a non-null value.
	            if (value == null)
	            {
	                value = string.Empty;
	            }

				if (_QuantityUom != value)
				{
					_QuantityUom= value;
                    PropertyHasChanged("QuantityUom");
				}
			}
		}

        public virtual decimal? QuantityDisplay 
		{
			get 
			{ 
				return _QuantityDisplay; 
			}
			set
			{
				if (_QuantityDisplay != value)
				{
					_QuantityDisplay= value;
                    PropertyHasChanged("QuantityDisplay");
				}
			}
		}

		public virtual bool DiscountIsPercent 
		{
			get 
			{ 
				return _DiscountIsPercent; 
			}
			set
			{
				if (_DiscountIsPercent != value)
				{
					_DiscountIsPercent= value;
                    PropertyHasChanged("DiscountIsPercent");
				}
			}
		}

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
					_ProdId= value;
                    PropertyHasChanged("ProdId");
                    // ItemName and ItemDescription are computed from ProdId, so their change
                    // notices are raised here too.
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
				}
			}
		}

        public string ItemName
        {
            // Looked up in ItemCacheListManager on every read; nothing is stored on the line.
            get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
        }

        public virtual string ItemDescription
        {
            get
            {
                return ItemCacheListManager.Instance.GetItemDescription(ProdId);
            }
        }

        public virtual QuantityUomStruct QuantityStruct
        {
            // Builds a new struct on each read from the three stored fields.
            get { return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom); }
            set
            {
                // Each part that differs is set through its own property, so it raises its own
                // notice, in the order display, unit, then quantity. QuantityUomStruct is raised
                // once at the end, and only if at least one part changed.
                bool changed = false;
                if (value.QuantityDisplay != QuantityDisplay)
                {
                    QuantityDisplay = value.QuantityDisplay;
                    changed = true;
                }
                if (value.QuantityUom != QuantityUom)
                {
                    QuantityUom = value.QuantityUom;
                    changed = true;
                }

                if (value.Quantity != Quantity)
                {
                    Quantity = value.Quantity;
                    changed = true;
                }                
                if (changed)
                    NonPersistentPropertyHasChanged("QuantityUomStruct");
            }
        }

        public virtual PercentOrFixedAmountStruct DiscountStruct
        {
            get { return new PercentOrFixedAmountStruct(Discount, DiscountIsPercent); }
            set
            {
                // A null Value is stored as 0. Both parts go through their setters, so each raises
                // a notice only if it actually changed.
                Discount = value.Value ?? 0;                
                DiscountIsPercent = value.IsPercent;
            }
        }

		#endregion // Class Properties

        #region " Virtual Properties "
        /* Not getting the broken rule collection from another data support object for this class */

        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            // Returns a new list holding only this line's own broken rules.
            List<Csla.Validation.BrokenRule> retval = new List<Csla.Validation.BrokenRule>();
            foreach (Csla.Validation.BrokenRule item in this.BrokenRulesCollection)
                retval.Add(item);
            return retval;
        }

        #endregion // Virtual Properties

		#region " Validation Rules "

		protected override void AddBusinessRules()
        {
            // Length and decimal rules are registered first, then two ProdId rules.
            // DoAddCustomBusinessRules runs last, so subclass rules come after the standard ones.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom",20));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Discount", 18, 5));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("SubTotal", 21, 5));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
            ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));
            DoAddCustomBusinessRules();
        }

        protected virtual void DoAddCustomBusinessRules()
		{
		}

		#endregion // Validation Rules

		#region " NoNeedForSaving (in root)"

        public bool NoNeedForSaving()
        {
            // Calling this on a line is treated as an application-flow error. The return below it
            // is reached only if that helper does not throw.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

		#endregion // NoNeedForSaving (in root)

		#region " IRenrenexBusinessBase Members "

		protected override object GetIdValue()
		{
			// For a new line this is the temporary negative id from SetNewId, until Insert stores
			// the database id.
			return _SalesOrderLineId;
		}

		#endregion // IRenrenexBusinessBase Members

		#region " Generated Factory Methods "
        public static void DeleteSalesOrderLine(int id)
        {
            // The permission check runs before the data portal call. An unauthorized caller gets a
            // SecurityException and no delete is attempted.
            if (!SalesOrderLine.SecurityInstance.CanDeleteObject())
                throw new SecurityException("User not authorized to remove SalesOrderLine");
            DataPortal.Delete(new Criteria(id));
        }

        [Serializable()]
        protected class Criteria : Csla.CriteriaBase
        {
            protected int _id;
            public int Id { get { return _id; } }

            /// <summary>
            /// Stays -1 when the id-only constructor is used; only the two-argument constructor
            /// sets it.
            /// </summary>
            protected int _version = -1;
            public Criteria(int id)
                : base(typeof(SalesOrderLine))
            {
                _id = id;
            }

            public int Version
            {
                get { return _version; }
            }

            public Criteria(int id, int version)
                : base(typeof(SalesOrderLine))
            {
                _id = id;
                _version = version;
            }
        }
		#endregion // Generated Factory Methods

		#region " Generated Constructors "

		/// <summary>
		/// Standard generated constructors
        /// Should only be used by Create, Fetch, and Update methods.
		/// </summary>
        protected GenSalesOrderLine()
		{
			// Prevent direct creation.
            SetNewId();

            // Order matters here: the id and static defaults are set before the handler is
            // attached and the rules are checked, so the first rule check sees the defaults.
            this.MarkAsChild();
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
		}

        /// <summary>
        /// Should be called from the implementing class's private constructor.
        /// </summary>
        /// <param name="dr"></param>
        protected GenSalesOrderLine(NullableDataReader dr)
        {
            // No SetNewId call, because Fetch loads the real id. Defaults are applied before
            // Fetch, so column values overwrite them.
            this.MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();
            ValidationRules.CheckRules();
		}

		#endregion // Generated Constructors

		#region " Custom members "
		#endregion // Custom members

		#region " Commands "

		#endregion // " Commands "

		#region " Generated Persistence Helpers "

        internal virtual void GenDoBeforeSave(GenSalesOrder parent)
        {
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GenSalesOrder parent)
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave()
        {
        }

        internal virtual void DoAfterSave()
        {
        }

        public virtual void CloneFrom(SalesOrderLine source)
        {
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies every data field except the id and timestamp, so the copy keeps its own identity
        /// and concurrency value. The version is copied. MarkDirty ensures the copy is saved even
        /// though no setter ran.
        /// </summary>
        protected virtual void CloneFrom(SalesOrderLine source, bool doCustomCloneFrom)
		{
            _SalesOrderId = source._SalesOrderId;
            _Description = source._Description;
            _Quantity = source._Quantity;
            _UnitPrice = source._UnitPrice;
            _Discount = source._Discount;
            _SubTotal = source._SubTotal;
            _ItemTaxCodeId = source._ItemTaxCodeId;
            _QuantityUom = source._QuantityUom;
            _QuantityDisplay = source._QuantityDisplay;
            _DiscountIsPercent = source._DiscountIsPercent;
            _ProdId = source._ProdId;
			_Version = source._Version;
			MarkDirty();
			// The custom hook runs before the rule check, so the rules see any extra fields it
			// copies.
			if (doCustomCloneFrom)
                DoCustomCloneFrom(source);
            ValidationRules.CheckRules();
        }

		internal virtual void DoCustomCloneFrom(SalesOrderLine source)
		{
		}


        /// <summary>
        /// Hands out -1, -2, -3 and so on under the lock, and stores the result as this line's id.
        /// </summary>
        private int SetNewId()
        {
            int result;
            using (TimedLock.Lock(_lastLockObject))
            {
                result = _lastId--;
                // If the post-decrement yields int.MinValue, that value is not used: both the
                // result and the counter restart at -1.
                if (result == int.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }

                _SalesOrderLineId = result;

                result = _SalesOrderLineId;
            }
            return result;
        }


        /// <summary>
        /// Method is required, for more info see comments embeded in the method body.
        /// </summary>
        /// <param name="context"></param>
        protected override void OnDeserialized(StreamingContext context)
        {
            //Very imporatant, we need to add the property changed handler again beacause it was not serialized!
            AddPropertyChangedHandler();
        }

        /// <summary>
        /// Runs in both constructors before any data is loaded. A new line therefore starts with a
        /// percent discount and an empty unit.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
            _QuantityUom = "";
            _DiscountIsPercent = true;
        }

		/// <summary>
		/// Resets version to 0.
		/// </summary>        
        public void ResetVersion()
        {
            // Only the local field changes; nothing is marked dirty and nothing is written.
            _Version = 0;
        }

        internal void MarkAsDirty()
        {
            MarkDirty();
        }

        internal void MarkAsClean()
        {
            // MarkClean can raise an unknown-property change notice. The flag makes
            // OnUnknownPropertyChanged swallow that notice for the length of this call only.
            suppressUnknowPropertyChanged = true;
            MarkClean();
            suppressUnknowPropertyChanged = false;
        }

        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
        }

        /// <summary>
        /// Read by OnUnknownPropertyChanged. It is true only while MarkAsClean is running.
        /// </summary>
        bool suppressUnknowPropertyChanged=false;


        #region " Methods (from Parent Table: SO_SalesOrderLine)"

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared parser instance. The method is virtual, so a subclass may supply
            // another parser.
            return SqlErrorParser.PublicInstance;
        }

        protected virtual void DoBeforeSaveServer(SqlConnection cn)
        {
        }

        protected virtual void DoAfterSaveServer(SqlConnection cn)
        {
        }

        #region Insert / Update / Delete

        #region " DataPortal_Create "

        /// <summary>
        /// RunLocal makes the data portal run this create on the calling side, without a server
        /// round trip.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
			DoSetDefaultValues();

            ValidationRules.CheckRules();
		}

		/// <summary>
		/// Empty hook. The list's add paths call it after the line is already in the list, and
		/// DataPortal_Create calls it before the rule check.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
       	}

		#endregion // DataPortal_Create

		#region " Fetch "

		/// <summary>
		/// Loads a SalesOrderLine object from the database, based on given criteria.
		/// </summary>        
		protected virtual // call from Genned Transact or handwritten Transact
		void Fetch(NullableDataReader dr)
		{
			// Column names must match the reader's result set. Each field is written directly, so
			// no change notices fire while loading.
			_SalesOrderLineId = dr.GetInt32("SalesOrderLineId");
            // Copies exactly 8 bytes into the existing timestamp buffer.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _Version = dr.GetInt32("Version");
            _SalesOrderId = dr.GetInt32("SalesOrderId");
            _Description = dr.GetString("Description");
            _Quantity = dr.GetDecimal("Quantity");
            _UnitPrice = dr.GetDecimal("UnitPrice");
            _Discount = dr.GetDecimal("Discount");
            _SubTotal = dr.GetDecimal("SubTotal");
            _ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
            _QuantityUom = dr.GetString("QuantityUom");
            // QuantityDisplay is the only column read as nullable.
            _QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
            _DiscountIsPercent = dr.GetBoolean("DiscountIsPercent");
            _ProdId = dr.GetInt32("ProdId");
			// MarkOld marks the line as existing and clean, so the next save updates the row
			// instead of inserting it.
			MarkOld();
	        ValidationRules.CheckRules();
		}

		#endregion // Fetch
		#region " Insert "
		/// <summary>
		/// Inserts a new object into the database.
		/// Should only be called by the parent or base parent Update methods.
		/// </summary>
        /// <param name="cn">Current Sql Transaction</param>
        internal virtual void Insert(GenSalesOrder parent, SqlConnection cn)
		{
			// If we're not dirty then don't update.
			if (!IsDirty)
				return;

			// Runs on the connection supplied by the parent's save. The order id and version are
			// taken from parent, not from this line's own fields.
			using (SqlCommand cmd = cn.CreateCommand())
			{
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "SO_SalesOrderLine_Create";
                // Each parameter except @SalesOrderId is also queued with UsageTracker under the
                // procedure name.
                cmd.Parameters.AddWithValue("@LineNum", LineNum); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@LineNum", LineNum);
                cmd.Parameters.AddWithValue("@Version", parent.Version);  UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@Version", parent.Version);
                cmd.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
                cmd.Parameters.AddWithValue("@Description", _Description); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@Description", Description);
                cmd.Parameters.AddWithValue("@Quantity", _Quantity); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@Quantity", Quantity);
                cmd.Parameters.AddWithValue("@UnitPrice", _UnitPrice); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@UnitPrice", UnitPrice);
                cmd.Parameters.AddWithValue("@Discount", _Discount); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@Discount", Discount);
                cmd.Parameters.AddWithValue("@SubTotal", _SubTotal); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@SubTotal", SubTotal);
                cmd.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@ItemTaxCodeId", ItemTaxCodeId);
                cmd.Parameters.AddWithValue("@QuantityUom", _QuantityUom); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@QuantityUom", QuantityUom);
                cmd.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@QuantityDisplay", QuantityDisplay);
                cmd.Parameters.AddWithValue("@DiscountIsPercent", _DiscountIsPercent); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@DiscountIsPercent", DiscountIsPercent);
                cmd.Parameters.AddWithValue("@ProdId", _ProdId); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Create", "@ProdId", ProdId);
                // @newId and @newTimestamp are output parameters, read back once the command has
                // run.
                SqlParameter param;
                param = new SqlParameter("@newId", System.Data.SqlDbType.Int);
				param.Direction = System.Data.ParameterDirection.Output;
				cmd.Parameters.Add(param);
				param = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				param.Direction = System.Data.ParameterDirection.Output;
				cmd.Parameters.Add(param);
				cmd.ExecuteNonQuery();
				// The temporary negative id is replaced here by the id the database assigned.
				_SalesOrderLineId = (int)cmd.Parameters["@newId"].Value;
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				// The line's version is set to the parent's version that was sent in @Version.
				_Version = parent.Version;
			}
            MarkOld();
		}
		#endregion // Insert
		
		#region " Update "
		/// <summary>
		/// Updates in the database all changes made to the SalesOrderLine object.
		/// Should only be called by the parent or base parent Update methods.
		/// </summary>
        /// <param name="cn">Current Sql Transaction</param>
        internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
		{
			// Runs whether or not the line is dirty. The stored timestamp is sent with the row,
			// and the procedure returns a new timestamp and version that replace the local ones.
			using (SqlCommand cmd = cn.CreateCommand())
			{
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "SO_SalesOrderLine_Update";
                cmd.Parameters.AddWithValue("@LineNum", LineNum); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@LineNum", LineNum);
                cmd.Parameters.AddWithValue("@SalesOrderLineId", _SalesOrderLineId); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@SalesOrderLineId", SalesOrderLineId);
                cmd.Parameters.AddWithValue("@Timestamp", _Timestamp); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@Timestamp", Timestamp);
                cmd.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
                cmd.Parameters.AddWithValue("@Description", _Description); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@Description", Description);
                cmd.Parameters.AddWithValue("@Quantity", _Quantity); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@Quantity", Quantity);
                cmd.Parameters.AddWithValue("@UnitPrice", _UnitPrice); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@UnitPrice", UnitPrice);
                cmd.Parameters.AddWithValue("@Discount", _Discount); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@Discount", Discount);
                cmd.Parameters.AddWithValue("@SubTotal", _SubTotal); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@SubTotal", SubTotal);
                cmd.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@ItemTaxCodeId", ItemTaxCodeId);
                cmd.Parameters.AddWithValue("@QuantityUom", _QuantityUom); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@QuantityUom", QuantityUom);
                cmd.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@QuantityDisplay", QuantityDisplay);
                cmd.Parameters.AddWithValue("@DiscountIsPercent", _DiscountIsPercent); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@DiscountIsPercent", DiscountIsPercent);
                cmd.Parameters.AddWithValue("@ProdId", _ProdId); UsageTracker.Instance.QueueUpField("SO_SalesOrderLine_Update", "@ProdId", ProdId);

                SqlParameter param;

				param = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				param.Direction = System.Data.ParameterDirection.Output;
				cmd.Parameters.Add(param);
				param = new SqlParameter("@newVersion", System.Data.SqlDbType.Int);
				param.Direction = System.Data.ParameterDirection.Output;
				cmd.Parameters.Add(param);
				cmd.ExecuteNonQuery();
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_Version = (int)cmd.Parameters["@newVersion"].Value;
			}
            // MarkOld leaves the line clean after a successful write.
            MarkOld();
		}
		#endregion // Update

		#region " DeleteSelf (Executes a Delete Child Data Operation)"
		/// <summary>
		/// Self-deletes the SalesOrderLine object from database.
		/// Should only be called by the parent or base parent Update methods.
		/// </summary>
        /// <param name="cn">Passed in SQL Transaction</param>
        internal virtual void DeleteSelf(GenSalesOrder parent, SqlConnection cn)
		{
			// If we're not dirty then don't update.
			if (!IsDirty)
				return;

			// A line that was never inserted has no row, so no delete is sent.
			if (this.IsNew)
				return;

			using (SqlCommand cmd = cn.CreateCommand())
			{
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "SO_SalesOrderLine_Delete";
                cmd.Parameters.AddWithValue("@SalesOrderLineId", _SalesOrderLineId);
				cmd.ExecuteNonQuery();
			}
            // Once the row is gone the line is marked new, so saving it again would insert it.
            MarkNew();
		}
		#endregion // DeleteSelf
		
		#endregion // 

		#endregion // Generated Persistence Helpers
        #endregion

        #region " Serialized Handler Members "

        /// <summary>
        /// Subscribes the hook's handler only if it is not null. This is called from both
        /// constructors and again after deserialization.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
            {
                this.PropertyChanged += handler;
            }
        }

        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            // No handler is supplied by default, so nothing is subscribed unless a subclass
            // overrides this.
            return null; ;
        }

        #endregion // Serialized Handler Members
    }
}
