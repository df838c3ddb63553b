/*
 * A read-only Csla list of count-sheet listing rows that supports page-by-page and
 * fetch-everything loading. Callers use the shared Factory instance to call GetListFirstPage,
 * GetListPage or GetListAll, each of which returns a new list. GetListFirstPage first gets the
 * matching row count from CountSheetCountCmd and works out the number of pages, then fetches page
 * 1. Every fetch goes through Csla.DataPortal.Fetch to DataPortal_Fetch, which calls
 * DataPortal_FetchBody and rethrows failures as ServerReturnedException or parsed SQL errors.
 * DataPortal_FetchBody uses the criteria's FetchAll flag to choose between the paged and the
 * retrieve-all stored procedure, and adds one CountSheetListingObject per returned row.
 */
namespace Renrenex.Rapid.Module
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Csla;
    using Csla.Data;
    using Renrenex.Rapid.Base;
    using log4net;

    /// <summary>
    /// CountSheetListingList (read only list).<br/>
    /// </summary>
    /// <remarks>
    /// </remarks>
    [Serializable]
    public class CountSheetListingList : ReadOnlyListBase<CountSheetListingList, CountSheetListingObject>, IListingList<CountSheetListingObject>
    {
        /// <summary>
        /// Both stay -1 on lists that have not been through GetListFirstPage or GetListPage;
        /// GetListFirstPage sets CurrentPage to 0 when nothing matches, or to 1 otherwise.
        /// </summary>
        private int _currentPage = -1;
        private int _totalPages = -1;
        /// <summary>
        /// Created the first time Factory is read and reused after that; it serves only as an entry
        /// point for the fetch methods, and its own items are never loaded.
        /// </summary>
        private static CountSheetListingList factoryInstance = null;

        #region List pages support

        public int CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }

        public int TotalPages
        {
            get { return _totalPages; }
        }

        #endregion

        #region IListingObject members

        /// <summary>
        /// Use this properties in the following way:
        /// 1. In BaseEntryForm, add "((CountSheetListingList)listingList).IsReadOnlyOverride = false;" to any methods 
        /// that will be calling GetListPage(), GetLatestList(), FilterAlreadySelectedToolTable(), and/or 
        /// GetEntryByIdList().
        /// 2. In BaseEntryForm, add "((CountSheetListingList)listingList).IsReadOnlyOverride = true;" to any methods 
        /// that have called any of the Get() methods above.
        /// </summary>
        public bool IsReadOnlyOverride
        {
            get { return IsReadOnly; }
            set { IsReadOnly = value; }
        }

        #endregion

        /// <summary> 
        /// The factory object
        /// </summary>
        /// <returns>the shared CountSheetListingList</returns>
        public static CountSheetListingList Factory { get { if (factoryInstance == null) { factoryInstance = new CountSheetListingList(); } return factoryInstance; } }

        /// <summary>
        /// For IListingList implementation.
        /// </summary>
        /// <returns></returns>
        IListingList<CountSheetListingObject> IListingList<CountSheetListingObject>.GetEmptyList()
        {
            return GetEmptyList();
        }

        /// <summary>
        /// Gets a new empty CountSheetListingList.<br/>
        /// </summary>
        /// <returns></returns>
        public CountSheetListingList GetEmptyList()
        {
            return new CountSheetListingList();
        }

        /// <summary>
        /// Gets a CountSheetListingList.<br/>
        /// </summary>
        /// <returns>A CountSheetListingList</returns>
        public CountSheetListingList GetListFirstPage(CountSheetListingCriteria criteria)
        {
            CountSheetListingList list = new CountSheetListingList();

            #region Determine the current page & total pages

            int totalCount = CountSheetCountCmd.GetTotalCount(criteria);

            // Example with a page size of 20: a count of 45 gives 45 / 20 = 2, and the remainder
            // of 5 raises it to 3 pages; a count of 40 gives exactly 2 pages; a count of 0 returns
            // below with 0 pages and current page 0, and no rows are fetched.
            list._totalPages = totalCount / Constants.ListingPageSize;
            if (totalCount == 0)
            {
                list.CurrentPage = 0;
                return list;
            }
            if (totalCount % Constants.ListingPageSize > 0)
            {
                list._totalPages++;
            }

            #endregion

            #region Fetch the first page

            // Adding items requires the list to be writable, so this is switched on here and reset
            // at the end of the method.
            list.IsReadOnly = false;

            // These settings are written onto the caller's criteria object, so afterwards the
            // caller sees page 1 and paged mode on it.
            criteria.FetchAll = false;
            criteria.PageNum = 1;
            CountSheetListingList fetchedList = Csla.DataPortal.Fetch<CountSheetListingList>(criteria);

            // Change events are off while all but the last row are added, and the final Add then
            // raises a single notification; the Count check covers a page that comes back empty,
            // for example when rows disappear between the count and the fetch.
            list.RaiseListChangedEvents = false;
            for (int i = 0; i < fetchedList.Count - 1; i++)
            {
                list.Add(fetchedList[i]);
            }
            list.RaiseListChangedEvents = true;
            if (fetchedList.Count > 0)
            {
                list.Add(fetchedList[fetchedList.Count - 1]);
            }
            list._currentPage = 1;

            list.IsReadOnly = true;

            #endregion

            return list;
        }

        /// <summary>
        /// The interface versions of GetListFirstPage, GetListPage and GetListAll accept only
        /// CountSheetListingCriteria and throw ArgumentException for any other criteria type.
        /// </summary>
        IListingList<CountSheetListingObject> IListingList<CountSheetListingObject>.GetListFirstPage(IListingSearchCriteria criteria)
        {
            if (!(criteria is CountSheetListingCriteria)) { throw new ArgumentException("Invalid search criteria"); }
            return GetListFirstPage((CountSheetListingCriteria)criteria);
        }

        /// <summary>
        /// Used by the UI to fetch a specific page. No need to fetch total count.
        /// </summary>
        /// <param name="totalPage"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public CountSheetListingList GetListPage(int totalPage, CountSheetListingCriteria criteria)
        {
            // No count query is run here: the page number comes from criteria.PageNum as the
            // caller left it, and the page total is the value passed in. The fetched list is
            // returned directly with those two values stamped on it.
            criteria.FetchAll = false;
            CountSheetListingList list = Csla.DataPortal.Fetch<CountSheetListingList>(criteria);
            list._currentPage = criteria.PageNum;
            list._totalPages = totalPage;
            return list;
        }

        IListingList<CountSheetListingObject> IListingList<CountSheetListingObject>.GetListPage(int totalPage, IListingSearchCriteria criteria)
        {
            if (!(criteria is CountSheetListingCriteria)) { throw new ArgumentException("Invalid search criteria"); }
            return GetListPage(totalPage, (CountSheetListingCriteria)criteria);
        }

        /// <summary>
        /// Used by the UI to fetch all the records without paging.
        /// Only used when caching the list.
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public CountSheetListingList GetListAll(CountSheetListingCriteria criteria)
        {
            // Uses the same copy-with-one-notification pattern as GetListFirstPage, but through
            // the retrieve-all procedure, and it leaves the page fields at -1.
            CountSheetListingList list = new CountSheetListingList();

            #region Fetch all pages

            list.IsReadOnly = false;

            criteria.FetchAll = true;
            CountSheetListingList fetchedList = Csla.DataPortal.Fetch<CountSheetListingList>(criteria);

            list.RaiseListChangedEvents = false;
            for (int i = 0; i < fetchedList.Count - 1; i++)
            {
                list.Add(fetchedList[i]);
            }
            list.RaiseListChangedEvents = true;
            if (fetchedList.Count > 0)
            {
                list.Add(fetchedList[fetchedList.Count - 1]);
            }

            list.IsReadOnly = true;

            #endregion

            return list;
        }

        IListingList<CountSheetListingObject> IListingList<CountSheetListingObject>.GetListAll(IListingSearchCriteria criteria)
        {
            if (!(criteria is CountSheetListingCriteria)) { throw new ArgumentException("Invalid search criteria"); }
            return GetListAll((CountSheetListingCriteria)criteria);
        }

        private CountSheetListingList() { /* require use of factory method */ }
        protected virtual void DataPortal_FetchBody(CountSheetListingCriteria c)
        {
            // Change events are suppressed for the whole load and switched back on after the
            // connection is released.
            this.RaiseListChangedEvents = false;

            using (ConnectionManager mgr = ConnectionManager.GetManager())
            {
                SqlConnection cn = mgr.Connection;
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    
                    if (!c.FetchAll)
                    {
                        // Used for listing
                        cm.CommandText = "INV_CountSheet_ListRetrievePage";
                        cm.Parameters.Add(new SqlParameter("@Page", c.PageNum));
                        cm.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));
                        // The status list is passed through SQLIntListCreator.GetList, and the
                        // same call is used in the count command so both queries read the list the
                        // same way.
                        cm.Parameters.AddWithValue("@OrderStatusList", SQLIntListCreator.GetList(c.OrderStatusList));
                        cm.Parameters.AddWithValue("@CountSheetId", c.CountSheetId);
                        cm.Parameters.AddWithValue("@CountSheetNumber", c.CountSheetNumber);
                        cm.Parameters.AddWithValue("@Status", c.Status);
                        cm.Parameters.AddWithValue("@CountedBy", c.CountedBy);
                        cm.Parameters.AddWithValue("@StartedDateFrom", (c.StartedDateFrom == null) ? c.StartedDateFrom : c.StartedDateFrom.Value.DBValue);
                        cm.Parameters.AddWithValue("@StartedDateTo", (c.StartedDateTo == null) ? c.StartedDateTo : c.StartedDateTo.Value.DBValue);
                        cm.Parameters.AddWithValue("@CompletedDateFrom", (c.CompletedDateFrom == null) ? c.CompletedDateFrom : c.CompletedDateFrom.Value.DBValue);
                        cm.Parameters.AddWithValue("@CompletedDateTo", (c.CompletedDateTo == null) ? c.CompletedDateTo : c.CompletedDateTo.Value.DBValue);
                        cm.Parameters.AddWithValue("@Remarks", c.Remarks);
                    }
                    else
                    {
                        // Used for caching a list of minimized info objects
                        cm.CommandText = "INV_CountSheet_ListRetrieveAll";
                        cm.Parameters.AddWithValue("@OrderStatusList", SQLIntListCreator.GetList(c.OrderStatusList));
                        cm.Parameters.AddWithValue("@CountSheetId", c.CountSheetId);
                        cm.Parameters.AddWithValue("@CountSheetNumber", c.CountSheetNumber);
                        cm.Parameters.AddWithValue("@Status", c.Status);
                        cm.Parameters.AddWithValue("@CountedBy", c.CountedBy);
                        cm.Parameters.AddWithValue("@StartedDateFrom", (c.StartedDateFrom == null) ? c.StartedDateFrom : c.StartedDateFrom.Value.DBValue);
                        cm.Parameters.AddWithValue("@StartedDateTo", (c.StartedDateTo == null) ? c.StartedDateTo : c.StartedDateTo.Value.DBValue);
                        cm.Parameters.AddWithValue("@CompletedDateFrom", (c.CompletedDateFrom == null) ? c.CompletedDateFrom : c.CompletedDateFrom.Value.DBValue);
                        cm.Parameters.AddWithValue("@CompletedDateTo", (c.CompletedDateTo == null) ? c.CompletedDateTo : c.CompletedDateTo.Value.DBValue);
                        cm.Parameters.AddWithValue("@Remarks", c.Remarks);
                    }

                    using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                    {
                        this.IsReadOnly = false;
                        while (dr.Read())
                        {
                            CountSheetListingObject obj = new CountSheetListingObject(dr);
                            this.Add(obj);
                        }
                        this.IsReadOnly = false;
                    }
                }
            }
            
            this.RaiseListChangedEvents = true;
        }
        /// <summary>
        /// This is the method the data portal calls for Fetch with a CountSheetListingCriteria. A
        /// ServerReturnedException is rethrown as it is, a SqlException is converted by the parser
        /// from DataPortal_GetSqlErrorParser, and any other exception is wrapped with its message
        /// and kept as the inner exception.
        /// </summary>
        private void DataPortal_Fetch(CountSheetListingCriteria c)
        {
            try
            {
                DataPortal_FetchBody(c);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException) { throw ex; }
                else if (ex is SqlException) { throw this.DataPortal_GetSqlErrorParser().ParseSqlException((SqlException)ex); }
                else { throw new ServerReturnedException(ex.Message, ex); }
            }
        }
        /// <summary>
        /// Virtual so that a subclass can supply its own SQL error parser; the default is the
        /// shared public parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { return SqlErrorParser.PublicInstance; }

        #region Explicit Interface Implementation

        // Need to define these to satisfy the interface IListingList

        bool IListingList<CountSheetListingObject>.RaiseListChangedEvents
        {
            // The interface needs these as its own members, so they simply forward to the
            // RaiseListChangedEvents and IsReadOnly values of the Csla base.
            get { return RaiseListChangedEvents; }
            set { RaiseListChangedEvents = value; }
        }

        bool ICollection<CountSheetListingObject>.IsReadOnly
        {
            get { return IsReadOnly; }
        }

        #endregion
    }
}
