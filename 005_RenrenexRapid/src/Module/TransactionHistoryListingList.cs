/*
 * Loads read-only pages, or the full set, of transaction history rows for a listing and tracks
 * which page is shown out of how many. Callers use the shared Factory instance: GetListFirstPage
 * counts matches with TransactionHistoryCountCmd, works out the page total and fetches page 1.
 * GetListPage fetches the page the criteria names and keeps the page total the caller passes back,
 * and GetListAll fetches every match. Each fetch goes through the data portal to DataPortal_Fetch,
 * which runs one of two stored procedures and turns failures into ServerReturnedException.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Csla;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class TransactionHistoryListingList : ReadOnlyListBase<TransactionHistoryListingList, TransactionHistoryListingObject>, IListingList<TransactionHistoryListingObject>
    {
        /// <summary>
        /// Created on the first read of Factory and reused after that.
        /// </summary>
        private static TransactionHistoryListingList factoryInstance;
        /// <summary>
        /// -1 marks a list that has not been paged: GetListFirstPage sets 0 for an empty result and
        /// 1 otherwise, GetListPage copies the criteria's PageNum, and GetListAll leaves -1.
        /// </summary>
        private int _currentPage = -1;
        private int _totalPages = -1;

        public int CurrentPage
        {
            get { return this._currentPage; }
            set { this._currentPage = value; }
        }

        public int TotalPages
        {
            get { return this._totalPages; }
        }

        /// <summary>
        /// Exposes the base IsReadOnly setter so that code outside the class can unlock and relock
        /// the list.
        /// </summary>
        public bool IsReadOnlyOverride
        {
            get { return base.IsReadOnly; }
            set { base.IsReadOnly = value; }
        }

        public static TransactionHistoryListingList Factory
        {
            get
            {
                if (factoryInstance == null)
                {
                    factoryInstance = new TransactionHistoryListingList();
                }
                return factoryInstance;
            }
        }

        /// <summary>
        /// Returns a new list with CurrentPage and TotalPages still at -1.
        /// </summary>
        public TransactionHistoryListingList GetEmptyList()
        {
            return new TransactionHistoryListingList();
        }

        IListingList<TransactionHistoryListingObject> IListingList<TransactionHistoryListingObject>.GetEmptyList()
        {
            return this.GetEmptyList();
        }

        /// <summary>
        /// Sets FetchAll and PageNum on the caller's criteria object, so those values stay changed
        /// after the call.
        /// </summary>
        public TransactionHistoryListingList GetListFirstPage(TransactionHistoryListingCriteria criteria)
        {
            TransactionHistoryListingList templist = new TransactionHistoryListingList();

            int totalCount = TransactionHistoryCountCmd.GetTotalCount(criteria);
            // The page count is rounded up below. With a page size of 20, 45 rows give 45 / 20 = 2
            // with remainder 5, so 3 pages, while 40 rows give exactly 2.
            templist._totalPages = totalCount / Constants.ListingPageSize;

            // With no matches, the row fetch is skipped and an empty list is returned showing page
            // 0 of 0.
            if (totalCount == 0)
            {
                templist.CurrentPage = 0;
                return templist;
            }

            if ((totalCount % Constants.ListingPageSize) > 0)
            {
                templist._totalPages++;
            }

            // The fetched rows are copied into templist, which must be unlocked while items are
            // added and is locked again at the end.
            templist.IsReadOnly = false;
            criteria.FetchAll = false;
            criteria.PageNum = 1;
            TransactionHistoryListingList newlist = Csla.DataPortal.Fetch<TransactionHistoryListingList>(criteria);
            templist.RaiseListChangedEvents = false;

            // All rows but the last are added with change events off. Events are turned back on
            // before the last row is added, so listeners get a notification for that one add
            // instead of one per row.
            for (int i = 0; i < (newlist.Count - 1); i++)
            {
                templist.Add(newlist[i]);
            }

            templist.RaiseListChangedEvents = true;

            // Guards an empty result, where there is no last row to add.
            if (newlist.Count > 0)
            {
                templist.Add(newlist[newlist.Count - 1]);
            }

            templist._currentPage = 1;
            templist.IsReadOnly = true;

            return templist; ;
        }

        IListingList<TransactionHistoryListingObject> IListingList<TransactionHistoryListingObject>.
            GetListFirstPage(IListingSearchCriteria criteria)
        {
            // Criteria of any other type, and null, are rejected with ArgumentException before any
            // database work.
            if (!(criteria is TransactionHistoryListingCriteria))
            {
                throw new ArgumentException("Invalid search criteria");
            }
            return this.GetListFirstPage((TransactionHistoryListingCriteria)criteria);
        }

        /// <summary>
        /// totalPage is not recomputed; the caller passes back the value from GetListFirstPage. The
        /// page fetched is whatever criteria.PageNum holds, and this call also changes FetchAll on
        /// the caller's criteria.
        /// </summary>
        public TransactionHistoryListingList GetListPage(int totalPage,  TransactionHistoryListingCriteria criteria)
        {
            criteria.FetchAll = false;
            TransactionHistoryListingList templist = Csla.DataPortal.Fetch<TransactionHistoryListingList>(criteria);
            templist._currentPage = criteria.PageNum;
            templist._totalPages = totalPage;
            return templist;
        }

        IListingList<TransactionHistoryListingObject> IListingList<TransactionHistoryListingObject>.
            GetListPage(int totalPage,  IListingSearchCriteria criteria)
        {
            if (!(criteria is TransactionHistoryListingCriteria))
            {
                throw new ArgumentException("Invalid search criteria");
            }
            return this.GetListPage(totalPage,  (TransactionHistoryListingCriteria)criteria);
        }

        /// <summary>
        /// Sets FetchAll on the caller's criteria and leaves CurrentPage and TotalPages at -1,
        /// since no paging applies. The rows are copied with the same change-event handling as
        /// GetListFirstPage.
        /// </summary>
        public TransactionHistoryListingList GetListAll(TransactionHistoryListingCriteria criteria)
        {
            //We need to make a copy due to the fact that it IS read only at the beginning and this startes a load
            TransactionHistoryListingList templist = new TransactionHistoryListingList();
            templist.IsReadOnly = false;
            criteria.FetchAll = true;
            TransactionHistoryListingList newlist = Csla.DataPortal.Fetch<TransactionHistoryListingList>(criteria);
            templist.RaiseListChangedEvents = false;

            for (int i = 0; i < (newlist.Count - 1); i++)
            {
                templist.Add(newlist[i]);
            }

            templist.RaiseListChangedEvents = true;

            if (newlist.Count > 0)
            {
                templist.Add(newlist[newlist.Count - 1]);
            }

            templist.IsReadOnly = true;

            return templist; ;
        }

        IListingList<TransactionHistoryListingObject> IListingList<TransactionHistoryListingObject>.
            GetListAll(IListingSearchCriteria criteria)
        {
            if (!(criteria is TransactionHistoryListingCriteria))
            {
                throw new ArgumentException("Invalid search criteria");
            }
            return this.GetListAll((TransactionHistoryListingCriteria)criteria);
        }

        //----------------------------------------------------------------------------

        private TransactionHistoryListingList() { }

        protected virtual void DataPortal_FetchBody
            (TransactionHistoryListingCriteria c)
        {
            RaiseListChangedEvents = false;

            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection cn = cm.Connection;

                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (!c.FetchAll)
                    {
                        cmd.CommandText = "INV_TransactionHistory_ListRetrievePage";

                        cmd.Parameters.Add(new SqlParameter("@Page", c.PageNum));
                        cmd.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));

                        cmd.Parameters.AddWithValue("@BatchTypeList", SQLIntListCreator.GetList(c.BatchTypeList));
                        // An unset date bound is passed as the null nullable itself, while a set
                        // one is unwrapped to its SmartDate DBValue.
                        cmd.Parameters.AddWithValue("@BatchDateFrom", c.BatchDateFrom == null ? (object)c.BatchDateFrom : c.BatchDateFrom.Value.DBValue);
                        cmd.Parameters.AddWithValue("@BatchDateTo", c.BatchDateTo == null ? (object)c.BatchDateTo : c.BatchDateTo.Value.DBValue);
                        cmd.Parameters.AddWithValue("@TransactionDateFrom", c.TransactionDateFrom == null ? (object)c.TransactionDateFrom : c.TransactionDateFrom.Value.DBValue);
                        cmd.Parameters.AddWithValue("@TransactionDateTo", c.TransactionDateTo == null ? (object)c.TransactionDateTo : c.TransactionDateTo.Value.DBValue);
                        cmd.Parameters.AddWithValue("@BatchType", c.BatchType);
                        cmd.Parameters.AddWithValue("@RecordId", c.RecordId);
                        cmd.Parameters.AddWithValue("@Remarks", c.Remarks);
                        cmd.Parameters.AddWithValue("@ProdId", c.ProdId);
                        cmd.Parameters.AddWithValue("@FromLocationId", c.FromLocationId);
                        cmd.Parameters.AddWithValue("@FromSublocation", c.FromSublocation);
                        cmd.Parameters.AddWithValue("@ToLocationId", c.ToLocationId);
                        cmd.Parameters.AddWithValue("@ToSublocation", c.ToSublocation);
                        cmd.Parameters.AddWithValue("@QuantityFrom", c.QuantityFrom);
                        cmd.Parameters.AddWithValue("@QuantityTo", c.QuantityTo);
                        cmd.Parameters.AddWithValue("@ItemName", c.ItemName);
                        cmd.Parameters.AddWithValue("@ItemDescription", c.ItemDescription);
                        cmd.Parameters.AddWithValue("@CreatedUserId", c.CreatedUserId);
                    }
                    else
                    {
                        cmd.CommandText = "INV_TransactionHistory_ListRetrieveAll";

                        cmd.Parameters.AddWithValue("@BatchTypeList", SQLIntListCreator.GetList(c.BatchTypeList));
                        cmd.Parameters.AddWithValue("@BatchDateFrom", c.BatchDateFrom == null ? (object)c.BatchDateFrom : c.BatchDateFrom.Value.DBValue);
                        cmd.Parameters.AddWithValue("@BatchDateTo", c.BatchDateTo == null ? (object)c.BatchDateTo : c.BatchDateTo.Value.DBValue);
                        cmd.Parameters.AddWithValue("@TransactionDateFrom", c.TransactionDateFrom == null ? (object)c.TransactionDateFrom : c.TransactionDateFrom.Value.DBValue);
                        cmd.Parameters.AddWithValue("@TransactionDateTo", c.TransactionDateTo == null ? (object)c.TransactionDateTo : c.TransactionDateTo.Value.DBValue);
                        cmd.Parameters.AddWithValue("@BatchType", c.BatchType);
                        cmd.Parameters.AddWithValue("@RecordId", c.RecordId);
                        cmd.Parameters.AddWithValue("@Remarks", c.Remarks);
                        cmd.Parameters.AddWithValue("@ProdId", c.ProdId);
                        cmd.Parameters.AddWithValue("@FromLocationId", c.FromLocationId);
                        cmd.Parameters.AddWithValue("@FromSublocation", c.FromSublocation);
                        cmd.Parameters.AddWithValue("@ToLocationId", c.ToLocationId);
                        cmd.Parameters.AddWithValue("@ToSublocation", c.ToSublocation);
                        cmd.Parameters.AddWithValue("@QuantityFrom", c.QuantityFrom);
                        cmd.Parameters.AddWithValue("@QuantityTo", c.QuantityTo);
                        cmd.Parameters.AddWithValue("@ItemName", c.ItemName);
                        cmd.Parameters.AddWithValue("@ItemDescription", c.ItemDescription);
                        cmd.Parameters.AddWithValue("@CreatedUserId", c.CreatedUserId);
                    }

                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        // The list must be writable while rows are added; each row is built from
                        // the reader by the TransactionHistoryListingObject constructor.
                        this.IsReadOnly = false;
     					 
                        while (dr.Read())
                        {
                            TransactionHistoryListingObject obj = new TransactionHistoryListingObject(dr);
                            Add(obj);
                        }

                        this.IsReadOnly = false;
                    }
                }
            }
            RaiseListChangedEvents = true;
        }

        // called to retrieve data from the database
        private void DataPortal_Fetch(TransactionHistoryListingCriteria c)
        {
            // Called by the CSLA data portal for a Fetch with this criteria type. A
            // ServerReturnedException passes through, a SqlException is translated by the parser
            // from DataPortal_GetSqlErrorParser, and any other exception is wrapped in a
            // ServerReturnedException with its message and the original as the inner exception.
            try
            {
                this.DataPortal_FetchBody(c);
            }
            catch (Exception e)
            {
                if (e is Renrenex.Rapid.Base.ServerReturnedException)
                {
                    throw e;
                }

                if (e is SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException);
                }

                throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
            }
        }

        /// <summary>
        /// Virtual so that a subclass can supply a different parser; the default is the shared
        /// PublicInstance.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Forwards the interface's change-event switch to the base class flag.
        /// </summary>
        bool IListingList<TransactionHistoryListingObject>.RaiseListChangedEvents
        {
            get
            {
                return base.RaiseListChangedEvents;
            }
            set
            {
                base.RaiseListChangedEvents = value;
            }
        }

        /// <summary>
        /// Read-only through the collection interface; changes go through IsReadOnlyOverride or the
        /// base property.
        /// </summary>
        bool ICollection<TransactionHistoryListingObject>.IsReadOnly
        {
            get
            {
                return base.IsReadOnly;
            }
        }
    }
}
