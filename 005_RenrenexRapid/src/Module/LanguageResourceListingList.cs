/*
 * Read-only list of language resource rows, fetched one page at a time or all at once, along with
 * paging state. The first-page factory counts matching rows, works out the page count, fetches
 * page 1 and copies it into a new list. The page factory fetches a given page and takes the page
 * count from the caller. The fetch-all factory leaves the paging state at -1. Server-side failures
 * surface as ServerReturnedException, or as the parser's result for SQL errors.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using Renrenex.Rapid.Base;
	using Csla;
	using Csla.Data;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using log4net;
	using System.Reflection;
	using Renrenex.Rapid.Module;
	
	[Serializable]
	public class LanguageResourceListingList : ReadOnlyListBase<LanguageResourceListingList, LanguageResourceListingObject>
	{
		/// <summary>
		/// -1 means no page has been loaded, as in lists from GetLanguageResourceListAll or
		/// GetEmptyList.
		/// </summary>
		private int _currentPage = -1;
		public int CurrentPage
		{
			get { return _currentPage; }
			set { _currentPage = value; }
		}

		private int _totalPages = -1;
		public int TotalPages
		{
			get { return _totalPages; }
		}

		public bool IsReadOnlyOverride
		{
			get { return this.IsReadOnly; }
			set { this.IsReadOnly = value; }
		}

		#region Constructors

		public static LanguageResourceListingList GetEmptyList()
		{
			return new LanguageResourceListingList();
		}

		/// <summary>
		/// Changes the passed criteria: FetchAll becomes false and PageNum becomes 1.
		/// </summary>
		public static LanguageResourceListingList GetLanguageResourceListFirstPage(LanguageResourceListingCriteria criteria)
		{
			LanguageResourceListingList list = new LanguageResourceListingList();

			int totalCount = LanguageResourceCountCmd.GetTotalCount(criteria);
			// Rounds up: 45 matching rows with a page size of 20 give 45 / 20 = 2 with remainder
			// 5, so 3 pages. Zero rows return an empty list with TotalPages 0 and CurrentPage 0,
			// and skip the fetch.
			list._totalPages = totalCount / Constants.ListingPageSize;
			if (totalCount == 0)
			{
				list.CurrentPage = 0;
				return list;
			}
			if ((totalCount % Constants.ListingPageSize) > 0) list._totalPages += 1;
			list.IsReadOnly = false;
			
			criteria.FetchAll = false;
			criteria.PageNum = 1;
			LanguageResourceListingList tlist = DataPortal.Fetch<LanguageResourceListingList>(criteria);
			list.RaiseListChangedEvents = false;
			// Events stay off for every item but the last, so adding the last one raises a single
			// list-changed notification for the whole page.
			for (int i = 0; i < tlist.Count - 1; i++)
			{
				list.Add(tlist[i]);
			}
			list.RaiseListChangedEvents = true;
			if (tlist.Count > 0) list.Add(tlist[tlist.Count - 1]);
			list._currentPage = 1;
			list.IsReadOnly = true;
			return list;
		}

		/// <summary>
		/// The page count is taken from totalPage as given and is not recomputed; the page to load
		/// must already be set in criteria.PageNum.
		/// </summary>
		public static LanguageResourceListingList GetLanguageResourceListPage(int totalPage,LanguageResourceListingCriteria criteria)
		{
			criteria.FetchAll = false;
			LanguageResourceListingList list = DataPortal.Fetch<LanguageResourceListingList>(criteria);
			list._currentPage = criteria.PageNum;
			list._totalPages = totalPage;
			return list;
		}

		public static LanguageResourceListingList GetLanguageResourceListAll(LanguageResourceListingCriteria criteria)
		{
			LanguageResourceListingList list = new LanguageResourceListingList();
			list.IsReadOnly = false;
			criteria.FetchAll = true;
			LanguageResourceListingList tlist = DataPortal.Fetch<LanguageResourceListingList>(criteria);
			list.RaiseListChangedEvents = false;
			for (int i = 0; i < tlist.Count - 1; i++)
			{
				list.Add(tlist[i]);
			}
			list.RaiseListChangedEvents = true;
			if (tlist.Count > 0) list.Add(tlist[tlist.Count - 1]);
			list.IsReadOnly = true;
			return list;
		}



		private LanguageResourceListingList() { }


		#endregion


		#region Data Access

		protected virtual void DataPortal_FetchBody(LanguageResourceListingCriteria c)
		{
			RaiseListChangedEvents = false;
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = (SqlConnection)cm.Connection;

				using (SqlCommand cm1 = cn.CreateCommand())
				{
					cm1.CommandType = CommandType.StoredProcedure;
					// The paged procedure gets @Page and @PageSize in addition to the six filters;
					// the full retrieval gets only the filters.
					if (!c.FetchAll)
					{
						cm1.CommandText = "GLOBAL_LanguageResource_ListRetrievePage";
						cm1.Parameters.Add(new SqlParameter("@Page", c.PageNum));
						cm1.Parameters.Add(new SqlParameter("@PageSize", c.PageSize));
						cm1.Parameters.AddWithValue("@ResourceKey", c.ResourceKey);
						cm1.Parameters.AddWithValue("@DefaultValue", c.DefaultValue);
						cm1.Parameters.AddWithValue("@CustomValue", c.CustomValue);
						cm1.Parameters.AddWithValue("@Module", c.Module);
						cm1.Parameters.AddWithValue("@Type", c.Type);
						cm1.Parameters.AddWithValue("@LanguageId", c.LanguageId);
					}
					else
					{
						cm1.CommandText = "GLOBAL_LanguageResource_ListRetrieveAll";
						cm1.Parameters.AddWithValue("@ResourceKey", c.ResourceKey);
						cm1.Parameters.AddWithValue("@DefaultValue", c.DefaultValue);
						cm1.Parameters.AddWithValue("@CustomValue", c.CustomValue);
						cm1.Parameters.AddWithValue("@Module", c.Module);
						cm1.Parameters.AddWithValue("@Type", c.Type);
						cm1.Parameters.AddWithValue("@LanguageId", c.LanguageId);
					}

					using (NullableDataReader dr = new NullableDataReader(cm1.ExecuteReader()))
					{
						this.IsReadOnly = false;
						while (dr.Read())
						{
							LanguageResourceListingObject obj = new LanguageResourceListingObject(dr);
							this.Add(obj);
						}
						this.IsReadOnly = false;
					}
				}
			}
			RaiseListChangedEvents = true;
		}

		// this exists because we need to catch exceptions that occur on the server
        private void DataPortal_Fetch(LanguageResourceListingCriteria c)
        {
            try
            {
                DataPortal_FetchBody(c);
            }
            catch (Exception ex)
            {
                // A ServerReturnedException is passed on as is, a SqlException becomes whatever
                // the parser returns, and any other exception is wrapped with its message and kept
                // as the inner exception.
                if (ex is ServerReturnedException)
                    throw ex;
                else if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Virtual, so a subclass can supply a different parser for SQL errors.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

		#endregion
	}
}
