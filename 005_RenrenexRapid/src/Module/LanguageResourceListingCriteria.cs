/*
 * Serializable query parameters for the language resource listing: six filter values, a page
 * number, a fixed page size, and a switch between paged and full retrieval.
 * LanguageResourceListingList reads these fields to build its stored procedure call, and it sets
 * PageNum and FetchAll itself.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using Renrenex.Rapid.Base;

	[Serializable]
	public class LanguageResourceListingCriteria
	{

		public LanguageResourceListingCriteria()
		{
			// Page size comes from Constants.ListingPageSize and has no public setter; only Clone
			// copies a different value in.
			_pageSize = Constants.ListingPageSize;
		}

		///<summary>
		/// This constructor allows us to send the same criteria to the
		/// "Load more objects" query that we sent to the "Load the findsomething list" query.
		///</summary>
		public LanguageResourceListingCriteria(LanguageResourceListingSearchCriteria other)
		{
			// Copies only the six filter values, so PageNum starts at 0 and FetchAll at false. A
			// null string in the search criteria replaces the empty-string default here.
			_pageSize = Constants.ListingPageSize;
			
			this._ResourceKey = other.ResourceKey;
			this._DefaultValue = other.DefaultValue;
			this._CustomValue = other.CustomValue;
			this._Module = other.Module;
			this._Type = other.Type;
			this._LanguageId = other.LanguageId;
		}

		private int _pageNum;
		public int PageNum
		{
			get { return _pageNum; }
			set { _pageNum = value; }
		}

		private int _pageSize;
		public int PageSize
		{
			get { return _pageSize; }
		}

		protected string _ResourceKey = string.Empty;
		public string ResourceKey
		{
			get {return _ResourceKey; }
			set {_ResourceKey = value; }
		}

		protected string _DefaultValue = string.Empty;
		public string DefaultValue
		{
			get {return _DefaultValue; }
			set {_DefaultValue = value; }
		}

		protected string _CustomValue = string.Empty;
		public string CustomValue
		{
			get {return _CustomValue; }
			set {_CustomValue = value; }
		}

		protected int? _Module;
		public int? Module
		{
			get {return _Module; }
			set {_Module = value; }
		}

		protected int? _Type;
		public int? Type
		{
			get {return _Type; }
			set {_Type = value; }
		}

		protected int? _LanguageId;
		public int? LanguageId
		{
			get {return _LanguageId; }
			set {_LanguageId = value; }
		}

		private bool _fetchAll;

		public bool FetchAll
		{
			get { return _fetchAll; }
			set { _fetchAll = value; }
		}

		/// <summary>
		/// Field-by-field copy; every field is a value type, a nullable, or a string, so changing
		/// the clone leaves this object as it was.
		/// </summary>
		public LanguageResourceListingCriteria Clone()
		{
			LanguageResourceListingCriteria o = new LanguageResourceListingCriteria();
			o.PageNum = this.PageNum;
			o._pageSize = this.PageSize;
			o.FetchAll = this.FetchAll;
			o.ResourceKey = this.ResourceKey;
			o.DefaultValue = this.DefaultValue;
			o.CustomValue = this.CustomValue;
			o.Module = this.Module;
			o.Type = this.Type;
			o.LanguageId = this.LanguageId;

			return o;
		}


	}
}
