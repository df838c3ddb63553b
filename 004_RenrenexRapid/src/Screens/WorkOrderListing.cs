/*
 * Fetches the work order list for the listing screens. A criteria object carries the filters.
 * Callers go through the shared Factory instance, whose GetListAll runs a data portal fetch. That
 * fetch calls DataPortal_Fetch, which runs a stored procedure and wraps each row in a read-only
 * WorkOrderListingObject. Every page request returns the whole list, marked as page 1 of 1.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using Csla;
	using Renrenex.Rapid.Base;

	/// <summary>
	/// What the work order list is filtered by: the statuses to show (none means all) and part of
	/// a work order number.
	/// </summary>
	[Serializable]
	public class WorkOrderListingCriteria : IListingSearchCriteria
	{
		private int _pageNum;
		private bool _fetchAll;
		private List<int> _OrderStatusList;
		private string _WorkOrderNumber = string.Empty;

		public int PageNum { get { return _pageNum; } set { _pageNum = value; } }
		public int PageSize { get { return Constants.ListingPageSize; } }
		public bool FetchAll { get { return _fetchAll; } set { _fetchAll = value; } }
		public List<int> OrderStatusList { get { return _OrderStatusList; } set { _OrderStatusList = value; } }
		public string WorkOrderNumber { get { return _WorkOrderNumber; } set { _WorkOrderNumber = value; } }

		public WorkOrderListingCriteria Clone()
		{
			// MemberwiseClone copies fields shallowly. The status list is copied so that changing
			// the clone's list leaves this one unchanged, while the strings can be shared.
			WorkOrderListingCriteria clone = (WorkOrderListingCriteria)MemberwiseClone();
			clone._OrderStatusList = _OrderStatusList == null ? null : new List<int>(_OrderStatusList);
			return clone;
		}

		IListingSearchCriteria IListingSearchCriteria.Clone()
		{
			return Clone();
		}
	}

	/// <summary>
	/// One row of the work order list.
	/// </summary>
	[Serializable]
	public class WorkOrderListingObject : ReadOnlyBase<WorkOrderListingObject>, IDisplayObject
	{
		private int _WorkOrderId;
		private string _WorkOrderNumber = string.Empty;
		private int _Status;
		private SmartDate _OrderDate;
		private SmartDate _CompletedDate;
		private string _AssembledBy = string.Empty;
		private string _Remarks = string.Empty;

		public int WorkOrderId { get { return _WorkOrderId; } }
		public string WorkOrderNumber { get { return _WorkOrderNumber; } }
		public int Status { get { return _Status; } }
		/// <summary>
		/// Worked out on each read from the stored status number.
		/// </summary>
		public string StatusName { get { return EnumWorkOrderStatus.GetEnumDisplay(_Status); } }
		public SmartDate OrderDate { get { return _OrderDate; } }
		public SmartDate CompletedDate { get { return _CompletedDate; } }
		public string AssembledBy { get { return _AssembledBy; } }
		public string Remarks { get { return _Remarks; } }

		/// <summary>
		/// The display name and id come from the work order number and id, so display code lists a
		/// work order by its number.
		/// </summary>
		string IDisplayObject.Name { get { return _WorkOrderNumber; } }
		int IDisplayObject.IdObject { get { return _WorkOrderId; } }

		protected override object GetIdValue()
		{
			return _WorkOrderId;
		}

		internal WorkOrderListingObject(NullableDataReader dr)
		{
			// These column names must match those returned by INV_WorkOrder_ListRetrieveAll.
			_WorkOrderId = dr.GetInt32("WorkOrderId");
			_WorkOrderNumber = dr.GetString("WorkOrderNumber");
			_Status = dr.GetInt32("Status");
			_OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
			_CompletedDate = new SmartDate(dr.GetDateTime("CompletedDate"));
			_AssembledBy = dr.GetString("AssembledBy");
			_Remarks = dr.GetString("Remarks");
		}
	}

	/// <summary>
	/// The work orders that match a listing criteria. The list comes in one page: the first page
	/// holds every matching work order.
	/// </summary>
	[Serializable]
	public class WorkOrderListingList : ReadOnlyListBase<WorkOrderListingList, WorkOrderListingObject>, IListingList<WorkOrderListingObject>
	{
		/// <summary>
		/// A blank instance kept only to call the instance factory methods; it is created on first
		/// use.
		/// </summary>
		private static WorkOrderListingList factoryInstance;
		/// <summary>
		/// -1 marks a list that was not fetched, as returned by GetEmptyList; GetListAll sets both
		/// to 1.
		/// </summary>
		private int _currentPage = -1;
		private int _totalPages = -1;

		public int CurrentPage { get { return _currentPage; } }
		public int TotalPages { get { return _totalPages; } }

		public static WorkOrderListingList Factory
		{
			get
			{
				if (factoryInstance == null)
				{
					factoryInstance = new WorkOrderListingList();
				}
				return factoryInstance;
			}
		}

		private WorkOrderListingList() { /* require use of factory method */ }

		public WorkOrderListingList GetEmptyList()
		{
			return new WorkOrderListingList();
		}

		public WorkOrderListingList GetListAll(WorkOrderListingCriteria criteria)
		{
			// This changes the caller's criteria object, not a copy.
			criteria.FetchAll = true;
			WorkOrderListingList list = DataPortal.Fetch<WorkOrderListingList>(criteria);
			list._currentPage = 1;
			list._totalPages = 1;
			return list;
		}

		IListingList<WorkOrderListingObject> IListingList<WorkOrderListingObject>.GetEmptyList()
		{
			return GetEmptyList();
		}

		IListingList<WorkOrderListingObject> IListingList<WorkOrderListingObject>.GetListFirstPage(IListingSearchCriteria criteria)
		{
			return GetListAll((WorkOrderListingCriteria)criteria);
		}

		IListingList<WorkOrderListingObject> IListingList<WorkOrderListingObject>.GetListPage(int totalPage, IListingSearchCriteria criteria)
		{
			// The requested page number is ignored; like the other entry points, this returns the
			// full list.
			return GetListAll((WorkOrderListingCriteria)criteria);
		}

		IListingList<WorkOrderListingObject> IListingList<WorkOrderListingObject>.GetListAll(IListingSearchCriteria criteria)
		{
			return GetListAll((WorkOrderListingCriteria)criteria);
		}

		bool IListingList<WorkOrderListingObject>.RaiseListChangedEvents
		{
			get { return RaiseListChangedEvents; }
			set { RaiseListChangedEvents = value; }
		}

		bool ICollection<WorkOrderListingObject>.IsReadOnly
		{
			get { return IsReadOnly; }
		}

		private void DataPortal_Fetch(WorkOrderListingCriteria c)
		{
			try
			{
				// List change events are off while rows are added, so bound views do not react to
				// each row, and they are turned back on after loading.
				RaiseListChangedEvents = false;
				using (ConnectionManager mgr = ConnectionManager.GetManager())
				{
					using (SqlCommand cm = mgr.Connection.CreateCommand())
					{
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "INV_WorkOrder_ListRetrieveAll";
						// Only the status list and the number reach the procedure; the paging
						// fields do not.
						cm.Parameters.AddWithValue("@OrderStatusList", SQLIntListCreator.GetList(c.OrderStatusList));
						cm.Parameters.AddWithValue("@WorkOrderNumber", c.WorkOrderNumber);
						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
						{
							// The list is opened for writing only while rows are added.
							IsReadOnly = false;
							while (dr.Read())
							{
								Add(new WorkOrderListingObject(dr));
							}
							IsReadOnly = true;
						}
					}
				}
				RaiseListChangedEvents = true;
			}
			catch (Exception ex)
			{
				// Errors already in server form pass through unchanged. SQL errors are turned into
				// a server error by the parser. Anything else is wrapped, with the original kept
				// as its inner exception.
				if (ex is ServerReturnedException) { throw; }
				if (ex is SqlException) { throw SqlErrorParser.PublicInstance.ParseSqlException((SqlException)ex); }
				throw new ServerReturnedException(ex.Message, ex);
			}
		}
	}
}
