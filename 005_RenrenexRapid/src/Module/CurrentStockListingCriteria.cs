/*
 * Holds the filters and paging settings for a current-stock listing search, and is serializable so
 * it can be sent through the CSLA data portal. The count command and the listing list pass the
 * nine filter fields and ten custom fields one for one as stored-procedure parameters. PageNum,
 * PageSize and FetchAll decide between the paged procedure and the fetch-all procedure. The
 * listing list writes FetchAll and PageNum onto the instance it is given, so a caller that wants
 * to keep its own settings should pass a Clone.
 */
using System;
using Renrenex.Rapid.Base;
using Csla.Validation;
using Csla;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class CurrentStockListingCriteria : IListingSearchCriteria
	{
		/// <summary>
		/// The page to fetch, counting from 1. It stays 0 until a caller or the listing list sets
		/// it.
		/// </summary>
		private int _pageNum;
		public int PageNum
		{
			get { return _pageNum; }
			set { _pageNum = value; }
		}
		private int _pageSize;
		/// <summary>
		/// Read-only from outside. Both constructors fix it to Constants.ListingPageSize, and Clone
		/// copies it as it is.
		/// </summary>
		public int PageSize
		{
			get { return _pageSize; }
		}

		private bool _fetchAll;
		public bool FetchAll
		{
			get { return _fetchAll; }
			set { _fetchAll = value; }
		}

		/// <summary>
		/// Nullable filters left null and string filters left empty are passed to the procedures as
		/// they are, and the stored procedures decide what such a filter means.
		/// </summary>
		protected int? _ProdId;
		public int? ProdId
		{
			get { return _ProdId;}
			set { _ProdId = value; }
		}
		protected int? _LocationId;
		public int? LocationId
		{
			get { return _LocationId;}
			set { _LocationId = value; }
		}
		protected string _Sublocation = string.Empty;
		public string Sublocation
		{
			get { return _Sublocation;}
			set { _Sublocation = value; }
		}
		protected decimal? _QuantityFrom;
		public decimal? QuantityFrom
		{
			get { return _QuantityFrom;}
			set { _QuantityFrom = value; }
		}
		protected decimal? _QuantityTo;
		public decimal? QuantityTo
		{
			get { return _QuantityTo;}
			set { _QuantityTo = value; }
		}
		protected string _ItemName = string.Empty;
		public string ItemName
		{
			get { return _ItemName;}
			set { _ItemName = value; }
		}
		protected string _ItemDescription = string.Empty;
		public string ItemDescription
		{
			get { return _ItemDescription;}
			set { _ItemDescription = value; }
		}
		protected int? _CategoryId;
		public int? CategoryId
		{
			get { return _CategoryId;}
			set { _CategoryId = value; }
		}
		protected int? _LastVendorId;
		public int? LastVendorId
		{
			get { return _LastVendorId;}
			set { _LastVendorId = value; }
		}
		protected string _Custom1 = string.Empty;
		public string Custom1
		{
			get { return _Custom1;}
			set { _Custom1 = value; }
		}
		protected string _Custom2 = string.Empty;
		public string Custom2
		{
			get { return _Custom2;}
			set { _Custom2 = value; }
		}
		protected string _Custom3 = string.Empty;
		public string Custom3
		{
			get { return _Custom3;}
			set { _Custom3 = value; }
		}
		protected string _Custom4 = string.Empty;
		public string Custom4
		{
			get { return _Custom4;}
			set { _Custom4 = value; }
		}
		protected string _Custom5 = string.Empty;
		public string Custom5
		{
			get { return _Custom5;}
			set { _Custom5 = value; }
		}
		protected string _Custom6 = string.Empty;
		public string Custom6
		{
			get { return _Custom6;}
			set { _Custom6 = value; }
		}
		protected string _Custom7 = string.Empty;
		public string Custom7
		{
			get { return _Custom7;}
			set { _Custom7 = value; }
		}
		protected string _Custom8 = string.Empty;
		public string Custom8
		{
			get { return _Custom8;}
			set { _Custom8 = value; }
		}
		protected string _Custom9 = string.Empty;
		public string Custom9
		{
			get { return _Custom9;}
			set { _Custom9 = value; }
		}
		protected string _Custom10 = string.Empty;
		public string Custom10
		{
			get { return _Custom10;}
			set { _Custom10 = value; }
		}

		public CurrentStockListingCriteria()
		{
			_pageSize = Constants.ListingPageSize;
		}

		/// <summary>
		/// Copies only the filter values from the other criteria type. PageNum and FetchAll keep
		/// their defaults of 0 and false, and the page size comes from Constants.
		/// </summary>
		public CurrentStockListingCriteria(CurrentStockListingSearchCriteria other)
		{
			_pageSize = Constants.ListingPageSize;
			_ProdId = other.ProdId;
			_LocationId = other.LocationId;
			_Sublocation = other.Sublocation;
			_QuantityFrom = other.QuantityFrom;
			_QuantityTo = other.QuantityTo;
			_ItemName = other.ItemName;
			_ItemDescription = other.ItemDescription;
			_CategoryId = other.CategoryId;
			_LastVendorId = other.LastVendorId;
			_Custom1 = other.Custom1;
			_Custom2 = other.Custom2;
			_Custom3 = other.Custom3;
			_Custom4 = other.Custom4;
			_Custom5 = other.Custom5;
			_Custom6 = other.Custom6;
			_Custom7 = other.Custom7;
			_Custom8 = other.Custom8;
			_Custom9 = other.Custom9;
			_Custom10 = other.Custom10;
		}

		/// <summary>
		/// Makes a field-for-field copy. The private page size is set directly in the initializer
		/// because PageSize has no setter. The strings are shared, which is harmless because
		/// strings are immutable.
		/// </summary>
		public CurrentStockListingCriteria Clone()
		{
			return new CurrentStockListingCriteria()
			{
				PageNum = this.PageNum,
				_pageSize = this.PageSize,
				FetchAll = this.FetchAll,
				ProdId = this.ProdId,
				LocationId = this.LocationId,
				Sublocation = this.Sublocation,
				QuantityFrom = this.QuantityFrom,
				QuantityTo = this.QuantityTo,
				ItemName = this.ItemName,
				ItemDescription = this.ItemDescription,
				CategoryId = this.CategoryId,
				LastVendorId = this.LastVendorId,
				Custom1 = this.Custom1,
				Custom2 = this.Custom2,
				Custom3 = this.Custom3,
				Custom4 = this.Custom4,
				Custom5 = this.Custom5,
				Custom6 = this.Custom6,
				Custom7 = this.Custom7,
				Custom8 = this.Custom8,
				Custom9 = this.Custom9,
				Custom10 = this.Custom10,
			};
		}
		/// <summary>
		/// This explicit interface form gives generic listing code the same copy as the typed
		/// Clone.
		/// </summary>
		IListingSearchCriteria IListingSearchCriteria.Clone()
		{
			return this.Clone();
		}
	}
}
