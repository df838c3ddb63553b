/*
 * Builds an inventory summary report on a Crystal Reports document. A fixed set of 22 columns is
 * described by enum attributes and turned into a cached ReportParamColumn array. The caller's
 * parameter object decides which columns are shown, how rows sort and whether rows group by
 * category. PrepareReport drives the flow: it sets paper orientation, fetches rows through the
 * abstract GetReportList, sorts them, marks column visibility, flattens each row into a
 * GenericReportBO, binds that list, and then lets ReportManipulator and the group helpers adjust
 * the layout. The cached column objects are shared state: SetColumnVisibility writes their IsShown
 * flags and the visible count, and DumpIntoGenericObject reads both, so visibility must be set
 * before rows are flattened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Abstract so that a subclass supplies the query in GetReportList; every other step is virtual
	/// and can be overridden per report variant.
	/// </summary>
	public abstract class GenReportInventorySummaryInfo : IReportInfo
	{
		[NonSerialized()]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportInventorySummaryInfo));

		// Report Columns
		#region Report Columns

		public enum ReportColumns
		{
			/// <summary>
			/// Members are numbered 1 to 22 consecutively in declaration order. GetColumn maps
			/// value n to ColumnList index n-1, DumpIntoGenericObject indexes the same way, and
			/// GetColumnNumber repeats the numbers by name, so adding or reordering a member means
			/// updating all three.
			/// </summary>
			[ReportColumnAttribute("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3000, true, true, 0, false)]
            ItemNameDescription = 1,

			[ReportColumnAttribute("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
            CategoryOrder,

			[ReportColumnAttribute("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
            ProductCustom1,

			[ReportColumnAttribute("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
            ProductCustom2,

			[ReportColumnAttribute("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
            ProductCustom3,

			[ReportColumnAttribute("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
            ProductCustom4,

			[ReportColumnAttribute("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
            ProductCustom5,

			[ReportColumnAttribute("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
            ProductCustom6,

			[ReportColumnAttribute("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
            ProductCustom7,

			[ReportColumnAttribute("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
            ProductCustom8,

			[ReportColumnAttribute("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
            ProductCustom9,

			[ReportColumnAttribute("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
            ProductCustom10,

			/// <summary>
			/// Unlike the text columns above, DumpIntoGenericObject writes both a formatted string
			/// (the Str property) and a numeric value for each quantity and currency column from
			/// here down.
			/// </summary>
			[ReportColumnAttribute("QuantityOnHand", "StrQuantityOnHand", "QuantityOnHand", "Qty On Hand", 1500, false, false, 1, true)]
            QuantityOnHand,

			[ReportColumnAttribute("QuantitySold", "StrQuantitySold", "QuantitySold", "Qty Reserved", 1500, false, false, 1, true)]
            QuantitySold,

			[ReportColumnAttribute("QuantityOnOrder", "StrQuantityOnOrder", "QuantityOnOrder", "Qty On Order", 1500, false, false, 1, true)]
            QuantityOnOrder,

			[ReportColumnAttribute("QuantityAvailable", "StrQuantityAvailable", "QuantityAvailable", "Qty Available", 1500, false, false, 1, true)]
            QuantityAvailable,

			[ReportColumnAttribute("CuHUnitCost", "StrCuHUnitCost", "CuHUnitCost", "Unit Cost", 1500, false, false, 0, true)]
            CuHUnitCost,

			[ReportColumnAttribute("CuHTotalCostValue", "StrCuHTotalCostValue", "CuHTotalCostValue", "Total Cost Value", 1500, false, false, 2, true)]
            CuHTotalCostValue,

			[ReportColumnAttribute("CuHUnitPrice", "StrCuHUnitPrice", "CuHUnitPrice", "Unit Price", 1500, false, false, 0, true)]
            CuHUnitPrice,

			[ReportColumnAttribute("CuHTotalSalesValue", "StrCuHTotalSalesValue", "CuHTotalSalesValue", "Total Sales Value", 1500, false, false, 2, true)]
            CuHTotalSalesValue,

			[ReportColumnAttribute("CuFUnitPrice", "StrCuFUnitPrice", "CuFUnitPrice", "Unit Price (Foreign)", 1500, false, false, 0, true)]
            CuFUnitPrice,

			[ReportColumnAttribute("CuFTotalSalesValue", "StrCuFTotalSalesValue", "CuFTotalSalesValue", "Total Sales Value (Foreign)", 1500, false, false, 0, true)]
			CuFTotalSalesValue
		}

		/// <summary>
		/// Built once on first access and then reused, so IsShown changes made by
		/// SetColumnVisibility stay on these objects between reports run through the same instance.
		/// </summary>
		private ReportParamColumn[] columnList;
		public ReportParamColumn[] ColumnList
		{
			get
			{
				if (columnList == null)
				{
					columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
				}

				return columnList;
			}
		}

		/// <summary>
		/// Unboxes the argument as an int, so it must box an int-sized value such as a
		/// ReportColumns member. For example, ReportColumns.CategoryOrder (2) yields ColumnList[1].
		/// Values of 0 or below, or above the column count (such as 23), return null instead of
		/// throwing.
		/// </summary>
		public ReportParamColumn GetColumn(object value)
		{
			int val = (int)value;
			if (val <= 0 || val > ColumnList.Length) return null;
			else return ColumnList[val - 1];
		}

		#endregion

		#region Sql
		/// <summary>
		/// Implemented by the concrete report to load the rows for the given parameters;
		/// PrepareReport calls it once per run, before sorting.
		/// </summary>
		public abstract ReportInventorySummaryList GetReportList(ReportInventorySummaryParam pm);
		#endregion

		#region Group By
		/// <summary>
		/// These values are what callers pass as the int groupBy to GetGroupByColumns,
		/// SetReportGroupByParameters and DumpIntoGenericObject. Any other number ends up treated
		/// like None: no group key is set and both group sections are suppressed.
		/// </summary>
		public enum GroupBy
		{
			[Description("Category")]
            Category = 1,

			[Description("None")]
            None,
		}

		/// <summary>
		/// Cached like columnList and built once from the GroupBy enum on first read.
		/// </summary>
		private EnumDisplay[] groupByList;
		public EnumDisplay[] GroupByList
		{
			get
			{
				if (groupByList == null)
				{
					groupByList = EnumDisplay.GetEnumDisplayList(typeof(GroupBy));
				}

				return groupByList;
			}
		}

		#endregion

		/// <summary>
		/// Cache behind OptionFilteredColumnList; it stays null until first read or until
		/// RefreshOptionFilteredColumnList fills it.
		/// </summary>
		protected ReportParamColumn[] optionFilteredColumnList;

		public virtual EnumReports.Enum ReportType
		{
			get
			{
                return EnumReports.Enum.InventorySummary;
			}
		}

		public virtual string ReportFileName
		{
			get
			{
                return "InventorySummary.rpt";
			}
		}

        public virtual string ReportDirectory
		{
			get
			{
				return "Reports";
			}
		}

        /// <summary>
        /// With the defaults this yields "Reports/InventorySummary.rpt". Overriding ReportDirectory
        /// or ReportFileName changes it without overriding this property.
        /// </summary>
        public virtual string ReportFile
		{
			get
			{
                return string.Format("{0}/{1}", ReportDirectory, ReportFileName);
			}
		}

        /// <summary>
        /// Copies each Show flag from the parameters onto the shared column objects, then recounts
        /// the visible columns. The recount throws ReportTooManyColumnsException when more than 15
        /// are shown, and by then the IsShown flags have already been written.
        /// </summary>
        public virtual void SetColumnVisibility(ReportInventorySummaryParam pm)
        {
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
			GetColumn(ReportColumns.QuantityOnHand).IsShown = pm.ShowQuantityOnHand;
			GetColumn(ReportColumns.QuantitySold).IsShown = pm.ShowQuantitySold;
			GetColumn(ReportColumns.QuantityOnOrder).IsShown = pm.ShowQuantityOnOrder;
			GetColumn(ReportColumns.QuantityAvailable).IsShown = pm.ShowQuantityAvailable;
			GetColumn(ReportColumns.CuHUnitCost).IsShown = pm.ShowCuHUnitCost;
			GetColumn(ReportColumns.CuHTotalCostValue).IsShown = pm.ShowCuHTotalCostValue;
			GetColumn(ReportColumns.CuHUnitPrice).IsShown = pm.ShowCuHUnitPrice;
			GetColumn(ReportColumns.CuHTotalSalesValue).IsShown = pm.ShowCuHTotalSalesValue;
			GetColumn(ReportColumns.CuFUnitPrice).IsShown = pm.ShowCuFUnitPrice;
			GetColumn(ReportColumns.CuFTotalSalesValue).IsShown = pm.ShowCuFTotalSalesValue;
            SetNumVisibleColumns();
        }

        /// <summary>
        /// Suppresses the first group header and footer unless at least one group column exists,
        /// and the second pair unless at least two exist. With GroupBy.Category one column comes
        /// back, so group 1 shows and group 2 stays suppressed; with None or an unknown value both
        /// are suppressed. The four section names are looked up by name, so they must exist in the
        /// report file.
        /// </summary>
        public virtual void ShowHideGroupSections(ReportInventorySummaryParam pm, ReportDocument report)
        {
            string[] groupByColumns = GetGroupByColumns(pm.GroupBy);
            bool isGroup1Set = groupByColumns != null && groupByColumns.Length >= 1;
            bool isGroup2Set = groupByColumns != null && groupByColumns.Length >= 2;

            // First Grouping
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !isGroup1Set;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !isGroup1Set;

            // Second Grouping
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !isGroup2Set;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !isGroup2Set;
        }


		/// <summary>
		/// These hooks decide which columns can be offered. They feed both
		/// GetOptionFilteredColumnList and RefreshParamEnabledColumns, so a subclass that overrides
		/// one changes both the option list and the parameter's enable flags.
		/// </summary>
		public virtual bool DoEnableItemNameDescription()
		{
			return true;
		}

		public virtual bool DoEnableCategoryOrder()
		{
			return true;
		}

		/// <summary>
		/// Each product custom column is enabled only when the matching switch on the CustomFields
		/// singleton is on, so these ten follow configuration rather than being fixed.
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


		/// <summary>
		/// The quantity and currency columns are always enabled unless a subclass overrides the
		/// hook.
		/// </summary>
		public virtual bool DoEnableQuantityOnHand()
		{
			return true;
		}

		public virtual bool DoEnableQuantitySold()
		{
			return true;
		}

		public virtual bool DoEnableQuantityOnOrder()
		{
			return true;
		}

		public virtual bool DoEnableQuantityAvailable()
		{
			return true;
		}

		public virtual bool DoEnableCuHUnitCost()
		{
			return true;
		}

		public virtual bool DoEnableCuHTotalCostValue()
		{
			return true;
		}

		public virtual bool DoEnableCuHUnitPrice()
		{
			return true;
		}

		public virtual bool DoEnableCuHTotalSalesValue()
		{
			return true;
		}

		public virtual bool DoEnableCuFUnitPrice()
		{
			return true;
		}

		public virtual bool DoEnableCuFTotalSalesValue()
		{
			return true;
		}


        /// <summary>
        /// Collects the enabled columns in enum order, so the result is ColumnList minus the
        /// disabled ones. For example, with only ProductCustom1 and ProductCustom3 switched on in
        /// CustomFields, the list holds 14 columns: item, category, those two custom fields and the
        /// ten quantity and currency columns. The entries are the same objects held in ColumnList.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            List<ReportParamColumn> filteredList = new List<ReportParamColumn>();

            ReportParamColumn[] columnList = ColumnList;

            if (DoEnableItemNameDescription())
            {
                filteredList.Add(GetColumn(ReportColumns.ItemNameDescription));
            }

            if (DoEnableCategoryOrder())
            {
                filteredList.Add(GetColumn(ReportColumns.CategoryOrder));
            }
            
			if (DoEnableProductCustom1())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom1));
			}

			if (DoEnableProductCustom2())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom2));
			}

			if (DoEnableProductCustom3())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom3));
			}

			if (DoEnableProductCustom4())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom4));
			}

			if (DoEnableProductCustom5())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom5));
			}

			if (DoEnableProductCustom6())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom6));
			}

			if (DoEnableProductCustom7())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom7));
			}

			if (DoEnableProductCustom8())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom8));
			}

			if (DoEnableProductCustom9())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom9));
			}

			if (DoEnableProductCustom10())
			{
				filteredList.Add(GetColumn(ReportColumns.ProductCustom10));
			}

			if (DoEnableQuantityOnHand())
			{
				filteredList.Add(GetColumn(ReportColumns.QuantityOnHand));
			}

			if (DoEnableQuantitySold())
			{
				filteredList.Add(GetColumn(ReportColumns.QuantitySold));
			}

			if (DoEnableQuantityOnOrder())
			{
				filteredList.Add(GetColumn(ReportColumns.QuantityOnOrder));
			}

			if (DoEnableQuantityAvailable())
			{
				filteredList.Add(GetColumn(ReportColumns.QuantityAvailable));
			}

			if (DoEnableCuHUnitCost())
			{
				filteredList.Add(GetColumn(ReportColumns.CuHUnitCost));
			}

			if (DoEnableCuHTotalCostValue())
			{
				filteredList.Add(GetColumn(ReportColumns.CuHTotalCostValue));
			}

			if (DoEnableCuHUnitPrice())
			{
				filteredList.Add(GetColumn(ReportColumns.CuHUnitPrice));
			}

			if (DoEnableCuHTotalSalesValue())
			{
				filteredList.Add(GetColumn(ReportColumns.CuHTotalSalesValue));
			}

			if (DoEnableCuFUnitPrice())
			{
				filteredList.Add(GetColumn(ReportColumns.CuFUnitPrice));
			}

			if (DoEnableCuFTotalSalesValue())
			{
				filteredList.Add(GetColumn(ReportColumns.CuFTotalSalesValue));
			}


            return filteredList.ToArray();
        }


        /// <summary>
        /// Recomputes the cache, because the property getter builds it only once. Call this after
        /// CustomFields settings or DoEnable results change, or the option list keeps its earlier
        /// contents.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            optionFilteredColumnList = GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Walks every column, enabled or not. The option-filtered list holds the same objects, so
        /// refreshed names show there too.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn column in ColumnList)
            {
                column.RefreshColumnName();
            }
        }

        public virtual ReportParamColumn[] OptionFilteredColumnList
        {
            get
            {
                if (optionFilteredColumnList == null)
                {
                    optionFilteredColumnList = GetOptionFilteredColumnList();
                }

                return optionFilteredColumnList;
            }
        }



        /// <summary>
        /// Ignores parameter objects of any other type rather than throwing, leaving everything
        /// unchanged.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportInventorySummaryParam))
            {
                return;
            }

            RefreshParamEnabledColumns(param as ReportInventorySummaryParam);
        }

        /// <summary>
        /// For each column the enable flag mirrors its DoEnable hook, and a disabled column also
        /// has its Show flag cleared, so a column switched off in configuration cannot stay
        /// selected from an earlier run. An enabled column keeps whatever Show value it already
        /// had. Each hook is called twice per column, so an override must return the same value
        /// both times.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportInventorySummaryParam param)
        {
            param.EnableShowItemNameDescription = DoEnableItemNameDescription();
            if (!DoEnableItemNameDescription())
            {
                param.ShowItemNameDescription = false;
            }

            param.EnableShowCategoryOrder = DoEnableCategoryOrder();
            if (!DoEnableCategoryOrder())
            {
                param.ShowCategoryOrder = false;
            }

			param.EnableShowProductCustom1 = DoEnableProductCustom1();
			if (!DoEnableProductCustom1())
			{
				param.ShowProductCustom1 = false;
			}

			param.EnableShowProductCustom2 = DoEnableProductCustom2();
			if (!DoEnableProductCustom2())
			{
				param.ShowProductCustom2 = false;
			}

			param.EnableShowProductCustom3 = DoEnableProductCustom3();
			if (!DoEnableProductCustom3())
			{
				param.ShowProductCustom3 = false;
			}

			param.EnableShowProductCustom4 = DoEnableProductCustom4();
			if (!DoEnableProductCustom4())
			{
				param.ShowProductCustom4 = false;
			}

			param.EnableShowProductCustom5 = DoEnableProductCustom5();
			if (!DoEnableProductCustom5())
			{
				param.ShowProductCustom5 = false;
			}

			param.EnableShowProductCustom6 = DoEnableProductCustom6();
			if (!DoEnableProductCustom6())
			{
				param.ShowProductCustom6 = false;
			}

			param.EnableShowProductCustom7 = DoEnableProductCustom7();
			if (!DoEnableProductCustom7())
			{
				param.ShowProductCustom7 = false;
			}

			param.EnableShowProductCustom8 = DoEnableProductCustom8();
			if (!DoEnableProductCustom8())
			{
				param.ShowProductCustom8 = false;
			}

			param.EnableShowProductCustom9 = DoEnableProductCustom9();
			if (!DoEnableProductCustom9())
			{
				param.ShowProductCustom9 = false;
			}

			param.EnableShowProductCustom10 = DoEnableProductCustom10();
			if (!DoEnableProductCustom10())
			{
				param.ShowProductCustom10 = false;
			}

			param.EnableShowQuantityOnHand = DoEnableQuantityOnHand();
			if (!DoEnableQuantityOnHand())
			{
				param.ShowQuantityOnHand = false;
			}

			param.EnableShowQuantitySold = DoEnableQuantitySold();
			if (!DoEnableQuantitySold())
			{
				param.ShowQuantitySold = false;
			}

			param.EnableShowQuantityOnOrder = DoEnableQuantityOnOrder();
			if (!DoEnableQuantityOnOrder())
			{
				param.ShowQuantityOnOrder = false;
			}

			param.EnableShowQuantityAvailable = DoEnableQuantityAvailable();
			if (!DoEnableQuantityAvailable())
			{
				param.ShowQuantityAvailable = false;
			}

			param.EnableShowCuHUnitCost = DoEnableCuHUnitCost();
			if (!DoEnableCuHUnitCost())
			{
				param.ShowCuHUnitCost = false;
			}

			param.EnableShowCuHTotalCostValue = DoEnableCuHTotalCostValue();
			if (!DoEnableCuHTotalCostValue())
			{
				param.ShowCuHTotalCostValue = false;
			}

			param.EnableShowCuHUnitPrice = DoEnableCuHUnitPrice();
			if (!DoEnableCuHUnitPrice())
			{
				param.ShowCuHUnitPrice = false;
			}

			param.EnableShowCuHTotalSalesValue = DoEnableCuHTotalSalesValue();
			if (!DoEnableCuHTotalSalesValue())
			{
				param.ShowCuHTotalSalesValue = false;
			}

			param.EnableShowCuFUnitPrice = DoEnableCuFUnitPrice();
			if (!DoEnableCuFUnitPrice())
			{
				param.ShowCuFUnitPrice = false;
			}

			param.EnableShowCuFTotalSalesValue = DoEnableCuFTotalSalesValue();
			if (!DoEnableCuFTotalSalesValue())
			{
				param.ShowCuFTotalSalesValue = false;
			}
        }




		/// <summary>
		/// Builds up to three sort keys in priority order, SortBy1 first, and skips any that are
		/// null. Each key takes its property name and direction from the column that value selects
		/// through GetColumn. List.Sort is not stable, so rows equal on every key may come out in
		/// any order.
		/// </summary>
		public virtual List<ReportInventorySummary> GetSortedList(ReportInventorySummaryParam pm, ReportInventorySummaryList reportList)
		{
			List<ReportInventorySummary> sortedReportBoList = reportList.ExportToList();

			List<ReportComparator<ReportInventorySummary>.PropertyAndDirection> sortComparatorList = new List<ReportComparator<ReportInventorySummary>.PropertyAndDirection>();
			if (pm.SortBy1 != null) sortComparatorList.Add(new ReportComparator<ReportInventorySummary>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
			if (pm.SortBy2 != null) sortComparatorList.Add(new ReportComparator<ReportInventorySummary>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
			if (pm.SortBy3 != null) sortComparatorList.Add(new ReportComparator<ReportInventorySummary>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));

			sortedReportBoList.Sort(new ReportComparator<ReportInventorySummary>(sortComparatorList));

			return sortedReportBoList;
		}

        /// <summary>
        /// Supplies an empty parameter object of the type the typed overloads expect.
        /// </summary>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportInventorySummaryParam();
        }

        /// <summary>
        /// Returns silently for any other parameter type, and discards the ReportManipulator that
        /// the typed overload returns.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            if (!(param is ReportInventorySummaryParam))
            {
                return;
            }

            PrepareReport(param as ReportInventorySummaryParam, report);
        }

        /// <summary>
        /// Order matters here. Visibility is set before rows are flattened, because
        /// DumpIntoGenericObject sizes and fills each row from NumVisibleColumns and the IsShown
        /// flags. The data source is bound before the manipulator adjusts columns and formatting.
        /// </summary>
        public virtual ReportManipulator PrepareReport(ReportInventorySummaryParam param, ReportDocument report)
        {
            // Setup the report according to the paper orientation and paper size selected (if provided)
            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation;
            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            }

            // The manipulator gets the same cached ColumnList, so it sees the IsShown flags that
            // SetColumnVisibility sets further down.
            ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);

            // Create recordset
            ReportInventorySummaryList reportList = GetReportList(param);

            // Sort list
            List<ReportInventorySummary> sortedReportBoList = GetSortedList(param, reportList);


            // Throws ReportTooManyColumnsException before any data is bound if more than 15
            // columns are selected.
            SetColumnVisibility(param);

            List<GenericReportBO> genericList = new List<GenericReportBO>();
            foreach (ReportInventorySummary orig in sortedReportBoList)
            {
                genericList.Add(DumpIntoGenericObject(orig, param.GroupBy));
            }

            report.SetDataSource(genericList);
            // The second argument tells the manipulator whether any rows were returned; an empty
            // result passes false.
            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedReportBoList.Count > 0);

            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            // With GroupBy.Category this sets GroupBy1 to "StrCategoryOrder" and GroupBy2 to an
            // empty string.
            SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);

            return reportManipulator;
        }

        /// <summary>
        /// Always sets both GroupBy1 and GroupBy2, using an empty string for any level that has no
        /// column. A null result for an unknown groupBy is turned into an empty array, so both
        /// parameters become empty rather than the indexing failing.
        /// </summary>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            string[] groupByColumns = GetGroupByColumns(groupBy);

            if (groupByColumns == null)
            {
                groupByColumns = new string[0];
            }

            if (groupByColumns.Length >= 1)
            {
                report.SetParameterValue("GroupBy1", groupByColumns[0]);
            }
            else
            {
                report.SetParameterValue("GroupBy1", "");
            }

            if (groupByColumns.Length >= 2)
            {
                report.SetParameterValue("GroupBy2", groupByColumns[1]);
            }
            else
            {
                report.SetParameterValue("GroupBy2", "");
            }

        }

        /// <summary>
        /// A separate virtual step, so a subclass can change running-total alignment without
        /// overriding PrepareReport.
        /// </summary>
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

		/// <summary>
		/// Count of columns whose IsShown is true, as last computed by SetColumnVisibility.
		/// DumpIntoGenericObject passes it to the GenericReportBO constructor, so it must match the
		/// number of shown columns when rows are flattened.
		/// </summary>
		private int _NumVisibleColumns;
		public int NumVisibleColumns
		{
			get
			{
				return _NumVisibleColumns;
			}

			set
			{
				_NumVisibleColumns = value;
			}
		}

		/// <summary>
		/// The count is stored before the limit check, so after the exception NumVisibleColumns
		/// still holds the over-limit number. For example, 16 shown columns leave 16 stored and
		/// throw with the limit 15; exactly 15 is allowed.
		/// </summary>
		private void SetNumVisibleColumns()
		{
			int iCount = 0;

			foreach (ReportParamColumn parm in ColumnList)
			{
				if (parm.IsShown) iCount++;
			}

			_NumVisibleColumns = iCount;

			if (_NumVisibleColumns > 15)
			{
				throw new ReportTooManyColumnsException(15);
			}
		}

		/// <summary>
		/// Each shown column advances CurrentColumn by one before writing, so shown values are
		/// packed side by side in enum order with no gaps for hidden ones. For example, with only
		/// ItemNameDescription, CategoryOrder and QuantityOnHand shown, the row is created with 3
		/// and the on-hand quantity goes into the third position written. Text columns store only
		/// display text.
		/// </summary>
		public virtual GenericReportBO DumpIntoGenericObject(ReportInventorySummary orig, int groupBy)
		{
			GenericReportBO dest = new GenericReportBO(NumVisibleColumns);

			if (ColumnList[(int)ReportColumns.ItemNameDescription - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ItemNameDescription);
			}

			if (ColumnList[(int)ReportColumns.CategoryOrder - 1].IsShown)
			{
				dest.CurrentColumn++;
				// The category column displays CategoryName even though its enum member is
				// CategoryOrder; StrCategoryOrder appears only as the group key further down.
				dest.SetCurrentData(orig.CategoryName);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom1 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom1);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom2 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom2);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom3 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom3);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom4 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom4);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom5 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom5);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom6 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom6);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom7 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom7);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom8 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom8);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom9 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom9);
			}

			if (ColumnList[(int)ReportColumns.ProductCustom10 - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ProductCustom10);
			}

			if (ColumnList[(int)ReportColumns.QuantityOnHand - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrQuantityOnHand);
				dest.SetCurrentNumeric(orig.QuantityOnHand);
			}

			if (ColumnList[(int)ReportColumns.QuantitySold - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrQuantitySold);
				dest.SetCurrentNumeric(orig.QuantitySold);
			}

			if (ColumnList[(int)ReportColumns.QuantityOnOrder - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrQuantityOnOrder);
				dest.SetCurrentNumeric(orig.QuantityOnOrder);
			}

			if (ColumnList[(int)ReportColumns.QuantityAvailable - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrQuantityAvailable);
				dest.SetCurrentNumeric(orig.QuantityAvailable);
			}

			if (ColumnList[(int)ReportColumns.CuHUnitCost - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuHUnitCost);
				dest.SetCurrentNumeric(orig.CuHUnitCost);
			}

			if (ColumnList[(int)ReportColumns.CuHTotalCostValue - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuHTotalCostValue);
				// From here the currency columns take their numeric value from the Nn-prefixed
				// properties, while the quantity columns above use the plain ones; the string
				// always comes from the Str property.
				dest.SetCurrentNumeric(orig.NnCuHTotalCostValue);
			}

			if (ColumnList[(int)ReportColumns.CuHUnitPrice - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuHUnitPrice);
				dest.SetCurrentNumeric(orig.NnCuHUnitPrice);
			}

			if (ColumnList[(int)ReportColumns.CuHTotalSalesValue - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuHTotalSalesValue);
				dest.SetCurrentNumeric(orig.NnCuHTotalSalesValue);
			}

			if (ColumnList[(int)ReportColumns.CuFUnitPrice - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuFUnitPrice);
				dest.SetCurrentNumeric(orig.NnCuFUnitPrice);
			}

			if (ColumnList[(int)ReportColumns.CuFTotalSalesValue - 1].IsShown)
			{
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuFTotalSalesValue);
				dest.SetCurrentNumeric(orig.NnCuFTotalSalesValue);
			}


			// Only category grouping fills the group fields: StrCategoryOrder becomes the first
			// group key and CategoryName its display text. For None or any other value, both keep
			// whatever GenericReportBO starts with.
			if (groupBy == (int)GroupBy.Category)
			{
				dest.GroupBy1 = orig.StrCategoryOrder;
				dest.GroupByDisplay1 = orig.CategoryName;
			}

			return dest;
		}


		/// <summary>
		/// Maps a column name to the same number as its ReportColumns member; for example,
		/// "QuantityOnHand" returns 13. Names must match exactly, including case, and anything else
		/// returns null.
		/// </summary>
		public virtual int? GetColumnNumber(string columnName)
		{
			switch (columnName)
			{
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
				case "QuantityOnHand": return 13;
				case "QuantitySold": return 14;
				case "QuantityOnOrder": return 15;
				case "QuantityAvailable": return 16;
				case "CuHUnitCost": return 17;
				case "CuHTotalCostValue": return 18;
				case "CuHUnitPrice": return 19;
				case "CuHTotalSalesValue": return 20;
				case "CuFUnitPrice": return 21;
				case "CuFTotalSalesValue": return 22;
				default: return null;
			}
		}


		/// <summary>
		/// Returns one column name for Category, an empty array for None and null for any other
		/// value; the callers here treat null like an empty array. The comma split lets one string
		/// name several group levels, but the Category string has no comma, so it gives a single
		/// level.
		/// </summary>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			if (groupBy == (int)GroupBy.Category)
			{
				return "StrCategoryOrder".Split(',');
			}
            else if (groupBy == (int)GroupBy.None)
            {
                return new string[] { };
            }
			else
			{
				return null;
			}
		}
	}
}
