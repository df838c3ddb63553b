/*
 * Holds the paging settings and every filter value for an inventory cost log listing, including
 * the inputs of the total-count command. It is built either empty, with the configured page size,
 * or from an InventoryCostLogListingSearchCriteria, whose transaction date range is split into a
 * from date and a to date. Clone produces an independent copy, so a caller can change one criteria
 * object without affecting another.
 */
namespace Renrenex.Rapid.Module
{
  using System;
  using System.Collections.Generic;
  using Renrenex.Rapid.Base;
  using Csla;
  using Csla.Data;
  
  [Serializable]
  public class InventoryCostLogListingCriteria : IListingSearchCriteria
  {
    #region Properties
    private int _pageNum;
    /// <summary>
    /// PageSize has no setter, so this field is set only by the constructors (from
    /// Constants.ListingPageSize) and by Clone.
    /// </summary>
    private int _pageSize;
    /// <summary>
    /// Settable flag kept with the paging values; it is not read within this class.
    /// </summary>
    private bool _fetchAll;
    public int PageNum { get { return _pageNum; } set { _pageNum = value; } }
    public int PageSize { get { return _pageSize; } }
    public bool FetchAll { get { return _fetchAll; } set { _fetchAll = value; } }
    #endregion

    #region Field Declaration
    /// <summary>
    /// May be null. Both the copy constructor and Clone allocate a new list, so two criteria
    /// objects never share the same list instance.
    /// </summary>
    protected List<int> _BatchTypeList;
    protected int? _BatchType;
    /// <summary>
    /// A null bound on either end leaves that end of the date range unset; the count command then
    /// sends null for it.
    /// </summary>
    protected SmartDate? _TransactionDateFrom;
    protected SmartDate? _TransactionDateTo;
    /// <summary>
    /// Each From/To pair below bounds one numeric column. A null member of a pair is passed on as
    /// null.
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
    protected int? _CostChanged;
    protected int? _CreatedUserId;
    /// <summary>
    /// String filters start as empty strings rather than null in a default-built criteria. The copy
    /// constructor can still replace them with null if the source holds null.
    /// </summary>
    protected string _UserName = string.Empty;
    protected int? _ProdId;
    protected string _ItemName = string.Empty;
    protected string _ItemDescription = string.Empty;
    protected int? _RecordId;
    protected string _Remarks = string.Empty;
    #endregion
    #region Properties
    public List<int> BatchTypeList { get { return _BatchTypeList; } set { _BatchTypeList = value; } }
    public int? BatchType { get { return _BatchType; } set { _BatchType = value; } }
    public SmartDate? TransactionDateFrom { get { return _TransactionDateFrom; } set { _TransactionDateFrom = value; } }
    public SmartDate? TransactionDateTo { get { return _TransactionDateTo; } set { _TransactionDateTo = value; } }
    public decimal? QuantityFrom { get { return _QuantityFrom; } set { _QuantityFrom = value; } }
    public decimal? QuantityTo { get { return _QuantityTo; } set { _QuantityTo = value; } }
    public decimal? QuantityBeforeFrom { get { return _QuantityBeforeFrom; } set { _QuantityBeforeFrom = value; } }
    public decimal? QuantityBeforeTo { get { return _QuantityBeforeTo; } set { _QuantityBeforeTo = value; } }
    public decimal? QuantityAfterFrom { get { return _QuantityAfterFrom; } set { _QuantityAfterFrom = value; } }
    public decimal? QuantityAfterTo { get { return _QuantityAfterTo; } set { _QuantityAfterTo = value; } }
    public decimal? AverageCostBeforeFrom { get { return _AverageCostBeforeFrom; } set { _AverageCostBeforeFrom = value; } }
    public decimal? AverageCostBeforeTo { get { return _AverageCostBeforeTo; } set { _AverageCostBeforeTo = value; } }
    public decimal? AverageCostAfterFrom { get { return _AverageCostAfterFrom; } set { _AverageCostAfterFrom = value; } }
    public decimal? AverageCostAfterTo { get { return _AverageCostAfterTo; } set { _AverageCostAfterTo = value; } }
    public int? CurrencyIdBefore { get { return _CurrencyIdBefore; } set { _CurrencyIdBefore = value; } }
    public int? CurrencyIdAfter { get { return _CurrencyIdAfter; } set { _CurrencyIdAfter = value; } }
    public int? CostChanged { get { return _CostChanged; } set { _CostChanged = value; } }
    public int? CreatedUserId { get { return _CreatedUserId; } set { _CreatedUserId = value; } }
    public string UserName { get { return _UserName; } set { _UserName = value; } }
    public int? ProdId { get { return _ProdId; } set { _ProdId = value; } }
    public string ItemName { get { return _ItemName; } set { _ItemName = value; } }
    public string ItemDescription { get { return _ItemDescription; } set { _ItemDescription = value; } }
    public int? RecordId { get { return _RecordId; } set { _RecordId = value; } }
    public string Remarks { get { return _Remarks; } set { _Remarks = value; } }
    #endregion
    #region Constructors
    /// <summary>
    /// Only the page size is set here. PageNum starts at 0, FetchAll at false, nullable filters at
    /// null and string filters at empty.
    /// </summary>
    public InventoryCostLogListingCriteria()
    {
      this._pageSize = Constants.ListingPageSize;
    }

