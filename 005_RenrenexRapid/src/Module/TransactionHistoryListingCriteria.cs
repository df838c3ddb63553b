/*
 * Holds the filters and paging settings for a transaction history listing, and is passed to both
 * the count command and the list fetch. It can be built empty, built from a
 * TransactionHistoryListingSearchCriteria whose date ranges are split into separate from and to
 * SmartDate values, or copied with Clone. The page size is taken from Constants.ListingPageSize at
 * construction and has no setter, so only the constructors and Clone assign it. PageNum and
 * FetchAll are set by TransactionHistoryListingList before each fetch.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using System.Reflection;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class TransactionHistoryListingCriteria : IListingSearchCriteria
	{
		/// <summary>
		/// A new criteria starts at page 0; GetListFirstPage sets it to 1, and GetListPage fetches
		/// whatever page is stored here.
		/// </summary>
		private int _pageNum;
		private int _pageSize;
		public int PageNum
		{
			get { return this._pageNum; }
			set { this._pageNum = value; }
		}

		public int PageSize
		{
			get { return this._pageSize; }
		}

		/// <summary>
		/// When true, the list fetch uses the retrieve-all procedure and PageNum and PageSize are
		/// not sent.
		/// </summary>
		private bool _fetchAll;
		public bool FetchAll
		{
			get { return this._fetchAll; }
			set { this._fetchAll = value; }
		}
		/// <summary>
		/// May be null; the copy constructor and Clone keep null as null rather than creating an
		/// empty list. It is converted to a SQL parameter value by SQLIntListCreator.GetList.
		/// </summary>
		protected List<int> _BatchTypeList;
		public List<int> BatchTypeList
		{
			get { return this._BatchTypeList; }
			set { this._BatchTypeList = value; }
		}
		protected SmartDate? _BatchDateFrom;
		public SmartDate? BatchDateFrom
		{
			get { return this._BatchDateFrom; }
			set { this._BatchDateFrom = value; }
		}
		protected SmartDate? _BatchDateTo;
		public SmartDate? BatchDateTo
		{
			get { return this._BatchDateTo; }
			set { this._BatchDateTo = value; }
		}
		protected SmartDate? _TransactionDateFrom;
		public SmartDate? TransactionDateFrom
		{
			get { return this._TransactionDateFrom; }
			set { this._TransactionDateFrom = value; }
		}
		protected SmartDate? _TransactionDateTo;
		public SmartDate? TransactionDateTo
		{
			get { return this._TransactionDateTo; }
			set { this._TransactionDateTo = value; }
		}
		protected int? _BatchType;
		public int? BatchType
		{
			get { return this._BatchType; }
			set { this._BatchType = value; }
		}
		protected int? _RecordId;
		public int? RecordId
		{
			get { return this._RecordId; }
			set { this._RecordId = value; }
		}
		/// <summary>
		/// String filters start as empty strings, but the setters and the copy constructor store
		/// whatever value is given, including null.
		/// </summary>
		protected System.String _Remarks = string.Empty;
		public string Remarks
		{
			get { return this._Remarks; }
			set { this._Remarks = value; }
		}
		protected int? _ProdId;
		public int? ProdId
		{
			get { return this._ProdId; }
			set { this._ProdId = value; }
		}
		protected int? _FromLocationId;
		public int? FromLocationId
		{
			get { return this._FromLocationId; }
			set { this._FromLocationId = value; }
		}
		protected System.String _FromSublocation = string.Empty;
		public string FromSublocation
		{
			get { return this._FromSublocation; }
			set { this._FromSublocation = value; }
		}
		protected int? _ToLocationId;
		public int? ToLocationId
		{
			get { return this._ToLocationId; }
			set { this._ToLocationId = value; }
		}
		protected System.String _ToSublocation = string.Empty;
		public string ToSublocation
		{
			get { return this._ToSublocation; }
			set { this._ToSublocation = value; }
		}
		protected decimal? _QuantityFrom;
		public decimal? QuantityFrom
		{
			get { return this._QuantityFrom; }
			set { this._QuantityFrom = value; }
		}
		protected decimal? _QuantityTo;
		public decimal? QuantityTo
		{
			get { return this._QuantityTo; }
			set { this._QuantityTo = value; }
		}
		protected System.String _ItemName = string.Empty;
		public string ItemName
		{
			get { return this._ItemName; }
			set { this._ItemName = value; }
		}
		protected System.String _ItemDescription = string.Empty;
		public string ItemDescription
		{
			get { return this._ItemDescription; }
			set { this._ItemDescription = value; }
		}
		protected int? _CreatedUserId;
		public int? CreatedUserId
		{
			get { return this._CreatedUserId; }
			set { this._CreatedUserId = value; }
		}


		public TransactionHistoryListingCriteria()
		{
			// Every instance gets the shared listing page size, so the count command and the paged
			// fetch use the same size.
			this._pageSize = Constants.ListingPageSize;
		}

		/// <summary>
		/// PageNum and FetchAll are left at 0 and false here; the listing methods set them before
		/// fetching.
		/// </summary>
		public TransactionHistoryListingCriteria(TransactionHistoryListingSearchCriteria other)
		{
			this._pageSize = Constants.ListingPageSize;

			// Copied into a new list so that later edits to the search criteria's list do not
			// change this criteria.
			this._BatchTypeList = other.BatchTypeList == null ? null : new List<int>(other.BatchTypeList);
			// Each date range object is split into separate from and to values through
			// CslaFromDate and CslaToDate.
			this._BatchDateFrom = other.BatchDateRange.CslaFromDate;
			this._BatchDateTo = other.BatchDateRange.CslaToDate;
			this._TransactionDateFrom = other.TransactionDateRange.CslaFromDate;
			this._TransactionDateTo = other.TransactionDateRange.CslaToDate;
			this._BatchType = other.BatchType;
			this._RecordId = other.RecordId;
			this._Remarks = other.Remarks;
			this._ProdId = other.ProdId;
			this._FromLocationId = other.FromLocationId;
			this._FromSublocation = other.FromSublocation;
			this._ToLocationId = other.ToLocationId;
			this._ToSublocation = other.ToSublocation;
			this._QuantityFrom = other.QuantityFrom;
			this._QuantityTo = other.QuantityTo;
			this._ItemName = other.ItemName;
			this._ItemDescription = other.ItemDescription;
			this._CreatedUserId = other.CreatedUserId;
			
		}

		/// <summary>
		/// Only BatchTypeList is copied into a new list; every other member is a value type or a
		/// string, so the copy shares no mutable state with the original. _pageSize is assigned
		/// directly because PageSize has no setter, and this keeps the source's page size.
		/// </summary>
		public TransactionHistoryListingCriteria Clone()
		{
			return new TransactionHistoryListingCriteria
			{
				PageNum = this.PageNum,
				_pageSize = this.PageSize,
				FetchAll = this.FetchAll,
				BatchTypeList = this.BatchTypeList == null ? null : new List<int>(this.BatchTypeList),
				BatchDateFrom = this.BatchDateFrom,
				BatchDateTo = this.BatchDateTo,
				TransactionDateFrom = this.TransactionDateFrom,
				TransactionDateTo = this.TransactionDateTo,
				BatchType = this.BatchType,
				RecordId = this.RecordId,
				Remarks = this.Remarks,
				ProdId = this.ProdId,
				FromLocationId = this.FromLocationId,
				FromSublocation = this.FromSublocation,
				ToLocationId = this.ToLocationId,
				ToSublocation = this.ToSublocation,
				QuantityFrom = this.QuantityFrom,
				QuantityTo = this.QuantityTo,
				ItemName = this.ItemName,
				ItemDescription = this.ItemDescription,
				CreatedUserId = this.CreatedUserId
			};
		}

		/// <summary>
		/// Satisfies the interface by returning the same typed copy.
		/// </summary>
		IListingSearchCriteria IListingSearchCriteria.Clone()
		{
			return this.Clone();
		}
	}
}
