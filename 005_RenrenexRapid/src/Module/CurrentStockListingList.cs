/*
 * Loads read-only lists of current-stock rows for a listing screen, either one page at a time or
 * all at once, through the CSLA data portal. GetListFirstPage asks CurrentStockCountCmd for the
 * match count to work out the page total and then fetches page 1. GetListPage fetches another page
 * and uses a page total the caller kept from the first call. GetListAll fetches every match. Each
 * path ends in DataPortal.Fetch, which runs DataPortal_FetchBody to choose the paged or the
 * fetch-all procedure from FetchAll and to build one CurrentStockListingObject per row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla.Validation;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class CurrentStockListingList : ReadOnlyListBase<CurrentStockListingList, CurrentStockListingObject>, IListingList<CurrentStockListingObject>
	{
		public int CurrentPage
		{
			get { return _currentPage; }
			set { _currentPage = value; }
		}
		/// <summary>
		/// Stays -1 for lists that come from GetEmptyList or GetListAll. GetListFirstPage sets it
		/// to 0 for an empty result and to 1 otherwise.
		/// </summary>
		private int _currentPage = -1;

		public int TotalPages
		{
			get { return _totalPages; }
		}
		private int _totalPages = -1;


		public bool IsReadOnlyOverride
		{
			get { return base.IsReadOnly; }
			set { base.IsReadOnly = value; }
		}


		/// <summary>
		/// This instance is used only to reach the factory methods. It is created on first use, and
		/// rows are never added to it.
		/// </summary>
		private static CurrentStockListingList factoryInstance = null;
		public static CurrentStockListingList Factory
		{
			get
			{
				if (factoryInstance == null)
				{
					factoryInstance = new CurrentStockListingList();
				}
				
				return factoryInstance;
			}
		}

		public CurrentStockListingList GetEmptyList()
		{
			return new CurrentStockListingList();
		}
		IListingList<CurrentStockListingObject> IListingList<CurrentStockListingObject>.GetEmptyList()
		{
			return GetEmptyList();
		}

		public CurrentStockListingList GetListFirstPage(CurrentStockListingCriteria criteria)
		{
			CurrentStockListingList list = new CurrentStockListingList();
			int totalCount = CurrentStockCountCmd.GetTotalCount(criteria);
			// The page total is the count divided by the page size, rounded up below. For example,
			// with a page size of 20 and 45 matches, 45 / 20 gives 2, and the remainder of 5
			// raises the total to 3.
			list._totalPages = totalCount / Constants.ListingPageSize;

			//Return early if there is no search
			if (totalCount == 0)
			{
				// With no matches, no rows are fetched, and the list comes back empty with 0 pages
				// and page 0.
				list.CurrentPage = 0;
				return list;
			}

			if (totalCount % Constants.ListingPageSize > 0)
			{
				list._totalPages++;
			}

			list.IsReadOnly = false;
			// These writes change the caller's own criteria object, so its FetchAll and PageNum
			// values are different after the call.
			criteria.FetchAll = false;
			criteria.PageNum = 1;

			CurrentStockListingList tempList = Csla.DataPortal.Fetch<CurrentStockListingList>(criteria);
			list.RaiseListChangedEvents = false;

			// Every row but the last is added with change notifications off, and the last row is
			// added with them on. This way listeners get one change event instead of one per row.
			for (int i = 0; i < tempList.Count - 1; i++)
			{
				list.Add(tempList[i]);
			}

			list.RaiseListChangedEvents = true;
			if (tempList.Count > 0)
			{
				list.Add(tempList[tempList.Count - 1]);
			}
			
			list._currentPage = 1;
			// The list is locked again so that outside code cannot add or remove rows.
			list.IsReadOnly = true;
			return list;
		}
		IListingList<CurrentStockListingObject> IListingList<CurrentStockListingObject>.GetListFirstPage(IListingSearchCriteria criteria)
		{
			if (!(criteria is CurrentStockListingCriteria))
			{
				throw new ArgumentException("Invalid search criteria");
			}
			return GetListFirstPage((CurrentStockListingCriteria)criteria);
		}

		/// <summary>
		/// Uses criteria.PageNum as the caller set it and only forces FetchAll off. No count is run
		/// here, so the page total is taken from the caller as given.
		/// </summary>
		public CurrentStockListingList GetListPage(int totalPage, CurrentStockListingCriteria criteria)
		{
			criteria.FetchAll = false;
			CurrentStockListingList list = Csla.DataPortal.Fetch<CurrentStockListingList>(criteria);
			list._currentPage = criteria.PageNum;
			list._totalPages = totalPage;
			
			return list;
		}
		IListingList<CurrentStockListingObject> IListingList<CurrentStockListingObject>.GetListPage(int totalPage, IListingSearchCriteria criteria)
		{
			if (!(criteria is CurrentStockListingCriteria))
			{
				throw new ArgumentException("Invalid search criteria");
			}
			return GetListPage(totalPage, (CurrentStockListingCriteria)criteria);
		}

		public CurrentStockListingList GetListAll(CurrentStockListingCriteria criteria)
		{
			// Follows the same single-notification copy as GetListFirstPage, but sets FetchAll on
			// the caller's criteria so that the fetch-all procedure runs.
			CurrentStockListingList list = new CurrentStockListingList();
			list.IsReadOnly = false;
			criteria.FetchAll = true;
			CurrentStockListingList tempList = Csla.DataPortal.Fetch<CurrentStockListingList>(criteria);
			list.RaiseListChangedEvents = false;
			for (int i = 0; i < tempList.Count - 1; i++)
			{
				list.Add(tempList[i]);
			}
			list.RaiseListChangedEvents = true;
			if (tempList.Count > 0)
			{
				list.Add(tempList[tempList.Count - 1]);
			}
			list.IsReadOnly = true;

			
			return list;
		}
		IListingList<CurrentStockListingObject> IListingList<CurrentStockListingObject>.GetListAll(IListingSearchCriteria criteria)
		{
			if (!(criteria is CurrentStockListingCriteria))
			{
				throw new ArgumentException("Invalid search criteria");
			}
			return GetListAll((CurrentStockListingCriteria)criteria);
		}

		private CurrentStockListingList() { }

		protected virtual void DataPortal_FetchBody(CurrentStockListingCriteria c)
		{
			base.RaiseListChangedEvents = false;
			using (ConnectionManager mgr = ConnectionManager.GetManager())
			{
				SqlConnection cn = mgr.Connection;
				using (SqlCommand cm = cn.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;

					if (!c.FetchAll)
					{
						cm.CommandText = "INV_CurrentStock_ListRetrievePage";
						cm.Parameters.Add(new SqlParameter("@Page", c.PageNum));
						cm.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));

						cm.Parameters.AddWithValue("@ProdId", c.ProdId);
						cm.Parameters.AddWithValue("@LocationId", c.LocationId);
						cm.Parameters.AddWithValue("@Sublocation", c.Sublocation);
						cm.Parameters.AddWithValue("@QuantityFrom", c.QuantityFrom);
						cm.Parameters.AddWithValue("@QuantityTo", c.QuantityTo);
						cm.Parameters.AddWithValue("@ItemName", c.ItemName);
						cm.Parameters.AddWithValue("@ItemDescription", c.ItemDescription);
						cm.Parameters.AddWithValue("@CategoryId", c.CategoryId);
						cm.Parameters.AddWithValue("@LastVendorId", c.LastVendorId);
						cm.Parameters.AddWithValue("@Custom1", c.Custom1);
						cm.Parameters.AddWithValue("@Custom2", c.Custom2);
						cm.Parameters.AddWithValue("@Custom3", c.Custom3);
						cm.Parameters.AddWithValue("@Custom4", c.Custom4);
						cm.Parameters.AddWithValue("@Custom5", c.Custom5);
						cm.Parameters.AddWithValue("@Custom6", c.Custom6);
						cm.Parameters.AddWithValue("@Custom7", c.Custom7);
						cm.Parameters.AddWithValue("@Custom8", c.Custom8);
						cm.Parameters.AddWithValue("@Custom9", c.Custom9);
						cm.Parameters.AddWithValue("@Custom10", c.Custom10);
					}
					else
					{
						cm.CommandText = "INV_CurrentStock_ListRetrieveAll";
						cm.Parameters.AddWithValue("@ProdId", c.ProdId);
						cm.Parameters.AddWithValue("@LocationId", c.LocationId);
						cm.Parameters.AddWithValue("@Sublocation", c.Sublocation);
						cm.Parameters.AddWithValue("@QuantityFrom", c.QuantityFrom);
						cm.Parameters.AddWithValue("@QuantityTo", c.QuantityTo);
						cm.Parameters.AddWithValue("@ItemName", c.ItemName);
						cm.Parameters.AddWithValue("@ItemDescription", c.ItemDescription);
						cm.Parameters.AddWithValue("@CategoryId", c.CategoryId);
						cm.Parameters.AddWithValue("@LastVendorId", c.LastVendorId);
						cm.Parameters.AddWithValue("@Custom1", c.Custom1);
						cm.Parameters.AddWithValue("@Custom2", c.Custom2);
						cm.Parameters.AddWithValue("@Custom3", c.Custom3);
						cm.Parameters.AddWithValue("@Custom4", c.Custom4);
						cm.Parameters.AddWithValue("@Custom5", c.Custom5);
						cm.Parameters.AddWithValue("@Custom6", c.Custom6);
						cm.Parameters.AddWithValue("@Custom7", c.Custom7);
						cm.Parameters.AddWithValue("@Custom8", c.Custom8);
						cm.Parameters.AddWithValue("@Custom9", c.Custom9);
						cm.Parameters.AddWithValue("@Custom10", c.Custom10);
					}

					using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
					{
						base.IsReadOnly = false;
						while (dr.Read())
						{
							// Each row gets a fresh negative id when it is read, so the ids are
							// not stable from one fetch to the next.
							CurrentStockListingObject obj = new CurrentStockListingObject(dr);
							this.Add(obj);
						}
						base.IsReadOnly = false;
					}
				}
			}
			base.RaiseListChangedEvents = true;
		}

		/// <summary>
		/// The data portal calls this for Fetch with this criteria type. A ServerReturnedException
		/// passes through, a SQL error is turned into an exception by the SqlErrorParser, and any
		/// other error is wrapped in a ServerReturnedException that keeps the same message.
		/// </summary>
		private void DataPortal_Fetch(CurrentStockListingCriteria c)
		{
			try
			{
				DataPortal_FetchBody(c);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
				{
					throw ex;
				}
				else if (ex is SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				}
				else
				{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// A subclass can override this to supply a different SqlErrorParser.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		bool IListingList<CurrentStockListingObject>.RaiseListChangedEvents
		{
			get { return base.RaiseListChangedEvents; }
			set { base.RaiseListChangedEvents = value; }
		}

		bool System.Collections.Generic.ICollection<CurrentStockListingObject>.IsReadOnly
		{
			get { return base.IsReadOnly; }
		}
	}
}
