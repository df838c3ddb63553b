using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenPurchaseOrderUnstockLine (editable child object).<br/>
	/// This is a generated <see cref="GenPurchaseOrderUnstockLine"/> business object.
	/// </summary>
	[Serializable]
	public class GenPurchaseOrderUnstockLine : RenrenexBusinessBase<PurchaseOrderUnstockLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{
		#region Business Properties and Methods
		
		#region Properties

		protected byte[] _Timestamp = new byte[8];

		#region Database Generated Properties

		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets the Purchase Order Unstock Line Id.
		/// </summary>
		/// <value>The Purchase Order Unstock Line Id.</value>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int PurchaseOrderUnstockLineId
		{
			get { return _PurchaseOrderUnstockLineId; }
		}

		/// <summary>
		/// Gets the timestamp.
		/// </summary>
		/// <value>The timestamp.</value>
		public virtual byte[] Timestamp
		{
		    get { return _Timestamp; }
		}
				
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets the Version.
		/// </summary>
		/// <value>The Version.</value>
		public virtual int Version
		{
			get { return _Version; }
		}
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Purchase Order Id.
		/// </summary>
		/// <value>The Purchase Order Id.</value>
		public virtual int PurchaseOrderId
		{
			get { return _PurchaseOrderId; }
			set 
			{
				if (_PurchaseOrderId != value)
				{
					_PurchaseOrderId = value;
					PropertyHasChanged("PurchaseOrderId");
				}
			}
		}
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Description.
		/// </summary>
		/// <value>The Description.</value>
		public virtual string Description
		{
			get { return _Description; }
			set 
			{
			    // A null value is stored as an empty string, so the field is never null and the
			    // change check compares strings reliably. Sublocation and QuantityUom use the same
			    // rule.
			    if (value == null) 
					value = string.Empty;
				if (_Description != value)
				{
					_Description = value;
					PropertyHasChanged("Description");
				}
			}
		}
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Quantity.
		/// </summary>
		/// <value>The Quantity.</value>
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
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Location Id.
		/// </summary>
		/// <value>The Location Id.</value>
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
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Sublocation.
		/// </summary>
		/// <value>The Sublocation.</value>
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
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Is Unstocked.
		/// </summary>
		/// <value>The Is Unstocked.</value>
		public virtual bool IsUnstocked
		{
			get { return _IsUnstocked; }
			set 
			{
				if (_IsUnstocked != value)
				{
					_IsUnstocked = value;
					PropertyHasChanged("IsUnstocked");
				}
			}
		}
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Inventory Log Detail Id.
		/// </summary>
		/// <value>The Inventory Log Detail Id.</value>
		public virtual int? InventoryLogDetailId
		{
			get { return _InventoryLogDetailId; }
			set 
			{
				if (_InventoryLogDetailId != value)
				{
					_InventoryLogDetailId = value;
					PropertyHasChanged("InventoryLogDetailId");
				}
			}
		}
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Quantity Uom.
		/// </summary>
		/// <value>The Quantity Uom.</value>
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
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Quantity Display.
		/// </summary>
		/// <value>The Quantity Display.</value>
		public virtual decimal? QuantityDisplay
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
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Prod.
		/// </summary>
		/// <value>The Prod.</value>
		public virtual int ProdId
		{
			get { return _ProdId; }
			set 
			{
				// Changing ProdId also raises change notices for ItemName and ItemDescription.
				// Those two are read from the item cache by ProdId and store no value of their
				// own.
				if (_ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}
		
		/// <summary>
		/// Gets the Item Name on demand.
		/// </summary>
		/// <value>The Item Name.</value>
		public string ItemName
		{
		    get
		    {
          return ItemCacheListManager.Instance.GetItemName(ProdId);
		    }
		}
		
		/// <summary>
		/// Gets the Item Description on demand.
		/// </summary>
		/// <value>The Item Description.</value>
		public virtual string ItemDescription
		{
		    get
		    {
          return ItemCacheListManager.Instance.GetItemDescription(ProdId);
		    }
		}
				
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Total Average Cost.
		/// </summary>
		/// <value>The Total Average Cost.</value>
		public virtual decimal? TotalAverageCost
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
		
		// Property declaration for EF child property 'PurchaseOrderUnstockLine'
		/// <summary>
		/// Gets or sets the Cost Currency Id.
		/// </summary>
		/// <value>The Cost Currency Id.</value>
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
		
		/// <summary>
		/// Gets custom struct which represents a dynamic pair of Quantity and Uom.
		/// </summary>
		/// <value>The QuantityUomStruct.</value>
		public virtual QuantityUomStruct QuantityStruct
		{
			get { return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom); }
			set
			{
			    // Each part of the pair goes through its own setter, so every changed part raises
			    // its own notice. The combined "QuantityUomStruct" notice is sent once, only when
			    // at least one part changed. Quantity is assigned last.
			    bool propChanged = false;
			    if(value.QuantityDisplay != QuantityDisplay)
			    {
			        QuantityDisplay = value.QuantityDisplay;
			        propChanged = true;
			    }
			    if(value.QuantityUom != QuantityUom)
			    {
			        QuantityUom = value.QuantityUom;
			        propChanged = true;
			    }
			    if(value.Quantity != Quantity)
			    {
			        Quantity = value.Quantity;
			        propChanged = true;
			    }
			    if(propChanged)
			        NonPersistentPropertyHasChanged("QuantityUomStruct");
			}
		}
		
		#endregion
		
		#endregion

		#region Additional Properties

		/// <summary>
		/// Gets the FullBrokenRules, which identify which business rules are violated by this object's current property values.
		/// </summary>
		/// <returns>A List of BrokenRule objects describing currently broken business rules.</returns>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
            List<Csla.Validation.BrokenRule> result = new List<Csla.Validation.BrokenRule>();
            foreach (Csla.Validation.BrokenRule br in BrokenRulesCollection)
                result.Add(br);
            return result;
		}
		
		#endregion
		
		#endregion

		#region Framework Overrides

		/// <summary>
		/// Add business rules.
		/// </summary>
		/// <remarks>
		/// Specifies which properties are governed by which rules.
		/// </remarks>
		protected override void AddBusinessRules()
		{
            // The limits are 100 characters for Sublocation and 20 for QuantityUom. Quantity
            // allows 18 digits with 4 decimals, and cost allows 22 digits with 8 decimals. Both
            // ItemRequired and ProdIdRequired apply to ProdId.
            ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Sublocation", 100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("TotalAverageCost", 22, 8));
			ValidationRules.AddRule(CommonValidationRules.LocationRequired, new RuleArgs("LocationId"));
            ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
			ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));
            DoAddCustomBusinessRules();
		}

        /// <summary>
        /// Custom business rules.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {

        }
		
		protected override void AddAuthorizationRules()
		{
		}
		
		/// <summary>
		/// Checks whether this list has unsaved changes (or at least its not saved).
		/// </summary>
		public bool NoNeedForSaving()
		{
		    // Only the root object answers whether saving is needed. On a child line this call
		    // throws, and the return is never reached.
		    ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object."); // Should never reach this method.
		    return true;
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
		
		protected override object GetIdValue()
		{
			return _PurchaseOrderUnstockLineId;
		}
		
		public static void DeletePurchaseOrderUnstockLine(int id)
		{
			if (!PurchaseOrderUnstockLine.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove PurchaseOrderUnstockLine");

			// A delete by id goes through the data portal with a Criteria object, and only after
			// the security check passes.
			Csla.DataPortal.Delete(new Criteria(id));
		}
	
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
		
		#endregion
		
		#region Clone From
		
		/// <summary>
		/// Clone self from a source object.
		/// </summary>
		/// <param name="source">The source object to clone from.</param>
		public virtual void CloneFrom(PurchaseOrderUnstockLine source)
		{
			CloneFrom(source, true);
		}	

		protected virtual void CloneFrom(PurchaseOrderUnstockLine source, bool doCustomCloneFrom)
		{
			// simple properties
			_PurchaseOrderId = source._PurchaseOrderId;
			_Description = source._Description;
			_Quantity = source._Quantity;
			_LocationId = source._LocationId;
			_Sublocation = source._Sublocation;
			_IsUnstocked = source._IsUnstocked;
			_InventoryLogDetailId = source._InventoryLogDetailId;
			_QuantityUom = source._QuantityUom;
			_QuantityDisplay = source._QuantityDisplay;
			_ProdId = source._ProdId;
			_TotalAverageCost = source._TotalAverageCost;
			_CostCurrencyId = source._CostCurrencyId;
			_Version = source._Version;
			
			// mark dirty
			MarkDirty();
			
			// custom clone from
			if (doCustomCloneFrom)
				DoCustomCloneFrom(source);
			
			// Rules run last so that any changes made by DoCustomCloneFrom are included in the
			// check.
			ValidationRules.CheckRules();
		}
		
		internal virtual void DoCustomCloneFrom(PurchaseOrderUnstockLine source)
		{
		    
		}
		
		#endregion
		
		#region Event Handlers

		protected virtual void AddPropertyChangedHandler()
		{
			var eventHandler = DoGetPropertyChangedEventHandler();
			if (eventHandler != null)
				this.PropertyChanged += eventHandler;
		}

		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		
		#endregion
	
		#region Common Factory Methods
		
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		private int SetNewId()
		{
			int result;
			using (TimedLock.Lock(_lastLockObject))
			{
				result = _lastId--;
				// The first id handed out is -1. The post-decrement means the value returned is
				// the one before the counter moves.
				if (result == int.MinValue)
				{
					result = -1;
					_lastId = -1;
				}
				_PurchaseOrderUnstockLineId = result;
				result = _PurchaseOrderUnstockLineId;
			}
			return result;
		}

		/// <summary>
		/// Event handlers are not serialized, so the property-changed handler has to be attached
		/// again after deserialization.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// do not use this event to initialize properties, as it will undo any deserialized values
			AddPropertyChangedHandler();
		}

		#endregion
		
		#region Private Fields
		
		[NonSerialized]
		protected new static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof (PurchaseOrderUnstockLine));
		
		protected int _PurchaseOrderUnstockLineId;
		
		protected int _Version;
		
		protected int _PurchaseOrderId;
		
		protected string _Description = string.Empty;
		
		protected decimal _Quantity;
		
		protected int _LocationId;
		
		protected string _Sublocation = string.Empty;
		
		protected bool _IsUnstocked;
		
		protected int? _InventoryLogDetailId;
		
		protected string _QuantityUom = string.Empty;
		
		protected decimal? _QuantityDisplay;
		
		protected int _ProdId;
		
		protected decimal? _TotalAverageCost;
		
		protected int _CostCurrencyId;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenPurchaseOrderUnstockLine"/> class.
		/// </summary>
		protected GenPurchaseOrderUnstockLine()
		{
            // Prevent direct creation

            SetNewId();

			// The line is marked as a child before anything else, so it is saved only through its
			// parent order and never on its own.
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GenPurchaseOrderUnstockLine"/> class.
		/// </summary>
		/// <param name="dr">The SafeDataReader to initialize from.</param>
		protected GenPurchaseOrderUnstockLine(NullableDataReader dr)
		{
            // Prevent direct creation

			MarkAsChild();
			SetStaticDefaultValues();
			// Static defaults are set first so that Fetch overwrites them with the stored values.
			Fetch(dr);
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}
		
		protected virtual void SetStaticDefaultValues()
		{
			_QuantityUom = "";
		}
		
		public void ResetVersion()
		{
			_Version = 0;
		}
		
		internal void MarkAsDirty()
		{
		    MarkDirty();
		}
		
		/// <summary>
		/// MarkClean raises an unknown-property change in CSLA. It is muted here so that resetting
		/// state does not notify bound listeners.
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
		    if(!suppressUnknowPropertyChanged)
                base.OnUnknownPropertyChanged();
		}
		
		#endregion
		
		#region Data Access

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
		
		#region Create

		[Csla.RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
			// This is used when you want to initialize default values with a different initialization to the standard - See warehouse transfer
		}
		
		#endregion
		
		#region Fetch

		protected virtual void Fetch(NullableDataReader dr)
		{
			_PurchaseOrderUnstockLineId = dr.GetInt32("PurchaseOrderUnstockLineId");
			// Exactly 8 bytes are copied into the buffer allocated at field initialisation, which
			// is the size of a SQL Server rowversion.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_Version = dr.GetInt32("Version");
			_PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
			_Description = dr.GetString("Description");
			_Quantity = dr.GetDecimal("Quantity");
			_LocationId = dr.GetInt32("LocationId");
			_Sublocation = dr.GetString("Sublocation");
			_IsUnstocked = dr.GetBoolean("IsUnstocked");
			_InventoryLogDetailId = dr.GetNullableInt32("InventoryLogDetailId");
			_QuantityUom = dr.GetString("QuantityUom");
			_QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
			_ProdId = dr.GetInt32("ProdId");
			_TotalAverageCost = dr.GetNullableDecimal("TotalAverageCost");
			_CostCurrencyId = dr.GetInt32("CostCurrencyId");
			// MarkOld comes after every field is read, so the loaded values leave the object clean
			// and not new. Rules are then checked against the loaded data.
			MarkOld();
			ValidationRules.CheckRules();
		}

		#endregion

		#region Insert

		internal virtual void Insert(GenPurchaseOrder parent, SqlConnection cn)
		{
			// Clean lines are skipped. After CloneFrom calls MarkDirty, a cloned line always
			// inserts.
			if (!IsDirty)
				return;

			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
		  		cm.CommandText = "PO_PurchaseOrderUnstockLine_Create";
		  		
		  		// The usage-tracker calls only queue values. @PurchaseOrderId is taken from the
		  		// parent rather than from _PurchaseOrderId, so a line always saves under the order
		  		// that holds it.
		  		cm.Parameters.AddWithValue("@Version", parent.Version);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@Version", parent.Version);
		  		cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
		  		cm.Parameters.AddWithValue("@Description", _Description);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@Description", Description);
		  		cm.Parameters.AddWithValue("@Quantity", _Quantity);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@Quantity", Quantity);
		  		cm.Parameters.AddWithValue("@LocationId", _LocationId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@LocationId", LocationId);
		  		cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@Sublocation", Sublocation);
		  		cm.Parameters.AddWithValue("@IsUnstocked", _IsUnstocked);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@IsUnstocked", IsUnstocked);
		  		cm.Parameters.AddWithValue("@InventoryLogDetailId", _InventoryLogDetailId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@InventoryLogDetailId", InventoryLogDetailId);
		  		cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@QuantityUom", QuantityUom);
		  		cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@QuantityDisplay", QuantityDisplay);
		  		cm.Parameters.AddWithValue("@ProdId", _ProdId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@ProdId", ProdId);
		  		cm.Parameters.AddWithValue("@TotalAverageCost", _TotalAverageCost);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@TotalAverageCost", TotalAverageCost);
		  		cm.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Create", "@CostCurrencyId", CostCurrencyId);
				
				// The database returns the new id and rowversion through these output parameters.
				var PurchaseOrderUnstockLineIdParam = new SqlParameter("@newId", System.Data.SqlDbType.Int);
				PurchaseOrderUnstockLineIdParam.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(PurchaseOrderUnstockLineIdParam);
				var TimestampParam = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				TimestampParam.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(TimestampParam);

				cm.ExecuteNonQuery();
				// The temporary negative id is replaced here by the id the database assigned.
				// GetIdValue, and therefore CSLA equality, changes from this point on.
				_PurchaseOrderUnstockLineId = (int)PurchaseOrderUnstockLineIdParam.Value;
				_Timestamp = (byte[])TimestampParam.Value;
				// Insert takes its version from the parent order, while Update reads a new version
				// back from the procedure. This keeps a new line's version in step with the order
				// it was saved under.
				_Version = parent.Version;
			}
			MarkOld();
		}
		
		#endregion

		#region Update
		
		internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
		  		cm.CommandText = "PO_PurchaseOrderUnstockLine_Update";
		  		
		  		cm.Parameters.AddWithValue("@PurchaseOrderUnstockLineId", _PurchaseOrderUnstockLineId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@PurchaseOrderUnstockLineId", PurchaseOrderUnstockLineId);
		  		// The timestamp read at fetch or at the last save is passed back to the procedure
		  		// for the concurrency check. The fresh value comes back through @newTimestamp, so
		  		// each successful update must replace _Timestamp before the next one is made.
		  		cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@Timestamp", Timestamp);
		  		cm.Parameters.AddWithValue("@PurchaseOrderId", parent.PurchaseOrderId);
		  		cm.Parameters.AddWithValue("@Description", _Description);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@Description", Description);
		  		cm.Parameters.AddWithValue("@Quantity", _Quantity);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@Quantity", Quantity);
		  		cm.Parameters.AddWithValue("@LocationId", _LocationId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@LocationId", LocationId);
		  		cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@Sublocation", Sublocation);
		  		cm.Parameters.AddWithValue("@IsUnstocked", _IsUnstocked);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@IsUnstocked", IsUnstocked);
		  		cm.Parameters.AddWithValue("@InventoryLogDetailId", _InventoryLogDetailId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@InventoryLogDetailId", InventoryLogDetailId);
		  		cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@QuantityUom", QuantityUom);
		  		cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@QuantityDisplay", QuantityDisplay);
		  		cm.Parameters.AddWithValue("@ProdId", _ProdId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@ProdId", ProdId);
		  		cm.Parameters.AddWithValue("@TotalAverageCost", _TotalAverageCost);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@TotalAverageCost", TotalAverageCost);
		  		cm.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
		  			UsageTracker.Instance.QueueUpField("PO_PurchaseOrderUnstockLine_Update", "@CostCurrencyId", CostCurrencyId);
				
				var TimestampParam = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);
				TimestampParam.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(TimestampParam);
				var VersionParam = new SqlParameter("@newVersion", System.Data.SqlDbType.Int);
				VersionParam.Direction = System.Data.ParameterDirection.Output;
				cm.Parameters.Add(VersionParam);

				cm.ExecuteNonQuery();
				// Both output values are stored before MarkOld. A later update then carries the
				// row's current timestamp and version.
				_Timestamp = (byte[])TimestampParam.Value;
				_Version = (int)VersionParam.Value;
			}
			
			MarkOld();
		}

		#endregion
		
		#region Delete Self

		/// <summary>
		/// Self deletes the <see cref="GenPurchaseOrderUnstockLine"/> object.
		/// </summary>
		internal virtual void DeleteSelf(GenPurchaseOrder parent, SqlConnection cn)
		{
		    // A line that is not dirty is left alone in the database, even when it has been
		    // removed from the parent.
		    if (!IsDirty)
				return;
			// if we're not dirty then don't update the database
			if (this.IsNew)
				return;

			// if we're not new then delete
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = System.Data.CommandType.StoredProcedure;
				cm.CommandText = "PO_PurchaseOrderUnstockLine_Delete";
				cm.Parameters.AddWithValue("@PurchaseOrderUnstockLineId", _PurchaseOrderUnstockLineId);
				cm.ExecuteNonQuery();
			}

			// mark that the object has been removed
			this.MarkNew();
		}

		#endregion
		
		#region Data Access Criteria Class

		[Serializable]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
			/// <summary>
			/// Gets the id of the object being deleted.
			/// </summary>
			/// <value>The Id.</value>
			public int Id
			{
				get { return _id; }
			}

			/// <summary>
			/// A version of -1 means that no version was given to the one-argument constructor.
			/// </summary>
			protected int _version = -1;

			/// <summary>
	        /// Initializes a new instance of the <see cref="Criteria"/> class.
	        /// </summary>
	        /// <param name="id">The id.</param>
			public Criteria(int id)
				: base(typeof(PurchaseOrderUnstockLine))
			{
				_id = id;
			}

            /// <summary>
            /// Gets the version for concurrency checks.
            /// </summary>
            /// <value>The version number.</value>
			public int Version
			{
				get { return _version; }
			}

			/// <summary>
	        /// Initializes a new instance of the <see cref="Criteria"/> class.
	        /// </summary>
	        /// <param name="id">The id.</param>
	        /// <param name="version">The version.</param>
			public Criteria(int id, int version)
				: base(typeof(PurchaseOrderUnstockLine))
			{
				_id = id;
				_version = version;
			}
		}

		#endregion
		
		#endregion
	}
}
