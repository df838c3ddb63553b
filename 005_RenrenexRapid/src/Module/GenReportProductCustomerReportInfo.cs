/*
 * Describes the product/customer sales report to the reporting framework: its 39 selectable
 * columns, its four grouping modes, the report file it loads and how one run fills a Crystal
 * Reports document. PrepareReport drives a run: it fetches rows through the abstract
 * GetReportList, sorts them by up to three chosen columns, marks columns shown from the
 * parameter's Show flags, flattens each row into a GenericReportBO holding only the shown columns
 * plus group keys, then has a ReportManipulator apply layout, labels, grouping and formatting.
 * Column objects are cached per instance, and their IsShown flags are shared state that
 * SetColumnVisibility rewrites and the flattening and counting code reads. The virtual DoEnable
 * methods decide which columns a user may pick, and both RefreshParamEnabledColumns and the
 * option-filtered column list follow them.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using System.Linq;
using log4net;
using Renrenex.Rapid.Module;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Abstract base for the report definition: a subclass must supply GetReportList and may
    /// override the virtual hooks (DoEnable checks, file location, grouping, sorting, flattening).
    /// Everything else works from the ReportColumns and GroupBy enums, so their numeric values tie
    /// this class together.
    /// </summary>
    public abstract class GenReportProductCustomerReportInfo : IReportInfo
    {
        /// <summary>
        /// Static, so one logger is shared by every instance and subclass.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportProductCustomerReportInfo));
        /// <summary>
        /// Values run 1 to 4 and are compared as plain ints in GetGroupByColumns and
        /// DumpIntoGenericObject, so renumbering a member changes which grouping a stored int
        /// selects. An int outside 1..4 matches no member: GetGroupByColumns returns null for it
        /// and the flattening switch falls to its default.
        /// </summary>
        public enum GroupBy
        {
            /// <summary>
            /// The Description text is the caption paired with each member when GroupByList builds
            /// its display list.
            /// </summary>
            [Description("Category, Product")]
            CategoryProduct = 1,
            [Description("Category")]
            Category,
            [Description("Location")]
            Location,
            [Description("None")]
            None,
        }

        /// <summary>
        /// Members start at 1 and run in declaration order to 39, and GetColumn turns a member into
        /// ColumnList[value - 1]. That lookup stays correct only while ColumnList holds one entry
        /// per member in this same order, so a new column must be added here, in
        /// SetColumnVisibility, GetOptionFilteredColumnList, RefreshParamEnabledColumns,
        /// DumpIntoGenericObject and GetColumnNumber together.
        /// </summary>
        public enum ReportColumns
        {
            /// <summary>
            /// The second argument names the row property whose value the column shows;
            /// DumpIntoGenericObject reads the same property, for example StrOrderDate for
            /// OrderDate and CategoryName for CategoryOrder. The fourth argument is the default
            /// caption.
            /// </summary>
            [ReportColumnAttribute("ItemNameDescription"     , "ItemNameDescription" , "ItemNameDescription" ,"Item"              , 3000 , true  , true )]
            ItemNameDescription =1   ,
            [ReportColumnAttribute("CategoryOrder"           , "CategoryName"        , "CategoryOrder"       ,"Category"          , 1680 , true  , true )]
            CategoryOrder      ,
            [ReportColumnAttribute("OrderNumber"             , "OrderNumber"         , "OrderNumber"         ,"Order Number"      , 1440 , false , true )]
            OrderNumber        ,
            [ReportColumnAttribute("PONumber"                , "PONumber"            , "PONumber"            ,"P.O. #"            , 1440 , false , true )]
            PONumber           ,
            [ReportColumnAttribute("CustomerName"            , "CustomerName"        , "CustomerName"        ,"Customer"          , 3000 , true  , true )]
            CustomerName       ,
            [ReportColumnAttribute("ContactName"             , "ContactName"         , "ContactName"         ,"Contact"           , 3000 , true  , true )]
            ContactName        ,
            [ReportColumnAttribute("OrderDate"               , "StrOrderDate"        , "OrderDate"           ,"Order Date"        , 1500 , false , true )]
            OrderDate          ,
            [ReportColumnAttribute("InvoicedDate"            , "StrInvoicedDate"     , "InvoicedDate"        ,"Date"              , 1500 , false , true )]
            InvoicedDate       ,
            [ReportColumnAttribute("RequestShipDate"         , "StrRequestShipDate"  , "RequestShipDate"     ,"Requested Ship Date", 1500 , false , true )]
            RequestShipDate    ,
            [ReportColumnAttribute("OrderStatus"             , "StrOrderStatus"      , "OrderStatus"         ,"Status"            , 1320 , false , true )]
            OrderStatus        ,
            [ReportColumnAttribute("Location"                , "Location"            , "Location"            ,"Location"          , 3000 , true  , true )]
            Location           ,
            /// <summary>
            /// Only the custom-field columns carry a trailing string, and it repeats the
            /// CustomFields flag that the matching DoEnable method reads, here SalesOrderCustom1
            /// for SoCustom1.
            /// </summary>
            [ReportColumnAttribute("SoCustom1"               , "SoCustom1"           , "SoCustom1"           ,"SoCustom1"         , 2000 , true  , true , 0 , false , "SalesOrderCustom1"  )]
            SoCustom1          ,
            [ReportColumnAttribute("SoCustom2"               , "SoCustom2"           , "SoCustom2"           ,"SoCustom2"         , 2000 , true  , true , 0 , false , "SalesOrderCustom2")]
            SoCustom2          ,
            [ReportColumnAttribute("SoCustom3"               , "SoCustom3"           , "SoCustom3"           ,"SoCustom3"         , 2000 , true  , true , 0 , false , "SalesOrderCustom3")]
            SoCustom3          ,
            [ReportColumnAttribute("ProductCustom1"           , "ProductCustom1"       , "ProductCustom1"       ,"ProductCustom1"       , 2000 , true  , true , 0 , false , "ProductCustom1")]
            ProductCustom1     ,
            [ReportColumnAttribute("ProductCustom2"           , "ProductCustom2"       , "ProductCustom2"       ,"ProductCustom2"       , 2000 , true  , true , 0 , false , "ProductCustom2")]
            ProductCustom2     ,
            [ReportColumnAttribute("ProductCustom3"           , "ProductCustom3"       , "ProductCustom3"       ,"ProductCustom3"       , 2000 , true  , true , 0 , false , "ProductCustom3")]
            ProductCustom3     ,
            [ReportColumnAttribute("ProductCustom4"           , "ProductCustom4"       , "ProductCustom4"       ,"ProductCustom4"       , 2000 , true  , true , 0 , false , "ProductCustom4")]
            ProductCustom4     ,
            [ReportColumnAttribute("ProductCustom5"           , "ProductCustom5"       , "ProductCustom5"       ,"ProductCustom5"       , 2000 , true  , true , 0 , false , "ProductCustom5")]
            ProductCustom5     ,
            [ReportColumnAttribute("ProductCustom6"           , "ProductCustom6"       , "ProductCustom6"       ,"ProductCustom6"       , 2000 , true  , true , 0 , false , "ProductCustom6")]
            ProductCustom6     ,
            [ReportColumnAttribute("ProductCustom7"           , "ProductCustom7"       , "ProductCustom7"       ,"ProductCustom7"       , 2000 , true  , true , 0 , false , "ProductCustom7")]
            ProductCustom7     ,
            [ReportColumnAttribute("ProductCustom8"           , "ProductCustom8"       , "ProductCustom8"       ,"ProductCustom8"       , 2000 , true  , true , 0 , false , "ProductCustom8")]
            ProductCustom8     ,
            [ReportColumnAttribute("ProductCustom9"           , "ProductCustom9"       , "ProductCustom9"       ,"ProductCustom9"       , 2000 , true  , true , 0 , false , "ProductCustom9")]
            ProductCustom9     ,
            [ReportColumnAttribute("ProductCustom10"           , "ProductCustom10"       , "ProductCustom10"       ,"ProductCustom10"       , 2000 , true  , true , 0 , false , "ProductCustom10")]
            ProductCustom10   ,
            [ReportColumnAttribute("CustomerCustom1"           , "CustomerCustom1"       , "CustomerCustom1"       ,"CustomerCustom1"       , 2000 , true  , true , 0 , false , "CustomerCustom1")]
            CustomerCustom1    ,
            [ReportColumnAttribute("CustomerCustom2"           , "CustomerCustom2"       , "CustomerCustom2"       ,"CustomerCustom2"       , 2000 , true  , true , 0 , false , "CustomerCustom2")]
            CustomerCustom2    ,
            [ReportColumnAttribute("CustomerCustom3"           , "CustomerCustom3"       , "CustomerCustom3"       ,"CustomerCustom3"       , 2000 , true  , true , 0 , false , "CustomerCustom3")]
            CustomerCustom3    ,
            [ReportColumnAttribute("CustomerCustom4"           , "CustomerCustom4"       , "CustomerCustom4"       ,"CustomerCustom4"       , 2000 , true  , true , 0 , false , "CustomerCustom4")]
            CustomerCustom4    ,
            [ReportColumnAttribute("CustomerCustom5"           , "CustomerCustom5"       , "CustomerCustom5"       ,"CustomerCustom5"       , 2000 , true  , true , 0 , false , "CustomerCustom5")]
            CustomerCustom5    ,
            [ReportColumnAttribute("CustomerCustom6"           , "CustomerCustom6"       , "CustomerCustom6"       ,"CustomerCustom6"       , 2000 , true  , true , 0 , false , "CustomerCustom6")]
            CustomerCustom6    ,
            [ReportColumnAttribute("CustomerCustom7"           , "CustomerCustom7"       , "CustomerCustom7"       ,"CustomerCustom7"       , 2000 , true  , true , 0 , false , "CustomerCustom7")]
            CustomerCustom7    ,
            [ReportColumnAttribute("CustomerCustom8"           , "CustomerCustom8"       , "CustomerCustom8"       ,"CustomerCustom8"       , 2000 , true  , true , 0 , false , "CustomerCustom8")]
            CustomerCustom8    ,
            [ReportColumnAttribute("CustomerCustom9"           , "CustomerCustom9"       , "CustomerCustom9"       ,"CustomerCustom9"       , 2000 , true  , true , 0 , false , "CustomerCustom9")]
            CustomerCustom9    ,
            [ReportColumnAttribute("CustomerCustom10"           , "CustomerCustom10"       , "CustomerCustom10"       ,"CustomerCustom10"       , 2000 , true  , true , 0 , false , "CustomerCustom10")]
            CustomerCustom10  ,
            /// <summary>
            /// The last five members are the only ones with extra numeric arguments, and they are
            /// also the only columns DumpIntoGenericObject gives a numeric value in addition to the
            /// display text.
            /// </summary>
            [ReportColumnAttribute("SalesQuantity"           , "StrSalesQuantity"    , "SalesQuantity"       ,"Quantity Sold"     , 1500 , false , false, 1 , true)]
            SalesQuantity      ,
            [ReportColumnAttribute("CuHSubtotal"             , "StrCuHSubtotal"      , "CuHSubtotal"         ,"Sales Amount"      , 1500 , false , false, 2 , true)]
            CuHSubtotal        ,
            [ReportColumnAttribute("CuFSubtotal"             , "StrCuFSubtotal"      , "CuFSubtotal"         ,"Sales Amount (Foreign)", 1500 , false , false, 0 , true)]
            CuFSubtotal        ,
            [ReportColumnAttribute("CuHSalesCost"             , "StrCuHSalesCost"     , "CuHSalesCost"        ,"Sales Cost"        , 1500 , false , false, 2 , true)]
            CuHSalesCost       ,
            [ReportColumnAttribute("CuHProfit"             , "StrCuHProfit"     , "CuHProfit"        ,"Sales Profit"        , 1500 , false , false, 2 , true)]
            CuHProfit          ,

        }

        #region Interface Members
        /// <summary>
        /// The one member a subclass must implement: it loads the raw rows for the given
        /// parameters. PrepareReport calls it once per run, before sorting and before any
        /// visibility is applied.
        /// </summary>
        public abstract ReportProductCustomerReportList GetReportList(ReportProductCustomerReportParam pm);

        /// <summary>
        /// Create a ReportInfo object.
        /// </summary>
        protected GenReportProductCustomerReportInfo() {
            
        }

        /// <summary>
        /// Cached column objects; null until ColumnList is first read.
        /// </summary>
        private ReportParamColumn[] columnList = null;
        /// <summary>
        /// Built on first read and then reused, so the same ReportParamColumn objects persist for
        /// this instance. IsShown values written by one run remain on them until the next
        /// SetColumnVisibility call overwrites them.
        /// </summary>
        public ReportParamColumn[] ColumnList {
            get {
                if (columnList == null)
                {
                    columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
                }
                return columnList;
            }
        }

        /// <summary>
        /// Maps a ReportColumns member, or an int column number, to its column object. The argument
        /// is unboxed to int, so it must hold an int or an int-based enum value.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            int x = (int)value;
            // Numbers outside 1..ColumnList.Length give null instead of an index error; with 39
            // columns, 0 and 40 both return null. Callers that read a property straight off the
            // result therefore need an in-range number.
            if (x <= 0 || x > ColumnList.Length)
                return null;

            // Enum values are 1-based while the array is 0-based: CategoryOrder = 2 reads
            // ColumnList[1].
            return ColumnList[x - 1];
        }

        private EnumDisplay[] groupByList = null;
        /// <summary>
        /// Built once from the GroupBy enum and cached like ColumnList; the list is fixed, so
        /// caching loses nothing.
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
        /// Virtual so a subclass can report under a different report type while reusing the column
        /// logic.
        /// </summary>
        public virtual EnumReports.Enum ReportType
        {
            get
            {
                return EnumReports.Enum.ProductCustomerReport;
            }
        }

        /// <summary>
        /// Combined with ReportDirectory by ReportFile; overriding either one changes the path
        /// ReportFile returns.
        /// </summary>
        public virtual string ReportFileName
        {
            get
            {
                return "ProductCustomer.rpt";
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
        /// Joins the two parts with a forward slash; with the defaults the result is
        /// Reports/ProductCustomer.rpt.
        /// </summary>
        public virtual string ReportFile
        {
            get
            {
                return ReportDirectory + "/" + ReportFileName;
            }
        }


        /// <summary>
        /// Copies each Show flag from the parameters onto the cached column objects, covering all
        /// 39 columns, so nothing from an earlier run survives. DoEnable checks are not consulted
        /// here; disabled columns stay hidden only because RefreshParamEnabledColumns forces their
        /// Show flags to false. PrepareReport must call this before flattening rows, since
        /// DumpIntoGenericObject reads IsShown and NumVisibleColumns.
        /// </summary>
        public virtual void SetColumnVisibility(ReportProductCustomerReportParam pm)
        {
            this.GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
            this.GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
            this.GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
            this.GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
            this.GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
            this.GetColumn(ReportColumns.ContactName).IsShown = pm.ShowContactName;
            this.GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
            this.GetColumn(ReportColumns.InvoicedDate).IsShown = pm.ShowInvoicedDate;
            this.GetColumn(ReportColumns.RequestShipDate).IsShown = pm.ShowRequestShipDate;
            this.GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
            this.GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            this.GetColumn(ReportColumns.SoCustom1).IsShown = pm.ShowSoCustom1;
            this.GetColumn(ReportColumns.SoCustom2).IsShown = pm.ShowSoCustom2;
            this.GetColumn(ReportColumns.SoCustom3).IsShown = pm.ShowSoCustom3;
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
            this.GetColumn(ReportColumns.CustomerCustom1).IsShown = pm.ShowCustomerCustom1;
            this.GetColumn(ReportColumns.CustomerCustom2).IsShown = pm.ShowCustomerCustom2;
            this.GetColumn(ReportColumns.CustomerCustom3).IsShown = pm.ShowCustomerCustom3;
            this.GetColumn(ReportColumns.CustomerCustom4).IsShown = pm.ShowCustomerCustom4;
            this.GetColumn(ReportColumns.CustomerCustom5).IsShown = pm.ShowCustomerCustom5;
            this.GetColumn(ReportColumns.CustomerCustom6).IsShown = pm.ShowCustomerCustom6;
            this.GetColumn(ReportColumns.CustomerCustom7).IsShown = pm.ShowCustomerCustom7;
            this.GetColumn(ReportColumns.CustomerCustom8).IsShown = pm.ShowCustomerCustom8;
            this.GetColumn(ReportColumns.CustomerCustom9).IsShown = pm.ShowCustomerCustom9;
            this.GetColumn(ReportColumns.CustomerCustom10).IsShown = pm.ShowCustomerCustom10;
            this.GetColumn(ReportColumns.SalesQuantity).IsShown = pm.ShowSalesQuantity;
            this.GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
            this.GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
            this.GetColumn(ReportColumns.CuHSalesCost).IsShown = pm.ShowCuHSalesCost;
            this.GetColumn(ReportColumns.CuHProfit).IsShown = pm.ShowCuHProfit;
            // Recounts shown columns from the flags just written; this may throw when too many are
            // shown, which stops PrepareReport before the data source is set.
            SetNumVisibleColumns();
        }

        /// <summary>
        /// Setting whether the group header and footer are grouping in the report generated would be done here.
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="report"></param>
        public virtual void ShowHideGroupSections(ReportProductCustomerReportParam pm, ReportDocument report)
        {
            // Number of grouping property names decides how many group levels appear:
            // CategoryProduct gives two, Category and Location give one, None gives zero.
            string[] tmpCols = GetGroupByColumns(pm.GroupBy);
            // An unknown grouping value returns null; treating it as empty suppresses every group
            // section instead of failing.
            if (tmpCols == null)
                tmpCols = new string[0];
            // Level one needs at least one grouping column and level two needs two. For Category
            // the array length is 1, so showLH1 is true and showLH2 is false.
            bool showLH1 = (tmpCols.Length >= 1);
            bool showLH2 = (tmpCols.Length >= 2);

            // Suppression is the inverse of showing, so header and footer of a level are always
            // turned on or off together. The section names must exist in the .rpt file, since they
            // are looked up by name.
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !showLH1;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !showLH1;
            // With Location grouping the level-two header and footer are suppressed, matching the
            // empty GroupBy2 parameter that SetReportGroupByParameters sets.
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !showLH2;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !showLH2;
        }


        /// <summary>
        /// Item Name and Description option enabled  check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableItemNameDescription()
        {
            // Built-in columns are always selectable here; a subclass overrides the relevant check
            // to withdraw one from this report.
            return true;
        }
        /// <summary>
        /// Category option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCategoryOrder()
        {
            return true;
        }
        /// <summary>
        /// Order Number option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableOrderNumber()
        {
            return true;
        }
        /// <summary>
        /// P.O. # option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnablePONumber()
        {
            return true;
        }
        /// <summary>
        /// Customer Name option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerName()
        {
            return true;
        }
        /// <summary>
        /// Contact option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableContactName()
        {
            return true;
        }
        /// <summary>
        /// Order Date option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableOrderDate()
        {
            return true;
        }
        /// <summary>
        /// Date option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableInvoicedDate()
        {
            return true;
        }
        /// <summary>
        /// Requested Ship Date option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableRequestShipDate()
        {
            return true;
        }
        /// <summary>
        /// Order Status option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableOrderStatus()
        {
            return true;
        }
        /// <summary>
        /// Location option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableLocation()
        {
            return true;
        }
        /// <summary>
        /// SoCustom1 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableSoCustom1()
        {
            // Custom-field columns follow the global CustomFields settings, so they become
            // selectable only where that field is turned on and can change between runs as those
            // settings change.
            return CustomFields.Instance.SalesOrderCustom1 ;
        }
        /// <summary>
        /// SoCustom2 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableSoCustom2()
        {
            return CustomFields.Instance.SalesOrderCustom2 ;
        }
        /// <summary>
        /// SoCustom3 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableSoCustom3()
        {
            return CustomFields.Instance.SalesOrderCustom3 ;
        }
        /// <summary>
        /// ProductCustom1 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom1()
        {
            return CustomFields.Instance.ProductCustom1 ;
        }
        /// <summary>
        /// ProductCustom2 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom2()
        {
            return CustomFields.Instance.ProductCustom2 ;
        }
        /// <summary>
        /// ProductCustom3 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom3()
        {
            return CustomFields.Instance.ProductCustom3 ;
        }
        /// <summary>
        /// ProductCustom4 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom4()
        {
            return CustomFields.Instance.ProductCustom4 ;
        }
        /// <summary>
        /// ProductCustom5 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom5()
        {
            return CustomFields.Instance.ProductCustom5 ;
        }
        /// <summary>
        /// ProductCustom6 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom6()
        {
            return CustomFields.Instance.ProductCustom6 ;
        }
        /// <summary>
        /// ProductCustom7 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom7()
        {
            return CustomFields.Instance.ProductCustom7 ;
        }
        /// <summary>
        /// ProductCustom8 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom8()
        {
            return CustomFields.Instance.ProductCustom8 ;
        }
        /// <summary>
        /// ProductCustom9 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom9()
        {
            return CustomFields.Instance.ProductCustom9 ;
        }
        /// <summary>
        /// ProductCustom10 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableProductCustom10()
        {
            return CustomFields.Instance.ProductCustom10 ;
        }
        /// <summary>
        /// CustomerCustom1 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom1()
        {
            return CustomFields.Instance.CustomerCustom1 ;
        }
        /// <summary>
        /// CustomerCustom2 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom2()
        {
            return CustomFields.Instance.CustomerCustom2 ;
        }
        /// <summary>
        /// CustomerCustom3 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom3()
        {
            return CustomFields.Instance.CustomerCustom3 ;
        }
        /// <summary>
        /// CustomerCustom4 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom4()
        {
            return CustomFields.Instance.CustomerCustom4 ;
        }
        /// <summary>
        /// CustomerCustom5 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom5()
        {
            return CustomFields.Instance.CustomerCustom5 ;
        }
        /// <summary>
        /// CustomerCustom6 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom6()
        {
            return CustomFields.Instance.CustomerCustom6 ;
        }
        /// <summary>
        /// CustomerCustom7 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom7()
        {
            return CustomFields.Instance.CustomerCustom7 ;
        }
        /// <summary>
        /// CustomerCustom8 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom8()
        {
            return CustomFields.Instance.CustomerCustom8 ;
        }
        /// <summary>
        /// CustomerCustom9 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom9()
        {
            return CustomFields.Instance.CustomerCustom9 ;
        }
        /// <summary>
        /// CustomerCustom10 option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCustomerCustom10()
        {
            return CustomFields.Instance.CustomerCustom10 ;
        }
        /// <summary>
        /// Quantity Sold option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableSalesQuantity()
        {
            // Quantity, amount, cost and profit columns are always selectable unless a subclass
            // overrides these checks.
            return true;
        }
        /// <summary>
        /// Sales Amount option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCuHSubtotal()
        {
            return true;
        }
        /// <summary>
        /// Sales Amount (Foreign) option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCuFSubtotal()
        {
            return true;
        }
        /// <summary>
        /// Sales Cost option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCuHSalesCost()
        {
            return true;
        }
        /// <summary>
        /// Sales Profit option enabled check
        /// </summary>
        /// <returns></returns>
        public virtual bool DoEnableCuHProfit()
        {
            return true;
        }


        /// <summary>
        /// A list of the columns whose options are enabled.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            // Collects, in enum order, the columns whose DoEnable check passes. With every custom
            // field off, the result holds the 11 built-in columns plus the five numeric ones, 16
            // in all.
            List<ReportParamColumn> rpcs = new List<ReportParamColumn>();
            // Reading ColumnList here makes sure the column cache is built before GetColumn is
            // used below.
            ReportParamColumn[] columns = this.ColumnList; //list of all rpcs

            //Item Name and Description
            if (DoEnableItemNameDescription())
                rpcs.Add(GetColumn(ReportColumns.ItemNameDescription));

            //Category
            if (DoEnableCategoryOrder())
                rpcs.Add(GetColumn(ReportColumns.CategoryOrder));

            //Order Number
            if (DoEnableOrderNumber())
                rpcs.Add(GetColumn(ReportColumns.OrderNumber));

            //P.O. #
            if (DoEnablePONumber())
                rpcs.Add(GetColumn(ReportColumns.PONumber));

            //Customer Name
            if (DoEnableCustomerName())
                rpcs.Add(GetColumn(ReportColumns.CustomerName));

            //Contact
            if (DoEnableContactName())
                rpcs.Add(GetColumn(ReportColumns.ContactName));

            //Order Date
            if (DoEnableOrderDate())
                rpcs.Add(GetColumn(ReportColumns.OrderDate));

            //Date
            if (DoEnableInvoicedDate())
                rpcs.Add(GetColumn(ReportColumns.InvoicedDate));

            //Requested Ship Date
            if (DoEnableRequestShipDate())
                rpcs.Add(GetColumn(ReportColumns.RequestShipDate));

            //Order Status
            if (DoEnableOrderStatus())
                rpcs.Add(GetColumn(ReportColumns.OrderStatus));

            //Location
            if (DoEnableLocation())
                rpcs.Add(GetColumn(ReportColumns.Location));

            //SO Custom 1 Field
            if (this.DoEnableSoCustom1())
                rpcs.Add(GetColumn(ReportColumns.SoCustom1));

            //SO Custom 2 Field
            if (this.DoEnableSoCustom2())
                rpcs.Add(GetColumn(ReportColumns.SoCustom2));

            //SO Custom 3 Field
            if (this.DoEnableSoCustom3())
                rpcs.Add(GetColumn(ReportColumns.SoCustom3));

            //ProductCustom1 Field
            if (this.DoEnableProductCustom1())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom1));

            //ProductCustom2 Field
            if (this.DoEnableProductCustom2())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom2));

            //ProductCustom3 Field
            if (this.DoEnableProductCustom3())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom3));

            //ProductCustom4 Field
            if (this.DoEnableProductCustom4())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom4));

            //ProductCustom5 Field
            if (this.DoEnableProductCustom5())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom5));

            //ProductCustom6 Field
            if (this.DoEnableProductCustom6())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom6));

            //ProductCustom7 Field
            if (this.DoEnableProductCustom7())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom7));

            //ProductCustom8 Field
            if (this.DoEnableProductCustom8())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom8));

            //ProductCustom9 Field
            if (this.DoEnableProductCustom9())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom9));

            //ProductCustom10 Field
            if (this.DoEnableProductCustom10())
                rpcs.Add(GetColumn(ReportColumns.ProductCustom10));

            //CustomerCustom1 Field
            if (this.DoEnableCustomerCustom1())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom1));

            //CustomerCustom2 Field
            if (this.DoEnableCustomerCustom2())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom2));

            //CustomerCustom3 Field
            if (this.DoEnableCustomerCustom3())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom3));

            //CustomerCustom4 Field
            if (this.DoEnableCustomerCustom4())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom4));

            //CustomerCustom5 Field
            if (this.DoEnableCustomerCustom5())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom5));

            //CustomerCustom6 Field
            if (this.DoEnableCustomerCustom6())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom6));

            //CustomerCustom7 Field
            if (this.DoEnableCustomerCustom7())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom7));

            //CustomerCustom8 Field
            if (this.DoEnableCustomerCustom8())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom8));

            //CustomerCustom9 Field
            if (this.DoEnableCustomerCustom9())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom9));

            //CustomerCustom10 Field
            if (this.DoEnableCustomerCustom10())
                rpcs.Add(GetColumn(ReportColumns.CustomerCustom10));

            //Quantity Sold
            if (DoEnableSalesQuantity())
                rpcs.Add(GetColumn(ReportColumns.SalesQuantity));

            //Sales Amount
            if (DoEnableCuHSubtotal())
                rpcs.Add(GetColumn(ReportColumns.CuHSubtotal));

            //Sales Amount (Foreign)
            if (DoEnableCuFSubtotal())
                rpcs.Add(GetColumn(ReportColumns.CuFSubtotal));

            //Sales Cost
            if (DoEnableCuHSalesCost())
                rpcs.Add(GetColumn(ReportColumns.CuHSalesCost));

            //Sales Profit
            if (DoEnableCuHProfit())
                rpcs.Add(GetColumn(ReportColumns.CuHProfit));

            // Returns a new array on each call; OptionFilteredColumnList caches it.
            return rpcs.ToArray();
        }

        /// <summary>
        /// Rebuilds the list of the columns whose options are enabled.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            // Needed after the CustomFields settings or an override's conditions change, because
            // OptionFilteredColumnList otherwise keeps returning the list computed on its first
            // read.
            optionFilteredColumnList = GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Update the column names displayed on the report.
        /// Useful if some products change their column names.
        /// </summary>
        public void RefreshColumnNames()
        {
            // Asks every cached column to recompute its caption, so renamed custom fields appear
            // with their current names on the next run.
            foreach (var r in ColumnList)
                r.RefreshColumnName();
        }

        /// <summary>
        /// Protected so a subclass can replace or clear the cached list; a null value is rebuilt on
        /// the next read.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList = null;
        public virtual ReportParamColumn[] OptionFilteredColumnList
        {
            get
            {
                // Computed lazily on first read; later changes to the DoEnable results are not
                // reflected until RefreshOptionFilteredColumnList runs.
                if (optionFilteredColumnList == null)
                    optionFilteredColumnList = GetOptionFilteredColumnList();
                return optionFilteredColumnList;
            }
        }


        /// <summary>
        /// Parameters of any other type, including null, are ignored.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportProductCustomerReportParam))
                return;
            // The cast argument has the more specific type, so this resolves to the typed overload
            // below rather than calling itself again.
            this.RefreshParamEnabledColumns(param as ReportProductCustomerReportParam);
        }
        /// <summary>
        /// For every column, copies its DoEnable result onto the parameter's Enable flag and clears
        /// the Show flag when the column is disabled. Example: with ProductCustom3 switched off in
        /// CustomFields, EnableShowProductCustom3 and ShowProductCustom3 both become false; when it
        /// is on, only the Enable flag is set and the user's Show choice is kept. The parameter
        /// must not be null.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportProductCustomerReportParam param)
        {
            //The Item Name and Description check for My Reports 
            param.EnableShowItemNameDescription = this.DoEnableItemNameDescription();
            //when its value turns false when things change
            if (!this.DoEnableItemNameDescription())
                param.ShowItemNameDescription = false;

            // Each DoEnable check is called twice per column, so an override should return the
            // same result on both calls.
            param.EnableShowCategoryOrder = this.DoEnableCategoryOrder();
            if (!this.DoEnableCategoryOrder())
                param.ShowCategoryOrder = false;

            param.EnableShowOrderNumber = this.DoEnableOrderNumber();
            if (!this.DoEnableOrderNumber())
                param.ShowOrderNumber = false;

            param.EnableShowPONumber = this.DoEnablePONumber();
            if (!this.DoEnablePONumber())
                param.ShowPONumber = false;

            param.EnableShowCustomerName = this.DoEnableCustomerName();
            if (!this.DoEnableCustomerName())
                param.ShowCustomerName = false;

            param.EnableShowContactName = this.DoEnableContactName();
            if (!this.DoEnableContactName())
                param.ShowContactName = false;

            param.EnableShowOrderDate = this.DoEnableOrderDate();
            if (!this.DoEnableOrderDate())
                param.ShowOrderDate = false;

            param.EnableShowInvoicedDate = this.DoEnableInvoicedDate();
            if (!this.DoEnableInvoicedDate())
                param.ShowInvoicedDate = false;

            param.EnableShowRequestShipDate = this.DoEnableRequestShipDate();
            if (!this.DoEnableRequestShipDate())
                param.ShowRequestShipDate = false;

            param.EnableShowOrderStatus = this.DoEnableOrderStatus();
            if (!this.DoEnableOrderStatus())
                param.ShowOrderStatus = false;

            param.EnableShowLocation = this.DoEnableLocation();
            if (!this.DoEnableLocation())
                param.ShowLocation = false;

            // From here on the checks read CustomFields, so saved parameters that showed a custom
            // field lose that column once the field is turned off.
            param.EnableShowSoCustom1 = this.DoEnableSoCustom1();
            if (!this.DoEnableSoCustom1())
                param.ShowSoCustom1 = false;

            param.EnableShowSoCustom2 = this.DoEnableSoCustom2();
            if (!this.DoEnableSoCustom2())
                param.ShowSoCustom2 = false;

            param.EnableShowSoCustom3 = this.DoEnableSoCustom3();
            if (!this.DoEnableSoCustom3())
                param.ShowSoCustom3 = false;

            param.EnableShowProductCustom1 = this.DoEnableProductCustom1();
            if (!this.DoEnableProductCustom1())
                param.ShowProductCustom1 = false;

            param.EnableShowProductCustom2 = this.DoEnableProductCustom2();
            if (!this.DoEnableProductCustom2())
                param.ShowProductCustom2 = false;

            param.EnableShowProductCustom3 = this.DoEnableProductCustom3();
            if (!this.DoEnableProductCustom3())
                param.ShowProductCustom3 = false;

            param.EnableShowProductCustom4 = this.DoEnableProductCustom4();
            if (!this.DoEnableProductCustom4())
                param.ShowProductCustom4 = false;

            param.EnableShowProductCustom5 = this.DoEnableProductCustom5();
            if (!this.DoEnableProductCustom5())
                param.ShowProductCustom5 = false;

            param.EnableShowProductCustom6 = this.DoEnableProductCustom6();
            if (!this.DoEnableProductCustom6())
                param.ShowProductCustom6 = false;

            param.EnableShowProductCustom7 = this.DoEnableProductCustom7();
            if (!this.DoEnableProductCustom7())
                param.ShowProductCustom7 = false;

            param.EnableShowProductCustom8 = this.DoEnableProductCustom8();
            if (!this.DoEnableProductCustom8())
                param.ShowProductCustom8 = false;

            param.EnableShowProductCustom9 = this.DoEnableProductCustom9();
            if (!this.DoEnableProductCustom9())
                param.ShowProductCustom9 = false;

            param.EnableShowProductCustom10 = this.DoEnableProductCustom10();
            if (!this.DoEnableProductCustom10())
                param.ShowProductCustom10 = false;

            param.EnableShowCustomerCustom1 = this.DoEnableCustomerCustom1();
            if (!this.DoEnableCustomerCustom1())
                param.ShowCustomerCustom1 = false;

            param.EnableShowCustomerCustom2 = this.DoEnableCustomerCustom2();
            if (!this.DoEnableCustomerCustom2())
                param.ShowCustomerCustom2 = false;

            param.EnableShowCustomerCustom3 = this.DoEnableCustomerCustom3();
            if (!this.DoEnableCustomerCustom3())
                param.ShowCustomerCustom3 = false;

            param.EnableShowCustomerCustom4 = this.DoEnableCustomerCustom4();
            if (!this.DoEnableCustomerCustom4())
                param.ShowCustomerCustom4 = false;

            param.EnableShowCustomerCustom5 = this.DoEnableCustomerCustom5();
            if (!this.DoEnableCustomerCustom5())
                param.ShowCustomerCustom5 = false;

            param.EnableShowCustomerCustom6 = this.DoEnableCustomerCustom6();
            if (!this.DoEnableCustomerCustom6())
                param.ShowCustomerCustom6 = false;

            param.EnableShowCustomerCustom7 = this.DoEnableCustomerCustom7();
            if (!this.DoEnableCustomerCustom7())
                param.ShowCustomerCustom7 = false;

            param.EnableShowCustomerCustom8 = this.DoEnableCustomerCustom8();
            if (!this.DoEnableCustomerCustom8())
                param.ShowCustomerCustom8 = false;

            param.EnableShowCustomerCustom9 = this.DoEnableCustomerCustom9();
            if (!this.DoEnableCustomerCustom9())
                param.ShowCustomerCustom9 = false;

            param.EnableShowCustomerCustom10 = this.DoEnableCustomerCustom10();
            if (!this.DoEnableCustomerCustom10())
                param.ShowCustomerCustom10 = false;

            // Numeric columns follow the same rule; they are enabled by default, so their Show
            // flags are normally left as set.
            param.EnableShowSalesQuantity = this.DoEnableSalesQuantity();
            if (!this.DoEnableSalesQuantity())
                param.ShowSalesQuantity = false;

            param.EnableShowCuHSubtotal = this.DoEnableCuHSubtotal();
            if (!this.DoEnableCuHSubtotal())
                param.ShowCuHSubtotal = false;

            param.EnableShowCuFSubtotal = this.DoEnableCuFSubtotal();
            if (!this.DoEnableCuFSubtotal())
                param.ShowCuFSubtotal = false;

            param.EnableShowCuHSalesCost = this.DoEnableCuHSalesCost();
            if (!this.DoEnableCuHSalesCost())
                param.ShowCuHSalesCost = false;

            param.EnableShowCuHProfit = this.DoEnableCuHProfit();
            if (!this.DoEnableCuHProfit())
                param.ShowCuHProfit = false;
        }

        /// <summary>
        /// Sorts the report rows by up to three chosen columns, in SortBy1, SortBy2, SortBy3
        /// priority order. Each column supplies the property to compare and its direction.
        /// </summary>
        public virtual List<ReportProductCustomerReport> GetSortedList(
            ReportProductCustomerReportParam pm, ReportProductCustomerReportList reportList)
        {
            // Rows are taken out of the list wrapper as a plain List so they can be sorted and
            // then flattened.
            List<ReportProductCustomerReport> records = reportList.ExportToList();

            List<ReportComparator<ReportProductCustomerReport>.PropertyAndDirection> sorting =
                new List<ReportComparator<ReportProductCustomerReport>.PropertyAndDirection>();

            // A null sort slot is skipped, so a later slot still applies: with SortBy1 null and
            // SortBy2 set, the rows sort by SortBy2 alone. A set slot must be a valid column
            // number, since GetColumn returns null outside 1..39.
            if (pm.SortBy1 != null)
                sorting.Add(new ReportComparator<ReportProductCustomerReport>.PropertyAndDirection(
                    this.GetColumn(pm.SortBy1).SortPropertyName,
                    this.GetColumn(pm.SortBy1).SortAsc));

            if (pm.SortBy2 != null)
                sorting.Add(new ReportComparator<ReportProductCustomerReport>.PropertyAndDirection(
                    this.GetColumn(pm.SortBy2).SortPropertyName,
                    this.GetColumn(pm.SortBy2).SortAsc));

            if (pm.SortBy3 != null)
                sorting.Add(new ReportComparator<ReportProductCustomerReport>.PropertyAndDirection(
                    this.GetColumn(pm.SortBy3).SortPropertyName,
                    this.GetColumn(pm.SortBy3).SortAsc));
            
            // List.Sort is not stable, so rows that compare equal on all chosen keys may come out
            // in any order.
            records.Sort(
                new ReportComparator<ReportProductCustomerReport>(sorting));

            return records;
        }

        /// <summary>
        /// Returns a new parameter object for the [Product/Customer Report].
        /// </summary>
        /// <returns></returns>
        public virtual IReportParam GetNewParamObject()
        {
            // Returns a new parameter object of the type every typed overload here expects.
            return new ReportProductCustomerReportParam();
        }

        /// <summary>
        /// Prepares a specific report for printing.
        /// </summary>
        /// <param name="param">The exact report parameters fed in at runtime</param>
        /// <param name="report">The object that will store the report.</param>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            // Parameters of another type, or null, leave the report untouched; the manipulator
            // from the typed overload is not returned through this path.
            if (!(param is ReportProductCustomerReportParam))
                return;
            // The cast argument selects the typed PrepareReport overload below, not this one.
            this.PrepareReport(
                param as ReportProductCustomerReportParam, report);
        }



        /// <summary>
        /// Prepares a specific report for printing.
        /// </summary>
        /// <param name="param">The exact report parameters fed in at runtime</param>
        /// <param name="report">The object that will store the report.</param>
        /// <returns>A reportManipulator object that assists in generating the report.</returns>
        public virtual ReportManipulator PrepareReport(ReportProductCustomerReportParam param, ReportDocument report)
        {
            report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
            // Orientation follows the parameter's landscape flag, so the default assigned just
            // above is always replaced.
            if (param.IsLandscape)
                report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
            else
                report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;

            // The manipulator gets the cached column objects that SetColumnVisibility updates
            // below.
            ReportManipulator manipulator = new ReportManipulator(ColumnList, report);

            // Data is loaded and sorted before visibility is set; both steps depend only on the
            // parameters, not on IsShown.
            ReportProductCustomerReportList reportList = this.GetReportList(param);
            List<ReportProductCustomerReport> reportsList = GetSortedList(param, reportList);

            // Must run before the flattening loop, which sizes each GenericReportBO by
            // NumVisibleColumns and fills only the shown columns. It may throw when more than 15
            // columns are shown.
            SetColumnVisibility(param);

            List<GenericReportBO> objList = new List<GenericReportBO>();

            // Flattening keeps the sorted order, so the data source lists rows in sort order
            // within the report's grouping.
            foreach (ReportProductCustomerReport tmpReportItem in reportsList)
            {
                objList.Add(DumpIntoGenericObject(tmpReportItem, param.GroupBy));
            }
            // The report binds to the flattened objects rather than to the original row type, so
            // one layout can serve any set of shown columns.
            report.SetDataSource(objList);

            // The flag passed tells the manipulator whether any rows were returned.
            manipulator.RuntimeShowHideColumnsWidthFromXml(report, (reportsList.Count > 0));
            manipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            manipulator.RuntimeHideExtraColumns(report);
            // Captions come from the column objects, so RefreshColumnNames must run first for
            // renamed custom fields to appear.
            manipulator.RuntimeSetColumnLabelText(report); // sets dynamic field names from parameters
            manipulator.RuntimeInitSubreports(report);

            // Group parameters and section suppression both come from GetGroupByColumns, so the
            // grouping shown and the sections enabled always agree.
            SetReportGroupByParameters(param.GroupBy, report);

            //Showing/hiding specific group header and footers
            ShowHideGroupSections(param, report);

            // Formatting, running-total alignment and colours run last, after the data source,
            // columns and groups are in place.
            manipulator.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(manipulator, report);
            manipulator.RuntimeUpdateReportColours(report);

            // The manipulator is returned to the caller, which may still use it while generating
            // the report.
            return manipulator;
        }
        /// <summary>
        /// Set the correct values for the parameters GroupBy1 and GroupBy2 on the report..
        /// </summary>
        /// <param name="groupBy"></param>
        /// <param name="report"></param>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            // Passes the grouping property names to the report as GroupBy1 and GroupBy2. Example:
            // CategoryProduct sets GroupBy1 to StrCategoryOrder and GroupBy2 to
            // ItemNameDescription.
            string[] columnHeadings = GetGroupByColumns(groupBy);
            // An unknown grouping value is treated as no grouping, so both parameters become empty
            // strings.
            if (columnHeadings == null)
                columnHeadings = new string[0];

            // Each parameter is always assigned, even when unused, so no report parameter is left
            // without a value. Location gives GroupBy1 = Location and GroupBy2 = empty.
            if (columnHeadings.Length >= 1)
                report.SetParameterValue("GroupBy1", columnHeadings[0]);
            else
                report.SetParameterValue("GroupBy1", "");
            if (columnHeadings.Length >= 2)
                report.SetParameterValue("GroupBy2", columnHeadings[1]);
            else
                report.SetParameterValue("GroupBy2", "");
        }

        /// <summary>
        /// Separate virtual hook so a subclass can change or skip running-total alignment without
        /// overriding PrepareReport.
        /// </summary>
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        /// <summary>
        /// Count of shown columns from the last SetColumnVisibility call; zero until then.
        /// </summary>
        private int _NumVisibleColumns = 0;
        /// <summary>
        /// The public setter bypasses the 15-column check, and DumpIntoGenericObject sizes each new
        /// object by whatever value is here.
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

        /// <summary>
        /// Counts the columns marked shown and stores the count before checking it.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            int count = 0;
            foreach (ReportParamColumn column in this.ColumnList)
            {
                if (column.IsShown)
                    count++;
            }
            this._NumVisibleColumns = count;
            // More than 15 shown columns throws; the count is already stored, so NumVisibleColumns
            // still reads, for example, 16 after the exception.
            if (this._NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }

        /// <summary>
        /// Takes the ReportProductCustomerReport object and turns it into a generic
        /// report object holding only the visible columns and the grouping values.
        /// </summary>
        /// <returns></returns>
        public virtual GenericReportBO DumpIntoGenericObject(ReportProductCustomerReport orig, int groupBy)
        {
            // Copies only the shown columns of one row into a generic object sized by
            // NumVisibleColumns, plus the grouping keys. The checks run in enum order and each
            // advances CurrentColumn before writing, so the k-th shown column fills the k-th slot:
            // with ItemNameDescription, CustomerName and CuHProfit shown, they take three
            // consecutive slots in that order.
            GenericReportBO newItem = new GenericReportBO(NumVisibleColumns);

            // IsShown is read through the enum value minus one, the same 1-based mapping GetColumn
            // uses.
            if (this.ColumnList[(int)ReportColumns.ItemNameDescription - 1].IsShown)
            {
                // The column pointer advances only for shown columns, so hidden ones leave no gap
                // between slots.
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ItemNameDescription);
            }
            if (this.ColumnList[(int)ReportColumns.CategoryOrder - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                // The Category column shows CategoryName, while sorting and grouping use the
                // category order value.
                newItem.SetCurrentData(orig.CategoryName);
            }
            if (this.ColumnList[(int)ReportColumns.OrderNumber - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.OrderNumber);
            }
            if (this.ColumnList[(int)ReportColumns.PONumber - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.PONumber);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerName - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerName);
            }
            if (this.ColumnList[(int)ReportColumns.ContactName - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ContactName);
            }
            if (this.ColumnList[(int)ReportColumns.OrderDate - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                // Date and status columns store the preformatted Str text, not the raw values.
                newItem.SetCurrentData(orig.StrOrderDate);
            }
            if (this.ColumnList[(int)ReportColumns.InvoicedDate - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrInvoicedDate);
            }
            if (this.ColumnList[(int)ReportColumns.RequestShipDate - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrRequestShipDate);
            }
            if (this.ColumnList[(int)ReportColumns.OrderStatus - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrOrderStatus);
            }
            if (this.ColumnList[(int)ReportColumns.Location - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.Location);
            }
            if (this.ColumnList[(int)ReportColumns.SoCustom1 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.SoCustom1);
            }
            if (this.ColumnList[(int)ReportColumns.SoCustom2 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.SoCustom2);
            }
            if (this.ColumnList[(int)ReportColumns.SoCustom3 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.SoCustom3);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom1 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom1);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom2 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom2);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom3 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom3);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom4 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom4);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom5 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom5);
            } if (this.ColumnList[(int)ReportColumns.ProductCustom6 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom6);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom7 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom7);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom8 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom8);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom9 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom9);
            }
            if (this.ColumnList[(int)ReportColumns.ProductCustom10 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.ProductCustom10);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom1 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom1);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom2 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom2);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom3 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom3);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom4 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom4);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom5 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom5);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom6 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom6);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom7 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom7);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom8 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom8);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom9 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom9);
            }
            if (this.ColumnList[(int)ReportColumns.CustomerCustom10 - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerCustom10);
            }
            // Numeric columns store the formatted text plus the numeric value.
            if (this.ColumnList[(int)ReportColumns.SalesQuantity - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrSalesQuantity);
                // The numeric value is stored beside the text so the report can total it.
                newItem.SetCurrentNumeric(orig.NnSalesQuantity);
            }
            if (this.ColumnList[(int)ReportColumns.CuHSubtotal - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrCuHSubtotal);
                newItem.SetCurrentNumeric(orig.NnCuHSubtotal);
            }
            if (this.ColumnList[(int)ReportColumns.CuFSubtotal - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrCuFSubtotal);
                newItem.SetCurrentNumeric(orig.NnCuFSubtotal);
            }
            if (this.ColumnList[(int)ReportColumns.CuHSalesCost - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrCuHSalesCost);
                newItem.SetCurrentNumeric(orig.NnCuHSalesCost);
            }
            if (this.ColumnList[(int)ReportColumns.CuHProfit - 1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrCuHProfit);
                newItem.SetCurrentNumeric(orig.NnCuHProfit);
            }

            // Grouping keys are set apart from the visible columns, so a row groups correctly even
            // when its grouping column is hidden.
            switch (groupBy)
            {
                // Two-level grouping: the category order value is the level-one key while
                // CategoryName is shown, then item name and description is both key and caption
                // for level two.
                case (int)GroupBy.CategoryProduct:
                    newItem.GroupBy1 = orig.StrCategoryOrder;
                    newItem.GroupBy2 = orig.ItemNameDescription;
                    newItem.GroupByDisplay1 = orig.CategoryName;
                    newItem.GroupByDisplay2 = orig.ItemNameDescription;
                    break;
                case (int)GroupBy.Category:
                    newItem.GroupBy1 = orig.StrCategoryOrder;
                    newItem.GroupByDisplay1 = orig.CategoryName;
                    break;
                // Location grouping uses one level; the location text is both the key and the
                // caption.
                case (int)GroupBy.Location:
                    newItem.GroupBy1 = orig.Location;
                    newItem.GroupByDisplay1 = newItem.GroupBy1;
                    newItem.GroupByDisplay2 = newItem.GroupBy2;
                    break;
                // None and any unknown value leave the grouping fields as the constructor set
                // them.
                case (int)GroupBy.None:
                default:
                    break;
            }

            // Every row yields a new object; rows are not filtered here.
            return newItem;
        }

        /// <summary>
        /// Maps a column's enum member name to its number, for example CustomerName to 5 and
        /// CuHProfit to 39. Matching is exact and case-sensitive, and any other name returns null.
        /// </summary>
        public virtual int? GetColumnNumber(string columnName)
        {
            // Each string equals the enum member name, not the property shown; CategoryOrder
            // matches here but CategoryName does not.
            if (columnName == "ItemNameDescription")
            {
                return (int)ReportColumns.ItemNameDescription;
            }
            if (columnName == "CategoryOrder")
            {
                return (int)ReportColumns.CategoryOrder;
            }
            if (columnName == "OrderNumber")
            {
                return (int)ReportColumns.OrderNumber;
            }
            if (columnName == "PONumber")
            {
                return (int)ReportColumns.PONumber;
            }
            if (columnName == "CustomerName")
            {
                return (int)ReportColumns.CustomerName;
            }
            if (columnName == "ContactName")
            {
                return (int)ReportColumns.ContactName;
            }
            if (columnName == "OrderDate")
            {
                return (int)ReportColumns.OrderDate;
            }
            if (columnName == "InvoicedDate")
            {
                return (int)ReportColumns.InvoicedDate;
            }
            if (columnName == "RequestShipDate")
            {
                return (int)ReportColumns.RequestShipDate;
            }
            if (columnName == "OrderStatus")
            {
                return (int)ReportColumns.OrderStatus;
            }
            if (columnName == "Location")
            {
                return (int)ReportColumns.Location;
            }
            if (columnName == "SoCustom1")
            {
                return (int)ReportColumns.SoCustom1;
            }
            if (columnName == "SoCustom2")
            {
                return (int)ReportColumns.SoCustom2;
            }
            if (columnName == "SoCustom3")
            {
                return (int)ReportColumns.SoCustom3;
            }
            if (columnName == "ProductCustom1")
            {
                return (int)ReportColumns.ProductCustom1;
            }
            if (columnName == "ProductCustom2")
            {
                return (int)ReportColumns.ProductCustom2;
            }
            if (columnName == "ProductCustom3")
            {
                return (int)ReportColumns.ProductCustom3;
            }
            if (columnName == "ProductCustom4")
            {
                return (int)ReportColumns.ProductCustom4;
            }
            if (columnName == "ProductCustom5")
            {
                return (int)ReportColumns.ProductCustom5;
            }
            if (columnName == "ProductCustom6")
            {
                return (int)ReportColumns.ProductCustom6;
            }
            if (columnName == "ProductCustom7")
            {
                return (int)ReportColumns.ProductCustom7;
            }
            if (columnName == "ProductCustom8")
            {
                return (int)ReportColumns.ProductCustom8;
            }
            if (columnName == "ProductCustom9")
            {
                return (int)ReportColumns.ProductCustom9;
            }
            if (columnName == "ProductCustom10")
            {
                return (int)ReportColumns.ProductCustom10;
            }
            if (columnName == "CustomerCustom1")
            {
                return (int)ReportColumns.CustomerCustom1;
            }
            if (columnName == "CustomerCustom2")
            {
                return (int)ReportColumns.CustomerCustom2;
            }
            if (columnName == "CustomerCustom3")
            {
                return (int)ReportColumns.CustomerCustom3;
            }
            if (columnName == "CustomerCustom4")
            {
                return (int)ReportColumns.CustomerCustom4;
            }
            if (columnName == "CustomerCustom5")
            {
                return (int)ReportColumns.CustomerCustom5;
            }
            if (columnName == "CustomerCustom6")
            {
                return (int)ReportColumns.CustomerCustom6;
            }
            if (columnName == "CustomerCustom7")
            {
                return (int)ReportColumns.CustomerCustom7;
            }
            if (columnName == "CustomerCustom8")
            {
                return (int)ReportColumns.CustomerCustom8;
            }
            if (columnName == "CustomerCustom9")
            {
                return (int)ReportColumns.CustomerCustom9;
            }
            if (columnName == "CustomerCustom10")
            {
                return (int)ReportColumns.CustomerCustom10;
            }
            if (columnName == "SalesQuantity")
            {
                return (int)ReportColumns.SalesQuantity;
            }
            if (columnName == "CuHSubtotal")
            {
                return (int)ReportColumns.CuHSubtotal;
            }
            if (columnName == "CuFSubtotal")
            {
                return (int)ReportColumns.CuFSubtotal;
            }
            if (columnName == "CuHSalesCost")
            {
                return (int)ReportColumns.CuHSalesCost;
            }
            if (columnName == "CuHProfit")
            {
                return (int)ReportColumns.CuHProfit;
            }


            // Null lets callers tell an unknown name apart from a valid column number, since every
            // valid number is 1 or more.
            return null;
        }

        /// <summary>
        /// Returns the row properties used as grouping keys, outermost first. CategoryProduct gives
        /// two names, Category and Location give one, None gives an empty array, and any other
        /// value gives null.
        /// </summary>
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            // Splitting the comma-separated text yields the same arrays that DumpIntoGenericObject
            // fills, StrCategoryOrder then ItemNameDescription.
            if (groupBy == (int)GroupBy.CategoryProduct)
                return "StrCategoryOrder,ItemNameDescription".Split(',');
            else if (groupBy == (int)GroupBy.Category)
                return "StrCategoryOrder".Split(',');
            else if (groupBy == (int)GroupBy.Location)
                return new string[] { "Location" };
            else if (groupBy == (int)GroupBy.None)
                return new string[0];
            // Null marks an unrecognised grouping value; both callers shown treat it the same as
            // None.
            return null;
        }

        #endregion
    }//eoc
}//eon
