using System;
using SI = System.Security.Permissions;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Renrenex.Rapid.Base;

using Csla;
using Csla.Validation;
using Csla.Security;
using Csla.Data;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Generated child business object for one purchase order row. Its CSLA identity is a
	/// per-instance negative number, not PurchaseOrderId.
	/// </summary>
	[Serializable]
	public class GenVendorPurchaseOrder : RenrenexBusinessBase<VendorPurchaseOrder>, IRenrenexBusinessBase
	{
		#region Business Methods

		#region Properties
		protected int _PurchaseOrderId;
		[System.ComponentModel.DataObjectField(true)]
		public virtual int PurchaseOrderId
		{
			get { return _PurchaseOrderId; }
			set
			{
				// The change is raised only when the value differs, so assigning the same value
				// leaves the object's dirty state alone.
				if (_PurchaseOrderId != value)
				{
					_PurchaseOrderId = value;   
					PropertyHasChanged("PurchaseOrderId");
				}
			}
		}
		protected int _Version;
		public virtual int Version
		{
			get { return _Version; }
			set
			{
				if (_Version != value)
				{
					_Version = value;   
					PropertyHasChanged("Version");
				}
			}
		}
		protected string _OrderNumber = String.Empty;
		public virtual string OrderNumber
		{
			get { return _OrderNumber; }
			set
			{
				// Null is stored as an empty string, so OrderNumber is never null and null
				// compares equal to "".
				if (value == null) value = string.Empty;
				if (_OrderNumber != value)
				{
					_OrderNumber = value;   
					PropertyHasChanged("OrderNumber");
				}
			}
		}
		protected SmartDate _OrderDate;
		public virtual SmartDate OrderDate
		{
			get { return _OrderDate; }
			set
			{
				if (_OrderDate != value)
				{
					_OrderDate = value;   
					PropertyHasChanged("OrderDate");
				}
			}
		}
		protected int _OrderStatus;
		public virtual int OrderStatus
		{
			get { return _OrderStatus; }
			set
			{
				if (_OrderStatus != value)
				{
					_OrderStatus = value;   
					PropertyHasChanged("OrderStatus");
				}
			}
		}
		protected decimal? _Total;
		public virtual decimal? Total
		{
			get { return _Total; }
			set
			{
				if (_Total != value)
				{
					_Total = value;   
					PropertyHasChanged("Total");
				}
			}
		}
		protected decimal? _AmountPaid;
		public virtual decimal? AmountPaid
		{
			get { return _AmountPaid; }
			set
			{
				if (_AmountPaid != value)
				{
					_AmountPaid = value;   
					PropertyHasChanged("AmountPaid");
				}
			}
		}
		protected decimal? _BalanceDue;
		public virtual decimal? BalanceDue
		{
			get { return _BalanceDue; }
			set
			{
				if (_BalanceDue != value)
				{
					_BalanceDue = value;   
					PropertyHasChanged("BalanceDue");
				}
			}
		}
		protected int _CurrencyId;
		public virtual int CurrencyId
		{
			get { return _CurrencyId; }
			set
			{
				if (_CurrencyId != value)
				{
					_CurrencyId = value;   
					PropertyHasChanged("CurrencyId");
				}
			}
		}
		
		#endregion
		#region CSLA Required Methods




		/// <summary>
		/// Returns a separate list, so callers can keep or change it without touching the live
		/// broken-rules collection.
		/// </summary>
		public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			System.Collections.Generic.List<Csla.Validation.BrokenRule> _Results = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule _Rule in this.BrokenRulesCollection)
			{
				_Results.Add(_Rule);	
			}
			return _Results;
		}


		/// <summary>
		/// Override this method to set up business rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Adding a rule that will be executed for all languages
			ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision, new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs("Total", 23, 5));
			// Each decimal column gets its own precision limit, and these must match the database
			// columns. Total, AmountPaid and BalanceDue differ in total digits, but all three
			// allow 5 decimal places.
			ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision, new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs("AmountPaid", 22, 5));
			ValidationRules.AddRule(Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision, new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs("BalanceDue", 25, 5));
			// Called after the generated rules so that subclasses can add to them.
			DoAddCustomBusinessRules();
		}
		protected virtual void DoAddCustomBusinessRules()
		{
			// place custom business rules here!
		}

		public bool NoNeedForSaving()
		{
			// Child objects are never saved on their own, so calling this on a child always
			// throws. The return below is never reached.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}



		/// <summary>
		/// Override this method to set up authorization rules for users
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Verifies if CreateObject may be called.  This can be used to check What roles/credentials may create the given object.
		/// </summary>
		/// <returns>A True/False value indicating if CreateObject may be called by the currently logged in user.</returns>
		public virtual bool CanAddObject()
		{
			return true;
		}
		/// <summary>
		/// Verifies if GetObject may be called.  This can be used to check What roles/credentials may retrieve the given object.
		/// </summary>
		/// <returns>A True/False value indicating if GetObject may be called by the currently logged in user.</returns>
		public virtual bool CanGetObject()
		{
			return true;
		}
		/// <summary>
		/// Verifies if DeleteObject may be called.  This can be used to check what roles/credentials may delete the given object.
		/// </summary>
		/// <returns>A True/False value indicating if DeleteObject may be called by the currently logged in user.</returns>
		public virtual bool CanDeleteObject()
		{
			bool result = true;

			return result;
		}
		/// <summary>
		/// Verifies if EditObject may be called.  This can be used to check what roles/credentials may save/update the given object.
		/// </summary>
		/// <returns>A True/False value indicating if EditObject may be called by the currently logged in user.</returns>
		public virtual bool CanEditObject()
		{
			bool result = true;

			return result;
		}
		/// <summary>
		/// Shared counter for temporary ids across all instances. Access to it goes through
		/// _lastLockObject.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		private int _myId ;
		protected override object GetIdValue()
		{
			// Equality and identity in CSLA use this per-instance id, so two objects loaded from
			// the same row still count as distinct.
			return _myId ;
		}

		
		public void CloneFrom(VendorPurchaseOrder source)
		{
			// The fields are written directly, bypassing the setters, so no per-property change
			// events are raised. MarkDirty below then flags the object as changed once.
			_PurchaseOrderId = source._PurchaseOrderId;
			_Version = source._Version;
			_OrderNumber = source._OrderNumber;
			_OrderDate = source._OrderDate;
			_OrderStatus = source._OrderStatus;
			_Total = source._Total;
			_AmountPaid = source._AmountPaid;
			_BalanceDue = source._BalanceDue;
			_CurrencyId = source._CurrencyId;
			
			MarkDirty();
		}
		/// <summary>
		/// Hands out -1, -2, -3 and so on, one per new instance. When the counter reaches
		/// int.MinValue it restarts at -1, so ids can repeat only after about two billion
		/// instances.
		/// </summary>
		private int SetNewId()
		{
			int tmpID;
			using (TimedLock.Lock(_lastLockObject))
			{
				tmpID = _lastId--;
				if (tmpID == int.MinValue)
				{
					tmpID = -1;
					_lastId = -1;
				}
				_myId = tmpID;
				return _myId;
			}
		}       

		#endregion

		#region Constructor and Factory Methods

		protected GenVendorPurchaseOrder(){ 
			// The id must be set first, because marking the object and checking rules can already
			// rely on GetIdValue.
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Loads a VendorPurchaseOrder object from the given SafeDataReader.
		/// </summary>
		/// <param name="dr">The SafeDataReader to use.</param>
		protected GenVendorPurchaseOrder(NullableDataReader dr)
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			// Fields are loaded before rules are checked, so validation runs against database
			// values rather than defaults.
			Fetch(dr);
			ValidationRules.CheckRules();
		}
		protected virtual void SetStaticDefaultValues()
		{
			// set default values
		}

		#endregion

		#region Exists

		/// <summary>
		/// Subclasses can override this to translate SQL errors differently.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}


		/// <summary>
		/// Creation runs on the client without a database round trip.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}


		/// <summary>
		/// Sets default values for new CSLA business objects.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		#region DataPortal

		/// <summary>
		/// Static fields are not serialized anyway; this logger is created once per type.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(VendorPurchaseOrder));

		protected virtual void Fetch(NullableDataReader dr)
		{
			_PurchaseOrderId = System.Convert.ToInt32(dr.GetInt32("PurchaseOrderId"));
			_Version = System.Convert.ToInt32(dr.GetInt32("Version"));
			_OrderNumber = dr.GetString("OrderNumber");
			_OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
			_OrderStatus = System.Convert.ToInt32(dr.GetInt32("OrderStatus"));
			_Total = dr.GetNullableDecimal("Total");
			_AmountPaid = dr.GetNullableDecimal("AmountPaid");
			_BalanceDue = dr.GetNullableDecimal("BalanceDue");
			_CurrencyId = System.Convert.ToInt32(dr.GetInt32("CurrencyId"));
			
			// Marks the loaded row as existing and unchanged, so it is not treated as an insert.
			MarkOld();
			ValidationRules.CheckRules();
		}
		
		



		#endregion

		#endregion
		#endregion

	}
}
