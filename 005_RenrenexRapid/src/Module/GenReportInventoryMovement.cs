/*
 * Represents one row of an inventory movement report: item, category, quantities in and out,
 * location, quantity on hand and ten custom product fields. Instances are CSLA child objects,
 * built either empty or from a NullableDataReader row through Fetch, which copies each column into
 * its backing field and marks the object old. Each instance takes a negative id from a static
 * counter shared by all instances and guarded by a lock, and GetIdValue returns it. Display
 * properties turn raw values into text, such as quantities formatted with the unit of measure and
 * a zero-padded category order for sorting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;
using log4net;
using Csla.Validation;
using CommonRules = Renrenex.Rapid.Base.CommonValidationRules;

namespace Renrenex.Rapid.Module
{
	[Serializable]
	public class GenReportInventoryMovement : RenrenexBusinessBase<ReportInventoryMovement>, IObjectWithCategory
	{
		protected string _ItemName = string.Empty;
		/// <summary>
		/// Gets the Item Name
		/// </summary>
		/// <value>The Item Name</value>
		public virtual string ItemName
		{
			get { return this._ItemName; }
			set { this._ItemName = value; }
		}

		protected string _ItemDescription = string.Empty;
		/// <summary>
		/// Gets the ItemDescription
		/// </summary>
		/// <value>The ItemDescription</value>
		public virtual string ItemDescription
		{
			get { return this._ItemDescription; }
			set { this._ItemDescription = value; }
		}

		protected string _Uom = string.Empty;
		/// <summary>
		/// Gets the Uom
		/// </summary>
		/// <value>The Uom</value>
		public virtual string Uom
		{
			get { return this._Uom; }
			set { this._Uom = value; }
		}

		protected int _CategoryId;
		/// <summary>
		/// Gets the CategoryId
		/// </summary>
		/// <value>The CategoryId</value>
		public virtual int CategoryId
		{
			get { return this._CategoryId; }
			set { this._CategoryId = value; }
		}

		public string CategoryName
		{
			// Read from the shared category cache on every access; no name is stored on the
			// object.
			get { return CategoryCacheListManager.Instance.GetCategoryName(this.CategoryId); }
		}
		public int CategoryOrder
		{
			get
			{
				// Looks up the category's ordinal in Category.CategoryIdToOrdinalMapping, passing
				// 0 as the fallback for an id with no entry.
				return Renrenex.Rapid.Base.DictionaryExtensions.GetWithDefault(Category.CategoryIdToOrdinalMapping, this.CategoryId, 0);
			}
		}

		public string StrCategoryOrder
		{
			// Pads to eight digits so text sorting follows numeric order: ordinal 42 becomes
			// 00000042 and sorts before 00000100.
			get { return this.CategoryOrder.ToString("D8"); }
		}

		protected decimal _QuantityIn;
		/// <summary>
		/// Gets the QuantityIn
		/// </summary>
		/// <value>The QuantityIn</value>
		public virtual decimal QuantityIn
		{
			get { return this._QuantityIn; }
			set { this._QuantityIn = value; }
		}
		public virtual string StrQuantityIn
		{
			// Formatted with the current Uom at read time, so the text changes if Uom is set after
			// the quantity.
			get { return StringUtil.GetUomQuantity(this.Uom, this._QuantityIn); }
		}

		protected decimal _QuantityOut;
		/// <summary>
		/// Gets the QuantityOut
		/// </summary>
		/// <value>The QuantityOut</value>
		public virtual decimal QuantityOut
		{
			get { return this._QuantityOut; }
			set { this._QuantityOut = value; }
		}
		public virtual string StrQuantityOut
		{
			get { return StringUtil.GetUomQuantity(this.Uom, this._QuantityOut); }
		}

		protected string _Location = string.Empty;
		/// <summary>
		/// Gets the Location
		/// </summary>
		/// <value>The Location</value>
		public virtual string Location
		{
			get { return this._Location; }
			set { this._Location = value; }
		}

		protected string _Sublocation = string.Empty;
		/// <summary>
		/// Gets the Sublocation
		/// </summary>
		/// <value>The Sublocation</value>
		public virtual string Sublocation
		{
			get { return this._Sublocation; }
			set { this._Sublocation = value; }
		}

		protected decimal? _QtyOnHand;
		/// <summary>
		/// Gets the QtyOnHand
		/// </summary>
		/// <value>The QtyOnHand</value>
		protected virtual decimal? QtyOnHand
		{
			get { return this._QtyOnHand; }
			set { this._QtyOnHand = value; }
		}
		public decimal NnQtyOnHand
		{
			// Null becomes 0 here, while StrQtyOnHand passes the null on to the formatter.
			get { return this.QtyOnHand ?? 0; }
		}
		public virtual string StrQtyOnHand
		{
			get { return StringUtil.GetUomQuantity(this.Uom, this._QtyOnHand); }
		}


		protected string _ProductCustom1 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom1
		/// </summary>
		/// <value>The ProductCustom1</value>
		public virtual string ProductCustom1
		{
			get { return this._ProductCustom1; }
			set { this._ProductCustom1 = value; }
		}

		protected string _ProductCustom2 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom2
		/// </summary>
		/// <value>The ProductCustom2</value>
		public virtual string ProductCustom2
		{
			get { return this._ProductCustom2; }
			set { this._ProductCustom2 = value; }
		}

		protected string _ProductCustom3 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom3
		/// </summary>
		/// <value>The ProductCustom3</value>
		public virtual string ProductCustom3
		{
			get { return this._ProductCustom3; }
			set { this._ProductCustom3 = value; }
		}

		protected string _ProductCustom4 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom4
		/// </summary>
		/// <value>The ProductCustom4</value>
		public virtual string ProductCustom4
		{
			get { return this._ProductCustom4; }
			set { this._ProductCustom4 = value; }
		}

		protected string _ProductCustom5 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom5
		/// </summary>
		/// <value>The ProductCustom5</value>
		public virtual string ProductCustom5
		{
			get { return this._ProductCustom5; }
			set { this._ProductCustom5 = value; }
		}

		protected string _ProductCustom6 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom6
		/// </summary>
		/// <value>The ProductCustom6</value>
		public virtual string ProductCustom6
		{
			get { return this._ProductCustom6; }
			set { this._ProductCustom6 = value; }
		}

		protected string _ProductCustom7 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom7
		/// </summary>
		/// <value>The ProductCustom7</value>
		public virtual string ProductCustom7
		{
			get { return this._ProductCustom7; }
			set { this._ProductCustom7 = value; }
		}

		protected string _ProductCustom8 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom8
		/// </summary>
		/// <value>The ProductCustom8</value>
		public virtual string ProductCustom8
		{
			get { return this._ProductCustom8; }
			set { this._ProductCustom8 = value; }
		}

		protected string _ProductCustom9 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom9
		/// </summary>
		/// <value>The ProductCustom9</value>
		public virtual string ProductCustom9
		{
			get { return this._ProductCustom9; }
			set { this._ProductCustom9 = value; }
		}

		protected string _ProductCustom10 = string.Empty;
		/// <summary>
		/// Gets the ProductCustom10
		/// </summary>
		/// <value>The ProductCustom10</value>
		public virtual string ProductCustom10
		{
			get { return this._ProductCustom10; }
			set { this._ProductCustom10 = value; }
		}
		/// <summary>
		/// A snapshot of the current broken rules that does not follow later rule checks.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> results = new List<BrokenRule>();
			foreach (BrokenRule brokenRule in this.BrokenRulesCollection)
			{
				results.Add(brokenRule);
			}
			return results;
		}

		protected override void AddBusinessRules()
		{
			// Precision 38 and scale 4 bound both quantities; rules from DoAddCustomBusinessRules
			// are added after these two.
			ValidationRules.AddRule(CommonRules.DecimalPrecision,
				new CommonRules.DecimalPrecisionArgs("QuantityIn", 38, 4));
			ValidationRules.AddRule(CommonRules.DecimalPrecision,
				new CommonRules.DecimalPrecisionArgs("QuantityOut", 38, 4));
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
			var result = true;

			return result;
		}

		public virtual bool CanEditObject()
		{
			var result = true;

			return result;
		}

		/// <summary>
		/// The next id to hand out, counting down from -1; _lastLockObject guards it across all
		/// instances.
		/// </summary>
		static int _lastId = -1;
		static object _lastLockObject = new object();
		int _myId;

		/// <summary>
		/// Returns the per-instance id from SetNewId rather than any data column, so two rows with
		/// equal values still have different ids.
		/// </summary>
		protected override object GetIdValue()
		{
			return _myId;
		}

		/// <summary>
		/// Copies every data field but not _myId, so the copy keeps its own id; MarkDirty then
		/// flags it as changed.
		/// </summary>
		public void CloneFrom(ReportInventoryMovement source)
		{
			this._ItemName = source._ItemName;
			this._ItemDescription = source._ItemDescription;
			this._Uom = source._Uom;
			this._CategoryId = source._CategoryId;
			this._QuantityIn = source._QuantityIn;
			this._QuantityOut = source._QuantityOut;
			this._Location = source._Location;
			this._Sublocation = source._Sublocation;
			this._QtyOnHand = source._QtyOnHand;
			this._ProductCustom1 = source._ProductCustom1;
			this._ProductCustom2 = source._ProductCustom2;
			this._ProductCustom3 = source._ProductCustom3;
			this._ProductCustom4 = source._ProductCustom4;
			this._ProductCustom5 = source._ProductCustom5;
			this._ProductCustom6 = source._ProductCustom6;
			this._ProductCustom7 = source._ProductCustom7;
			this._ProductCustom8 = source._ProductCustom8;
			this._ProductCustom9 = source._ProductCustom9;
			this._ProductCustom10 = source._ProductCustom10;
			this.MarkDirty();
		}

		private int SetNewId()
		{
			var result = 0;
			using (var l = TimedLock.Lock(_lastLockObject))
			{
				// Post-decrement: the first call yields -1 and leaves the counter at -2, the next
				// yields -2, and so on.
				result = _lastId--;
				// When the counter has reached int.MinValue, this call takes -1 and the counter
				// restarts at -1 rather than continuing from the wrapped value.
				if (result == int.MinValue)
				{
					result = -1;
					_lastId = -1;
				}
				_myId = result;
				result = _myId;
			}
			return result;
		}

		protected virtual int? GetDefaultForeignCurrencyId()
		{
			return null;
		}

		#region log4net
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportInventoryMovement));
		#endregion

		/// <summary>
		/// The id is set first, then child marking and static defaults, and the rule check last so
		/// it sees the finished state.
		/// </summary>
		protected GenReportInventoryMovement ()
		{
			this.SetNewId();
			this.MarkAsChild();
			this.SetStaticDefaultValues();
			this.ValidationRules.CheckRules();
		}
			
		protected GenReportInventoryMovement(NullableDataReader dr)
		{
			this.SetNewId();
			this.MarkAsChild();
			// Static defaults run before Fetch so reader values overwrite them; Fetch checks rules
			// itself, and the constructor checks them once more afterward.
			this.SetStaticDefaultValues();
			Fetch(dr);
			this.ValidationRules.CheckRules();
		}

		protected virtual void SetStaticDefaultValues()
		{
		}

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// RunLocal keeps creation on the calling side without a data portal round trip;
		/// DoSetDefaultValues is an empty hook for derived classes.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			this.DoSetDefaultValues();
			this.ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		protected virtual void Fetch(NullableDataReader dr)
		{
			// Column names must match the reader's result set; only QtyOnHand is read with
			// GetNullableDecimal, so it alone can hold null.
			this._ItemName = dr.GetString("ItemName");
			this._ItemDescription = dr.GetString("ItemDescription");
			this._Uom = dr.GetString("Uom");
			this._CategoryId = dr.GetInt32("CategoryId");
			this._QuantityIn = dr.GetDecimal("QuantityIn");
			this._QuantityOut = dr.GetDecimal("QuantityOut");
			this._Location = dr.GetString("Location");
			this._Sublocation = dr.GetString("Sublocation");
			this._QtyOnHand = dr.GetNullableDecimal("QtyOnHand");
			this._ProductCustom1 = dr.GetString("ProductCustom1");
			this._ProductCustom2 = dr.GetString("ProductCustom2");
			this._ProductCustom3 = dr.GetString("ProductCustom3");
			this._ProductCustom4 = dr.GetString("ProductCustom4");
			this._ProductCustom5 = dr.GetString("ProductCustom5");
			this._ProductCustom6 = dr.GetString("ProductCustom6");
			this._ProductCustom7 = dr.GetString("ProductCustom7");
			this._ProductCustom8 = dr.GetString("ProductCustom8");
			this._ProductCustom9 = dr.GetString("ProductCustom9");
			this._ProductCustom10 = dr.GetString("ProductCustom10");
			// MarkOld records that the values came from the database, so the object is not treated
			// as new.
			this.MarkOld();
			this.ValidationRules.CheckRules();
		}

	}
}
