/*
 * Holds the filter and paging values for a sales order listing search. These are single-value
 * filters, from/to pairs for dates and amounts, a list of order statuses, and a page number, page
 * size and fetch-all flag. An instance is built empty or copied from a
 * SalesOrderListingSearchCriteria, whose date range objects supply most from and to dates. Clone
 * gives an independent copy, also through the IListingSearchCriteria interface. String filters
 * start as empty strings and nullable ones as null, and each filter is exposed through a plain
 * get/set property. The class is serializable, so it can travel inside a data portal command such
 * as SalesOrderCountCmd.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class SalesOrderListingCriteria : IListingSearchCriteria
    {
        #region membervariables

        #region preset data

        /// <summary>
        /// Starts as an empty string, not null, so a new instance carries no order number text.
        /// </summary>
        protected string _OrderNumber = string.Empty;

        /// <summary>
        /// Null when no customer filter is set; the same holds for the other nullable ids below.
        /// </summary>
        protected Nullable<int> _CustomerId;

        protected string _PONumber = string.Empty;

        protected Nullable<int> _LocationId;

        protected string _SalesRep = string.Empty;

        protected Nullable<int> _LastModUserId;

        // Last modified date for the listing search.
        protected Nullable<Csla.SmartDate> _LastModDttmFrom;
        /// <summary>
        /// Paired with _LastModDttmFrom; unlike the other date pairs, these are copied straight
        /// from the source criteria and not from a date range object.
        /// </summary>
        protected Nullable<Csla.SmartDate> _LastModDttmTo;

        // Contact name and custom fields for the listing search.
        protected string _ContactName = string.Empty;
        /// <summary>
        /// The three custom text filters start empty, like the other string filters.
        /// </summary>
        protected string _Custom1 = string.Empty;
        protected string _Custom2 = string.Empty;
        protected string _Custom3 = string.Empty;

        #endregion

        #region range data

        /// <summary>
        /// SmartDate is a struct, so wrapping it in Nullable lets either bound be absent; the from
        /// and to values are set independently through their own properties.
        /// </summary>
        protected Nullable<Csla.SmartDate> _OrderDateFrom;
        protected Nullable<Csla.SmartDate> _OrderDateTo;

        protected Nullable<int> _OrderStatus;

        protected Nullable<Csla.SmartDate> _RequestShipDateFrom;
        protected Nullable<Csla.SmartDate> _RequestShipDateTo;

        protected Nullable<Csla.SmartDate> _DueDateFrom;
        protected Nullable<Csla.SmartDate> _DueDateTo;

        /// <summary>
        /// Bounds for the order total amount; each side may be null on its own.
        /// </summary>
        protected Nullable<decimal> _TotalTotalFrom;
        protected Nullable<decimal> _TotalTotalTo;

        protected Nullable<decimal> _TotalPaidFrom;
        protected Nullable<decimal> _TotalPaidTo;

        protected Nullable<decimal> _TotalBalanceFrom;
        protected Nullable<decimal> _TotalBalanceTo;

        protected Nullable<int> _CurrencyId;

        /// <summary>
        /// Null when no status list is given; the copy constructor and Clone copy it into a new
        /// list, so two criteria never share one list instance.
        /// </summary>
        protected List<int> _OrderStatusList;

        protected Nullable<int> _SalesOrderId;

        #endregion

        /// <summary>
        /// Shipped date bounds, filled from the source's ShippedDateRange in the copy constructor.
        /// </summary>
        protected Nullable<Csla.SmartDate> _ShippedDateFrom;
        protected Nullable<Csla.SmartDate> _ShippedDateTo;

        #endregion

        #region pageable data

        /// <summary>
        /// Starts at 0. The constructor that takes a SalesOrderListingSearchCriteria does not copy
        /// it; only Clone carries it over.
        /// </summary>
        private int _pageNum;
        public int PageNum
        {
            get { return _pageNum; }
            set { _pageNum = value; }
        }

        /// <summary>
        /// Has no public setter; both constructors set it from Constants.ListingPageSize, and Clone
        /// writes the field directly.
        /// </summary>
        private int _pageSize;
        public int PageSize
        {
            get { return _pageSize; }
        }

        /// <summary>
        /// False unless set; like PageNum, it is copied by Clone but not by the constructor that
        /// takes a SalesOrderListingSearchCriteria.
        /// </summary>
        private bool _fetchAll = false;
        public bool FetchAll
        {
            get { return _fetchAll; }
            set { _fetchAll = value; }
        }

        #endregion

        #region properties

        /// <summary>
        /// Returns the stored list itself, so changes made to the returned list change this
        /// criteria.
        /// </summary>
        public List<int> OrderStatusList
        {
            get { return _OrderStatusList; }
            set { _OrderStatusList = value; }
        }
        public Nullable<int> SalesOrderId
        {
            get { return _SalesOrderId; }
            set { _SalesOrderId = value; }
        }

        public string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }
        public Nullable<Csla.SmartDate> OrderDateFrom
        {
            get { return _OrderDateFrom; }
            set { _OrderDateFrom = value; }
        }
        public Nullable<Csla.SmartDate> OrderDateTo
        {
            get { return _OrderDateTo; }
            set { _OrderDateTo = value; }
        }
        public Nullable<int> OrderStatus
        {
            get { return _OrderStatus; }
            set { _OrderStatus = value; }
        }

        public Nullable<int> CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        public Nullable<Csla.SmartDate> RequestShipDateFrom
        {
            get { return _RequestShipDateFrom; }
            set { _RequestShipDateFrom = value; }
        }
        public Nullable<Csla.SmartDate> RequestShipDateTo
        {
            get { return _RequestShipDateTo; }
            set { _RequestShipDateTo = value; }
        }
        public Nullable<Csla.SmartDate> DueDateFrom
        {
            get { return _DueDateFrom; }
            set { _DueDateFrom = value; }
        }
        public Nullable<Csla.SmartDate> DueDateTo
        {
            get { return _DueDateTo; }
            set { _DueDateTo = value; }
        }
        public Nullable<decimal> TotalTotalFrom
        {
            get { return _TotalTotalFrom; }
            set { _TotalTotalFrom = value; }
        }
        public Nullable<decimal> TotalTotalTo
        {
            get { return _TotalTotalTo; }
            set { _TotalTotalTo = value; }
        }
        public Nullable<decimal> TotalPaidFrom
        {
            get { return _TotalPaidFrom; }
            set { _TotalPaidFrom = value; }
        }
        public Nullable<decimal> TotalPaidTo
        {
            get { return _TotalPaidTo; }
            set { _TotalPaidTo = value; }
        }
        public Nullable<decimal> TotalBalanceFrom
        {
            get { return _TotalBalanceFrom; }
            set { _TotalBalanceFrom = value; }
        }
        public Nullable<decimal> TotalBalanceTo
        {
            get { return _TotalBalanceTo; }
            set { _TotalBalanceTo = value; }
        }
        public string PONumber
        {
            get { return _PONumber; }
            set { _PONumber = value; }
        }
        public Nullable<int> LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }
        public string SalesRep
        {
            get { return _SalesRep; }
            set { _SalesRep = value; }
        }
        public Nullable<int> LastModUserId
        {
            get { return _LastModUserId; }
            set { _LastModUserId = value; }
        }
        public Nullable<Csla.SmartDate> LastModDttmFrom
        {
            get { return _LastModDttmFrom; }
            set { _LastModDttmFrom = value; }
        }
        public Nullable<Csla.SmartDate> LastModDttmTo
        {
            get { return _LastModDttmTo; }
            set { _LastModDttmTo = value; }
        }
        public Nullable<int> CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }
        public string ContactName
        {
            get { return _ContactName; }
            set { _ContactName = value; }
        }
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
        public Nullable<Csla.SmartDate> ShippedDateFrom
        {
            get { return _ShippedDateFrom; }
            set { _ShippedDateFrom = value; }
        }
        public Nullable<Csla.SmartDate> ShippedDateTo
        {
            get { return _ShippedDateTo; }
            set { _ShippedDateTo = value; }
        }
        #endregion

        #region constructor

        /// <summary>
        /// Only the page size is set; every filter keeps its field initializer value.
        /// </summary>
        public SalesOrderListingCriteria()
        {
            _pageSize = Constants.ListingPageSize;
        }

        /// <summary>
        /// Copies every filter from the search criteria, while PageNum and FetchAll keep their
        /// defaults of 0 and false. The source's date range objects must be present, since their
        /// CslaFromDate and CslaToDate are read without a null check.
        /// </summary>
        public SalesOrderListingCriteria(SalesOrderListingSearchCriteria other)
        {
            _pageSize = Constants.ListingPageSize;

            // A null list stays null; otherwise a new list with the same values is made, so later
            // edits to the source's list do not reach this one.
            _OrderStatusList = (other.OrderStatusList != null ? new List<int>(other.OrderStatusList) : null);
            _SalesOrderId = other.SalesOrderId;
            _OrderNumber = other.OrderNumber;
            _OrderDateFrom = other.OrderDateRange.CslaFromDate;
            _OrderDateTo = other.OrderDateRange.CslaToDate;
            _OrderStatus = other.OrderStatus;
            _CustomerId = other.CustomerId;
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
            _PONumber = other.PONumber;
            _LocationId = other.LocationId;
            _SalesRep = other.SalesRep;
            _LastModUserId = other.LastModUserId;
            // These two dates are read as plain values rather than from a range object like the
            // other dates.
            _LastModDttmFrom = other.LastModDttmFrom;
            _LastModDttmTo = other.LastModDttmTo;
            _CurrencyId = other.CurrencyId;
            _ContactName = other.ContactName;
            _Custom1 = other.Custom1;
            _Custom2 = other.Custom2;
            _Custom3 = other.Custom3;
            _ShippedDateFrom = other.ShippedDateRange.CslaFromDate;
            _ShippedDateTo = other.ShippedDateRange.CslaToDate;
        }

        #endregion

        #region clone

        /// <summary>
        /// Copies the paging values and every filter into a new instance. Strings and nullable
        /// values are copied by assignment because neither can be changed in place; only the status
        /// list needs a new list to keep the copy independent.
        /// </summary>
        public SalesOrderListingCriteria Clone()
        {
            SalesOrderListingCriteria clone = new SalesOrderListingCriteria();

            clone.PageNum = this.PageNum;
            // PageSize has no setter, so the field is written directly, replacing the value the
            // constructor took from Constants.ListingPageSize.
            clone._pageSize = this.PageSize;

            clone.FetchAll = this.FetchAll;

            clone.OrderStatusList = (this.OrderStatusList != null ? new List<int>(this.OrderStatusList) : null);
            clone.SalesOrderId = this.SalesOrderId;
            clone.OrderNumber = this.OrderNumber;
            clone.OrderDateFrom = this.OrderDateFrom;
            clone.OrderDateTo = this.OrderDateTo;
            clone.OrderStatus = this.OrderStatus;
            clone.CustomerId = this.CustomerId;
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
            clone.PONumber = this.PONumber;
            clone.LocationId = this.LocationId;
            clone.SalesRep = this.SalesRep;
            clone.LastModUserId = this.LastModUserId;
            clone.LastModDttmFrom = this.LastModDttmFrom;
            clone.LastModDttmTo = this.LastModDttmTo;
            clone.CurrencyId = this.CurrencyId;
            clone.ContactName = this.ContactName;
            clone.Custom1 = this.Custom1;
            clone.Custom2 = this.Custom2;
            clone.Custom3 = this.Custom3;
            clone.ShippedDateFrom = this.ShippedDateFrom;
            clone.ShippedDateTo = this.ShippedDateTo;

            return clone;
        }

        /// <summary>
        /// Returns the same copy as the public Clone, so callers working through
        /// IListingSearchCriteria get a SalesOrderListingCriteria.
        /// </summary>
        IListingSearchCriteria IListingSearchCriteria.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
