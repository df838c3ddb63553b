/*
 * Holds the paging settings and filter values for a count-sheet listing query, and is passed as
 * the data portal criteria to CountSheetListingList and CountSheetCountCmd. The filter properties
 * are sent one by one as stored procedure parameters. Page size is fixed at
 * Constants.ListingPageSize when the object is built, has no public setter, and is otherwise
 * changed only when Clone copies it. A second constructor converts a
 * CountSheetListingSearchCriteria, turning its two date ranges into SmartDate from/to pairs. Clone
 * produces an independent copy with its own status list, so a cached copy is not affected by later
 * edits.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.Data.SqlClient;
    using Csla;
    using System.Collections.Generic;
    using Renrenex.Rapid.Base;
    using Csla.Data;

    /// <summary> 
    /// CountSheetListingCriteria class
    /// </summary>
    /// <remarks>
    /// </remarks>
    [Serializable]
    public class CountSheetListingCriteria : IListingSearchCriteria
    {
        #region List support fields & public properties

        /// <summary>
        /// Current page [1 .. N]
        /// </summary>
        private int _pageNum;
        /// <summary>
        /// Current page
        /// </summary>
        public int PageNum { get { return _pageNum; } set { _pageNum = value; } }
        
        /// <summary>
        /// Set only by the constructors and by Clone, so every instance built here uses
        /// Constants.ListingPageSize.
        /// </summary>
        private int _pageSize;
        
        /// <summary>
        /// Page size
        /// </summary>
        public int PageSize { get { return _pageSize; } }

        /// <summary>
        /// The listing methods overwrite this on the criteria object they receive: GetListFirstPage
        /// and GetListPage set it to false, and GetListAll sets it to true.
        /// </summary>
        private bool _fetchAll = false;

        /// <summary>
        /// If set to true, all the records will be fetched instead with the paging mechanism. Use this for population of cache.
        /// </summary>
        public bool FetchAll { get { return _fetchAll; } set { _fetchAll = value; } }

        #endregion

        #region Query support stuff

        // These properties are used in stored proc.
        // E.g. they are serialized and passed to the proc

        protected List<Int32> _OrderStatusList = null;
        /// <summary>
        /// Nullable filter values stay null until set, while the string filters start as empty
        /// strings rather than null.
        /// </summary>
        protected Int32? _CountSheetId = null;
        protected string _CountSheetNumber = string.Empty;
        protected Int32? _Status = null;
        protected string _CountedBy = string.Empty;
        protected SmartDate? _StartedDateFrom = null;
        protected SmartDate? _StartedDateTo = null;
        protected SmartDate? _CompletedDateFrom = null;
        protected SmartDate? _CompletedDateTo = null;
        protected string _Remarks = string.Empty;

        #endregion

        /// <summary>
        /// PageNum is left at 0; GetListFirstPage sets it to 1, and GetListPage uses whatever the
        /// caller has put there.
        /// </summary>
        public CountSheetListingCriteria() { this._pageSize = Constants.ListingPageSize; }
        public CountSheetListingCriteria(CountSheetListingSearchCriteria other)
        {
            this._pageSize = Constants.ListingPageSize;
            // The list is copied so that later changes to the source's status list do not alter
            // this criteria, and a null list stays null.
            this._OrderStatusList = other.OrderStatusList == null ? null : new List<int>(other.OrderStatusList);
            this._CountSheetId = other.CountSheetId;
            this._CountSheetNumber = other.CountSheetNumber;
            this._Status = other.Status;
            this._CountedBy = other.CountedBy;
            // Reads through StartedDateRange and CompletedDateRange without null checks, so the
            // source and both of its ranges must be non-null.
            this._StartedDateFrom = other.StartedDateRange.CslaFromDate;
            this._StartedDateTo = other.StartedDateRange.CslaToDate;
            this._CompletedDateFrom = other.CompletedDateRange.CslaFromDate;
            this._CompletedDateTo = other.CompletedDateRange.CslaToDate;
            this._Remarks = other.Remarks;
        }

        #region Query support stuff

        public List<Int32> OrderStatusList { get { return _OrderStatusList; } set { _OrderStatusList = value; } }
        public Int32? CountSheetId { get { return _CountSheetId; } set { _CountSheetId = value; } }
        public string CountSheetNumber { get { return _CountSheetNumber; } set { _CountSheetNumber = value; } }
        public Int32? Status { get { return _Status; } set { _Status = value; } }
        public string CountedBy { get { return _CountedBy; } set { _CountedBy = value; } }
        public SmartDate? StartedDateFrom { get { return _StartedDateFrom; } set { _StartedDateFrom = value; } }
        public SmartDate? StartedDateTo { get { return _StartedDateTo; } set { _StartedDateTo = value; } }
        public SmartDate? CompletedDateFrom { get { return _CompletedDateFrom; } set { _CompletedDateFrom = value; } }
        public SmartDate? CompletedDateTo { get { return _CompletedDateTo; } set { _CompletedDateTo = value; } }
        public string Remarks { get { return _Remarks; } set { _Remarks = value; } }

        #endregion

        /// <summary>
        /// Copies the paging state as well as the filters; _pageSize is written directly because
        /// PageSize has no setter.
        /// </summary>
        public CountSheetListingCriteria Clone() {
            CountSheetListingCriteria c = new CountSheetListingCriteria();
            c.PageNum = this.PageNum;
            c._pageSize = this.PageSize;
            c.FetchAll = this.FetchAll;
            // The status list is given a fresh copy, but the strings and SmartDate values are
            // assigned directly.
            c.OrderStatusList = this.OrderStatusList == null ? null : new List<int>(this.OrderStatusList);
            c.CountSheetId = this.CountSheetId;
            c.CountSheetNumber = this.CountSheetNumber;
            c.Status = this.Status;
            c.CountedBy = this.CountedBy;
            c.StartedDateFrom = this.StartedDateFrom;
            c.StartedDateTo = this.StartedDateTo;
            c.CompletedDateFrom = this.CompletedDateFrom;
            c.CompletedDateTo = this.CompletedDateTo;
            c.Remarks = this.Remarks;
            return c;
        }

        #region IListingSearchObject Members

        /// <summary>
        /// Lets code that holds only the interface clone the criteria while still getting this
        /// concrete type back.
        /// </summary>
        IListingSearchCriteria IListingSearchCriteria.Clone() { return this.Clone(); }

        #endregion
    }
}
