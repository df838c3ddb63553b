/*
 * A work order line as a CSLA child business object: its fields, change-notifying property
 * setters, validation rules and stored-procedure persistence. A new line takes a negative
 * temporary id from a static counter shared by every instance, while a fetched line takes its id
 * and values from a NullableDataReader and is marked old. Saving is driven by
 * GenWorkOrderLineList.Update, which calls DeleteSelf for each deleted line, then Insert for new
 * lines and Update for the rest, passing the parent work order and an open connection. The parent
 * supplies WorkOrderId on both writes and Version on insert, and each write stores the server's
 * returned timestamp (and new id or version) before marking the line old.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The base generated object for <see cref="WorkOrderLine"/>
	/// </summary>
	[Serializable]
	public class GenWorkOrderLine : RenrenexBusinessBase<WorkOrderLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{
		#region Business Methods

		/// <summary>
		/// Logger named after WorkOrderLine, shared by every instance through the static field.
		/// </summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(WorkOrderLine));

		/// <summary>
		/// Static delete by id: the security check runs before any data portal call, and the
		/// one-argument Criteria leaves its Version at -1.
		/// </summary>
		public static void DeleteWorkOrderLine(int id)
		{
			if (!WorkOrderLine.SecurityInstance.CanDeleteObject())
			    throw new System.Security.SecurityException("User not authorized to remove WorkOrderLine");

			Csla.DataPortal.Delete(new Criteria(id));
		}

		public bool NoNeedForSaving()
		{
			// A child line cannot answer this itself, so the call raises an
			// ApplicationFlowException instead of returning.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true; //Statement never executed, but ReSharper complains.
		}

		/// <summary>
		/// Used to perform some additional actions before save. Overriding this won't have any effect unless the object is saved via GenWorkOrderLineList.GenDoBeforeSave()
		/// </summary>
		/// <param name="parent"></param>
		internal virtual void GenDoBeforeSave(GenWorkOrder parent)
		{
			// The parent is not passed on; GenWorkOrderLineList.GenDoBeforeSave calls this for
			// each line after running its own list-level hook.
			DoBeforeSave();
		}

		/// <summary>
		/// Used to perform some additional actions after save. Overriding this won't have any effect unless the object is saved via GenWorkOrderLineList.GenDoAfterSave()
		/// </summary>
		/// <param name="parent"></param>
		internal virtual void GenDoAfterSave(GenWorkOrder parent)
		{
			// Mirrors GenDoBeforeSave, reached through GenWorkOrderLineList.GenDoAfterSave for
			// each line after the list-level hook.
			DoAfterSave();
		}

		/// <summary>
		/// A subclass may decide to override this method to provide custom code that will be executed before the object is persisted.
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		/// <summary>
		/// A subclass may decide to override this method to provide custom code that will be executed after the object is persisted.
		/// </summary>
		internal virtual void DoAfterSave()
		{
		}

		public virtual void CloneFrom(WorkOrderLine source)
		{
			// The public entry always runs the DoCustomCloneFrom hook as well.
			CloneFrom(source, true);
		}

		protected virtual void CloneFrom(WorkOrderLine source, bool doCustomCloneFrom)
		{
			// Copies every persisted value except the id and timestamp, so the copy keeps its own
			// temporary id and stays a separate row on insert; WorkOrderId is copied but Insert
			// sends the parent's WorkOrderId instead.
			this._WorkOrderId = source._WorkOrderId;
			this._ParentWorkOrderLineId = source._ParentWorkOrderLineId;
			this._Description = source._Description;
			this._Quantity = source._Quantity;
			this._QuantityUom = source._QuantityUom;
			this._QuantityDisplay = source._QuantityDisplay;
			this._PartsCost = source._PartsCost;
			this._ProdId = source._ProdId;
			this._TotalAverageCost = source._TotalAverageCost;
			this._CostCurrencyId = source._CostCurrencyId;
			this._Version = source._Version;

			// Insert returns early when the line is not dirty, so the copy must be marked dirty or
			// it might never be written.
			MarkDirty();

			// The subclass hook runs after the base fields are copied, so it can rely on them, and
			// before the rules, so they see its changes too.
			if (doCustomCloneFrom)
			    DoCustomCloneFrom(source);

			// The fields were set directly, bypassing PropertyHasChanged, so the rules are rerun
			// here for every property at once.
			ValidationRules.CheckRules();
		}

		internal virtual void DoCustomCloneFrom(WorkOrderLine source) {}

		protected virtual void AddPropertyChangedHandler()
		{
			// A subclass supplies the handler through DoGetPropertyChangedEventHandler; with the
			// default null nothing is attached.
			PropertyChangedEventHandler dlgHandler = DoGetPropertyChangedEventHandler();
			if (dlgHandler != null)
				this.PropertyChanged += dlgHandler;
 		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		protected override void OnDeserialized(StreamingContext context)
		{
			// Constructors do not run when an object is deserialized, so the handler is attached
			// again here.
			AddPropertyChangedHandler();
		}
		#endregion

		#region Id

		/// <summary>
		/// Shared source of temporary ids: the first new line gets -1, the next -2, and so on
		/// across all instances in the process.
		/// </summary>
		private static int _lastId = -1;
		/// <summary>
		/// Guards _lastId so that two lines created at once on different threads cannot take the
		/// same value.
		/// </summary>
		private static object _lastLockObject = new object();

		private int SetNewId()
		{
			int idNew;

			//We don't want to update WorkOrderLineId until the new value is fully available. Otherwise ValidationRules could be invoked with the new updated WorkOrderLineId
			//but the (most likely) not yet completed value in  some other data member.
			using (TimedLock.Lock(_lastLockObject))
			{
			    // Post-decrement: with _lastId at -5, idNew becomes -5 and _lastId -6.
			    idNew = _lastId--;

			    // When idNew is Int32.MinValue, the decrement above has already wrapped _lastId to
			    // Int32.MaxValue in unchecked arithmetic, so both are reset to restart at -1.
			    if (idNew == Int32.MinValue)
			    {
				idNew = -1;
				_lastId = -1;
			    }

			    _WorkOrderLineId = idNew;
			}

			return idNew;
		}

		protected override Object GetIdValue()
		{
			// The identity the CSLA base works with: negative while the line is unsaved, the
			// database key once Insert or Fetch has set it.
			return _WorkOrderLineId;
		}

		#endregion

		#region Constructor(s)

		protected GenWorkOrderLine()
		{
			// Use factory methods and do not use direct creation.
			SetNewId();
			// The order matters: the id is set first, defaults are set before the handler is
			// attached so they don't reach it, and the rules check last so it sees the defaults.
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Constructs an object from a datareader.
		/// </summary>
		/// <param name="dr"></param>
		protected GenWorkOrderLine(NullableDataReader dr)
		{
			// No temporary id is taken here; Fetch overwrites the id with the stored key, and
			// static defaults run first so that fetched values replace them.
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

		#region Fields

		protected int _WorkOrderLineId;

		protected int _Version;

		protected int _WorkOrderId;

		/// <summary>
		/// Nullable reference to another line, passed to the procedures as it is.
		/// </summary>
		protected int? _ParentWorkOrderLineId;

		protected decimal _Quantity;

		protected decimal? _QuantityDisplay;

		protected decimal? _PartsCost;

		protected int _ProdId;

		protected decimal? _TotalAverageCost;

		protected int _CostCurrencyId;

		/// <summary>
		/// True only while MarkAsClean runs, so that OnUnknownPropertyChanged stays silent during
		/// MarkClean.
		/// </summary>
		private bool suppressUnknowPropertyChanged;

		/// <summary>
		/// Fetch fills this 8-byte array in place, while Insert and Update replace it with the
		/// array from the server; the getter returns the array itself, not a copy.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		
		/// <summary>
		/// Starts empty, and the setter turns null into empty as well.
		/// </summary>
		protected string _Description = string.Empty;
		
		protected string _QuantityUom = string.Empty;
		#endregion

		#region Interface Properties

		/// <summary>
		/// Marks the property as primary key and identity for ComponentModel data binding.
		/// </summary>
		[DataObjectField(true, true)]
		public virtual int WorkOrderLineId
		{
			get { return _WorkOrderLineId; }
		}
		#endregion

		#region Property Get-Set

		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}

		public virtual int Version
		{
			get { return _Version; }
		}

		public virtual int WorkOrderId
		{
			get { return _WorkOrderId; }
			set
			{
				// Each setter ignores equal values, so a repeated assignment neither marks the
				// line dirty nor raises events; PropertyHasChanged marks it dirty, rechecks that
				// property's rules and raises PropertyChanged.
				if (_WorkOrderId != value)
				{
					_WorkOrderId = value;
					PropertyHasChanged("WorkOrderId");
				}
			}
		}

		public virtual int? ParentWorkOrderLineId
		{
			get { return _ParentWorkOrderLineId; }
			set
			{
				// Lifted nullable comparison: null to 5 counts as a change, while null to null
				// does not.
				if (_ParentWorkOrderLineId != value)
				{
					_ParentWorkOrderLineId = value;
					PropertyHasChanged("ParentWorkOrderLineId");
				}
			}
		}

		public virtual string Description
		{
			get { return _Description; }
			set
			{
			 	// With null normalized to empty, setting null over an empty description is not a
			 	// change.
			 	if(value == null)
					value = string.Empty;

				if(_Description != value)
				{
					_Description = value;
					PropertyHasChanged("Description");
				}
			}
		}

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

		public virtual string QuantityUom
		{
			get { return _QuantityUom; }
			set
			{
			 	if(value == null)
					value = string.Empty;

				if(_QuantityUom != value)
				{
					_QuantityUom = value;
					PropertyHasChanged("QuantityUom");
				}
			}
		}

		public virtual decimal? QuantityDisplay
		{
			get { return _QuantityDisplay; }
			set
			{
				// Changing between null and a value counts as a change, like the other nullable
				// setters.
				if (_QuantityDisplay != value)
				{
					_QuantityDisplay = value;
					PropertyHasChanged("QuantityDisplay");
				}
			}
		}

		public virtual decimal? PartsCost
		{
			get { return _PartsCost; }
			set
			{
				if (_PartsCost != value)
				{
					_PartsCost = value;
					PropertyHasChanged("PartsCost");
				}
			}
		}

		public virtual int ProdId
		{
			get { return _ProdId; }
			set
			{
				if (_ProdId != value)
				{
					_ProdId = value;
					// ItemName and ItemDescription are looked up from ProdId, so a new product id
					// also announces both derived properties.
					PropertyHasChanged("ProdId");
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}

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

		public string ItemName
		{
			get
			{
				// Nothing is stored: every read asks the item cache for the current ProdId.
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


		public virtual QuantityUomStruct QuantityStruct
		{
			get
			{
				// Each read builds a new struct from the three current values.
				return new QuantityUomStruct(this.Quantity, this.QuantityDisplay, this.QuantityUom);
			}
			set
			{
			    // Each differing part goes through its own setter and raises its own event; if any
			    // differed, one more notification follows for the struct. Example: changing only
			    // the unit raises QuantityUom, then QuantityUomStruct.
			    bool hasBeenChanged = false;

			    // ReSharper disable PossibleInvalidOperationException
                if(value.QuantityDisplay != this.QuantityDisplay)
                {
                    this.QuantityDisplay = value.QuantityDisplay;
                    hasBeenChanged = true;
                }

                if(value.QuantityUom != this.QuantityUom)
                {
                    this.QuantityUom = value.QuantityUom;
                    hasBeenChanged = true;
                }

                if(value.Quantity != this.Quantity)
                {
                    this.Quantity = value.Quantity;
                    hasBeenChanged = true;
                }
                // ReSharper restore PossibleInvalidOperationException


			    if (hasBeenChanged)
			    	NonPersistentPropertyHasChanged("QuantityUomStruct");
			}
		}
		#endregion

		#region State

		public void ResetVersion()
		{
			// Writes the field directly, so the line is neither marked dirty nor notified;
			// GenWorkOrderLineList.ResetVersion calls this for every line.
			_Version = 0;
		}

		internal void MarkAsDirty()
		{
			// Makes the protected MarkDirty reachable from other classes in the assembly.
			MarkDirty();
		}

		internal void MarkAsClean()
		{
			// MarkClean raises an unknown-property notification, which OnUnknownPropertyChanged
			// drops while this flag is true.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		protected override void OnUnknownPropertyChanged()
		{
			// Every call outside MarkAsClean is passed to the base unchanged.
			if (!suppressUnknowPropertyChanged)
				base.OnUnknownPropertyChanged();
		}
		#endregion

		#region Rules and Authorization
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			// The caller gets a new list, so adding or removing entries leaves the object's own
			// collection untouched; the BrokenRule entries themselves are shared.
			List<BrokenRule> brlCloned = new List<BrokenRule>();
			foreach (BrokenRule br in BrokenRulesCollection)
			{
				brlCloned.Add(br);
			}
			return brlCloned;
		}

		protected override void AddBusinessRules()
		{
			// QuantityUom is limited to 10 characters, the two quantities and two costs get
			// decimal precision rules (18,4 and 22,8), and ProdId is checked by two required
			// rules; subclass rules are added last.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 10));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("PartsCost", 22, 8));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("TotalAverageCost", 22, 8));
			ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
			ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");

			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{

		}

		protected override void AddAuthorizationRules()
		{
		}

		public virtual bool CanAddObject()
		{
			// The authorization checks all return true here; a subclass override is the only way
			// to restrict them.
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

		/// <summary>
		/// RunLocal makes CSLA run DataPortal_Create on the calling side without a remote portal
		/// call.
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
		/// Loads the <see cref="WorkOrderLine"/> object properties from the data reader.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			// Columns are read by name, so the reader must include all of them; Timestamp is
			// copied into the existing 8-byte buffer.
			this._WorkOrderLineId = dr.GetInt32("WorkOrderLineId");
			dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
			this._Version = dr.GetInt32("Version");
			this._WorkOrderId = dr.GetInt32("WorkOrderId");
			this._ParentWorkOrderLineId = dr.GetNullableInt32("ParentWorkOrderLineId");
			this._Description = dr.GetString("Description");
			this._Quantity = dr.GetDecimal("Quantity");
			this._QuantityUom = dr.GetString("QuantityUom");
			this._QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
			this._PartsCost = dr.GetNullableDecimal("PartsCost");
			this._ProdId = dr.GetInt32("ProdId");
			this._TotalAverageCost = dr.GetNullableDecimal("TotalAverageCost");
			this._CostCurrencyId = dr.GetInt32("CostCurrencyId");

			// check object graph
			MarkOld();
			// MarkOld makes GenWorkOrderLineList.Update send this line to Update rather than
			// Insert; the reader constructor checks the rules once more after this.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Inserts the <see cref="WorkOrderLine"/> object into the database.
		/// </summary>
		/// <param name="parent">The parent work order.</param>
		/// <param name="cn">The open connection.</param>
		internal virtual void Insert(GenWorkOrder parent, SqlConnection cn)
		{
			// A new line that is not dirty, for example after MarkAsClean, is not written and
			// stays new.
			if (!IsDirty) return;

			using (SqlCommand command = cn.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "INV_WorkOrderLine_Create";

				// Version and WorkOrderId come from the parent, not from the line's own fields;
				// each value is also passed to UsageTracker under the procedure's name.
				command.Parameters.AddWithValue("@Version", parent.Version);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@Version", parent.Version);

				command.Parameters.AddWithValue("@WorkOrderId", parent.WorkOrderId);

				command.Parameters.AddWithValue("@ParentWorkOrderLineId", _ParentWorkOrderLineId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@ParentWorkOrderLineId", ParentWorkOrderLineId);

				command.Parameters.AddWithValue("@Description", _Description);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@Description", Description);

				command.Parameters.AddWithValue("@Quantity", _Quantity);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@Quantity", Quantity);

				command.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@QuantityUom", QuantityUom);

				command.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@QuantityDisplay", QuantityDisplay);

				command.Parameters.AddWithValue("@PartsCost", _PartsCost);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@PartsCost", PartsCost);

				command.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@ProdId", ProdId);

				command.Parameters.AddWithValue("@TotalAverageCost", _TotalAverageCost);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@TotalAverageCost", TotalAverageCost);

				command.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Create", "@CostCurrencyId", CostCurrencyId);

				SqlParameter paramWorkOrderLineId = new SqlParameter("@newId", SqlDbType.Int);
				paramWorkOrderLineId.Direction = ParameterDirection.Output;
				command.Parameters.Add(paramWorkOrderLineId);
				SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramTimestamp.Direction = ParameterDirection.Output;
				command.Parameters.Add(paramTimestamp);
				command.ExecuteNonQuery();
				// The server's id replaces the negative temporary one, and the stored timestamp
				// replaces the local buffer.
				_WorkOrderLineId = (int)command.Parameters["@newId"].Value;
				_Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;

				// The line takes the parent's version, the same one sent as @Version.
				_Version = parent.Version;
			}

			// check graph
			MarkOld();
		}

		/// <summary>
		/// Updates the <see cref="WorkOrderLine"/> object in the database.
		/// </summary>
		/// <param name="parent">The parent work order.</param>
		/// <param name="cn">The open connection.</param>
		internal virtual void Update(GenWorkOrder parent, SqlConnection cn)
		{
			// There is no IsDirty check here, so every existing line is sent each time the list is
			// saved, along with its last known timestamp.
			using (SqlCommand command = cn.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "INV_WorkOrderLine_Update";

				command.Parameters.AddWithValue("@WorkOrderLineId", _WorkOrderLineId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@WorkOrderLineId", this.WorkOrderLineId);
				command.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@Timestamp", this.Timestamp);

				command.Parameters.AddWithValue("@WorkOrderId", parent.WorkOrderId);

				command.Parameters.AddWithValue("@ParentWorkOrderLineId", _ParentWorkOrderLineId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@ParentWorkOrderLineId", ParentWorkOrderLineId);

				command.Parameters.AddWithValue("@Description", _Description);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@Description", Description);

				command.Parameters.AddWithValue("@Quantity", _Quantity);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@Quantity", Quantity);

				command.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@QuantityUom", QuantityUom);

				command.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@QuantityDisplay", QuantityDisplay);

				command.Parameters.AddWithValue("@PartsCost", _PartsCost);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@PartsCost", PartsCost);

				command.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@ProdId", ProdId);

				command.Parameters.AddWithValue("@TotalAverageCost", _TotalAverageCost);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@TotalAverageCost", TotalAverageCost);

				command.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
				UsageTracker.Instance.QueueUpField("INV_WorkOrderLine_Update", "@CostCurrencyId", CostCurrencyId);

				SqlParameter paramTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramTimestamp.Direction = ParameterDirection.Output;
				command.Parameters.Add(paramTimestamp);
				SqlParameter paramVersion = new SqlParameter("@newVersion", SqlDbType.Int);
				paramVersion.Direction = ParameterDirection.Output;
				command.Parameters.Add(paramVersion);
				command.ExecuteNonQuery();
				_Timestamp = (byte[])command.Parameters["@newTimestamp"].Value;
				// The server returns both the new timestamp and the new version, and the next
				// Update sends that timestamp.
				_Version = (int)command.Parameters["@newVersion"].Value;
			}

			// check graph
			MarkOld();
		}

		/// <summary>
		/// Self deletes the <see cref="WorkOrderLine"/> object.
		/// </summary>
		internal virtual void DeleteSelf(GenWorkOrder parent, SqlConnection cn)
		{
			// Only a line that is dirty and already stored reaches the delete procedure; a line
			// that was never inserted has no row to remove.
			if (!this.IsDirty)
				return;

			// if we're new then don't do anything
			if (this.IsNew)
				return;

			using (SqlCommand command = cn.CreateCommand())
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "INV_WorkOrderLine_Delete";
				command.Parameters.AddWithValue("@WorkOrderLineId", _WorkOrderLineId);
				command.ExecuteNonQuery();
			}

			// mark me as new
			MarkNew();
		}
		#endregion

		#region Criteria

		/// <summary>
		/// Carries the id and an optional version, which stays -1 when only the id is given.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{
			protected int _id;

			public int Id
			{
				get { return _id; }
			}

			protected int _version = -1;

			public Criteria(int id)
				: base(typeof(WorkOrderLine))
			{
				_id = id;
			}

			public int Version
			{
				get { return _version; }
			}

			public Criteria(int id, int version)
				: base(typeof(WorkOrderLine))
			{
				_id = id;
				_version = version;
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
