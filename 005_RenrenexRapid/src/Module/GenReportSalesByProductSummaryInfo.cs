/*
 * Defines a sales-by-product summary report for Crystal Reports: nineteen columns declared by
 * enum, which of them may be offered, and how a parameter object's flags pick the shown ones.
 * PrepareReport drives the flow: it fetches rows through the abstract GetReportList, sorts them by
 * up to three keys, marks the visible columns, and flattens each row into a GenericReportBO that
 * holds only the shown columns. It then binds those rows to the report and applies layout,
 * grouping parameters and section suppression. The column objects are built once per instance and
 * shared, so their IsShown flags persist between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using log4net;

using CrystalDecisions.CrystalReports.Engine;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// Subclasses supply GetReportList; every other member is virtual or fixed, so a subclass can
	/// change column availability, file location or grouping without touching the flow in
	/// PrepareReport.
	/// </summary>
	public abstract class GenReportSalesByProductSummaryInfo : IReportInfo {

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesByProductSummaryInfo));

		/// <summary>
		/// The numeric values matter: param.GroupBy is an int compared against these, and
		/// GetGroupByColumns treats any value other than 1 or 2 as unknown and returns null.
		/// </summary>
		public enum GroupBy: int{
			[Description("Category")] Category = 1,
			[Description("None")] None = 2,
		}
		
		/// <summary>
		/// Each member's value is its 1-based position; GetColumn reads ColumnList[value - 1],
		/// DumpIntoGenericObject indexes the same way and GetColumnNumber repeats the mapping by
		/// name, so adding or reordering members means updating all three together.
		/// </summary>
		public enum ReportColumns: int {
			[ReportColumnAttribute("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3240, true, true, 0, false)]
			ItemNameDescription = 1,
			[ReportColumnAttribute("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
			CategoryOrder = 2,
			[ReportColumnAttribute("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
			ProductCustom1 = 3,
			[ReportColumnAttribute("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
			ProductCustom2 = 4,
			[ReportColumnAttribute("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
			ProductCustom3 = 5,
			[ReportColumnAttribute("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
			ProductCustom4 = 6,
			[ReportColumnAttribute("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
			ProductCustom5 = 7,
			[ReportColumnAttribute("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
			ProductCustom6 = 8,
			[ReportColumnAttribute("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
			ProductCustom7 = 9,
			[ReportColumnAttribute("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
			ProductCustom8 = 10,
			[ReportColumnAttribute("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
			ProductCustom9 = 11,
			[ReportColumnAttribute("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
			ProductCustom10 = 12,
			[ReportColumnAttribute("SalesQuantity", "StrSalesQuantity", "SalesQuantity", "Sold Quantity", 1500, false, false, 1, true)]
			SalesQuantity = 13,
			[ReportColumnAttribute("CuHSalesRevenue", "StrCuHSalesRevenue", "CuHSalesRevenue", "Total Sales", 1500, false, false, 2, true)]
			CuHSalesRevenue = 14,
			[ReportColumnAttribute("CuHCostOfGoodsSold", "StrCuHCostOfGoodsSold", "CuHCostOfGoodsSold", "Cost of Goods Sold", 1500, false, false, 2, true)]
			CuHCostOfGoodsSold = 15,
			[ReportColumnAttribute("CuHSalesProfit", "StrCuHSalesProfit", "CuHSalesProfit", "Sales Profit", 1500, false, false, 2, true)]
			CuHSalesProfit = 16,
			[ReportColumnAttribute("PurchaseQuantity", "StrPurchaseQuantity", "PurchaseQuantity", "Purchased Quantity", 1500, false, false, 1, true)]
			PurchaseQuantity = 17,
			[ReportColumnAttribute("CuHPurchaseSubtotal", "StrCuHPurchaseSubtotal", "CuHPurchaseSubtotal", "Purchased Subtotal", 1500, false, false, 2, true)]
			CuHPurchaseSubtotal = 18,
			[ReportColumnAttribute("CuHTotalProfit", "StrCuHTotalProfit", "CuHTotalProfit", "Total Profit", 1500, false, false, 2, true)]
			CuHTotalProfit = 19,
		}
			
		private ReportParamColumn[] columnList;
		/// <summary>
		/// Built lazily on first access and then reused, so the same ReportParamColumn objects,
		/// with their IsShown flags, are seen by every later call on this instance.
		/// </summary>
		public ReportParamColumn[] ColumnList {
			get {
				if (columnList == null) {
					columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
				}
				return columnList;
			}
		}

		/// <summary>
		/// Accepts a boxed ReportColumns member or a boxed int, since both unbox to int here; for
		/// example ReportColumns.SalesQuantity (13) returns ColumnList[12].
		/// </summary>
		public ReportParamColumn GetColumn(object value) {
			int enumValue = (int) value;
			// Any value outside 1 to ColumnList.Length, such as 0 or 20, yields null instead of an
			// index exception; callers in this class use the result directly without checking.
			if (enumValue > 0 && enumValue <= ColumnList.Length) {
				return ColumnList[enumValue - 1];
			} else {
				return null;
			}
		}
	
		private EnumDisplay[] groupByList;
		/// <summary>
		/// Cached like ColumnList: built once from the GroupBy enum and reused.
		/// </summary>
		public EnumDisplay[] GroupByList {
			get {
				if (groupByList == null) {
					groupByList = EnumDisplay.GetEnumDisplayList(typeof(GroupBy));
				}
				return groupByList;
			}
		}

		/// <summary>
		/// The only member a subclass must implement; PrepareReport calls it once per run and
		/// passes its result straight to GetSortedList.
		/// </summary>
		public abstract ReportSalesByProductSummaryList GetReportList(ReportSalesByProductSummaryParam pm);

		public virtual EnumReports.Enum ReportType {
			get { return EnumReports.Enum.SalesByProductSummary; }
		}

		public virtual string ReportFileName {
			get { return "SalesByProductSummary.rpt"; }
		}

		public virtual string ReportDirectory {
			get { return "Reports"; }
		}

		/// <summary>
		/// Joins the two virtual parts with a forward slash, giving
		/// "Reports/SalesByProductSummary.rpt" unless a subclass overrides either part.
		/// </summary>
		public virtual string ReportFile {
			get { return ReportDirectory + "/" + ReportFileName; }
		}

		/// <summary>
		/// Copies every Show flag from the parameter onto the shared column objects, then recounts
		/// the shown columns; the count can throw, by which point the IsShown flags have already
		/// been changed.
		/// </summary>
		public virtual void SetColumnVisibility(ReportSalesByProductSummaryParam pm) {
			GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
			GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
			GetColumn(ReportColumns.ProductCustom1).IsShown = pm.ShowProductCustom1;
			GetColumn(ReportColumns.ProductCustom2).IsShown = pm.ShowProductCustom2;
			GetColumn(ReportColumns.ProductCustom3).IsShown = pm.ShowProductCustom3;
			GetColumn(ReportColumns.ProductCustom4).IsShown = pm.ShowProductCustom4;
			GetColumn(ReportColumns.ProductCustom5).IsShown = pm.ShowProductCustom5;
			GetColumn(ReportColumns.ProductCustom6).IsShown = pm.ShowProductCustom6;
			GetColumn(ReportColumns.ProductCustom7).IsShown = pm.ShowProductCustom7;
			GetColumn(ReportColumns.ProductCustom8).IsShown = pm.ShowProductCustom8;
			GetColumn(ReportColumns.ProductCustom9).IsShown = pm.ShowProductCustom9;
			GetColumn(ReportColumns.ProductCustom10).IsShown = pm.ShowProductCustom10;
			GetColumn(ReportColumns.SalesQuantity).IsShown = pm.ShowSalesQuantity;
			GetColumn(ReportColumns.CuHSalesRevenue).IsShown = pm.ShowCuHSalesRevenue;
			GetColumn(ReportColumns.CuHCostOfGoodsSold).IsShown = pm.ShowCuHCostOfGoodsSold;
			GetColumn(ReportColumns.CuHSalesProfit).IsShown = pm.ShowCuHSalesProfit;
			GetColumn(ReportColumns.PurchaseQuantity).IsShown = pm.ShowPurchaseQuantity;
			GetColumn(ReportColumns.CuHPurchaseSubtotal).IsShown = pm.ShowCuHPurchaseSubtotal;
			GetColumn(ReportColumns.CuHTotalProfit).IsShown = pm.ShowCuHTotalProfit;

			// Must come after all IsShown assignments above, because NumVisibleColumns sizes each
			// GenericReportBO built later in DumpIntoGenericObject.
			SetNumVisibleColumns();
		}

		/// <summary>
		/// Turns the chosen grouping into the number of group levels and suppresses the header and
		/// footer sections of any unused level.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportSalesByProductSummaryParam pm, ReportDocument report) {
			String[] groupByColumns = GetGroupByColumns(pm.GroupBy);
			// An unknown grouping value gives null from GetGroupByColumns; treating it as empty
			// suppresses both levels instead of failing.
			if (groupByColumns == null) {
				groupByColumns = new String[0];
			}
			bool groupBy1 = groupByColumns.Length >= 1;
			bool groupBy2 = groupByColumns.Length >= 2;

			// With Category grouping there is one group column, so level 1 stays visible and level
			// 2 is suppressed; with None both levels are suppressed.
			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !groupBy1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !groupBy1;
			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !groupBy2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !groupBy2;
		}

		/// <summary>
		/// Availability hooks: ItemNameDescription, CategoryOrder and the seven numeric columns are
		/// always available here, while each custom column follows its CustomFields setting;
		/// overriding one changes both the option list and the parameter's enable flags.
		/// </summary>
		public virtual bool DoEnableItemNameDescription() { return true; }
		public virtual bool DoEnableCategoryOrder() { return true; }
		public virtual bool DoEnableProductCustom1() { return CustomFields.Instance.ProductCustom1; }
		public virtual bool DoEnableProductCustom2() { return CustomFields.Instance.ProductCustom2; }
		public virtual bool DoEnableProductCustom3() { return CustomFields.Instance.ProductCustom3; }
		public virtual bool DoEnableProductCustom4() { return CustomFields.Instance.ProductCustom4; }
		public virtual bool DoEnableProductCustom5() { return CustomFields.Instance.ProductCustom5; }
		public virtual bool DoEnableProductCustom6() { return CustomFields.Instance.ProductCustom6; }
		public virtual bool DoEnableProductCustom7() { return CustomFields.Instance.ProductCustom7; }
		public virtual bool DoEnableProductCustom8() { return CustomFields.Instance.ProductCustom8; }
		public virtual bool DoEnableProductCustom9() { return CustomFields.Instance.ProductCustom9; }
		public virtual bool DoEnableProductCustom10() { return CustomFields.Instance.ProductCustom10; }
		public virtual bool DoEnableSalesQuantity() { return true; }
		public virtual bool DoEnableCuHSalesRevenue() { return true; }
		public virtual bool DoEnableCuHCostOfGoodsSold() { return true; }
		public virtual bool DoEnableCuHSalesProfit() { return true; }
		public virtual bool DoEnablePurchaseQuantity() { return true; }
		public virtual bool DoEnableCuHPurchaseSubtotal() { return true; }
		public virtual bool DoEnableCuHTotalProfit() { return true; }

		/// <summary>
		/// Cache filled by the OptionFilteredColumnList getter or by
		/// RefreshOptionFilteredColumnList; it is not rebuilt when CustomFields changes unless the
		/// refresh method is called.
		/// </summary>
		protected ReportParamColumn[] optionFilteredColumnList;

		/// <summary>
		/// Builds a new array of the columns whose DoEnable hook returns true, keeping enum order;
		/// for example, with only the first two custom fields on, the result has 11 entries.
		/// </summary>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList() {
			List<ReportParamColumn> list = new List<ReportParamColumn>();
			ReportParamColumn[] list2 = ColumnList;

			if (DoEnableItemNameDescription()) list.Add(GetColumn(ReportColumns.ItemNameDescription));
			if (DoEnableCategoryOrder()) list.Add(GetColumn(ReportColumns.CategoryOrder));
			if (DoEnableProductCustom1()) list.Add(GetColumn(ReportColumns.ProductCustom1));
			if (DoEnableProductCustom2()) list.Add(GetColumn(ReportColumns.ProductCustom2));
			if (DoEnableProductCustom3()) list.Add(GetColumn(ReportColumns.ProductCustom3));
			if (DoEnableProductCustom4()) list.Add(GetColumn(ReportColumns.ProductCustom4));
			if (DoEnableProductCustom5()) list.Add(GetColumn(ReportColumns.ProductCustom5));
			if (DoEnableProductCustom6()) list.Add(GetColumn(ReportColumns.ProductCustom6));
			if (DoEnableProductCustom7()) list.Add(GetColumn(ReportColumns.ProductCustom7));
			if (DoEnableProductCustom8()) list.Add(GetColumn(ReportColumns.ProductCustom8));
			if (DoEnableProductCustom9()) list.Add(GetColumn(ReportColumns.ProductCustom9));
			if (DoEnableProductCustom10()) list.Add(GetColumn(ReportColumns.ProductCustom10));
			if (DoEnableSalesQuantity()) list.Add(GetColumn(ReportColumns.SalesQuantity));
			if (DoEnableCuHSalesRevenue()) list.Add(GetColumn(ReportColumns.CuHSalesRevenue));
			if (DoEnableCuHCostOfGoodsSold()) list.Add(GetColumn(ReportColumns.CuHCostOfGoodsSold));
			if (DoEnableCuHSalesProfit()) list.Add(GetColumn(ReportColumns.CuHSalesProfit));
			if (DoEnablePurchaseQuantity()) list.Add(GetColumn(ReportColumns.PurchaseQuantity));
			if (DoEnableCuHPurchaseSubtotal()) list.Add(GetColumn(ReportColumns.CuHPurchaseSubtotal));
			if (DoEnableCuHTotalProfit()) list.Add(GetColumn(ReportColumns.CuHTotalProfit));

			return list.ToArray();
		}

		/// <summary>
		/// Call after custom field settings change so the cached option list matches the DoEnable
		/// hooks again.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList() {
			optionFilteredColumnList = GetOptionFilteredColumnList();
		}

		/// <summary>
		/// Asks every column, shown or not, to refresh its name; this affects ColumnList only, not
		/// the already built filtered list beyond the shared objects it holds.
		/// </summary>
		public void RefreshColumnNames() {
			foreach (ReportParamColumn column in ColumnList) {
				column.RefreshColumnName();
			}
		}

		/// <summary>
		/// Returns the cached filtered list, building it on first use.
		/// </summary>
		public virtual ReportParamColumn[] OptionFilteredColumnList {
			get {
				if (optionFilteredColumnList == null) {
					optionFilteredColumnList = GetOptionFilteredColumnList();
				}
				return optionFilteredColumnList;
			}
		}

		/// <summary>
		/// Parameters of any other type are ignored without error.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(IReportParam param) {
			if (!(param is ReportSalesByProductSummaryParam)) {
				return;
			}
			RefreshParamEnabledColumns(param as ReportSalesByProductSummaryParam);
		}

		/// <summary>
		/// For each column, copies availability into the Enable flag and clears the Show flag when
		/// unavailable, so a column turned off in CustomFields cannot stay selected and reach
		/// SetColumnVisibility.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportSalesByProductSummaryParam param) {
			param.EnableShowItemNameDescription = DoEnableItemNameDescription();
			if (!DoEnableItemNameDescription()) param.ShowItemNameDescription = false;
			param.EnableShowCategoryOrder = DoEnableCategoryOrder();
			if (!DoEnableCategoryOrder()) param.ShowCategoryOrder = false;
			param.EnableShowProductCustom1 = DoEnableProductCustom1();
			if (!DoEnableProductCustom1()) param.ShowProductCustom1 = false;
			param.EnableShowProductCustom2 = DoEnableProductCustom2();
			if (!DoEnableProductCustom2()) param.ShowProductCustom2 = false;
			param.EnableShowProductCustom3 = DoEnableProductCustom3();
			if (!DoEnableProductCustom3()) param.ShowProductCustom3 = false;
			param.EnableShowProductCustom4 = DoEnableProductCustom4();
			if (!DoEnableProductCustom4()) param.ShowProductCustom4 = false;
			param.EnableShowProductCustom5 = DoEnableProductCustom5();
			if (!DoEnableProductCustom5()) param.ShowProductCustom5 = false;
			param.EnableShowProductCustom6 = DoEnableProductCustom6();
			if (!DoEnableProductCustom6()) param.ShowProductCustom6 = false;
			param.EnableShowProductCustom7 = DoEnableProductCustom7();
			if (!DoEnableProductCustom7()) param.ShowProductCustom7 = false;
			param.EnableShowProductCustom8 = DoEnableProductCustom8();
			if (!DoEnableProductCustom8()) param.ShowProductCustom8 = false;
			param.EnableShowProductCustom9 = DoEnableProductCustom9();
			if (!DoEnableProductCustom9()) param.ShowProductCustom9 = false;
			param.EnableShowProductCustom10 = DoEnableProductCustom10();
			if (!DoEnableProductCustom10()) param.ShowProductCustom10 = false;
			param.EnableShowSalesQuantity = DoEnableSalesQuantity();
			if (!DoEnableSalesQuantity()) param.ShowSalesQuantity = false;
			param.EnableShowCuHSalesRevenue = DoEnableCuHSalesRevenue();
			if (!DoEnableCuHSalesRevenue()) param.ShowCuHSalesRevenue = false;
			param.EnableShowCuHCostOfGoodsSold = DoEnableCuHCostOfGoodsSold();
			if (!DoEnableCuHCostOfGoodsSold()) param.ShowCuHCostOfGoodsSold = false;
			param.EnableShowCuHSalesProfit = DoEnableCuHSalesProfit();
			if (!DoEnableCuHSalesProfit()) param.ShowCuHSalesProfit = false;
			param.EnableShowPurchaseQuantity = DoEnablePurchaseQuantity();
			if (!DoEnablePurchaseQuantity()) param.ShowPurchaseQuantity = false;
			param.EnableShowCuHPurchaseSubtotal = DoEnableCuHPurchaseSubtotal();
			if (!DoEnableCuHPurchaseSubtotal()) param.ShowCuHPurchaseSubtotal = false;
			param.EnableShowCuHTotalProfit = DoEnableCuHTotalProfit();
			if (!DoEnableCuHTotalProfit()) param.ShowCuHTotalProfit = false;
		}

		/// <summary>
		/// Builds up to three sort keys in priority order from the parameter's SortBy values, each
		/// mapped through GetColumn to that column's sort property and direction.
		/// </summary>
		public virtual List<ReportSalesByProductSummary> GetSortedList(ReportSalesByProductSummaryParam pm, ReportSalesByProductSummaryList reportList) {
			List<ReportSalesByProductSummary> list = reportList.ExportToList();
			List<ReportComparator<ReportSalesByProductSummary>.PropertyAndDirection> sortBy = new List<ReportComparator<ReportSalesByProductSummary>.PropertyAndDirection>();

			// A null SortBy means no key at that level; a later level is still added, so SortBy1
			// null with SortBy2 set sorts by the second key alone.
			int? sortBy1 = pm.SortBy1;
			if (sortBy1 != null) {
				// For example SortBy1 = 14 picks the CuHSalesRevenue column, whose sort property
				// comes from its ReportColumnAttribute.
				sortBy.Add(new ReportComparator<ReportSalesByProductSummary>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
			}
			int? sortBy2 = pm.SortBy2;
			if (sortBy2 != null) {
				sortBy.Add(new ReportComparator<ReportSalesByProductSummary>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));			
			}
			if (pm.SortBy3 != null) {
				sortBy.Add(new ReportComparator<ReportSalesByProductSummary>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));			
			}
			// List.Sort is not stable, so rows that compare equal on every given key may come out
			// in any order.
			list.Sort(new ReportComparator<ReportSalesByProductSummary>(sortBy));
			return list;
		}

		public virtual IReportParam GetNewParamObject() {
			return new ReportSalesByProductSummaryParam();
		}

		/// <summary>
		/// Interface entry point; does nothing for other parameter types and discards the
		/// ReportManipulator the typed overload returns.
		/// </summary>
		public virtual void PrepareReport(IReportParam param, ReportDocument report) {
			if (!(param is ReportSalesByProductSummaryParam)) {
				return;
			}
			PrepareReport(param as ReportSalesByProductSummaryParam, report);
		}

		/// <summary>
		/// Order matters here: rows are sorted before visibility is set, visibility must be set
		/// before rows are flattened, and the data source must be bound before the runtime layout
		/// steps on the manipulator.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportSalesByProductSummaryParam param, ReportDocument report) {
			report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation;
			if (param.IsLandscape) {
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
			} else {
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
			}

            // The manipulator receives the shared ColumnList, so it sees the IsShown flags that
            // SetColumnVisibility sets a few lines later.
            ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);
            ReportSalesByProductSummaryList reportList = GetReportList(param);
            List<ReportSalesByProductSummary> sortedList = GetSortedList(param, reportList);
  			// May throw ReportTooManyColumnsException when more than 15 columns are selected,
  			// stopping the run before any data is bound.
  			SetColumnVisibility(param);
			// Each sorted row becomes one GenericReportBO carrying only the shown columns, plus
			// group keys when grouping by category.
			List<GenericReportBO> genericList = new List<GenericReportBO>();
			foreach (ReportSalesByProductSummary orig in sortedList) {
				genericList.Add(DumpIntoGenericObject(orig, param.GroupBy));
			}
			report.SetDataSource(genericList);
			// The second argument tells the manipulator whether any rows were returned.
			reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            // Sets the GroupBy1 and GroupBy2 report parameters to match the group sections
            // suppressed in the next step.
            SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);
			return reportManipulator;
		}

		/// <summary>
		/// Passes the first and second group column names as the GroupBy1 and GroupBy2 parameters,
		/// or an empty string for each unused level.
		/// </summary>
		public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report) {
            string[] groupByColumns = GetGroupByColumns(groupBy);
            if (groupByColumns == null) {
            	groupByColumns = new string[0]; // if null, empty it
            }
            // Category grouping sets GroupBy1 to "StrCategoryOrder", the same name
            // DumpIntoGenericObject uses for the row's GroupBy1 value source.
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
		/// Hook that subclasses can override; here it simply delegates to the manipulator.
		/// </summary>
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report) {
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}

        /// <summary>
        /// Number of shown columns from the last SetColumnVisibility call; stays 0 until that call
        /// runs.
        /// </summary>
        private int _NumVisibleColumns;

        public int NumVisibleColumns {
            get { return _NumVisibleColumns; }
            set { _NumVisibleColumns = value; }
        }

        /// <summary>
        /// Counts shown columns over the whole ColumnList, not only the option-filtered ones.
        /// </summary>
        private void SetNumVisibleColumns() {
            int count = 0;
            foreach (ReportParamColumn column in ColumnList) {
                if (column.IsShown) count++;
            }
            _NumVisibleColumns = count;
            // The limit is 15 inclusive: 15 shown columns pass, 16 throw, and the stored count is
            // already updated when the exception is raised.
            if (_NumVisibleColumns > 15) {
                throw new ReportTooManyColumnsException(15);
            }
        }

        /// <summary>
        /// Packs the shown values into consecutive slots: each shown column advances CurrentColumn
        /// once, then writes to it, so hidden columns leave no gaps.
        /// </summary>
        public virtual GenericReportBO DumpIntoGenericObject(ReportSalesByProductSummary orig, int groupBy) {
            // Sized by NumVisibleColumns, so SetColumnVisibility must have run for the same
            // settings, otherwise the slot count and the IsShown checks below can disagree.
            GenericReportBO copy = new GenericReportBO(NumVisibleColumns);

            // Checks follow enum order, so slot order matches column order; for example, with only
            // ItemNameDescription and SalesQuantity shown they fill the first and second slots.
            if (ColumnList[(int)ReportColumns.ItemNameDescription - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ItemNameDescription);
            }
            // The CategoryOrder column displays CategoryName, while grouping and sorting use the
            // separate order value.
            if (ColumnList[(int)ReportColumns.CategoryOrder - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.CategoryName);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom1 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom1);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom2 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom2);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom3 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom3);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom4 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom4);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom5 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom5);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom6 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom6);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom7 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom7);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom8 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom8);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom9 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom9);
            }
            if (ColumnList[(int)ReportColumns.ProductCustom10 - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.ProductCustom10);
            }
            // Numeric columns store both the formatted string and the raw numeric value in the
            // same slot.
            if (ColumnList[(int)ReportColumns.SalesQuantity - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.StrSalesQuantity);
                copy.SetCurrentNumeric(orig.NnSalesQuantity);
            }
            if (ColumnList[(int)ReportColumns.CuHSalesRevenue - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.StrCuHSalesRevenue);
                copy.SetCurrentNumeric(orig.NnCuHSalesRevenue);
            }
            if (ColumnList[(int)ReportColumns.CuHCostOfGoodsSold - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.StrCuHCostOfGoodsSold);
                copy.SetCurrentNumeric(orig.NnCuHCostOfGoodsSold);
            }
            if (ColumnList[(int)ReportColumns.CuHSalesProfit - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.StrCuHSalesProfit);
                copy.SetCurrentNumeric(orig.NnCuHSalesProfit);
            }
            if (ColumnList[(int)ReportColumns.PurchaseQuantity - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.StrPurchaseQuantity);
                copy.SetCurrentNumeric(orig.NnPurchaseQuantity);
            }
            if (ColumnList[(int)ReportColumns.CuHPurchaseSubtotal - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.StrCuHPurchaseSubtotal);
                copy.SetCurrentNumeric(orig.NnCuHPurchaseSubtotal);
            }
            if (ColumnList[(int)ReportColumns.CuHTotalProfit - 1].IsShown) {
                copy.CurrentColumn++;
                copy.SetCurrentData(orig.StrCuHTotalProfit);
                copy.SetCurrentNumeric(orig.NnCuHTotalProfit);
            }

   			// Only Category grouping sets group keys: StrCategoryOrder decides the group and
   			// CategoryName is shown for it; other values leave the group fields unset.
   			if (groupBy == (int) GroupBy.Category) {
	            copy.GroupBy1 = orig.StrCategoryOrder;
	            copy.GroupByDisplay1 = orig.CategoryName;
	        }
	
            return copy;
        }

		/// <summary>
		/// Maps a column name to its ReportColumns value by exact, case-sensitive match; any other
		/// name returns null.
		/// </summary>
		public virtual int? GetColumnNumber(String columnName) {
			switch(columnName) {
				case "ItemNameDescription": return 1;
				case "CategoryOrder": return 2;
				case "ProductCustom1": return 3;
				case "ProductCustom2": return 4;
				case "ProductCustom3": return 5;
				case "ProductCustom4": return 6;
				case "ProductCustom5": return 7;
				case "ProductCustom6": return 8;
				case "ProductCustom7": return 9;
				case "ProductCustom8": return 10;
				case "ProductCustom9": return 11;
				case "ProductCustom10": return 12;
				case "SalesQuantity": return 13;
				case "CuHSalesRevenue": return 14;
				case "CuHCostOfGoodsSold": return 15;
				case "CuHSalesProfit": return 16;
				case "PurchaseQuantity": return 17;
				case "CuHPurchaseSubtotal": return 18;
				case "CuHTotalProfit": return 19;
				default: return null;
			}
		}

		/// <summary>
		/// Returns the row property names used as group keys, one per group level.
		/// </summary>
		public virtual String[] GetGroupByColumns(int groupBy) {
			if (groupBy == (int) GroupBy.Category) {
				// Splitting a string without commas yields a one-element array, giving a single
				// group level.
				return "StrCategoryOrder".Split(',');
			} else if (groupBy == (int) GroupBy.None) {
				return new String[0];
			} else {
				// Unknown grouping values return null; both callers in this class replace it with
				// an empty array.
				return null;
			}
		}
	}
}