    /// <summary>
    /// Copies every filter from the search form. PageNum and FetchAll keep their defaults of 0 and
    /// false. The dates come from TransactionDateRange, so that range must not be null.
    /// </summary>
    public InventoryCostLogListingCriteria(InventoryCostLogListingSearchCriteria other)
    {
      this._pageSize = Constants.ListingPageSize;
      // A new list is created so that later edits to the search form's list do not change this
      // criteria.
      this._BatchTypeList = ( (other.BatchTypeList == null) ? null : new List<int>(other.BatchTypeList) );
      this._BatchType = other.BatchType;
      this._TransactionDateFrom = other.TransactionDateRange.CslaFromDate;
      this._TransactionDateTo = other.TransactionDateRange.CslaToDate;
      this._QuantityFrom = other.QuantityFrom;
      this._QuantityTo = other.QuantityTo;
      this._QuantityBeforeFrom = other.QuantityBeforeFrom;
      this._QuantityBeforeTo = other.QuantityBeforeTo;
      this._QuantityAfterFrom = other.QuantityAfterFrom;
      this._QuantityAfterTo = other.QuantityAfterTo;
      this._AverageCostBeforeFrom = other.AverageCostBeforeFrom;
      this._AverageCostBeforeTo = other.AverageCostBeforeTo;
      this._AverageCostAfterFrom = other.AverageCostAfterFrom;
      this._AverageCostAfterTo = other.AverageCostAfterTo;
      this._CurrencyIdBefore = other.CurrencyIdBefore;
      this._CurrencyIdAfter = other.CurrencyIdAfter;
      this._CostChanged = other.CostChanged;
      this._CreatedUserId = other.CreatedUserId;
      this._UserName = other.UserName;
      this._ProdId = other.ProdId;
      this._ItemName = other.ItemName;
      this._ItemDescription = other.ItemDescription;
      this._RecordId = other.RecordId;
      this._Remarks = other.Remarks;
    }

    #endregion
    #region Clone
    /// <summary>
    /// Clone this InventoryCostLogListingCriteria.
    /// </summary>
    /// <returns>A clone of this InventoryCostLogListingCriteria.</returns>
    public InventoryCostLogListingCriteria Clone()
    {
      // The object initializer can set the private _pageSize because it runs inside the same
      // class. The page size is therefore copied, not reset to the constant. The batch type list
      // is reallocated. The other members are nullable value types, including the SmartDate
      // struct, or immutable strings, so copying their values gives an independent clone.
      return new InventoryCostLogListingCriteria()
      {
        PageNum = this.PageNum,
        _pageSize = this.PageSize,
        FetchAll = this.FetchAll, _BatchTypeList = ( (BatchTypeList == null) ? null : new List<int>(BatchTypeList) ), _BatchType = BatchType, _TransactionDateFrom = TransactionDateFrom, _TransactionDateTo = TransactionDateTo, _QuantityFrom = QuantityFrom, _QuantityTo = QuantityTo, _QuantityBeforeFrom = QuantityBeforeFrom, _QuantityBeforeTo = QuantityBeforeTo, _QuantityAfterFrom = QuantityAfterFrom, _QuantityAfterTo = QuantityAfterTo, _AverageCostBeforeFrom = AverageCostBeforeFrom, _AverageCostBeforeTo = AverageCostBeforeTo, _AverageCostAfterFrom = AverageCostAfterFrom, _AverageCostAfterTo = AverageCostAfterTo, _CurrencyIdBefore = CurrencyIdBefore, _CurrencyIdAfter = CurrencyIdAfter, _CostChanged = CostChanged, _CreatedUserId = CreatedUserId, _UserName = UserName, _ProdId = ProdId, _ItemName = ItemName, _ItemDescription = ItemDescription, _RecordId = RecordId, _Remarks = Remarks
      };
    }

    /// <summary>
    /// Explicit interface implementation, so code that holds only IListingSearchCriteria gets the
    /// same full copy as the typed Clone.
    /// </summary>
    IListingSearchCriteria IListingSearchCriteria.Clone()
    {
      return this.Clone();
    }

    #endregion
  }
}
