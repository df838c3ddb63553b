/*
 * Loads read-only lists of access group rows, one page at a time or all at once.
 * GetAccessGroupListFirstPage first gets the match count from AccessGroupCountCmd to work out
 * TotalPages, then fetches page 1. Later pages come from GetAccessGroupListPage, which reuses that
 * page total instead of counting again. Every fetch passes through the data portal into
 * DataPortal_Fetch, which runs DataPortal_FetchBody and converts failures. The factories set
 * FetchAll and PageNum on the criteria object the caller passes in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class AccessGroupListingList : ReadOnlyListBase<AccessGroupListingList, AccessGroupListingObject>
	{
		#region Privare properties

		/// <summary>
		/// Both stay at -1 until a factory sets them, and GetAccessGroupListAll and GetEmptyList
		/// never do.
		/// </summary>
		private int _currentPage = -1;
		private int _totalPages = -1;
		public int CurrentPage { get { return _currentPage; } set { _currentPage = value; } }
		public int TotalPages { get { return _totalPages; } }

		public bool IsReadOnlyOverride { get { return this.IsReadOnly; } set { this.IsReadOnly = value; } }

		#endregion

		#region Constructor

		public static AccessGroupListingList GetEmptyList()
		{
			return new AccessGroupListingList();
		}

		private AccessGroupListingList()
		{
		}


		#endregion

		#region Factory Methods

		public static AccessGroupListingList GetAccessGroupListFirstPage(AccessGroupListingCriteria criteria)
		{
			AccessGroupListingList returnList = new AccessGroupListingList();
			int TotalCount;

			TotalCount = AccessGroupCountCmd.GetTotalCount(criteria);

			// This is integer division that is then rounded up: with a page size of 20 and 45
			// matches, 45 / 20 gives 2, and the remainder of 5 makes it 3.
			returnList._totalPages = TotalCount / Constants.ListingPageSize;
			// With no matches no rows are fetched, and the list returns empty with CurrentPage 0
			// and TotalPages 0.
			if (TotalCount == 0)
			{
				returnList.CurrentPage = 0;
				return returnList;
			}

			if (TotalCount % Constants.ListingPageSize > 0)
				returnList._totalPages++;

			// The list must be writable while rows are added, and it is locked again before it is
			// returned.
			returnList.IsReadOnly = false;
			criteria.FetchAll = false;
			criteria.PageNum = 1;
			AccessGroupListingList TempReturnList = Csla.DataPortal.Fetch<AccessGroupListingList>(criteria);

			// All rows but the last are added with change events off, and events are turned back
			// on before the last Add. Bound listeners therefore get notified when the list is
			// complete instead of once per row.
			returnList.RaiseListChangedEvents = false;
			for (int i = 0; i < TempReturnList.Count - 1; i++)
			{
				returnList.Add(TempReturnList[i]);
			}
			returnList.RaiseListChangedEvents = true;
			if (TempReturnList.Count > 0)
				returnList.Add(TempReturnList[TempReturnList.Count - 1]);
			returnList._currentPage = 1;
			returnList.IsReadOnly = true;
			return returnList;
		}

		/// <summary>
		/// The caller sets criteria.PageNum to the wanted page and passes in the page total from
		/// the first-page call; both values are stored on the returned list.
		/// </summary>
		public static AccessGroupListingList GetAccessGroupListPage(int totalPage, AccessGroupListingCriteria criteria)
		{
			criteria.FetchAll = false;
			AccessGroupListingList returnList = Csla.DataPortal.Fetch<AccessGroupListingList>(criteria);
			returnList._currentPage = criteria.PageNum;
			returnList._totalPages = totalPage;
			return returnList;
		}

		public static AccessGroupListingList GetAccessGroupListAll(AccessGroupListingCriteria criteria)
		{
			AccessGroupListingList returnList = new AccessGroupListingList();
			returnList.IsReadOnly = false;
			criteria.FetchAll = true;
			AccessGroupListingList TempReturnList = Csla.DataPortal.Fetch<AccessGroupListingList>(criteria);

			returnList.RaiseListChangedEvents = false;
			for (int i = 0; i < TempReturnList.Count - 1; i++)
			{
				returnList.Add(TempReturnList[i]);
			}
			returnList.RaiseListChangedEvents = true;
			if (TempReturnList.Count > 0)
				returnList.Add(TempReturnList[TempReturnList.Count - 1]);
			returnList.IsReadOnly = true;
			return returnList;
		}

		protected virtual void DataPortal_FetchBody(AccessGroupListingCriteria c)
		{
			this.RaiseListChangedEvents = false;

			using (ConnectionManager cn = ConnectionManager.GetManager())
			{
				using (SqlCommand cm = cn.Connection.CreateCommand())
				{
					cm.CommandType = CommandType.StoredProcedure;

					// Paged mode sends the page number and page size along with the filters, while
					// fetch-all mode sends only the filters.
					if (!c.FetchAll)
					{
						cm.CommandText = "BASE_AccessGroup_ListRetrievePage";
						cm.Parameters.Add(new SqlParameter("@Page", c.PageNum));
						cm.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));

						cm.Parameters.AddWithValue("@AccessGroupId", c.AccessGroupId);

						cm.Parameters.AddWithValue("@Name", c.Name);
					}
					else
					{
						cm.CommandText = "BASE_AccessGroup_ListRetrieveAll";

						cm.Parameters.AddWithValue("@AccessGroupId", c.AccessGroupId);

						cm.Parameters.AddWithValue("@Name", c.Name);
					}

					using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
					{
						IsReadOnly = false;
						while (dr.Read())
						{
							// Each row is read through AccessGroupListingObject's data reader
							// constructor.
							AccessGroupListingObject tmp = new AccessGroupListingObject(dr);
							this.Add(tmp);
						}
						IsReadOnly = false;
					}
				}
			}
			this.RaiseListChangedEvents = true;
		}

		private void DataPortal_Fetch(AccessGroupListingCriteria c)
		{
		    try
		    {
		        DataPortal_FetchBody(c);
		    }
            catch (Exception ex)
            {
                // A ServerReturnedException passes through unchanged. A SqlException is converted
                // by the parser from DataPortal_GetSqlErrorParser, and any other exception is
                // wrapped with its message.
                if (ex is ServerReturnedException) throw ex;
                if (ex is SqlException) throw DataPortal_GetSqlErrorParser().
                        ParseSqlException(ex as SqlException);
                else throw new ServerReturnedException(ex.Message, ex);
            }

		}
		#endregion
	
		#region Paging Support

		/// <summary>
		/// Allow subclass to override the error parse/handling method
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		#endregion
	}
}
