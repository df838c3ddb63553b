using System;
using System.Data;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Resources;
using log4net;
#if (ANDROID || IOS) ||  WINDOWS_PHONE
using System.Collections;
#else
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Transactions;

#endif
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Generated class for InventoryCostLogListingList object.
	/// </summary>
	/// <remarks>
	/// This class is the read-only collection of <see cref="InventoryCostLogListingObject"/> items.
	/// </remarks>
    [Serializable]
    public class InventoryCostLogListingList : Csla.ReadOnlyListBase<InventoryCostLogListingList, InventoryCostLogListingObject>, IListingList<InventoryCostLogListingObject>
    {
        #region Business Methods

        #region Common Properties


        private static InventoryCostLogListingList factoryInstance;

        private int _currentPage = -1;
        private int _totalPages = -1;

        public int CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }
        public int TotalPages
        {
            get { return _totalPages; }
            
            
        }

        public bool IsReadOnlyOverride
        {
            get
            {
                return IsReadOnly;
            }
            set
            {
                this.IsReadOnly = value;
            }
        }

        #endregion

        public static InventoryCostLogListingList Factory
        {
            get
            {
                if (factoryInstance == null)
                {
                    factoryInstance = new InventoryCostLogListingList();
                }
                return factoryInstance;
            }
        }


        #endregion
        #region Factory Methods
        public InventoryCostLogListingList GetEmptyList()
        {
            return new InventoryCostLogListingList();
        }

        #region IListingList<InventoryCostLogListingObject> Members

        IListingList<InventoryCostLogListingObject> IListingList<InventoryCostLogListingObject>.GetEmptyList()
        {
            return this.GetEmptyList();
        }
        #endregion



        public InventoryCostLogListingList GetListFirstPage(InventoryCostLogListingCriteria criteria)
        {
            InventoryCostLogListingList list = new InventoryCostLogListingList();

            int totalCount = InventoryCostLogCountCmd.GetTotalCount(criteria);
            list._totalPages = totalCount / Constants.ListingPageSize;
            if (totalCount ==  0)
            {
                list.CurrentPage = 0;
                return list;
            }

            if ((totalCount % Constants.ListingPageSize) > 0)
                list._totalPages++;
            


            list.IsReadOnly = false;
            criteria.FetchAll = false;
            criteria.PageNum = 1;
            InventoryCostLogListingList fetchedList = DataPortal.Fetch<InventoryCostLogListingList>(criteria);
            
            list.RaiseListChangedEvents = false;
            for (int i = 0; i < fetchedList.Count - 1; i++)
            {
                list.Add(fetchedList[i]);
            }
            list.RaiseListChangedEvents = true;
            if (fetchedList.Count > 0)
                list.Add(fetchedList[fetchedList.Count - 1]);
            list._currentPage = 1;
            list.IsReadOnly = true;
            return list;
        }

        #region IListingList<InventoryCostLogListingObject> Members

        IListingList<InventoryCostLogListingObject> IListingList<InventoryCostLogListingObject>.GetListFirstPage(IListingSearchCriteria criteria)
        {
            if (!(criteria is InventoryCostLogListingCriteria))
            {
                throw new ArgumentException("Invalid search criteria");
            }
            return this.GetListFirstPage((InventoryCostLogListingCriteria)criteria);
        }

        #endregion

        public InventoryCostLogListingList GetListPage(int totalPage, InventoryCostLogListingCriteria criteria)
        {

            criteria.FetchAll = false;
            InventoryCostLogListingList list = DataPortal.Fetch<InventoryCostLogListingList>(criteria);
            list._currentPage = criteria.PageNum;
            list._totalPages = totalPage;
            return list;
        }

        #region IListingList<InventoryCostLogListingObject> Members

        IListingList<InventoryCostLogListingObject> IListingList<InventoryCostLogListingObject>.GetListPage(int totalPage, IListingSearchCriteria criteria)
        {
            if (!(criteria is InventoryCostLogListingCriteria))
            {
                throw new ArgumentException("Invalid search criteria");
            }
            return this.GetListPage(totalPage, (InventoryCostLogListingCriteria)criteria);
        }

        #endregion

        public InventoryCostLogListingList GetListAll(InventoryCostLogListingCriteria criteria)
        {
            InventoryCostLogListingList outerList = new InventoryCostLogListingList();
            outerList.IsReadOnly = false;
            criteria.FetchAll = true;
            InventoryCostLogListingList list = DataPortal.Fetch<InventoryCostLogListingList>(criteria);
            outerList.RaiseListChangedEvents = false;

            for (int i = 0; i < list.Count - 1; i++)
            {
                outerList.Add(list[i]);
            }
            outerList.RaiseListChangedEvents = true;
            if (list.Count > 0)
                outerList.Add(list[list.Count - 1]);

            outerList.IsReadOnly = true;
            return outerList;
        }

        #region IListingList<InventoryCostLogListingObject> Members

        IListingList<InventoryCostLogListingObject> IListingList<InventoryCostLogListingObject>.GetListAll(IListingSearchCriteria criteria)
        {
            if (!(criteria is InventoryCostLogListingCriteria))
            {
                throw new ArgumentException("Invalid search criteria");
            }
            return this.GetListAll((InventoryCostLogListingCriteria)criteria);
        }

        #endregion


        private InventoryCostLogListingList() { /* require use of factory method */ }

        #endregion

        #region Data Access

        protected virtual void DataPortal_FetchBody(InventoryCostLogListingCriteria c)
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
                        cmd.CommandText = "INV_InventoryCostLog_ListRetrievePage";
                        cmd.Parameters.Add(new SqlParameter("@Page", c.PageNum));
                        cmd.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));

                        cmd.Parameters.AddWithValue("@BatchTypeList", SQLIntListCreator.GetList(c.BatchTypeList));
                         cmd.Parameters.AddWithValue("@BatchType", c.BatchType);
                        cmd.Parameters.AddWithValue("@TransactionDateFrom", c.TransactionDateFrom==null?c.TransactionDateFrom:c.TransactionDateFrom.Value.DBValue);
                        cmd.Parameters.AddWithValue("@TransactionDateTo", c.TransactionDateTo==null?c.TransactionDateTo:c.TransactionDateTo.Value.DBValue);
                        cmd.Parameters.AddWithValue("@QuantityFrom", c.QuantityFrom);
                        cmd.Parameters.AddWithValue("@QuantityTo", c.QuantityTo);
                        cmd.Parameters.AddWithValue("@QuantityBeforeFrom", c.QuantityBeforeFrom);
                        cmd.Parameters.AddWithValue("@QuantityBeforeTo", c.QuantityBeforeTo);
                        cmd.Parameters.AddWithValue("@QuantityAfterFrom", c.QuantityAfterFrom);
                        cmd.Parameters.AddWithValue("@QuantityAfterTo", c.QuantityAfterTo);
                        cmd.Parameters.AddWithValue("@AverageCostBeforeFrom", c.AverageCostBeforeFrom);
                        cmd.Parameters.AddWithValue("@AverageCostBeforeTo", c.AverageCostBeforeTo);
                        cmd.Parameters.AddWithValue("@AverageCostAfterFrom", c.AverageCostAfterFrom);
                        cmd.Parameters.AddWithValue("@AverageCostAfterTo", c.AverageCostAfterTo);
                        cmd.Parameters.AddWithValue("@CurrencyIdBefore", c.CurrencyIdBefore);
                        cmd.Parameters.AddWithValue("@CurrencyIdAfter", c.CurrencyIdAfter);
                        cmd.Parameters.AddWithValue("@CostChanged", c.CostChanged);
                        cmd.Parameters.AddWithValue("@CreatedUserId", c.CreatedUserId);
                        cmd.Parameters.AddWithValue("@UserName", c.UserName);
                        cmd.Parameters.AddWithValue("@ProdId", c.ProdId);
                        cmd.Parameters.AddWithValue("@ItemName", c.ItemName);
                        cmd.Parameters.AddWithValue("@ItemDescription", c.ItemDescription);
                        cmd.Parameters.AddWithValue("@RecordId", c.RecordId);
                        cmd.Parameters.AddWithValue("@Remarks", c.Remarks);
                    }
                    else
                    {
                        cmd.CommandText = "INV_InventoryCostLog_ListRetrieveAll";

                        cmd.Parameters.AddWithValue("@BatchTypeList", SQLIntListCreator.GetList(c.BatchTypeList));
                        cmd.Parameters.AddWithValue("@BatchType", c.BatchType);
                        cmd.Parameters.AddWithValue("@TransactionDateFrom", c.TransactionDateFrom==null?c.TransactionDateFrom:c.TransactionDateFrom.Value.DBValue);
                        cmd.Parameters.AddWithValue("@TransactionDateTo", c.TransactionDateTo==null?c.TransactionDateTo:c.TransactionDateTo.Value.DBValue);
                        cmd.Parameters.AddWithValue("@QuantityFrom", c.QuantityFrom);
                        cmd.Parameters.AddWithValue("@QuantityTo", c.QuantityTo);
                        cmd.Parameters.AddWithValue("@QuantityBeforeFrom", c.QuantityBeforeFrom);
                        cmd.Parameters.AddWithValue("@QuantityBeforeTo", c.QuantityBeforeTo);
                        cmd.Parameters.AddWithValue("@QuantityAfterFrom", c.QuantityAfterFrom);
                        cmd.Parameters.AddWithValue("@QuantityAfterTo", c.QuantityAfterTo);
                        cmd.Parameters.AddWithValue("@AverageCostBeforeFrom", c.AverageCostBeforeFrom);
                        cmd.Parameters.AddWithValue("@AverageCostBeforeTo", c.AverageCostBeforeTo);
                        cmd.Parameters.AddWithValue("@AverageCostAfterFrom", c.AverageCostAfterFrom);
                        cmd.Parameters.AddWithValue("@AverageCostAfterTo", c.AverageCostAfterTo);
                        cmd.Parameters.AddWithValue("@CurrencyIdBefore", c.CurrencyIdBefore);
                        cmd.Parameters.AddWithValue("@CurrencyIdAfter", c.CurrencyIdAfter);
                        cmd.Parameters.AddWithValue("@CostChanged", c.CostChanged);
                        cmd.Parameters.AddWithValue("@CreatedUserId", c.CreatedUserId);
                        cmd.Parameters.AddWithValue("@UserName", c.UserName);
                        cmd.Parameters.AddWithValue("@ProdId", c.ProdId);
                        cmd.Parameters.AddWithValue("@ItemName", c.ItemName);
                        cmd.Parameters.AddWithValue("@ItemDescription", c.ItemDescription);
                        cmd.Parameters.AddWithValue("@RecordId", c.RecordId);
                        cmd.Parameters.AddWithValue("@Remarks", c.Remarks);
                    }
                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        InventoryCostLogListingObject item;
                        IsReadOnly = false;//for Readonly Bug line
                        while (dr.Read())
                        {
                    item = new InventoryCostLogListingObject(dr);
                            this.Add(item);
                        }
                        IsReadOnly = false;//for Readonly Bug line
                    }
                }
            }
            RaiseListChangedEvents = true;
        }

        private void DataPortal_Fetch(InventoryCostLogListingCriteria c)
        {
            try
            {
                DataPortal_FetchBody(c);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw ex;
                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
                }
                throw new ServerReturnedException(ex.Message, ex);
            }

        }
        /// <summary>
        /// Gets the parser used to translate sql exceptions.
        /// </summary>
        /// <returns>SqlErrorParser.</returns>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }
        #endregion


        #region Added for IListingList

        bool IListingList<InventoryCostLogListingObject>.RaiseListChangedEvents
        {
            get
            {
                return RaiseListChangedEvents;
            }
            set
            {
                RaiseListChangedEvents = value;
            }
        }

        bool System.Collections.Generic.ICollection<InventoryCostLogListingObject>.IsReadOnly
        {
            get
            {
                return IsReadOnly;
            }
        }

        #endregion

    }
}
