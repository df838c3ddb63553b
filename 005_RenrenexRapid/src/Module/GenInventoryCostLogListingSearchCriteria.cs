/*
 * Holds the filter values for an inventory cost log listing search, each nullable so an unset
 * filter stays null, and pairs each filter with an Enable switch. The scalar setters store a value
 * only when it differs and then call CSLA's PropertyHasChanged; BatchTypeList is stored without
 * that call. ResetSearchCriteria clears only the filters whose switch is true, back to null or to
 * a fresh DateRange. A caller can therefore protect some filters from a reset by turning their
 * switches off first.
 */
using Csla;
using Renrenex.Rapid.Base;
using Csla.Validation;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module {
	public class GenInventoryCostLogListingSearchCriteria : RenrenexBusinessBase<InventoryCostLogListingSearchCriteria> {

		#region Variables Declaration

		/// <summary>
		/// A set of batch type values, held beside the single BatchType; nothing in this class
		/// combines the two. Null means no list was given, and ResetSearchCriteria returns it to
		/// null.
		/// </summary>
		protected List<int> _BatchTypeList;
		protected int? _BatchType;

		/// <summary>
		/// Starts as a new DateRange rather than null, and ResetSearchCriteria also replaces it
		/// with a new one. The range object is therefore present unless a caller assigns null
		/// through the property.
		/// </summary>
		protected DateRange _TransactionDateRange = new DateRange();

		/// <summary>
		/// Each measure below comes as a From/To pair of nullable bounds, and either end can be
		/// left null independently of the other.
		/// </summary>
		protected decimal? _QuantityFrom;
		protected decimal? _QuantityTo;

		protected decimal? _QuantityBeforeFrom;
		protected decimal? _QuantityBeforeTo;

		protected decimal? _QuantityAfterFrom;
		protected decimal? _QuantityAfterTo;

		protected decimal? _AverageCostBeforeFrom;
		protected decimal? _AverageCostBeforeTo;

		protected decimal? _AverageCostAfterFrom;
		protected decimal? _AverageCostAfterTo;

		protected int? _CurrencyIdBefore;

		protected int? _CurrencyIdAfter;

		/// <summary>
		/// Typed int? rather than bool, so null stays distinct from any value that is set.
		/// </summary>
		protected int? _CostChanged;

		/// <summary>
		/// The user filter can be given by id and by name; these are separate fields, and setting
		/// one leaves the other as it is.
		/// </summary>
		protected int? _CreatedUserId;
		protected string _UserName;

		/// <summary>
		/// The item filter is held as an id, a name and a description, each stored and reset on its
		/// own.
		/// </summary>
		protected int? _ProdId;
		protected string _ItemName;
		protected string _ItemDescription;

		protected int? _RecordId;
		protected string _Remarks;

		#endregion

		#region Constructor and Method

		/// <summary>
		/// One switch per filter, all true by default. A false switch makes ResetSearchCriteria
		/// keep that filter's current value; the filter properties still read and write whatever
		/// the switch says.
		/// </summary>
		protected bool _EnableBatchTypeList = true;
		protected bool _EnableBatchType = true;
		protected bool _EnableQuantityFrom = true;
		protected bool _EnableQuantityTo = true;
		protected bool _EnableQuantityBeforeFrom = true;
		protected bool _EnableQuantityBeforeTo = true;
		protected bool _EnableQuantityAfterFrom = true;
		protected bool _EnableQuantityAfterTo = true;
		protected bool _EnableAverageCostBeforeFrom = true;
		protected bool _EnableAverageCostBeforeTo = true;
		protected bool _EnableAverageCostAfterFrom = true;
		protected bool _EnableAverageCostAfterTo = true;
		protected bool _EnableCurrencyIdBefore = true;
		protected bool _EnableCurrencyIdAfter = true;
		protected bool _EnableCostChanged = true;
		protected bool _EnableCreatedUserId = true;
		protected bool _EnableUserName = true;
		protected bool _EnableProdId = true;
		protected bool _EnableItemName = true;
		protected bool _EnableItemDescription = true;
		protected bool _EnableRecordId = true;
		protected bool _EnableRemarks = true;
		protected bool _EnableTransactionDateRange = true;

		/// <summary>
		/// Protected, so instances come only through a derived type. The field initializers leave
		/// every filter null, or an empty DateRange, and every switch true.
		/// </summary>
		protected GenInventoryCostLogListingSearchCriteria() {
		}

		/// <summary>
		/// Returns the fixed 0, so every search criteria object reports the same id to the CSLA
		/// base, which uses GetIdValue for identity.
		/// </summary>
		protected override object GetIdValue() {
			return 0;
		}

		/// <summary>
		/// Switch setters store the value directly, with no comparison and no change notification.
		/// </summary>
		public bool EnableBatchTypeList {
			get {
				return _EnableBatchTypeList;
			}
			set {
				_EnableBatchTypeList = value;
			}
		}

		public List<int> BatchTypeList {
			get {
				return _BatchTypeList;
			}
			// Stores the reference as given, without PropertyHasChanged. Neither assigning the
			// list nor later changing its contents raises a change on this object.
			set {
				_BatchTypeList = value;
			}
		}

		public bool EnableBatchType {
			get {
				return _EnableBatchType;
			}
			set {
				_EnableBatchType = value;
			}
		}

		public int? BatchType {
			get {
				return _BatchType;
			}
			set {
				// Setting the same value again, including null over null, returns early without
				// raising a change. Otherwise PropertyHasChanged runs, which in CSLA marks the
				// object dirty, rechecks that property's rules and raises PropertyChanged.
				if (_BatchType != value) {
					_BatchType = value;
					PropertyHasChanged("BatchType");
				}
			}
		}

		public bool EnableQuantityFrom {
			get {
				return _EnableQuantityFrom;
			}
			set {
				_EnableQuantityFrom = value;
			}
		}

		public decimal? QuantityFrom {
			get {
				return _QuantityFrom;
			}
			set {
				// The lifted != on decimal? treats 1.0 and 1.00 as equal, so switching between
				// those two forms raises no change.
				if (_QuantityFrom != value) {
					_QuantityFrom = value;
					PropertyHasChanged("QuantityFrom");
				}
			}
		}

		public bool EnableQuantityTo {
			get {
				return _EnableQuantityTo;
			}
			set {
				_EnableQuantityTo = value;
			}
		}

		public decimal? QuantityTo {
			get {
				return _QuantityTo;
			}
			set {
				if (_QuantityTo != value) {
					_QuantityTo = value;
					PropertyHasChanged("QuantityTo");
				}
			}
		}

		public bool EnableQuantityBeforeFrom {
			get {
				return _EnableQuantityBeforeFrom;
			}
			set {
				_EnableQuantityBeforeFrom = value;
			}
		}

		public decimal? QuantityBeforeFrom {
			get {
				return _QuantityBeforeFrom;
			}
			set {
				if (_QuantityBeforeFrom != value) {
					_QuantityBeforeFrom = value;
					PropertyHasChanged("QuantityBeforeFrom");
				}
			}
		}

		public bool EnableQuantityBeforeTo {
			get {
				return _EnableQuantityBeforeTo;
			}
			set {
				_EnableQuantityBeforeTo = value;
			}
		}

		public decimal? QuantityBeforeTo {
			get {
				return _QuantityBeforeTo;
			}
			set {
				if (_QuantityBeforeTo != value) {
					_QuantityBeforeTo = value;
					PropertyHasChanged("QuantityBeforeTo");
				}
			}
		}

		public bool EnableQuantityAfterFrom {
			get {
				return _EnableQuantityAfterFrom;
			}
			set {
				_EnableQuantityAfterFrom = value;
			}
		}

		public decimal? QuantityAfterFrom {
			get {
				return _QuantityAfterFrom;
			}
			set {
				if (_QuantityAfterFrom != value) {
					_QuantityAfterFrom = value;
					PropertyHasChanged("QuantityAfterFrom");
				}
			}
		}

		public bool EnableQuantityAfterTo {
			get {
				return _EnableQuantityAfterTo;
			}
			set {
				_EnableQuantityAfterTo = value;
			}
		}

		public decimal? QuantityAfterTo {
			get {
				return _QuantityAfterTo;
			}
			set {
				if (_QuantityAfterTo != value) {
					_QuantityAfterTo = value;
					PropertyHasChanged("QuantityAfterTo");
				}
			}
		}

		public bool EnableAverageCostBeforeFrom {
			get {
				return _EnableAverageCostBeforeFrom;
			}
			set {
				_EnableAverageCostBeforeFrom = value;
			}
		}

		public decimal? AverageCostBeforeFrom {
			get {
				return _AverageCostBeforeFrom;
			}
			set {
				if (_AverageCostBeforeFrom != value) {
					_AverageCostBeforeFrom = value;
					PropertyHasChanged("AverageCostBeforeFrom");
				}
			}
		}

		public bool EnableAverageCostBeforeTo {
			get {
				return _EnableAverageCostBeforeTo;
			}
			set {
				_EnableAverageCostBeforeTo = value;
			}
		}

		public decimal? AverageCostBeforeTo {
			get {
				return _AverageCostBeforeTo;
			}
			set {
				if (_AverageCostBeforeTo != value) {
					_AverageCostBeforeTo = value;
					PropertyHasChanged("AverageCostBeforeTo");
				}
			}
		}

		public bool EnableAverageCostAfterFrom {
			get {
				return _EnableAverageCostAfterFrom;
			}
			set {
				_EnableAverageCostAfterFrom = value;
			}
		}

		public decimal? AverageCostAfterFrom {
			get {
				return _AverageCostAfterFrom;
			}
			set {
				if (_AverageCostAfterFrom != value) {
					_AverageCostAfterFrom = value;
					PropertyHasChanged("AverageCostAfterFrom");
				}
			}
		}

		public bool EnableAverageCostAfterTo {
			get {
				return _EnableAverageCostAfterTo;
			}
			set {
				_EnableAverageCostAfterTo = value;
			}
		}

		public decimal? AverageCostAfterTo {
			get {
				return _AverageCostAfterTo;
			}
			set {
				if (_AverageCostAfterTo != value) {
					_AverageCostAfterTo = value;
					PropertyHasChanged("AverageCostAfterTo");
				}
			}
		}

		public bool EnableCurrencyIdBefore {
			get {
				return _EnableCurrencyIdBefore;
			}
			set {
				_EnableCurrencyIdBefore = value;
			}
		}

		public int? CurrencyIdBefore {
			get {
				return _CurrencyIdBefore;
			}
			set {
				if (_CurrencyIdBefore != value) {
					_CurrencyIdBefore = value;
					PropertyHasChanged("CurrencyIdBefore");
				}
			}
		}

		public bool EnableCurrencyIdAfter {
			get {
				return _EnableCurrencyIdAfter;
			}
			set {
				_EnableCurrencyIdAfter = value;
			}
		}

		public int? CurrencyIdAfter {
			get {
				return _CurrencyIdAfter;
			}
			set {
				if (_CurrencyIdAfter != value) {
					_CurrencyIdAfter = value;
					PropertyHasChanged("CurrencyIdAfter");
				}
			}
		}

		public bool EnableCostChanged {
			get {
				return _EnableCostChanged;
			}
			set {
				_EnableCostChanged = value;
			}
		}

		public int? CostChanged {
			get {
				return _CostChanged;
			}
			set {
				if (_CostChanged != value) {
					_CostChanged = value;
					PropertyHasChanged("CostChanged");
				}
			}
		}

		public bool EnableCreatedUserId {
			get {
				return _EnableCreatedUserId;
			}
			set {
				_EnableCreatedUserId = value;
			}
		}

		public int? CreatedUserId {
			get {
				return _CreatedUserId;
			}
			set {
				if (_CreatedUserId != value) {
					_CreatedUserId = value;
					PropertyHasChanged("CreatedUserId");
				}
			}
		}

		public bool EnableUserName {
			get {
				return _EnableUserName;
			}
			set {
				_EnableUserName = value;
			}
		}

		public string UserName {
			get {
				return _UserName;
			}
			set {
				// String != compares contents, so assigning an equal string built elsewhere raises
				// no change, while null and the empty string count as different.
				if (_UserName != value) {
					_UserName = value;
					PropertyHasChanged("UserName");
				}
			}
		}

		public bool EnableProdId {
			get {
				return _EnableProdId;
			}
			set {
				_EnableProdId = value;
			}
		}

		public int? ProdId {
			get {
				return _ProdId;
			}
			set {
				if (_ProdId != value) {
					_ProdId = value;
					PropertyHasChanged("ProdId");
				}
			}
		}

		public bool EnableItemName {
			get {
				return _EnableItemName;
			}
			set {
				_EnableItemName = value;
			}
		}

		public string ItemName {
			get {
				return _ItemName;
			}
			set {
				if (_ItemName != value) {
					_ItemName = value;
					PropertyHasChanged("ItemName");
				}
			}
		}

		public bool EnableItemDescription {
			get {
				return _EnableItemDescription;
			}
			set {
				_EnableItemDescription = value;
			}
		}

		public string ItemDescription {
			get {
				return _ItemDescription;
			}
			set {
				if (_ItemDescription != value) {
					_ItemDescription = value;
					PropertyHasChanged("ItemDescription");
				}
			}
		}

		public bool EnableRecordId {
			get {
				return _EnableRecordId;
			}
			set {
				_EnableRecordId = value;
			}
		}

		public int? RecordId {
			get {
				return _RecordId;
			}
			set {
				if (_RecordId != value) {
					_RecordId = value;
					PropertyHasChanged("RecordId");
				}
			}
		}

		public bool EnableRemarks {
			get {
				return _EnableRemarks;
			}
			set {
				_EnableRemarks = value;
			}
		}

		public string Remarks {
			get {
				return _Remarks;
			}
			set {
				if (_Remarks != value) {
					_Remarks = value;
					PropertyHasChanged("Remarks");
				}
			}
		}

		/// <summary>
		/// Controls only whether ResetSearchCriteria replaces the range; the range can still be
		/// assigned while this is false.
		/// </summary>
		public bool EnableTransactionDateRange {
			get {
				return _EnableTransactionDateRange;
			}
			set {
				_EnableTransactionDateRange = value;
			}
		}

		public virtual DateRange TransactionDateRange {
			get {
				return _TransactionDateRange;
			}
			set {
				// This != uses whatever equality DateRange defines; without an operator overload
				// it is a reference check, so a different object holding the same dates still
				// raises a change.
				if (_TransactionDateRange != value) {
					_TransactionDateRange = value;
					PropertyHasChanged("TransactionDateRange");
				}
			}
		}

		/// <summary>
		/// Virtual, so a derived type can extend the reset. Fields are written directly rather than
		/// through the properties, so no PropertyHasChanged runs and the reset itself marks nothing
		/// dirty.
		/// </summary>
		public virtual void ResetSearchCriteria() {
			if (_EnableBatchTypeList)
				this._BatchTypeList = null;
			if (_EnableBatchType)
				this._BatchType = null;
			// The range is replaced with a new DateRange rather than set to null, matching its
			// initial value, so callers can read its members right after a reset.
			if (_EnableTransactionDateRange)
				this._TransactionDateRange = new DateRange();
			if (_EnableQuantityFrom)
				this._QuantityFrom = null;
			if (_EnableQuantityTo)
				this._QuantityTo = null;
			if (_EnableQuantityBeforeFrom)
				this._QuantityBeforeFrom = null;
			if (_EnableQuantityBeforeTo)
				this._QuantityBeforeTo = null;
			if (_EnableQuantityAfterFrom)
				this._QuantityAfterFrom = null;
			if (_EnableQuantityAfterTo)
				this._QuantityAfterTo = null;
			if (_EnableAverageCostBeforeFrom)
				this._AverageCostBeforeFrom = null;
			if (_EnableAverageCostBeforeTo)
				this._AverageCostBeforeTo = null;
			if (_EnableAverageCostAfterFrom)
				this._AverageCostAfterFrom = null;
			if (_EnableAverageCostAfterTo)
				this._AverageCostAfterTo = null;
			if (_EnableCurrencyIdBefore)
				this._CurrencyIdBefore = null;
			if (_EnableCurrencyIdAfter)
				this._CurrencyIdAfter = null;
			if (_EnableCostChanged)
				this._CostChanged = null;
			if (_EnableCreatedUserId)
				this._CreatedUserId = null;
			if (_EnableUserName)
				this._UserName = null;
			// Example: with EnableProdId false and ProdId at 42, a reset nulls the other enabled
			// filters while ProdId stays 42.
			if (_EnableProdId)
				this._ProdId = null;
			if (_EnableItemName)
				this._ItemName = null;
			if (_EnableItemDescription)
				this._ItemDescription = null;
			if (_EnableRecordId)
				this._RecordId = null;
			if (_EnableRemarks)
				this._Remarks = null;
		}

		#endregion

	}
}
