/*
 * Holds the paging and filter settings for access group listings: a page number, a fetch-all
 * switch and optional AccessGroupId and Name filters. The page size is fixed from
 * Constants.ListingPageSize when the object is built and has no setter. The list factories
 * overwrite PageNum and FetchAll on the instance they are given, so Clone lets a caller keep an
 * unchanged copy.
 */
using System;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class AccessGroupListingCriteria
	{
		private int _pageNum;
		public int PageNum { get { return _pageNum; } set { _pageNum = value; } }

		private int _pageSize;
		public int PageSize { get { return _pageSize; } }

		private bool _fetchAll;
		public bool FetchAll { get { return _fetchAll; } set { _fetchAll = value; } }

		protected int? _AccessGroupId;
		public int? AccessGroupId
		{
			get
			{
				return _AccessGroupId;
			}
			set
			{
				_AccessGroupId = value;
			}
		}

        protected string _Name = string.Empty;
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		public AccessGroupListingCriteria()
		{
			_pageSize = Constants.ListingPageSize;
		}

		/// <summary>
		/// Only the two filters are copied from the search criteria, so PageNum starts at 0 and
		/// FetchAll at false.
		/// </summary>
		public AccessGroupListingCriteria(AccessGroupListingSearchCriteria other)
		{
			_pageSize = Constants.ListingPageSize;
			this._AccessGroupId = other.AccessGroupId;
			this._Name = other.Name;
		}

		public AccessGroupListingCriteria Clone()
		{
			AccessGroupListingCriteria clone = new AccessGroupListingCriteria();
			clone.PageNum = this.PageNum;
			// PageSize has no setter, so the clone's private field is written directly.
			clone._pageSize = this.PageSize;
			clone.FetchAll = this.FetchAll;
			clone.AccessGroupId = this.AccessGroupId;
			clone.Name = this.Name;
			return clone;
		}
	}
}
