/*
 * Drives an inventory-by-location Crystal report: two enums describe fourteen selectable columns
 * and three grouping modes, and the class turns a parameter object into a sorted, flattened data
 * source and then configures the loaded report document. PrepareReport is the main path: it
 * fetches rows through the abstract GetReportList, sorts them by up to three chosen columns,
 * applies column visibility, copies each row into a GenericReportBO, and then adjusts the document
 * through a ReportManipulator plus the group-parameter and section helpers. The lazily built
 * ColumnList is shared state, because SetColumnVisibility writes IsShown on its entries and the
 * flattening code reads it back.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Module
{
    public abstract class GenReportInventoryByLocationInfo : IReportInfo
    {
        [NonSerialized] protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof (ReportInventoryByLocationInfo));

        #region Enums

        /// <summary>
        /// Values are stored as plain ints in the parameter's GroupBy and compared by cast in
        /// GetGroupByColumns and DumpIntoGenericObject. Numbering starts at 1, so 0 or any number
        /// outside 1 to 3 matches no mode, and GetGroupByColumns returns null for it.
        /// </summary>
        public enum GroupBy
        {
            [System.ComponentModel.Description("Category")] Category = 1,
            [System.ComponentModel.Description("Location")] Location = 2,
            [System.ComponentModel.Description("None")] None = 3,

        } // enum GroupBy

        /// <summary>
        /// Enum values double as 1-based positions. GetColumn and DumpIntoGenericObject both read
        /// ColumnList[value - 1], so members must stay in order starting at 1. GetColumnNumber's
        /// switch must also be kept in step whenever a member is added or moved. The attribute
        /// arguments are read by ReportParamColumn.GetReportParamColumns to build each column.
        /// </summary>
        public enum ReportColumns
        {
            [ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3000)]
            ItemNameDescription = 1,
            [ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680)]
            CategoryOrder,
            [ReportColumn("Location", "Location", "Location", "Location", 3000,false)]
                Location,
            [ReportColumn("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
            ProductCustom1,
            [ReportColumn("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
            ProductCustom2,
            [ReportColumn("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
            ProductCustom3,
            [ReportColumn("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
            ProductCustom4,
            [ReportColumn("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
            ProductCustom5,
            [ReportColumn("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
            ProductCustom6,
            [ReportColumn("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
            ProductCustom7,
            [ReportColumn("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
            ProductCustom8,
            [ReportColumn("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
            ProductCustom9,
            [ReportColumn("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
            ProductCustom10,
            /// <summary>
            /// The second argument matches the property that DumpIntoGenericObject writes as cell
            /// text: StrQuantity here, and CategoryName for CategoryOrder. The numeric Quantity is
            /// stored separately beside it.
            /// </summary>
            [ReportColumn("Quantity", "StrQuantity", "Quantity", "Quantity", 1500, false, false, 1, true)]
            Quantity

        } // enum ReportColumns

        #endregion

        #region Column Setup

        /// <summary>
        /// Built once per instance and then reused, so IsShown changes made by SetColumnVisibility
        /// stay on these same objects for later calls on the instance.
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
        /// Unboxes the argument as int, so it accepts either a boxed ReportColumns or a boxed int;
        /// any other boxed type makes the unboxing throw. The value is a 1-based position:
        /// ReportColumns.Quantity (14) returns ColumnList[13], while 0, negative values or anything
        /// above Length return null.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            int v = (int) value;
            if (v <= 0 || v > ColumnList.Length) return null;
            return ColumnList[v - 1];
        }

        #endregion

        #region Group By Setup

        private EnumDisplay[] groupByList;
        /// <summary>
        /// Display list of the GroupBy members, built on first access and cached per instance like
        /// ColumnList.
        /// </summary>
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

        #region Report and File Management

        public virtual EnumReports.Enum ReportType
        {
            get { return EnumReports.Enum.InventoryByLocation; }
        }

        public virtual string ReportFileName
        {
            get { return "InventoryByLocation.rpt"; }
        }

        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }

        /// <summary>
        /// Joins directory and file name with a forward slash. With the defaults this yields
        /// Reports/InventoryByLocation.rpt, and overriding either part changes the result.
        /// </summary>
        public virtual string ReportFile
        {
            get
            {
                return String.Format("{0}/{1}", ReportDirectory, ReportFileName);
            }
        }

        #endregion

        #region Other Methods

        #region Column Methods

        /// <summary>
        /// Copies each Show flag from the parameters onto the matching shared column, then recounts
        /// the shown columns. Because the recount can throw ReportTooManyColumnsException, a
        /// failure still leaves the IsShown flags already updated.
        /// </summary>
        public virtual void SetColumnVisibility(ReportInventoryByLocationParam pm)
        {
            GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
            GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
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

            SetNumVisibleColumns();
        }

        /// <summary>
        /// Suppresses the first group header and footer pair when there is no grouping column, and
        /// the second pair when there are fewer than two. For example, GroupBy.Location yields one
        /// column, so level 1 shows and level 2 is suppressed. The four sections are looked up by
        /// these exact names in the report definition.
        /// </summary>
        public virtual void ShowHideGroupSections(ReportInventoryByLocationParam pm, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
        {
            string[] groups = GetGroupByColumns(pm.GroupBy);
            // A null from an unrecognised group value is treated as no grouping, which suppresses
            // both levels.
            if (groups == null) groups = new string[0];

            bool showGroup1 = groups.Length >= 1;
            bool showGroup2 = groups.Length >= 2;

            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = (!showGroup1);
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = (!showGroup1);
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = (!showGroup2);
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = (!showGroup2);
        }

        /// <summary>
        /// The fixed columns are enabled unconditionally here but are virtual. An override changes
        /// both the offered column list and the enable flags written into the parameter object.
        /// </summary>
        public virtual bool DoEnableItemNameDescription()
        {
            return true;
        }

        public virtual bool DoEnableCategoryOrder() { return true; }

        public virtual bool DoEnableLocation()
        {
            return true;
        }

        /// <summary>
        /// Each custom column is offered only when the matching flag on the CustomFields singleton
        /// is set.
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

        public virtual bool DoEnableQuantity()
        {
            return true;
        }

        /// <summary>
        /// Builds the offered subset in enum order by asking each DoEnable hook. For example, with
        /// only ProductCustom2 enabled among the custom fields, the result is ItemNameDescription,
        /// CategoryOrder, Location, ProductCustom2, Quantity. The entries are the same objects held
        /// in ColumnList, so visibility changes show through both.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            List<ReportParamColumn> newCols = new List<ReportParamColumn>();

            ReportParamColumn[] colList = ColumnList; // ensure columnlist is loaded

            if (DoEnableItemNameDescription())
            {
                newCols.Add(GetColumn(ReportColumns.ItemNameDescription));
            }

            if (DoEnableCategoryOrder())
            {
                newCols.Add(GetColumn(ReportColumns.CategoryOrder));
            }

            if (DoEnableLocation())
            {
                newCols.Add(GetColumn(ReportColumns.Location));
            }

            if (DoEnableProductCustom1())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom1));
            }

            if (DoEnableProductCustom2())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom2));
            }

            if (DoEnableProductCustom3())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom3));
            }

            if (DoEnableProductCustom4())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom4));
            }

            if (DoEnableProductCustom5())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom5));
            }
            if (DoEnableProductCustom6())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom6));
            }

            if (DoEnableProductCustom7())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom7));
            }

            if (DoEnableProductCustom8())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom8));
            }

            if (DoEnableProductCustom9())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom9));
            }

            if (DoEnableProductCustom10())
            {
                newCols.Add(GetColumn(ReportColumns.ProductCustom10));
            }

            if (DoEnableQuantity())
            {
                newCols.Add(GetColumn(ReportColumns.Quantity));
            }

            return newCols.ToArray();
        }

        /// <summary>
        /// Recomputes the cached list. OptionFilteredColumnList otherwise keeps its first result
        /// even after a CustomFields flag or an overridden DoEnable hook starts answering
        /// differently.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            optionFilteredColumnList = GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Asks every column, whether offered or not, to refresh its own name.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn col in ColumnList)
            {
                col.RefreshColumnName();
            }
        }

        /// <summary>
        /// Cache behind OptionFilteredColumnList, filled on first read. It is protected so
        /// subclasses can reset or replace it.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList;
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
        /// Parameter objects of any other type are ignored rather than rejected.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportInventoryByLocationParam)) return;
            RefreshParamEnabledColumns(param as ReportInventoryByLocationParam);
        }

        /// <summary>
        /// Mirrors each DoEnable result into the parameter's Enable flag, and forces the Show flag
        /// off when the column is disabled. This way a column ticked before its custom field was
        /// turned off cannot later be shown by SetColumnVisibility. Each hook is called twice per
        /// column, so overrides must give the same answer on both calls.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportInventoryByLocationParam param)
        {
            param.EnableShowItemNameDescription = DoEnableItemNameDescription();
            if (!DoEnableItemNameDescription()) param.ShowItemNameDescription = false;

            param.EnableShowCategoryOrder = DoEnableCategoryOrder();
            if (!DoEnableCategoryOrder()) param.ShowCategoryOrder = false;

            param.EnableShowLocation = DoEnableLocation();
            if (!DoEnableLocation()) param.ShowLocation = false;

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

            param.EnableShowQuantity = DoEnableQuantity();
            if (!DoEnableQuantity()) param.ShowQuantity = false;
        }

        #endregion

        #region Report Stuff

        /// <summary>
        /// Subclasses supply the unsorted rows for the given filters. PrepareReport calls this once
        /// per preparation.
        /// </summary>
        public abstract ReportInventoryByLocationList GetReportList(ReportInventoryByLocationParam pm);

        /// <summary>
        /// Copies the rows into a plain list and sorts it with ReportComparator using up to three
        /// keys, in priority order SortBy1, SortBy2, SortBy3. Each key takes its property and
        /// direction from the column's SortPropertyName and SortAsc. Null entries are skipped, so
        /// with none set the comparator receives an empty key list.
        /// </summary>
        public virtual List<ReportInventoryByLocation> GetSortedList(ReportInventoryByLocationParam pm, ReportInventoryByLocationList reportList)
        {
            List<ReportInventoryByLocation> list = reportList.ExportToList();

            List<ReportComparator<ReportInventoryByLocation>.PropertyAndDirection> propertyList = new List<ReportComparator<ReportInventoryByLocation>.PropertyAndDirection>();

            if (pm.SortBy1 != null)
            {
                propertyList.Add(new ReportComparator<ReportInventoryByLocation>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            }

            if (pm.SortBy2 != null)
            {
                propertyList.Add(new ReportComparator<ReportInventoryByLocation>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            }

            if (pm.SortBy3 != null)
            {
                propertyList.Add(new ReportComparator<ReportInventoryByLocation>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
            }

            // List.Sort is not a stable sort, so rows that are equal on every chosen key may come
            // out in any order.
            list.Sort(new ReportComparator<ReportInventoryByLocation>(propertyList));

            return list;
        }

        public virtual IReportParam GetNewParamObject()
        {
            return new ReportInventoryByLocationParam();
        }

        /// <summary>
        /// Overload for the IReportParam interface. It does nothing for other parameter types and
        /// discards the ReportManipulator returned by the typed overload.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
        {
            if (!(param is ReportInventoryByLocationParam)) return;
            PrepareReport(param as ReportInventoryByLocationParam, report);
        }

        /// <summary>
        /// The order of steps matters. SetColumnVisibility must run before the flattening loop,
        /// because DumpIntoGenericObject sizes each GenericReportBO from NumVisibleColumns and
        /// reads IsShown. SetDataSource comes before the runtime calls that adjust the loaded
        /// document. The manipulator works on the shared ColumnList and is returned so callers can
        /// keep using it.
        /// </summary>
        public virtual ReportManipulator PrepareReport(ReportInventoryByLocationParam param, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
        {
            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation;
            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            }

            ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);
            ReportInventoryByLocationList allList = GetReportList(param);

            List<ReportInventoryByLocation> reportList = GetSortedList(param, allList);

            SetColumnVisibility(param);

            List<GenericReportBO> boList = new List<GenericReportBO>();
            foreach (ReportInventoryByLocation rbo in reportList)
            {
                // Each row becomes a GenericReportBO whose cells hold only the shown columns, in
                // enum order, plus group keys for the selected grouping.
                boList.Add(DumpIntoGenericObject(rbo, param.GroupBy));
            }

            report.SetDataSource(boList);

            // RUNTIME SETTINGS

            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, (reportList.Count > 0));
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            // The group parameters and the section suppression both derive from GetGroupByColumns
            // for the same GroupBy value, so the parameters and the visible group levels always
            // agree.
            SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);

            return reportManipulator;
        }

        /// <summary>
        /// Feeds the grouping field names into the report parameters GroupBy1 and GroupBy2, passing
        /// an empty string for each unused level. For example, GroupBy.Category sets GroupBy1 to
        /// StrCategoryOrder and leaves GroupBy2 empty, while GroupBy.None or an unknown value
        /// blanks both.
        /// </summary>
        public virtual void SetReportGroupByParameters(int groupBy, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
        {
            string[] groups = GetGroupByColumns(groupBy);

            if (groups == null) groups = new string[0];

            if (groups.Length >= 1)
            {
                report.SetParameterValue("GroupBy1", groups[0]);

            }
            else
            {
                report.SetParameterValue("GroupBy1", "");
            }

            if (groups.Length >= 2)
            {
                report.SetParameterValue("GroupBy2", groups[1]);

            }
            else
            {
                report.SetParameterValue("GroupBy2", "");
            }
        }

        /// <summary>
        /// Virtual hook so subclasses can replace or extend running-total alignment; the base
        /// version delegates straight to the manipulator.
        /// </summary>
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        /// <summary>
        /// Publicly settable, but SetColumnVisibility overwrites it on every call.
        /// DumpIntoGenericObject uses it to size each row object.
        /// </summary>
        public int NumVisibleColumns
        {
            get { return _NumVisibleColumns; }
            set { _NumVisibleColumns = value; }
        }
        private int _NumVisibleColumns;
        /// <summary>
        /// Counts shown columns across the whole ColumnList and stores the count before checking
        /// the limit. After the exception the property therefore still holds the oversized count:
        /// 16 shown columns stores 16 and then throws with 15.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            int count = 0;

            foreach (ReportParamColumn pm in ColumnList)
            {
                if (pm.IsShown) ++count;
            }
            _NumVisibleColumns = count;

            if (_NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }

        /// <summary>
        /// Fills cells from left to right. CurrentColumn is incremented before each SetCurrentData,
        /// so only shown columns take a slot. For example, with ItemNameDescription, Location and
        /// Quantity shown, they fill the first, second and third slots of a three-column object.
        /// Each check indexes ColumnList by enum value minus one, the same mapping GetColumn uses.
        /// </summary>
        public virtual GenericReportBO DumpIntoGenericObject(ReportInventoryByLocation orig, int groupBy)
        {
            GenericReportBO target = new GenericReportBO(NumVisibleColumns);

            if (ColumnList[(int)ReportColumns.ItemNameDescription - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ItemNameDescription);
            }

            if (ColumnList[(int) ReportColumns.CategoryOrder - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.CategoryName);
            }

            if (ColumnList[(int)ReportColumns.Location - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.Location);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom1 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom1);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom2 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom2);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom3 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom3);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom4 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom4);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom5 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom5);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom6 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom6);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom7 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom7);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom8 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom8);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom9 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom9);
            }

            if (ColumnList[(int) ReportColumns.ProductCustom10 - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.ProductCustom10);
            }

            if (ColumnList[(int) ReportColumns.Quantity - 1].IsShown)
            {
                target.CurrentColumn++;
                target.SetCurrentData(orig.StrQuantity);
                target.SetCurrentNumeric(orig.Quantity);
            }

            // Only Category and Location set group keys; None or any other value leaves them
            // untouched. Category keys on StrCategoryOrder but displays CategoryName.
            if (groupBy == (int) GroupBy.Category)
            {
                target.GroupBy1 = orig.StrCategoryOrder;
                target.GroupByDisplay1 = orig.CategoryName;
            }
            if (groupBy == (int)GroupBy.Location)
            {
                // The location text serves as both group key and display text.
                target.GroupBy1 = orig.Location;
                target.GroupByDisplay1 = target.GroupBy1;
                target.GroupByDisplay2 = target.GroupBy2;
            }

            return target;
        }

        /// <summary>
        /// Maps a column name to its ReportColumns value, from 1 for ItemNameDescription through 14
        /// for Quantity. Matching is case-sensitive, and any other name, including a property name
        /// such as CategoryName or a null name, falls to the default and gives null.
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
                case "ProductCustom1":
                    return 4;
                case "ProductCustom2":
                    return 5;
                case "ProductCustom3":
                    return 6;
                case "ProductCustom4":
                    return 7;
                case "ProductCustom5":
                    return 8;
                case "ProductCustom6":
                    return 9;
                case "ProductCustom7":
                    return 10;
                case "ProductCustom8":
                    return 11;
                case "ProductCustom9":
                    return 12;
                case "ProductCustom10":
                    return 13;
                case "Quantity":
                    return 14;

                default: return null;
            }
        }

        /// <summary>
        /// Returns the data field names used as group keys: one for Category or Location, an empty
        /// array for None, and null for any other value. Both callers turn the null into an empty
        /// array. Splitting the literal on commas yields the single element StrCategoryOrder; a
        /// comma-separated literal would yield several levels, of which the callers use only the
        /// first two.
        /// </summary>
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            if (groupBy == (int)GroupBy.Category)
            {
                return "StrCategoryOrder".Split(',');
            }

            if (groupBy == (int)GroupBy.Location)
            {
                return new string[]{"Location"};
            }

            if (groupBy == (int)GroupBy.None)
            {
                return new string[0];
            }

            return null;
        }
        #endregion

        #endregion
    } // class GenReportInventoryByLocationInfo
} // namespace
