/*
 * A read-only list of purchase order summaries that a listing screen fetches page by page or all
 * at once. A shared Factory instance exposes the query methods, and each builds and returns a new
 * list rather than filling itself. GetListFirstPage counts matching orders to set the page total,
 * then fetches page 1 through the CSLA DataPortal, which calls DataPortal_Fetch on a new instance.
 * That runs one of two stored procedures with the criteria filters and adds a
 * PurchaseOrderListingObject per row. Explicit IListingList members check the criteria type and
 * forward to the typed methods.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Collections.Generic;

using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class PurchaseOrderListingList : ReadOnlyListBase<PurchaseOrderListingList, PurchaseOrderListingObject>, IListingList<PurchaseOrderListingObject>
    {
        #region PAGING
        /// <summary>
        /// Both start at -1. GetListFirstPage sets them, and GetListAll leaves them at -1.
        /// </summary>
        private int _currentPage = -1;
        private int _totalPages = -1;

        /// <summary>
        /// Current page number.
        /// </summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }

        /// <summary>
        /// Total number of pages.
        /// </summary>
        public int TotalPages
        {
            get { return _totalPages; }
        }
        #endregion

        /// <summary>
        /// For GUI client support of editing mode
        /// </summary>
        public bool IsReadOnlyOverride
        {
            // Exposes the CSLA read-only flag so a client can unlock the list for editing.
            get { return base.IsReadOnly; }
            set { base.IsReadOnly = value; }
        }

        /// <summary>
        /// Created on first use and shared. It is only an entry point, because every query method
        /// returns a new list.
        /// </summary>
        private static PurchaseOrderListingList factoryInstance;
        public static PurchaseOrderListingList Factory
        {
            get
            {
                if (factoryInstance == null)
                {
                    factoryInstance = new PurchaseOrderListingList();
                }

                return factoryInstance;
            }
        }
        
        public PurchaseOrderListingList GetEmptyList()
        {
            return new PurchaseOrderListingList();
        }
        IListingList<PurchaseOrderListingObject> IListingList<PurchaseOrderListingObject>.GetEmptyList()
        {
            return this.GetEmptyList();
        }
        
        public PurchaseOrderListingList GetListFirstPage(PurchaseOrderListingCriteria criteria)
        {
            PurchaseOrderListingList aList = new PurchaseOrderListingList();
            
            int total = PurchaseOrderCountCmd.GetTotalCount(criteria);
            // Integer division, raised by one on any remainder below. If the page size were 25, 51
            // orders would give 2 and then 3 pages, while 50 would give exactly 2.
            aList._totalPages = total / Constants.ListingPageSize;
            // No matches returns an empty list at page 0 without running the page query.
            if (total == 0)
            {
                aList.CurrentPage = 0;
                return aList;
            }
            if (total % Constants.ListingPageSize > 0) (aList._totalPages)++;

            aList.IsReadOnly = false;
            // Changes the caller's criteria, which afterwards asks for page 1 in paged mode.
            criteria.FetchAll = false;
            criteria.PageNum = 1;
            PurchaseOrderListingList tmpList = DataPortal.Fetch<PurchaseOrderListingList>(criteria);
            // All rows but the last are copied with change events off. Events are turned back on
            // before the last row is added, so bound views get one notification for the whole
            // page.
            aList.RaiseListChangedEvents = false;
            for (int i = 0; i < tmpList.Count - 1; i++)
                aList.Add(tmpList[i]);
            aList.RaiseListChangedEvents = true;
            if (tmpList.Count > 0) aList.Add(tmpList[tmpList.Count - 1]);
            aList._currentPage = 1;
            // Locked again once filled.
            aList.IsReadOnly = true;

            return aList;
        }
        IListingList<PurchaseOrderListingObject> IListingList<PurchaseOrderListingObject>.GetListFirstPage(IListingSearchCriteria criteria)
        {
            // A null or foreign criteria object fails the type test and throws ArgumentException.
            if (!(criteria is PurchaseOrderListingCriteria))
                throw new ArgumentException("Invalid search criteria");
            return this.GetListFirstPage((PurchaseOrderListingCriteria)criteria);
        }

        /// <summary>
        /// Uses criteria.PageNum as supplied and takes totalPage from the caller instead of
        /// recounting. FetchAll is forced to false on the caller's criteria.
        /// </summary>
        public PurchaseOrderListingList GetListPage(int totalPage, PurchaseOrderListingCriteria criteria)
        {
            criteria.FetchAll = false;
            PurchaseOrderListingList aList = DataPortal.Fetch<PurchaseOrderListingList>(criteria);
            aList._currentPage = criteria.PageNum;
            aList._totalPages = totalPage;

            return aList;
        }
        IListingList<PurchaseOrderListingObject> IListingList<PurchaseOrderListingObject>.GetListPage(int totalPage, IListingSearchCriteria criteria)
        {
            if (!(criteria is PurchaseOrderListingCriteria))
                throw new ArgumentException("Invalid search criteria");
            return this.GetListPage(totalPage, (PurchaseOrderListingCriteria)criteria);
        }

        public PurchaseOrderListingList GetListAll(PurchaseOrderListingCriteria criteria)
        {
            // Same copy pattern as the first page, but with FetchAll set on the caller's criteria.
            // The paging fields are left at -1.
            PurchaseOrderListingList aList = new PurchaseOrderListingList();

            aList.IsReadOnly = false;
            criteria.FetchAll = true;
            PurchaseOrderListingList tmpList = DataPortal.Fetch<PurchaseOrderListingList>(criteria);
            aList.RaiseListChangedEvents = false;
            for (int i = 0; i < tmpList.Count - 1; i++)
                aList.Add(tmpList[i]);
            aList.RaiseListChangedEvents = true;
            if (tmpList.Count > 0) aList.Add(tmpList[tmpList.Count - 1]);
            aList.IsReadOnly = true;

            return aList;
        }
        IListingList<PurchaseOrderListingObject> IListingList<PurchaseOrderListingObject>.GetListAll(IListingSearchCriteria criteria)
        {
            if (!(criteria is PurchaseOrderListingCriteria))
                throw new ArgumentException("Invalid search criteria");
            return this.GetListAll((PurchaseOrderListingCriteria)criteria);
        }

        #region Deerializing all list objects

        /// <summary>
        /// Private so lists come only from the factory methods or the DataPortal, which CSLA lets
        /// create objects through non-public constructors.
        /// </summary>
        private PurchaseOrderListingList() { }

        #endregion

        #region Data Access

        /// <summary>
        /// Runs inside a ConnectionManager scope and keeps change events off while rows are added,
        /// turning them back on at the end.
        /// </summary>
        protected virtual void DataPortal_FetchBody(PurchaseOrderListingCriteria c)
        {
            this.RaiseListChangedEvents = false;
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;
                using (SqlCommand cm1 = cn.CreateCommand())
                {
                    cm1.CommandType = System.Data.CommandType.StoredProcedure;
                    // Paged mode calls the page procedure with @Page and @PageSize. Otherwise the
                    // all procedure receives the same filters without them.
                    if (!c.FetchAll)
                    {
                        cm1.CommandText = "PO_PurchaseOrder_ListRetrievePage";
                        cm1.Parameters.Add(new SqlParameter("@Page", c.PageNum));
                        cm1.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));
                         //for new stored procedure with in() functionality
                        cm1.Parameters.AddWithValue("@OrderStatusList",  SQLIntListCreator.GetList(c.OrderStatusList));

                        cm1.Parameters.AddWithValue("@PurchaseOrderId", c.PurchaseOrderId);
                        cm1.Parameters.AddWithValue("@OrderNumber", c.OrderNumber);
                        // A date that is present is sent as its DBValue. A missing date leaves the
                        // parameter value null.
                        cm1.Parameters.AddWithValue("@OrderDateFrom", (c.OrderDateFrom != null) ? (object)c.OrderDateFrom.Value.DBValue : c.OrderDateFrom);
                        cm1.Parameters.AddWithValue("@OrderDateTo", (c.OrderDateTo != null) ? (object)c.OrderDateTo.Value.DBValue : c.OrderDateTo);
                        cm1.Parameters.AddWithValue("@OrderStatus", c.OrderStatus);
                        cm1.Parameters.AddWithValue("@VendorId", c.VendorId);
                        cm1.Parameters.AddWithValue("@RequestShipDateFrom", (c.RequestShipDateFrom != null) ? (object)c.RequestShipDateFrom.Value.DBValue : c.RequestShipDateFrom);
                        cm1.Parameters.AddWithValue("@RequestShipDateTo", (c.RequestShipDateTo != null) ? (object)c.RequestShipDateTo.Value.DBValue : c.RequestShipDateTo);
                        cm1.Parameters.AddWithValue("@DueDateFrom", (c.DueDateFrom != null) ? (object)c.DueDateFrom.Value.DBValue : c.DueDateFrom);
                        cm1.Parameters.AddWithValue("@DueDateTo", (c.DueDateTo != null) ? (object)c.DueDateTo.Value.DBValue : c.DueDateTo);
                        cm1.Parameters.AddWithValue("@TotalTotalFrom", c.TotalTotalFrom);
                        cm1.Parameters.AddWithValue("@TotalTotalTo", c.TotalTotalTo);
                        cm1.Parameters.AddWithValue("@TotalPaidFrom", c.TotalPaidFrom);
                        cm1.Parameters.AddWithValue("@TotalPaidTo", c.TotalPaidTo);
                        cm1.Parameters.AddWithValue("@TotalBalanceFrom", c.TotalBalanceFrom);
                        cm1.Parameters.AddWithValue("@TotalBalanceTo", c.TotalBalanceTo);
                        //BB2-351
                        cm1.Parameters.AddWithValue("@VendorOrderNumber", c.VendorOrderNumber);
                        cm1.Parameters.AddWithValue("@LocationId", c.LocationId);
                        //BB2-668
                        cm1.Parameters.AddWithValue("@LastModUserId", c.LastModUserId);
                        cm1.Parameters.AddWithValue("@LastModDttmFrom", (c.LastModDttmFrom != null) ? (object)c.LastModDttmFrom.Value.DBValue : c.LastModDttmFrom);
                        cm1.Parameters.AddWithValue("@LastModDttmTo", (c.LastModDttmTo != null) ? (object)c.LastModDttmTo.Value.DBValue : c.LastModDttmTo);
                        //BB2-719
                        cm1.Parameters.AddWithValue("@CurrencyId", c.CurrencyId);
                        //BB2-352
                        cm1.Parameters.AddWithValue("@ContactName", c.ContactName);

                        // BB2-650
                        cm1.Parameters.AddWithValue("@Custom1", c.Custom1);
                        cm1.Parameters.AddWithValue("@Custom2", c.Custom2);
                        cm1.Parameters.AddWithValue("@Custom3", c.Custom3);

                    }
                    else
                    {
                        cm1.CommandText = "PO_PurchaseOrder_ListRetrieveAll";
                        cm1.Parameters.AddWithValue("@OrderStatusList", SQLIntListCreator.GetList(c.OrderStatusList));

                        cm1.Parameters.AddWithValue("@PurchaseOrderId", c.PurchaseOrderId);
                        cm1.Parameters.AddWithValue("@OrderNumber", c.OrderNumber);
                        cm1.Parameters.AddWithValue("@OrderDateFrom", (c.OrderDateFrom != null) ? (object)c.OrderDateFrom.Value.DBValue : c.OrderDateFrom);
                        cm1.Parameters.AddWithValue("@OrderDateTo", (c.OrderDateTo != null) ? (object)c.OrderDateTo.Value.DBValue : c.OrderDateTo);
                        cm1.Parameters.AddWithValue("@OrderStatus", c.OrderStatus);
                        cm1.Parameters.AddWithValue("@VendorId", c.VendorId);
                        cm1.Parameters.AddWithValue("@RequestShipDateFrom", (c.RequestShipDateFrom != null) ? (object)c.RequestShipDateFrom.Value.DBValue : c.RequestShipDateFrom);
                        cm1.Parameters.AddWithValue("@RequestShipDateTo", (c.RequestShipDateTo != null) ? (object)c.RequestShipDateTo.Value.DBValue : c.RequestShipDateTo);
                        cm1.Parameters.AddWithValue("@DueDateFrom", (c.DueDateFrom != null) ? (object)c.DueDateFrom.Value.DBValue : c.DueDateFrom);
                        cm1.Parameters.AddWithValue("@DueDateTo", (c.DueDateTo != null) ? (object)c.DueDateTo.Value.DBValue : c.DueDateTo);
                        cm1.Parameters.AddWithValue("@TotalTotalFrom", c.TotalTotalFrom);
                        cm1.Parameters.AddWithValue("@TotalTotalTo", c.TotalTotalTo);
                        cm1.Parameters.AddWithValue("@TotalPaidFrom", c.TotalPaidFrom);
                        cm1.Parameters.AddWithValue("@TotalPaidTo", c.TotalPaidTo);
                        cm1.Parameters.AddWithValue("@TotalBalanceFrom", c.TotalBalanceFrom);
                        cm1.Parameters.AddWithValue("@TotalBalanceTo", c.TotalBalanceTo);
                        //BB2-351
                        cm1.Parameters.AddWithValue("@VendorOrderNumber", c.VendorOrderNumber);
                        cm1.Parameters.AddWithValue("@LocationId", c.LocationId);
                        //BB2-668
                        cm1.Parameters.AddWithValue("@LastModUserId", c.LastModUserId);
                        cm1.Parameters.AddWithValue("@LastModDttmFrom", (c.LastModDttmFrom != null) ? (object)c.LastModDttmFrom.Value.DBValue : c.LastModDttmFrom);
                        cm1.Parameters.AddWithValue("@LastModDttmTo", (c.LastModDttmTo != null) ? (object)c.LastModDttmTo.Value.DBValue : c.LastModDttmTo);
                        //BB2-719
                        cm1.Parameters.AddWithValue("@CurrencyId", c.CurrencyId);
                        //BB2-352
                        cm1.Parameters.AddWithValue("@ContactName", c.ContactName);

                        // BB2-650
                        cm1.Parameters.AddWithValue("@Custom1", c.Custom1);
                        cm1.Parameters.AddWithValue("@Custom2", c.Custom2);
                        cm1.Parameters.AddWithValue("@Custom3", c.Custom3);
                    }

                    using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
                    {
                        // Read-only is lowered so Add is allowed.
                        this.IsReadOnly = false;
                        while (dr.Read())
                        {
                            // Each result row becomes one listing object built from the reader.
                            PurchaseOrderListingObject poClo = new PurchaseOrderListingObject(dr);
                            this.Add(poClo);
                        }
                        this.IsReadOnly = false;
                    }


                    }
            }
            this.RaiseListChangedEvents = true; 
        }

        /// <summary>
        /// Called by the DataPortal with the criteria. ServerReturnedException is rethrown,
        /// SqlException is translated by the parser, and any other error is wrapped in a
        /// ServerReturnedException carrying its message.
        /// </summary>
        private void DataPortal_Fetch(PurchaseOrderListingCriteria c)
        {
            try
            {
                this.DataPortal_FetchBody(c);
            }
            catch (Exception e)
            {
                if (e is ServerReturnedException) throw e;
                if (e is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException);
                }
                throw new ServerReturnedException(e.Message, e);
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply its own parser. The default is the shared public
        /// instance.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        #endregion

        #region IListingList<PurchaseOrderListingObject> Members

        /// <summary>
        /// Forwards the interface flag to the CSLA base property.
        /// </summary>
        bool IListingList<PurchaseOrderListingObject>.RaiseListChangedEvents
        {
            get { return base.RaiseListChangedEvents; }
            set { base.RaiseListChangedEvents = value; }
        }
        /// <summary>
        /// Reports the base read-only flag, which the query methods set to true after filling.
        /// </summary>
        bool ICollection<PurchaseOrderListingObject>.IsReadOnly {get { return base.IsReadOnly; }}

        #endregion
    }
}
