/*
 * Configures and fills an inventory movement report in Crystal Reports from a parameter object.
 * PrepareReport drives the flow: the abstract GetReportList fetches rows, GetSortedList orders
 * them by up to three chosen columns, SetColumnVisibility copies show flags onto the shared
 * ColumnList entries and counts them, and each row is flattened into a GenericReportBO that holds
 * only the visible columns before it becomes the data source. A ReportManipulator then adjusts
 * widths, labels, subreports, formatting and colours, while grouping parameters and group section
 * suppression follow the GroupBy choice. The DoEnable hooks let subclasses decide which columns
 * may be offered, feeding both the option-filtered list and the enable flags on the parameter
 * object.
 */
using System;
using System.Collections.Generic;
using log4net;
using Renrenex.Rapid.Base;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Renrenex.Rapid.Module
{
	public abstract class GenReportInventoryMovementInfo : IReportInfo
	{
		[NonSerialized]
		protected static readonly ILog log =
			LogManager.GetLogger(typeof(ReportInventoryMovementInfo));
		
		
		/// <summary>
		/// GetColumn and DumpIntoGenericObject read ColumnList by position, so these values must
		/// stay 1-based and contiguous in the order listed, and GetColumnNumber must return the
		/// same numbers. The second attribute argument matches the property that
		/// DumpIntoGenericObject writes into the cell, such as CategoryName for CategoryOrder and
		/// StrQuantityIn for QuantityIn.
		/// </summary>
		public enum ReportColumns
		{
			[ReportColumnAttribute(
				"ItemNameDescription", "ItemNameDescription", "ItemNameDescription",
				"Item", 3000, true, true, 0, false)]
			ItemNameDescription = 1,
			
			[ReportColumnAttribute(
				"CategoryOrder", "CategoryName", "CategoryOrder",
				"Category", 1680, true, true, 0, false)]
			CategoryOrder = 2,
			
			[ReportColumnAttribute(
				"Location", "Location", "Location",
				"Location", 1440, false, true, 0, false)]
			Location = 3,
			
			[ReportColumnAttribute(
				"Sublocation", "Sublocation", "Sublocation",
				"Sublocation", 1200, false, true, 0, false)]
			Sublocation = 4,
			
			[ReportColumnAttribute(
				"ProductCustom1", "ProductCustom1", "ProductCustom1",
				"ProductCustom1", 2000, true, true, 0, false,
				"ProductCustom1")]
			ProductCustom1 = 5,
			
			[ReportColumnAttribute(
				"ProductCustom2", "ProductCustom2", "ProductCustom2",
				"ProductCustom2", 2000, true, true, 0, false,
				"ProductCustom2")]
			ProductCustom2 = 6,
			
			[ReportColumnAttribute(
				"ProductCustom3", "ProductCustom3", "ProductCustom3",
				"ProductCustom3", 2000, true, true, 0, false,
				"ProductCustom3")]
			ProductCustom3 = 7,
			
			[ReportColumnAttribute(
				"ProductCustom4", "ProductCustom4", "ProductCustom4",
				"ProductCustom4", 2000, true, true, 0, false,
				"ProductCustom4")]
			ProductCustom4 = 8,
			
			[ReportColumnAttribute(
				"ProductCustom5", "ProductCustom5", "ProductCustom5",
				"ProductCustom5", 2000, true, true, 0, false,
				"ProductCustom5")]
			ProductCustom5 = 9,
			
			[ReportColumnAttribute(
				"ProductCustom6", "ProductCustom6", "ProductCustom6",
				"ProductCustom6", 2000, true, true, 0, false,
				"ProductCustom6")]
			ProductCustom6 = 10,
			
			[ReportColumnAttribute(
				"ProductCustom7", "ProductCustom7", "ProductCustom7",
				"ProductCustom7", 2000, true, true, 0, false,
				"ProductCustom7")]
			ProductCustom7 = 11,
			
			[ReportColumnAttribute(
				"ProductCustom8", "ProductCustom8", "ProductCustom8",
				"ProductCustom8", 2000, true, true, 0, false,
				"ProductCustom8")]
			ProductCustom8 = 12,
			
			[ReportColumnAttribute(
				"ProductCustom9", "ProductCustom9", "ProductCustom9",
				"ProductCustom9", 2000, true, true, 0, false,
				"ProductCustom9")]
			ProductCustom9 = 13,
			
			[ReportColumnAttribute(
				"ProductCustom10", "ProductCustom10", "ProductCustom10",
				"ProductCustom10", 2000, true, true, 0, false,
				"ProductCustom10")]
			ProductCustom10 = 14,

			[ReportColumnAttribute(
				"QuantityIn", "StrQuantityIn", "QuantityIn",
				"Quantity In", 1500, false, false, 1, true)]
			QuantityIn = 15,
			
			[ReportColumnAttribute(
				"QuantityOut", "StrQuantityOut", "QuantityOut",
				"Quantity Out", 1500, false, false, 1, true)]
			QuantityOut = 16,

			[ReportColumnAttribute(
				"QtyOnHand", "StrQtyOnHand", "QtyOnHand",
				"Quantity On Hand", 1500, false, false, 1, true)]
			QtyOnHand = 17,
		};
		
		/// <summary>
		/// The numeric values are compared as ints by DumpIntoGenericObject and GetGroupByColumns,
		/// because the parameter object carries GroupBy as an int.
		/// </summary>
		public enum GroupBy
		{
			[System.ComponentModel.Description("Category")]
			Category = 1,
			
			[System.ComponentModel.Description("Location")]
			LocationAndSublocation = 2,
			
			[System.ComponentModel.Description("None")]
			None = 3
		};
		
		private ReportParamColumn[] columnList = null;
		/// <summary>
		/// Built once per instance and then reused, so IsShown flags set by SetColumnVisibility
		/// stay on these same column objects between reports prepared by the same instance.
		/// </summary>
		public ReportParamColumn[] ColumnList
		{
			get
			{
				if (columnList == null) {
					columnList = ReportParamColumn.GetReportParamColumns(
						typeof(GenReportInventoryMovementInfo.ReportColumns)
					);
				}
				
				return columnList;
			}
		}
		
		/// <summary>
		/// Maps an enum value, boxed or passed as a ReportColumns member, to its column by
		/// position: Location (3) returns ColumnList[2]. Anything outside 1 to ColumnList.Length
		/// returns null. The unboxing cast throws if value is not an int or an int-backed enum.
		/// </summary>
		public ReportParamColumn GetColumn(object value)
		{
			int colEnum = (int)value;
			if (colEnum < 1 || colEnum > ColumnList.Length) {
				return null;
			}
			
			return ColumnList[colEnum - 1];
		}
		
		// To be populated at runtime.
		private EnumDisplay[] groupByList = null;
		/// <summary>
		/// Lazily built display list of the GroupBy options, taken from their Description
		/// attributes, so LocationAndSublocation is shown as "Location".
		/// </summary>
		public EnumDisplay[] GroupByList
		{
			get
			{
				if (groupByList == null) {
					groupByList = EnumDisplay.GetEnumDisplayList(
						typeof(GenReportInventoryMovementInfo.GroupBy)
					);
				}
				
				return groupByList;
			}
		}
		
		public virtual EnumReports.Enum ReportType
		{
			get { return EnumReports.Enum.InventoryMovement; }
		}
		
		public virtual string ReportFileName
		{
			get { return "InventoryMovement.rpt"; }
		}
		
		public virtual string ReportDirectory
		{
			get { return "Reports"; }
		}
		
		/// <summary>
		/// With the default overrides this yields "Reports/InventoryMovement.rpt"; overriding
		/// either part changes the result.
		/// </summary>
		public virtual string ReportFile
		{
			get { return string.Format("{0}/{1}", ReportDirectory, ReportFileName); }
		}
		
		/// <summary>
		/// Writes every column's IsShown from the parameter object and then recounts. GetColumn
		/// results are not null-checked here, so ColumnList must hold all 17 entries. This must run
		/// before DumpIntoGenericObject, which sizes each row from NumVisibleColumns.
		/// </summary>
		public virtual void SetColumnVisibility(ReportInventoryMovementParam pm)
		{
			GetColumn(ReportColumns.ItemNameDescription).IsShown =
				pm.ShowItemNameDescription;
			GetColumn(ReportColumns.CategoryOrder).IsShown =
				pm.ShowCategoryOrder;
			
			GetColumn(ReportColumns.Location).IsShown =
				pm.ShowLocation;
			GetColumn(ReportColumns.Sublocation).IsShown =
				pm.ShowSublocation;
			
			GetColumn(ReportColumns.ProductCustom1).IsShown =
				pm.ShowProductCustom1;
			GetColumn(ReportColumns.ProductCustom2).IsShown =
				pm.ShowProductCustom2;
			GetColumn(ReportColumns.ProductCustom3).IsShown =
				pm.ShowProductCustom3;
			GetColumn(ReportColumns.ProductCustom4).IsShown =
				pm.ShowProductCustom4;
			GetColumn(ReportColumns.ProductCustom5).IsShown =
				pm.ShowProductCustom5;
			GetColumn(ReportColumns.ProductCustom6).IsShown =
				pm.ShowProductCustom6;
			GetColumn(ReportColumns.ProductCustom7).IsShown =
				pm.ShowProductCustom7;
			GetColumn(ReportColumns.ProductCustom8).IsShown =
				pm.ShowProductCustom8;
			GetColumn(ReportColumns.ProductCustom9).IsShown =
				pm.ShowProductCustom9;
			GetColumn(ReportColumns.ProductCustom10).IsShown =
				pm.ShowProductCustom10;
			
			GetColumn(ReportColumns.QuantityIn).IsShown =
				pm.ShowQuantityIn;
			GetColumn(ReportColumns.QuantityOut).IsShown =
				pm.ShowQuantityOut;
			GetColumn(ReportColumns.QtyOnHand).IsShown =
				pm.ShowQtyOnHand;
												
			SetNumVisibleColumns();
		}
		
		public virtual void ShowHideGroupSections(
			ReportInventoryMovementParam pm,
			ReportDocument report
		)
		{
			// None yields an empty array, so both levels are suppressed. An unknown value returns
			// null from GetGroupByColumns and is treated the same way, as in SetReportGroupByParameters.
			string[] listGroupBy = GetGroupByColumns(pm.GroupBy);
			// Length 1 (Category) shows only the level-1 header and footer; length 2 (Location and
			// Sublocation) shows both levels.
			if (listGroupBy == null) listGroupBy = new string[0];
			bool group1 = listGroupBy.Length >= 1;
			bool group2 = listGroupBy.Length >= 2;
			
			// These section names must exist in the .rpt file, or the section lookup fails.
			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !group1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !group1;
			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !group2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !group2;
		}
		
		/// <summary>
		/// Base hooks: the fixed columns are always enabled, and subclasses override any of them to
		/// withhold a column from the options and force its show flag off.
		/// </summary>
		public virtual bool DoEnableItemNameDescription()
		{
			return true;
		}
		
		public virtual bool DoEnableCategoryOrder()
		{
			return true;
		}
		
		public virtual bool DoEnableLocation()
		{
			return true;
		}
		
		public virtual bool DoEnableSublocation()
		{
			return true;
		}
		
		/// <summary>
		/// Custom product columns are offered only when the matching custom field is switched on in
		/// CustomFields, so the result can change while the program runs.
		/// </summary>
		public virtual bool DoEnableProductCustom1()
		{
			return CustomFields.Instance.ProductCustom1;
		}
		
		public virtual bool DoEnableProductCustom2()
		{
			return CustomFields.Instance.ProductCustom2;
		}
		
		public virtual bool DoEnableProductCustom3()
		{
			return CustomFields.Instance.ProductCustom3;
		}
		
		public virtual bool DoEnableProductCustom4()
		{
			return CustomFields.Instance.ProductCustom4;
		}
		
		public virtual bool DoEnableProductCustom5()
		{
			return CustomFields.Instance.ProductCustom5;
		}
		
		public virtual bool DoEnableProductCustom6()
		{
			return CustomFields.Instance.ProductCustom6;
		}
		
		public virtual bool DoEnableProductCustom7()
		{
			return CustomFields.Instance.ProductCustom7;
		}
		
		public virtual bool DoEnableProductCustom8()
		{
			return CustomFields.Instance.ProductCustom8;
		}
		
		public virtual bool DoEnableProductCustom9()
		{
			return CustomFields.Instance.ProductCustom9;
		}
		
		public virtual bool DoEnableProductCustom10()
		{
			return CustomFields.Instance.ProductCustom10;
		}
		
		public virtual bool DoEnableQuantityIn()
		{
			return true;
		}
		
		public virtual bool DoEnableQuantityOut()
		{
			return true;
		}
		
		public virtual bool DoEnableQtyOnHand()
		{
			return true;
		}
		
		/// <summary>
		/// Returns the enabled columns in enum order, using the same GetColumn lookup, so the
		/// entries are the shared ColumnList objects rather than copies made here.
		/// </summary>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			List<ReportParamColumn> retColumnList = new List<ReportParamColumn>();
			ReportParamColumn[] columnList = ColumnList;
			
			if (DoEnableItemNameDescription()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ItemNameDescription
				));
			}
			
			if (DoEnableCategoryOrder()) {
				retColumnList.Add(GetColumn(
					ReportColumns.CategoryOrder
				));
			}
			
			if (DoEnableLocation()) {
				retColumnList.Add(GetColumn(
					ReportColumns.Location
				));
			}
			
			if (DoEnableSublocation()) {
				retColumnList.Add(GetColumn(
					ReportColumns.Sublocation
				));
			}

			if (DoEnableProductCustom1()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom1
				));
			}
			
			if (DoEnableProductCustom2()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom2
				));
			}
			
			if (DoEnableProductCustom3()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom3
				));
			}
			
			if (DoEnableProductCustom4()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom4
				));
			}
			
			if (DoEnableProductCustom5()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom5
				));
			}
			
			if (DoEnableProductCustom6()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom6
				));
			}
			
			if (DoEnableProductCustom7()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom7
				));
			}
			
			if (DoEnableProductCustom8()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom8
				));
			}
			
			if (DoEnableProductCustom9()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom9
				));
			}
			
			if (DoEnableProductCustom10()) {
				retColumnList.Add(GetColumn(
					ReportColumns.ProductCustom10
				));
			}

			if (DoEnableQuantityIn()) {
				retColumnList.Add(GetColumn(
					ReportColumns.QuantityIn
				));
			}

			if (DoEnableQuantityOut()) {
				retColumnList.Add(GetColumn(
					ReportColumns.QuantityOut
				));
			}

			if (DoEnableQtyOnHand()) {
				retColumnList.Add(GetColumn(
					ReportColumns.QtyOnHand
				));
			}
						
			return retColumnList.ToArray();
		}
		
		/// <summary>
		/// Rebuilds the cached list; call it after a DoEnable result may have changed, such as a
		/// custom field being switched on, since OptionFilteredColumnList otherwise keeps its first
		/// result.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
		{
			optionFilteredColumnList = GetOptionFilteredColumnList();
		}
		
		/// <summary>
		/// Lets each column recompute its own name; the column objects are the same ones used by
		/// both lists above.
		/// </summary>
		public void RefreshColumnNames()
		{
			foreach (ReportParamColumn column in ColumnList) {
				column.RefreshColumnName();
			}
		}
		
		protected ReportParamColumn[] optionFilteredColumnList = null;
		/// <summary>
		/// Lazily computed on first read and then cached until RefreshOptionFilteredColumnList
		/// runs.
		/// </summary>
		public virtual ReportParamColumn[] OptionFilteredColumnList
		{
			get
			{
				if (optionFilteredColumnList == null) {
					optionFilteredColumnList = GetOptionFilteredColumnList();
				}
				
				return optionFilteredColumnList;
			}
		}
		
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			// Parameters of another report type are ignored without error.
			if (!(param is ReportInventoryMovementParam)) {
				return;
			}
			
			RefreshParamEnabledColumns(param as ReportInventoryMovementParam);
		}
		
		/// <summary>
		/// For each column, the enable flag mirrors the hook, and a disabled column also has its
		/// show flag cleared so a stale choice cannot display it. Enabled columns keep whatever
		/// show flag the user chose.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportInventoryMovementParam param)
		{
			param.EnableShowItemNameDescription = DoEnableItemNameDescription();
			if (!DoEnableItemNameDescription()) {
				param.ShowItemNameDescription = false;
			}
			
			param.EnableShowCategoryOrder = DoEnableCategoryOrder();
			if (!DoEnableCategoryOrder()) {
				param.ShowCategoryOrder = false;
			}
			
			param.EnableShowLocation = DoEnableLocation();
			if (!DoEnableLocation()) {
				param.ShowLocation = false;
			}
			
			param.EnableShowSublocation = DoEnableSublocation();
			if (!DoEnableSublocation()) {
				param.ShowSublocation = false;
			}
			
			param.EnableShowProductCustom1 = DoEnableProductCustom1();
			if (!DoEnableProductCustom1()) {
				param.ShowProductCustom1 = false;
			}
			
			param.EnableShowProductCustom2 = DoEnableProductCustom2();
			if (!DoEnableProductCustom2()) {
				param.ShowProductCustom2 = false;
			}
			
			param.EnableShowProductCustom3 = DoEnableProductCustom3();
			if (!DoEnableProductCustom3()) {
				param.ShowProductCustom3 = false;
			}
			
			param.EnableShowProductCustom4 = DoEnableProductCustom4();
			if (!DoEnableProductCustom4()) {
				param.ShowProductCustom4 = false;
			}
			
			param.EnableShowProductCustom5 = DoEnableProductCustom5();
			if (!DoEnableProductCustom5()) {
				param.ShowProductCustom5 = false;
			}
			
			param.EnableShowProductCustom6 = DoEnableProductCustom6();
			if (!DoEnableProductCustom6()) {
				param.ShowProductCustom6 = false;
			}
			
			param.EnableShowProductCustom7 = DoEnableProductCustom7();
			if (!DoEnableProductCustom7()) {
				param.ShowProductCustom7 = false;
			}
			
			param.EnableShowProductCustom8 = DoEnableProductCustom8();
			if (!DoEnableProductCustom8()) {
				param.ShowProductCustom8 = false;
			}
			
			param.EnableShowProductCustom9 = DoEnableProductCustom9();
			if (!DoEnableProductCustom9()) {
				param.ShowProductCustom9 = false;
			}
			
			param.EnableShowProductCustom10 = DoEnableProductCustom10();
			if (!DoEnableProductCustom10()) {
				param.ShowProductCustom10 = false;
			}
			
			param.EnableShowQuantityIn = DoEnableQuantityIn();
			if (!DoEnableQuantityIn()) {
				param.ShowQuantityIn = false;
			}
			
			param.EnableShowQuantityOut = DoEnableQuantityOut();
			if (!DoEnableQuantityOut()) {
				param.ShowQuantityOut = false;
			}
			
			param.EnableShowQtyOnHand = DoEnableQtyOnHand();
			if (!DoEnableQtyOnHand()) {
				param.ShowQtyOnHand = false;
			}
		}
		
		/// <summary>
		/// Sort keys apply in priority order SortBy1, SortBy2, SortBy3, and any null key is
		/// skipped. Each non-null key must be a valid column number, because the column returned by
		/// GetColumn is dereferenced directly. List.Sort is not stable, so rows equal on every key
		/// may come back in any order.
		/// </summary>
		public virtual List<ReportInventoryMovement> GetSortedList(
			ReportInventoryMovementParam pm,
			ReportInventoryMovementList reportList
		)
		{
			List<ReportInventoryMovement> list = reportList.ExportToList();
			List<ReportComparator<ReportInventoryMovement>.PropertyAndDirection> sortProperties =
				new List<ReportComparator<ReportInventoryMovement>.PropertyAndDirection>();
			
			if (pm.SortBy1 != null) {
				sortProperties.Add(
					new ReportComparator<ReportInventoryMovement>.
						PropertyAndDirection(
							GetColumn(pm.SortBy1).SortPropertyName,
							GetColumn(pm.SortBy1).SortAsc
						)
				);
			}
			
			if (pm.SortBy2 != null) {
				sortProperties.Add(
					new ReportComparator<ReportInventoryMovement>.
						PropertyAndDirection(
							GetColumn(pm.SortBy2).SortPropertyName,
							GetColumn(pm.SortBy2).SortAsc
						)
				);
			}
			
			if (pm.SortBy3 != null) {
				sortProperties.Add(
					new ReportComparator<ReportInventoryMovement>.
						PropertyAndDirection(
							GetColumn(pm.SortBy3).SortPropertyName,
							GetColumn(pm.SortBy3).SortAsc
						)
				);
			}
			
			// Each key contributes the column's sort property name and direction; for
			// CategoryOrder the sort property differs from the property that is displayed.
			list.Sort(
				new ReportComparator<ReportInventoryMovement>(sortProperties)
			);
			return list;
		}
		
		public virtual IReportParam GetNewParamObject()
		{
			return new ReportInventoryMovementParam();
		}
		
		public virtual void PrepareReport(
			IReportParam param,
			ReportDocument report
		)
		{
			// Non-matching parameter types are ignored, and the ReportManipulator from the typed
			// overload is discarded here.
			if (!(param is ReportInventoryMovementParam)) {
				return;
			}
			
			PrepareReport(param as ReportInventoryMovementParam, report);
		}

		/// <summary>
		/// Steps run in a set order: data first, then visibility, then rows flattened and bound,
		/// then the manipulator adjusts layout. Grouping parameters and section suppression both
		/// derive from param.GroupBy through GetGroupByColumns, so they stay consistent with the
		/// group keys set on each row.
		/// </summary>
		public virtual ReportManipulator PrepareReport(
			ReportInventoryMovementParam param,
			ReportDocument report
		)
		{
			report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
			
			if (param.IsLandscape) {
				report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			} else {
				report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
			}
			
			// The manipulator receives the same ColumnList objects whose IsShown flags
			// SetColumnVisibility updates below, so it reads the current visibility when its
			// methods run.
			ReportManipulator reportManip = new ReportManipulator(ColumnList, report);
			
			// --Runtime modification of reporting params--
			// Put the basis for the report into the object to be passed
			// to the Crystal Report constructor.
			ReportInventoryMovementList list = GetReportList(param);
			// GetSortedList runs before SetColumnVisibility, so sorting uses column metadata only
			// and never depends on which columns are shown.
			List<ReportInventoryMovement> sortedList = GetSortedList(param, list);
			// Throws ReportTooManyColumnsException when more than 15 columns are shown, before any
			// data is bound to the report.
			SetColumnVisibility(param);
			
			List<GenericReportBO> finalList = new List<GenericReportBO>();
			foreach(ReportInventoryMovement item in sortedList) {
				finalList.Add(DumpIntoGenericObject(item, param.GroupBy));
			}
			
			report.SetDataSource(finalList);
			
			// NOTE: Runtime modification of the max width of a report is
			// not possible without manually providing for extra space
			// at design time.
			bool isDataExists = (sortedList.Count > 0);
			reportManip.RuntimeShowHideColumnsWidthFromXml(report, isDataExists);
			reportManip.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
			
			reportManip.RuntimeHideExtraColumns(report);
			reportManip.RuntimeSetColumnLabelText(report);

			// Parameters to Filter the Subreports.
			reportManip.RuntimeInitSubreports(report);

			// Parameters to set groupings.
			SetReportGroupByParameters(param.GroupBy, report);
			
			// Show and Hide Group Sections to reflect grouping used.
			ShowHideGroupSections(param, report);
			
			reportManip.RuntimeSetCurrencyFormatting(report);
			AlignRunningTotalFields(reportManip, report);
			reportManip.RuntimeUpdateReportColours(report);
			return reportManip;
		}
		
		/// <summary>
		/// Fills report parameters GroupBy1 and GroupBy2 with property names: Category gives
		/// "StrCategoryOrder" and "", LocationAndSublocation gives "Location" and "Sublocation",
		/// and None or an unknown value gives "" for both. Both parameters are always set, so the
		/// report never lacks a value for either.
		/// </summary>
		public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
		{
			string[] groupByColumns = GetGroupByColumns(groupBy);
			if (groupByColumns == null) {
				groupByColumns = new string[] {};
			}
			
			if (groupByColumns.Length >= 1) {
				report.SetParameterValue("GroupBy1", groupByColumns[0]);
			} else {
				report.SetParameterValue("GroupBy1", "");
			}
			
			if (groupByColumns.Length >= 2) {
				report.SetParameterValue("GroupBy2", groupByColumns[1]);
			} else {
				report.SetParameterValue("GroupBy2", "");
			}
		}
		
		/// <summary>
		/// Overridable hook around the manipulator call, placed after currency formatting and
		/// before colours in PrepareReport.
		/// </summary>
		public virtual void AlignRunningTotalFields(
			ReportManipulator reportManipulator,
			ReportDocument report
		)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}
		
		/// <summary>
		/// Holds the count from the last SetColumnVisibility call; the public setter can change it,
		/// but DumpIntoGenericObject relies on it matching the shown columns.
		/// </summary>
		private int _NumVisibleColumns;
		public int NumVisibleColumns
		{
			get {return _NumVisibleColumns;}
			set {_NumVisibleColumns = value;}
		}
		
		/// <summary>
		/// Counts shown columns across the full ColumnList, not only the option-filtered ones. The
		/// count is stored before the check, so it holds the over-limit value even when the
		/// exception is thrown.
		/// </summary>
		private void SetNumVisibleColumns()
		{
			int numCols = 0;
			
			foreach (ReportParamColumn column in ColumnList) {
				if (column.IsShown) {
					numCols++;
				}
			}
			
			_NumVisibleColumns = numCols;
			
			if (_NumVisibleColumns > 15) {
				throw new ReportTooManyColumnsException(15);
			}
		}
		
		public virtual GenericReportBO DumpIntoGenericObject(
			ReportInventoryMovement orig,
			int groupBy
		)
		{
			// Slots are filled in column order, and CurrentColumn advances before each write, so
			// shown columns pack together with no gaps: if only Item, Location and Quantity On
			// Hand are shown, they land in three consecutive slots in that order. The indexes
			// below must match the ReportColumns positions.
			GenericReportBO retObj = new GenericReportBO(NumVisibleColumns);
			
			if (ColumnList[0].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ItemNameDescription);
			}
			
			if (ColumnList[1].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.CategoryName);
			}
			
			if (ColumnList[2].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.Location);
			}
			
			if (ColumnList[3].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.Sublocation);
			}
			
			if (ColumnList[4].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom1);
			}
			
			if (ColumnList[5].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom2);
			}
			
			if (ColumnList[6].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom3);
			}
			
			if (ColumnList[7].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom4);
			}
			
			if (ColumnList[8].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom5);
			}
			
			if (ColumnList[9].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom6);
			}
			
			if (ColumnList[10].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom7);
			}
			
			if (ColumnList[11].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom8);
			}
			
			if (ColumnList[12].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom9);
			}
						
			if (ColumnList[13].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.ProductCustom10);
			}
			
			// Quantity columns store both the formatted text for display and the numeric value,
			// which the report can use for totals.
			if (ColumnList[14].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.StrQuantityIn);
				retObj.SetCurrentNumeric(orig.QuantityIn);
			}
			
			if (ColumnList[15].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.StrQuantityOut);
				retObj.SetCurrentNumeric(orig.QuantityOut);
			}
			
			if (ColumnList[16].IsShown) {
				retObj.CurrentColumn += 1;
				retObj.SetCurrentData(orig.StrQtyOnHand);
				retObj.SetCurrentNumeric(orig.NnQtyOnHand);
			}
			
			// Category groups on the order string but displays the category name, so groups follow
			// category order while headers show readable names.
			if (groupBy == (int)GenReportInventoryMovementInfo.GroupBy.Category) {
				retObj.GroupBy1 = orig.StrCategoryOrder;
				retObj.GroupByDisplay1 = orig.CategoryName;
			}
			
			// Location grouping uses the same values for keys and display at both levels. With
			// None, the group fields are left unset.
			if (groupBy == (int)GenReportInventoryMovementInfo.GroupBy.LocationAndSublocation) {
				retObj.GroupBy1 = orig.Location;
				retObj.GroupBy2 = orig.Sublocation;
				retObj.GroupByDisplay1 = retObj.GroupBy1;
				retObj.GroupByDisplay2 = retObj.GroupBy2;
			}
			
			return retObj;
		}
		
		/// <summary>
		/// Reverse of the ReportColumns numbering; names must match the enum member names exactly,
		/// and any other name, including null, returns null.
		/// </summary>
		public virtual int? GetColumnNumber(string columnName)
		{
			switch (columnName) {
				case "ItemNameDescription":
				return 1;
				case "CategoryOrder":
				return 2;
				case "Location":
				return 3;
				case "Sublocation":
				return 4;
				case "ProductCustom1":
				return 5;
				case "ProductCustom2":
				return 6;
				case "ProductCustom3":
				return 7;
				case "ProductCustom4":
				return 8;
				case "ProductCustom5":
				return 9;
				case "ProductCustom6":
				return 10;
				case "ProductCustom7":
				return 11;
				case "ProductCustom8":
				return 12;
				case "ProductCustom9":
				return 13;
				case "ProductCustom10":
				return 14;
				case "QuantityIn":
				return 15;
				case "QuantityOut":
				return 16;
				case "QtyOnHand":
				return 17;
				default:
				return null;
			}
		}
		
		/// <summary>
		/// The returned names match the properties DumpIntoGenericObject copies into GroupBy1 and
		/// GroupBy2. Splitting a single name yields a one-element array, None yields an empty
		/// array, and an unrecognised value yields null, which both callers treat as empty.
		/// </summary>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			if (groupBy == (int)GenReportInventoryMovementInfo.GroupBy.Category) {
				return "StrCategoryOrder".Split(',');
			} else if (groupBy == (int)GenReportInventoryMovementInfo.GroupBy.LocationAndSublocation) {
				return "Location,Sublocation".Split(',');
			} else if (groupBy == (int)GenReportInventoryMovementInfo.GroupBy.None) {
				return new string[] {};
			}
			
			return null;
		}
		
		/// <summary>
		/// Subclasses supply the unsorted rows for the given parameters; PrepareReport calls this
		/// first and sorts the result itself.
		/// </summary>
		public abstract ReportInventoryMovementList GetReportList(
			ReportInventoryMovementParam pm
		);
	}
}
