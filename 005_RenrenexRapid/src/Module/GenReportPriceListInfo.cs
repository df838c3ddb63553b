/*
 * Prepares a Crystal Reports price list. A subclass supplies the rows; they are sorted by up to
 * three chosen columns, flattened into generic row objects that hold only the visible columns, and
 * bound to the report document. The columns come from an enum whose attributes build a lazily
 * cached array, and each enum value minus one is that column's position in the array; GetColumn,
 * the literal indices in DumpIntoGenericObject and GetColumnNumber all rely on this. Enable hooks
 * decide which columns the parameter object may show, and the show flags then set IsShown on the
 * shared cached columns. PrepareReport fixes the order: visibility is set before rows are
 * flattened, and the report manipulator then adjusts layout, grouping, formatting and colours.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using log4net;
using Renrenex.Rapid.Base;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Renrenex.Rapid.Module
{
   /// <summary>
   /// Abstract base for the price list report. GetReportList is the only member a subclass must
   /// supply; nearly everything else is virtual, so a subclass can change the file location, the
   /// enabled columns, the grouping or how rows are flattened.
   /// </summary>
   public abstract class GenReportPriceListInfo : IReportInfo
   {
      [NonSerialized]
      protected static readonly ILog log = LogManager.GetLogger(typeof(ReportPriceListInfo));


      #region ReportColumns
      /// <summary>
      /// Values start at 1 and run to 18 without gaps. GetColumn reads ColumnList at value minus
      /// one, so it assumes ColumnList keeps declaration order. DumpIntoGenericObject reads
      /// positions 0 to 17 by literal index, and GetColumnNumber returns the same numbers. Adding
      /// or reordering a member means updating all of these together.
      /// </summary>
      public enum ReportColumns
      {
         [ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3000, true, true, 0, false)]
         ItemNameDescription = 1,
         [ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
         CategoryOrder,
         [ReportColumn("Uom", "Uom", "Uom", "Unit of Measure", 3000, false, true, 0, false)]
         Uom,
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
         /// For the five price columns, the second argument names a Str-prefixed property. Those
         /// are the same display strings DumpIntoGenericObject writes for these columns.
         /// </summary>
         [ReportColumn("CuFBasePrice", "StrCuFBasePrice", "CuFBasePrice", "Price", 1500, false, false, 0, true)]
         CuFBasePrice,
         [ReportColumn("CuFDiscountedPrice", "StrCuFDiscountedPrice", "CuFDiscountedPrice", "Discounted Price", 1500, false, false, 0, true)]
         CuFDiscountedPrice,
         [ReportColumn("CuHBasePrice", "StrCuHBasePrice", "CuHBasePrice", "Price (Home)", 1500, false, false, 0, true)]
         CuHBasePrice,
         [ReportColumn("CuHDiscountedPrice", "StrCuHDiscountedPrice", "CuHDiscountedPrice", "Discounted Price (Home)", 1500, false, false, 0, true)]
         CuHDiscountedPrice,
         [ReportColumn("CuHUnitCost", "StrCuHUnitCost", "CuHUnitCost", "Unit Cost", 1500, false, false, 0, true)]
         CuHUnitCost,

      }
      #endregion //ReportColumns
      private ReportParamColumn[] columnList;
      /// <summary>
      /// Built once and then reused. The same column instances come back on every read, so IsShown
      /// values written by SetColumnVisibility stay on this object until the next call overwrites
      /// them.
      /// </summary>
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
      /// Maps an enum value to its column by position. For example, ReportColumns.Uom is 3, so this
      /// returns ColumnList[2]. Values below 1 or above the array length return null. The argument
      /// must box an int or an int-based enum, because the unboxing cast throws for any other type.
      /// </summary>
      public ReportParamColumn GetColumn(object value)
      {
         int index = (int)value;
         if (index <= 0 || index > this.ColumnList.Length)
         {
            return null;
         }
         return this.ColumnList[index - 1];
      }

      /// <summary>
      /// The parameter object stores the choice as an int, and callers compare it against these
      /// values. The Description texts feed GroupByList.
      /// </summary>
      public enum GroupBy
      {
         [Description("Category")]
         Category = 1,
         [Description("None")]
         None = 2,
      }
      private EnumDisplay[] groupByList;
      /// <summary>
      /// Lazily cached display list built from the GroupBy enum and its Description attributes.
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

      /// <summary>
      /// Supplies the unsorted rows. PrepareReport calls it once per report, after setting the
      /// orientation and before sorting.
      /// </summary>
      public abstract ReportPriceListList GetReportList(ReportPriceListParam pm);

      protected GenReportPriceListInfo() { }

      public virtual EnumReports.Enum ReportType
      {
         get { return EnumReports.Enum.PriceList; }
      }

      public virtual string ReportFileName
      {
         get { return "PriceList.rpt"; }
      }

      public virtual string ReportDirectory
      {
         get { return "Reports"; }
      }

      /// <summary>
      /// Combines the two virtual parts, so by default it yields "Reports/PriceList.rpt".
      /// Overriding either the directory or the file name changes the result.
      /// </summary>
      public virtual string ReportFile
      {
         get { return ReportDirectory + "/" + ReportFileName; }
      }

      /// <summary>
      /// Writes all 18 show flags on every call, so no setting from a previous report survives. It
      /// then counts the visible columns, which throws when more than 15 are shown. In
      /// PrepareReport that throw happens before any data source is bound.
      /// </summary>
      public virtual void SetColumnVisibility(ReportPriceListParam pm)
      {
         this.GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
         this.GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
         this.GetColumn(ReportColumns.Uom).IsShown = pm.ShowUom;
         this.GetColumn(ReportColumns.ProductCustom1).IsShown = pm.ShowProductCustom1;
         this.GetColumn(ReportColumns.ProductCustom2).IsShown = pm.ShowProductCustom2;
         this.GetColumn(ReportColumns.ProductCustom3).IsShown = pm.ShowProductCustom3;
         this.GetColumn(ReportColumns.ProductCustom4).IsShown = pm.ShowProductCustom4;
         this.GetColumn(ReportColumns.ProductCustom5).IsShown = pm.ShowProductCustom5;
         this.GetColumn(ReportColumns.ProductCustom6).IsShown = pm.ShowProductCustom6;
         this.GetColumn(ReportColumns.ProductCustom7).IsShown = pm.ShowProductCustom7;
         this.GetColumn(ReportColumns.ProductCustom8).IsShown = pm.ShowProductCustom8;
         this.GetColumn(ReportColumns.ProductCustom9).IsShown = pm.ShowProductCustom9;
         this.GetColumn(ReportColumns.ProductCustom10).IsShown = pm.ShowProductCustom10;
         this.GetColumn(ReportColumns.CuFBasePrice).IsShown = pm.ShowCuFBasePrice;
         this.GetColumn(ReportColumns.CuFDiscountedPrice).IsShown = pm.ShowCuFDiscountedPrice;
         this.GetColumn(ReportColumns.CuHBasePrice).IsShown = pm.ShowCuHBasePrice;
         this.GetColumn(ReportColumns.CuHDiscountedPrice).IsShown = pm.ShowCuHDiscountedPrice;
         this.GetColumn(ReportColumns.CuHUnitCost).IsShown = pm.ShowCuHUnitCost;
         SetNumVisibleColumns();
      }

      /// <summary>
      /// Suppresses the group header and footer sections that have no grouping column. With
      /// GroupBy.Category there is one column, so group 1 is shown and group 2 is suppressed. With
      /// None, or an unknown value that yields null, both pairs are suppressed.
      /// </summary>
      public virtual void ShowHideGroupSections(ReportPriceListParam pm, ReportDocument report)
      {
         String[] groupColumns = GetGroupByColumns(pm.GroupBy);
         if (groupColumns == null)
         {
            groupColumns = new String[0];
         }

         bool isGroup1Shown = groupColumns.Length >= 1;
         // The shown GetGroupByColumns never returns two entries, so section 2 stays suppressed
         // unless a subclass returns two columns.
         bool isGroup2Shown = groupColumns.Length >= 2;

         report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !isGroup1Shown;
         report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !isGroup1Shown;
         report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !isGroup2Shown;
         report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !isGroup2Shown;
      }

      #region EnableShowColumn

      /// <summary>
      /// The fixed columns and the price columns always report true here. Only the ten custom
      /// columns depend on configuration.
      /// </summary>
      public virtual bool DoEnableItemNameDescription()
      {
         return true;
      }
      public virtual bool DoEnableCategoryOrder()
      {
         return true;
      }
      public virtual bool DoEnableUom()
      {
         return true;
      }
      public virtual bool DoEnableProductCustom1()
      {
         // Reads the CustomFields flag at call time, so the result can change between calls. The
         // cached optionFilteredColumnList does not see such a change until it is refreshed.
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
      public virtual bool DoEnableCuFBasePrice()
      {
         return true;
      }
      public virtual bool DoEnableCuFDiscountedPrice()
      {
         return true;
      }
      public virtual bool DoEnableCuHBasePrice()
      {
         return true;
      }
      public virtual bool DoEnableCuHDiscountedPrice()
      {
         return true;
      }
      public virtual bool DoEnableCuHUnitCost()
      {
         return true;
      }
      #endregion // EnableShowColumn

      #region OptionFilteredColumnList
      /// <summary>
      /// Null until the first read of OptionFilteredColumnList or a call to
      /// RefreshOptionFilteredColumnList. It is protected so a subclass can reset or replace it.
      /// </summary>
      protected ReportParamColumn[] optionFilteredColumnList;
      /// <summary>
      /// Collects the enabled columns in enum order. For example, with only custom fields 1 and 3
      /// switched on, the result is Item, Category, Uom, Custom1, Custom3 and the five price
      /// columns, ten entries in all. The entries are the shared ColumnList instances, not copies.
      /// </summary>
      protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
      {
         List<ReportParamColumn> l = new List<ReportParamColumn>();
         ReportParamColumn[] temp = ColumnList;

         if (DoEnableItemNameDescription())
         {
            l.Add(this.GetColumn(ReportColumns.ItemNameDescription));
         }
         if (DoEnableCategoryOrder())
         {
            l.Add(this.GetColumn(ReportColumns.CategoryOrder));
         }
         if (DoEnableUom())
         {
            l.Add(this.GetColumn(ReportColumns.Uom));
         }
         if (DoEnableProductCustom1())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom1));
         }
         if (DoEnableProductCustom2())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom2));
         }
         if (DoEnableProductCustom3())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom3));
         }
         if (DoEnableProductCustom4())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom4));
         }
         if (DoEnableProductCustom5())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom5));
         }
         if (DoEnableProductCustom6())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom6));
         }
         if (DoEnableProductCustom7())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom7));
         }
         if (DoEnableProductCustom8())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom8));
         }
         if (DoEnableProductCustom9())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom9));
         }
         if (DoEnableProductCustom10())
         {
            l.Add(this.GetColumn(ReportColumns.ProductCustom10));
         }
         if (DoEnableCuFBasePrice())
         {
            l.Add(this.GetColumn(ReportColumns.CuFBasePrice));
         }
         if (DoEnableCuFDiscountedPrice())
         {
            l.Add(this.GetColumn(ReportColumns.CuFDiscountedPrice));
         }
         if (DoEnableCuHBasePrice())
         {
            l.Add(this.GetColumn(ReportColumns.CuHBasePrice));
         }
         if (DoEnableCuHDiscountedPrice())
         {
            l.Add(this.GetColumn(ReportColumns.CuHDiscountedPrice));
         }
         if (DoEnableCuHUnitCost())
         {
            l.Add(this.GetColumn(ReportColumns.CuHUnitCost));
         }
         return l.ToArray();
      }
      /// <summary>
      /// Recomputes the cache. This is needed because the getter below otherwise keeps its first
      /// result even after the enable hooks change.
      /// </summary>
      public virtual void RefreshOptionFilteredColumnList()
      {
         optionFilteredColumnList = GetOptionFilteredColumnList();
      }

      /// <summary>
      /// Asks every cached column to refresh its own name. This covers all columns, not only the
      /// enabled ones.
      /// </summary>
      public void RefreshColumnNames()
      {
         foreach (ReportParamColumn t in ColumnList)
         {
            t.RefreshColumnName();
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
      #endregion // OptionFilteredColumnList
      #region RefreshParamEnabledColumns
      /// <summary>
      /// Parameter objects of any other type are ignored without error.
      /// </summary>
      public virtual void RefreshParamEnabledColumns(IReportParam param)
      {
         if (!(param is ReportPriceListParam))
         {
            return;
         }
         RefreshParamEnabledColumns((ReportPriceListParam)param);
      }

      /// <summary>
      /// Copies each enable hook into the matching Enable flag on the parameter. When a column is
      /// disabled, it also forces the Show flag off, so SetColumnVisibility can never show that
      /// column. Enabled columns keep whatever the user chose.
      /// </summary>
      public virtual void RefreshParamEnabledColumns(ReportPriceListParam param)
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
         param.EnableShowUom = DoEnableUom();
         if (!DoEnableUom())
         {
            param.ShowUom = false;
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
         param.EnableShowCuFBasePrice = DoEnableCuFBasePrice();
         if (!DoEnableCuFBasePrice())
         {
            param.ShowCuFBasePrice = false;
         }
         param.EnableShowCuFDiscountedPrice = DoEnableCuFDiscountedPrice();
         if (!DoEnableCuFDiscountedPrice())
         {
            param.ShowCuFDiscountedPrice = false;
         }
         param.EnableShowCuHBasePrice = DoEnableCuHBasePrice();
         if (!DoEnableCuHBasePrice())
         {
            param.ShowCuHBasePrice = false;
         }
         param.EnableShowCuHDiscountedPrice = DoEnableCuHDiscountedPrice();
         if (!DoEnableCuHDiscountedPrice())
         {
            param.ShowCuHDiscountedPrice = false;
         }
         param.EnableShowCuHUnitCost = DoEnableCuHUnitCost();
         if (!DoEnableCuHUnitCost())
         {
            param.ShowCuHUnitCost = false;
         }
      }
      #endregion // RefreshParamEnabledColumns


      #region Sorting
      /// <summary>
      /// Sorts a list exported from the report list. Up to three keys are used, in priority order
      /// SortBy1, SortBy2, SortBy3. Each key takes its property name and direction from the chosen
      /// column. List.Sort is not stable, so rows that are equal on every key may come out in any
      /// order.
      /// </summary>
      public virtual List<ReportPriceList> GetSortedList(ReportPriceListParam pm, ReportPriceListList reportList)
      {
         List<ReportPriceList> sortedList = reportList.ExportToList();
         List<ReportComparator<ReportPriceList>.PropertyAndDirection> l = new List<ReportComparator<ReportPriceList>.PropertyAndDirection>();
         // A null key is skipped rather than ending the list. If SortBy1 is null but SortBy2 is
         // set, SortBy2 becomes the primary key.
         if (pm.SortBy1 != null)
         {
            l.Add(new ReportComparator<ReportPriceList>.PropertyAndDirection(this.GetColumn(pm.SortBy1).SortPropertyName, this.GetColumn(pm.SortBy1).SortAsc));
         }
         if (pm.SortBy2 != null)
         {
            l.Add(new ReportComparator<ReportPriceList>.PropertyAndDirection(this.GetColumn(pm.SortBy2).SortPropertyName, this.GetColumn(pm.SortBy2).SortAsc));
         }
         if (pm.SortBy3 != null)
         {
            l.Add(new ReportComparator<ReportPriceList>.PropertyAndDirection(this.GetColumn(pm.SortBy3).SortPropertyName, this.GetColumn(pm.SortBy3).SortAsc));
         }
         sortedList.Sort(new ReportComparator<ReportPriceList>(l));
         return sortedList;
      }
      #endregion // Sorting

      /// <summary>
      /// Creates the parameter object type that the IReportParam overloads of this class accept.
      /// </summary>
      public virtual IReportParam GetNewParamObject()
      {
         return new ReportPriceListParam();
      }
      /// <summary>
      /// The ReportManipulator returned by the typed overload is discarded here. Any other
      /// parameter type leaves the report untouched.
      /// </summary>
      public virtual void PrepareReport(IReportParam param, ReportDocument report)
      {
         if (!(param is ReportPriceListParam))
         {
            return;
         }
         PrepareReport((ReportPriceListParam)param, report);
      }

      /// <summary>
      /// Builds and binds the whole report. The rows are fetched and sorted first, then the column
      /// flags are set, then the rows are flattened and bound. After that come the manipulator
      /// layout calls, the grouping parameters and sections, currency formatting, and finally the
      /// colours. The manipulator is returned so callers can use it further.
      /// </summary>
      public virtual ReportManipulator PrepareReport(ReportPriceListParam param, ReportDocument report)
      {
         // Set Orientation
         report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
         // The orientation depends only on IsLandscape, so each report ends up either landscape or
         // portrait.
         if (param.IsLandscape)
         {
            report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
         }
         else
         {
            report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
         }
         // The manipulator receives the shared ColumnList, so it sees the IsShown values that
         // SetColumnVisibility writes a few steps later.
         ReportManipulator reportManipulator = new ReportManipulator(this.ColumnList, report);
         ReportPriceListList reportList = this.GetReportList(param);
         List<ReportPriceList> sortedList = this.GetSortedList(param, reportList);

         // Must run before the loop below. DumpIntoGenericObject sizes each row from
         // NumVisibleColumns and checks IsShown, and both are set here.
         SetColumnVisibility(param);

         List<GenericReportBO> dataSource = new List<GenericReportBO>();
         foreach (ReportPriceList orig in sortedList)
         {
            dataSource.Add(DumpIntoGenericObject(orig, param.GroupBy));
         }
         report.SetDataSource(dataSource);

         // Tells the manipulator whether any rows exist, in addition to applying the column
         // visibility and widths.
         reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
         reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
         reportManipulator.RuntimeHideExtraColumns(report);
         reportManipulator.RuntimeSetColumnLabelText(report);
         reportManipulator.RuntimeInitSubreports(report);
         // Sets the GroupBy1 and GroupBy2 parameters first, then suppresses the unused group
         // sections. Both steps derive from the same GetGroupByColumns result.
         SetReportGroupByParameters(param.GroupBy, report);
         ShowHideGroupSections(param, report);

         reportManipulator.RuntimeSetCurrencyFormatting(report);
         AlignRunningTotalFields(reportManipulator, report);

         // So that fields like picture, that cannot be changed from design time get updated. Needs to be done at the very end
         reportManipulator.RuntimeUpdateReportColours(report);

         return reportManipulator;
      }
      /// <summary>
      /// For GroupBy.Category this sets GroupBy1 to "StrCategoryOrder" and GroupBy2 to an empty
      /// string. For None or an unknown value, both are set to empty strings. Both parameters
      /// always receive a value.
      /// </summary>
      public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
      {
         string[] groupColumns = GetGroupByColumns(groupBy);
         if (groupColumns == null)
         {
            groupColumns = new string[0];
         }
         if (groupColumns.Length >= 1)
         {
            report.SetParameterValue("GroupBy1", groupColumns[0]);
         }
         else
         {
            report.SetParameterValue("GroupBy1", "");
         }
         if (groupColumns.Length >= 2)
         {
            report.SetParameterValue("GroupBy2", groupColumns[1]);
         }
         else
         {
            report.SetParameterValue("GroupBy2", "");
         }
      }

      /// <summary>
      /// Overridable hook around the manipulator's running-total alignment, so a subclass can skip
      /// or extend that step.
      /// </summary>
      public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
      {
         reportManipulator.RuntimeAlignRunningTotalFields(report);
      }

      /// <summary>
      /// Set by SetNumVisibleColumns during SetColumnVisibility. The public setter lets other code
      /// change the width that DumpIntoGenericObject uses for new rows.
      /// </summary>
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

      private int _NumVisibleColumns;
      /// <summary>
      /// Counts the shown columns and stores the count before checking the limit, so the field
      /// keeps the count even when the exception is thrown. For example, 16 shown columns store 16
      /// and then throw with a limit of 15. All 18 shown columns also throw.
      /// </summary>
      private void SetNumVisibleColumns()
      {
         int total = 0;
         foreach (ReportParamColumn c in ColumnList)
         {
            if (c.IsShown)
            {
               total++;
            }
         }

         this._NumVisibleColumns = total;
         if (_NumVisibleColumns > 15)
         {
            throw new ReportTooManyColumnsException(15);
         }
      }

      /// <summary>
      /// Flattens one source row into a GenericReportBO sized to the visible column count.
      /// CurrentColumn is advanced before each write, so the shown columns fill consecutive slots
      /// in enum order. For example, if only ItemNameDescription and CuFBasePrice are shown, the
      /// item goes into the first slot and the price into the second.
      /// </summary>
      public virtual GenericReportBO DumpIntoGenericObject(ReportPriceList orig, int groupBy)
      {
         ReportPriceList pfl = orig;
         GenericReportBO r = new GenericReportBO(this.NumVisibleColumns);

         // Literal indices 0 to 17 stand for enum values 1 to 18 and must stay in step with the
         // ReportColumns order.
         if (this.ColumnList[0].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ItemNameDescription);
         }
         if (this.ColumnList[1].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.CategoryName);
         }
         if (this.ColumnList[2].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.Uom);
         }
         if (this.ColumnList[3].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom1);
         }
         if (this.ColumnList[4].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom2);
         }
         if (this.ColumnList[5].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom3);
         }
         if (this.ColumnList[6].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom4);
         }
         if (this.ColumnList[7].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom5);
         }
         if (this.ColumnList[8].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom6);
         }
         if (this.ColumnList[9].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom7);
         }
         if (this.ColumnList[10].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom8);
         }
         if (this.ColumnList[11].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom9);
         }
         if (this.ColumnList[12].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.ProductCustom10);
         }
         if (this.ColumnList[13].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            // Price columns store both the formatted string and the numeric value in the same
            // slot.
            r.SetCurrentData(pfl.StrCuFBasePrice);
            r.SetCurrentNumeric(pfl.NnCuFBasePrice);
         }
         if (this.ColumnList[14].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.StrCuFDiscountedPrice);
            r.SetCurrentNumeric(pfl.NnCuFDiscountedPrice);
         }
         if (this.ColumnList[15].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.StrCuHBasePrice);
            r.SetCurrentNumeric(pfl.NnCuHBasePrice);
         }
         if (this.ColumnList[16].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.StrCuHDiscountedPrice);
            r.SetCurrentNumeric(pfl.NnCuHDiscountedPrice);
         }
         if (this.ColumnList[17].IsShown)
         {
            // Setting the current index
            r.CurrentColumn++;
            r.SetCurrentData(pfl.StrCuHUnitCost);
            r.SetCurrentNumeric(pfl.NnCuHUnitCost);
         }

         // Group fields are filled only for Category grouping; otherwise they are left as the new
         // object has them. GroupBy1 takes StrCategoryOrder, the same name that GetGroupByColumns
         // returns for the report parameter. GroupByDisplay1 takes the category name.
         if (groupBy == (int)GroupBy.Category)
         {
            r.GroupBy1 = pfl.StrCategoryOrder;
            r.GroupByDisplay1 = pfl.CategoryName;
         }
         return r;
      }

      /// <summary>
      /// Returns the 1-based number of a column name, matching the ReportColumns values. For
      /// example, "Uom" gives 3. Unknown names give null.
      /// </summary>
      public virtual int? GetColumnNumber(string columnName)
      {
         switch (columnName)
         {
            case "ItemNameDescription": return 1;
            case "CategoryOrder": return 2;
            case "Uom": return 3;
            case "ProductCustom1": return 4;
            case "ProductCustom2": return 5;
            case "ProductCustom3": return 6;
            case "ProductCustom4": return 7;
            case "ProductCustom5": return 8;
            case "ProductCustom6": return 9;
            case "ProductCustom7": return 10;
            case "ProductCustom8": return 11;
            case "ProductCustom9": return 12;
            case "ProductCustom10": return 13;
            case "CuFBasePrice": return 14;
            case "CuFDiscountedPrice": return 15;
            case "CuHBasePrice": return 16;
            case "CuHDiscountedPrice": return 17;
            case "CuHUnitCost": return 18;
         }
         return null;
      }
      /// <summary>
      /// Category returns a one-element array holding "StrCategoryOrder", because the string has no
      /// comma. None returns an empty array, and any other value returns null, which both callers
      /// treat as empty. Splitting on commas lets an override list two columns in one string, such
      /// as "A,B".
      /// </summary>
      public virtual string[] GetGroupByColumns(int groupBy)
      {
         if (groupBy == (int)GroupBy.Category)
         {
            return "StrCategoryOrder".Split(',');
         }
         else if (groupBy == (int)GroupBy.None)
         {
            return new String[0];
         }
         return null;
      }

   }
}
