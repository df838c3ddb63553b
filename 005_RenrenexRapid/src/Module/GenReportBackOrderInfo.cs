/*
 * Builds a back-order Crystal Reports document from rows that a subclass supplies, using the
 * columns, sort keys and grouping the user picked. PrepareReport drives the whole path. It fetches
 * rows through the abstract GetReportList and sorts them by up to three chosen columns. It then
 * copies the parameter's Show flags onto the shared column list and packs each row's shown columns
 * into a GenericReportBO. Those objects are bound as the data source before a ReportManipulator
 * adjusts layout, labels, group parameters and the suppressed group sections. The column objects,
 * their IsShown flags and NumVisibleColumns are per-instance state shared by these steps, so
 * visibility has to be set before rows are packed. The DoEnable methods decide which columns are
 * offered at all; RefreshParamEnabledColumns pushes that decision onto a parameter object, and
 * OptionFilteredColumnList caches it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using log4net;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// A subclass must supply GetReportList and can override the virtual members to change the
    /// template location, which columns are offered, the grouping, or how each row is packed.
    /// </summary>
    public abstract class GenReportBackOrderInfo : IReportInfo
    {
        #region GENERIC STUFF

        /// <summary>
        /// A single static logger shared by every instance and subclass, obtained for the
        /// ReportBackOrderInfo type.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportBackOrderInfo));

        /// <summary>
        /// This is the only source of rows for PrepareReport. No later step in this class drops
        /// rows, so any filtering by the parameter's criteria has to happen in the override.
        /// </summary>
        public abstract ReportBackOrderList GetReportList(ReportBackOrderParam pm);

        #region Group By

        /// <summary>
        /// The integer values are what the parameter's GroupBy carries. GetGroupByColumns and
        /// DumpIntoGenericObject compare against them, so changing a value or adding a member needs
        /// matching branches in both. Any number outside 1 to 5 ends up with no grouping
        /// parameters, suppressed group sections and no group fields set.
        /// </summary>
        public enum GroupBy
        {
            [Description("Customer, Order")]            CustomerOrder       = 1,
            [Description("Category, Product")]          CategoryProduct     = 2,
            [Description("Category")]                   Category            = 3,
            [Description("Location")]                   Location            = 4,
            [Description("None")]                       None                = 5
        }

        /// <summary>
        /// SetNumVisibleColumns writes this value from the IsShown flags, and DumpIntoGenericObject
        /// reads it as the slot count for each GenericReportBO. It stays 0 until
        /// SetColumnVisibility has run on this instance.
        /// </summary>
        public int NumVisibleColumns
        {
            get { return _NumVisibleColumns; }
            set { _NumVisibleColumns = value; }
        }

        #endregion

        #region Report Columns

        int _NumVisibleColumns = 0;

        /// <summary>
        /// Each member's numeric value is its 1-based position. GetColumn reads ColumnList[value -
        /// 1], DumpIntoGenericObject reads ColumnList by the fixed indexes 0 to 32, and
        /// GetColumnNumber returns the same numbers, so the members must stay numbered 1 to 33 in
        /// this order with no gaps. For every member, the second attribute argument names the
        /// property DumpIntoGenericObject reads as its display data, for example StrOrderDate for
        /// OrderDate. The extra last argument on the custom columns matches the CustomFields flag
        /// that their DoEnable method returns.
        /// </summary>
        public enum ReportColumns
        {
            [ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 2500, true, true, 0, false)]
            ItemNameDescription         = 1,
            [ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
            CategoryOrder               = 2,
            [ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "Order #", 1440, false, true, 0, false)]
            OrderNumber                 = 3,
            [ReportColumn("PONumber", "PONumber", "PONumber", "P.O. #", 1440, false, true, 0, false)]
            PONumber                    = 4,
            [ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1320, false, true, 0, false)]
            OrderDate                   = 5,
            [ReportColumn("RequestedShipDate", "StrRequestedShipDate", "RequestedShipDate", "Requested Ship Date", 1320, false, true, 0, false)]
            RequestedShipDate           = 6,
            [ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
            Location                    = 7,
            [ReportColumn("CustomerName", "CustomerName", "CustomerName", "Customer", 3000, true, true, 0, false)]
            CustomerName                = 8,
            [ReportColumn("OrderStatus", "StrOrderStatus", "OrderStatus", "Status", 1200, false, false, 0, false)]
            OrderStatus                 = 9,
            [ReportColumn("SoCustom1", "SoCustom1", "SoCustom1", "SoCustom1", 2000, true, true, 0, false, "SalesOrderCustom1")]
            SoCustom1                   = 10,
            [ReportColumn("SoCustom2", "SoCustom2", "SoCustom2", "SoCustom2", 2000, true, true, 0, false, "SalesOrderCustom2")]
            SoCustom2                   = 11,
            [ReportColumn("SoCustom3", "SoCustom3", "SoCustom3", "SoCustom3", 2000, true, true, 0, false, "SalesOrderCustom3")]
            SoCustom3                   = 12,
            [ReportColumn("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
            ProductCustom1              = 13,
            [ReportColumn("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
            ProductCustom2              = 14,
            [ReportColumn("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
            ProductCustom3              = 15,
            [ReportColumn("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
            ProductCustom4              = 16,
            [ReportColumn("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
            ProductCustom5              = 17,
            [ReportColumn("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
            ProductCustom6              = 18,
            [ReportColumn("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
            ProductCustom7              = 19,
            [ReportColumn("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
            ProductCustom8              = 20,
            [ReportColumn("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
            ProductCustom9              = 21,
            [ReportColumn("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
            ProductCustom10             = 22,
            [ReportColumn("VendorItemCode", "VendorItemCode", "VendorItemCode", "Vendor Product Code", 1680, true, true, 0, false)]
            VendorItemCode              = 23,
            /// <summary>
            /// From QuantityOrdered to the end, every column has true as its last attribute
            /// argument. DumpIntoGenericObject writes a numeric value for each of these as well as
            /// the display string.
            /// </summary>
            [ReportColumn("QuantityOrdered", "StrQuantityOrdered", "QuantityOrdered", "Ordered Qty", 1320, false, false, 1, true)]
            QuantityOrdered             = 24,
            [ReportColumn("QuantityShipped", "StrQuantityShipped", "QuantityShipped", "Shipped Qty", 1320, false, false, 1, true)]
            QuantityShipped             = 25,
            [ReportColumn("Remaining", "StrRemaining", "Remaining", "Remaining Qty", 1320, false, false, 1, true)]
            Remaining                   = 26,
            [ReportColumn("QuantityOnHand", "StrQuantityOnHand", "QuantityOnHand", "On Hand", 1320, false, false, 1, true)]
            QuantityOnHand              = 27,
            [ReportColumn("QuantityReserved", "StrQuantityReserved", "QuantityReserved", "Reserved", 1320, false, false, 1, true)]
            QuantityReserved            = 28,
            [ReportColumn("QuantityAvailable", "StrQuantityAvailable", "QuantityAvailable", "Available", 1320, false, false, 1, true)]
            QuantityAvailable           = 29,
            [ReportColumn("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Subtotal", 1200, false, false, 2, true)]
            CuHSubtotal                 = 30,
            [ReportColumn("CuFSubtotal", "StrCuFSubtotal", "CuFSubtotal", "Subtotal (Foreign)", 1200, false, false, 0, true)]
            CuFSubtotal                 = 31,
            [ReportColumn("CuHCost", "StrCuHCost", "CuHCost", "Cost", 1200, false, false, 2, true)]
            CuHCost                     = 32,
            [ReportColumn("CuHProfit", "StrCuHProfit", "CuHProfit", "Profit", 1200, false, false, 2, true)]
            CuHProfit                   = 33
        }

        /// <summary>
        /// Built on the first read of ColumnList and kept for the life of the instance. The IsShown
        /// flags written by SetColumnVisibility live on these objects, so they carry over to later
        /// reports run through the same instance until they are set again.
        /// </summary>
        ReportParamColumn[] columnList;

        /// <summary>
        /// Every member goes through this property rather than the field, which guarantees the list
        /// exists before anything indexes into it.
        /// </summary>
        public ReportParamColumn[] ColumnList
        {
            get {
                if (columnList == null) {
                    columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
                }
                return columnList;
            }
        }

        /// <summary>
        /// Takes a boxed ReportColumns member or a boxed int. The unboxing cast throws
        /// InvalidCastException for other boxed types such as a long or a string. Example:
        /// ReportColumns.Location has value 7 and returns ColumnList[6]; 0, negative numbers and 34
        /// or more return null. Callers such as SetColumnVisibility and GetSortedList dereference
        /// the result directly, so they need a value in range.
        /// </summary>
        public ReportParamColumn GetColumn(Object value)
        {
            int i = (int)value;
            if ((i <= 0) || (i > ColumnList.Length)) {
                return null;
            } else {
                return ColumnList[i - 1];
            }
        }

        EnumDisplay[] groupByList;

        /// <summary>
        /// Built once from the GroupBy enum on first read and cached in the same way as ColumnList.
        /// </summary>
        public EnumDisplay[] GroupByList
        {
            get {
                if (groupByList == null) {
                    groupByList = EnumDisplay.GetEnumDisplayList(typeof(GroupBy));
                }
                return groupByList;
            }
        }

        /// <summary>
        /// This property and the file properties below are virtual, so a derived class can report
        /// another report kind and point at another template.
        /// </summary>
        public virtual EnumReports.Enum ReportType {
            get { return EnumReports.Enum.BackOrder; }
        }

        public virtual string ReportFileName
        {
            get { return "BackOrder.rpt"; }
        }

        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }

        /// <summary>
        /// Joins the two virtual parts with a forward slash, giving Reports/BackOrder.rpt unless a
        /// subclass overrides ReportDirectory or ReportFileName.
        /// </summary>
        public virtual string ReportFile
        {
            get { return String.Format("{0}/{1}", this.ReportDirectory, this.ReportFileName); }
        }

        /// <summary>
        /// Maps a column name to the number of the ReportColumns member with that name, so
        /// "Remaining" gives 26. Matching is exact and case-sensitive, and any other string,
        /// including null, falls to the default and gives null. This table is separate from the
        /// enum, so a new column needs a case here as well.
        /// </summary>
        public virtual Nullable<int> GetColumnNumber(string columnName)
        {
            switch (columnName) {
                case "ItemNameDescription":         return 1;
                case "CategoryOrder":               return 2;
                case "OrderNumber":                 return 3;
                case "PONumber":                    return 4;
                case "OrderDate":                   return 5;
                case "RequestedShipDate":           return 6;
                case "Location":                    return 7;
                case "CustomerName":                return 8;
                case "OrderStatus":                 return 9;
                case "SoCustom1":                   return 10;
                case "SoCustom2":                   return 11;
                case "SoCustom3":                   return 12;
                case "ProductCustom1":              return 13;
                case "ProductCustom2":              return 14;
                case "ProductCustom3":              return 15;
                case "ProductCustom4":              return 16;
                case "ProductCustom5":              return 17;
                case "ProductCustom6":              return 18;
                case "ProductCustom7":              return 19;
                case "ProductCustom8":              return 20;
                case "ProductCustom9":              return 21;
                case "ProductCustom10":             return 22;
                case "VendorItemCode":              return 23;
                case "QuantityOrdered":             return 24;
                case "QuantityShipped":             return 25;
                case "Remaining":                   return 26;
                case "QuantityOnHand":              return 27;
                case "QuantityReserved":            return 28;
                case "QuantityAvailable":           return 29;
                case "CuHSubtotal":                 return 30;
                case "CuFSubtotal":                 return 31;
                case "CuHCost":                     return 32;
                case "CuHProfit":                   return 33;
                default: return null;
            }
        }

        /// <summary>
        /// Returns the report field names for each grouping level, first level first. CustomerOrder
        /// gives CustomerName then OrderNumber, and CategoryProduct gives StrCategoryOrder then
        /// ItemNameDescription. Category and Location give one name each, None gives an empty
        /// array, and any other number gives null, which both callers treat as empty. The names
        /// match the properties DumpIntoGenericObject copies into GroupBy1 and GroupBy2 for the
        /// same choice.
        /// </summary>
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            if (groupBy == (int)GroupBy.CustomerOrder) {
                return "CustomerName,OrderNumber".Split(new char[] { ',' });
            } else if (groupBy == (int)GroupBy.CategoryProduct) {
                return "StrCategoryOrder,ItemNameDescription".Split(new char[] { ',' });
            } else if (groupBy == (int)GroupBy.Category) {
                return "StrCategoryOrder".Split(new char[] { ',' });
            } else if (groupBy == (int)GroupBy.Location) {
                return new string[] { "Location" };
            } else if (groupBy == (int)GroupBy.None) {
                // None returns an empty array rather than null. SetReportGroupByParameters and
                // ShowHideGroupSections handle the two the same way.
                return new string[] { };
            } else {
                return null;
            }
        }

        #endregion

        #region Report Output Methods

        /// <summary>
        /// Cache behind OptionFilteredColumnList. Null means it has not been built yet;
        /// RefreshOptionFilteredColumnList replaces it.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList;

        /// <summary>
        /// Copies all 33 Show flags from the parameter onto the matching shared column objects,
        /// then recounts them. The flags are applied whether or not a column's DoEnable method
        /// allows it; clearing Show for disabled columns is done by RefreshParamEnabledColumns.
        /// PrepareReport calls this after sorting and before packing rows.
        /// </summary>
        public virtual void SetColumnVisibility(ReportBackOrderParam pm)
        {
            this.GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
            this.GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
            this.GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
            this.GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
            this.GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
            this.GetColumn(ReportColumns.RequestedShipDate).IsShown = pm.ShowRequestedShipDate;
            this.GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            this.GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
            this.GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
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
            this.GetColumn(ReportColumns.VendorItemCode).IsShown = pm.ShowVendorItemCode;
            this.GetColumn(ReportColumns.QuantityOrdered).IsShown = pm.ShowQuantityOrdered;
            this.GetColumn(ReportColumns.QuantityShipped).IsShown = pm.ShowQuantityShipped;
            this.GetColumn(ReportColumns.Remaining).IsShown = pm.ShowRemaining;
            this.GetColumn(ReportColumns.QuantityOnHand).IsShown = pm.ShowQuantityOnHand;
            this.GetColumn(ReportColumns.QuantityReserved).IsShown = pm.ShowQuantityReserved;
            this.GetColumn(ReportColumns.QuantityAvailable).IsShown = pm.ShowQuantityAvailable;
            this.GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
            this.GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
            this.GetColumn(ReportColumns.CuHCost).IsShown = pm.ShowCuHCost;
            this.GetColumn(ReportColumns.CuHProfit).IsShown = pm.ShowCuHProfit;
            // This runs only after every flag is written, so the 15-column limit is checked
            // against the final set. If it throws, the flags above stay set on the shared columns.
            this.SetNumVisibleColumns();
        }

        /// <summary>
        /// Shows or hides the two group header and footer pairs in the loaded report to match how
        /// many grouping levels GetGroupByColumns returns for the parameter's GroupBy.
        /// </summary>
        public virtual void ShowHideGroupSections(ReportBackOrderParam pm, ReportDocument report)
        {
            string[] orderList = this.GetGroupByColumns(pm.GroupBy);
            // GetGroupByColumns gives 0, 1 or 2 names for the known GroupBy values. Group level 1
            // is shown for one or more names, and level 2 only for two. An unknown value returns
            // null, which is treated as empty, as in SetReportGroupByParameters.
            if (orderList == null) orderList = new string[0];
            bool groupingFirst = (orderList.Length >= 1);
            bool groupingSecond = (orderList.Length >= 2);

            // The sections are looked up by name, so the template, BackOrder.rpt or whatever a
            // subclass points to, must define all four. Example: Location gives one name, so the
            // level 1 sections show and the level 2 sections are suppressed; None suppresses all
            // four.
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !groupingFirst;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !groupingFirst;
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !groupingSecond;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !groupingSecond;
        }

        // this is how the enable control works for all fields (not linked to any particular users UI or saved reports - this is for totally generic functionality)
        public virtual bool DoEnableItemNameDescription()     { return true;  }
        public virtual bool DoEnableCategoryOrder()           { return true;  }
        public virtual bool DoEnableOrderNumber()             { return true;  }
        public virtual bool DoEnablePONumber()                { return true;  }
        public virtual bool DoEnableOrderDate()               { return true;  }
        public virtual bool DoEnableRequestedShipDate()       { return true;  }
        public virtual bool DoEnableLocation()                { return true;  }
        public virtual bool DoEnableCustomerName()            { return true;  }
        public virtual bool DoEnableOrderStatus()             { return true;  }
        /// <summary>
        /// The sales-order and product custom columns are offered only when the matching
        /// CustomFields.Instance flag is on. The flag is read on every call, so later calls see a
        /// changed setting, but the cached OptionFilteredColumnList does not until it is refreshed.
        /// </summary>
        public virtual bool DoEnableSoCustom1()               { return CustomFields.Instance.SalesOrderCustom1;  }
        public virtual bool DoEnableSoCustom2()               { return CustomFields.Instance.SalesOrderCustom2;  }
        public virtual bool DoEnableSoCustom3()               { return CustomFields.Instance.SalesOrderCustom3;  }
        public virtual bool DoEnableProductCustom1()          { return CustomFields.Instance.ProductCustom1;  }
        public virtual bool DoEnableProductCustom2()          { return CustomFields.Instance.ProductCustom2;  }
        public virtual bool DoEnableProductCustom3()          { return CustomFields.Instance.ProductCustom3;  }
        public virtual bool DoEnableProductCustom4()          { return CustomFields.Instance.ProductCustom4;  }
        public virtual bool DoEnableProductCustom5()          { return CustomFields.Instance.ProductCustom5;  }
        public virtual bool DoEnableProductCustom6()          { return CustomFields.Instance.ProductCustom6;  }
        public virtual bool DoEnableProductCustom7()          { return CustomFields.Instance.ProductCustom7;  }
        public virtual bool DoEnableProductCustom8()          { return CustomFields.Instance.ProductCustom8;  }
        public virtual bool DoEnableProductCustom9()          { return CustomFields.Instance.ProductCustom9;  }
        public virtual bool DoEnableProductCustom10()         { return CustomFields.Instance.ProductCustom10;  }
        /// <summary>
        /// The remaining fixed columns are always offered here. A subclass turns one off by
        /// overriding its method to return false, and both GetOptionFilteredColumnList and
        /// RefreshParamEnabledColumns then respect that.
        /// </summary>
        public virtual bool DoEnableVendorItemCode()          { return true;  }
        public virtual bool DoEnableQuantityOrdered()         { return true;  }
        public virtual bool DoEnableQuantityShipped()         { return true;  }
        public virtual bool DoEnableRemaining()               { return true;  }
        public virtual bool DoEnableQuantityOnHand()          { return true;  }
        public virtual bool DoEnableQuantityReserved()        { return true;  }
        public virtual bool DoEnableQuantityAvailable()       { return true;  }
        public virtual bool DoEnableCuHSubtotal()             { return true;  }
        public virtual bool DoEnableCuFSubtotal()             { return true;  }
        public virtual bool DoEnableCuHCost()                 { return true;  }
        public virtual bool DoEnableCuHProfit()               { return true;  }

        // make sure you can add new columns without causing the option filter to get the behaviour wrong
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            // Walks the columns in ReportColumns order and keeps each one whose DoEnable method
            // returns true, so the result keeps enum order with disabled columns left out.
            // Example: with the three sales-order custom flags off and everything else enabled,
            // the array holds 30 columns.
            List<ReportParamColumn> enableLst = new List<ReportParamColumn>();

            // make sure that the columns are generated (and hence DoEnableX() is called).. just a homebrew lazy load for columns with evaled options
            ReportParamColumn[] tmp = this.ColumnList;

            // GetColumn returns the objects held in ColumnList, so the filtered array shares them.
            // IsShown changes made later by SetColumnVisibility are visible through either list.
            if (DoEnableItemNameDescription())            { enableLst.Add(GetColumn(ReportColumns.ItemNameDescription));  }
            if (DoEnableCategoryOrder())                  { enableLst.Add(GetColumn(ReportColumns.CategoryOrder));  }
            if (DoEnableOrderNumber())                    { enableLst.Add(GetColumn(ReportColumns.OrderNumber));  }
            if (DoEnablePONumber())                       { enableLst.Add(GetColumn(ReportColumns.PONumber));  }
            if (DoEnableOrderDate())                      { enableLst.Add(GetColumn(ReportColumns.OrderDate));  }
            if (DoEnableRequestedShipDate())              { enableLst.Add(GetColumn(ReportColumns.RequestedShipDate));  }
            if (DoEnableLocation())                       { enableLst.Add(GetColumn(ReportColumns.Location));  }
            if (DoEnableCustomerName())                   { enableLst.Add(GetColumn(ReportColumns.CustomerName));  }
            if (DoEnableOrderStatus())                    { enableLst.Add(GetColumn(ReportColumns.OrderStatus));  }
            if (DoEnableSoCustom1())                      { enableLst.Add(GetColumn(ReportColumns.SoCustom1));  }
            if (DoEnableSoCustom2())                      { enableLst.Add(GetColumn(ReportColumns.SoCustom2));  }
            if (DoEnableSoCustom3())                      { enableLst.Add(GetColumn(ReportColumns.SoCustom3));  }
            if (DoEnableProductCustom1())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom1));  }
            if (DoEnableProductCustom2())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom2));  }
            if (DoEnableProductCustom3())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom3));  }
            if (DoEnableProductCustom4())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom4));  }
            if (DoEnableProductCustom5())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom5));  }
            if (DoEnableProductCustom6())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom6));  }
            if (DoEnableProductCustom7())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom7));  }
            if (DoEnableProductCustom8())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom8));  }
            if (DoEnableProductCustom9())                 { enableLst.Add(GetColumn(ReportColumns.ProductCustom9));  }
            if (DoEnableProductCustom10())                { enableLst.Add(GetColumn(ReportColumns.ProductCustom10));  }
            if (DoEnableVendorItemCode())                 { enableLst.Add(GetColumn(ReportColumns.VendorItemCode));  }
            if (DoEnableQuantityOrdered())                { enableLst.Add(GetColumn(ReportColumns.QuantityOrdered));  }
            if (DoEnableQuantityShipped())                { enableLst.Add(GetColumn(ReportColumns.QuantityShipped));  }
            if (DoEnableRemaining())                      { enableLst.Add(GetColumn(ReportColumns.Remaining));  }
            if (DoEnableQuantityOnHand())                 { enableLst.Add(GetColumn(ReportColumns.QuantityOnHand));  }
            if (DoEnableQuantityReserved())               { enableLst.Add(GetColumn(ReportColumns.QuantityReserved));  }
            if (DoEnableQuantityAvailable())              { enableLst.Add(GetColumn(ReportColumns.QuantityAvailable));  }
            if (DoEnableCuHSubtotal())                    { enableLst.Add(GetColumn(ReportColumns.CuHSubtotal));  }
            if (DoEnableCuFSubtotal())                    { enableLst.Add(GetColumn(ReportColumns.CuFSubtotal));  }
            if (DoEnableCuHCost())                        { enableLst.Add(GetColumn(ReportColumns.CuHCost));  }
            if (DoEnableCuHProfit())                      { enableLst.Add(GetColumn(ReportColumns.CuHProfit));  }

            // Returns a new array on each call. It is only kept when
            // RefreshOptionFilteredColumnList or the property getter stores it.
            return enableLst.ToArray();
        }

        // recalculate using the version specific filter and save
        public virtual void RefreshOptionFilteredColumnList()
        {
            // Needed after CustomFields or an override's enable rule changes, because the property
            // getter only builds the list while the field is null.
            optionFilteredColumnList = this.GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Asks every column in the full list to refresh its name, not only the enabled ones.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn column in this.ColumnList) {
                column.RefreshColumnName();
            }
        }

        // get the cached list (will call the un-cached version on first request or reset)
        public virtual ReportParamColumn[] OptionFilteredColumnList
        {
            get
            {
                if (optionFilteredColumnList == null) {
                    optionFilteredColumnList = this.GetOptionFilteredColumnList();
                }
                return optionFilteredColumnList;
            }
        }

        // always refreshes, for both generic
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            // Any other parameter type is ignored without error. The as-cast has the static type
            // ReportBackOrderParam, so the call binds to the typed overload below instead of back
            // to this method.
            if (param is ReportBackOrderParam) {
                this.RefreshParamEnabledColumns(param as ReportBackOrderParam);
           }
        }

        // always refreshes, for both specific
        public virtual void RefreshParamEnabledColumns(ReportBackOrderParam param)
        {
            // For each column, this sets the parameter's Enable flag from the DoEnable method and
            // clears the Show flag when the answer is false. Show flags of enabled columns keep
            // whatever the user chose. Example: with the ProductCustom3 custom field off,
            // EnableShowProductCustom3 and ShowProductCustom3 both end up false, so
            // SetColumnVisibility later hides that column. Each DoEnable method is called twice
            // here, so an override should give the same answer on both calls.
            param.EnableShowItemNameDescription =                 this.DoEnableItemNameDescription();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableItemNameDescription()) {
                param.ShowItemNameDescription = false;
            }
            param.EnableShowCategoryOrder =                       this.DoEnableCategoryOrder();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableCategoryOrder()) {
                param.ShowCategoryOrder = false;
            }
            param.EnableShowOrderNumber =                         this.DoEnableOrderNumber();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableOrderNumber()) {
                param.ShowOrderNumber = false;
            }
            param.EnableShowPONumber =                            this.DoEnablePONumber();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnablePONumber()) {
                param.ShowPONumber = false;
            }
            param.EnableShowOrderDate =                           this.DoEnableOrderDate();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableOrderDate()) {
                param.ShowOrderDate = false;
            }
            param.EnableShowRequestedShipDate =                   this.DoEnableRequestedShipDate();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableRequestedShipDate()) {
                param.ShowRequestedShipDate = false;
            }
            param.EnableShowLocation =                            this.DoEnableLocation();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableLocation()) {
                param.ShowLocation = false;
            }
            param.EnableShowCustomerName =                        this.DoEnableCustomerName();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableCustomerName()) {
                param.ShowCustomerName = false;
            }
            param.EnableShowOrderStatus =                         this.DoEnableOrderStatus();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableOrderStatus()) {
                param.ShowOrderStatus = false;
            }
            // In the base class, the sales-order and product custom columns from here on are the
            // only ones whose enable answer can be false, through the CustomFields flags.
            param.EnableShowSoCustom1 =                           this.DoEnableSoCustom1();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableSoCustom1()) {
                param.ShowSoCustom1 = false;
            }
            param.EnableShowSoCustom2 =                           this.DoEnableSoCustom2();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableSoCustom2()) {
                param.ShowSoCustom2 = false;
            }
            param.EnableShowSoCustom3 =                           this.DoEnableSoCustom3();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableSoCustom3()) {
                param.ShowSoCustom3 = false;
            }
            param.EnableShowProductCustom1 =                      this.DoEnableProductCustom1();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom1()) {
                param.ShowProductCustom1 = false;
            }
            param.EnableShowProductCustom2 =                      this.DoEnableProductCustom2();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom2()) {
                param.ShowProductCustom2 = false;
            }
            param.EnableShowProductCustom3 =                      this.DoEnableProductCustom3();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom3()) {
                param.ShowProductCustom3 = false;
            }
            param.EnableShowProductCustom4 =                      this.DoEnableProductCustom4();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom4()) {
                param.ShowProductCustom4 = false;
            }
            param.EnableShowProductCustom5 =                      this.DoEnableProductCustom5();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom5()) {
                param.ShowProductCustom5 = false;
            }
            param.EnableShowProductCustom6 =                      this.DoEnableProductCustom6();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom6()) {
                param.ShowProductCustom6 = false;
            }
            param.EnableShowProductCustom7 =                      this.DoEnableProductCustom7();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom7()) {
                param.ShowProductCustom7 = false;
            }
            param.EnableShowProductCustom8 =                      this.DoEnableProductCustom8();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom8()) {
                param.ShowProductCustom8 = false;
            }
            param.EnableShowProductCustom9 =                      this.DoEnableProductCustom9();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom9()) {
                param.ShowProductCustom9 = false;
            }
            param.EnableShowProductCustom10 =                     this.DoEnableProductCustom10();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableProductCustom10()) {
                param.ShowProductCustom10 = false;
            }
            param.EnableShowVendorItemCode =                      this.DoEnableVendorItemCode();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableVendorItemCode()) {
                param.ShowVendorItemCode = false;
            }
            param.EnableShowQuantityOrdered =                     this.DoEnableQuantityOrdered();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableQuantityOrdered()) {
                param.ShowQuantityOrdered = false;
            }
            param.EnableShowQuantityShipped =                     this.DoEnableQuantityShipped();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableQuantityShipped()) {
                param.ShowQuantityShipped = false;
            }
            param.EnableShowRemaining =                           this.DoEnableRemaining();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableRemaining()) {
                param.ShowRemaining = false;
            }
            param.EnableShowQuantityOnHand =                      this.DoEnableQuantityOnHand();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableQuantityOnHand()) {
                param.ShowQuantityOnHand = false;
            }
            param.EnableShowQuantityReserved =                    this.DoEnableQuantityReserved();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableQuantityReserved()) {
                param.ShowQuantityReserved = false;
            }
            param.EnableShowQuantityAvailable =                   this.DoEnableQuantityAvailable();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableQuantityAvailable()) {
                param.ShowQuantityAvailable = false;
            }
            param.EnableShowCuHSubtotal =                         this.DoEnableCuHSubtotal();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableCuHSubtotal()) {
                param.ShowCuHSubtotal = false;
            }
            param.EnableShowCuFSubtotal =                         this.DoEnableCuFSubtotal();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableCuFSubtotal()) {
                param.ShowCuFSubtotal = false;
            }
            param.EnableShowCuHCost =                             this.DoEnableCuHCost();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableCuHCost()) {
                param.ShowCuHCost = false;
            }
            param.EnableShowCuHProfit =                           this.DoEnableCuHProfit();
            // if the old value is no longer accessible - make sure the code does not use it anymore
            if (!this.DoEnableCuHProfit()) {
                param.ShowCuHProfit = false;
            }
        }

        /// <summary>
        /// Turns the list into a List through ExportToList and sorts it with a comparator built
        /// from up to three keys.
        /// </summary>
        public virtual List<ReportBackOrder> GetSortedList(ReportBackOrderParam pm, ReportBackOrderList reportList)
        {
            List<ReportBackOrder> res = reportList.ExportToList();

            List<ReportComparator<ReportBackOrder>.PropertyAndDirection> sortList = new List<ReportComparator<ReportBackOrder>.PropertyAndDirection>();

            // Keys are added in the order SortBy1, SortBy2, SortBy3, and any null key is skipped,
            // so SortBy1 and SortBy3 alone give a two-key sort. Each key takes the column's
            // SortPropertyName and SortAsc through GetColumn, so a non-null key must be a column
            // number from 1 to 33.
            if (pm.SortBy1 != null) {
                sortList.Add(new ReportComparator<ReportBackOrder>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            }
            if (pm.SortBy2 != null) {
                sortList.Add(new ReportComparator<ReportBackOrder>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            }
            if (pm.SortBy3 != null) {
                sortList.Add(new ReportComparator<ReportBackOrder>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
            }
            // List.Sort is not a stable sort, so rows that are equal on every chosen key can come
            // out in any order relative to each other.
            res.Sort(new ReportComparator<ReportBackOrder>(sortList));

            return res;
        }

        /// <summary>
        /// Returns a new parameter object with its own defaults. A caller that wants the Enable
        /// flags filled in still has to run RefreshParamEnabledColumns on it.
        /// </summary>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportBackOrderParam();
        }

        /// <summary>
        /// Forwards to the typed overload below using the same static-type cast as
        /// RefreshParamEnabledColumns. The ReportManipulator that overload returns is dropped here,
        /// and a parameter of any other type leaves the report untouched.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            if (param is ReportBackOrderParam) {
                this.PrepareReport(param as ReportBackOrderParam, report);
           }
        }

        /// <summary>
        /// The order of steps matters. Rows are fetched and sorted first, then SetColumnVisibility
        /// fixes IsShown and NumVisibleColumns. Only after that can DumpIntoGenericObject pack
        /// rows, because it sizes and fills each GenericReportBO from those values. As a result, a
        /// ReportTooManyColumnsException from SetColumnVisibility arrives after GetReportList has
        /// already run. Returns the manipulator built over ColumnList.
        /// </summary>
        public virtual ReportManipulator PrepareReport(ReportBackOrderParam param, ReportDocument report)
        {
            // The default orientation set first is always replaced by one of the two branches, so
            // the report ends up landscape or portrait according to IsLandscape.
            report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
            if (param.IsLandscape) {
                report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
            }
            else {
                report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
            }


            // The manipulator gets the full column list. Its Runtime methods all run further down,
            // after SetColumnVisibility has set the flags on those same objects.
            ReportManipulator reportManipulator = new ReportManipulator(this.ColumnList, report);

            // Rows come from the subclass using the full parameter object; this is the only data
            // access in the method.
            ReportBackOrderList reportList = this.GetReportList(param);

            List<ReportBackOrder> sortedList = GetSortedList(param, reportList);

            this.SetColumnVisibility(param);

            List<GenericReportBO> outList = new List<GenericReportBO>();

            // Produces one GenericReportBO per sorted row, in sorted order. param.GroupBy decides
            // which group fields each object carries.
            foreach (ReportBackOrder item in sortedList) {
                outList.Add(this.DumpIntoGenericObject(item, param.GroupBy));
            }

            // set the standard generic object (this object does not change at runtime) then set other stuff
            report.SetDataSource(outList);

            // show/hide all the columns and resize them at runtime, and set the summary info that swritches list and list/detail
            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);

            // still could not get the blasted template change of {?Pm-...ShowXXX} to work!!!, so the old method of formatting tweaking will have to stay a while longer
            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            // The group parameters and the group section suppression both come from
            // GetGroupByColumns for the same GroupBy value, so the fields the report groups on
            // agree with the sections it shows.
            SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);

            // Currency formatting, running-total alignment and colours come last, after the
            // columns have been hidden and labelled. AlignRunningTotalFields is a virtual hook, so
            // a subclass can change that one step.
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);

            return reportManipulator;
        }

        /// <summary>
        /// Always sets both GroupBy1 and GroupBy2, using an empty string for any level that is not
        /// used, so both parameters always have a value. Example: Category sets GroupBy1 to
        /// StrCategoryOrder and GroupBy2 to empty; CustomerOrder sets CustomerName and OrderNumber.
        /// </summary>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            string[] orderList = this.GetGroupByColumns(groupBy);
            // safety check
            if (orderList == null) {
                orderList = new string[] { };
            }

            if (orderList.Length >= 1) {
                report.SetParameterValue("GroupBy1", orderList[0]  );
            }
            else {
                report.SetParameterValue("GroupBy1", "");
            }

            if (orderList.Length >= 2) {
                report.SetParameterValue("GroupBy2", orderList[1]);
            }
            else {
                report.SetParameterValue("GroupBy2", "");
            }
        }

        // this needs to be done at runtime
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            // The base version only delegates to the manipulator; overriding lets a subclass add
            // to or replace this alignment.
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        /// <summary>
        /// Counts shown columns across the whole ColumnList, including columns not in the
        /// option-filtered list, and stores the count before checking it. Example: 16 shown columns
        /// store 16 and then throw ReportTooManyColumnsException(15), so NumVisibleColumns still
        /// holds 16 afterwards; 15 shown columns pass.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            int cnt = 0;

            foreach (ReportParamColumn item in this.ColumnList) {
                if (item.IsShown) {
                    cnt += 1;
                }
            }
            this.NumVisibleColumns = cnt;

            if (this.NumVisibleColumns > 15) {
                throw new ReportTooManyColumnsException(15);
            }
        }

        #endregion

        /// <summary>
        /// SetColumnVisibility must run first, because the GenericReportBO is sized from
        /// NumVisibleColumns and filled according to the IsShown flags. ColumnList index i is the
        /// ReportColumns member numbered i + 1. Each shown column advances CurrentColumn before its
        /// value is written, so shown columns land in consecutive slots in enum order and hidden
        /// ones are skipped. Example: with only ItemNameDescription, Location and Remaining shown,
        /// the object gets three slots holding those values in that order.
        /// </summary>
        public virtual GenericReportBO DumpIntoGenericObject(ReportBackOrder orig, int groupBy)
        {
            GenericReportBO res = new GenericReportBO(NumVisibleColumns);

            if (this.ColumnList[0].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ItemNameDescription);
            }
            // Index 1 is the CategoryOrder column, but it writes CategoryName, which matches the
            // second argument of that column's attribute.
            if (this.ColumnList[1].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.CategoryName);
            }
            if (this.ColumnList[2].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.OrderNumber);
            }
            if (this.ColumnList[3].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.PONumber);
            }
            if (this.ColumnList[4].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrOrderDate);
            }
            if (this.ColumnList[5].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrRequestedShipDate);
            }
            if (this.ColumnList[6].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.Location);
            }
            if (this.ColumnList[7].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.CustomerName);
            }
            if (this.ColumnList[8].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrOrderStatus);
            }
            if (this.ColumnList[9].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.SoCustom1);
            }
            if (this.ColumnList[10].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.SoCustom2);
            }
            if (this.ColumnList[11].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.SoCustom3);
            }
            if (this.ColumnList[12].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom1);
            }
            if (this.ColumnList[13].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom2);
            }
            if (this.ColumnList[14].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom3);
            }
            if (this.ColumnList[15].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom4);
            }
            if (this.ColumnList[16].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom5);
            }
            if (this.ColumnList[17].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom6);
            }
            if (this.ColumnList[18].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom7);
            }
            if (this.ColumnList[19].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom8);
            }
            if (this.ColumnList[20].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom9);
            }
            if (this.ColumnList[21].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.ProductCustom10);
            }
            if (this.ColumnList[22].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.VendorItemCode);
            }
            // The quantity and money columns also store a numeric value next to the display
            // string. Most read an Nn-prefixed property, while Remaining, QuantityOnHand and
            // QuantityReserved read the plain property.
            if (this.ColumnList[23].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrQuantityOrdered);
                res.SetCurrentNumeric(orig.NnQuantityOrdered);
            }
            if (this.ColumnList[24].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrQuantityShipped);
                res.SetCurrentNumeric(orig.NnQuantityShipped);
            }
            if (this.ColumnList[25].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrRemaining);
                res.SetCurrentNumeric(orig.Remaining);
            }
            if (this.ColumnList[26].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrQuantityOnHand);
                res.SetCurrentNumeric(orig.QuantityOnHand);
            }
            if (this.ColumnList[27].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrQuantityReserved);
                res.SetCurrentNumeric(orig.QuantityReserved);
            }
            if (this.ColumnList[28].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrQuantityAvailable);
                res.SetCurrentNumeric(orig.NnQuantityAvailable);
            }
            if (this.ColumnList[29].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrCuHSubtotal);
                res.SetCurrentNumeric(orig.NnCuHSubtotal);
            }
            if (this.ColumnList[30].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrCuFSubtotal);
                res.SetCurrentNumeric(orig.NnCuFSubtotal);
            }
            if (this.ColumnList[31].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrCuHCost);
                res.SetCurrentNumeric(orig.NnCuHCost);
            }
            if (this.ColumnList[32].IsShown) {
                res.CurrentColumn += 1;
                res.SetCurrentData(orig.StrCuHProfit);
                res.SetCurrentNumeric(orig.NnCuHProfit);
            }
            // The group values copy the same properties that GetGroupByColumns names for each
            // choice. For CustomerOrder, the label shown for each level is the group value itself.
            if (groupBy == (int)GroupBy.CustomerOrder) {
                res.GroupBy1 = orig.CustomerName;
                res.GroupBy2 = orig.OrderNumber;
                res.GroupByDisplay1 = res.GroupBy1;
                res.GroupByDisplay2 = res.GroupBy2;
            }
            // Category-based choices group on the StrCategoryOrder string but show CategoryName as
            // the label, so the grouping key and the visible text differ.
            if (groupBy == (int)GroupBy.CategoryProduct) {
                res.GroupBy1 = orig.StrCategoryOrder;
                res.GroupBy2 = orig.ItemNameDescription;
                res.GroupByDisplay1 = orig.CategoryName;
                res.GroupByDisplay2 = orig.ItemNameDescription;
            }
            // Only level 1 is set for Category; the level 2 fields keep whatever the
            // GenericReportBO constructor gave them.
            if (groupBy == (int)GroupBy.Category) {
                res.GroupBy1 = orig.StrCategoryOrder;
                res.GroupByDisplay1 = orig.CategoryName;
            }
            // Location sets level 1 and copies GroupBy2 into GroupByDisplay2 without this branch
            // assigning GroupBy2.
            if (groupBy == (int)GroupBy.Location) {
                res.GroupBy1 = orig.Location;
                res.GroupByDisplay1 = res.GroupBy1;
                res.GroupByDisplay2 = res.GroupBy2;
            }
            // With None or an unknown number no branch runs, so every group field keeps the value
            // the GenericReportBO constructor gave it.
            return res;
        }

        #endregion
    }
}
