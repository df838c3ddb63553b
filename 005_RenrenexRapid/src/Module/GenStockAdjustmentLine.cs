/*
 * Represents one line of a stock adjustment as a CSLA child business object: a location,
 * sublocation, product, quantities before and after with their difference, and two 8-byte row
 * version stamps. Rows are loaded by Fetch from a NullableDataReader. A new line instead gets a
 * temporary negative id from a static counter shared by all instances, which Insert replaces with
 * the id the database returns. The owning list passes the parent adjustment and an open
 * SqlConnection to Insert, Update or DeleteSelf, and each of these does nothing unless the object
 * is dirty. Setters raise change notification only when the value really changes, which drives
 * CSLA dirty tracking and the validation rules set up in AddBusinessRules, while empty virtual
 * hooks let a subclass add rules, defaults, clone steps and save-time work.
 */
using System;
using Csla;
using System.Data;
using System.Data.SqlClient;
using Csla.Data;
using System.Security;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{

	/// <summary>
	/// StockAdjustmentLine Business Object (generated)<br/>
	/// 
	/// </summary>
	[Serializable()]
	public class GenStockAdjustmentLine : RenrenexBusinessBase<StockAdjustmentLine>, IObjectWithTimestamp, IObjectWithItem
	{
		#region Business Methods

		#region State Fields

		/// <summary>
		/// One logger for the whole process, keyed on the concrete StockAdjustmentLine type rather
		/// than on this generated base.
		/// </summary>
		[NonSerialized()]
		protected static readonly ILog log = LogManager.GetLogger(typeof(StockAdjustmentLine));

		// Instance fields generated from Table: StockAdjustmentLine
		protected int _StockAdjustmentLineId;
		/// <summary>
		/// Preallocated at 8 bytes so Fetch can copy the row version into the existing array with
		/// GetBytes; Insert and Update replace it with the array the database returns.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		protected int _StockAdjustmentId;
		protected int _LocationId;
		protected string _Sublocation = string.Empty;
		protected Decimal? _QuantityBefore;
		protected Decimal? _QuantityAfter;
		protected Decimal? _Difference;
		/// <summary>
		/// Also sized for an 8-byte copy in Fetch, and sent back unchanged as a parameter on insert
		/// and update.
		/// </summary>
		protected byte[] _InventoryTimestamp = new byte[8];
		protected int _ProdId;

		#endregion

		#region Public Properties

		/// <summary>
		/// Marks the property as primary key and identity for data-bound designers; it has no
		/// setter and is assigned only by SetNewId, Fetch and Insert.
		/// </summary>
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		public virtual int StockAdjustmentLineId
		{
			get { return _StockAdjustmentLineId; }
		}


		/// <summary>
		/// Read-only; it is refreshed from the database on every Insert and Update so the next
		/// Update sends the current row version.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get 
			{ 
				return _Timestamp; 
			}
		}


		public virtual int StockAdjustmentId
		{
			get { return _StockAdjustmentId; }
			set
			{
				// Assigning the value the field already holds neither marks the object dirty nor
				// raises PropertyChanged; the same pattern is used by every setter below.
				if (_StockAdjustmentId != value)
				{
					_StockAdjustmentId = value;
					PropertyHasChanged("StockAdjustmentId");
				}
			}
		}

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

		public virtual string Sublocation
		{
			get { return _Sublocation; }
			set
			{
				// Null is stored as an empty string, so setting null on an empty field counts as
				// no change and the length rule always sees a string.
				if (value == null)
					value = string.Empty;
				if (_Sublocation != value)
				{
					_Sublocation = value;
					PropertyHasChanged("Sublocation");
				}
			}
		}

		public virtual Decimal? QuantityBefore
		{
			get { return _QuantityBefore; }
			set
			{
				// Nullable comparison: going from null to 0 or from 0 to null counts as a change.
				if (_QuantityBefore != value)
				{
					_QuantityBefore = value;
					PropertyHasChanged("QuantityBefore");
				}
			}
		}

		public virtual Decimal? QuantityAfter
		{
			get { return _QuantityAfter; }
			set
			{
				if (_QuantityAfter != value)
				{
					_QuantityAfter = value;
					PropertyHasChanged("QuantityAfter");
				}
			}
		}

		public virtual Decimal? Difference
		{
			get { return _Difference; }
			set
			{
				if (_Difference != value)
				{
					_Difference = value;
					PropertyHasChanged("Difference");
				}
			}
		}

		public virtual byte[] InventoryTimestamp
		{
			get { return _InventoryTimestamp; }
			set
			{
				// Compares array references, not contents, so assigning a new array with identical
				// bytes still marks the object dirty.
				if (_InventoryTimestamp != value)
				{
					_InventoryTimestamp = value;
					PropertyHasChanged("InventoryTimestamp");
				}
			}
		}

		public virtual int ProdId
		{
			get { return _ProdId; }
			set
			{
				// ItemName and ItemDescription are computed from ProdId, so bound controls are
				// also told to refresh them.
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
		/// Not stored; the name is looked up from the item cache on every read using the current
		/// ProdId.
		/// </summary>
		public string ItemName
		{get { return ItemCacheListManager.Instance.GetItemName(ProdId); }}

		public virtual string ItemDescription
		{get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }}
		#endregion

		#region From CSLA Sample. For GUI to retrieve all broken rules

		/// <summary>
		/// Copies the broken rules into a new list so the caller gets a plain List instead of the
		/// CSLA collection.
		/// </summary>
		public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			System.Collections.Generic.List<Csla.Validation.BrokenRule> brokenRulesList = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule brokenRule in BrokenRulesCollection)
			{
				brokenRulesList.Add(brokenRule);
			}
			return brokenRulesList;
		}

		#endregion

		#region Common Validation Rules

		/// <summary>
		/// Limits Sublocation to 100 characters and the three quantities to 18 digits with 4
		/// decimals; ProdId carries two separate required rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Fields
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Sublocation", 100));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityBefore", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityAfter", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Difference", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.LocationRequired, "LocationId");
			ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");
			ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");

			// Called last, so any subclass rules are registered after the common ones.
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		#endregion

		#region Overrideable

		// Needed for GUI saving to decide whether to save it
		public bool NoNeedForSaving()
		{
			// Child lines do not answer this; the message given says it belongs to the root
			// object.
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
			bool result = true; // Default
			return result;
		}

		public virtual bool CanEditObject()
		{
			bool result = true; // Default
			return result;
		}

		#endregion

		#region Identity

		/// <summary>
		/// CSLA uses this value for object identity, so each unsaved line keeps a distinct negative
		/// id until Insert assigns the real one.
		/// </summary>
		protected override object GetIdValue()
		{
			return _StockAdjustmentLineId;
		}

		#endregion

		#region Factory Methods

		/// <summary>
		/// This is normally not used.
		/// </summary>
		/// <param name="id"></param>
		public static void DeleteStockAdjustmentLine(int id)
		{
			// Permission is checked through the shared SecurityInstance before the delete criteria
			// are sent through the data portal.
			if (!StockAdjustmentLine.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove StockAdjustmentLine");
			DataPortal.Delete(new Criteria(id));
		}

		#endregion

		#region Save Hooks

		/// <summary>
		/// The parent is accepted for the list's save loop but only the parameterless hook is
		/// called here.
		/// </summary>
		internal virtual void GenDoBeforeSave(GenStockAdjustment parent)
		{
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave(GenStockAdjustment parent)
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

		#region Clone

		public virtual void CloneFrom(StockAdjustmentLine source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Copies every data field except the id and Timestamp, so the copy keeps its own temporary
		/// id and is saved as a separate row; MarkDirty forces it to be saved, and rules are
		/// rechecked only after all values and the custom hook are applied.
		/// </summary>
		protected virtual void CloneFrom(StockAdjustmentLine source, bool doCustomCloneFrom)
		{
			_StockAdjustmentId = source._StockAdjustmentId;
			_LocationId = source._LocationId;
			_Sublocation = source._Sublocation;
			_QuantityBefore = source._QuantityBefore;
			_QuantityAfter = source._QuantityAfter;
			_Difference = source._Difference;
			// The array reference is shared with the source line, not copied.
			_InventoryTimestamp = source._InventoryTimestamp;
			_ProdId = source._ProdId;
			MarkDirty();
			if (doCustomCloneFrom)
				DoCustomCloneFrom(source);
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(StockAdjustmentLine source)
		{
		}

		#endregion

		#region Factory Methods

		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
			public int Id
			{get{return _id;}}

			/// <summary>
			/// Passes the StockAdjustmentLine type to CriteriaBase so the data portal routes the
			/// request to that class.
			/// </summary>
			public Criteria(int id)
				: base(typeof(StockAdjustmentLine))
			{
				this._id = id;
			}
		}

		/// <summary>
		/// Starts at -1 and only counts down; it is shared by every line in the process.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		private int SetNewId()
		{   // note assumption that value of _StockAdjustmentLineId is not used in the code (unsaved object => must be set to unique negative num) 
			int newId;
			int result;
			// The lock covers only reading and decrementing the counter, so two lines created at
			// once never get the same id.
			using (TimedLock.Lock(_lastLockObject))
			{   // lock for DEFINING _lastId value ONLY (must be released immediately)
				// Post-decrement: the first call returns -1 and leaves -2, the second returns -2
				// and leaves -3.
				newId = _lastId--;
				if (newId == Int32.MinValue) {   // precaution for underflow (probably unnecessary and undec.time)
					newId = -1;
					_lastId = -1;   //works for 1st new object (and automatically for other new objects)
				}
				_StockAdjustmentLineId = newId;
				result = _StockAdjustmentLineId;
			}
			return result;
		}

		/// <summary>
		/// Order matters: the temporary id is set first, MarkAsChild makes the line save through
		/// its parent, and rules are checked last so a fresh line shows its broken rules (such as a
		/// missing location) at once.
		/// </summary>
		protected GenStockAdjustmentLine()
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// No temporary id is drawn here because Fetch sets the stored id; rules run inside Fetch
		/// and again after the handler is attached.
		/// </summary>
		protected GenStockAdjustmentLine(NullableDataReader dr)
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

		#endregion

		#region Change Tracker

		/// <summary>
		/// Event subscriptions do not survive serialization, so the subclass handler is attached
		/// again after deserializing.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		/// <summary>
		/// This may happen when this StockAdjustmentLine is added to list again after deleted.
		/// </summary>
		internal void MarkAsDirty()
		{
			MarkDirty();
		}

		internal void MarkAsClean()
		{
			// Silences the unknown-property notification that MarkClean would raise, then turns it
			// back on.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}


		bool suppressUnknowPropertyChanged = false; // for better performance
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();
		}

		protected virtual void AddPropertyChangedHandler()
		{
			// A subclass supplies the handler; when it returns null nothing is attached.
			System.ComponentModel.PropertyChangedEventHandler pceh = DoGetPropertyChangedEventHandler();
			if (pceh != null) PropertyChanged += pceh;
		}

		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		#endregion

		#region Sql Error Handling

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// Shared parser instance; a subclass can override this to interpret SQL errors
			// differently.
			return SqlErrorParser.PublicInstance;
		}

		#endregion


		#region Server-side code

		protected virtual void DoBeforeSaveServer(SqlConnection cn) {}

		protected virtual void DoAfterSaveServer(SqlConnection cn) {}

		/// <summary>
		/// Factory Method. 
		/// If not overriden, user cannot create new object of class of this type.
		/// </summary>
		[Csla.RunLocal]
		protected override void DataPortal_Create()
		{//Avoid as much as possible
			// RunLocal keeps creation on the client; only the overridable defaults are applied
			// before rules are checked.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Do set default values.
		/// to avoid
		/// 1.Duplicate Default value code. (DataPortal_Create and SetStaticDefaultValues)
		/// 2.SetStaticDefaultValues is not accessible in GenStockAdjustmentLineList
		/// 3.Problem in setting default values in AddNewHandler when SetStaticDefaultValues is used.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}


		protected virtual void Fetch(NullableDataReader dr)
		{
			// Columns are read by name; the two stamps are copied 8 bytes into the arrays set up
			// at construction.
			_StockAdjustmentLineId = dr.GetInt32("StockAdjustmentLineId");
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_StockAdjustmentId = dr.GetInt32("StockAdjustmentId");
			_LocationId = dr.GetInt32("LocationId");
			_Sublocation = dr.GetString("Sublocation");
			_QuantityBefore = dr.GetNullableDecimal("QuantityBefore");
			_QuantityAfter = dr.GetNullableDecimal("QuantityAfter");
			_Difference = dr.GetNullableDecimal("Difference");
			dr.GetBytes("InventoryTimestamp", 0, _InventoryTimestamp, 0, 8);
			_ProdId = dr.GetInt32("ProdId");
			// MarkOld clears the new and dirty flags, so a later save calls Update instead of
			// Insert.
			MarkOld();
			ValidationRules.CheckRules();

		}


		internal virtual void Insert(GenStockAdjustment parent, SqlConnection cn)
		{
			if (!IsDirty)
				return;

			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "";

				// The parent's StockAdjustmentId is sent instead of the line's own field, so the
				// line is linked to the parent's current saved id.
				cmd.Parameters.AddWithValue("@StockAdjustmentId", parent.StockAdjustmentId);
				cmd.Parameters.AddWithValue("@LocationId", _LocationId);
				// Each field value is queued in the UsageTracker under the table name and
				// parameter name.
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@LocationId", LocationId);
				cmd.Parameters.AddWithValue("@Sublocation", _Sublocation);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@Sublocation", Sublocation);
				cmd.Parameters.AddWithValue("@QuantityBefore", _QuantityBefore);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@QuantityBefore", QuantityBefore);
				cmd.Parameters.AddWithValue("@QuantityAfter", _QuantityAfter);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@QuantityAfter", QuantityAfter);
				cmd.Parameters.AddWithValue("@Difference", _Difference);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@Difference", Difference);
				cmd.Parameters.AddWithValue("@InventoryTimestamp", _InventoryTimestamp);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@InventoryTimestamp", InventoryTimestamp);
				cmd.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@ProdId", ProdId);

				// The procedure returns the new identity and row version through these two output
				// parameters.
				SqlParameter paramId = new SqlParameter("@newId", SqlDbType.Int);
				paramId.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramId);

				SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramTimestamp.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramTimestamp);
				cmd.ExecuteNonQuery();
				// Replaces the temporary negative id with the id assigned by the database.
				_StockAdjustmentLineId = (int)cmd.Parameters["@newId"].Value;
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
			}
			// After insert the line is no longer new or dirty, so the next save goes through
			// Update.
			MarkOld();
		}

		internal virtual void Update(GenStockAdjustment parent, SqlConnection cn)
		{
			if (!IsDirty)
				return;

			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "";

				// The id and current Timestamp are sent together, and the returned row version
				// replaces the old one after execution.
				cmd.Parameters.AddWithValue("@StockAdjustmentLineId", _StockAdjustmentLineId);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@StockAdjustmentLineId", StockAdjustmentLineId);
				cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@Timestamp", Timestamp);
				cmd.Parameters.AddWithValue("@StockAdjustmentId", parent.StockAdjustmentId);
				cmd.Parameters.AddWithValue("@LocationId", _LocationId);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@LocationId", LocationId);
				cmd.Parameters.AddWithValue("@Sublocation", _Sublocation);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@Sublocation", Sublocation);
				cmd.Parameters.AddWithValue("@QuantityBefore", _QuantityBefore);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@QuantityBefore", QuantityBefore);
				cmd.Parameters.AddWithValue("@QuantityAfter", _QuantityAfter);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@QuantityAfter", QuantityAfter);
				cmd.Parameters.AddWithValue("@Difference", _Difference);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@Difference", Difference);
				cmd.Parameters.AddWithValue("@InventoryTimestamp", _InventoryTimestamp);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@InventoryTimestamp", InventoryTimestamp);
				cmd.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("StockAdjustmentLine", "@ProdId", ProdId);

				SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramTimestamp.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramTimestamp);
				cmd.ExecuteNonQuery();
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
			}
			MarkOld();
		}

		/// <summary>
		/// A line that was never stored has no row to delete, so new lines are skipped as well as
		/// clean ones.
		/// </summary>
		internal virtual void DeleteSelf(GenStockAdjustment parent, SqlConnection cn)
		{	
			// if we're not dirty then don't update the database
			if (!IsDirty)
				return;
			
			// if we're new then don't update the database
			if (IsNew)
				return;

			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "";

				cmd.Parameters.AddWithValue("@StockAdjustmentLineId", _StockAdjustmentLineId);

				// Afterwards the object is marked new, so if it is added back to the list it is
				// inserted again rather than updated.
				cmd.ExecuteNonQuery();
			}

			// flag all fields as new
			MarkNew();
		}

		#endregion

		#endregion
	}
}
