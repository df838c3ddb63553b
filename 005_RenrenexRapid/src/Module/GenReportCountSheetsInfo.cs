/*
 * Builds the count-sheet Crystal Report. It defines the 23 report columns and the grouping
 * choices, then turns a ReportCountSheetsParam into a filled ReportDocument. PrepareReport drives
 * the flow: it sets paper orientation and fetches rows through the abstract GetReportList. It then
 * sorts the rows by up to three keys, copies the parameter's Show flags onto the shared
 * ColumnList, and packs each row's shown values into a GenericReportBO. That list is bound as the
 * data source, and a ReportManipulator and the group-by helpers then adjust the layout.
 * ColumnList, the option-filtered list and the visible-column count are cached per instance, so
 * IsShown flags set for one report remain until the next SetColumnVisibility call.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using log4net;
using CrystalDecisions.Shared;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using Csla;
namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Abstract base: a subclass must supply GetReportList. It may override the virtual members to
    /// change the report file, which columns are offered, sorting, grouping or individual layout
    /// steps.
    /// </summary>
    [Serializable()]
    public abstract class GenReportCountSheetsInfo : IReportInfo
    {
        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportCountSheetsInfo));
        /// <summary>
        /// Filled on first read of ColumnList. These descriptor objects carry the IsShown flags
        /// that SetColumnVisibility writes and DumpIntoGenericObject reads, so they act as
        /// per-instance state between calls.
        /// </summary>
        private ReportParamColumn[] columnList;

        /// <summary>
        /// Values run from 1 to 23 without gaps, and GetColumn maps value n to ColumnList[n - 1],
        /// so the descriptor array must come out in this value order. Adding or moving a member
        /// also means updating SetColumnVisibility, GetOptionFilteredColumnList,
        /// RefreshParamEnabledColumns, GetColumnNumber and the hardcoded indexes in
        /// DumpIntoGenericObject.
        /// </summary>
        public enum ReportColumns : int
        {
            [ReportColumnAttribute("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3120, true, true, 0)]
            ItemNameDescription = 1,

            [ReportColumnAttribute("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0)]
            CategoryOrder = 2,

            [ReportColumnAttribute("Location", "Location", "Location", "Location", 1440, false, true, 0)]
            Location = 3,

            [ReportColumnAttribute("Sublocation", "Sublocation", "Sublocation", "Sublocation", 1200, false, true, 0)]
            Sublocation = 4,

            [ReportColumnAttribute("CountSheetNumber", "CountSheetNumber", "CountSheetNumber", "Count Sheet #", 1600, false, true, 0)]
            CountSheetNumber = 5,

            [ReportColumnAttribute("Status", "StrStatus", "Status", "Status", 1200, false, true, 0)]
            Status = 6,

            [ReportColumnAttribute("CountedBy", "CountedBy", "CountedBy", "Counted By", 3000, false, true, 0)]
            CountedBy = 7,

            [ReportColumnAttribute("CompletedDate", "StrCompletedDate", "CompletedDate", "Completed Date", 1500, false, true, 0)]
            CompletedDate = 8,

            [ReportColumnAttribute("StartedDate", "StrStartedDate", "StartedDate", "Started Date", 1500, false, true, 0)]
            StartedDate = 9,

            /// <summary>
            /// SnapshotQty, CountedQty, Adjustment and CuHAdjustmentLoss are the columns that also
            /// get a numeric value in DumpIntoGenericObject, besides their display string.
            /// </summary>
            [ReportColumnAttribute("SnapshotQty", "StrSnapshotQty", "SnapshotQty", "Snapshot Quantity", 1200, false, false, 1, true)]
            SnapshotQty = 10,

            [ReportColumnAttribute("CountedQty", "StrCountedQty", "CountedQty", "Counted Quantity", 1200, false, false, 1, true)]
            CountedQty = 11,

            [ReportColumnAttribute("Adjustment", "StrAdjustment", "Adjustment", "Adjustment", 1400, false, false, 1, true)]
            Adjustment = 12,

            /// <summary>
            /// The ten product custom columns pass an extra name argument and are offered only when
            /// the matching CustomFields.Instance flag is on, through DoEnableProductCustom1 to 10.
            /// </summary>
            [ReportColumnAttribute("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
            ProductCustom1 = 13,

            [ReportColumnAttribute("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
            ProductCustom2 = 14,

            [ReportColumnAttribute("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
            ProductCustom3 = 15,

            [ReportColumnAttribute("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
            ProductCustom4 = 16,

            [ReportColumnAttribute("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
            ProductCustom5 = 17,

            [ReportColumnAttribute("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
            ProductCustom6 = 18,

            [ReportColumnAttribute("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
            ProductCustom7 = 19,

            [ReportColumnAttribute("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
            ProductCustom8 = 20,

            [ReportColumnAttribute("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
            ProductCustom9 = 21,

            [ReportColumnAttribute("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
            ProductCustom10 = 22,
            
            [ReportColumnAttribute("CuHAdjustmentLoss", "StrCuHAdjustmentLoss", "CuHAdjustmentLoss", "Adjustment Loss", 1500, false, false, 2, true)]
            CuHAdjustmentLoss = 23
        }

        /// <summary>
        /// GetGroupByColumns and DumpIntoGenericObject compare the report's int groupBy against
        /// these values. None yields no grouping levels. Any value outside 1 to 5 gets null from
        /// GetGroupByColumns, and both of its callers then treat it the same as None.
        /// </summary>
        public enum GroupBy : int
        {
            [DescriptionAttribute("Location")]
            LocationAndSublocation = 1,

            [DescriptionAttribute("Category, Product")]
            CategoryProduct = 2,

            [DescriptionAttribute("Category")]
            Category = 3,

            [DescriptionAttribute("Count Sheet")]
            CountSheetNumber = 4,

            [DescriptionAttribute("None")]
            None = 5
        }

        /// <summary>
        /// Gets the information for each column of the report
        /// </summary>
        public ReportParamColumn[] ColumnList
        {
            get
            {
                // Built only on the first read; later reads return the same array, so changes made
                // to its elements persist for this instance.
                if (columnList == null)
                {
                    columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
                }
                return columnList;
            }

        }

        /// <summary>
        /// Accepts a boxed ReportColumns value or int and maps it to the zero-based slot; for
        /// example, CountSheetNumber (5) returns ColumnList[4]. Anything below 1 or above
        /// ColumnList.Length, such as 0 or 24 with the 23 columns here, returns null instead of
        /// throwing.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            int reportColumn = (int)value;

            if ((reportColumn <= 0) || (reportColumn > ColumnList.Length))
            {
                return null;
            }
            else
            {
                return ColumnList[reportColumn - 1];
            }
        }

        private EnumDisplay[] groupByList;
        /// <summary>
        /// Gets the possible options for grouping by
        /// </summary>
        public EnumDisplay[] GroupByList
        {
            get
            {
                if (groupByList == null)
                {
                    // Computed once per instance from the GroupBy enum and then reused on later
                    // reads.
                    groupByList = EnumDisplay.GetEnumDisplayList(typeof(ReportCountSheetsInfo.GroupBy));
                }
                return groupByList;
            }
        }

        /***********************************************************************************************
        * GenReportCountSheetsInfo Override Methods
        * ****************************************************************************************** */

        /// <summary>
        /// Gets the type of report.  This doesn't have to be the same as the report directory
        /// </summary>
        public virtual EnumReports.Enum ReportType
        {
            get { return EnumReports.Enum.CountSheets; }
        }

        /// <summary>
        /// Gets the name of the report file.
        /// </summary>
        public virtual string ReportFileName
        {
            get { return "CountSheets.rpt"; }
        }

        /// <summary>
        /// Gets the directory of the report file.
        /// </summary>
        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }

        public virtual string ReportFile
        {
            get
            {
                // With the default overrides this yields "Reports/CountSheets.rpt". A subclass
                // that overrides ReportDirectory or ReportFileName changes the path without having
                // to override this property.
                return string.Format("{0}/{1}", ReportDirectory, ReportFileName);
            }
        }

        /// <summary>
        /// Copies each Show flag from the parameter onto the shared column descriptors, then
        /// recounts the visible columns. It must run before DumpIntoGenericObject, which reads both
        /// IsShown and NumVisibleColumns. If more than 15 flags end up true, SetNumVisibleColumns
        /// throws after all flags have already been written.
        /// </summary>
        public virtual void SetColumnVisibility(ReportCountSheetsParam pm)
        {
            GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
            GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            GetColumn(ReportColumns.Sublocation).IsShown = pm.ShowSublocation;
            GetColumn(ReportColumns.CountSheetNumber).IsShown = pm.ShowCountSheetNumber;
            GetColumn(ReportColumns.Status).IsShown = pm.ShowStatus;
            GetColumn(ReportColumns.CountedBy).IsShown = pm.ShowCountedBy;
            GetColumn(ReportColumns.CompletedDate).IsShown = pm.ShowCompletedDate;
            GetColumn(ReportColumns.StartedDate).IsShown = pm.ShowStartedDate;
            GetColumn(ReportColumns.SnapshotQty).IsShown = pm.ShowSnapshotQty;
            GetColumn(ReportColumns.CountedQty).IsShown = pm.ShowCountedQty;
            GetColumn(ReportColumns.Adjustment).IsShown = pm.ShowAdjustment;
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
            GetColumn(ReportColumns.CuHAdjustmentLoss).IsShown = pm.ShowCuHAdjustmentLoss;
            SetNumVisibleColumns();
        }

        /// <summary>
        /// Hide and show the various group-by sections on the report.  A Location/Sublocation group only
        /// needs 1 level.  Whereas Category/Product may need 2 levels.
        /// One group section corresponds to two headers (header/footer).
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="report"></param>
        public virtual void ShowHideGroupSections(ReportCountSheetsParam pm, ReportDocument report)
        {
            // A null result, from a groupBy outside the enum, becomes an empty array so the length
            // checks below handle it like None.
            string[] groupColumns = GetGroupByColumns(pm.GroupBy);
            if (groupColumns == null) { groupColumns = new string[] { }; }
            bool atLeastOne = (groupColumns.Length >= 1);
            bool atLeastTwo = (groupColumns.Length >= 2);
            // Sections are paired per level: level 1 shows when there is at least one group
            // column, and level 2 only when there are two. For example, Category gives one column,
            // so section 1 shows and section 2 is suppressed. LocationAndSublocation shows both,
            // and None hides all four.
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !atLeastOne;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !atLeastOne;
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !atLeastTwo;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !atLeastTwo;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableItemNameDescription()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCategoryOrder()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableLocation()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableSublocation()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCountSheetNumber()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableStatus()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCountedBy()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCompletedDate()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableStartedDate()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableSnapshotQty()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCountedQty()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableAdjustment()
        {
            return true;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom1()
        {
            // Product custom columns default to the global custom-field switch rather than true. A
            // switched-off custom field is therefore left out of the offered options, and
            // RefreshParamEnabledColumns clears its Show flag.
            return CustomFields.Instance.ProductCustom1;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom2()
        {
            return CustomFields.Instance.ProductCustom2;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom3()
        {
            return CustomFields.Instance.ProductCustom3;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom4()
        {
            return CustomFields.Instance.ProductCustom4;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom5()
        {
            return CustomFields.Instance.ProductCustom5;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom6()
        {
            return CustomFields.Instance.ProductCustom6;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom7()
        {
            return CustomFields.Instance.ProductCustom7;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom8()
        {
            return CustomFields.Instance.ProductCustom8;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom9()
        {
            return CustomFields.Instance.ProductCustom9;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom10()
        {
            return CustomFields.Instance.ProductCustom10;
        }

        /// <summary>
        /// The custom report should override it to return false if not needed
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCuHAdjustmentLoss()
        {
            // Enabled by default like the fixed columns, unlike the product custom columns above.
            return true;
        }

        /// <summary>
        /// Cache behind OptionFilteredColumnList; null means it has not been built yet. It is not
        /// rebuilt when a DoEnable answer changes, so RefreshOptionFilteredColumnList has to be
        /// called after such a change.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList = null;

        /// <summary>
        /// See if any columns need to be filtered out of the list that's passed to the GUI.
        /// This should be called to update the value.
        /// </summary>
        /// <returns></returns>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            // Walks the DoEnable hooks in ReportColumns order and keeps each descriptor whose hook
            // returns true, so the result keeps column order. For example, with the default hooks
            // and all ten custom fields off, it holds the 13 fixed columns.
            List<ReportParamColumn> columnsList = new System.Collections.Generic.List<ReportParamColumn>();

            ReportParamColumn[] columns = ColumnList;

            if (DoEnableItemNameDescription())
            {
                columnsList.Add(GetColumn(ReportColumns.ItemNameDescription));
            }

            if (DoEnableCategoryOrder())
            {
                columnsList.Add(GetColumn(ReportColumns.CategoryOrder));
            }

            if (DoEnableLocation())
            {
                columnsList.Add(GetColumn(ReportColumns.Location));
            }

            if (DoEnableSublocation())
            {
                columnsList.Add(GetColumn(ReportColumns.Sublocation));
            }

            if (DoEnableCountSheetNumber())
            {
                columnsList.Add(GetColumn(ReportColumns.CountSheetNumber));
            }

            if (DoEnableStatus())
            {
                columnsList.Add(GetColumn(ReportColumns.Status));
            }

            if (DoEnableCountedBy())
            {
                columnsList.Add(GetColumn(ReportColumns.CountedBy));
            }

            if (DoEnableCompletedDate())
            {
                columnsList.Add(GetColumn(ReportColumns.CompletedDate));
            }

            if (DoEnableStartedDate())
            {
                columnsList.Add(GetColumn(ReportColumns.StartedDate));
            }

            if (DoEnableSnapshotQty())
            {
                columnsList.Add(GetColumn(ReportColumns.SnapshotQty));
            }

            if (DoEnableCountedQty())
            {
                columnsList.Add(GetColumn(ReportColumns.CountedQty));
            }

            if (DoEnableAdjustment())
            {
                columnsList.Add(GetColumn(ReportColumns.Adjustment));
            }

            if (DoEnableProductCustom1())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom1));
            }

            if (DoEnableProductCustom2())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom2));
            }

            if (DoEnableProductCustom3())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom3));
            }

            if (DoEnableProductCustom4())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom4));
            }

            if (DoEnableProductCustom5())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom5));
            }

            if (DoEnableProductCustom6())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom6));
            }

            if (DoEnableProductCustom7())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom7));
            }

            if (DoEnableProductCustom8())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom8));
            }

            if (DoEnableProductCustom9())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom9));
            }

            if (DoEnableProductCustom10())
            {
                columnsList.Add(GetColumn(ReportColumns.ProductCustom10));
            }

            if (DoEnableCuHAdjustmentLoss())
            {
                columnsList.Add(GetColumn(ReportColumns.CuHAdjustmentLoss));    
            }
            
            // A new array each call, but its elements are the same descriptor objects held in
            // ColumnList, since GetColumn returns ColumnList entries.
            return columnsList.ToArray();
        }

        /// <summary>
        /// Updates the columns that are filtered out.  If columns are filtered out based on
        /// other columns (say not shown in report), this function may need to be overridden
        /// and then refreshed.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            optionFilteredColumnList = GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Only ColumnList is walked. The filtered list still sees the new names because it holds
        /// the same descriptor objects.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn reportParamColumn in ColumnList)
            {
                reportParamColumn.RefreshColumnName();
            }
        }

        /// <summary>
        /// Virtual so a subclass can supply its own filtered list; the base version builds it on
        /// the first read.
        /// </summary>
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
        /// Enables and disables various columns depending on hidden fields, so
        /// that no checkmark will appear on the form.
        /// Do not disable anything in this function.
        /// In <b>RuntimeShowHideColumnsWidthFromXml</b>, the columns are chosen.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            // Parameters of any other type are ignored without error.
            if (!(param is ReportCountSheetsParam)) { return; }

            RefreshParamEnabledColumns(param as ReportCountSheetsParam);
        }

        /// <summary>
        /// Each pair first sets the Enable flag from the hook, then forces the Show flag off when
        /// the hook is false, so a column that cannot be chosen never stays checked. A true hook
        /// leaves the user's Show choice untouched. Each hook is called twice, so the Enable and
        /// Show results agree only if an override answers the same way both times.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportCountSheetsParam param)
        {
            // Initialize for first use for GUI (to work)
            param.EnableShowItemNameDescription = DoEnableItemNameDescription();
            if (!DoEnableItemNameDescription()) { param.ShowItemNameDescription = false; }

            param.EnableShowCategoryOrder = DoEnableCategoryOrder();
            if (!DoEnableCategoryOrder()) { param.ShowCategoryOrder = false; }

            param.EnableShowLocation = DoEnableLocation();
            if (!DoEnableLocation()) { param.ShowLocation = false; }

            param.EnableShowSublocation = DoEnableSublocation();
            if (!DoEnableSublocation()) { param.ShowSublocation = false; }

            param.EnableShowCountSheetNumber = DoEnableCountSheetNumber();
            if (!DoEnableCountSheetNumber()) { param.ShowCountSheetNumber = false; }

            param.EnableShowStatus = DoEnableStatus();
            if (!DoEnableStatus()) { param.ShowStatus = false; }

            param.EnableShowCountedBy = DoEnableCountedBy();
            if (!DoEnableCountedBy()) { param.ShowCountedBy = false; }

            param.EnableShowCompletedDate = DoEnableCompletedDate();
            if (!DoEnableCompletedDate()) { param.ShowCompletedDate = false; }

            param.EnableShowStartedDate = DoEnableStartedDate();
            if (!DoEnableStartedDate()) { param.ShowStartedDate = false; }

            param.EnableShowSnapshotQty = DoEnableSnapshotQty();
            if (!DoEnableSnapshotQty()) { param.ShowSnapshotQty = false; }

            param.EnableShowCountedQty = DoEnableCountedQty();
            if (!DoEnableCountedQty()) { param.ShowCountedQty = false; }

            param.EnableShowAdjustment = DoEnableAdjustment();
            if (!DoEnableAdjustment()) { param.ShowAdjustment = false; }

            param.EnableShowProductCustom1 = DoEnableProductCustom1();
            if (!DoEnableProductCustom1()) { param.ShowProductCustom1 = false; }

            param.EnableShowProductCustom2 = DoEnableProductCustom2();
            if (!DoEnableProductCustom2()) { param.ShowProductCustom2 = false; }

            param.EnableShowProductCustom3 = DoEnableProductCustom3();
            if (!DoEnableProductCustom3()) { param.ShowProductCustom3 = false; }

            param.EnableShowProductCustom4 = DoEnableProductCustom4();
            if (!DoEnableProductCustom4()) { param.ShowProductCustom4 = false; }

            param.EnableShowProductCustom5 = DoEnableProductCustom5();
            if (!DoEnableProductCustom5()) { param.ShowProductCustom5 = false; }

            param.EnableShowProductCustom6 = DoEnableProductCustom6();
            if (!DoEnableProductCustom6()) { param.ShowProductCustom6 = false; }

            param.EnableShowProductCustom7 = DoEnableProductCustom7();
            if (!DoEnableProductCustom7()) { param.ShowProductCustom7 = false; }

            param.EnableShowProductCustom8 = DoEnableProductCustom8();
            if (!DoEnableProductCustom8()) { param.ShowProductCustom8 = false; }

            param.EnableShowProductCustom9 = DoEnableProductCustom9();
            if (!DoEnableProductCustom9()) { param.ShowProductCustom9 = false; }

            param.EnableShowProductCustom10 = DoEnableProductCustom10();
            if (!DoEnableProductCustom10()) { param.ShowProductCustom10 = false; }

            param.EnableShowCuHAdjustmentLoss = DoEnableCuHAdjustmentLoss();

            // CuHAdjustmentLoss is enabled by default, so this clear only happens when a subclass
            // turns it off.
            if (!DoEnableCuHAdjustmentLoss()) 
            { param.ShowCuHAdjustmentLoss = false; }
        }

        /// <summary>
        /// Reorders the report list by the chosen sort columns and returns it
        /// </summary>
        /// <param name="pm"></param>
        /// <returns></returns>
        public virtual List<ReportCountSheets> GetSortedList(ReportCountSheetsParam pm, ReportCountSheetsList reportList)
        {
            List<ReportCountSheets> list = reportList.ExportToList();

            // Up to three keys are added in SortBy1, SortBy2, SortBy3 order, and a null key is
            // skipped. For example, with SortBy1 = Location and SortBy2 = CountSheetNumber, the
            // comparator receives Location's SortPropertyName and SortAsc first, then
            // CountSheetNumber's. If SortBy1 is null and SortBy2 is set, SortBy2 becomes the first
            // key.
            List<ReportComparator<ReportCountSheets>.PropertyAndDirection> comparatorList = new List<ReportComparator<ReportCountSheets>.PropertyAndDirection>();

            if (pm.SortBy1 != null)
            {
                comparatorList.Add(new ReportComparator<ReportCountSheets>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            }

            if (pm.SortBy2 != null)
            {
                comparatorList.Add(new ReportComparator<ReportCountSheets>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            }

            if (pm.SortBy3 != null)
            {
                comparatorList.Add(new ReportComparator<ReportCountSheets>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
            }

            // List.Sort is not stable, so rows that are equal on every chosen key may come out in
            // any order.
            list.Sort(new ReportComparator<ReportCountSheets>(comparatorList));

            return list;
        }

        /// <summary>
        /// Subclasses fetch the rows for the given parameter here; PrepareReport calls it once per
        /// report.
        /// </summary>
        public abstract ReportCountSheetsList GetReportList(ReportCountSheetsParam pm);

        /// <summary>
        /// Gives callers a fresh parameter object of the type the typed overloads expect.
        /// </summary>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportCountSheetsParam();   
        }


        /// <summary>
        /// Uses generics to pass in the list to the report document.  Sets the summary info.  Hides
        /// extra columns and changes the sizing.
        /// </summary>
        /// <param name="param"></param>
        /// <param name="report"></param>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            // Non-count-sheet parameters are ignored, and the ReportManipulator returned by the
            // typed overload is dropped here.
            if (!(param is ReportCountSheetsParam)) { return; }

            PrepareReport(param as ReportCountSheetsParam, report);
        }

        /// <summary>
        /// Uses generics to pass in the list to the report document.  Sets the summary info.  Hides
        /// extra columns and changes the sizing.
        /// </summary>
        /// <param name="param"></param>
        /// <param name="report"></param>
        public virtual ReportManipulator PrepareReport(ReportCountSheetsParam param, ReportDocument report)
        {
            // The final orientation follows IsLandscape, since both branches below replace the
            // default set here.
            report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;

            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
            }

            // The manipulator receives the same ColumnList objects whose IsShown flags
            // SetColumnVisibility sets below, so its Runtime methods see the flags for this
            // report.
            ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);

            ReportCountSheetsList reportList = GetReportList(param);
            List<ReportCountSheets> reportArrayList = GetSortedList(param, reportList);

            // Must run before the loop below, because DumpIntoGenericObject sizes each row by
            // NumVisibleColumns and fills only the columns marked shown. Choosing more than 15
            // columns throws here, before any data source is set.
            SetColumnVisibility(param);

            List<GenericReportBO> genericList = new List<GenericReportBO>();
            foreach (ReportCountSheets orig in reportArrayList)
            {
                genericList.Add(DumpIntoGenericObject(orig, param.GroupBy));
            }
            // The report is bound to the packed generic rows, not to ReportCountSheets objects;
            // the manipulator steps that follow work on the bound report.
            report.SetDataSource(genericList);
            // The second argument tells the manipulator whether any rows were returned.
            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, (reportArrayList.Count > 0));
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            // Sets the GroupBy1 and GroupBy2 report parameters and then suppresses unused group
            // sections. Both steps derive from GetGroupByColumns, so they match the group keys
            // written into each row.
            this.SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);
            return reportManipulator;
        }

        /// <summary>
        /// Every report should have the report parameters to show the group by sections,
        /// especially for reports that can do multiple group bys.
        /// </summary>
        /// <param name="groupBy"></param>
        /// <param name="report"></param>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            // For example, Category gives {"StrCategoryOrder"}, so GroupBy1 gets that name and
            // GroupBy2 an empty string. None or an unknown value sets both to empty strings. Both
            // parameters are assigned on every path.
            string[] groupByColumns = GetGroupByColumns(groupBy);

            if (groupByColumns == null) { groupByColumns = new string[] { }; }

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
        /// Virtual hook so a subclass can change or skip running-total alignment; by default it
        /// only delegates to the manipulator.
        /// </summary>
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }



        /// <summary>
        /// Count of shown columns from the last SetNumVisibleColumns call. It stays 0 until
        /// SetColumnVisibility has run, and the public setter can overwrite it.
        /// </summary>
        private int _NumVisibleColumns = 0;

        public int NumVisibleColumns
        {
            get { return _NumVisibleColumns; }
            set { _NumVisibleColumns = value; }
        }

        /// <summary>
        /// Sets _NumVisibleColumns, to be used when dumping columns into generic order in RuntimeShowHideColumns.
        /// Also throws an exception if more than 15 columns are visible, which is the maximum that crystal
        /// reports will show per page
        /// </summary>
        /// <exception cref="ReportTooManyColumnsException">If they value is more than 15, which is the Crystal Reports max</exception>
        private void SetNumVisibleColumns()
        {
            // Counts IsShown across every descriptor in ColumnList. For example, 16 shown columns
            // store 16 and then throw, so the stored count is updated even when the call fails.
            int count = 0;

            foreach (ReportParamColumn pc in ColumnList)
            {
                if (pc.IsShown)
                {
                    count++;
                }
            }

            _NumVisibleColumns = count;

            if (_NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }


        /// <summary>
        /// Must be kept in the same order as in ColumnList.
        /// </summary>
        /// <param name="orig"></param>
        /// <returns></returns>
        public virtual GenericReportBO DumpIntoGenericObject(ReportCountSheets orig, int groupBy)
        {
            // Each shown column advances CurrentColumn before writing, so shown values fill
            // consecutive slots in ColumnList order and hidden columns leave no gap. For example,
            // with only Location and Status shown, Location takes the first advanced slot and
            // Status the next. The hardcoded indexes 0 to 22 equal the ReportColumns value minus
            // one.
            GenericReportBO bo = new GenericReportBO(this.NumVisibleColumns);

            if (ColumnList[0].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ItemNameDescription);
            }

            if (ColumnList[1].IsShown)
            {
                bo.CurrentColumn++;
                // The CategoryOrder column shows CategoryName as its text; the category order
                // itself is used only as a group key below.
                bo.SetCurrentData(orig.CategoryName);
            }

            if (ColumnList[2].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.Location);
            }

            if (ColumnList[3].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.Sublocation);
            }

            if (ColumnList[4].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.CountSheetNumber);
            }

            if (ColumnList[5].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.StrStatus);
            }

            if (ColumnList[6].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.CountedBy);
            }

            if (ColumnList[7].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.StrCompletedDate);
            }

            if (ColumnList[8].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.StrStartedDate);
            }

            if (ColumnList[9].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.StrSnapshotQty);
                // Quantity columns store both the formatted string and a numeric value. Both calls
                // follow the same increment, so they land in the same slot.
                bo.SetCurrentNumeric(orig.NnSnapshotQty);
            }

            if (ColumnList[10].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.StrCountedQty);
                bo.SetCurrentNumeric(orig.NnCountedQty);
            }

            if (ColumnList[11].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.StrAdjustment);
                bo.SetCurrentNumeric(orig.NnAdjustment);
            }

            // Indexes 12 to 21 are ProductCustom1 to ProductCustom10, written as text only with no
            // numeric value.
            if (ColumnList[12].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom1);
            }

            if (ColumnList[13].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom2);
            }

            if (ColumnList[14].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom3);
            }

            if (ColumnList[15].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom4);
            }

            if (ColumnList[16].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom5);
            }

            if (ColumnList[17].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom6);
            }

            if (ColumnList[18].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom7);
            }

            if (ColumnList[19].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom8);
            }

            if (ColumnList[20].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom9);
            }

            if (ColumnList[21].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.ProductCustom10);
            }

            // Index 22 is CuHAdjustmentLoss (value 23), the last descriptor, numeric like the
            // quantity columns.
            if (ColumnList[22].IsShown)
            {
                bo.CurrentColumn++;
                bo.SetCurrentData(orig.StrCuHAdjustmentLoss);
                bo.SetCurrentNumeric(orig.NnCuHAdjustmentLoss);
            }

            // Group keys are set regardless of column visibility, so a report can group by
            // Location even when the Location column is hidden. For this option, the key and the
            // display text are the same strings.
            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.LocationAndSublocation)
            {
                bo.GroupBy1 = orig.Location;
                bo.GroupBy2 = orig.Sublocation;
                bo.GroupByDisplay1 = bo.GroupBy1;
                bo.GroupByDisplay2 = bo.GroupBy2;

            }

            // The first level is keyed on StrCategoryOrder but displays CategoryName, so groups
            // follow category order while the header shows the name. The second level is the item.
            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.CategoryProduct)
            {
                bo.GroupBy1 = orig.StrCategoryOrder;
                bo.GroupBy2 = orig.ItemNameDescription;
                bo.GroupByDisplay1 = orig.CategoryName;
                bo.GroupByDisplay2 = orig.ItemNameDescription;

            }

            // Single-level form of the category grouping; GroupBy2 and GroupByDisplay2 are left
            // unset.
            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.Category)
            {
                bo.GroupBy1 = orig.StrCategoryOrder;
                bo.GroupByDisplay1 = orig.CategoryName;
            }

            // Groups by sheet number, with the number itself as the header text.
            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.CountSheetNumber)
            {
                bo.GroupBy1 = orig.CountSheetNumber;
                bo.GroupByDisplay1 = bo.GroupBy1;
                bo.GroupByDisplay2 = bo.GroupBy2;
            }

            // For None or any other value, no group fields are written.
            return bo;
        }



        /// <summary>
        /// Maps a column key name to its ReportColumns value; for example, "Sublocation" gives 4,
        /// which GetColumn turns into ColumnList[3]. The keys equal the enum member names. The
        /// string switch is case-sensitive, so null, unknown or differently cased names return
        /// null.
        /// </summary>
        public virtual int? GetColumnNumber(string columnName)
        {
         

            switch (columnName)
            {
                case "ItemNameDescription":
                    return 1;
                case "CategoryOrder":
                    return 2;
                case "Location":
                    return 3;
                case "Sublocation":
                    return 4;
                case "CountSheetNumber":
                    return 5;
                case "Status":
                    return 6;
                case "CountedBy":
                    return 7;
                case "CompletedDate":
                    return 8;
                case "StartedDate":
                    return 9;
                case "SnapshotQty":
                    return 10;
                case "CountedQty":
                    return 11;
                case "Adjustment":
                    return 12;
                case "ProductCustom1":
                    return 13;
                case "ProductCustom2":
                    return 14;
                case "ProductCustom3":
                    return 15;
                case "ProductCustom4":
                    return 16;
                case "ProductCustom5":
                    return 17;
                case "ProductCustom6":
                    return 18;
                case "ProductCustom7":
                    return 19;
                case "ProductCustom8":
                    return 20;
                case "ProductCustom9":
                    return 21;
                case "ProductCustom10":
                    return 22;
                case "CuHAdjustmentLoss":
                    return 23;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the columns to group by for the given group-by option
        /// </summary>
        /// <param name="groupBy"></param>
        /// <returns></returns>
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            // Returns the property names used as group keys, in level order, matching the GroupBy1
            // and GroupBy2 values DumpIntoGenericObject fills. LocationAndSublocation and
            // CategoryProduct give two names, Category and CountSheetNumber one, None an empty
            // array, and any other value null.
            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.LocationAndSublocation)
            {
                return "Location,Sublocation".Split(new char[] { ',' });
            }

            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.CategoryProduct)
            {
                return "StrCategoryOrder,ItemNameDescription".Split(new char[] { ',' });
            }
            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.Category)
            {
                return "StrCategoryOrder".Split(new char[] { ',' });
            }
            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.CountSheetNumber)
            {
                return new string[] { "CountSheetNumber" };
            }
            if (groupBy == (int)ReportCountSheetsInfo.GroupBy.None)
            {
                return new string[] {};
            }
            else
            {
                return null;
            }
        }
    }
}
