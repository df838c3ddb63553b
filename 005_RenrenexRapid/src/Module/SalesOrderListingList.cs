/*
 * Loads read-only listings of sales orders through the CSLA data portal, either one page at a time
 * or all at once. The shared Factory instance is the entry point for the IListingList methods, and
 * each Get method hands back a separate list. GetListFirstPage counts matching orders to work out
 * the page count and then fetches page 1; GetListPage fetches a later page and reuses the page
 * count the caller gives it; GetListAll fetches every match without paging. The data portal calls
 * DataPortal_Fetch on an instance it creates, which runs one of two stored procedures with the
 * criteria as parameters and turns failures into ServerReturnedException or a parsed SQL error.
 */
using Renrenex.Rapid.Base;
using Csla;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class SalesOrderListingList : ReadOnlyListBase<SalesOrderListingList, SalesOrderListingObject>, IListingList<SalesOrderListingObject>
    {
		#region Caching

		private static SalesOrderListingList factoryInstance = null;

		#endregion

		/// <summary>
		/// Both stay -1 until a Get method fills them in; GetListAll leaves them at -1 and an empty
		/// first page sets them to 0.
		/// </summary>
		private int _currentPage = -1;
		private int _totalPages = -1;

		#region IListingList

		public int CurrentPage
		{
			get { return _currentPage; }
			set { _currentPage = value; }
		}

		public int TotalPages
		{
			get { return _totalPages; }
		}

		/// <summary>
		/// Exposes the protected IsReadOnly setter so code holding only the interface can unlock or
		/// lock the list.
		/// </summary>
		public bool IsReadOnlyOverride
		{
			get { return IsReadOnly; }
			set { IsReadOnly = value; }
		}

		/// <summary>
		/// Explicit implementations pass the interface members straight to the CSLA base
		/// properties.
		/// </summary>
		bool IListingList<SalesOrderListingObject>.RaiseListChangedEvents
		{
			get { return base.RaiseListChangedEvents; }
			set { base.RaiseListChangedEvents = value; }
		}

		bool ICollection<SalesOrderListingObject>.IsReadOnly
		{
			get { return base.IsReadOnly; }
		}
		#endregion

		/// <summary>
		/// Created on first access and shared after that; it holds no rows and is only used to call
		/// the Get methods.
		/// </summary>
		public static SalesOrderListingList Factory
		{
			get
			{
				if (factoryInstance == null)
					factoryInstance = new SalesOrderListingList();

				return factoryInstance;
			}
		}

		public SalesOrderListingList GetEmptyList()
		{
			return new SalesOrderListingList();
		}

		IListingList<SalesOrderListingObject> IListingList<SalesOrderListingObject>.GetEmptyList()
		{
			return GetEmptyList();
		}

		public SalesOrderListingList GetListFirstPage(SalesOrderListingCriteria criteria)
		{
			SalesOrderListingList list = new SalesOrderListingList();
			// The count runs before any rows are fetched. Pages are rounded up: 45 matches with a
			// page size of 20 give 45 / 20 = 2, and the remainder of 5 adds a third page.
			int total = SalesOrderCountCmd.GetTotalCount(criteria);

			list._totalPages = total / Constants.ListingPageSize;

			// With no matches the list comes back empty with CurrentPage and TotalPages both 0,
			// and no rows are fetched.
			if (total == 0)
			{
				list.CurrentPage = 0;
				return list;
			}

			if (total % Constants.ListingPageSize > 0)
				list._totalPages++;

			// The list is unlocked so items can be added and locked again before it is returned.
			list.IsReadOnly = false;

			// The caller's criteria object is changed here and is left in paged mode on page 1.
			criteria.FetchAll = false;
			criteria.PageNum = 1;

			SalesOrderListingList children = Csla.DataPortal.Fetch<SalesOrderListingList>(criteria);

			// All but the last item are added with events off; the final Add runs with events on,
			// so only it raises a ListChanged event.
			list.RaiseListChangedEvents = false;

			for (int i = 0; i < children.Count - 1; i++)
				list.Add(children[i]);

			list.RaiseListChangedEvents = true;


			if (children.Count > 0)
				list.Add(children[children.Count - 1]);

			list._currentPage = 1;
			list.IsReadOnly = true;

			return list;
		}

		IListingList<SalesOrderListingObject> IListingList<SalesOrderListingObject>.GetListFirstPage(IListingSearchCriteria criteria)
		{
			// Any other criteria type is rejected with ArgumentException before anything is
			// fetched.
			if (!(criteria is SalesOrderListingCriteria))
				throw new ArgumentException("Invalid search criteria");

			return GetListFirstPage((SalesOrderListingCriteria)criteria);
		}

		public SalesOrderListingList GetListPage(int totalPage, SalesOrderListingCriteria criteria)
		{
			// No count is run: TotalPages is taken from the caller's totalPage and CurrentPage
			// from criteria.PageNum.
			criteria.FetchAll = false;

			// The list built by the data portal is returned as it is, with only the page fields
			// set.
			SalesOrderListingList list = Csla.DataPortal.Fetch<SalesOrderListingList>(criteria);
			list._currentPage = criteria.PageNum;
			list._totalPages = totalPage;

			return list;
		}

		IListingList<SalesOrderListingObject> IListingList<SalesOrderListingObject>.GetListPage(int totalPage, IListingSearchCriteria criteria)
		{
			if (!(criteria is SalesOrderListingCriteria))
				throw new ArgumentException("Invalid search criteria");

			return GetListPage(totalPage, (SalesOrderListingCriteria)criteria);
		}

		public SalesOrderListingList GetListAll(SalesOrderListingCriteria criteria)
		{
			SalesOrderListingList list = new SalesOrderListingList();

			list.IsReadOnly = false;

			// FetchAll selects the stored procedure without paging, and the caller's criteria
			// object is left with FetchAll set.
			criteria.FetchAll = true;

			SalesOrderListingList children = Csla.DataPortal.Fetch<SalesOrderListingList>(criteria);

			list.RaiseListChangedEvents = false;

			for (int i = 0; i < children.Count - 1; i++)
				list.Add(children[i]);

			list.RaiseListChangedEvents = true;

			if (children.Count > 0)
				list.Add(children[children.Count - 1]);

			list.IsReadOnly = true;

			return list;
		}

		IListingList<SalesOrderListingObject> IListingList<SalesOrderListingObject>.GetListAll(IListingSearchCriteria criteria)
		{
			if (!(criteria is SalesOrderListingCriteria))
				throw new ArgumentException("Invalid search criteria");

			return GetListAll((SalesOrderListingCriteria)criteria);
		}


		/// <summary>
		/// Private, so instances come only from Factory, the Get methods and the data portal.
		/// </summary>
		private SalesOrderListingList() { /* require use of factory method */ }

		#region Data Access

		protected virtual void DataPortal_FetchBody(SalesOrderListingCriteria c)
		{
			// Events stay off for the whole load and are switched back on only after the reader
			// and connection are disposed.
			RaiseListChangedEvents = false;
			using (ConnectionManager cn = ConnectionManager.GetManager())
			using (SqlCommand command = cn.Connection.CreateCommand())
			{
				command.CommandType = System.Data.CommandType.StoredProcedure;
				// The paged procedure gets the page number and size from the criteria plus every
				// filter; the branch below sends the same filters without @Page and @PageSize.
				if (!c.FetchAll)
				{
					command.CommandText = "SO_SalesOrder_ListRetrievePage";

					command.Parameters.Add(new SqlParameter("@Page", c.PageNum));
					command.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));
					// The status list is passed through SQLIntListCreator.GetList before it is
					// sent.
					command.Parameters.AddWithValue("@OrderStatusList", SQLIntListCreator.GetList(c.OrderStatusList));
					command.Parameters.AddWithValue("@SalesOrderId", c.SalesOrderId);
					command.Parameters.AddWithValue("@OrderNumber", c.OrderNumber);
					// A null date is passed on as the null criteria value; a set date is sent as
					// its DBValue.
					command.Parameters.AddWithValue("@OrderDateFrom", c.OrderDateFrom == null ? c.OrderDateFrom : c.OrderDateFrom.Value.DBValue);
					command.Parameters.AddWithValue("@OrderDateTo", c.OrderDateTo == null ? c.OrderDateTo : c.OrderDateTo.Value.DBValue);
					command.Parameters.AddWithValue("@OrderStatus", c.OrderStatus);
					command.Parameters.AddWithValue("@CustomerId", c.CustomerId);
					command.Parameters.AddWithValue("@RequestShipDateFrom", c.RequestShipDateFrom == null ? c.RequestShipDateFrom : c.RequestShipDateFrom.Value.DBValue);
					command.Parameters.AddWithValue("@RequestShipDateTo", c.RequestShipDateTo == null ? c.RequestShipDateTo : c.RequestShipDateTo.Value.DBValue);
					command.Parameters.AddWithValue("@DueDateFrom", c.DueDateFrom == null ? c.DueDateFrom : c.DueDateFrom.Value.DBValue);
					command.Parameters.AddWithValue("@DueDateTo", c.DueDateTo == null ? c.DueDateTo : c.DueDateTo.Value.DBValue);
					command.Parameters.AddWithValue("@TotalTotalFrom", c.TotalTotalFrom);
					command.Parameters.AddWithValue("@TotalTotalTo", c.TotalTotalTo);
					command.Parameters.AddWithValue("@TotalPaidFrom", c.TotalPaidFrom);
					command.Parameters.AddWithValue("@TotalPaidTo", c.TotalPaidTo);
					command.Parameters.AddWithValue("@TotalBalanceFrom", c.TotalBalanceFrom);
					command.Parameters.AddWithValue("@TotalBalanceTo", c.TotalBalanceTo);
					command.Parameters.AddWithValue("@PONumber", c.PONumber);
					command.Parameters.AddWithValue("@LocationId", c.LocationId);
					command.Parameters.AddWithValue("@SalesRep", c.SalesRep);
					command.Parameters.AddWithValue("@LastModUserId", c.LastModUserId);
					command.Parameters.AddWithValue("@LastModDttmFrom", c.LastModDttmFrom == null ? c.LastModDttmFrom : c.LastModDttmFrom.Value.DBValue);
					command.Parameters.AddWithValue("@LastModDttmTo", c.LastModDttmTo == null ? c.LastModDttmTo : c.LastModDttmTo.Value.DBValue);
					command.Parameters.AddWithValue("@CurrencyId", c.CurrencyId);
					command.Parameters.AddWithValue("@ContactName", c.ContactName);
					command.Parameters.AddWithValue("@Custom1", c.Custom1);
					command.Parameters.AddWithValue("@Custom2", c.Custom2);
					command.Parameters.AddWithValue("@Custom3", c.Custom3);
					command.Parameters.AddWithValue("@ShippedDateFrom", c.ShippedDateFrom == null ? c.ShippedDateFrom : c.ShippedDateFrom.Value.DBValue);
					command.Parameters.AddWithValue("@ShippedDateTo", c.ShippedDateTo == null ? c.ShippedDateTo : c.ShippedDateTo.Value.DBValue);
				}
				else
				{
					command.CommandText = "SO_SalesOrder_ListRetrieveAll";
					command.Parameters.AddWithValue("@OrderStatusList", SQLIntListCreator.GetList(c.OrderStatusList));
					command.Parameters.AddWithValue("@SalesOrderId", c.SalesOrderId);
					command.Parameters.AddWithValue("@OrderNumber", c.OrderNumber);
					command.Parameters.AddWithValue("@OrderDateFrom", c.OrderDateFrom == null ? c.OrderDateFrom : c.OrderDateFrom.Value.DBValue);
					command.Parameters.AddWithValue("@OrderDateTo", c.OrderDateTo == null ? c.OrderDateTo : c.OrderDateTo.Value.DBValue);
					command.Parameters.AddWithValue("@OrderStatus", c.OrderStatus);
					command.Parameters.AddWithValue("@CustomerId", c.CustomerId);
					command.Parameters.AddWithValue("@RequestShipDateFrom", c.RequestShipDateFrom == null ? c.RequestShipDateFrom : c.RequestShipDateFrom.Value.DBValue);
					command.Parameters.AddWithValue("@RequestShipDateTo", c.RequestShipDateTo == null ? c.RequestShipDateTo : c.RequestShipDateTo.Value.DBValue);
					command.Parameters.AddWithValue("@DueDateFrom", c.DueDateFrom == null ? c.DueDateFrom : c.DueDateFrom.Value.DBValue);
					command.Parameters.AddWithValue("@DueDateTo", c.DueDateTo == null ? c.DueDateTo : c.DueDateTo.Value.DBValue);
					command.Parameters.AddWithValue("@TotalTotalFrom", c.TotalTotalFrom);
					command.Parameters.AddWithValue("@TotalTotalTo", c.TotalTotalTo);
					command.Parameters.AddWithValue("@TotalPaidFrom", c.TotalPaidFrom);
					command.Parameters.AddWithValue("@TotalPaidTo", c.TotalPaidTo);
					command.Parameters.AddWithValue("@TotalBalanceFrom", c.TotalBalanceFrom);
					command.Parameters.AddWithValue("@TotalBalanceTo", c.TotalBalanceTo);
					command.Parameters.AddWithValue("@PONumber", c.PONumber);
					command.Parameters.AddWithValue("@LocationId", c.LocationId);
					command.Parameters.AddWithValue("@SalesRep", c.SalesRep);
					command.Parameters.AddWithValue("@LastModUserId", c.LastModUserId);
					command.Parameters.AddWithValue("@LastModDttmFrom", c.LastModDttmFrom == null ? c.LastModDttmFrom : c.LastModDttmFrom.Value.DBValue);
					command.Parameters.AddWithValue("@LastModDttmTo", c.LastModDttmTo == null ? c.LastModDttmTo : c.LastModDttmTo.Value.DBValue);
					command.Parameters.AddWithValue("@CurrencyId", c.CurrencyId);
					command.Parameters.AddWithValue("@ContactName", c.ContactName);
					command.Parameters.AddWithValue("@Custom1", c.Custom1);
					command.Parameters.AddWithValue("@Custom2", c.Custom2);
					command.Parameters.AddWithValue("@Custom3", c.Custom3);
					command.Parameters.AddWithValue("@ShippedDateFrom", c.ShippedDateFrom == null ? c.ShippedDateFrom : c.ShippedDateFrom.Value.DBValue);
					command.Parameters.AddWithValue("@ShippedDateTo", c.ShippedDateTo == null ? c.ShippedDateTo : c.ShippedDateTo.Value.DBValue);
				}

				// Each row read becomes one SalesOrderListingObject, added in the order the
				// procedure returns them.
				using (NullableDataReader SalesOrderListingObjectDataReader = new NullableDataReader(command.ExecuteReader()))
				{
					// The list is unlocked before rows are added, since Add is not allowed while
					// it is read-only.
					IsReadOnly = false;
					while (SalesOrderListingObjectDataReader.Read())
					{
						SalesOrderListingObject obj = new SalesOrderListingObject(SalesOrderListingObjectDataReader);
						Add(obj);
					}
					IsReadOnly = false;
				}
			}
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Called by the data portal with the criteria passed to DataPortal.Fetch. A
		/// ServerReturnedException is passed on, a SqlException is mapped by the SQL error parser,
		/// and any other exception is wrapped with its message and kept as the inner exception.
		/// </summary>
		private void DataPortal_Fetch(SalesOrderListingCriteria c)
		{
			try
			{
				DataPortal_FetchBody(c);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw ex;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Virtual so a derived list can supply its own parser; by default the shared
		/// PublicInstance is used.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { return SqlErrorParser.PublicInstance; }
		#endregion
	}
}
