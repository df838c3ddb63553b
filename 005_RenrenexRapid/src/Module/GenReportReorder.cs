/*
 * Holds one row of a reorder report as a CSLA child business object. The row covers product name
 * and category, stock quantities, reorder thresholds, vendor and cost fields, and ten product and
 * ten vendor custom strings. The data-reader constructor gives each instance a negative local id,
 * marks it as a child and runs the default-value hook. Fetch then copies each column into the
 * protected fields, marks the object old and runs validation. CloneFrom copies the same fields
 * from another ReportReorder and marks it dirty. The Nn* properties turn null into zero, the Str*
 * properties format values through StringUtil, and subclasses extend behaviour through the virtual
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// CloneFrom reads protected fields through a ReportReorder instance, which C# only permits
	/// when ReportReorder is this class or derives from it, so the generic argument is the concrete
	/// subclass of this type.
	/// </summary>
	[Serializable]
	public class GenReportReorder : RenrenexBusinessBase<ReportReorder>, IObjectWithCategory
	{

		#region Business Methods

		/// <summary>
		/// Only CategoryId and the four stock quantities besides SlackQuantity are non-nullable
		/// among these numerics; the nullable ones stay null when their column is null because
		/// Fetch reads them with the GetNullable* methods.
		/// </summary>
		protected int _CategoryId;
		protected decimal _QtyOnHand;
		protected decimal _QtyAvailable;
		protected decimal _QtyOnOrder;
		protected decimal _QtyReserved;
		/// <summary>
		/// ReorderPoint, ReorderQuantity, CurrencyId and both costs are protected; outside code
		/// reaches them only through the Nn* zero-for-null values or the Str* formatted text.
		/// </summary>
		protected decimal? _ReorderPoint;
		protected decimal _SlackQuantity;
		protected decimal? _ReorderQuantity;
		protected int? _CurrencyId;
		protected decimal? _CuFCost;
		protected decimal? _CuHCost;

		/// <summary>
		/// Override this when the default CurrencyId reference (for Format) must be polymorphic
		/// </summary>
		protected virtual int? GetDefaultForeignCurrencyId()
		{
			// StrCuFCost passes this value to GetCurrencyFigure, so by default the foreign cost is
			// shown in the row's own currency, which may be null.
			return CurrencyId;
		}

		public virtual string ProductName
		{
			get
			{
				return _ProductName;
			}
			set
			{
				_ProductName = value;
			}
		}

		public virtual string ProductDescription
		{
			get
			{
				return _ProductDescription;
			}
			set
			{
				_ProductDescription = value;
			}
		}

		public virtual int CategoryId
		{
			get
			{
				return _CategoryId;
			}
			set
			{
				_CategoryId = value;
			}
		}

		public string CategoryName
		{
			get
			{
				// Nothing is stored here; each read asks the shared category cache, so a renamed
				// category shows the cache's current name.
				return CategoryCacheListManager.Instance.GetCategoryName(CategoryId);
			}
		}

		public int CategoryOrder
		{
			get
			{
				// The ordinal comes from the static category mapping, with 0 passed as the value
				// for a CategoryId that has no entry.
				return Category.CategoryIdToOrdinalMapping.GetWithDefault(CategoryId, 0);
			}
		}

		public string StrCategoryOrder
		{
			get
			{
				// Zero-padding to eight digits makes text sorting agree with numeric order:
				// ordinal 7 gives "00000007" and 12 gives "00000012", so 7 sorts first, whereas
				// "7" would sort after "12".
				return CategoryOrder.ToString("D8");
			}
		}

		public virtual decimal QtyOnHand
		{
			get
			{
				return _QtyOnHand;
			}
			set
			{
				_QtyOnHand = value;
			}
		}

		public virtual string StrQtyOnHand
		{
			get
			{
				// This reads the backing field, not the virtual QtyOnHand property, so a subclass
				// override of QtyOnHand does not change this text; the other Str* quantity
				// properties follow the same pattern.
				return StringUtil.GetUomQuantity(Uom, _QtyOnHand);
			}
		}

		public virtual decimal QtyAvailable
		{
			get
			{
				return _QtyAvailable;
			}
			set
			{
				_QtyAvailable = value;
			}
		}

		public virtual string StrQtyAvailable
		{
			get
			{
				return StringUtil.GetUomQuantity(Uom, _QtyAvailable);
			}
		}

		public virtual decimal QtyOnOrder
		{
			get
			{
				return _QtyOnOrder;
			}
			set
			{
				_QtyOnOrder = value;
			}
		}

		public virtual string StrQtyOnOrder
		{
			get
			{
				return StringUtil.GetUomQuantity(Uom, _QtyOnOrder);
			}
		}

		public virtual decimal QtyReserved
		{
			get
			{
				return _QtyReserved;
			}
			set
			{
				_QtyReserved = value;
			}
		}

		public virtual string StrQtyReserved
		{
			get
			{
				return StringUtil.GetUomQuantity(Uom, _QtyReserved);
			}
		}

		protected virtual decimal? ReorderPoint
		{
			get
			{
				return _ReorderPoint;
			}
			set
			{
				_ReorderPoint = value;
			}
		}

		public decimal NnReorderPoint
		{
			// A row with no reorder point reads as 0 here, while StrReorderPoint receives the null
			// itself.
			get { return ReorderPoint ?? 0; }
		}

		public virtual string StrReorderPoint
		{
			get
			{
				// The nullable field goes straight to the formatter, so how a missing reorder
				// point is displayed is decided inside GetUomQuantity.
				return StringUtil.GetUomQuantity(Uom, _ReorderPoint);
			}
		}

		public virtual decimal SlackQuantity
		{
			get
			{
				return _SlackQuantity;
			}
			set
			{
				_SlackQuantity = value;
			}
		}

		public virtual string StrSlackQuantity
		{
			get
			{
				return StringUtil.GetUomQuantity(Uom, _SlackQuantity);
			}
		}

		protected virtual decimal? ReorderQuantity
		{
			get
			{
				return _ReorderQuantity;
			}
			set
			{
				_ReorderQuantity = value;
			}
		}

		public decimal NnReorderQuantity
		{
			get { return ReorderQuantity ?? 0; }
		}

		public virtual string StrReorderQuantity
		{
			get
			{
				return StringUtil.GetUomQuantity(Uom, _ReorderQuantity);
			}
		}

		public virtual string DefaultVendor
		{
			get
			{
				return _DefaultVendor;
			}
			set
			{
				_DefaultVendor = value;
			}
		}

		protected virtual int? CurrencyId
		{
			get
			{
				return _CurrencyId;
			}
			set
			{
				_CurrencyId = value;
			}
		}

		protected virtual decimal? CuFCost
		{
			get
			{
				return _CuFCost;
			}
			set
			{
				_CuFCost = value;
			}
		}

		public decimal NnCuFCost
		{
			get { return CuFCost ?? 0; }
		}

		public virtual string StrCuFCost
		{
			get
			{
				// The currency comes from the overridable hook rather than the CurrencyId
				// property, so a subclass can change the display currency without changing the
				// stored id.
				return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFCost);
			}
		}

		protected virtual decimal? CuHCost
		{
			get
			{
				return _CuHCost;
			}
			set
			{
				_CuHCost = value;
			}
		}

		public decimal NnCuHCost
		{
			get { return CuHCost ?? 0; }
		}

		public virtual string StrCuHCost
		{
			get
			{
				// The home cost is formatted and rounded without any currency id, unlike the
				// foreign cost above.
				return StringUtil.GetCurrencyFigureAndRound(_CuHCost);
			}
		}

		public virtual string Uom
		{
			get
			{
				return _Uom;
			}
			set
			{
				_Uom = value;
			}
		}

		public virtual string ProductCustom1
		{
			get
			{
				return _ProductCustom1;
			}
			set
			{
				_ProductCustom1 = value;
			}
		}

		public virtual string ProductCustom2
		{
			get
			{
				return _ProductCustom2;
			}
			set
			{
				_ProductCustom2 = value;
			}
		}

		public virtual string ProductCustom3
		{
			get
			{
				return _ProductCustom3;
			}
			set
			{
				_ProductCustom3 = value;
			}
		}

		public virtual string ProductCustom4
		{
			get
			{
				return _ProductCustom4;
			}
			set
			{
				_ProductCustom4 = value;
			}
		}

		public virtual string ProductCustom5
		{
			get
			{
				return _ProductCustom5;
			}
			set
			{
				_ProductCustom5 = value;
			}
		}

		public virtual string ProductCustom6
		{
			get
			{
				return _ProductCustom6;
			}
			set
			{
				_ProductCustom6 = value;
			}
		}

		public virtual string ProductCustom7
		{
			get
			{
				return _ProductCustom7;
			}
			set
			{
				_ProductCustom7 = value;
			}
		}

		public virtual string ProductCustom8
		{
			get
			{
				return _ProductCustom8;
			}
			set
			{
				_ProductCustom8 = value;
			}
		}

		public virtual string ProductCustom9
		{
			get
			{
				return _ProductCustom9;
			}
			set
			{
				_ProductCustom9 = value;
			}
		}

		public virtual string ProductCustom10
		{
			get
			{
				return _ProductCustom10;
			}
			set
			{
				_ProductCustom10 = value;
			}
		}

		public virtual string VendorCustom1
		{
			get
			{
				return _VendorCustom1;
			}
			set
			{
				_VendorCustom1 = value;
			}
		}

		public virtual string VendorCustom2
		{
			get
			{
				return _VendorCustom2;
			}
			set
			{
				_VendorCustom2 = value;
			}
		}

		public virtual string VendorCustom3
		{
			get
			{
				return _VendorCustom3;
			}
			set
			{
				_VendorCustom3 = value;
			}
		}

		public virtual string VendorCustom4
		{
			get
			{
				return _VendorCustom4;
			}
			set
			{
				_VendorCustom4 = value;
			}
		}

		public virtual string VendorCustom5
		{
			get
			{
				return _VendorCustom5;
			}
			set
			{
				_VendorCustom5 = value;
			}
		}

		public virtual string VendorCustom6
		{
			get
			{
				return _VendorCustom6;
			}
			set
			{
				_VendorCustom6 = value;
			}
		}

		public virtual string VendorCustom7
		{
			get
			{
				return _VendorCustom7;
			}
			set
			{
				_VendorCustom7 = value;
			}
		}

		public virtual string VendorCustom8
		{
			get
			{
				return _VendorCustom8;
			}
			set
			{
				_VendorCustom8 = value;
			}
		}

		public virtual string VendorCustom9
		{
			get
			{
				return _VendorCustom9;
			}
			set
			{
				_VendorCustom9 = value;
			}
		}

		public virtual string VendorCustom10
		{
			get
			{
				return _VendorCustom10;
			}
			set
			{
				_VendorCustom10 = value;
			}
		}

		public virtual string VendorItemCode
		{
			get
			{
				return _VendorItemCode;
			}
			set
			{
				_VendorItemCode = value;
			}
		}

		/// <summary>
		/// Gets a list of the full broken rules
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			// The result is a separate list filled from BrokenRulesCollection at call time, so a
			// caller may add or remove entries without touching the object's own rule state.
			List<Csla.Validation.BrokenRule> ret_val = new List<Csla.Validation.BrokenRule>();
			foreach (Csla.Validation.BrokenRule broken_rule in this.BrokenRulesCollection)
			{
				ret_val.Add(broken_rule);
			}
			return ret_val;
		}

		#endregion

		#region Validation Rules

		protected override void AddBusinessRules()
		{
			// Each rule names its property by string, so renaming a property without renaming it
			// here stops the rule from matching; QtyAvailable gets 19 and SlackQuantity 21 as the
			// first number where the other quantities get 18, and the nullable reorder and cost
			// fields get no rule here.
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QtyOnHand", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QtyAvailable", 19, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QtyOnOrder", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("QtyReserved", 18, 4));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("SlackQuantity", 21, 4));
			// Called after the built-in rules, so rules added by a subclass are registered after
			// the precision checks.
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}

		public bool NoNeedForSaving()
		{
			// The application-flow helper runs before anything else; the return of true is reached
			// only if that helper returns.
			ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
			return true;
		}

		#endregion

		#region Authorization Rules

		/// <summary>
		/// No authorization rules are registered, and every Can* method below returns true unless a
		/// subclass overrides it.
		/// </summary>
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
			bool ret_val = true;
			return ret_val;
		}

		public virtual bool CanEditObject()
		{
			bool ret_val = true;
			return ret_val;
		}

		#endregion

		#region Factory Methods

		protected GenReportReorder()
		{
			// The id must be set first because GetIdValue returns it for CSLA equality.
			// MarkAsChild makes the object saved through its parent rather than through its own
			// data portal. The default-value hook runs next, so CheckRules sees those defaults.
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			ValidationRules.CheckRules();
		}

		protected GenReportReorder(NullableDataReader dr)
		{
			SetNewId();
			MarkAsChild();
			SetStaticDefaultValues();
			// Fetch runs after the default-value hook, so database values overwrite any defaults.
			// Fetch checks rules itself, so they are checked twice on this path.
			Fetch(dr);
			ValidationRules.CheckRules();
		}

		#endregion

		#region Identity

		protected override object GetIdValue()
		{
			// Identity is the process-local counter, not a database key, so two rows for the same
			// product still count as different objects.
			return _myId;
		}

		private int _myId;

		/// <summary>
		/// The counter is static, so it is shared by every instance in the process, and the lock
		/// serialises access to it. The first call yields -1 and leaves -2, the next yields -2, and
		/// so on downward.
		/// </summary>
		private static int _lastId = -1;
		private static object _lastLockObject = new object();
		private int SetNewId()
		{
			using (TimedLock.Lock(_lastLockObject))
			{
				int newId = _lastId--;
				// When the counter reaches int.MinValue, both the returned id and the counter are
				// reset to -1. The next call then also returns -1, so ids can repeat after that
				// point.
				if (newId == int.MinValue)
				{
					newId = -1;
					_lastId = -1;
				}
				// This stores the id on the instance and also returns it, although the
				// constructors ignore the return value.
				return _myId = newId;
			}
		}

		#endregion

		#region copy from source

		public void CloneFrom(ReportReorder source)
		{
			// Every data field is copied except _myId, so the target keeps its own identity;
			// validation rules are not rerun here.
			_ProductName = source._ProductName;
			_ProductDescription = source._ProductDescription;
			_CategoryId = source._CategoryId;
			_QtyOnHand = source._QtyOnHand;
			_QtyAvailable = source._QtyAvailable;
			_QtyOnOrder = source._QtyOnOrder;
			_QtyReserved = source._QtyReserved;
			_ReorderPoint = source._ReorderPoint;
			_SlackQuantity = source._SlackQuantity;
			_ReorderQuantity = source._ReorderQuantity;
			_DefaultVendor = source._DefaultVendor;
			_CurrencyId = source._CurrencyId;
			_CuFCost = source._CuFCost;
			_CuHCost = source._CuHCost;
			_Uom = source._Uom;
			_ProductCustom1 = source._ProductCustom1;
			_ProductCustom2 = source._ProductCustom2;
			_ProductCustom3 = source._ProductCustom3;
			_ProductCustom4 = source._ProductCustom4;
			_ProductCustom5 = source._ProductCustom5;
			_ProductCustom6 = source._ProductCustom6;
			_ProductCustom7 = source._ProductCustom7;
			_ProductCustom8 = source._ProductCustom8;
			_ProductCustom9 = source._ProductCustom9;
			_ProductCustom10 = source._ProductCustom10;
			_VendorCustom1 = source._VendorCustom1;
			_VendorCustom2 = source._VendorCustom2;
			_VendorCustom3 = source._VendorCustom3;
			_VendorCustom4 = source._VendorCustom4;
			_VendorCustom5 = source._VendorCustom5;
			_VendorCustom6 = source._VendorCustom6;
			_VendorCustom7 = source._VendorCustom7;
			_VendorCustom8 = source._VendorCustom8;
			_VendorCustom9 = source._VendorCustom9;
			_VendorCustom10 = source._VendorCustom10;
			_VendorItemCode = source._VendorItemCode;
			// Marking dirty after the copy tells CSLA that the object has changed, even if the
			// copied values equal the old ones.
			MarkDirty();
		}

		#endregion

		#region inherit default values

		/// <summary>
		/// Strings start empty rather than null, so a newly constructed instance returns empty text
		/// from these getters before any fetch or clone.
		/// </summary>
		protected string _ProductName = string.Empty;
		protected string _ProductDescription = string.Empty;
		protected string _DefaultVendor = string.Empty;
		protected string _Uom = string.Empty;
		protected string _ProductCustom1 = string.Empty;
		protected string _ProductCustom2 = string.Empty;
		protected string _ProductCustom3 = string.Empty;
		protected string _ProductCustom4 = string.Empty;
		protected string _ProductCustom5 = string.Empty;
		protected string _ProductCustom6 = string.Empty;
		protected string _ProductCustom7 = string.Empty;
		protected string _ProductCustom8 = string.Empty;
		protected string _ProductCustom9 = string.Empty;
		protected string _ProductCustom10 = string.Empty;
		protected string _VendorCustom1 = string.Empty;
		protected string _VendorCustom2 = string.Empty;
		protected string _VendorCustom3 = string.Empty;
		protected string _VendorCustom4 = string.Empty;
		protected string _VendorCustom5 = string.Empty;
		protected string _VendorCustom6 = string.Empty;
		protected string _VendorCustom7 = string.Empty;
		protected string _VendorCustom8 = string.Empty;
		protected string _VendorCustom9 = string.Empty;
		protected string _VendorCustom10 = string.Empty;
		protected string _VendorItemCode = string.Empty;

		/// <summary>
		/// Hook for setting the static default values, called when an instance is being created.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
		}

		/// <summary>
		/// The logger is static and tied to the ReportReorder type. The new modifier hides an
		/// inherited member with the same name.
		/// </summary>
		[NonSerialized]
		protected static new readonly ILog log = LogManager.GetLogger(typeof(ReportReorder));

		#endregion

		#region extended data access layer

		/// <summary>
		/// Called after parsed SQLException from data access layer, you will have the ability to alter the error message in the SqlErrorParser.
		/// Override it to change the parser's behavior.  It's default behavior is to return the [PublicInstance].
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// The default parser is one shared instance used by every object that does not
			// override this method.
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Called after create data access method in root when this instance is a root instance.  By default it will call DoSetDefaultValues
		/// Override it to change the behavior when this happen.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// RunLocal makes CSLA run this creation code on the calling side instead of sending it
			// through the data portal. Defaults are applied first so the rule check covers them.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// To be called after this instance is being created first time with all the "sane" default values.
		/// May be overridden
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		/// <summary>
		/// May be overridden
		/// </summary>
		protected virtual void Fetch(NullableDataReader dr)
		{
			// Columns are read by name, so the result set must contain every column named here;
			// only ReorderPoint, ReorderQuantity, CurrencyId, CuFCost and CuHCost are read as
			// nullable.
			_ProductName = dr.GetString("ProductName");
			_ProductDescription = dr.GetString("ProductDescription");
			_CategoryId = dr.GetInt32("CategoryId");
			_QtyOnHand = dr.GetDecimal("QtyOnHand");
			_QtyAvailable = dr.GetDecimal("QtyAvailable");
			_QtyOnOrder = dr.GetDecimal("QtyOnOrder");
			_QtyReserved = dr.GetDecimal("QtyReserved");
			_ReorderPoint = dr.GetNullableDecimal("ReorderPoint");
			_SlackQuantity = dr.GetDecimal("SlackQuantity");
			_ReorderQuantity = dr.GetNullableDecimal("ReorderQuantity");
			_DefaultVendor = dr.GetString("DefaultVendor");
			_CurrencyId = dr.GetNullableInt32("CurrencyId");
			_CuFCost = dr.GetNullableDecimal("CuFCost");
			_CuHCost = dr.GetNullableDecimal("CuHCost");
			_Uom = dr.GetString("Uom");
			_ProductCustom1 = dr.GetString("ProductCustom1");
			_ProductCustom2 = dr.GetString("ProductCustom2");
			_ProductCustom3 = dr.GetString("ProductCustom3");
			_ProductCustom4 = dr.GetString("ProductCustom4");
			_ProductCustom5 = dr.GetString("ProductCustom5");
			_ProductCustom6 = dr.GetString("ProductCustom6");
			_ProductCustom7 = dr.GetString("ProductCustom7");
			_ProductCustom8 = dr.GetString("ProductCustom8");
			_ProductCustom9 = dr.GetString("ProductCustom9");
			_ProductCustom10 = dr.GetString("ProductCustom10");
			_VendorCustom1 = dr.GetString("VendorCustom1");
			_VendorCustom2 = dr.GetString("VendorCustom2");
			_VendorCustom3 = dr.GetString("VendorCustom3");
			_VendorCustom4 = dr.GetString("VendorCustom4");
			_VendorCustom5 = dr.GetString("VendorCustom5");
			_VendorCustom6 = dr.GetString("VendorCustom6");
			_VendorCustom7 = dr.GetString("VendorCustom7");
			_VendorCustom8 = dr.GetString("VendorCustom8");
			_VendorCustom9 = dr.GetString("VendorCustom9");
			_VendorCustom10 = dr.GetString("VendorCustom10");
			_VendorItemCode = dr.GetString("VendorItemCode");
			// MarkOld flags the object as existing and unchanged, so loading it does not leave it
			// new or dirty.
			MarkOld();
			// Rules are checked once every field has been loaded, so broken rules reflect the
			// fetched row rather than the defaults.
			ValidationRules.CheckRules();
		}
		#endregion
	}
}
