using Renrenex.Rapid.Base;
using Renrenex.Rapid.Properties;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenPriceAdjustmentLine:Base class (Child object) for PriceAdjustmentLine.<br/>
	/// This is a generated <see cref="GenPriceAdjustmentLine"/> business object.<br/>
	/// This class is an item of <see cref="GenPriceAdjustmentLineList"/> collection and is a child of <see cref="GenPriceAdjustment"/>.
	/// </summary>
	[Serializable()]
	public class GenPriceAdjustmentLine : RenrenexBusinessBase<PriceAdjustmentLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItem
	{
		#region Static Fields

		[NonSerialized()]
		protected static readonly ILog log = LogManager.GetLogger(typeof(PriceAdjustmentLine));
		
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PriceAdjustmentLine"/> class.
		/// </summary>
		/// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
		protected GenPriceAdjustmentLine()
		{
			/* Extension point */
			// Use factory methods and do not use direct creation.

			SetNewId();

			//show the framework that this is a child object
			MarkAsChild();
			// Defaults are set before the rules are checked, so the broken rules reflect the
			// starting values.
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Factory constructor for PriceAdjustmentLine
		/// </summary>
		/// <param name="dr">datareader to fetch.</param>
		protected GenPriceAdjustmentLine(NullableDataReader dr)
		{
			/* Extension point */

			//show the framework that this is a child object
			MarkAsChild();
			// Static defaults are set before Fetch, so the values read from the database overwrite
			// them. The rules are checked after the fields are loaded.
			SetStaticDefaultValues();
			Fetch(dr);				
			// The handler is attached after loading, so it only sees changes made after the line
			// was read.
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{
		}

		#endregion

		#region ObjectAuthorization Rules

		/// <summary>
		/// Disables creation of new PriceAdjustmentLine objects in this class without passing security checks.
		/// </summary>
		public virtual bool CanAddObject()
		{
			bool result = true;
			/* Extension point */

			return result;
		}

		/// <summary>
		/// Disables reading properties of existing PriceAdjustmentLine objects in this class without passing security checks.
		/// </summary>
		public virtual bool CanGetObject()
		{
			bool result = true;
			/* Extension point */

			return result;
		}

		/// <summary>
		/// Disables deleting existing PriceAdjustmentLine objects in this class without passing security checks.
		/// </summary>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			/* Extension point */

			return result;
		}

		/// <summary>
		/// Disables editing properties of existing PriceAdjustmentLine objects in this class without passing security checks.
		/// </summary>
		public virtual bool CanEditObject()
		{
			bool result = true;
			/* Extension point */

			return result;
		}

		#endregion

		#region Properties

        [System.ComponentModel.DataObjectField(true, true)]
		public virtual int PriceAdjustmentLineId
		{
			get { return _PriceAdjustmentLineId; }
		}
		protected int _PriceAdjustmentLineId = default(int);
		

		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}
		/// <summary>
		/// Eight bytes, the same length that Fetch copies from the Timestamp column.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];

		
		public virtual int PriceAdjustmentId
		{
			get { return _PriceAdjustmentId; }
			set { if (_PriceAdjustmentId != value)
				{
					_PriceAdjustmentId = value;
					PropertyHasChanged("PriceAdjustmentId");
				}
			}
		}
		protected int _PriceAdjustmentId = default(int);
		

		public virtual decimal? OldPrice
		{
			get { return _OldPrice; }
			set { if (_OldPrice != value)
				{
					_OldPrice = value;
					PropertyHasChanged("OldPrice");
				}
			}
		}
		protected decimal? _OldPrice = default(decimal?);
		

		public virtual decimal? Cost
		{
			get { return _Cost; }
			set { if (_Cost != value)
				{
					_Cost = value;
					PropertyHasChanged("Cost");
				}
			}
		}
		protected decimal? _Cost = default(decimal?);
		

		public virtual decimal? AverageCost
		{
			get { return _AverageCost; }
			set { if (_AverageCost != value)
				{
					_AverageCost = value;
					PropertyHasChanged("AverageCost");
				}
			}
		}
		protected decimal? _AverageCost = default(decimal?);
		

		public virtual decimal? ManualCost
		{
			get { return _ManualCost; }
			set { if (_ManualCost != value)
				{
					_ManualCost = value;
					PropertyHasChanged("ManualCost");
				}
			}
		}
		protected decimal? _ManualCost = default(decimal?);
		

		public virtual decimal? LastPurchaseCost
		{
			get { return _LastPurchaseCost; }
			set { if (_LastPurchaseCost != value)
				{
					_LastPurchaseCost = value;
					PropertyHasChanged("LastPurchaseCost");
				}
			}
		}
		protected decimal? _LastPurchaseCost = default(decimal?);
		

		public virtual decimal? NewPrice
		{
			get { return _NewPrice; }
			set { if (_NewPrice != value)
				{
					_NewPrice = value;
					PropertyHasChanged("NewPrice");
				}
			}
		}
		protected decimal? _NewPrice = default(decimal?);
		

		public virtual int ProdId
		{
			get { return _ProdId; }
			set { if (_ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
					// ItemName and ItemDescription are derived from ProdId through the item cache,
					// so bound views must be told that they changed too.
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
				}
			}
		}
		protected int _ProdId = default(int);
		

		public string ItemName
		{
			get { return ItemCacheListManager.Instance.GetItemName(ProdId); }
		}
		public virtual string ItemDescription
		{
			get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); }
		}
		#endregion

		#region Full BrokenRules

		public virtual List<BrokenRule> GetFullBrokenRules()
		{
		    var fbr = new List<BrokenRule>();
		    foreach (var rule in BrokenRulesCollection)
		        fbr.Add(rule);
            return fbr;            
		}

		#endregion

		#region Data Access

		#region Business Rules

		/// <summary>
		/// Adds the business rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Each amount must fit precision 18 and scale 5. For example, 12.34567 passes and
			// 12.345678 has too many decimal places.
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("OldPrice", 18, 5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Cost", 18, 5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("AverageCost", 18, 5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ManualCost", 18, 5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("LastPurchaseCost", 18, 5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("NewPrice", 18, 5));
			// ProdId carries two rules, and both must pass for the line to be valid.
			ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
			ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));
			DoAddCustomBusinessRules();
		}
		protected virtual void DoAddCustomBusinessRules()
		{
		}	    

		#endregion
		
		#region Infrastructure

		public bool NoNeedForSaving()
		{
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
		    return true;
		}

		protected override object GetIdValue()
		{
			return _PriceAdjustmentLineId;
		}

		#endregion
		
		#region AddAuthorization
		protected override void AddAuthorizationRules()
		{						
		}
		#endregion

		#region Custom Methods

		/// <summary>
		/// Deletes an existing PriceAdjustmentLine given its ID.
		/// </summary>
		/// <param name="id">The ID of the PriceAdjustmentLine to be deleted.</param>
		public static void DeletePriceAdjustmentLine(int id)
		{
			// The authorization check runs before the data portal is called, so an unauthorized
			// caller reaches no data access.
			if (!PriceAdjustmentLine.SecurityInstance.CanDeleteObject())
				throw new SecurityException("User not authorized to remove PriceAdjustmentLine");

			DataPortal.Delete(new GenPriceAdjustmentLine.Criteria(id));
		}
		
		internal virtual void GenDoBeforeSave(GenPriceAdjustment parent)
		{
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave(GenPriceAdjustment parent)
		{
			DoAfterSave();
		}

		internal virtual void DoBeforeSave()
		{
		}

		internal virtual void DoAfterSave()
		{
		}
		
		/// <summary>
		/// Update all primitive property values from the source object.
		/// </summary>
		/// <param name="source">Object to copy the values from.</param>
		public virtual void CloneFrom(PriceAdjustmentLine source)
		{
			CloneFrom(source, true);
		}

		/// <summary>
		/// Update all primitive property values from the source object.
		/// </summary>
		/// <param name="source">Object to copy the values from.</param>
		/// <param name="doCustomCloneFrom">Whether to execute DoCustomCloneFrom. Sometimes when you call CloneFrom of children, you may not want this to happen.</param>
		protected virtual void CloneFrom(PriceAdjustmentLine source, bool doCustomCloneFrom)
		{
			// The id and timestamp are not copied, so the copy keeps its own identity.
			_PriceAdjustmentId = source._PriceAdjustmentId;
			_OldPrice = source._OldPrice;
			_Cost = source._Cost;
			_AverageCost = source._AverageCost;
			_ManualCost = source._ManualCost;
			_LastPurchaseCost = source._LastPurchaseCost;
			_NewPrice = source._NewPrice;
			_ProdId = source._ProdId;			
			
			// A copied line is marked dirty so that it is written on the next save even if the
			// values equal the source's.
			MarkDirty();
			
			if (doCustomCloneFrom)
			    DoCustomCloneFrom(source);
			// The rules are checked again because the fields were set directly, without the
			// property setters.
			ValidationRules.CheckRules();					
		}

		internal virtual void DoCustomCloneFrom(PriceAdjustmentLine source)
		{
		}


		protected virtual void AddPropertyChangedHandler()
		{							
			var newHandler = DoGetPropertyChangedEventHandler();
			if (newHandler != null)
			{
				PropertyChanged += newHandler;
			}
		}
										
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Gives each unsaved line its own negative id from a counter shared by all instances,
		/// under a lock so concurrent constructors do not take the same value. The first calls
		/// return -1, -2, -3 and so on. When the counter reaches int.MinValue it starts again at
		/// -1.
		/// </summary>
		private int SetNewId()
		{
			int result;
			using (TimedLock.Lock(_lastLockObject))
			{
				result = _lastId--;
				if (result == int.MinValue)
				{
					result = -1;
					_lastId = -1;
				}
				_PriceAdjustmentLineId = result;
				result = _PriceAdjustmentLineId;
			}
			return result;
		}
		
		/// <summary>
		/// Event handlers are not restored by deserialization, so the custom handler is attached
		/// again.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		#endregion

		#endregion

		#region Criteria

		/// <summary>
		/// Criteria for <see cref="PriceAdjustmentLine"/> type.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			/// <summary>
			/// Id property.
			/// </summary>
			protected int _id;

			/// <summary>
			/// Id property.
			/// </summary>
			public int Id
			{
				get { return _id; }
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="Criteria"/> class.
			/// </summary>
			/// <param name="id">The id.</param>
			public Criteria(int id) : base(typeof(PriceAdjustmentLine))
			{
				_id = id;
			}
		}
		#endregion
		
		#region Extern Methods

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
		#endregion

		#region Common Data Access

		/// <summary>
		/// Loads defaults for new <see cref="PriceAdjustmentLine"/> object.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{	
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		/// <summary>
        /// Loads a <see cref="PriceAdjustmentLine"/> object from the given <see cref="SafeDataReader"/>.
		/// </summary>
        /// <param name="dr">The <see cref="SafeDataReader"/> to read from.</param>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_PriceAdjustmentLineId = dr.GetInt32("PriceAdjustmentLineId");							
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_PriceAdjustmentId = dr.GetInt32("PriceAdjustmentId");
			_OldPrice = dr.GetNullableDecimal("OldPrice");			
			_Cost = dr.GetNullableDecimal("Cost");			
			_AverageCost = dr.GetNullableDecimal("AverageCost");			
			_ManualCost = dr.GetNullableDecimal("ManualCost");			
			_LastPurchaseCost = dr.GetNullableDecimal("LastPurchaseCost");			
			_NewPrice = dr.GetNullableDecimal("NewPrice");			
			_ProdId = dr.GetInt32("ProdId");									
		    // Marks the line as existing and clean, so its parent's Update calls Update for it
		    // rather than Insert. The fields are set directly, so no change events or dirty marks
		    // come from loading.
		    MarkOld();
            ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Inserts a new <see cref="PriceAdjustmentLine"/> object in the database.
		/// </summary>
		internal virtual void Insert(GenPriceAdjustment parent, SqlConnection cn)
		{
			if (!IsDirty)
				return;

		    using (var cmd = cn.CreateCommand())
		    {
		        cmd.CommandType = CommandType.StoredProcedure;
		        cmd.CommandText = "";
		        cmd.Parameters.AddWithValue("@PriceAdjustmentId", parent.PriceAdjustmentId);
		        cmd.Parameters.AddWithValue("@OldPrice", _OldPrice);
		        UsageTracker.Instance.QueueUpField("", "@OldPrice", this.OldPrice);
		        cmd.Parameters.AddWithValue("@Cost", _Cost);
		        UsageTracker.Instance.QueueUpField("", "@Cost", this.Cost);
		        cmd.Parameters.AddWithValue("@AverageCost", _AverageCost);
		        UsageTracker.Instance.QueueUpField("", "@AverageCost", this.AverageCost);
		        cmd.Parameters.AddWithValue("@ManualCost", _ManualCost);
		        UsageTracker.Instance.QueueUpField("", "@ManualCost", this.ManualCost);
		        cmd.Parameters.AddWithValue("@LastPurchaseCost", _LastPurchaseCost);
		        UsageTracker.Instance.QueueUpField("", "@LastPurchaseCost", this.LastPurchaseCost);
		        cmd.Parameters.AddWithValue("@NewPrice", _NewPrice);
		        UsageTracker.Instance.QueueUpField("", "@NewPrice", this.NewPrice);
		        cmd.Parameters.AddWithValue("@ProdId", _ProdId);
		        UsageTracker.Instance.QueueUpField("", "@ProdId", this.ProdId);
		        var param = new SqlParameter("@newId", SqlDbType.Int);
		        param.Direction = ParameterDirection.Output;
		        cmd.Parameters.Add(param);
		        param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
		        param.Direction = ParameterDirection.Output;
		        cmd.Parameters.Add(param);
		        cmd.ExecuteNonQuery();
		        // The database id replaces the temporary negative id, and the returned timestamp
		        // replaces the one read at fetch. A later Update then sends the current row
		        // version.
		        _PriceAdjustmentLineId = (int) cmd.Parameters["@newId"].Value;
		        _Timestamp = ((byte[]) cmd.Parameters["@newTimestamp"].Value);
		    }
		    MarkOld();
		}
		
		/// <summary>
		/// Updates in the database all changes made to the <see cref="PriceAdjustmentLine"/> object.
		/// </summary>
		internal virtual void Update(GenPriceAdjustment parent, SqlConnection cn)
		{
			if (!IsDirty)
				return;

		    using (var cmd = cn.CreateCommand())
		    {
		        cmd.CommandType = CommandType.StoredProcedure;
		        cmd.CommandText = "";
		        cmd.Parameters.AddWithValue("@PriceAdjustmentLineId", _PriceAdjustmentLineId);
		        UsageTracker.Instance.QueueUpField("", "@PriceAdjustmentLineId", this.PriceAdjustmentLineId);
		        // Sends the timestamp from the last fetch or save. After a successful update it is
		        // replaced by @newTimestamp, so it must not be changed by anything else.
		        cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
		        UsageTracker.Instance.QueueUpField("", "@Timestamp", this.Timestamp);
		        cmd.Parameters.AddWithValue("@PriceAdjustmentId", parent.PriceAdjustmentId);
		        cmd.Parameters.AddWithValue("@OldPrice", _OldPrice);
		        UsageTracker.Instance.QueueUpField("", "@OldPrice", this.OldPrice);
		        cmd.Parameters.AddWithValue("@Cost", _Cost);
		        UsageTracker.Instance.QueueUpField("", "@Cost", this.Cost);
		        cmd.Parameters.AddWithValue("@AverageCost", _AverageCost);
		        UsageTracker.Instance.QueueUpField("", "@AverageCost", this.AverageCost);
		        cmd.Parameters.AddWithValue("@ManualCost", _ManualCost);
		        UsageTracker.Instance.QueueUpField("", "@ManualCost", this.ManualCost);
		        cmd.Parameters.AddWithValue("@LastPurchaseCost", _LastPurchaseCost);
		        UsageTracker.Instance.QueueUpField("", "@LastPurchaseCost", this.LastPurchaseCost);
		        cmd.Parameters.AddWithValue("@NewPrice", _NewPrice);
		        UsageTracker.Instance.QueueUpField("", "@NewPrice", this.NewPrice);
		        cmd.Parameters.AddWithValue("@ProdId", _ProdId);
		        UsageTracker.Instance.QueueUpField("", "@ProdId", this.ProdId);
		        var param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
		        param.Direction = ParameterDirection.Output;
		        cmd.Parameters.Add(param);
		        cmd.ExecuteNonQuery();
		        _Timestamp = ((byte[]) cmd.Parameters["@newTimestamp"].Value);
		    }
		    MarkOld();
		}

		/// <summary>
		/// Self deletes the <see cref="PriceAdjustmentLine"/> object from database.
		/// </summary>
		internal virtual void DeleteSelf(GenPriceAdjustment parent, SqlConnection cn)
		{
			if (!IsDirty)
				return;
			// A line that was never inserted has no row to delete, so no command is run.
			if (this.IsNew) return;

		    using (var cmd = cn.CreateCommand())
		    {
		        cmd.CommandType = CommandType.StoredProcedure;
		        cmd.CommandText = "";
		        cmd.Parameters.AddWithValue("@PriceAdjustmentLineId", _PriceAdjustmentLineId);
		        cmd.ExecuteNonQuery();
		    }
		    // After the row is deleted, the object is marked new again so that it matches a line
		    // that has no database row.
		    MarkNew();
		}

		#endregion

		#region Unknown Property Changes

		private bool suppressUnknowPropertyChanged;

		/// <summary>
		/// The business logic has detected a change in another object, mark this object dirty.
		/// </summary>
		internal void MarkAsDirty()
		{
			MarkDirty();
		}

		/// <summary>
		/// The business logic has detected a change in another object, recognize that this object is not dirty.
		/// </summary>
		internal void MarkAsClean()
		{
			// The flag stops MarkClean's unknown-property notification from being raised while the
			// line is cleaned from outside.
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		protected override void OnUnknownPropertyChanged()
		{
			// Notifications are passed on only while MarkAsClean is not running.
			if (!suppressUnknowPropertyChanged) base.OnUnknownPropertyChanged();
		}
		#endregion
	}
}
