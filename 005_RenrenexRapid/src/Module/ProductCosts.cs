/*
 * Holds one product's cost settings: costing method, standard cost, average cost and last purchase
 * cost, each paired with an Orig copy of the value as loaded. LoadProductCosts fetches through the
 * data portal. DataPortal_Fetch wraps DataPortal_FetchBody, which calls a stored procedure with
 * output parameters and fills both the current and Orig values. SaveChanges runs on a connection
 * the caller supplies. It creates a cost-log batch, then writes one detail row carrying only the
 * values that now differ from their Orig copies. Objects built by the constructor are child
 * objects with negative temporary ids taken from a counter shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Csla;
using Csla.Core;
using Csla.Validation;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using log4net;

// -------------------------------------------------------------
//   Rapid 
//   Object: ProductCosts
//   Columns:  9
//   Keys: 1
//   Primary Key: ProdId
// -------------------------------------------------------------

#pragma warning disable 0168

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class ProductCosts : RenrenexBusinessBase<ProductCosts>, IRenrenexBusinessBase
    {
        //Instance variables
        protected int _ProdId;
        private decimal? _LastPurchaseCost;
        private decimal? _LastPurchaseCostOrig;
        private decimal? _StandardCost;
        private decimal? _StandardCostOrig;
        private decimal? _AverageCost;
        private decimal? _AverageCostOrig;
        private int _CostingMethod;
        private int _CostingMethodOrig;
        private bool suppressUnknowPropertyChanged;

        #region Public Properties
        /// <summary>
        /// Marks ProdId as primary key and identity for data-binding tools. A denied read throws a
        /// SecurityException whose message is the literal text "Resources.PropertyGetNotAllowed
        /// (ProdId)".
        /// </summary>
        [DataObjectField(true, true)]
        public virtual int ProdId
        {
            get
            {
                if (CanReadProperty("ProdId"))
                    return _ProdId;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ProdId"));
            }

			// PropertyHasChanged runs only when the value really changes, so assigning the current
			// id again leaves the object's state and events untouched.
			set
			{
                if (CanWriteProperty("ProdId"))
                {
                    if (_ProdId != value)
                    {
                        _ProdId = value;
                        PropertyHasChanged("ProdId");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ProdId"));
                }
			}
        }

        /// <summary>
        /// Nullable cost. The getter and setter follow the same read and write checks as ProdId.
        /// </summary>
        public virtual decimal? LastPurchaseCost
        {
            get
            {
                if (CanReadProperty("LastPurchaseCost"))
                    return _LastPurchaseCost;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastPurchaseCost"));
            }

			set
			{
                if (CanWriteProperty("LastPurchaseCost"))
                {
                    // This is a lifted decimal? comparison. Null to null counts as equal and null
                    // to 5 as a change. Decimal equality ignores trailing zeros, so replacing 1.5
                    // with 1.50 raises no change.
                    if (_LastPurchaseCost != value)
                    {
                        _LastPurchaseCost = value;
                        PropertyHasChanged("LastPurchaseCost");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastPurchaseCost"));
                }
			}
        }

        /// <summary>
        /// The Orig value is the baseline SaveChanges compares LastPurchaseCost against. It has a
        /// public setter, so callers can move the baseline, and setting it raises a property change
        /// like any other property.
        /// </summary>
        public virtual decimal? LastPurchaseCostOrig
        {
          get
            {
                if (CanReadProperty("LastPurchaseCostOrig"))
                    return _LastPurchaseCostOrig;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastPurchaseCostOrig"));
            }

			set
			{
                if (CanWriteProperty("LastPurchaseCostOrig"))
                {
                    if (_LastPurchaseCostOrig != value)
                    {
                        _LastPurchaseCostOrig = value;
                        PropertyHasChanged("LastPurchaseCostOrig");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastPurchaseCostOrig"));
                }
			}
        }
        public virtual decimal? StandardCost
        {
            get
            {
                if (CanReadProperty("StandardCost"))
                    return _StandardCost;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "StandardCost"));
            }

			set
			{
                if (CanWriteProperty("StandardCost"))
                {
                    if (_StandardCost != value)
                    {
                        _StandardCost = value;
                        PropertyHasChanged("StandardCost");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "StandardCost"));
                }
			}
        }

        /// <summary>
        /// Baseline that SaveChanges compares StandardCost against. It is filled from the fetched
        /// value.
        /// </summary>
        public virtual decimal? StandardCostOrig
        {
          get
            {
                if (CanReadProperty("StandardCostOrig"))
                    return _StandardCostOrig;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "StandardCostOrig"));
            }

			set
			{
                if (CanWriteProperty("StandardCostOrig"))
                {
                    if (_StandardCostOrig != value)
                    {
                        _StandardCostOrig = value;
                        PropertyHasChanged("StandardCostOrig");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "StandardCostOrig"));
                }
			}
        }
        /// <summary>
        /// Fetched as decimal(22,8), a finer scale than the standard and last purchase costs.
        /// </summary>
        public virtual decimal? AverageCost
        {
            get
            {
                if (CanReadProperty("AverageCost"))
                    return _AverageCost;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "AverageCost"));
            }

			set
			{
                if (CanWriteProperty("AverageCost"))
                {
                    if (_AverageCost != value)
                    {
                        _AverageCost = value;
                        PropertyHasChanged("AverageCost");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "AverageCost"));
                }
			}
        }

        /// <summary>
        /// Baseline that SaveChanges compares AverageCost against.
        /// </summary>
        public virtual decimal? AverageCostOrig
        {
          get
            {
                if (CanReadProperty("AverageCostOrig"))
                    return _AverageCostOrig;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "AverageCostOrig"));
            }

			set
			{
                if (CanWriteProperty("AverageCostOrig"))
                {
                    if (_AverageCostOrig != value)
                    {
                        _AverageCostOrig = value;
                        PropertyHasChanged("AverageCostOrig");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "AverageCostOrig"));
                }
			}
        }
        /// <summary>
        /// Holds a value of EnumCostingMethod.Enums as an int. It starts at MovingAverage in a new
        /// object and also when the fetch returns null.
        /// </summary>
        public virtual int CostingMethod
        {
            get
            {
                if (CanReadProperty("CostingMethod"))
                    return _CostingMethod;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "CostingMethod"));
            }

			set
			{
                if (CanWriteProperty("CostingMethod"))
                {
                    if (_CostingMethod != value)
                    {
                        _CostingMethod = value;
                        PropertyHasChanged("CostingMethod");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "CostingMethod"));
                }
			}
        }

        public virtual int CostingMethodOrig
        {
          get
            {
                if (CanReadProperty("CostingMethodOrig"))
                    return _CostingMethodOrig;
					
                throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "CostingMethodOrig"));
            }

			set
			{
                if (CanWriteProperty("CostingMethodOrig"))
                {
                    if (_CostingMethodOrig != value)
                    {
                        _CostingMethodOrig = value;
                        PropertyHasChanged("CostingMethodOrig");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "CostingMethodOrig"));
                }
			}
        }
        #endregion

		/// <summary>
		/// Gives the CSLA base the product id as this object's identity, so a new object uses its
		/// negative temporary id until an id is assigned.
		/// </summary>
		protected override object GetIdValue()
		{
			return _ProdId;
		}

		#region Extendability

		#region AddPropertyChangedHandler

		/// <summary>
		/// Subclass hook, called once from the constructor. A null handler from
		/// DoGetPropertyChangedEventHandler means nothing is subscribed.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = this.DoGetPropertyChangedEventHandler();
			if (handler != null)
				PropertyChanged += handler;
		}

		/// <summary>
		/// Override to return a handler for PropertyChanged. The base returns none.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		#endregion

		#region SetNewID Method

		/// <summary>
		/// Takes the next temporary id from the shared counter and stores it in _ProdId. The
		/// counter is post-decremented, so the first object gets -1 and leaves -2, and the next
		/// gets -2. The lock keeps two threads from taking the same value.
		/// </summary>
		private int SetNewId()
		{   
			int idToUse;
  	
			using (TimedLock.Lock(_lastLockObject))
			{
				idToUse = _lastId--;

				//For Id values limit, but should NOT happen
				if (idToUse == Int32.MinValue) 
				{
				    idToUse = -1;
				    _lastId = -1;
				}

				_ProdId = idToUse;
  	            return _ProdId;
			}			
		}

		#endregion

		#region NewProductCosts Method

		/// <summary>
		/// Calls the constructor directly rather than DataPortal.Create, so DataPortal_Create and
		/// DoSetDefaultValues do not run on this path.
		/// </summary>
		public static ProductCosts NewProductCosts()
		{
			return new ProductCosts();
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Runs in this order: temporary id, child marking, defaults, handler hook, and rule check
		/// last, so broken rules reflect the default values. Defaults are set through the property
		/// setters, so they pass the write checks and raise change notifications.
		/// </summary>
		protected ProductCosts()
		{
			// Prevent direct creation

			// show the framework that this is a child object
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();

			ValidationRules.CheckRules();
		}

		#endregion

		#region Load Factory Methods

		/// <summary>
		/// The Criteria carries only the product id. DataPortal_Fetch receives it and uses it both
		/// as the procedure argument and as _ProdId.
		/// </summary>
		public static ProductCosts LoadProductCosts(int prodId)
		{
			return DataPortal.Fetch<ProductCosts>(new Criteria(prodId));
		}

		#endregion

		#region Protected Access Methods
		/// <summary>
		/// Sets both CostingMethod and its Orig copy, so a new object shows no costing-method
		/// change to SaveChanges.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			this.CostingMethod = (int)EnumCostingMethod.Enums.MovingAverage;
			this.CostingMethodOrig = (int)EnumCostingMethod.Enums.MovingAverage;

		}
		#endregion

		#region Public Access Methods

		internal void MarkAsDirty()
		{
			this.MarkDirty();
		}
		/// <summary>
		/// MarkClean can raise an unknown-property notification. The flag makes
		/// OnUnknownPropertyChanged drop that single event, then it is cleared so later
		/// notifications pass through.
		/// </summary>
		internal void MarkAsClean()
		{
			suppressUnknowPropertyChanged = true;
			this.MarkClean();
			suppressUnknowPropertyChanged = false;
		}
		
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
			{
			   base.OnUnknownPropertyChanged();
			}
		}
		
		#endregion

		#region Data Access

		/// <summary>
		/// Hook that lets a subclass turn SqlExceptions from the fetch into its own exceptions. The
		/// base uses the shared public instance.
		/// </summary>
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
		/// RunLocal makes the data portal run creation where it is called instead of on a remote
		/// server. The subclass hook runs first, then validation rules.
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
		/// Errors are normalised into one exception family. A ServerReturnedException is rethrown
		/// unchanged, a SqlException is converted by the parser, and anything else is wrapped with
		/// its message kept. Rules are checked only after a successful fetch.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;

				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

				throw new ServerReturnedException(ex.Message, ex);
			}

			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Opens a connection through ConnectionManager and delegates to the overload below. That
		/// overload can also be called directly by code that already holds a connection.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "_INV_Item_GetCost";
				cmd.Parameters.AddWithValue("@ProdId", criteria.Id);
				// The requested id replaces any temporary id the object was given when it was
				// constructed.
				_ProdId = criteria.Id;

				SqlParameter param = new SqlParameter("@ItemType", SqlDbType.Int);
				param.Scale = 0;
				param.Precision = 10;
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				param = new SqlParameter("@CostingMethod", SqlDbType.Int);
				param.Scale = 0;
				param.Precision = 10;
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				param = new SqlParameter("@StandardCost", SqlDbType.Decimal);
				param.Scale = 5;
				param.Precision = 18;
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				param = new SqlParameter("@AverageCost", SqlDbType.Decimal);
				param.Scale = 8;
				param.Precision = 22;
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				param = new SqlParameter("@LastPurchaseCost", SqlDbType.Decimal);
				param.Scale = 5;
				param.Precision = 18;
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				param = new SqlParameter("@Cost", SqlDbType.Decimal);
				param.Scale = 8;
				param.Precision = 22;
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				param = new SqlParameter("@LastVendorId", SqlDbType.Int);
				param.Scale = 0;
				param.Precision = 10;
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				cmd.ExecuteNonQuery();

				// A DBNull costing method falls back to MovingAverage, while DBNull costs stay
				// null. Each Orig copy is set right after its current value, so straight after a
				// fetch SaveChanges would see no differences.
				int? costingMethod = cmd.Parameters["@CostingMethod"].Value != DBNull.Value
					? (int?)cmd.Parameters["@CostingMethod"].Value
					: null;
				this.CostingMethod = costingMethod.HasValue ? costingMethod.Value : (int)EnumCostingMethod.Enums.MovingAverage;
				this.CostingMethodOrig = this.CostingMethod;

				this.StandardCost = cmd.Parameters["@StandardCost"].Value != DBNull.Value
					? (decimal?)cmd.Parameters["@StandardCost"].Value
					: null;
				this.StandardCostOrig = this.StandardCost;

				this.AverageCost = cmd.Parameters["@AverageCost"].Value != DBNull.Value
					? (decimal?)cmd.Parameters["@AverageCost"].Value
					: null;
				this.AverageCostOrig = this.AverageCost;

				this.LastPurchaseCost = cmd.Parameters["@LastPurchaseCost"].Value != DBNull.Value
					? (decimal?)cmd.Parameters["@LastPurchaseCost"].Value
					: null;
				this.LastPurchaseCostOrig = this.LastPurchaseCost;
			}
		}

		/// <summary>
		/// Uses the caller's connection and opens no transaction itself, so the caller decides
		/// whether the batch and detail inserts commit together. The batch id returned by the first
		/// procedure links the detail row to its batch.
		/// </summary>
		public void SaveChanges(SqlConnection cn)
		{
			int batchId;

			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "_BASE_InventoryCost_CreateBatch";
				cmd.Parameters.AddWithValue("TransactionDate", DateTime.Now);
				// Batch type 10, empty remarks and the logged-in user are fixed inputs. The batch
				// is timestamped with local time.
				cmd.Parameters.AddWithValue("BatchType", 10);
				cmd.Parameters.AddWithValue("Remarks", "");
				cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);

				SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				cmd.ExecuteNonQuery();

				batchId = (int)cmd.Parameters["@newId"].Value;
			}

			using (SqlCommand cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "_BASE_InventoryCost_CreateDetail";
				cmd.Parameters.AddWithValue("@InventoryCostLogBatchId", batchId);
				cmd.Parameters.AddWithValue("@ProdId", _ProdId);
				// Quantity is always sent as zero.
				cmd.Parameters.AddWithValue("@Quantity", 0);

				// Only changed values become parameters. For example, if StandardCost was loaded
				// as 10.5 and set to 12 while AverageCost is unchanged, the procedure receives
				// @SetStandardCost 1 and @NewStandardCost 12, and no @NewAverageCost.
				if (CostingMethod != CostingMethodOrig)
					cmd.Parameters.AddWithValue("@NewCostingMethod", CostingMethod);

				if (StandardCost != StandardCostOrig)
				{
					// This flag is sent alongside the new standard cost so the change is marked
					// even when the new value is null.
					cmd.Parameters.AddWithValue("@SetStandardCost", 1);
					cmd.Parameters.AddWithValue("@NewStandardCost", StandardCost);
				}

				if (AverageCost != AverageCostOrig)
					cmd.Parameters.AddWithValue("@NewAverageCost", AverageCost);

				if (LastPurchaseCost != LastPurchaseCostOrig)
					cmd.Parameters.AddWithValue("@NewLastPurchaseCost", LastPurchaseCost);

				cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);

				SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(param);

				cmd.ExecuteNonQuery();
			}
		}

		#endregion

		#region Validation

		/// <summary>
		/// Copies the broken rules into a new list, so the caller can change the list without
		/// touching the object's own collection.
		/// </summary>
		public List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> rules = new List<BrokenRule>();
			foreach (BrokenRule rule in this.BrokenRulesCollection)
				rules.Add(rule);
			return rules;
		}

		#endregion

		#region Authorization

		/// <summary>
		/// Creating is allowed for every user. Reading needs the cost-info view right. Editing and
		/// deleting both need the cost-info edit right.
		/// </summary>
		public bool CanAddObject()
		{
			return true;
		}

		public bool CanGetObject()
		{
			return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
		}

		public bool CanDeleteObject()
		{
			return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_Edit);
		}

		public bool CanEditObject()
		{
			return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_Edit);
		}

		#endregion

		#region Static Fields

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(Category));

		/// <summary>
		/// Shared by all instances and read only inside SetNewId under _lastLockObject. It starts
		/// at -1 and only goes down.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		#endregion

		#region Criteria

		/// <summary>
		/// Carries the product id from LoadProductCosts to DataPortal_Fetch.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{
			protected int _id;

			public int Id
			{
				get { return _id; }
			}

			public Criteria(int id)
				: base(typeof(Category))
			{
				_id = id;
			}
		}

		#endregion

		#region Marks

		#endregion

		#endregion
	}
}
