using System;
using System.Collections.Generic;
using System.Text;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using System.Data;
using Csla.Validation;
using System.Security;
using log4net;
using System.Reflection;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[System.Serializable]
	public class GenSalesOrderRestockLine : RenrenexBusinessBase<SalesOrderRestockLine>, IRenrenexBusinessBase, IObjectWithTimestamp, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{
		#region " Properties and Methods "
		
		#region " Properties "
		
		protected int _SalesOrderRestockLineId;
		[System.ComponentModel.DataObjectFieldAttribute(true, true)] 
		public virtual int SalesOrderRestockLineId 
		{ 
			get 
			{ 
				return _SalesOrderRestockLineId; 
			} 
		} 
		protected byte[] _Timestamp = new byte[8];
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
				return ((SalesOrderRestockLineList) this.Parent).GetLineNumber((SalesOrderRestockLine) this).Value;
			} 
		} 
		
		protected int _Version;
		public virtual int Version 
		{ 
			get 
			{ 
				return _Version; 
			} 
		} 
		
		protected int _SalesOrderId;
		public virtual int SalesOrderId 
		{ 
			get 
			{ 
				return _SalesOrderId; 
			} 
			set 
			{ 
				if (_SalesOrderId != value) 
				{
					_SalesOrderId = value;
					PropertyHasChanged("SalesOrderId");
				}
			} 
		} 
		
		protected string _Description = string.Empty;
		public virtual string Description 
		{ 
			get 
			{ 
				return _Description; 
			} 
			set 
			{ 
				if (value == null)
				{
					value = string.Empty;
				}
				if (_Description != value) 
				{
					_Description = value;
					PropertyHasChanged("Description");
				}
			} 
		} 
		
		protected decimal _Quantity;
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
					_Quantity = value;
					PropertyHasChanged("Quantity");
				}
			} 
		} 
		
		protected int _LocationId;
		public virtual int LocationId 
		{ 
			get 
			{ 
				return _LocationId; 
			} 
			set 
			{ 
				if (_LocationId != value) 
				{
					_LocationId = value;
					PropertyHasChanged("LocationId");
				}
			} 
		} 
		
		protected string _Sublocation = string.Empty;
		public virtual string Sublocation 
		{ 
			get 
			{ 
				return _Sublocation; 
			} 
			set 
			{ 
				if (value == null)
				{
					value = string.Empty;
				}
				if (_Sublocation != value) 
				{
					_Sublocation = value;
					PropertyHasChanged("Sublocation");
				}
			} 
		} 
		
		protected bool _HasRestocked;
		public virtual bool HasRestocked 
		{ 
			get 
			{ 
				return _HasRestocked; 
			} 
			set 
			{ 
				if (_HasRestocked != value) 
				{
					_HasRestocked = value;
					PropertyHasChanged("HasRestocked");
				}
			} 
		} 
		
		protected int? _InventoryBatchLogId;
		public virtual int? InventoryBatchLogId 
		{ 
			get 
			{ 
				return _InventoryBatchLogId; 
			} 
			set 
			{ 
				if (_InventoryBatchLogId != value) 
				{
					_InventoryBatchLogId = value;
					PropertyHasChanged("InventoryBatchLogId");
				}
			} 
		} 
		
		protected string _QuantityUom = string.Empty;
		public virtual string QuantityUom 
		{ 
			get 
			{ 
				return _QuantityUom; 
			} 
			set 
			{ 
				if (value == null)
				{
					value = string.Empty;
				}
				if (_QuantityUom != value) 
				{
					_QuantityUom = value;
					PropertyHasChanged("QuantityUom");
				}
			} 
		} 
		
		protected decimal? _QuantityDisplay;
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
					_QuantityDisplay = value;
					PropertyHasChanged("QuantityDisplay");
				}
			} 
		} 
		
		protected int _ProdId;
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
					_ProdId = value;
					PropertyHasChanged("ProdId");
					PropertyHasChanged("ItemName");
					PropertyHasChanged("ItemDescription");
					}
			} 
		} 
		
		protected decimal? _Cost;
		public virtual decimal? Cost 
		{ 
			get 
			{ 
				return _Cost; 
			} 
			set 
			{ 
				if (_Cost != value) 
				{
					_Cost = value;
					PropertyHasChanged("Cost");
				}
			} 
		} 
		
		protected decimal? _TotalAverageCost;
		public virtual decimal? TotalAverageCost 
		{ 
			get 
			{ 
				return _TotalAverageCost; 
			} 
			set 
			{ 
				if (_TotalAverageCost != value) 
				{
					_TotalAverageCost = value;
					PropertyHasChanged("TotalAverageCost");
				}
			} 
		} 
		
		protected int _CostCurrencyId;
		public virtual int CostCurrencyId 
		{ 
			get 
			{ 
				return _CostCurrencyId; 
			} 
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
				return ItemCacheListManager.Instance.GetItemName(this.ProdId);
			}
		}
		public virtual string ItemDescription
		{
			get
			{
				return ItemCacheListManager.Instance.GetItemDescription(this.ProdId);
			}
		}

		public virtual QuantityUomStruct QuantityStruct
		{
			get
			{
				return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
			}
			set
			{
				bool changed = false;
				
				if (value.QuantityDisplay != this.QuantityDisplay)
				{
					this.QuantityDisplay = value.QuantityDisplay;
					changed = true;
				}
				if (value.QuantityUom != this.QuantityUom)
				{
					this.QuantityUom = value.QuantityUom;
					changed = true;
				}
				if (value.Quantity != this.Quantity)
				{
					this.Quantity = value.Quantity;
					changed = true;
				}

				if (changed)
				{
					NonPersistentPropertyHasChanged("QuantityUomStruct");
				}
			}
		}



		#endregion

		#region " Methods "

		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> rules = new List<BrokenRule>();

			foreach (Csla.Validation.BrokenRule rule in this.BrokenRulesCollection)
			{
				rules.Add(rule);
			}
			return rules;
		}

		protected override void AddBusinessRules()
		{
			this.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Sublocation", 100));
			this.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("QuantityUom", 20));

			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Cost", 22, 8));
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("TotalAverageCost", 22, 8));

			this.ValidationRules.AddRule(CommonValidationRules.LocationRequired, new RuleArgs("LocationId"));
			this.ValidationRules.AddRule(CommonValidationRules.ItemRequired, new RuleArgs("ProdId"));
			this.ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new RuleArgs("ProdId"));

			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");

			return true;
		}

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

		protected override object GetIdValue()
		{
			return _SalesOrderRestockLineId;
		}

		public static void DeleteSalesOrderRestockLine(int id)
		{
			if (!SalesOrderRestockLine.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove SalesOrderRestockLine");
			DataPortal.Delete(new Criteria(id));
		}

		#region " Cascade delete methods used by DeleteSelf method and cloning "
		
		#region " DoBeforeSave and DoAfterSave "
		
		internal virtual void GenDoBeforeSave(GenSalesOrder parent)
		{
			this.DoBeforeSave();
		}
		internal virtual void GenDoAfterSave(GenSalesOrder parent)
		{
			this.DoAfterSave();
		}

		internal virtual void DoBeforeSave()
		{
		}
		internal virtual void DoAfterSave()
		{
		}
		#endregion


		#endregion
		
				#region "Gen Clone Methods"
		
		public virtual void CloneFrom(SalesOrderRestockLine source)
		{
			CloneFrom(source, true);
		}
		protected virtual void CloneFrom(SalesOrderRestockLine source, bool doCustomCloneFrom)
		{

			_SalesOrderId = source._SalesOrderId;
			_Description = source._Description;
			_Quantity = source._Quantity;
			_LocationId = source._LocationId;
			_Sublocation = source._Sublocation;
			_HasRestocked = source._HasRestocked;
			_InventoryBatchLogId = source._InventoryBatchLogId;
			_QuantityUom = source._QuantityUom;
			_QuantityDisplay = source._QuantityDisplay;
			_ProdId = source._ProdId;
			_Cost = source._Cost;
			_TotalAverageCost = source._TotalAverageCost;
			_CostCurrencyId = source._CostCurrencyId;
			
			_Version = source._Version;
			
			MarkDirty();

			if (doCustomCloneFrom)
			{
				DoCustomCloneFrom(source);
			}

			ValidationRules.CheckRules();
		}
		
		internal virtual void DoCustomCloneFrom(SalesOrderRestockLine source)
		{
		}		
		
		#endregion
		
		
		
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
			return null;
		}

		#region " Id generator"
		private static int _lastId = -1;
		private static object _lastLockObject = new object();

		private int SetNewId()
		{
			int id;
			using (TimedLock lockObject = TimedLock.Lock(_lastLockObject))
			{
				id = _lastId--;
				if (id == int.MinValue)
				{
					id = -1;
					_lastId = -1;
				}
				_SalesOrderRestockLineId = id;
				return _SalesOrderRestockLineId;
			}
		}
		#endregion

		#region " FroceClean "

		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		#endregion
		
		#endregion
		
		#endregion
		#region " Constructors "
		protected GenSalesOrderRestockLine() //default constructor for standard factory method inserts
		{ 
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			AddPropertyChangedHandler();

			ValidationRules.CheckRules();
		}

		protected GenSalesOrderRestockLine(NullableDataReader dr) 
		{
			MarkAsChild();
			SetStaticDefaultValues();
			Fetch(dr);
			AddPropertyChangedHandler();

			ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{
			_QuantityUom = "";
		}
		#endregion
		
		#region " Data Access Methods "
		[System.NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(SalesOrderRestockLine));
		#region "Criteria Class"

		[System.Serializable]
		protected class Criteria : CriteriaBase
		{
			
			protected int _id;
			public int Id 
			{ 
				get 
				{ 
					return _id; 
				} 
			} 
			
			protected int _version = -1;
			
			public Criteria(int id) : base(typeof(SalesOrderRestockLine)) 
			{
				_id = id;
			}
			public int Version 
			{ 
				get 
				{ 
					return _version; 
				} 
			} 
		
			public Criteria(int id, int version) : base(typeof(SalesOrderRestockLine)) 
			{
				_id = id;
				_version = version;
			}
		
		}
		
		#endregion
		
		#region "Changed Version"
		
		public void ResetVersion() 
		{ 
			_Version = 0; 
		}
		
		#endregion
		
		#region " Marking as dirty or clean "

		internal void MarkAsDirty()
		{
			MarkDirty();
		}

		internal void MarkAsClean()
		{
			suppressUnknowPropertyChanged = true;
			MarkClean();
			suppressUnknowPropertyChanged = false;
		}

		private bool suppressUnknowPropertyChanged = false;
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}
		#endregion

		protected virtual Base.SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return Base.SqlErrorParser.PublicInstance;
		}

		protected virtual void DoBeforeSaveServer(SqlConnection cn) { }
		protected virtual void DoAfterSaveServer(SqlConnection cn) { }


		#region " 'Create' methodss base class ( create new )"
		
		[RunLocal]
		protected override void DataPortal_Create()
		{
			this.DoSetDefaultValues();
			ValidationRules.CheckRules();
		}
		
		//method created to be overridden by the generated business object to set default values
		public virtual void DoSetDefaultValues()
		{
		}
		#endregion
		
		#region " 'Fetch' method for base class (fetch data)"
		
		protected virtual void Fetch(NullableDataReader dr)
		{
			_SalesOrderRestockLineId = dr.GetInt32("SalesOrderRestockLineId");		
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);		
			_Version = dr.GetInt32("Version");			
			_SalesOrderId = dr.GetInt32("SalesOrderId");			
			_Description = dr.GetString("Description");			
			_Quantity = dr.GetDecimal("Quantity");			
			_LocationId = dr.GetInt32("LocationId");			
			_Sublocation = dr.GetString("Sublocation");			
			_HasRestocked = dr.GetBoolean("HasRestocked");			
			_InventoryBatchLogId = dr.GetNullableInt32("InventoryBatchLogId");			
			_QuantityUom = dr.GetString("QuantityUom");			
			_QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");			
			_ProdId = dr.GetInt32("ProdId");			
			_Cost = dr.GetNullableDecimal("Cost");			
			_TotalAverageCost = dr.GetNullableDecimal("TotalAverageCost");			
			_CostCurrencyId = dr.GetInt32("CostCurrencyId");			
			
			MarkOld();
			ValidationRules.CheckRules();
		}
		#endregion
		
		#region " 'Insert' and 'Update' methods for child class"
		internal virtual void Insert(GenSalesOrder parent, SqlConnection cn)
		{
			if (!this.IsDirty)
			{
				return;
			}
#if DEBUG
		log.DebugFormat("Inserting {0}", GetType().Name);
#endif
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderRestockLine_Create";
				
				cm.Parameters.AddWithValue("@LineNum", LineNum);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@LineNum", LineNum);
				cm.Parameters.AddWithValue("@Version", parent.Version);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@Version", parent.Version);
				cm.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cm.Parameters.AddWithValue("@Description", _Description);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@Description", Description);
				cm.Parameters.AddWithValue("@Quantity", _Quantity);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@Quantity", Quantity);
				cm.Parameters.AddWithValue("@LocationId", _LocationId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@LocationId", LocationId);
				cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@Sublocation", Sublocation);
				cm.Parameters.AddWithValue("@HasRestocked", _HasRestocked);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@HasRestocked", HasRestocked);
				cm.Parameters.AddWithValue("@InventoryBatchLogId", _InventoryBatchLogId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@InventoryBatchLogId", InventoryBatchLogId);
				cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@QuantityUom", QuantityUom);
				cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@QuantityDisplay", QuantityDisplay);
				cm.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@ProdId", ProdId);
				cm.Parameters.AddWithValue("@Cost", _Cost);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@Cost", Cost);
				cm.Parameters.AddWithValue("@TotalAverageCost", _TotalAverageCost);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@TotalAverageCost", TotalAverageCost);
				cm.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Create", "@CostCurrencyId", CostCurrencyId);

				SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);			
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				
				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);			
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				
				cm.ExecuteNonQuery();
				_SalesOrderRestockLineId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				_Version = parent.Version;
			}
			MarkOld();
		}

		internal virtual void Update(GenSalesOrder parent, SqlConnection cn)  
		{
#if DEBUG
		log.DebugFormat("Updating {0}", GetType().Name);
#endif
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderRestockLine_Update";
				
				cm.Parameters.AddWithValue("@LineNum", LineNum);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@LineNum", LineNum);
				cm.Parameters.AddWithValue("@SalesOrderRestockLineId", _SalesOrderRestockLineId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@SalesOrderRestockLineId", SalesOrderRestockLineId);
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@Timestamp", Timestamp);
				cm.Parameters.AddWithValue("@SalesOrderId", parent.SalesOrderId);
				cm.Parameters.AddWithValue("@Description", _Description);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@Description", Description);
				cm.Parameters.AddWithValue("@Quantity", _Quantity);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@Quantity", Quantity);
				cm.Parameters.AddWithValue("@LocationId", _LocationId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@LocationId", LocationId);
				cm.Parameters.AddWithValue("@Sublocation", _Sublocation);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@Sublocation", Sublocation);
				cm.Parameters.AddWithValue("@HasRestocked", _HasRestocked);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@HasRestocked", HasRestocked);
				cm.Parameters.AddWithValue("@InventoryBatchLogId", _InventoryBatchLogId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@InventoryBatchLogId", InventoryBatchLogId);
				cm.Parameters.AddWithValue("@QuantityUom", _QuantityUom);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@QuantityUom", QuantityUom);
				cm.Parameters.AddWithValue("@QuantityDisplay", _QuantityDisplay);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@QuantityDisplay", QuantityDisplay);
				cm.Parameters.AddWithValue("@ProdId", _ProdId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@ProdId", ProdId);
				cm.Parameters.AddWithValue("@Cost", _Cost);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@Cost", Cost);
				cm.Parameters.AddWithValue("@TotalAverageCost", _TotalAverageCost);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@TotalAverageCost", TotalAverageCost);
				cm.Parameters.AddWithValue("@CostCurrencyId", _CostCurrencyId);
				UsageTracker.Instance.QueueUpField("SO_SalesOrderRestockLine_Update", "@CostCurrencyId", CostCurrencyId);

				SqlParameter param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);
				SqlParameter version = new SqlParameter("@newVersion", SqlDbType.Int);
				version.Direction = ParameterDirection.Output;
				cm.Parameters.Add(version);
				
				cm.ExecuteNonQuery();
				_Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;
				_Version = (int)cm.Parameters["@newVersion"].Value;
			}

			MarkOld();
		}
		
		#region " 'DeleteSelf' and 'Delete' for the base class"
		
		internal virtual void DeleteSelf(GenSalesOrder parent, SqlConnection cn)
		{
			if (!this.IsDirty)
			{
				return;
			}
				
			if (this.IsNew)
			{
				return;
			}
#if DEBUG
		log.DebugFormat("Deleting `{0}'", GetType().Name);
#endif
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "SO_SalesOrderRestockLine_Delete";
				cm.Parameters.AddWithValue("@SalesOrderRestockLineId", _SalesOrderRestockLineId);

				cm.ExecuteNonQuery();
			}

			MarkNew();
		}
		
		#endregion
		
		#endregion
		#endregion
	}
}
