using System;
using System.Collections;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
	#region Business objects

	/// <summary>
	/// A business object whose row carries a SQL Server rowversion.
	/// </summary>
	public interface IObjectWithTimestamp
	{
		byte[] Timestamp { get; }
	}

	/// <summary>
	/// A line or record that refers to one item (product or service) by its id.
	/// </summary>
	public interface IObjectWithItem
	{
		int ProdId { get; }
	}

	/// <summary>
	/// A line with a quantity in the item's standard unit of measure.
	/// </summary>
	public interface IObjectWithBasicQuantity
	{
		decimal Quantity { get; }
	}

	/// <summary>
	/// A line with an item and a quantity of it.
	/// </summary>
	public interface IObjectWithItemAndQuantity : IObjectWithItem, IObjectWithBasicQuantity
	{
	}

	/// <summary>
	/// A record that belongs to one product category.
	/// </summary>
	public interface IObjectWithCategory
	{
		int CategoryId { get; }
	}

	/// <summary>
	/// A record with file attachments; UpdateAttachments holds the list edited in the attachment
	/// dialog until the record is saved.
	/// </summary>
	public interface IObjectWithAttachment
	{
		List<FileAttachment> UpdateAttachments { get; set; }
	}

	/// <summary>
	/// One attachment row of a record.
	/// </summary>
	public interface IAttachmentListObject
	{
		int FileAttachmentId { get; }
	}

	/// <summary>
	/// One saved version of a record; Id is the id of the record it is a version of.
	/// </summary>
	public interface IVersionListObject
	{
		int Id { get; }
	}

	/// <summary>
	/// One point of a dashboard graph: the group (day, week, month...) counted from the start of
	/// the range and its total.
	/// </summary>
	public interface IDashboardGraphListObject
	{
		int? GroupNo { get; }
		decimal? Total { get; }
	}

	/// <summary>
	/// One row of a dashboard top list.
	/// </summary>
	public interface IDashboardTopListObject
	{
		int? Id { get; }
		string Name { get; }
		decimal? Total { get; }
	}

	#endregion

	#region Caches

	/// <summary>
	/// A cache that the CacheManager loads and refreshes, and whose updates can be listened to.
	/// </summary>
	public interface ICacheUpdater
	{
		bool UpdateCache();
		bool TryInitializeCache();
		void WeakSubscribe(EventHandler handler);
	}

	/// <summary>
	/// The list held by a cache manager; combo boxes and grids bind to it as a list.
	/// </summary>
	public interface ICacheList : System.Collections.IList
	{
	}

	/// <summary>
	/// A cache manager as combo boxes bind to it: the type of its objects and the members that
	/// give their value and display text.
	/// </summary>
	public interface ICacheListManager
	{
		Type ItemType { get; }
		string ValueMember { get; }
		string DisplayMember { get; }
		void WeakSubscribe(EventHandler handler);
	}

	/// <summary>
	/// A filtered and sorted view of a cache, rebuilt when the cache changes.
	/// </summary>
	public interface IFilteredCacheList
	{
		ICacheListManager CacheListManager { get; }
		ArrayList GetFilteredArrayList();
		ArrayList GetFilteredArrayList(object includeValue);
		bool CanReuseStandardList(object idValue);
		void WeakSubscribe(EventHandler handler);
		void Unsubscribe(EventHandler handler);
	}

	/// <summary>
	/// The id and name entries of a cache as a dropdown shows them.
	/// </summary>
	public interface IDisplayDataSource : IEnumerable
	{
	}

	/// <summary>
	/// Keeps a display data source in step with its cache.
	/// </summary>
	public interface IDisplayDataSourceManager
	{
		IDisplayDataSource DataSource { get; }
		void WeakSubscribe(EventHandler handler);
		void Unsubscribe(EventHandler handler);
	}

	/// <summary>
	/// A shared table of the distinct values typed into a field (or combination of fields), offered
	/// back as choices.
	/// </summary>
	public interface IReferenceTable
	{
		bool CheckEntry(string[] entry);
		List<string> GetFilter(int position, string[] existingEntries);
	}

	#endregion

	#region Listings and searches

	/// <summary>
	/// The criteria of a paged listing.
	/// </summary>
	public interface IListingSearchCriteria
	{
		int PageNum { get; set; }
		IListingSearchCriteria Clone();
	}

	/// <summary>
	/// One page (or all) of a listing, and the factory methods that fetch the pages.
	/// </summary>
	public interface IListingList<T> : IList<T>
	{
		int CurrentPage { get; }
		int TotalPages { get; }
		bool RaiseListChangedEvents { get; set; }
		IListingList<T> GetEmptyList();
		IListingList<T> GetListFirstPage(IListingSearchCriteria criteria);
		IListingList<T> GetListPage(int totalPage, IListingSearchCriteria criteria);
		IListingList<T> GetListAll(IListingSearchCriteria criteria);
	}

	/// <summary>
	/// The criteria behind a search dialog.
	/// </summary>
	public interface ISearchDialogCriteria
	{
	}

	#endregion

	#region Screens

	/// <summary>
	/// A screen that raises SavedWithNewObject when it saves a new record, so a dropdown that
	/// opened it can select the record.
	/// </summary>
	public interface ISavedWithNewObject
	{
		event SavedWithNewObjectHandler SavedWithNewObject;
		void AddManagedOnSavedWithNewObject(System.Windows.Forms.Control c, SavedWithNewObjectHandler handler);
	}

	/// <summary>
	/// A screen that changes stock and tells other open screens about it.
	/// </summary>
	public interface IInventoryUpdated
	{
		void Subscribe(EventHandler<EventArgs> handler);
	}

	#endregion

	#region Information written back from orders

	/// <summary>
	/// A piece of information an order can write back to its customer, vendor or product, and the
	/// user's stored choice about doing so.
	/// </summary>
	public interface IInformationUpdated
	{
		string PreferenceAttributeKey { get; }
		string AlwaysDoThisAttributeKey { get; }
		bool UpdateByDefault { get; }
	}

	public interface ICustomerInformationUpdated : IInformationUpdated
	{
		bool IsUpdated(SalesOrder so, Customer c);
	}

	public interface IVendorInformationUpdated : IInformationUpdated
	{
		bool IsUpdated(PurchaseOrder po, Vendor v);
		void UpdateToVendor(PurchaseOrder po, Vendor v);
	}

	#endregion

	#region Reports and printing

	/// <summary>
	/// Describes one report: its columns, groupings and parameters, and fills the report document.
	/// </summary>
	public interface IReportInfo
	{
		EnumReports.Enum ReportType { get; }
		EnumDisplay[] GroupByList { get; }
		ReportParamColumn[] OptionFilteredColumnList { get; }
		void RefreshOptionFilteredColumnList();
		void RefreshParamEnabledColumns(IReportParam param);
		void RefreshColumnNames();
		IReportParam GetNewParamObject();
		void PrepareReport(IReportParam param, ReportDocument report);
	}

	/// <summary>
	/// Sets the letter case of each kind of text on a printed document.
	/// </summary>
	public interface IPrintCapitalizationHandler
	{
		string TitleFieldCase(string title);
		string ColumnHeaderCase(string columnHeader);
		string SummaryFieldCase(string summaryField);
		string OtherFieldCase(string otherField);
		string MiscFieldCase(string miscField);
		string HeaderBoxCase(string headerBoxField);
	}

	#endregion

	/// <summary>
	/// A class the initializers set up at startup, before the user logs in, and again after.
	/// </summary>
	public interface IInitializeClass
	{
		void InitAtStartupBeforeLogin();
		void InitAfterLogin();
	}

	/// <summary>
	/// A queue of quantities, as QuantityQueue.GetQuantityToUse reads it.
	/// </summary>
	public interface IQuantityQueue
	{
		bool Any();
		decimal PeekQuantity();
	}
}

namespace Renrenex.Rapid.Module
{
	using Inlite.ClearImpexFramework;

	/// <summary>
	/// One record read from an import file.
	/// </summary>
	public interface IImpExpImportData
	{
	}

	/// <summary>
	/// How the columns of an import file map onto the fields of one kind of record.
	/// </summary>
	public interface IImpExpMapping
	{
		IImpExpImportData[] GetDataUsingCSVMapping(ImpExpManager.ImportResultCSV import);
		void SaveCSVMappings(CSVParseResult parseResult);
	}
}
