using System;
using System.Data;
using System.Security.Permissions;
using System.Transactions;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using System.Security.Principal;
using System.Runtime.Serialization;
using System.ComponentModel;
using Csla.Validation;
using System.Data.SqlClient;
using log4net;
using System.Collections.Generic;
using Csla.Core;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenSalesOrderReturnLine (editable child object).<br/>
	/// This is a generated <see cref="SalesOrderReturnLine"/> business object.
	/// </summary>
	[Serializable]
	public class GenSalesOrderReturnLine : RenrenexBusinessBase<SalesOrderReturnLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{
		#region Business Methods

		protected int _SalesOrderReturnLineId;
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

		/// <summary>
		/// Primary Key
		/// </summary>
		/// <value>The SalesOrderReturnLineId.</value>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SalesOrderReturnLineId
		{
			get { return _SalesOrderReturnLineId; }
		}

		/// <summary>
		/// Gets the Timestamp.
		/// </summary>
		/// <value>The Timestamp.</value>
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}

		public virtual int LineNum
		{
			get 
			{
				// The line number comes from the parent list. This throws if the line has no
				// parent or is not in that list, for example when a deleted line is being saved.
				return ((SalesOrderReturnLineList)this.Parent).GetLineNumber((SalesOrderReturnLine)this).Value; 
			}
		}

		/// <summary>
		/// To record where a row was last inserted from when synchronizing
		/// </summary>
		/// <value>The Version.</value>
		public virtual int Version
		{
			get { return _Version; }
		}

		/// <summary>
		/// Foreign Key
		/// </summary>
		/// <value>The SalesOrderId.</value>
		public virtual int SalesOrderId
		{
			get { return _SalesOrderId; }
			set
			{
				if (_SalesOrderId != value)
				{
					_SalesOrderId = value;
					PropertyHasChanged("SalesOrderId");
				}
			}
		}

		/// <summary>
		/// multiple lined description of the line
		/// </summary>
		/// <value>The Description.</value>
		public virtual string Description
		{
			get { return _Description; }
			set
			{
				// A null description is stored as an empty string, so the value is never null and
				// null does not count as a change from an empty value.
				if (value == null) value =  string.Empty;
				if (_Description != value)
				{
					_Description = value;
					PropertyHasChanged("Description");
				}
			}
		}

		/// <summary>
		/// Gets and sets the Quantity.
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

		/// <summary>
		/// Gets and sets the UnitPrice.
		/// </summary>
		/// <value>The UnitPrice.</value>
		public virtual decimal UnitPrice
		{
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

		/// <summary>
		/// Gets and sets the Discount.
		/// </summary>
		/// <value>The Discount.</value>
		public virtual decimal Discount
		{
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

		/// <summary>
		/// Gets and sets the SubTotal.
		/// </summary>
		/// <value>The SubTotal.</value>
		public virtual decimal SubTotal
		{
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

		/// <summary>
		/// Foreign Key
		/// </summary>
		/// <value>The ItemTaxCodeId.</value>
		public virtual int ItemTaxCodeId
		{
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

		/// <summary>
		/// UOM System reference
		/// </summary>
		/// <value>The QuantityUom.</value>
		public virtual string QuantityUom
		{
			get { return _QuantityUom; }
			set
			{
				if (value == null) value =  string.Empty;
				if (_QuantityUom != value)
				{
					_QuantityUom = value;
					PropertyHasChanged("QuantityUom");
				}
			}
		}

		/// <summary>
		/// Gets and sets the QuantityDisplay.
		/// </summary>
		/// <value>The QuantityDisplay.</value>
		public virtual decimal? QuantityDisplay
		{
			get { return _QuantityDisplay; }
			set
			{
				// Uses Equals on the nullable, so changing null to a value or a value to null both
				// count as a change.
				if (!_QuantityDisplay.Equals(value))
				{
					_QuantityDisplay = value;
					PropertyHasChanged("QuantityDisplay");
				}
			}
		}

		/// <summary>
		/// If the discount is a percentage or a fixed amount
		/// </summary>
		/// <value>The DiscountIsPercent.</value>
		public virtual bool DiscountIsPercent
		{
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

		/// <summary>
		/// Product FK
		/// </summary>
		/// <value>The ProdId.</value>
		public virtual int ProdId
		{
			get { return _ProdId; }
			set
			{
				if (_ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
					// The item name and description are looked up from ProdId, so bound views are
					// told to refresh those values as well.
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}

	    /// <summary>
        /// Gets the ItemName.
        /// </summary>
        /// <value>The ItemName.</value>
        public string ItemName
        {
            get
            {
                var item = ItemCacheListManager.Instance.GetItemName(this.ProdId);
                return item;
            }
        }

		public virtual string ItemDescription
		{
			get
			{
				var item = ItemCacheListManager.Instance.GetItemDescription(this.ProdId);
				return item;
			}
		}

		public virtual QuantityUomStruct QuantityStruct
		{
			get
			{
				return new QuantityUomStruct(this.Quantity, this.QuantityDisplay, this.QuantityUom);
			}
			set
			{
				// Each part goes through its own setter, so the individual change events fire
				// first; the combined notification is raised only if at least one part actually
				// changed.
				bool changeHappened = false;
				if (value.QuantityDisplay != this.QuantityDisplay)
				{
					this.QuantityDisplay = value.QuantityDisplay;
					changeHappened = true;
				}
				if (value.QuantityUom != this.QuantityUom)
				{
					this.QuantityUom = value.QuantityUom;
					changeHappened = true;
				}
				if (value.Quantity != this.Quantity)
				{
					this.Quantity = value.Quantity;
					changeHappened = true;
				}
				if (changeHappened)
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
				// A null discount value is stored as 0, because Discount cannot hold null.
				this.Discount = value.Value ?? 0;
				this.DiscountIsPercent = value.IsPercent;
			}
		}

		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> allBrokenRules = new List<BrokenRule>();
			foreach (BrokenRule broken in this.BrokenRulesCollection)
			{
				allBrokenRules.Add(broken);
			}
			return allBrokenRules;
		}

		#endregion

		#region Validation Rules

		protected override void AddBusinessRules()
		{
			// Max Length Rules
			this.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20));

			// Decimal Precision Rules
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
			// UnitPrice and Discount allow 5 decimal places and Quantity allows 4. SubTotal allows
			// 21 digits in total, leaving headroom for quantity times price.
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Discount", 18, 5));
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("SubTotal", 21, 5));
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));

			// Required Rules
			this.ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));

			// Two required rules are attached to ProdId, so one missing product can produce two
			// broken rules.
			this.ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));

			this.DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		public bool NoNeedForSaving()
		{
			// This is meant to be handled by the root order; calling it on a line throws.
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

		#region Equals and GetHashCode overrides

		/// <summary>
		/// Gets the immutable (non-changing) value by which this object is identified. Mostly is the Primary Key Value
		/// </summary>
		/// <returns>The immutable id value.</returns>
		protected override object GetIdValue()
		{
			// New lines use their negative temporary id until the insert assigns the database id,
			// so a line's identity changes after it is first saved.
			return _SalesOrderReturnLineId;
		}

		#endregion

		#region Static Methods to delete itself
		
		/// <summary>
		/// To Delete a SalesOrderReturnLine by providing it's ID.
		/// </summary>
		/// <param name="id">The ID of <see cref="SalesOrderReturnLine"/></param>
		public static void DeleteSalesOrderReturnLine(int id)
		{
			if (!SalesOrderReturnLine.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove SalesOrderReturnLine");

			DataPortal.Delete(new Criteria(id));
		}
		#endregion

		#region Standard Factory Methods

		#endregion

		#region Generated Business Methods

		#region GenDoBeforeSave
		internal virtual void GenDoBeforeSave(GenSalesOrder parent)
		{
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave(GenSalesOrder parent)
		{
			DoAfterSave();
		}

		/// <summary>
		/// edit this to add custom code
		/// 
		/// Override this method to do custom things before save process. Do not need to call adjustments of parents.
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		/// <summary>
		/// edit this to add custom code
		/// 
		/// Override this method to do custom things after save process. Do not need to call adjustments of parents.
		/// </summary>
		internal virtual void DoAfterSave()
		{
		}

		#endregion

		#region CloneFrom
		/// <summary>
		/// To clone a SalesOrderReturnLine from another SalesOrderReturnLine.
		/// </summary>
		public virtual void CloneFrom(SalesOrderReturnLine source)
		{
			this.CloneFrom(source, true);
		}

		/// <summary>
		/// To clone a SalesOrderReturnLine from another SalesOrderReturnLine.
		/// </summary>
		protected virtual void CloneFrom(SalesOrderReturnLine source, bool doCustomCloneFrom)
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
			this._ProdId = source._ProdId;
			this._Version = source._Version;
			// The line is marked dirty after copying so that Insert, which skips clean lines,
			// still writes the copy.
			this.MarkDirty();

			if (doCustomCloneFrom)
			{
				this.DoCustomCloneFrom(source);
			}

			// The rules are checked again because the fields were set directly, which bypasses the
			// property setters that would normally run them.
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(SalesOrderReturnLine source)
		{

		}

		#endregion

		#region PropertyChanged Handling

		/// <summary>
		/// Custom Action to Add PropertyChanged Handlers to all necessary Properties.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
			{
				this.PropertyChanged += handler;
			}
		}

		/// <summary>
		/// Override if Default PropertyHandler is not needed.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			//no default implementation
			return null;
		}

		#endregion

		#region NewId

		/// <summary>
		/// Generate a new local Id (temporary Id)
		/// </summary>
		/// <returns>Generated Id</returns>
		private static int _lastId = -1;
		private int SetNewId()
		{
			int idValue;
			// The shared counter is static, so the decrement and the wrap check are done under a
			// lock to keep concurrent constructors from getting the same id.
			using (TimedLock.Lock(_lastLockObject))
			{
				idValue = _lastId--;
				//if the id wrapped, then start it again from -1
				if (idValue == int.MinValue)
				{
					// Temporary ids are always negative, never zero or positive. When the counter
					// reaches int.MinValue it restarts at -1, so temporary ids can repeat after
					// about two billion new lines.
					idValue = -1;
					_lastId = -1;
				}
				_SalesOrderReturnLineId = idValue;
				// The value is read back from the field inside the lock so that the returned id
				// matches the id that was stored.
				idValue = _SalesOrderReturnLineId;
			}
			return idValue;
		}

		private static object _lastLockObject = new object();
		#endregion

		#region Deserialization handler

		[NonSerialized]
		protected static new readonly ILog log = LogManager.GetLogger(typeof(SalesOrderReturnLine));

		/// <summary>
		/// Run these methods after deserialize.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			// Event handlers are not serialized, so the property-changed handler has to be
			// attached again after the object crosses the data portal.
			this.AddPropertyChangedHandler();
		}
		#endregion

		#region Private Constructors

		/// <summary>
		/// Used to create a new tempporary instance of the class.
		/// </summary>
		protected GenSalesOrderReturnLine()
		{
			/* Require use of factory method */
			SetNewId();
			// Marking as a child comes before the defaults and the rule check so that the object
			// is already a child when they run.
			this.MarkAsChild();
			this.SetStaticDefaultValues();
			this.AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Used to create a instance of the class from existing data.
		/// </summary>
		protected GenSalesOrderReturnLine(NullableDataReader dr)
		{
			this.MarkAsChild();
			this.SetStaticDefaultValues();
			// Static defaults are applied first; Fetch then overwrites them with the stored
			// values.
			this.Fetch(dr);
			this.AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Set the default values for objects that can change due to system parameters.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			_QuantityUom = string.Empty;
			// New lines treat the discount as a percentage unless it is changed.
			_DiscountIsPercent = true;
		}

		#endregion

		#region Public ResetVersion function

		public void ResetVersion()
		{
			this._Version = 0;
		}

		#endregion

		#region Override MarkAsDirty

		internal void MarkAsDirty()
		{
			this.MarkDirty();
		}

		internal void MarkAsClean()
		{
			// The flag stops MarkClean from raising a whole-object refresh event, so bound views
			// do not reload when the line is marked clean.
			this.suppressUnknowPropertyChanged = true;
			this.MarkClean();
			this.suppressUnknowPropertyChanged = false;
		}

		bool suppressUnknowPropertyChanged = false;
		protected override void OnUnknownPropertyChanged()
		{
			if (!this.suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}
		#endregion

		#region Data Access

		/// <summary>
		/// Gets the parser used to interpret SQL errors.
		/// </summary>
		/// <returns></returns>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { return SqlErrorParser.PublicInstance; }

		/// <summary>
		/// Override to do things on the database before saving.
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{

		}

		/// <summary>
		/// Override to do things on the database after saving: 
		/// Warning: will be called even when nothing was saved, eg IsNew and empty values.
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{

		}

		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Loads default values for the <see cref="SalesOrderReturnLine"/> object properties.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		/// <summary>
		/// Loads a <see cref="SalesOrderReturnLine"/> object from the given <see cref="NullableDataReader"/>.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		protected virtual void Fetch(NullableDataReader dr)
		{
			// Value properties
			this._SalesOrderReturnLineId = dr.GetInt32("SalesOrderReturnLineId");
			// Reads 8 bytes into the existing buffer; this is the row version that Update sends
			// back to the database.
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
			this._QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
			this._DiscountIsPercent = dr.GetBoolean("DiscountIsPercent");
			this._ProdId = dr.GetInt32("ProdId");
			// MarkOld happens after all fields are loaded, so the loaded line counts as clean and
			// not new.
			MarkOld();

			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Inserts a new <see cref="SalesOrderReturnLine"/> object in the database.
		/// </summary>
		internal virtual void Insert(GenSalesOrder parent, SqlConnection cn)
		{
			// A new line that was never edited is not inserted.
			if (!this.IsDirty) return;
			
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrderReturnLine_Create";
				cmd.Parameters.AddWithValue("@LineNum", LineNum);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@LineNum", LineNum);
				// On insert, Version comes from the parent order, not from this line.
				cmd.Parameters.AddWithValue("@Version", parent.Version);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@Version", parent.Version);
				// The order id is taken from the parent passed in, not from this line's own
				// SalesOrderId field.
				cmd.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cmd.Parameters.AddWithValue("@Description", this._Description);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@Description", this.Description);
				cmd.Parameters.AddWithValue("@Quantity", this._Quantity);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@Quantity", this.Quantity);
				cmd.Parameters.AddWithValue("@UnitPrice", this._UnitPrice);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@UnitPrice", this.UnitPrice);
				cmd.Parameters.AddWithValue("@Discount", this._Discount);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@Discount", this.Discount);
				cmd.Parameters.AddWithValue("@SubTotal", this._SubTotal);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@SubTotal", this.SubTotal);
				cmd.Parameters.AddWithValue("@ItemTaxCodeId", this._ItemTaxCodeId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@ItemTaxCodeId", this.ItemTaxCodeId);
				cmd.Parameters.AddWithValue("@QuantityUom", this._QuantityUom);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@QuantityUom", this.QuantityUom);
				cmd.Parameters.AddWithValue("@QuantityDisplay", (object)this._QuantityDisplay ?? DBNull.Value);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@QuantityDisplay", this.QuantityDisplay);
				cmd.Parameters.AddWithValue("@DiscountIsPercent", this._DiscountIsPercent);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@DiscountIsPercent", this.DiscountIsPercent);
				cmd.Parameters.AddWithValue("@ProdId", this._ProdId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Create", "@ProdId", this.ProdId);
				var returnValueparam = new SqlParameter("@newId", SqlDbType.Int);
				returnValueparam.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(returnValueparam);
				var returnTimestampparam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				returnTimestampparam.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(returnTimestampparam);
				cmd.ExecuteNonQuery();
				// The temporary negative id is replaced with the id the database returns.
				this._SalesOrderReturnLineId = (int)cmd.Parameters["@newId"].Value;
				this._Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				this._Version = parent.Version;
			}
			MarkOld();
		}

		/// <summary>
		/// Updates in the database all changes made to the <see cref="SalesOrderReturnLine"/> object.
		/// </summary>
		internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
		{
			// Unlike Insert, this runs even when the line is not dirty, so every existing line is
			// written on each save of the order.
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrderReturnLine_Update";
				cmd.Parameters.AddWithValue("@LineNum", LineNum);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@LineNum", LineNum);
				cmd.Parameters.AddWithValue("@SalesOrderReturnLineId", this._SalesOrderReturnLineId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@SalesOrderReturnLineId", this.SalesOrderReturnLineId);
				// Sends the timestamp that was last loaded or saved, so the stored procedure can
				// compare it with the current row.
				cmd.Parameters.AddWithValue("@Timestamp", this._Timestamp);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@Timestamp", this.Timestamp);
				cmd.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cmd.Parameters.AddWithValue("@Description", this._Description);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@Description", this.Description);
				cmd.Parameters.AddWithValue("@Quantity", this._Quantity);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@Quantity", this.Quantity);
				cmd.Parameters.AddWithValue("@UnitPrice", this._UnitPrice);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@UnitPrice", this.UnitPrice);
				cmd.Parameters.AddWithValue("@Discount", this._Discount);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@Discount", this.Discount);
				cmd.Parameters.AddWithValue("@SubTotal", this._SubTotal);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@SubTotal", this.SubTotal);
				cmd.Parameters.AddWithValue("@ItemTaxCodeId", this._ItemTaxCodeId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@ItemTaxCodeId", this.ItemTaxCodeId);
				cmd.Parameters.AddWithValue("@QuantityUom", this._QuantityUom);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@QuantityUom", this.QuantityUom);
				cmd.Parameters.AddWithValue("@QuantityDisplay", (object)this._QuantityDisplay ?? DBNull.Value);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@QuantityDisplay", this.QuantityDisplay);
				cmd.Parameters.AddWithValue("@DiscountIsPercent", this._DiscountIsPercent);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@DiscountIsPercent", this.DiscountIsPercent);
				cmd.Parameters.AddWithValue("@ProdId", this._ProdId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderReturnLine_Update", "@ProdId", this.ProdId);
				var returnTimestampparam = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				returnTimestampparam.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(returnTimestampparam);
				
				var returnVersionparam = new SqlParameter("@newVersion", SqlDbType.Int);
				returnVersionparam.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(returnVersionparam);
				cmd.ExecuteNonQuery();
				// The new timestamp and version are stored so the next update compares against
				// this save.
				this._Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				this._Version = (int)cmd.Parameters["@newVersion"].Value;
			}
			MarkOld();
		}

		/// <summary>
		/// Self deletes the <see cref="SalesOrderReturnLine"/> object from database.
		/// </summary>
		internal virtual void DeleteSelf(GenSalesOrder parent, SqlConnection cn)
		{
			// if we're not dirty then don't update the database
			if (!this.IsDirty) return;

			// if we're new then don't update the database
			if (this.IsNew) return;

			// Only lines that are both dirty and already stored reach the database; a line deleted
			// before its first save needs no database call.
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrderReturnLine_Delete";
				cmd.Parameters.AddWithValue("@SalesOrderReturnLineId", this._SalesOrderReturnLineId);
				cmd.ExecuteNonQuery();
			}
			// just to be sure we'll mark this object as 'new' again
			this.MarkNew();
		}

		#endregion

		#region Criteria

		/// <summary>
		/// Criteria for <see cref="SalesOrderReturnLine"/> fetching and deleting.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
        {
			protected int _id;

			/// <summary>
			/// The Id value for identifying the record.
			/// </summary>
			/// <value>The _Id.</value>
			public int Id
			{
				get { return _id; }
			}
			/// <summary>
			/// To record where a row was last inserted from when synchronizing
			/// </summary>
			/// <value>The _Version.</value>
			protected int _version = -1;

			/// <summary>
			/// Initializes a new instance of the <see cref="Criteria"/> class.
			/// </summary>
			public Criteria(int id)
				: base(typeof(SalesOrderReturnLine))
            {
                _id = id;
            }

			/// <summary>
			/// To record where a row was last inserted from when synchronizing
			/// </summary>
			/// <value>The _Version.</value>
			public int Version
			{
				get { return _version; }
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="Criteria"/> class.
			/// </summary>
			public Criteria(int id, int version)
				: base(typeof(SalesOrderReturnLine))
            {
                _id = id;
				_version = version;
            }
        }

		#endregion

		#endregion
	}
}
