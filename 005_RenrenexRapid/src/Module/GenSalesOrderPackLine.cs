/*
 * Holds one pack line of a sales order as a CSLA child object. It stores quantity, cost and item
 * fields, raises change notifications from its setters, checks validation rules, and writes itself
 * to the database through stored procedures when the parent GenSalesOrder saves through
 * SalesOrderPackLineList. Lines created in memory get negative temporary ids from a counter shared
 * by all instances. Insert swaps that id for the database id and timestamp, and Fetch loads saved
 * lines from a NullableDataReader. The line number is not stored: it is worked out from the line's
 * position in its parent list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using System.Text;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	///This is a generated <see cref="SalesOrderPackLine"/> business object.
	///This class is an item of <see cref="SalesOrderPackLineList"/> collection.
	/// </summary>
	[Serializable()]
	public class GenSalesOrderPackLine : RenrenexBusinessBase<SalesOrderPackLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{
		#region " Attributes and Properties "

		#region " Attributes and Standard Properties "

		/// <summary>
		/// One shared logger for every line, named after the concrete SalesOrderPackLine type
		/// rather than this generated base.
		/// </summary>
		[NonSerialized] protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SalesOrderPackLine));

		#region " Attributes "

		protected int _SalesOrderPackLineId = default(int);
		protected byte[] _Timestamp = new byte[8];
        protected int _Version = default(int);

        #endregion

        /// <summary>
        /// Marks this property as primary key and identity for designers that read DataObjectField.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
		public virtual int SalesOrderPackLineId
		{
			get { return _SalesOrderPackLineId; }
		}

        // faking RenrenexBO
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

        public virtual int LineNum
        {
            // Gives the 1-based position in the parent list, e.g. 3 for the third line, so it
            // follows reordering and removals. The line must sit in a SalesOrderPackLineList: with
            // no parent the cast fails, and if the line is not found, .Value on the null result
            // throws.
            get { return ((SalesOrderPackLineList)Parent).GetLineNumber((SalesOrderPackLine)this).Value; }
        }

        public virtual int Version
        {
            get { return _Version; }
        }
		#endregion

		#region " Attributes "

		protected int _SalesOrderId = default(int);
		protected string _Description = String.Empty;
		protected decimal _Quantity = default(decimal);
		protected string _ContainerNumber = String.Empty;
		protected bool _IsShipped = default(bool);
		protected string _QuantityUom = String.Empty;
		/// <summary>
		/// Nullable, unlike Quantity; see the property comment for how it relates to Quantity.
		/// </summary>
		protected decimal? _QuantityDisplay;
		protected decimal? _Cost;
		protected int _ProdId = default(int);
		protected decimal? _TotalAverageCost;
        /// <summary>
        /// Plain int, so an unset currency is 0.
        /// </summary>
        protected int _CostCurrencyId = default(int);

        /// <summary>
        /// True only while MarkAsClean runs, so OnUnknownPropertyChanged stays silent during
        /// MarkClean.
        /// </summary>
        private bool suppressUnknowPropertyChanged;

		#endregion

		public virtual int SalesOrderId
		{
			get { return _SalesOrderId; }
			set
			{
				// Each setter compares first, so assigning the current value neither marks the
				// line dirty nor raises PropertyChanged.
				if (this._SalesOrderId != value)
				{
					_SalesOrderId = value;
					PropertyHasChanged("SalesOrderId");
				}
			}
		}
		public virtual string Description
		{
			get { return _Description; }
			set
			{
				// Null is stored as empty, so the field never holds null and null and "" count as
				// the same value.
				if (value == null) value = string.Empty;
				if (this._Description != value)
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
				if (this._Quantity != value)
				{
					_Quantity = value;
					PropertyHasChanged("Quantity");
				}
			}
		}
		public virtual string ContainerNumber
		{
			get { return _ContainerNumber; }
			set
			{
				if (value == null) value = string.Empty;
				if (this._ContainerNumber != value)
				{
					_ContainerNumber = value;
					PropertyHasChanged("ContainerNumber");
				}
			}
		}
		public virtual bool IsShipped
		{
			get { return _IsShipped; }
			set
			{
				if (this._IsShipped != value)
				{
					_IsShipped = value;
					PropertyHasChanged("IsShipped");
				}
			}
		}
		public virtual string QuantityUom
		{
			get { return _QuantityUom; }
			set
			{
				if (value == null) value = string.Empty;
				if (this._QuantityUom != value)
				{
					_QuantityUom = value;
					PropertyHasChanged("QuantityUom");
				}
			}
		}

		/// <summary>
		/// This value differs from Quantity if this QuantityUom is not the default QUOM.
		/// For example, if the default QUOM is LBS, but a CTN is selected, 2 CTN = 770 LBS,
		/// then the QuantityDisplay would be 2, while the Quantity will be 770.
		/// </summary>
		public virtual decimal? QuantityDisplay
		{
			get { return _QuantityDisplay; }
			set
			{
				if (this._QuantityDisplay != value)
				{
					_QuantityDisplay = value;
					PropertyHasChanged("QuantityDisplay");
				}
			}
		}
		public virtual decimal? Cost
		{
			get { return _Cost; }
			set
			{
				if (this._Cost != value)
				{
					_Cost = value;
					PropertyHasChanged("Cost");
				}
			}
		}
		public virtual int ProdId
		{
			get { return _ProdId; }
			set
			{
				if (this._ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
                    // ItemName and ItemDescription are looked up from ProdId and have no setters,
                    // so their change notices are raised here.
                    PropertyHasChanged("ItemName");
                    PropertyHasChanged("ItemDescription");
				}
			}
		}

		/// <summary>
		/// This is a cache value only, that is not directly assignable.
		/// </summary>
		public string ItemName
		{
			// Read from the item cache on every access; it is neither stored on the line nor sent
			// to the database.
			get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
		}

		/// <summary>
		/// This is a cache value only, that is not directly assignable.
		/// </summary>
		public virtual string ItemDescription
		{
			get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
		}

		public virtual decimal? TotalAverageCost
		{
			get { return _TotalAverageCost; }
			set
			{
				if (this._TotalAverageCost != value)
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
				if (this._CostCurrencyId != value)
				{
					_CostCurrencyId = value;
					PropertyHasChanged("CostCurrencyId");
				}
			}
		}

		#endregion

		#region " BrokenRules "

		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			// Copies the rules into a new list, so callers can change the result without touching
			// BrokenRulesCollection.
			List<BrokenRule> ls = new List<BrokenRule>();
			foreach (BrokenRule bd in this.BrokenRulesCollection)
				ls.Add(bd);
			return ls;
		}

		protected override void AddBusinessRules()
		{
			// Length and decimal limits on the fields that Insert and Update send. Two separate
			// rules are attached to ProdId, and the subclass hook runs last so it can add more.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("ContainerNumber", 100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Cost", 22, 8));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("TotalAverageCost", 22, 8));
            ValidationRules.AddRule(CommonValidationRules.ItemRequired, "ProdId");
            ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, "ProdId");

			DoAddCustomBusinessRules();
		}

		/// <summary>
		/// Empty hook for extra rules; AddBusinessRules calls it after the generated ones.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules() { }

        public bool NoNeedForSaving()
        {
            // A child line does not answer this; ApplicationFlowException reports that only the
            // root object does.
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
		#endregion

		#region " Authorization Rules "

		/// <summary>
		/// No authorization rules are registered for this child.
		/// </summary>
		protected override void AddAuthorizationRules() { }

		#region " Factory Methods "

		public virtual bool CanAddObject()
		{
			// The Can* checks here all return true. DeleteSalesOrderPackLine consults
			// CanDeleteObject through SecurityInstance.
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

		#endregion

		#region " Validation Rules "
		#endregion

		#region " Exists "

		protected override object GetIdValue()
		{
			// Unsaved lines report their negative temporary id here.
			return _SalesOrderPackLineId;
		}

		#endregion

		#region " Factory Methods "

		#region " New SalesOrderPackLine "

		/// <summary>
		/// Creates a new SalesOrderPackLine with a unique Key Property value.
		/// </summary>
        protected GenSalesOrderPackLine()
		{
            // SetNewId runs first to give the new line a temporary id. Rules are checked last, so
            // broken rules reflect the defaults, for instance ProdId still 0.
            SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
            AddPropertyChangedHandler();

            ValidationRules.CheckRules();
		}

        /// <summary>
        /// Creates a SalesOrderPackLine loaded from the data reader.
        /// </summary>
        protected GenSalesOrderPackLine(NullableDataReader dr)
        {
            // SetNewId is skipped because Fetch reads the real id. Defaults are set before Fetch
            // so fetched values overwrite them, and Fetch marks the line old.
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            AddPropertyChangedHandler();

            ValidationRules.CheckRules();
        }

        #endregion

        #region " Delete SalesOrderPackLine "

        public static void DeleteSalesOrderPackLine(int id)
        {
            // Checks the permission, then asks the data portal to delete by id alone; that
            // Criteria's Version stays -1.
            if (!SalesOrderPackLine.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove SalesOrderPackLine");
            DataPortal.Delete(new Criteria(id));
        }

        #endregion


        #region " To Save Hierarchy "

        internal virtual void GenDoBeforeSave(GenSalesOrder parent)
        {
            // Called for each line by the list's GenDoBeforeSave. The parent argument is not
            // passed on to the hook.
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave(GenSalesOrder parent)
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave() { }

        internal virtual void DoAfterSave() { }

        #endregion

        #region " Clone "

        public virtual void CloneFrom(SalesOrderPackLine source)
        {
            // The public overload always runs DoCustomCloneFrom at the end.
            CloneFrom(source, true);
        }

        /// <param name="source"></param>
        /// <param name="doCustomCloneFrom">Whether call DoCustomCloneFrom (in the partial class) at the end.</param>
        protected virtual void CloneFrom(SalesOrderPackLine source, bool doCustomCloneFrom)
        {
            // Id and timestamp are not copied, so the target keeps its own identity.
            // SalesOrderPackLineList.CloneFrom clones into fresh lines, which are later inserted
            // as new rows.
            this._SalesOrderId = source._SalesOrderId;
            this._Description = source._Description;
            this._Quantity = source._Quantity;
            this._ContainerNumber = source._ContainerNumber;
            this._IsShipped = source._IsShipped;
            this._QuantityUom = source._QuantityUom;
            this._QuantityDisplay = source._QuantityDisplay;
            this._Cost = source._Cost;
            this._ProdId = source._ProdId;
            this._TotalAverageCost = source._TotalAverageCost;
            this._CostCurrencyId = source._CostCurrencyId;

            // Version is copied too, though Insert later replaces it with parent.Version.
            this._Version = source._Version;

            //force self as dirty for saving
            MarkDirty();

            //Will be implemented in the partial class
            if (doCustomCloneFrom)  DoCustomCloneFrom(source);

            // Fields were set directly, skipping the setters, so rules are re-evaluated here.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Implementation code that is placed in the GenXXXXX.cs file will be overwritten every time the generator is run. Add any customization code here.
        /// Only put code here that will be executed at the end of CloneFrom. In most case this method would not be called explicitly, since CloneFrom already calls this.
        /// </summary>
        /// <param name="source">The original object from which the fields and child collection will be copied. For example, Processing QC Inspections, if you don't need all the 
        /// fields from the original object (say you want to specify a specific PassedQuantity), you can set the value after calling: base.CloneFrom(source);</param>
        internal virtual void DoCustomCloneFrom(SalesOrderPackLine source) { }

        #endregion

        #region " Add Event Handler "

        protected virtual void AddPropertyChangedHandler()
        {
            // The base hook returns null, so no handler is attached unless a subclass supplies
            // one. Both constructors and OnDeserialized call this.
            System.ComponentModel.PropertyChangedEventHandler eventHandler = DoGetPropertyChangedEventHandler();
            if (eventHandler != null)
                this.PropertyChanged += eventHandler;
        }

        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        #endregion

        #region " State Checking Method "

        protected virtual void SetStaticDefaultValues()
        {
            // Sets the same value as the field initializer. In the loading constructor it runs
            // before Fetch, which then overwrites it.
            _QuantityUom = "";
        }

        public void ResetVersion()
        {
            // SalesOrderPackLineList.ResetVersion calls this for every line.
            _Version = 0;
        }

        internal void MarkAsDirty()
        {
            this.MarkDirty();
        }

        internal void MarkAsClean()
        {
            // The flag is set only around MarkClean so its unknown-property notice is swallowed,
            // then cleared for later changes.
            this.suppressUnknowPropertyChanged = true;
            this.MarkClean();
            this.suppressUnknowPropertyChanged = false;
        }
        #endregion

        #region " Do Nothing and Set Default Values "
#pragma warning disable 0162

        /// <summary>
        /// Forwards the notice to CSLA unless MarkAsClean is running.
        /// </summary>
        protected override void OnUnknownPropertyChanged() { if (!suppressUnknowPropertyChanged) base.OnUnknownPropertyChanged(); }

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared parser; override it to supply another.
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// The implementation code will be overwritten every time the generator is run. Add any DoBeforeSave code here.
        /// </summary>
        /// <param name="cn"></param>
        protected virtual void DoBeforeSaveServer(SqlConnection cn) { }
		/// <summary>
		/// The implementation code will be overwritten every time the generator is run. Add any business rules here.
		/// </summary>
		/// <param name="cn"></param>
		protected virtual void DoAfterSaveServer(SqlConnection cn) { }

		/// <summary>
		/// RunLocal makes the data portal run creation in the calling process: defaults first, then
		/// rules.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Empty hook. The list's add methods call it after Add, so an override can already see
		/// Parent.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#endregion

		protected virtual void Fetch(NullableDataReader dr)
		{
			_SalesOrderPackLineId = dr.GetInt32("SalesOrderPackLineId");
			// Copies eight bytes into the existing _Timestamp array rather than allocating a new
			// one.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _Version = dr.GetInt32("Version");
			_SalesOrderId = dr.GetInt32("SalesOrderId");
			_Description = dr.GetString("Description");
			_Quantity = dr.GetDecimal("Quantity");
			_ContainerNumber = dr.GetString("ContainerNumber");
			_IsShipped = dr.GetBoolean("IsShipped");
			_QuantityUom = dr.GetString("QuantityUom");
			// The nullable columns use GetNullableDecimal, so a database NULL becomes null instead
			// of 0.
			_QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
			_Cost = dr.GetNullableDecimal("Cost");
			_ProdId = dr.GetInt32("ProdId");
			_TotalAverageCost = dr.GetNullableDecimal("TotalAverageCost");
			_CostCurrencyId = dr.GetInt32("CostCurrencyId");
			// Marks the line not new and not dirty, so the list's Update routes it to Update
			// rather than Insert.
			MarkOld();
			ValidationRules.CheckRules();
		}

		#region " Insert / Update / Delete "
        
		internal virtual void Insert(GenSalesOrder parent, SqlConnection cn)
		{
            // A line that is not dirty is not written and stays new.
            if (!IsDirty) return;
			
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderPackLine_Create";

				// LineNum is the current list position. Each value is also queued to UsageTracker
				// under the procedure and parameter name. @SalesOrderId comes from the parent, not
				// from this line's own field, and is not queued.
				cm.Parameters.AddWithValue("@LineNum", LineNum);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@LineNum", LineNum);
				// The parent's version is sent and stored on the line after the insert.
				cm.Parameters.AddWithValue("@Version", parent.Version);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@Version", parent.Version);
				cm.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cm.Parameters.AddWithValue("@Description", this._Description);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@Description", this.Description);
				cm.Parameters.AddWithValue("@Quantity", this._Quantity);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@Quantity", this.Quantity);
				cm.Parameters.AddWithValue("@ContainerNumber", this._ContainerNumber);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@ContainerNumber", this.ContainerNumber);
				cm.Parameters.AddWithValue("@IsShipped", this._IsShipped);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@IsShipped", this.IsShipped);
				cm.Parameters.AddWithValue("@QuantityUom", this._QuantityUom);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@QuantityUom", this.QuantityUom);
				cm.Parameters.AddWithValue("@QuantityDisplay", this._QuantityDisplay);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@QuantityDisplay", this.QuantityDisplay);
				cm.Parameters.AddWithValue("@Cost", this._Cost);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@Cost", this.Cost);
				cm.Parameters.AddWithValue("@ProdId", this._ProdId);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@ProdId", this.ProdId);
				cm.Parameters.AddWithValue("@TotalAverageCost", this._TotalAverageCost);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@TotalAverageCost", this.TotalAverageCost);
				cm.Parameters.AddWithValue("@CostCurrencyId", this._CostCurrencyId);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Create", "@CostCurrencyId", this.CostCurrencyId);


				// The procedure must set @newId and @newTimestamp; otherwise the casts after
				// ExecuteNonQuery throw.
				SqlParameter prm = new SqlParameter("@newId", SqlDbType.Int);
				prm.Direction = ParameterDirection.Output;
				cm.Parameters.Add(prm);

                prm = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                prm.Direction = ParameterDirection.Output;
                cm.Parameters.Add(prm);
                cm.ExecuteNonQuery();
                this._SalesOrderPackLineId = (int)cm.Parameters["@newId"].Value;
                this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				this._Version = parent.Version;
			}

            // From now on the line is old and clean, so the next save goes through Update.
            MarkOld();
		}

		internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
		{
			// Unlike Insert there is no IsDirty check, so every existing line is written whenever
			// the list updates.
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderPackLine_Update";
 
				cm.Parameters.AddWithValue("@LineNum", LineNum);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@LineNum", LineNum);
				cm.Parameters.AddWithValue("@SalesOrderPackLineId", this._SalesOrderPackLineId);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@SalesOrderPackLineId", this.SalesOrderPackLineId);
				// Sends the last known timestamp. The procedure's new timestamp and version
				// replace the stored ones below.
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@Timestamp", this.Timestamp);
				cm.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cm.Parameters.AddWithValue("@Description", this._Description);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@Description", this.Description);
				cm.Parameters.AddWithValue("@Quantity", this._Quantity);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@Quantity", this.Quantity);
				cm.Parameters.AddWithValue("@ContainerNumber", this._ContainerNumber);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@ContainerNumber", this.ContainerNumber);
				cm.Parameters.AddWithValue("@IsShipped", this._IsShipped);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@IsShipped", this.IsShipped);
				cm.Parameters.AddWithValue("@QuantityUom", this._QuantityUom);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@QuantityUom", this.QuantityUom);
				cm.Parameters.AddWithValue("@QuantityDisplay", this._QuantityDisplay);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@QuantityDisplay", this.QuantityDisplay);
				cm.Parameters.AddWithValue("@Cost", this._Cost);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@Cost", this.Cost);
				cm.Parameters.AddWithValue("@ProdId", this._ProdId);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@ProdId", this.ProdId);
				cm.Parameters.AddWithValue("@TotalAverageCost", this._TotalAverageCost);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@TotalAverageCost", this.TotalAverageCost);
				cm.Parameters.AddWithValue("@CostCurrencyId", this._CostCurrencyId);
                UsageTracker.Instance.QueueUpField("SO_SalesOrderPackLine_Update", "@CostCurrencyId", this.CostCurrencyId);


                SqlParameter prmTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                prmTimestamp.Direction = ParameterDirection.Output;
                cm.Parameters.Add(prmTimestamp);
                SqlParameter prmVersion = new SqlParameter("@newVersion", SqlDbType.Int);
                prmVersion.Direction = ParameterDirection.Output;
                cm.Parameters.Add(prmVersion);
                cm.ExecuteNonQuery();
                this._Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
                this._Version = (int)cm.Parameters["@newVersion"].Value;
			}

            MarkOld();
		}

		internal virtual void DeleteSelf(GenSalesOrder parent, SqlConnection cn)
		{
            // No database call when the line is not dirty or was never inserted.
            if (!IsDirty) return;

            if (this.IsNew) return;
			
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderPackLine_Delete";
				cm.Parameters.AddWithValue("@SalesOrderPackLineId", this._SalesOrderPackLineId);
				
				cm.ExecuteNonQuery();
			}

            // Marks the deleted line new again, so if it is added back it would be inserted as a
            // new row.
            MarkNew();
		}

		#endregion

		#region " ID Value Management "
        /// <summary>
        /// Shared by every line in the process and guarded by _lastLockObject. It starts at -1 and
        /// counts down.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();

        protected int SetNewId()
        {
            int result;
            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement: the first call hands out -1 and leaves -2. When the value would
                // be int.MinValue, -1 is handed out instead and the counter restarts at -1.
                int value = _lastId--;
                if (value == int.MinValue)
                {
                    value = -1;
                    _lastId = -1;
                }

                _SalesOrderPackLineId = value;
                result = _SalesOrderPackLineId;
            }
            return result;
        }

		#endregion

		#region " Serialization Notification "

		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Re-attaches the hook's PropertyChanged handler after deserialization.
			AddPropertyChangedHandler();
		}

		#endregion

		#region " Criteria "

		/// <summary>
		/// Carries the id for DataPortal.Delete; Version is -1 unless the two-argument constructor
		/// is used.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id = default(int);
			public int Id
			{
				get { return _id; }
			}
			
			protected int _version = -1;

			public Criteria(int id) : base(typeof(SalesOrderPackLine))
			{
				_id = id;
			}

			public int Version
			{
				get { return _version; }
			}

			public Criteria(int id, int version) : base(typeof(SalesOrderPackLine))
			{
				_id = id;
                _version = version;
			}
		}
		#endregion
		#endregion
        public virtual QuantityUomStruct QuantityStruct
        {
            get
            {
                // Bundles Quantity, QuantityDisplay and QuantityUom into one value.
                return new QuantityUomStruct( this.Quantity, this.QuantityDisplay, this.QuantityUom);
            }

            set
            {
                // Each differing part goes through its own setter, which raises its own notice, in
                // this order: display, unit, quantity. If anything changed, one extra notice named
                // "QuantityUomStruct" follows. For example, (770, 2, "CTN") against (0, null, "")
                // fires three setters, then one struct notice.
                bool hasChanged = false;

                if (value.QuantityDisplay != QuantityDisplay)
                {
                    QuantityDisplay = value.QuantityDisplay;
                    hasChanged = true;
                }

                if (value.QuantityUom != QuantityUom)
                {
                    QuantityUom = value.QuantityUom;
                    hasChanged = true;
                }

                if (value.Quantity != Quantity)
                {
                    Quantity = value.Quantity;
                    hasChanged = true;
                }


                if (hasChanged)
                    base.NonPersistentPropertyHasChanged("QuantityUomStruct");
            }
        }
	}
}
#pragma warning restore 0162
