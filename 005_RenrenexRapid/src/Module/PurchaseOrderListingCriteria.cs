/*
 * Holds the filter, paging and fetch-all settings for a purchase order listing, and can copy
 * itself to meet the IListingSearchCriteria contract. An instance is built either empty or from a
 * PurchaseOrderListingSearchCriteria, whose date ranges are split into separate from and to
 * SmartDate values. PurchaseOrderCountCmd reads the filter properties to build stored procedure
 * parameters. Unset numeric and date filters are null, while the string filters start as empty
 * strings. PageSize has no setter: the constructors fix it from Constants.ListingPageSize, and
 * Clone copies it through the field.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Logic for PurchaseOrderListingCriteria.
    /// </summary>
    [Serializable()]
    public class PurchaseOrderListingCriteria : IListingSearchCriteria
    {

        #region Business Methods

        /// <summary>
        /// Freely settable and 0 after either constructor. Nothing here checks it against PageSize
        /// or against the number of rows.
        /// </summary>
        private int _pageNum;

        public int PageNum 
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }


        /// <summary>
        /// Written only by the constructors and by Clone, because the property exposes no setter.
        /// </summary>
        private int _pageSize;

        public int PageSize 
        {
            get { return _pageSize; }
        }		


        /// <summary>
        /// Starts false, and the converting constructor does not take a value for it from its
        /// source.
        /// </summary>
        private bool _fetchAll;

        public bool FetchAll
        {
            get { return _fetchAll; }
            set { _fetchAll = value;}
        }

        /// <summary>
        /// Clone and the converting constructor both keep null as null and copy a non-null list
        /// into a new List, so neither path leaves two objects sharing one list. The setter,
        /// however, stores whatever reference it is given.
        /// </summary>
        protected List<int> _OrderStatusList;

        public List<int> OrderStatusList
        {
            get { return _OrderStatusList; }
            set { _OrderStatusList = value;}
        }


        /// <summary>
        /// Nullable fields start as null, which the count command passes on as null for an unset
        /// filter.
        /// </summary>
        protected int? _PurchaseOrderId;
        /// <summary>
        /// String filters start as string.Empty, but the converting constructor and the setters can
        /// replace them with any value, including null.
        /// </summary>
        protected string _OrderNumber = string.Empty;
        /// <summary>
        /// SmartDate? is a Nullable of a struct, so assigning it in Clone copies the value, not a
        /// reference.
        /// </summary>
        protected SmartDate? _OrderDateFrom;
        protected SmartDate? _OrderDateTo;
        protected int? _OrderStatus;
        protected int? _VendorId;
        protected SmartDate? _RequestShipDateFrom;
        protected SmartDate? _RequestShipDateTo;
        protected SmartDate? _DueDateFrom;
        protected SmartDate? _DueDateTo;
        /// <summary>
        /// TotalTotal, TotalPaid and TotalBalance each have an independent From and To bound;
        /// either bound may be null.
        /// </summary>
        protected decimal? _TotalTotalFrom;
        protected decimal? _TotalTotalTo;
        protected decimal? _TotalPaidFrom;
        protected decimal? _TotalPaidTo;
        protected decimal? _TotalBalanceFrom;
        protected decimal? _TotalBalanceTo;
        protected string _VendorOrderNumber = string.Empty;
        protected int? _LocationId;
        protected int? _LastModUserId;
        protected SmartDate? _LastModDttmFrom;
        protected SmartDate? _LastModDttmTo;
        protected int? _CurrencyId;
        protected string _ContactName = string.Empty;
        protected string _Custom1 = string.Empty;
        protected string _Custom2 = string.Empty;
        protected string _Custom3 = string.Empty;



        #endregion

        #region Standard CSLA Constructors

        /// <summary>
        /// Leaves every filter unset, PageNum at 0 and FetchAll false; only the page size is filled
        /// in.
        /// </summary>
        public PurchaseOrderListingCriteria()
            : base()
        {
            _pageSize = Constants.ListingPageSize;
        }

        /// <summary>
        /// Copies filters from a search criteria object. OrderDate, RequestShipDate and DueDate
        /// come from range objects through CslaFromDate and CslaToDate, while the LastModDttm
        /// bounds are copied as single values. other and its three range properties are
        /// dereferenced, so none of them may be null. PageNum and FetchAll are not copied.
        /// </summary>
        public PurchaseOrderListingCriteria(PurchaseOrderListingSearchCriteria other)
        {
            _pageSize = Constants.ListingPageSize;
            // A new list is built so that later edits to the search object's status list do not
            // reach this criteria.
            _OrderStatusList = (other.OrderStatusList == null) ? null : new System.Collections.Generic.List<int>(other.OrderStatusList);
            _PurchaseOrderId = other.PurchaseOrderId;
            _OrderNumber = other.OrderNumber;
            _OrderDateFrom = other.OrderDateRange.CslaFromDate;
            _OrderDateTo = other.OrderDateRange.CslaToDate;
            _OrderStatus = other.OrderStatus;
            _VendorId = other.VendorId;
            _RequestShipDateFrom = other.RequestShipDateRange.CslaFromDate;
            _RequestShipDateTo = other.RequestShipDateRange.CslaToDate;
            _DueDateFrom = other.DueDateRange.CslaFromDate;
            _DueDateTo = other.DueDateRange.CslaToDate;
            _TotalTotalFrom = other.TotalTotalFrom;
            _TotalTotalTo = other.TotalTotalTo;
            _TotalPaidFrom = other.TotalPaidFrom;
            _TotalPaidTo = other.TotalPaidTo;
            _TotalBalanceFrom = other.TotalBalanceFrom;
            _TotalBalanceTo = other.TotalBalanceTo;
            _VendorOrderNumber = other.VendorOrderNumber;
            _LocationId = other.LocationId;
            _LastModUserId = other.LastModUserId;
            _LastModDttmFrom = other.LastModDttmFrom;
            _LastModDttmTo = other.LastModDttmTo;
            _CurrencyId = other.CurrencyId;
            _ContactName = other.ContactName;
            _Custom1 = other.Custom1;
            _Custom2 = other.Custom2;
            _Custom3 = other.Custom3;

        }

        /// <summary>
        /// Creates a fresh instance through the default constructor and then overwrites paging,
        /// fetch-all and every filter with this object's values.
        /// </summary>
        public PurchaseOrderListingCriteria Clone()
        {
            PurchaseOrderListingCriteria clone = new PurchaseOrderListingCriteria();
            clone.PageNum = this.PageNum;
            // Set through the field because PageSize is read-only; otherwise the clone would keep
            // the constructor's default.
            clone._pageSize = this.PageSize;

            clone.FetchAll = this.FetchAll;
            // A separate list, so changing the clone's statuses leaves the original untouched.
            clone.OrderStatusList = OrderStatusList == null ? null : new List<int>(OrderStatusList);

            clone.PurchaseOrderId = this.PurchaseOrderId;
            // Strings are immutable, so sharing the reference behaves the same as copying.
            clone.OrderNumber = this.OrderNumber;
            clone.OrderDateFrom = this.OrderDateFrom;
            clone.OrderDateTo = this.OrderDateTo;
            clone.OrderStatus = this.OrderStatus;
            clone.VendorId = this.VendorId;
            clone.RequestShipDateFrom = this.RequestShipDateFrom;
            clone.RequestShipDateTo = this.RequestShipDateTo;
            clone.DueDateFrom = this.DueDateFrom;
            clone.DueDateTo = this.DueDateTo;
            clone.TotalTotalFrom = this.TotalTotalFrom;
            clone.TotalTotalTo = this.TotalTotalTo;
            clone.TotalPaidFrom = this.TotalPaidFrom;
            clone.TotalPaidTo = this.TotalPaidTo;
            clone.TotalBalanceFrom = this.TotalBalanceFrom;
            clone.TotalBalanceTo = this.TotalBalanceTo;
            clone.VendorOrderNumber = this.VendorOrderNumber;
            clone.LocationId = this.LocationId;
            clone.LastModUserId = this.LastModUserId;
            clone.LastModDttmFrom = this.LastModDttmFrom;
            clone.LastModDttmTo = this.LastModDttmTo;
            clone.CurrencyId = this.CurrencyId;
            clone.ContactName = this.ContactName;
            clone.Custom1 = this.Custom1;
            clone.Custom2 = this.Custom2;
            clone.Custom3 = this.Custom3;

            return clone;
        }

        /// <summary>
        /// Explicit interface implementation: callers holding IListingSearchCriteria get the same
        /// full copy as the typed Clone, returned as the interface type.
        /// </summary>
        IListingSearchCriteria IListingSearchCriteria.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Filter properties are plain pass-throughs with no validation. A From value later or
        /// larger than its To value is accepted as is.
        /// </summary>
        public int? PurchaseOrderId
        {
            get { return _PurchaseOrderId; }
            set { _PurchaseOrderId = value; }
        }

        public string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }


        public SmartDate? OrderDateFrom
        {
            get { return _OrderDateFrom; }
            set { _OrderDateFrom = value; }
        }

        public SmartDate? OrderDateTo
        {
            get { return _OrderDateTo; }
            set { _OrderDateTo = value; }
        }

        public int? OrderStatus
        {
            get { return _OrderStatus; }
            set { _OrderStatus = value; }
        }

        public int? VendorId
        {
            get { return _VendorId; }
            set { _VendorId = value; }
        }

        public SmartDate? RequestShipDateFrom
        {
            get { return _RequestShipDateFrom; }
            set { _RequestShipDateFrom = value; }
        }

        public SmartDate? RequestShipDateTo
        {
            get { return _RequestShipDateTo; }
            set { _RequestShipDateTo = value; }
        }

        public SmartDate? DueDateFrom
        {
            get { return _DueDateFrom; }
            set { _DueDateFrom = value; }
        }

        public SmartDate? DueDateTo
        {
            get { return _DueDateTo; }
            set { _DueDateTo = value; }
        }

        public decimal? TotalTotalFrom
        {
            get { return _TotalTotalFrom; }
            set { _TotalTotalFrom = value; }
        }

        public decimal? TotalTotalTo
        {
            get { return _TotalTotalTo; }
            set { _TotalTotalTo = value; }
        }

        public decimal? TotalPaidFrom
        {
            get { return _TotalPaidFrom; }
            set { _TotalPaidFrom = value; }
        }

        public decimal? TotalPaidTo
        {
            get { return _TotalPaidTo; }
            set { _TotalPaidTo = value; }
        }

        public decimal? TotalBalanceFrom
        {
            get { return _TotalBalanceFrom; }
            set { _TotalBalanceFrom = value; }
        }

        public decimal? TotalBalanceTo
        {
            get { return _TotalBalanceTo; }
            set { _TotalBalanceTo = value; }
        }

        public string VendorOrderNumber
        {
            get { return _VendorOrderNumber; }
            set { _VendorOrderNumber = value; }
        }

        public int? LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }

        public int? LastModUserId
        {
            get { return _LastModUserId; }
            set { _LastModUserId = value; }
        }

        public SmartDate? LastModDttmFrom
        {
            get { return _LastModDttmFrom; }
            set { _LastModDttmFrom = value; }
        }

        public SmartDate? LastModDttmTo
        {
            get { return _LastModDttmTo; }
            set { _LastModDttmTo = value; }
        }

        public int? CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }

        public string ContactName
        {
            get { return _ContactName; }
            set { _ContactName = value; }
        }

        /// <summary>
        /// Custom1 to Custom3 are free-text filters handed to the stored procedure exactly as set.
        /// </summary>
        public string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }

        public string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }

        public string Custom3
        {
            get { return _Custom3; }
            set { _Custom3 = value; }
        }

        #endregion

    }
}
