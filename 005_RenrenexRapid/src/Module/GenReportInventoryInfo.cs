/*
 * Supplies the inventory report with its column catalogue, its grouping choices and the runtime
 * steps that turn a parameter object into a filled Crystal Reports document. A subclass supplies
 * the rows through GetReportList. PrepareReport then sorts them by up to three chosen columns,
 * marks which columns are shown, flattens each row into a GenericReportBO holding only the shown
 * columns, binds that list to the report, and hands layout, labels, grouping parameters and
 * formatting to a ReportManipulator. The column objects are created once per instance and shared,
 * and their IsShown flags are rewritten on every run. The DoEnable methods decide which columns a
 * user may pick, and feed both the option-filtered column list and the Enable/Show flags on the
 * parameter object.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;

using Renrenex.Rapid.Base;

using log4net;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

#endregion

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Only GetReportList is abstract; every other step has a virtual default that a subclass may
    /// replace, for example to drop columns by overriding a DoEnable method.
    /// </summary>
    public abstract class GenReportInventoryInfo : IReportInfo
    {
        #region Column Constants
        /// <summary>
        /// The int values are what the groupBy arguments are compared with in DumpIntoGenericObject
        /// and GetGroupByColumns. Any other number behaves as no grouping: group keys stay unset,
        /// both group levels are suppressed and both GroupBy parameters are blank.
        /// </summary>
        public enum GroupBy
        {
            [Description("Location")]
            LocationAndSublocation = 1,
            [Description("Category")]
            Category = 2,
            [Description("None")]
            None = 3
        }

        /// <summary>
        /// Report column constants that map to an Renrenex.Rapid.Base.ReportColumnAttribute object with settings and a database property name,
        /// which map to the ReportInventory object
        /// </summary>
        public enum ReportColumns
        {
            /// <summary>
            /// Each member's value doubles as a one-based position: GetColumn reads
            /// ColumnList[value - 1], GetColumnNumber returns the same number for the matching
            /// name, and DumpIntoGenericObject reads ColumnList[0] to ColumnList[20] in this order.
            /// Inserting or reordering members means updating all three.
            /// </summary>
            [ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3120, true, true, 0, false)]
            ItemNameDescription = 1,
            [ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
            CategoryOrder = 2,
            [ReportColumn("Location", "Location", "Location", "Location", 1440, false, true, 0, false)]
            Location = 3,
            [ReportColumn("Sublocation", "Sublocation", "Sublocation", "Sublocation", 1200, false, true, 0, false)]
            Sublocation = 4,
            [ReportColumn("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
            ProductCustom1 = 5,
            [ReportColumn("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
            ProductCustom2 = 6,
            [ReportColumn("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
            ProductCustom3 = 7,
            [ReportColumn("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
            ProductCustom4 = 8,
            [ReportColumn("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
            ProductCustom5 = 9,
            [ReportColumn("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
            ProductCustom6 = 10,
            [ReportColumn("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
            ProductCustom7 = 11,
            [ReportColumn("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
            ProductCustom8 = 12,
            [ReportColumn("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
            ProductCustom9 = 13,
            [ReportColumn("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
            ProductCustom10 = 14,
            /// <summary>
            /// From Quantity on, DumpIntoGenericObject stores a raw numeric value alongside the
            /// display string for each member.
            /// </summary>
            [ReportColumn("Quantity", "StrQuantity", "Quantity", "Quantity", 1185, false, false, 1, true)]
            Quantity = 15,
            [ReportColumn("CuHUnitCost", "StrCuHUnitCost", "CuHUnitCost", "Unit Cost", 1320, false, false, 0, true)]
            CuHUnitCost = 16,
            [ReportColumn("CuHTotalCostValue", "StrCuHTotalCostValue", "CuHTotalCostValue", "Total Cost Value", 1320, false, false, 2, true)]
            CuHTotalCostValue = 17,
            [ReportColumn("CuHUnitPrice", "StrCuHUnitPrice", "CuHUnitPrice", "Unit Price", 1200, false, false, 2, true)]
            CuHUnitPrice = 18,
            [ReportColumn("CuHTotalSalesValue", "StrCuHTotalSalesValue", "CuHTotalSalesValue", "Total Sales Value", 1320, false, false, 2, true)]
            CuHTotalSalesValue = 19,
            [ReportColumn("CuFUnitPrice", "StrCuFUnitPrice", "CuFUnitPrice", "Unit Price (Foreign)", 1200, false, false, 0, true)]
            CuFUnitPrice = 20,
            [ReportColumn("CuFTotalSalesValue", "StrCuFTotalSalesValue", "CuFTotalSalesValue", "Total Sales Value (Foreign)", 1320, false, false, 0, true)]
            CuFTotalSalesValue = 21
        }
        #endregion

        #region Constructor
        protected GenReportInventoryInfo()
            : base()
        { }
        #endregion

        /// <summary>
        /// Overridable method to get a list of ReportInventory objects based on the Report Parameters
        /// </summary>
        public abstract ReportInventoryList GetReportList(ReportInventoryParam pm);

        #region Common Runtime Methods
        /// <summary>
        /// Built on first read and then kept for the life of the instance. The elements are mutable
        /// objects whose IsShown flags are overwritten by each SetColumnVisibility call, and
        /// OptionFilteredColumnList holds references to these same objects.
        /// </summary>
        private ReportParamColumn[] columnList = null;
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
        /// Returns the Renrenex.Rapid.Base.ReportParamColumn corresponding to the specified enumeration value
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            // Unboxing cast: value must be a boxed int or an int-backed enum such as
            // ReportColumns, otherwise an InvalidCastException is thrown. For example,
            // ReportColumns.Quantity gives 15, which reads ColumnList[14].
            int intVal = (int)value;
            // Out-of-range values, such as 0 or anything above ColumnList.Length, return null
            // instead of throwing.
            if (intVal <= 0 || intVal > ColumnList.Length)
                return null;
            return ColumnList[intVal - 1];
        }

        /// <summary>
        /// Cached the same way as columnList: built once from the GroupBy enum and reused on later
        /// reads.
        /// </summary>
        private EnumDisplay[] groupByList = null;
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

        /// <summary>
        /// The value of the Renrenex.Rapid.Base.EnumReports.Enum that corresponds to this report
        /// </summary>
        public virtual EnumReports.Enum ReportType { get { return EnumReports.Enum.InventoryReport; } }

        /// <summary>
        /// The file name of the Crystal report
        /// </summary>
        public virtual string ReportFileName { get { return "InventoryReport.rpt"; } }

        /// <summary>
        /// The directory containing the Crystal report, which is always Reports
        /// </summary>
        public virtual string ReportDirectory { get { return "Reports"; } }

        /// <summary>
        /// Returns (ReportDirectory + "/" + ReportFileName)
        /// </summary>
        public virtual string ReportFile { get { return String.Format("{0}/{1}", ReportDirectory, ReportFileName); } }

        /// <summary>
        /// Sets all "IsShown" flags in the Renrenex.Rapid.Base.ReportParamColumns as appropriate for this report.
        /// </summary>
        public virtual void SetColumnVisibility(ReportInventoryParam pm)
        {
            // Every column is reassigned from the parameter object, so no IsShown flag carries
            // over from an earlier run on this instance.
            GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
            GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            GetColumn(ReportColumns.Sublocation).IsShown = pm.ShowSublocation;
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
            GetColumn(ReportColumns.Quantity).IsShown = pm.ShowQuantity;
            GetColumn(ReportColumns.CuHUnitCost).IsShown = pm.ShowCuHUnitCost;
            GetColumn(ReportColumns.CuHTotalCostValue).IsShown = pm.ShowCuHTotalCostValue;
            GetColumn(ReportColumns.CuHUnitPrice).IsShown = pm.ShowCuHUnitPrice;
            GetColumn(ReportColumns.CuHTotalSalesValue).IsShown = pm.ShowCuHTotalSalesValue;
            GetColumn(ReportColumns.CuFUnitPrice).IsShown = pm.ShowCuFUnitPrice;
            GetColumn(ReportColumns.CuFTotalSalesValue).IsShown = pm.ShowCuFTotalSalesValue;

            // Runs only after all flags are set, because it counts them. It throws when more than
            // 15 columns are shown; for example, ticking 16 boxes makes this call fail.
            SetNumVisibleColumns();
        }

        /// <summary>
        /// Suppresses the group header and footer sections that the selected grouping does not use
        /// </summary>
        public virtual void ShowHideGroupSections(ReportInventoryParam pm, ReportDocument report)
        {
            // An unknown GroupBy value makes GetGroupByColumns return null, which is treated as an
            // empty list, so both group levels end up suppressed.
            string[] groupByColumns = GetGroupByColumns(pm.GroupBy) ?? new string[0];
            bool groupByAtLeast1 = (groupByColumns.Length >= 1);
            bool groupByAtLeast2 = (groupByColumns.Length >= 2);

            // Each level is suppressed when the grouping has fewer columns than that level needs.
            // For example, Category has one column, so level 1 shows and level 2 is hidden; None
            // hides both. The section names must exist in the .rpt file.
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !groupByAtLeast1;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !groupByAtLeast1;
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !groupByAtLeast2;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !groupByAtLeast2;
        }
        #endregion

        #region Splitted Methods based on conditions specified in App.config
        /// <summary>
        /// The fixed columns are always pickable by default. A subclass returns false here to
        /// remove a column from the filtered list and to force its Show flag off in
        /// RefreshParamEnabledColumns.
        /// </summary>
        public virtual bool DoEnableItemNameDescription() { return true; }
        public virtual bool DoEnableCategoryOrder() { return true; }
        public virtual bool DoEnableLocation() { return true; }
        public virtual bool DoEnableSublocation() { return true; }
        #region Product Custom
        /// <summary>
        /// The custom columns follow the CustomFields.Instance flags, read on each call. A change
        /// only reaches OptionFilteredColumnList after RefreshOptionFilteredColumnList, because
        /// that list is cached.
        /// </summary>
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
        #endregion
        public virtual bool DoEnableQuantity() { return true; }
        public virtual bool DoEnableCuHUnitCost() { return true; }
        public virtual bool DoEnableCuHTotalCostValue() { return true; }
        public virtual bool DoEnableCuHUnitPrice() { return true; }
        public virtual bool DoEnableCuHTotalSalesValue() { return true; }
        public virtual bool DoEnableCuFUnitPrice() { return true; }
        public virtual bool DoEnableCuFTotalSalesValue() { return true; }

        /// <summary>
        /// Builds the list of pickable columns in ReportColumns order, keeping one entry per
        /// enabled column.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            ReportParamColumn[] values = ColumnList;
            List<ReportParamColumn> output = new List<ReportParamColumn>();

            #region Splitted Methods based on conditions specified in App.config
            // Each test adds the shared column object from ColumnList, not a copy, so later
            // IsShown or name changes are seen through both lists.
            if (DoEnableItemNameDescription()) { output.Add(GetColumn(ReportColumns.ItemNameDescription)); }
            if (DoEnableCategoryOrder()) { output.Add(GetColumn(ReportColumns.CategoryOrder)); }
            if (DoEnableLocation()) { output.Add(GetColumn(ReportColumns.Location)); }
            if (DoEnableSublocation()) { output.Add(GetColumn(ReportColumns.Sublocation)); }
            if (DoEnableProductCustom1()) { output.Add(GetColumn(ReportColumns.ProductCustom1)); }
            if (DoEnableProductCustom2()) { output.Add(GetColumn(ReportColumns.ProductCustom2)); }
            if (DoEnableProductCustom3()) { output.Add(GetColumn(ReportColumns.ProductCustom3)); }
            if (DoEnableProductCustom4()) { output.Add(GetColumn(ReportColumns.ProductCustom4)); }
            if (DoEnableProductCustom5()) { output.Add(GetColumn(ReportColumns.ProductCustom5)); }
            if (DoEnableProductCustom6()) { output.Add(GetColumn(ReportColumns.ProductCustom6)); }
            if (DoEnableProductCustom7()) { output.Add(GetColumn(ReportColumns.ProductCustom7)); }
            if (DoEnableProductCustom8()) { output.Add(GetColumn(ReportColumns.ProductCustom8)); }
            if (DoEnableProductCustom9()) { output.Add(GetColumn(ReportColumns.ProductCustom9)); }
            if (DoEnableProductCustom10()) { output.Add(GetColumn(ReportColumns.ProductCustom10)); }
            if (DoEnableQuantity()) { output.Add(GetColumn(ReportColumns.Quantity)); }
            if (DoEnableCuHUnitCost()) { output.Add(GetColumn(ReportColumns.CuHUnitCost)); }
            if (DoEnableCuHTotalCostValue()) { output.Add(GetColumn(ReportColumns.CuHTotalCostValue)); }
            if (DoEnableCuHUnitPrice()) { output.Add(GetColumn(ReportColumns.CuHUnitPrice)); }
            if (DoEnableCuHTotalSalesValue()) { output.Add(GetColumn(ReportColumns.CuHTotalSalesValue)); }
            if (DoEnableCuFUnitPrice()) { output.Add(GetColumn(ReportColumns.CuFUnitPrice)); }
            if (DoEnableCuFTotalSalesValue()) { output.Add(GetColumn(ReportColumns.CuFTotalSalesValue)); }
            #endregion

            // A new array is returned on each call. OptionFilteredColumnList caches one of these
            // arrays.
            return output.ToArray();
        }

        /// <summary>
        /// Populate this.OptionFilteredColumnList with the result from this.GetOptionFilteredColumnList()
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            // Call this after custom field settings or DoEnable results change, because the
            // OptionFilteredColumnList getter otherwise keeps its first result.
            this.optionFilteredColumnList = this.GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Populate this.ColumnList.ColumnName with data from properties files
        /// </summary>
        public void RefreshColumnNames()
        {
            // This renames the objects inside ColumnList. The filtered list holds the same
            // objects, so it picks up the new names as well.
            foreach (ReportParamColumn rpc in this.ColumnList)
            {
                rpc.RefreshColumnName();
            }
        }

        //! All later code use this method to get Options-Filtered Column List instead of ColumnList
        protected ReportParamColumn[] optionFilteredColumnList = null;
        /// <summary>
        /// Computed lazily on first read, and then left unchanged until
        /// RefreshOptionFilteredColumnList replaces it.
        /// </summary>
        public virtual ReportParamColumn[] OptionFilteredColumnList
        {
            get
            {
                if (optionFilteredColumnList == null)
                {
                    optionFilteredColumnList = this.GetOptionFilteredColumnList();
                }
                return optionFilteredColumnList;
            }
        }

        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            // Parameter objects of any other type are ignored without error, so nothing is enabled
            // or cleared for them.
            if (!(param is ReportInventoryParam)) { return; }
            RefreshParamEnabledColumns(param as ReportInventoryParam);
        }
        public virtual void RefreshParamEnabledColumns(ReportInventoryParam param)
        {
            #region Splitted Methods based on conditions specified in App.config
            // Each Enable flag mirrors its DoEnable result. When a column is disabled, its Show
            // flag is also cleared, so SetColumnVisibility cannot show it later. When a column is
            // enabled, the user's Show choice is left untouched.
            param.EnableShowItemNameDescription = this.DoEnableItemNameDescription(); if (!this.DoEnableItemNameDescription()) { param.ShowItemNameDescription = false; }
            param.EnableShowCategoryOrder = this.DoEnableCategoryOrder(); if (!this.DoEnableCategoryOrder()) { param.ShowCategoryOrder = false; }
            param.EnableShowLocation = this.DoEnableLocation(); if (!this.DoEnableLocation()) { param.ShowLocation = false; }
            param.EnableShowSublocation = this.DoEnableSublocation(); if (!this.DoEnableSublocation()) { param.ShowSublocation = false; }
            param.EnableShowProductCustom1 = this.DoEnableProductCustom1(); if (!this.DoEnableProductCustom1()) { param.ShowProductCustom1 = false; }
            param.EnableShowProductCustom2 = this.DoEnableProductCustom2(); if (!this.DoEnableProductCustom2()) { param.ShowProductCustom2 = false; }
            param.EnableShowProductCustom3 = this.DoEnableProductCustom3(); if (!this.DoEnableProductCustom3()) { param.ShowProductCustom3 = false; }
            param.EnableShowProductCustom4 = this.DoEnableProductCustom4(); if (!this.DoEnableProductCustom4()) { param.ShowProductCustom4 = false; }
            param.EnableShowProductCustom5 = this.DoEnableProductCustom5(); if (!this.DoEnableProductCustom5()) { param.ShowProductCustom5 = false; }
            param.EnableShowProductCustom6 = this.DoEnableProductCustom6(); if (!this.DoEnableProductCustom6()) { param.ShowProductCustom6 = false; }
            param.EnableShowProductCustom7 = this.DoEnableProductCustom7(); if (!this.DoEnableProductCustom7()) { param.ShowProductCustom7 = false; }
            param.EnableShowProductCustom8 = this.DoEnableProductCustom8(); if (!this.DoEnableProductCustom8()) { param.ShowProductCustom8 = false; }
            param.EnableShowProductCustom9 = this.DoEnableProductCustom9(); if (!this.DoEnableProductCustom9()) { param.ShowProductCustom9 = false; }
            param.EnableShowProductCustom10 = this.DoEnableProductCustom10(); if (!this.DoEnableProductCustom10()) { param.ShowProductCustom10 = false; }
            param.EnableShowQuantity = this.DoEnableQuantity(); if (!this.DoEnableQuantity()) { param.ShowQuantity = false; }
            param.EnableShowCuHUnitCost = this.DoEnableCuHUnitCost(); if (!this.DoEnableCuHUnitCost()) { param.ShowCuHUnitCost = false; }
            param.EnableShowCuHTotalCostValue = this.DoEnableCuHTotalCostValue(); if (!this.DoEnableCuHTotalCostValue()) { param.ShowCuHTotalCostValue = false; }
            param.EnableShowCuHUnitPrice = this.DoEnableCuHUnitPrice(); if (!this.DoEnableCuHUnitPrice()) { param.ShowCuHUnitPrice = false; }
            param.EnableShowCuHTotalSalesValue = this.DoEnableCuHTotalSalesValue(); if (!this.DoEnableCuHTotalSalesValue()) { param.ShowCuHTotalSalesValue = false; }
            param.EnableShowCuFUnitPrice = this.DoEnableCuFUnitPrice(); if (!this.DoEnableCuFUnitPrice()) { param.ShowCuFUnitPrice = false; }
            param.EnableShowCuFTotalSalesValue = this.DoEnableCuFTotalSalesValue(); if (!this.DoEnableCuFTotalSalesValue()) { param.ShowCuFTotalSalesValue = false; }
            #endregion
        }
        #endregion

        #region Other Common Runtime Methods
        /// <summary>
        /// Called by PrepareReport
        /// </summary>
        public virtual List<ReportInventory> GetSortedList(ReportInventoryParam pm, ReportInventoryList reportList)
        {
            List<ReportInventory> sortedList = reportList.ExportToList();

            List<ReportComparator<ReportInventory>.PropertyAndDirection> preds =
                new List< ReportComparator<ReportInventory>.PropertyAndDirection>();
            // Each non-null SortBy adds one key in priority order. A null one is skipped without
            // leaving a gap; for example, SortBy1 null with SortBy2 set to Location makes Location
            // the first key. Each key takes its property name and direction from the matching
            // column.
            if (pm.SortBy1 != null)
                preds.Add(new ReportComparator<ReportInventory>.PropertyAndDirection(
                    GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            if (pm.SortBy2 != null)
                preds.Add(new ReportComparator<ReportInventory>.PropertyAndDirection(
                    GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            if (pm.SortBy3 != null)
                preds.Add(new ReportComparator<ReportInventory>.PropertyAndDirection(
                    GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));

            // List<T>.Sort is not stable, so rows that tie on every key may come out in any order.
            sortedList.Sort(new ReportComparator<ReportInventory>(preds));

            return sortedList;
        }
        #endregion

        #region "Global Runtime Methods"
        #region "Invoked by RapidReports::ReportForm::InitParam"
        /// <summary>
        /// Instantiates a report parameter object corresponding to this report
        /// </summary>
        /// <returns></returns>
        public virtual IReportParam GetNewParamObject() { return new ReportInventoryParam(); }
        #endregion

        #region "Invoked by RapidReports::Main::RunReportPreview"
        /// <summary>
        /// Sets up the specified report with the data generated from the GetReportList() method and the parameters specified in param.
        /// This operation does not render the report.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            // Parameter objects of other types are silently ignored. This overload also drops the
            // ReportManipulator that the typed overload returns.
            if (!(param is ReportInventoryParam)) { return; }
            PrepareReport(param as ReportInventoryParam, report);
        }
        /// <summary>
        /// Sets up the specified report with the data generated from the GetReportList() method and the parameters specified in param.
        /// This operation does not render the report.
        /// </summary>
        public virtual ReportManipulator PrepareReport(ReportInventoryParam param, ReportDocument report)
        {
            report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
            // The orientation ends up Landscape or Portrait, set by IsLandscape.
            if (param.IsLandscape)
                report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
            else
                report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
            // The manipulator receives the full ColumnList, so it sees every column with its
            // current IsShown flag, not just the option-filtered ones.
            ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);

            // The subclass fetches the rows, and they are sorted before any column visibility is
            // decided.
            ReportInventoryList reportList = GetReportList(param);
            List<ReportInventory> sortedList = GetSortedList(param, reportList);

            // This must run before the rows are flattened, because DumpIntoGenericObject reads
            // IsShown and NumVisibleColumns. The too-many-columns exception surfaces here, after
            // the data has already been fetched.
            SetColumnVisibility(param);

            List<GenericReportBO> genericReportBOList = new List<GenericReportBO>();
            foreach (ReportInventory origBo in sortedList)
            {
                // Each row becomes one flat object, added in sorted order, so the report receives
                // rows already ordered by the SortBy keys.
                genericReportBOList.Add(DumpIntoGenericObject(origBo, param.GroupBy));
            }

            report.SetDataSource(genericReportBOList);

            // True when at least one row came back. It is passed to the column-width step.
            bool hasData = (sortedList.Count > 0);

            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, hasData);
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);

            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            // The report parameters and the section suppression in the next call both come from
            // GetGroupByColumns, so the group levels filled with values match the levels left
            // visible.
            SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);

            // Apply Crystal Reports Currency Format to all columns containing numeric values
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            // Goes through the virtual hook, so a subclass can change running-total alignment
            // without overriding PrepareReport.
            AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);
            return reportManipulator;
        }
        #endregion

        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            // A null result for an unknown GroupBy value is replaced by an empty array, so both
            // parameters below get set.
            string[] groupByColumns = GetGroupByColumns(groupBy);
            if (groupByColumns == null)
            {
                groupByColumns = new string[0];
            }

            // Unused levels get an empty string rather than being left unset. For example,
            // LocationAndSublocation sends "Location" and "Sublocation", while Category sends
            // "StrCategoryOrder" and "".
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
        /// Overridable wrapper around the manipulator's running-total alignment; PrepareReport
        /// calls it near the end.
        /// </summary>
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        #endregion

        #region Properties To Be Used By Subsequent Methods

        /// <summary>
        /// Written by SetNumVisibleColumns and read by DumpIntoGenericObject as the size of each
        /// GenericReportBO. It is only current after SetColumnVisibility has run for this parameter
        /// set.
        /// </summary>
        private int _NumVisibleColumns;
        public int NumVisibleColumns
        {
            get { return this._NumVisibleColumns; }
            set { this._NumVisibleColumns = value; }
        }

        /// <summary>
        /// Counts the report columns flagged IsShown and stores the count in NumVisibleColumns.
        /// Throws when more columns are shown than the report can display.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            int count = 0;
            // Counts across the whole ColumnList, not the option-filtered list.
            foreach (ReportParamColumn rpc in this.ColumnList)
            {
                if (rpc.IsShown)
                { count++; }
            }

            // The count is stored before the limit check, so after an exception NumVisibleColumns
            // still holds the oversized value.
            this._NumVisibleColumns = count;

            // Allows at most 15 shown columns, out of the larger set in ReportColumns.
            if (this._NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }
        #endregion

        #region Methods Used By SetReportDatasource

        /// <summary>
        /// Populates a Renrenex.Rapid.Base.GenericReportBO entity object with this bean's values
        /// </summary>
        public virtual GenericReportBO DumpIntoGenericObject(ReportInventory orig, int groupBy)
        {
            // Sized by the count of shown columns, so SetColumnVisibility must already have run
            // for the same flags.
            GenericReportBO newBO = new GenericReportBO(this.NumVisibleColumns);
            // Each shown column advances CurrentColumn once before its value is set, and hidden
            // columns add nothing. For example, with Item, Location and Quantity shown, those
            // three values fill three consecutive columns with no gaps.
            if (ColumnList[0].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ItemNameDescription); } 
            if (ColumnList[1].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.CategoryName); } 
            if (ColumnList[2].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.Location); } 
            if (ColumnList[3].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.Sublocation); } 
            if (ColumnList[4].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom1); } 
            if (ColumnList[5].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom2); } 
            if (ColumnList[6].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom3); } 
            if (ColumnList[7].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom4); } 
            if (ColumnList[8].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom5); } 
            if (ColumnList[9].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom6); } 
            if (ColumnList[10].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom7); } 
            if (ColumnList[11].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom8); } 
            if (ColumnList[12].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom9); } 
            if (ColumnList[13].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.ProductCustom10); } 
            // The numeric columns store both the formatted string and the raw number, each under
            // the same current column.
            if (ColumnList[14].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.StrQuantity); newBO.SetCurrentNumeric(orig.Quantity); } 
            if (ColumnList[15].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.StrCuHUnitCost); newBO.SetCurrentNumeric(orig.NnCuHUnitCost); } 
            if (ColumnList[16].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.StrCuHTotalCostValue); newBO.SetCurrentNumeric(orig.NnCuHTotalCostValue); } 
            if (ColumnList[17].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.StrCuHUnitPrice); newBO.SetCurrentNumeric(orig.NnCuHUnitPrice); } 
            if (ColumnList[18].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.StrCuHTotalSalesValue); newBO.SetCurrentNumeric(orig.NnCuHTotalSalesValue); } 
            if (ColumnList[19].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.StrCuFUnitPrice); newBO.SetCurrentNumeric(orig.NnCuFUnitPrice); } 
            if (ColumnList[20].IsShown) { newBO.CurrentColumn++; newBO.SetCurrentData(orig.StrCuFTotalSalesValue); newBO.SetCurrentNumeric(orig.NnCuFTotalSalesValue); } 
            
            // Populate grouping values
            if (groupBy == ((int)GroupBy.LocationAndSublocation))
            {
                // Location grouping uses two levels, and each level's key doubles as its displayed
                // label.
                newBO.GroupBy1 = orig.Location;
                newBO.GroupBy2 = orig.Sublocation;
                newBO.GroupByDisplay1 = newBO.GroupBy1;
                newBO.GroupByDisplay2 = newBO.GroupBy2;
            }
            if (groupBy == ((int)GroupBy.Category))
            {
                // Category grouping keys on the order string but shows the category name. Two
                // categories with the same name but different order values therefore form separate
                // groups, and the second level stays unset.
                newBO.GroupBy1 = orig.StrCategoryOrder;
                newBO.GroupByDisplay1 = orig.CategoryName;
            }

            return newBO;
        }
        #endregion

        #region Error-Prone Methods
        /// <summary>
        /// Returns the column number corresponding to the given column name, null if column name is invalid
        /// Prereq: The first column has numeric value 1, like Sql row numbers
        /// </summary>
        public virtual int? GetColumnNumber(string columnName)
        {
            // Must stay in step with the ReportColumns values; for example, "Quantity" gives 15,
            // the same as (int)ReportColumns.Quantity. Unknown names, and null, fall to the
            // default case and return null.
            switch (columnName)
            {
                case "ItemNameDescription": return 1;
                case "CategoryOrder": return 2;
                case "Location": return 3;
                case "Sublocation": return 4;
                case "ProductCustom1": return 5;
                case "ProductCustom2": return 6;
                case "ProductCustom3": return 7;
                case "ProductCustom4": return 8;
                case "ProductCustom5": return 9;
                case "ProductCustom6": return 10;
                case "ProductCustom7": return 11;
                case "ProductCustom8": return 12;
                case "ProductCustom9": return 13;
                case "ProductCustom10": return 14;
                case "Quantity": return 15;
                case "CuHUnitCost": return 16;
                case "CuHTotalCostValue": return 17;
                case "CuHUnitPrice": return 18;
                case "CuHTotalSalesValue": return 19;
                case "CuFUnitPrice": return 20;
                case "CuFTotalSalesValue": return 21;
                default: return null;
            }
        }

        // This array contains constants that specify which properties to group by when producing the Condensed report
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            // Returns ReportInventory property names, which SetReportGroupByParameters passes to
            // the report as GroupBy1 and GroupBy2. An unrecognised value returns null, which both
            // callers treat as an empty array.
            if (groupBy == ((int)GroupBy.LocationAndSublocation)) return new string[2]{"Location", "Sublocation"};
            if (groupBy == ((int)GroupBy.Category)) return new string[1] { "StrCategoryOrder" };
            if (groupBy == ((int)GroupBy.None)) return new string[0];
            return null;
        }
        #endregion

        #region Static Fields

        /// <summary>
        /// One static logger is shared by all instances and subclasses, and it is named after
        /// ReportInventoryInfo rather than this class.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportInventoryInfo));
        #endregion
    }
}
