/*
 * Holds one order-history row for an item as a CSLA child business object, along with a list of
 * such rows and a command that fills the list from a stored procedure. The command passes a
 * product id to the procedure, wraps the reader, and hands it to
 * ItemOrderHistoryList.GetItemOrderHistoryList. The list's Fetch then adds one
 * ItemOrderHistory.GetItemOrderHistory result per row. Each item takes a negative id from a static
 * counter shared by all instances, and that id is what GetIdValue reports. Property setters raise
 * change notifications only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenItemOrderHistory : RenrenexBusinessBase<ItemOrderHistory>, IRenrenexBusinessBase, IObjectWithItemAndQuantity, IObjectWithItem, IObjectWithBasicQuantity
	{
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ItemOrderHistory));

		protected int _ProdId;
		/// <summary>
		/// ItemName and ItemDescription are computed from ProdId, so a change here also notifies
		/// binding that both of them changed.
		/// </summary>
		public virtual int ProdId
		{
			get { return _ProdId; }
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

		protected int	_OrderType;
		public virtual int OrderType
		{
			get { return _OrderType; }
			set
			{
				if (_OrderType != value)
				{
					_OrderType = value;
					this.PropertyHasChanged("OrderType");
				}
			}
		}

		protected int	_OrderId;
		public virtual int OrderId
		{
			get { return _OrderId; }
			set
			{
				if (_OrderId != value)
				{
					_OrderId = value;
					this.PropertyHasChanged("OrderId");
				}
			}
		}

		/// <summary>
		/// A null assignment is turned into String.Empty before the comparison, so the field never
		/// holds null; the other string properties follow the same rule.
		/// </summary>
		protected string _OrderNumber = String.Empty;
		public virtual string OrderNumber
		{
			get { return _OrderNumber; }
			set
			{
				if(value == null) value = String.Empty;
				if (_OrderNumber != value)
				{
					_OrderNumber = value;
					this.PropertyHasChanged("OrderNumber");
				}
			}
		}

		protected string _CustomerVendorName = String.Empty;
		public virtual string CustomerVendorName
		{
			get { return _CustomerVendorName; }
			set
			{
				if(value == null) value = String.Empty;
				if (_CustomerVendorName != value)
				{
					_CustomerVendorName = value;
					this.PropertyHasChanged("CustomerVendorName");
				}
			}
		}

		/// <summary>
		/// Fetch always sets this field to a non-null SmartDate built from the reader's DateTime,
		/// so null arises only on objects that were not fetched.
		/// </summary>
		protected Nullable<global::Csla.SmartDate>	_OrderDate;
		public virtual Nullable<global::Csla.SmartDate> OrderDate
		{
			get { return _OrderDate; }
			set
			{
				if (_OrderDate != value)
				{
					_OrderDate = value;
					this.PropertyHasChanged("OrderDate");
				}
			}
		}

		protected int	_OrderStatus;
		public virtual int OrderStatus
		{
			get { return _OrderStatus; }
			set
			{
				if (_OrderStatus != value)
				{
					_OrderStatus = value;
					this.PropertyHasChanged("OrderStatus");
				}
			}
		}

		protected Nullable<decimal>	_OrderTotal;
		public virtual Nullable<decimal> OrderTotal
		{
			get { return _OrderTotal; }
			set
			{
				if (_OrderTotal != value)
				{
					_OrderTotal = value;
					this.PropertyHasChanged("OrderTotal");
				}
			}
		}

		protected decimal	_Quantity;
		public virtual decimal Quantity
		{
			get { return _Quantity; }
			set
			{
				if (_Quantity != value)
				{
					_Quantity = value;
					this.PropertyHasChanged("Quantity");
				}
			}
		}

		protected string _QuantityUom = String.Empty;
		public virtual string QuantityUom
		{
			get { return _QuantityUom; }
			set
			{
				if(value == null) value = String.Empty;
				if (_QuantityUom != value)
				{
					_QuantityUom = value;
					this.PropertyHasChanged("QuantityUom");
				}
			}
		}

		protected Nullable<decimal>	_QuantityDisplay;
		public virtual Nullable<decimal> QuantityDisplay
		{
			get { return _QuantityDisplay; }
			set
			{
				if (_QuantityDisplay != value)
				{
					_QuantityDisplay = value;
					this.PropertyHasChanged("QuantityDisplay");
				}
			}
		}

		protected string _Uom = String.Empty;
		public virtual string Uom
		{
			get { return _Uom; }
			set
			{
				if(value == null) value = String.Empty;
				if (_Uom != value)
				{
					_Uom = value;
					this.PropertyHasChanged("Uom");
				}
			}
		}

		protected Nullable<decimal>	_UnitPrice;
		public virtual Nullable<decimal> UnitPrice
		{
			get { return _UnitPrice; }
			set
			{
				if (_UnitPrice != value)
				{
					_UnitPrice = value;
					this.PropertyHasChanged("UnitPrice");
				}
			}
		}

		protected Nullable<decimal>	_SubTotal;
		public virtual Nullable<decimal> SubTotal
		{
			get { return _SubTotal; }
			set
			{
				if (_SubTotal != value)
				{
					_SubTotal = value;
					this.PropertyHasChanged("SubTotal");
				}
			}
		}

		protected Nullable<int>	_CurrencyId;
		public virtual Nullable<int> CurrencyId
		{
			get { return _CurrencyId; }
			set
			{
				if (_CurrencyId != value)
				{
					_CurrencyId = value;
					this.PropertyHasChanged("CurrencyId");
				}
			}
		}

		/// <summary>
		/// Neither value is stored on the object; each read asks the item cache using the current
		/// ProdId.
		/// </summary>
		public string ItemName { get { return ItemCacheListManager.Instance.GetItemName(ProdId); } }
		public virtual string ItemDescription { get { return ItemCacheListManager.Instance.GetItemDescription(ProdId); } }

		/// <summary>
		/// The getter builds a new struct on every read. The setter assigns each changed part
		/// through its own property, so each part raises its own notification, then sends one extra
		/// non-persistent notification if anything changed.
		/// </summary>
		public virtual QuantityUomStruct QuantityStruct
		{
			get { return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom); }
			set
			{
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

				if (value.Quantity != Quantity)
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

		/// <summary>
		/// The broken rules are copied into a new list, so callers can add or remove entries
		/// without touching the object's own rule collection.
		/// </summary>
		public virtual List<global::Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<global::Csla.Validation.BrokenRule> retEnum = new List<global::Csla.Validation.BrokenRule>();

			foreach (global::Csla.Validation.BrokenRule item in BrokenRulesCollection)
			{
				retEnum.Add(item);
			}

			return retEnum;
		}

		/// <summary>
		/// Rules are bound to properties by name strings, so renaming a property means editing the
		/// matching string here. ProdId carries two separate rules, and subclasses add theirs
		/// afterwards through DoAddCustomBusinessRules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("OrderTotal", 21, 5));

			
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Quantity", 18, 4));

			
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QuantityDisplay", 18, 4));

			
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("UnitPrice", 18, 5));

			
			this.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("SubTotal", 21, 5));

			
			this.ValidationRules.AddRule(CommonValidationRules.ItemRequired, new global::Csla.Validation.RuleArgs("ProdId"));

			
			this.ValidationRules.AddRule(CommonValidationRules.ProdIdRequired, new global::Csla.Validation.RuleArgs("ProdId"));

			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules() {}

		/// <summary>
		/// This counter is shared by every instance, starts at -1 and counts downward, which keeps
		/// temporary ids negative.
		/// </summary>
		static int _lastId = -1;
		static object _lastLockObject = new object();
		int _myId;
		int SetNewId()
		{
			int ret;

			using (var l = TimedLock.Lock(_lastLockObject))
			{
				// The post-decrement hands out the current value and then lowers the counter: the
				// first call returns -1 and leaves -2, and the next call returns -2.
				ret = _lastId--;
				// Once int.MinValue is reached, the decrement would wrap the counter, so both the
				// result and the counter restart at -1. Ids handed out before that point can then
				// repeat.
				if (ret == int.MinValue)
				{
					ret = -1;
					_lastId = -1;
				}
				_myId = ret;
				ret = _myId;
			}

			return ret;
		}

		/// <summary>
		/// Order matters here: the id comes first, then the child flag, then the defaults, and the
		/// rules are checked last against those defaults.
		/// </summary>
		protected GenItemOrderHistory()
		{
			SetNewId();

			MarkAsChild();
			this.SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Fetch runs after SetStaticDefaultValues, so the values loaded from the database
		/// overwrite any static defaults.
		/// </summary>
		protected GenItemOrderHistory(NullableDataReader dr)
		{
			SetNewId();

			MarkAsChild();
			this.SetStaticDefaultValues();
			Fetch(dr);
			ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{

		}

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// RunLocal makes CSLA run this create step in the caller's process instead of sending it
		/// through the data portal.
		/// </summary>
		[global::Csla.RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{

		}

		/// <summary>
		/// Fields are written directly, not through the setters, so loading raises no change
		/// notifications. MarkOld then flags the object as existing and unchanged.
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			_ProdId = dr.GetInt32("ProdId");
			_OrderType = dr.GetInt32("OrderType");
			_OrderId = dr.GetInt32("OrderId");
			_OrderNumber = dr.GetString("OrderNumber");
			_CustomerVendorName = dr.GetString("CustomerVendorName");
			_OrderDate = new global::Csla.SmartDate(dr.GetDateTime("OrderDate"));
			_OrderStatus = dr.GetInt32("OrderStatus");
			_OrderTotal = dr.GetNullableDecimal("OrderTotal");
			_Quantity = dr.GetDecimal("Quantity");
			_QuantityUom = dr.GetString("QuantityUom");
			_QuantityDisplay = dr.GetNullableDecimal("QuantityDisplay");
			_Uom = dr.GetString("Uom");
			_UnitPrice = dr.GetNullableDecimal("UnitPrice");
			_SubTotal = dr.GetNullableDecimal("SubTotal");
			_CurrencyId = dr.GetNullableInt32("CurrencyId");
			MarkOld();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Child objects leave this decision to the root. The call hands that message to
		/// ApplicationFlowException.ThrowNewApplicationFlowException.
		/// </summary>
		public bool NoNeedForSaving()
		{
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}

		#region Data Access

			protected override void AddAuthorizationRules()
		{   
			
		}

		/// <summary>
		/// All four permission checks return true unconditionally; subclasses can override them to
		/// restrict access.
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
		/// The temporary negative id, not any database key, serves as the identity CSLA uses for
		/// this object.
		/// </summary>
		protected override object GetIdValue()
		{
			return _myId;
		}
		#region ICloneFrom implementation
		/// <summary>
		/// This will set this object properties to match the source's object properties,
		/// while not duplicating the really unique stuffs like Ids and Timestamps.
		/// Also some private fields like _lastId can't be copied because each object has to be unique.
		/// </summary>
		/// <param name="source"></param>
		public void CloneFrom(ItemOrderHistory source)
		{
			// The fields are copied directly, with no notifications, and _myId is left alone, so
			// the copy keeps its own identity. Strings and SmartDate values cannot be changed
			// through a shared reference. MarkDirty at the end makes the copy count as changed.
			this._OrderDate = source._OrderDate;
			this._OrderStatus = source._OrderStatus;
			this._OrderTotal = source._OrderTotal;
			this._OrderType = source._OrderType;
			this._OrderId = source._OrderId;
			this._OrderNumber = source._OrderNumber;
			this._CustomerVendorName = source._CustomerVendorName;
			this._ProdId = source._ProdId;
			this._Quantity = source._Quantity;
			this._QuantityUom = source._QuantityUom;
			this._QuantityDisplay = source._QuantityDisplay;
			this._Uom = source._Uom;
			this._UnitPrice = source._UnitPrice;
			this._SubTotal = source._SubTotal;
			this._CurrencyId = source._CurrencyId;
			MarkDirty();
		}
		#endregion
		#endregion

	}

	[Serializable]
	public class GenItemOrderHistoryList : global::Csla.BusinessListBase<ItemOrderHistoryList, ItemOrderHistory>
	{
		/// <summary>
		/// Matching is by reference, not by equality, and the result is 1-based: the item at index
		/// 0 returns 1, and an item not in the list returns null.
		/// </summary>
		public virtual int? GetLineNumber(ItemOrderHistory item)
		{
			for(int i = 0; i < Count; i++)
			{
				if(object.ReferenceEquals(item, this[i]))
				{
					return ((int?)(i + 1));
				}
			}
			return null;
		}

		/// <summary>
		/// All three add paths run the same steps: create the item, add it to the list, then apply
		/// DoSetDefaultValues once the item is already a member.
		/// </summary>
		public virtual void AddNewItemOrderHistory()
		{
			ItemOrderHistory newItemOrderHistory = ItemOrderHistory.NewItemOrderHistory();
			Add(newItemOrderHistory);
			newItemOrderHistory.DoSetDefaultValues();
		}

		public ItemOrderHistory AddNew()
		{
			ItemOrderHistory newItemOrderHistory = ItemOrderHistory.NewItemOrderHistory();
			Add(newItemOrderHistory);
			newItemOrderHistory.DoSetDefaultValues();
			return newItemOrderHistory;
		}

		/// <summary>
		/// BindingList calls this override when a bound grid or control requests a new row; that
		/// works only because the constructor sets AllowNew.
		/// </summary>
		protected override object AddNewCore()
		{
			ItemOrderHistory newItemOrderHistory = ItemOrderHistory.NewItemOrderHistory();
			Add(newItemOrderHistory);
			newItemOrderHistory.DoSetDefaultValues();
			return newItemOrderHistory;
		}

		protected GenItemOrderHistoryList()
		{
			AllowNew = true;
			MarkAsChild();
		}
		
		#region ICloneFrom implementation
		/// <summary>
		/// This will set this list's properties to match the source's object properties,
		/// Will clear out all old items that this list used to contain.
		/// </summary>
		/// <param name="source"></param>
		public virtual void CloneFrom(ItemOrderHistoryList source)
		{
			// List events are switched off so bound controls are not updated once per removal and
			// once per addition.
			this.RaiseListChangedEvents = false;
			//remove all
			List<ItemOrderHistory> toDel = new List<ItemOrderHistory>((IEnumerable<ItemOrderHistory>)this);
			// The removals go through a snapshot list, because removing items while enumerating
			// this list directly would break the enumeration.
			foreach (ItemOrderHistory item in toDel)
			{
				this.Remove(item);
			}
			//Create  all
			ItemOrderHistory newItem;
			foreach (ItemOrderHistory item in source)
			{
				// Each copy is a fresh item with its own negative id, and its fields come from the
				// source item through the item-level CloneFrom.
				newItem = ItemOrderHistory.NewItemOrderHistory();
				newItem.CloneFrom(item);
				this.Add(newItem);
			}
			this.RaiseListChangedEvents = true;
		}
		#endregion

		internal virtual void Fetch(NullableDataReader dr)
		{
			this.RaiseListChangedEvents = false;
			// Clear empties the list before loading, so calling Fetch twice does not duplicate
			// rows; each row the reader returns adds exactly one item.
			this.Clear();
			while (dr.Read())
			{
				Add(ItemOrderHistory.GetItemOrderHistory(dr));
			}
			this.RaiseListChangedEvents = true;
		}

		public virtual List<ItemOrderHistory> ExportToList()
		{
			// The returned list is new, but it holds the same item objects, so edits to its items
			// show in this collection while adding or removing entries does not.
			List<ItemOrderHistory> retList = new List<ItemOrderHistory>();
			foreach (var item in this)
			{
				retList.Add(item);
			}
			return retList;
		}

		#region Commands

		[Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			/// <summary>
			/// ProdId is the only value sent to the procedure, and it may be null.
			/// </summary>
			internal int? ProdId;

			internal ItemOrderHistoryList list;

			public GenGetFromStoredProcedureCommand(int? ProdId)
			{
				this.ProdId = ProdId;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (var cm0 = ConnectionManager.GetManager())
				{
					var con0 = cm0.Connection;
					using (var cm = con0.CreateCommand())
					{
						cm.CommandType = System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_BASE_Item_GetItemOrderHistory";
						AddParameters(cm);
						
						// The reader is wrapped in NullableDataReader and disposed before output
						// parameters are read, because SqlClient fills output parameters only
						// after the reader is closed.
						using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							this.list = ItemOrderHistoryList.GetItemOrderHistoryList(dr);
						}
						ExtractOutputParameters(cm);
					}
				}
			}

			protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
			{
				cm.Parameters.AddWithValue("@ProdId",  this.ProdId);
			}

			/// <summary>
			/// This does nothing by default; an override can read output parameter values after the
			/// list has been loaded.
			/// </summary>
			public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
			{
				
			}
		}
		#endregion
	}
}
