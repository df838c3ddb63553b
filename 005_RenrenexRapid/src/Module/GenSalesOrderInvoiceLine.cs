/*
 * Holds one invoice line of a sales order as a CSLA child business object, with its own line
 * fields, change notifications, validation rules and database persistence through stored
 * procedures. A line made in memory gets a temporary negative id from a counter shared by every
 * instance, and Insert later replaces it with the id and timestamp the database returns. The
 * owning GenSalesOrder hands its open SqlConnection to Insert, Update or DeleteSelf, and the order
 * id and version written come from that parent. Line numbers are read from the parent list, so a
 * line must belong to a SalesOrderInvoiceLineList when it is saved. Subclasses extend the object
 * through empty virtual hooks for rules, defaults, cloning, save steps and a property-changed
 * handler.
 */
#pragma warning disable 1591

namespace Renrenex.Rapid.Module
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.Diagnostics;
	using Csla;
	using Renrenex.Rapid.Base;

	/// <summary>
	/// GenSalesOrderInvoiceLine (business object).<br/>
	/// </summary>
	[Serializable()]
	public class GenSalesOrderInvoiceLine : RenrenexBusinessBase<SalesOrderInvoiceLine>, IObjectWithTimestamp, IObjectWithItemAndQuantity // GenSalesOrderInvoiceLine
	{
		#region Fields

		/// <summary>
		/// This is log4net logging declaration.
		/// </summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SalesOrderInvoiceLine));

		#endregion

		#region Fields for business properties

        /// <summary>
        /// Eight-byte buffer that Fetch fills in place; Insert and Update replace the whole array
        /// with the one returned by the stored procedure.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
		/// <summary>
		/// Negative while the line exists only in memory (see SetNewId); Insert overwrites it with
		/// the database id.
		/// </summary>
		protected int _SalesOrderInvoiceLineId = default(int); // SalesOrderInvoiceLine_Property_Label_SalesOrderInvoiceLineId
		protected int _Version = default(int); // SalesOrderInvoiceLine_Property_Label_Version
		protected int _SalesOrderId = default(int); // SalesOrderInvoiceLine_Property_Label_SalesOrderId
		protected string _Description = string.Empty; // SalesOrderInvoiceLine_Property_Label_Description
		protected decimal _Quantity = default(decimal); // SalesOrderInvoiceLine_Property_Label_Quantity
		protected decimal _UnitPrice = default(decimal); // SalesOrderInvoiceLine_Property_Label_UnitPrice
		protected decimal _Discount = default(decimal); // SalesOrderInvoiceLine_Property_Label_Discount
		protected decimal _SubTotal = default(decimal); // SalesOrderInvoiceLine_Property_Label_SubTotal
		protected int _ItemTaxCodeId = default(int); // SalesOrderInvoiceLine_Property_Label_ItemTaxCodeId
		protected string _QuantityUom = string.Empty; // SalesOrderInvoiceLine_Property_Label_QuantityUom
		protected decimal? _QuantityDisplay = default(decimal?); // SalesOrderInvoiceLine_Property_Label_QuantityDisplay
		protected bool _DiscountIsPercent = default(bool); // SalesOrderInvoiceLine_Property_Label_DiscountIsPercent
		protected decimal? _Cost = default(decimal?); // SalesOrderInvoiceLine_Property_Label_Cost
		/// <summary>
		/// Backs the ProdId property, although its label says ItemId.
		/// </summary>
		protected int _ProdId = default(int); // SalesOrderInvoiceLine_Property_Label_ItemId
		protected int _CostCurrencyId = default(int); // SalesOrderInvoiceLine_Property_Label_CostCurrencyId
        
        #endregion

		#region Identity
	
		/// <summary>
		/// Marks the id as primary key and identity for data-binding designers; it has no setter,
		/// so only SetNewId, Fetch and Insert change it.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SalesOrderInvoiceLineId
		{
			[DebuggerStepThrough()]
			get { return _SalesOrderInvoiceLineId; }
		}
        
        /// <summary>
		/// Gets the business object's data timestamp.
		/// </summary>
        public virtual byte[] Timestamp 
        {
            [DebuggerStepThrough()]
            get { return this._Timestamp; }
        }

		/// <summary>
		/// Casts Parent to SalesOrderInvoiceLineList and takes the Value of the position it reports
		/// for this line. Insert and Update both read it, so a line that is not in such a list
		/// cannot be saved.
		/// </summary>
		public virtual int LineNum
		{
			[DebuggerStepThrough()]
			get { return ((SalesOrderInvoiceLineList) Parent).GetLineNumber((SalesOrderInvoiceLine)this).Value; }
		}

		/// <summary>
		/// Changed only by Fetch, Insert (copies the parent's version), Update (takes the
		/// procedure's output), CloneFrom and ResetVersion.
		/// </summary>
		public virtual int Version
		{
			[DebuggerStepThrough()]
			get { return _Version; }
		}

		#endregion

		#region Properties

		/// <seealso cref="E:SalesOrderId" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_SalesOrderId comment (Required).</value>
		public virtual int SalesOrderId
		{
			[DebuggerStepThrough()]
			get { return _SalesOrderId; }
			set
			{
				// Setters compare first, so PropertyHasChanged, which marks the object dirty and
				// notifies bindings, fires only on a real change; assigning the same value leaves
				// IsDirty untouched.
				if (_SalesOrderId != value)
				{
					_SalesOrderId = value;
					PropertyHasChanged("SalesOrderId");
				}
			}
		}
		/// <seealso cref="E:Description" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_Description comment.</value>
		public virtual string Description
		{
			[DebuggerStepThrough()]
			get { return _Description; }
			set
			{
				// Null becomes an empty string, so the field is never null and assigning null to
				// an empty description counts as no change.
				if (value == null)
					value = string.Empty;
				if (_Description != value)
				{
					_Description = value;
					PropertyHasChanged("Description");
				}
			}
		}
		/// <seealso cref="E:Quantity" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_Quantity comment (Required).</value>
		public virtual decimal Quantity
		{
			[DebuggerStepThrough()]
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
		/// <seealso cref="E:UnitPrice" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_UnitPrice comment.</value>
		public virtual decimal UnitPrice
		{
			[DebuggerStepThrough()]
			get { return _UnitPrice; }
			set
			{
				if (_UnitPrice != value)
				{
					_UnitPrice = value;
					PropertyHasChanged("UnitPrice");
				}
			}
		}
		/// <seealso cref="E:Discount" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_Discount comment.</value>
		public virtual decimal Discount
		{
			[DebuggerStepThrough()]
			get { return _Discount; }
			set
			{
				if (_Discount != value)
				{
					_Discount = value;
					PropertyHasChanged("Discount");
				}
			}
		}
		/// <seealso cref="E:SubTotal" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_SubTotal comment (Required).</value>
		public virtual decimal SubTotal
		{
			[DebuggerStepThrough()]
			get { return _SubTotal; }
			set
			{
				if (_SubTotal != value)
				{
					_SubTotal = value;
					PropertyHasChanged("SubTotal");
				}
			}
		}
		/// <seealso cref="E:ItemTaxCodeId" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_ItemTaxCodeId comment.</value>
		public virtual int ItemTaxCodeId
		{
			[DebuggerStepThrough()]
			get { return _ItemTaxCodeId; }
			set
			{
				if (_ItemTaxCodeId != value)
				{
					_ItemTaxCodeId = value;
					PropertyHasChanged("ItemTaxCodeId");
				}
			}
		}
		/// <seealso cref="E:QuantityUom" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_QuantityUom comment.</value>
		public virtual string QuantityUom
		{
			[DebuggerStepThrough()]
			get { return _QuantityUom; }
			set
			{
				// Same null-to-empty rule as Description; the 20-character limit is checked by the
				// rule in AddBusinessRules, not here.
				if (value == null)
					value = string.Empty;
				if (_QuantityUom != value)
				{
					_QuantityUom = value;
					PropertyHasChanged("QuantityUom");
				}
			}
		}
		/// <seealso cref="E:QuantityDisplay" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_QuantityDisplay comment.</value>
		public virtual decimal? QuantityDisplay
		{
			[DebuggerStepThrough()]
			get { return _QuantityDisplay; }
			set
			{
				// Nullable comparison, so switching between null and 0 counts as a change and
				// raises the notification.
				if (_QuantityDisplay != value)
				{
					_QuantityDisplay = value;
					PropertyHasChanged("QuantityDisplay");
				}
			}
		}
		/// <seealso cref="E:DiscountIsPercent" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_DiscountIsPercent comment.</value>
		public virtual bool DiscountIsPercent
		{
			[DebuggerStepThrough()]
			get { return _DiscountIsPercent; }
			set
			{
				if (_DiscountIsPercent != value)
				{
					_DiscountIsPercent = value;
					PropertyHasChanged("DiscountIsPercent");
				}
			}
		}
		/// <seealso cref="E:Cost" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_Cost comment.</value>
		public virtual decimal? Cost
		{
			[DebuggerStepThrough()]
			get { return _Cost; }
			set
			{
				if (_Cost != value)
				{
					_Cost = value;
					PropertyHasChanged("Cost");
				}
			}
		}
				/// <seealso cref="E:ProdId" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_ProdId comment (Required).</value>
		public virtual int ProdId
		{
			[DebuggerStepThrough()]
			get { return _ProdId; }
			set
			{
				if (_ProdId != value)
				{
					// ItemName and ItemDescription are computed from ProdId, so bound views are
					// told to refresh them as well.
					_ProdId = value;
					PropertyHasChanged("ProdId");
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}
		/// <seealso cref="E:CostCurrencyId" /> 
		/// <value>Property SalesOrderInvoiceLine_Property_Label_CostCurrencyId comment (Required).</value>
		public virtual int CostCurrencyId
		{
			[DebuggerStepThrough()]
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

		#region Calculated Properties

		public string ItemName
		{
			[DebuggerStepThrough()]
			get
			{
				// Looked up in the item cache on every get and never stored on the line, so it
				// always follows the current ProdId.
				return ItemCacheListManager.Instance.GetItemName(this.ProdId);
			}
		}

		public virtual string ItemDescription
		{
			[DebuggerStepThrough()]
			get
			{
				return ItemCacheListManager.Instance.GetItemDescription(this.ProdId);
			}
		}

		public virtual QuantityUomStruct QuantityStruct
		{
			// A new struct is built on each get; changing the returned copy has no effect until it
			// is assigned back through the setter.
			get { return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom); }
			set
			{
				// Each part goes through its own property, so every part that changed raises its
				// own notification. One extra non-persistent notification for the struct follows
				// only if at least one part differed.
				bool hasChange = false;
				if (value.QuantityDisplay != QuantityDisplay)
				{
					QuantityDisplay = value.QuantityDisplay;
					hasChange = true;
				}
				if (value.QuantityUom != QuantityUom)
				{
					QuantityUom = value.QuantityUom;
					hasChange = true;
				}
				if ((value.Quantity != Quantity))
				{
					Quantity = value.Quantity;
					hasChange = true;
				}
				if (hasChange)
				{
					this.NonPersistentPropertyHasChanged("QuantityUomStruct");
				}
			}
		}

		public virtual PercentOrFixedAmountStruct DiscountStruct
		{
			get
			{
				return new PercentOrFixedAmountStruct(this.Discount, this.DiscountIsPercent);
			}
			set
			{
				// A null Value is stored as a zero discount; the amount and the percent flag are
				// set separately, so each can raise its own change.
				this.Discount = (value.Value ?? 0);
				this.DiscountIsPercent = value.IsPercent;
			}
		}

		/// <summary>
		/// Copies the current broken rules into a new list, so callers can filter or change it
		/// without touching the CSLA collection.
		/// </summary>
		public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			System.Collections.Generic.List<Csla.Validation.BrokenRule> brokenRules = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule rule in this.BrokenRulesCollection)
			{
				brokenRules.Add(rule);
			}
			return brokenRules;
		}
		#endregion

		#region Custom Business Rules

		/// <summary>
		/// To inherit and add custom business rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Generated rules: QuantityUom is limited to 20 characters, and each decimal property
			// is checked against the two numbers given for it (18 and 4 for Quantity, 22 and 8 for
			// Cost).
			base.ValidationRules.AddRule(
				CommonValidationRules.StringMaxLength, 
				new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20)); 
			base.ValidationRules.AddRule(
				CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4)); 
			base.ValidationRules.AddRule(
				CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5)); 
			base.ValidationRules.AddRule(
				CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("Discount", 18, 5)); 
			base.ValidationRules.AddRule(
				CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("SubTotal", 21, 5)); 
			base.ValidationRules.AddRule(
				CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4)); 
			base.ValidationRules.AddRule(
				CommonValidationRules.DecimalPrecision, 
				new CommonValidationRules.DecimalPrecisionArgs("Cost", 22, 8));
            // Two separate rules are registered against ProdId, so an invalid item can break both.
            base.ValidationRules.AddRule(CommonValidationRules.ItemRequired, new Csla.Validation.RuleArgs("ProdId")); 
            base.ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new Csla.Validation.RuleArgs("ProdId"));

			// Custom rules are added after the generated ones, so a subclass can add to them but
			// not remove them here.
			DoAddCustomBusinessRules();
		}

		/// <summary>
		/// To inherit and add custom business rules.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{

		}

		/// <summary>
		/// Requirement is business object has no Parent and is not touched
		/// </summary>
		/// <returns>true if this business object has no need for saving</returns>
		public bool NoNeedForSaving()
		{
			// Only a root object answers this; on a child line the call raises an application-flow
			// exception, and the return is reached only if that call returns.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}

		#endregion

		#region Authorization Rules

		/// <summary>
		/// No per-property authorization rules are registered for a line.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}
		#endregion

		#region Factory Methods
		
		/// <summary>
		/// The Can* checks return true as written; subclasses may override them to restrict access.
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

		/// <summary>
		/// CSLA uses this value to identify the object, so two lines with the same id are treated
		/// as the same object.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SalesOrderInvoiceLineId;
		}

		/// <summary>
		/// Checks CanDeleteObject on SecurityInstance first and throws SecurityException if it
		/// fails; otherwise it passes a Criteria holding only the id to the data portal.
		/// </summary>
		public static void DeleteSalesOrderInvoiceLine(int id)
		{
			if (!SalesOrderInvoiceLine.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove SalesOrderInvoiceLine");
			Csla.DataPortal.Delete(new Criteria(id));
		}

		#endregion

		#region Needed Methods
		/// <summary>
		/// Saving entry point with the parent order; it simply runs the DoBeforeSave hook.
		/// </summary>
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

		public virtual void CloneFrom(SalesOrderInvoiceLine source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Copies data fields and Version, but not the id or timestamp, so the target keeps its own
		/// identity. Writing fields directly skips the setters and their checks, so the object is
		/// marked dirty and its rules are rechecked afterwards.
		/// </summary>
		protected virtual void CloneFrom(SalesOrderInvoiceLine source, bool doCustomCloneFrom)
		{
			this._SalesOrderId = source._SalesOrderId;
			this._Description = source._Description;
			this._Quantity = source._Quantity;
			this._UnitPrice = source._UnitPrice;
			this._Discount = source._Discount;
			this._SubTotal = source._SubTotal;
			this._ItemTaxCodeId = source._ItemTaxCodeId;
			this._QuantityUom = source._QuantityUom;
			this._QuantityDisplay = source._QuantityDisplay;
			this._DiscountIsPercent = source._DiscountIsPercent;
			this._Cost = source._Cost;
			this._ProdId = source._ProdId;
			this._CostCurrencyId = source._CostCurrencyId;
			this._Version = source._Version;

			this.MarkDirty();
			
			// Lets a caller copy only the generated fields, skipping any subclass copying.
			if(doCustomCloneFrom)
				this.DoCustomCloneFrom(source);
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(SalesOrderInvoiceLine source)
		{
		}
		#endregion

		/// <summary>
		/// Subscribes the subclass-supplied handler, if any, to PropertyChanged; the default hook
		/// returns null, so nothing is attached.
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

		#region Static Fields
		
		/// <summary>
		/// Shared by all instances and counts down from -1, so temporary ids stay negative.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		#endregion
		#region Constructors
		
		private int SetNewId()
		{
			int newIdValue;
			// The lock on the shared object gives each concurrent constructor a distinct value.
			using (TimedLock.Lock(_lastLockObject))
			{
				// Post-decrement: the first call returns -1 and leaves -2, the next returns -2,
				// and so on.
				newIdValue = _lastId--;
				// When the counter reaches int.MinValue the decrement would wrap to int.MaxValue,
				// so this call gets -1 instead and the counter restarts at -1.
				if (newIdValue == int.MinValue)
				{
					newIdValue = -1;
					_lastId = -1;
				}
				this._SalesOrderInvoiceLineId = newIdValue;
				return this._SalesOrderInvoiceLineId;
			}
		}

        /// <summary>
        /// Constructs a <see cref="GenSalesOrderInvoiceLine"/> object.
        /// </summary>
        protected GenSalesOrderInvoiceLine()
        { 
			// A new line gets a temporary id, is flagged as a child, receives its defaults and
			// handler, and then has its rules checked so broken rules show at once.
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			this.ValidationRules.CheckRules();
        }

        /// <summary>
        /// Constructs a <see cref="GenSalesOrderInvoiceLine"/> object from Data Reader.
        /// </summary>
        protected GenSalesOrderInvoiceLine(NullableDataReader dr)
		{
			// No SetNewId here, because Fetch takes the id from the reader; defaults are set first
			// so Fetch overwrites them with the stored values.
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
		    AddPropertyChangedHandler();
			this.ValidationRules.CheckRules();
		}

		#endregion
		#region Private methods

		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Attaches the handler from DoGetPropertyChangedEventHandler again on the deserialized
			// copy, since the subscription is not carried over.
			AddPropertyChangedHandler();
		}

		protected virtual void SetStaticDefaultValues()
		{
			// Written straight to the fields, so no change notification fires and the object does
			// not become dirty; a new line's discount is a percent by default.
			_QuantityUom = "";
			
			_DiscountIsPercent = true;
		}

		#endregion

		#region Static Methods
		#endregion

		public void ResetVersion()
		{
			// Sets Version to 0 without marking the object dirty.
			this._Version = 0;
		}

		internal void MarkAsDirty()
		{
			// Lets the parent mark this line dirty so its next save writes it.
			this.MarkDirty();
		}

		internal void MarkAsClean()
		{
			// The flag is raised around MarkClean, so any OnUnknownPropertyChanged raised during
			// the call is swallowed by the override below.
			this.suppressUnknowPropertyChanged = true;
			this.MarkClean();
			this.suppressUnknowPropertyChanged = false;
		}

		private bool suppressUnknowPropertyChanged = false;

		protected override void OnUnknownPropertyChanged()
		{
			// Outside MarkAsClean the base notification runs normally.
			if (!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared parser instance; subclasses can supply their own.
            return SqlErrorParser.PublicInstance;
        }

		#region Code Before and After Save to Server

        protected virtual void DoBeforeSaveServer(System.Data.SqlClient.SqlConnection cn)
        {
        }

        protected virtual void DoAfterSaveServer(System.Data.SqlClient.SqlConnection cn)
        {

        }

		#endregion

		#region Create Method for Child

		/// <summary>
		/// Create Method for Child
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// Runs on the client because of RunLocal; defaults come from the DoSetDefaultValues
			// hook, and rules are rechecked after them.
			this.DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// To inherit and add custom methods.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#endregion

		#region DataPortal functions

		/// <summary>
		/// Fetch data from a Data Reader.
		/// </summary>
		/// <param name="dr">Data Reader.</param>
		protected virtual void Fetch(NullableDataReader dr)
		{
			// Columns are read by name, so the result set must supply each column named here.
			this._SalesOrderInvoiceLineId = dr.GetInt32("SalesOrderInvoiceLineId");
			// Copies exactly 8 bytes into the existing buffer instead of allocating a new one.
			dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
			this._Version = dr.GetInt32("Version");
			this._SalesOrderId = dr.GetInt32("SalesOrderId");
			this._Description = dr.GetString("Description");
			this._Quantity = dr.GetDecimal("Quantity");
			this._UnitPrice = dr.GetDecimal("UnitPrice");
			this._Discount = dr.GetDecimal("Discount");
			this._SubTotal = dr.GetDecimal("SubTotal");
			this._ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
			this._QuantityUom = dr.GetString("QuantityUom");
			// QuantityDisplay and Cost are the only columns read as nullable decimals; every other
			// numeric column is read as non-null.
			this._QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
			this._DiscountIsPercent = dr.GetBoolean("DiscountIsPercent");
			this._Cost = dr.GetNullableDecimal("Cost");
			this._ProdId = dr.GetInt32("ProdId");
			this._CostCurrencyId = dr.GetInt32("CostCurrencyId");
			// MarkOld flags the line as existing and not dirty, so a freshly fetched line is not
			// written again on the next save.
			MarkOld();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Insert data to underlying database.
		/// </summary>
		/// <param name="cn">
		/// Transaction Connection to underlying database.
		/// </param>
		internal virtual void Insert(GenSalesOrder parent, System.Data.SqlClient.SqlConnection cn)
		{
			// A line with IsDirty false is not written.
			if (!IsDirty)
				return;

			// Save any 1:1 properties
			using (SqlCommand cm = cn.CreateCommand())
			{
                cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderInvoiceLine_Create";
				// LineNum comes from the parent list, and Version and SalesOrderId come from the
				// parent order rather than from this line's fields, so the row is always stored
				// under its current parent.
				cm.Parameters.AddWithValue("@LineNum", this.LineNum);
				// Each parameter value is also queued to UsageTracker under the same procedure and
				// parameter name.
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@LineNum", this.LineNum);
				cm.Parameters.AddWithValue("@Version", parent.Version);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@Version", parent.Version);
				cm.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cm.Parameters.AddWithValue("@Description", this._Description);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@Description", this.Description);
				cm.Parameters.AddWithValue("@Quantity", this._Quantity);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@Quantity", this.Quantity);
				cm.Parameters.AddWithValue("@UnitPrice", this._UnitPrice);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@UnitPrice", this.UnitPrice);
				cm.Parameters.AddWithValue("@Discount", this._Discount);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@Discount", this.Discount);
				cm.Parameters.AddWithValue("@SubTotal", this._SubTotal);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@SubTotal", this.SubTotal);
				cm.Parameters.AddWithValue("@ItemTaxCodeId", this._ItemTaxCodeId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@ItemTaxCodeId", this.ItemTaxCodeId);
				cm.Parameters.AddWithValue("@QuantityUom", this._QuantityUom);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@QuantityUom", this.QuantityUom);
				// A null QuantityDisplay or Cost is sent as DBNull.Value, since AddWithValue
				// cannot take a null nullable.
				cm.Parameters.AddWithValue("@QuantityDisplay", (object)this._QuantityDisplay ?? DBNull.Value);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@QuantityDisplay", this.QuantityDisplay);
				cm.Parameters.AddWithValue("@DiscountIsPercent", this._DiscountIsPercent);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@DiscountIsPercent", this.DiscountIsPercent);
				cm.Parameters.AddWithValue("@Cost", (object)this._Cost ?? DBNull.Value);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@Cost", this.Cost);
				cm.Parameters.AddWithValue("@ProdId", this._ProdId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@ProdId", this.ProdId);
				cm.Parameters.AddWithValue("@CostCurrencyId", this._CostCurrencyId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Create", "@CostCurrencyId", this.CostCurrencyId);

				// The procedure returns the new row id and timestamp through these output
				// parameters.
				SqlParameter outIdParam = new SqlParameter("@newId", System.Data.SqlDbType.Int);				
				outIdParam.Direction = ParameterDirection.Output;
				cm.Parameters.Add(outIdParam);

				SqlParameter outTsParam = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);				
				outTsParam.Direction = ParameterDirection.Output;
				cm.Parameters.Add(outTsParam);
								
				cm.ExecuteNonQuery();
				// The temporary negative id is replaced by the database id here, so later Update
				// and DeleteSelf calls target the stored row.
				this._SalesOrderInvoiceLineId = (int)cm.Parameters["@newId"].Value;
				this._Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
				// Version copies the parent's, matching the @Version value just sent.
				_Version = parent.Version;
			}
			// flag self as old
			MarkOld();
		}

		/// <summary>
		/// Update data in underlying database.
		/// </summary>
		/// <param name="cn">
		/// Transaction Connection to underlying database.
		/// </param>
		internal virtual void Update(GenSalesOrder parent, System.Data.SqlClient.SqlConnection cn)
		{			
			// if we're not dirty then don't update the database
			if (IsNew || !IsDirty)
			{
				// A new line is inserted instead of updated, and an unchanged existing line writes
				// nothing; in both cases the DoAfterSave hook runs and the method returns.
				if (IsNew)
				{
					Insert(parent, cn);
				}
                this.DoAfterSave();
				return;
			}
            // Only a dirty line that already exists reaches the update procedure.
            this.DoBeforeSave();

			// Save any 1:1 properties
			using (SqlCommand cm = cn.CreateCommand())
			{
                cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderInvoiceLine_Update";
				cm.Parameters.AddWithValue("@LineNum", this.LineNum);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@LineNum", this.LineNum);
				cm.Parameters.AddWithValue("@SalesOrderInvoiceLineId", this._SalesOrderInvoiceLineId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@SalesOrderInvoiceLineId", this.SalesOrderInvoiceLineId);
				// The stored timestamp is sent with the id, and the procedure hands back a new
				// timestamp and version.
				cm.Parameters.AddWithValue("@Timestamp", this._Timestamp);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@Timestamp", this.Timestamp);
				cm.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cm.Parameters.AddWithValue("@Description", this._Description);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@Description", this.Description);
				cm.Parameters.AddWithValue("@Quantity", this._Quantity);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@Quantity", this.Quantity);
				cm.Parameters.AddWithValue("@UnitPrice", this._UnitPrice);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@UnitPrice", this.UnitPrice);
				cm.Parameters.AddWithValue("@Discount", this._Discount);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@Discount", this.Discount);
				cm.Parameters.AddWithValue("@SubTotal", this._SubTotal);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@SubTotal", this.SubTotal);
				cm.Parameters.AddWithValue("@ItemTaxCodeId", this._ItemTaxCodeId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@ItemTaxCodeId", this.ItemTaxCodeId);
				cm.Parameters.AddWithValue("@QuantityUom", this._QuantityUom);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@QuantityUom", this.QuantityUom);
				cm.Parameters.AddWithValue("@QuantityDisplay", (object)this._QuantityDisplay ?? DBNull.Value);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@QuantityDisplay", this.QuantityDisplay);
				cm.Parameters.AddWithValue("@DiscountIsPercent", this._DiscountIsPercent);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@DiscountIsPercent", this.DiscountIsPercent);
				cm.Parameters.AddWithValue("@Cost", (object)this._Cost ?? DBNull.Value);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@Cost", this.Cost);
				cm.Parameters.AddWithValue("@ProdId", this._ProdId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@ProdId", this.ProdId);
				cm.Parameters.AddWithValue("@CostCurrencyId", this._CostCurrencyId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderInvoiceLine_Update", "@CostCurrencyId", this.CostCurrencyId);
                
				SqlParameter outTsParam = new SqlParameter("@newTimestamp", System.Data.SqlDbType.Timestamp);				
				outTsParam.Direction = ParameterDirection.Output;
				cm.Parameters.Add(outTsParam);

				SqlParameter outVerParam = new SqlParameter("@newVersion", System.Data.SqlDbType.Int);				
				outVerParam.Direction = ParameterDirection.Output;
				cm.Parameters.Add(outVerParam);
								
				cm.ExecuteNonQuery();
				this._Timestamp = (byte[]) cm.Parameters["@newTimestamp"].Value;
				// The version comes from the procedure's output, not from the parent as in Insert.
				_Version = (int) cm.Parameters["@newVersion"].Value;
			}
			// flag self as old
			MarkOld();
            // The server-side hook receives the same connection, so any extra statements it runs
            // share the caller's connection.
            this.DoAfterSaveServer(cn);
		}

		/// <summary>
		/// Self deletion.
		/// </summary>
		/// <param name="cn">
		/// Transaction Connection to underlying database.
		/// </param>
		internal virtual void DeleteSelf(GenSalesOrder parent, System.Data.SqlClient.SqlConnection cn)
		{
			// if we're not dirty then don't update the database
			if (!IsDirty)
				return;

			// if we are new then we don't need to update the database
			if (this.IsNew)
				return;

			using (SqlCommand cm = cn.CreateCommand())
			{
                cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderInvoiceLine_Delete";
				cm.Parameters.AddWithValue("@SalesOrderInvoiceLineId", this._SalesOrderInvoiceLineId);
				cm.ExecuteNonQuery();
			}

			// flag all object as new
			MarkNew();

		}
		#endregion

        #region SubClasses

        /// <summary>
        /// Carries the line id for the data portal, with an optional version.
        /// </summary>
        [Serializable()]
	    protected class Criteria : CriteriaBase
	    {
            protected int _id;
		    public int Id
		    {
			    [DebuggerStepThrough()]
			    get { return this._id; }
		    }

		    /// <summary>
		    /// Stays -1 when the single-argument constructor is used.
		    /// </summary>
		    protected int _version = -1;
		    public Criteria(int id) : base(typeof(SalesOrderInvoiceLine))
		    {
			    this._id = id;
		    }

        public int Version
        {
            [DebuggerStepThrough()]
            get { return this._version; }
        }

        /// <summary>
        /// Sets both the id and the version.
        /// </summary>
        public Criteria(int id, int version)
            : base(typeof(SalesOrderInvoiceLine))
        {
            this._id = id;
            this._version = version;}
	    }

        #endregion
    }
} // Renrenex.Rapid.Module
#pragma warning restore 1591
