/*
 * Builds the product cost report. It defines 37 possible report columns and four grouping choices,
 * decides which columns a user may pick, fetches and sorts rows through an abstract data hook, and
 * feeds those rows into a Crystal Reports document. PrepareReport drives the flow: it fetches rows
 * with GetReportList and sorts them with GetSortedList. It then copies the parameter's Show flags
 * onto the cached ColumnList, packs each row's shown values into a GenericReportBO, and adjusts
 * the report's columns, group sections, parameters and formatting. The cached column objects are
 * shared state: SetColumnVisibility writes their IsShown flags, and the counting step and
 * DumpIntoGenericObject read them. Many methods depend on the ReportColumns order through fixed
 * positions 0 to 36 and numbers 1 to 37, so that enum, GetColumnNumber and DumpIntoGenericObject
 * must change together.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using System.Reflection;
using log4net;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Abstract base for the product cost report. A subclass supplies rows through GetReportList
    /// and may override the virtual DoEnable hooks, the file location, sorting and the preparation
    /// steps. Everything else works from the ReportColumns and GroupBy definitions below.
    /// </summary>
    public abstract class GenReportProductCostInfo : IReportInfo
    {
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportProductCostInfo));
        /// <summary>
        /// Built once per instance on the first read of ColumnList and then reused. Its entries are
        /// mutable, so IsShown values set by one SetColumnVisibility call stay in place until the
        /// next call.
        /// </summary>
        private ReportParamColumn[] columnList;
        public ReportParamColumn[] ColumnList
        {
            get
            {
                if (columnList == null)
                {
                    // Columns come from the attributes on ReportColumns. GetColumn and
                    // DumpIntoGenericObject assume the array holds them in enum order, so entry
                    // k-1 is the column for enum value k.
                    columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
                }
                return columnList;
            }
        }
        /// <summary>
        /// Maps a one-based column number, passed as a boxed int or ReportColumns value, to its
        /// ColumnList entry. For example, ReportColumns.OrderDate is 2 and returns ColumnList[1].
        /// Numbers outside 1..ColumnList.Length give null, and a null argument or a boxed value of
        /// another type makes the cast throw.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            int index = (int)value;
            // Zero is rejected because ReportColumns starts numbering at 1.
            if (index <= 0 || index > ColumnList.Length)
            {
                return null;
            }
            // Returns the shared entry itself, so a caller that sets IsShown on it changes what
            // every later reader of ColumnList sees.
            return ColumnList[index - 1];
        }
        /// <summary>
        /// Cached list describing the GroupBy choices, built on first read from the GroupBy enum.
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
        /// <summary>
        /// The 37 report columns, numbered 1 to 37 in layout order. These numbers serve as
        /// ColumnList positions plus one, as GetColumnNumber results and as DumpIntoGenericObject's
        /// fixed indexes, so inserting or reordering members shifts all three. Custom-field members
        /// carry a trailing attribute argument equal to the CustomFields flag name that their
        /// DoEnable hook reads.
        /// </summary>
        public enum ReportColumns
        {
            [Renrenex.Rapid.Base.ReportColumnAttribute("OrderNumber", "OrderNumber", "OrderNumber", "Order #", 1440, false, true, 0, false)]
            OrderNumber = 1,
            [Renrenex.Rapid.Base.ReportColumnAttribute("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1500, false, true, 0, false)]
            OrderDate,
            [Renrenex.Rapid.Base.ReportColumnAttribute("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
            Location,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
            CategoryOrder,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3000, true, true, 0, false)]
            ItemNameDescription,
            [Renrenex.Rapid.Base.ReportColumnAttribute("VendorName", "VendorName", "VendorName", "Vendor", 3000, true, true, 0, false)]
            VendorName,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CurrencyId", "StrCurrencyCode", "CurrencyId", "Currency Code", 1200, false, false, 0, false)]
            CurrencyId,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
            ProductCustom1,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
            ProductCustom2,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
            ProductCustom3,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
            ProductCustom4,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
            ProductCustom5,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
            ProductCustom6,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
            ProductCustom7,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
            ProductCustom8,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
            ProductCustom9,
            [Renrenex.Rapid.Base.ReportColumnAttribute("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
            ProductCustom10,
            [Renrenex.Rapid.Base.ReportColumnAttribute("PoCustom1", "PoCustom1", "PoCustom1", "PoCustom1", 2000, true, true, 0, false, "PurchaseOrderCustom1")]
            PoCustom1,
            [Renrenex.Rapid.Base.ReportColumnAttribute("PoCustom2", "PoCustom2", "PoCustom2", "PoCustom2", 2000, true, true, 0, false, "PurchaseOrderCustom2")]
            PoCustom2,
            [Renrenex.Rapid.Base.ReportColumnAttribute("PoCustom3", "PoCustom3", "PoCustom3", "PoCustom3", 2000, true, true, 0, false, "PurchaseOrderCustom3")]
            PoCustom3,
            /// <summary>
            /// From Quantity on, each column has a numeric counterpart that DumpIntoGenericObject
            /// stores next to its formatted text.
            /// </summary>
            [Renrenex.Rapid.Base.ReportColumnAttribute("Quantity", "StrQuantity", "Quantity", "Quantity", 1320, false, false, 1, true)]
            Quantity,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuHBaseUnitCost", "StrCuHBaseUnitCost", "CuHBaseUnitCost", "Base Unit Cost", 1320, false, false, 2, true)]
            CuHBaseUnitCost,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Subtotal", 1320, false, false, 2, true)]
            CuHSubtotal,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuHPartialFreight", "StrCuHPartialFreight", "CuHPartialFreight", "Partial Freight", 1320, false, false, 2, true)]
            CuHPartialFreight,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuHPartialTax", "StrCuHPartialTax", "CuHPartialTax", "Partial Tax", 1320, false, false, 2, true)]
            CuHPartialTax,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuHPartialAncillary", "StrCuHPartialAncillary", "CuHPartialAncillary", "Partial Non-Vendor Costs", 1320, false, false, 2, true)]
            CuHPartialAncillary,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuHCost", "StrCuHCost", "CuHCost", "Total Cost", 1320, false, false, 2, true)]
            CuHCost,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuHUnitCost", "StrCuHUnitCost", "CuHUnitCost", "Unit Cost", 1320, false, false, 0, true)]
            CuHUnitCost,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuHCostsReceived", "StrCuHCostsReceived", "CuHCostsReceived", "Costs Received", 1320, false, false, 2, true)]
            CuHCostsReceived,
            /// <summary>
            /// Foreign-currency counterparts of the CuH columns above, in the same order.
            /// </summary>
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuFBaseUnitCost", "StrCuFBaseUnitCost", "CuFBaseUnitCost", "Base Unit Cost (Foreign)", 1320, false, false, 0, true)]
            CuFBaseUnitCost,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuFSubtotal", "StrCuFSubtotal", "CuFSubtotal", "Subtotal (Foreign)", 1320, false, false, 0, true)]
            CuFSubtotal,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuFPartialFreight", "StrCuFPartialFreight", "CuFPartialFreight", "Partial Freight (Foreign)", 1320, false, false, 0, true)]
            CuFPartialFreight,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuFPartialTax", "StrCuFPartialTax", "CuFPartialTax", "Partial Tax (Foreign)", 1320, false, false, 0, true)]
            CuFPartialTax,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuFPartialAncillary", "StrCuFPartialAncillary", "CuFPartialAncillary", "Partial Non-Vendor Costs (Foreign)", 1320, false, false, 0, true)]
            CuFPartialAncillary,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuFCost", "StrCuFCost", "CuFCost", "Total Cost (Foreign)", 1320, false, false, 0, true)]
            CuFCost,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuFUnitCost", "StrCuFUnitCost", "CuFUnitCost", "Unit Cost (Foreign)", 1320, false, false, 0, true)]
            CuFUnitCost,
            [Renrenex.Rapid.Base.ReportColumnAttribute("CuFCostsReceived", "StrCuFCostsReceived", "CuFCostsReceived", "Costs Received (Foreign)", 1320, false, false, 0, true)]
            CuFCostsReceived
        }
        /// <summary>
        /// Grouping choices with values 1 to 4. GetGroupByColumns and DumpIntoGenericObject compare
        /// against these numbers, and only CategoryProduct yields two group levels.
        /// </summary>
        public enum GroupBy
        {
            [Description("Category, Product")] CategoryProduct = 1,
            [Description("Category")] Category,
            /// <summary>
            /// Labelled Product but keyed on the ItemNameDescription column.
            /// </summary>
            [Description("Product")] ItemNameDescription,
            [Description("Location")] Location
        };
        /// <summary>
        /// Data hook each subclass implements; PrepareReport calls it once per run with the user's
        /// parameters.
        /// </summary>
        public abstract ReportProductCostList GetReportList(ReportProductCostParam pm);
        public virtual EnumReports.Enum ReportType
        {
            get { return EnumReports.Enum.ProductCost; }
        }
        public virtual string ReportFileName
        {
            get { return "ProductCost.rpt"; }
        }
        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }
        /// <summary>
        /// Combines the two virtual parts, giving Reports/ProductCost.rpt unless a subclass
        /// overrides either one.
        /// </summary>
        public virtual string ReportFile
        {
            get { return ReportDirectory + "/" + ReportFileName; }
        }
        /// <summary>
        /// Copies each Show flag from the parameter onto the matching cached column, then recounts
        /// the shown columns. This must run before DumpIntoGenericObject, which reads those flags
        /// and the count, and it throws when more than 15 columns are shown.
        /// </summary>
        public virtual void SetColumnVisibility(ReportProductCostParam pm)
        {
            GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
            GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
            GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
            GetColumn(ReportColumns.VendorName).IsShown = pm.ShowVendorName;
            GetColumn(ReportColumns.CurrencyId).IsShown = pm.ShowCurrencyId;
            // Custom-field flags are copied as given here; it is RefreshParamEnabledColumns that
            // forces them to false when the field is disabled.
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
            GetColumn(ReportColumns.PoCustom1).IsShown = pm.ShowPoCustom1;
            GetColumn(ReportColumns.PoCustom2).IsShown = pm.ShowPoCustom2;
            GetColumn(ReportColumns.PoCustom3).IsShown = pm.ShowPoCustom3;
            GetColumn(ReportColumns.Quantity).IsShown = pm.ShowQuantity;
            GetColumn(ReportColumns.CuHBaseUnitCost).IsShown = pm.ShowCuHBaseUnitCost;
            GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
            GetColumn(ReportColumns.CuHPartialFreight).IsShown = pm.ShowCuHPartialFreight;
            GetColumn(ReportColumns.CuHPartialTax).IsShown = pm.ShowCuHPartialTax;
            GetColumn(ReportColumns.CuHPartialAncillary).IsShown = pm.ShowCuHPartialAncillary;
            GetColumn(ReportColumns.CuHCost).IsShown = pm.ShowCuHCost;
            GetColumn(ReportColumns.CuHUnitCost).IsShown = pm.ShowCuHUnitCost;
            GetColumn(ReportColumns.CuHCostsReceived).IsShown = pm.ShowCuHCostsReceived;
            GetColumn(ReportColumns.CuFBaseUnitCost).IsShown = pm.ShowCuFBaseUnitCost;
            GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
            GetColumn(ReportColumns.CuFPartialFreight).IsShown = pm.ShowCuFPartialFreight;
            GetColumn(ReportColumns.CuFPartialTax).IsShown = pm.ShowCuFPartialTax;
            GetColumn(ReportColumns.CuFPartialAncillary).IsShown = pm.ShowCuFPartialAncillary;
            GetColumn(ReportColumns.CuFCost).IsShown = pm.ShowCuFCost;
            GetColumn(ReportColumns.CuFUnitCost).IsShown = pm.ShowCuFUnitCost;
            GetColumn(ReportColumns.CuFCostsReceived).IsShown = pm.ShowCuFCostsReceived;
            // Counted after every flag above has been set, so the total matches the final
            // visibility.
            SetNumVisibleColumns();
        }
        /// <summary>
        /// Suppresses the group header and footer sections for grouping levels that are not used.
        /// For example, Category gives one group column, so section 1 stays visible and section 2
        /// is suppressed; an unknown GroupBy returns null and suppresses both. The report file must
        /// contain sections with these four names.
        /// </summary>
        public virtual void ShowHideGroupSections(ReportProductCostParam pm, ReportDocument report)
        {
            string[] groupByCols = GetGroupByColumns(pm.GroupBy);
            bool showSection1 = groupByCols != null && groupByCols.Length >= 1;
            bool showSection2 = groupByCols != null && groupByCols.Length >= 2;
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !showSection1;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !showSection1;
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !showSection2;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !showSection2;
        }
        #region GetOptionFilteredColumnList and related functions
        /// <summary>
        /// Overridable hooks that decide which columns a user may choose. The base allows every
        /// fixed column, and the custom columns below follow the CustomFields settings.
        /// GetOptionFilteredColumnList and RefreshParamEnabledColumns both consult these hooks.
        /// </summary>
        public virtual bool DoEnableOrderNumber()
        {
            return true;
        }
        public virtual bool DoEnableOrderDate()
        {
            return true;
        }
        public virtual bool DoEnableLocation()
        {
            return true;
        }
        public virtual bool DoEnableCategoryOrder()
        {
            return true;
        }
        public virtual bool DoEnableItemNameDescription()
        {
            return true;
        }
        public virtual bool DoEnableVendorName()
        {
            return true;
        }
        public virtual bool DoEnableCurrencyId()
        {
            return true;
        }
        /// <summary>
        /// Custom product columns are offered only while the matching CustomFields flag is set.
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
        /// Purchase-order custom columns read the PurchaseOrderCustom flags, matching the trailing
        /// names in their ReportColumns attributes.
        /// </summary>
        public virtual bool DoEnablePoCustom1()
        {
            return CustomFields.Instance.PurchaseOrderCustom1;
        }
        public virtual bool DoEnablePoCustom2()
        {
            return CustomFields.Instance.PurchaseOrderCustom2;
        }
        public virtual bool DoEnablePoCustom3()
        {
            return CustomFields.Instance.PurchaseOrderCustom3;
        }
        /// <summary>
        /// In the base class, Quantity and every cost column, home and foreign, return true.
        /// </summary>
        public virtual bool DoEnableQuantity()
        {
            return true;
        }
        public virtual bool DoEnableCuHBaseUnitCost()
        {
            return true;
        }
        public virtual bool DoEnableCuHSubtotal()
        {
            return true;
        }
        public virtual bool DoEnableCuHPartialFreight()
        {
            return true;
        }
        public virtual bool DoEnableCuHPartialTax()
        {
            return true;
        }
        public virtual bool DoEnableCuHPartialAncillary()
        {
            return true;
        }
        public virtual bool DoEnableCuHCost()
        {
            return true;
        }
        public virtual bool DoEnableCuHUnitCost()
        {
            return true;
        }
        public virtual bool DoEnableCuHCostsReceived()
        {
            return true;
        }
        public virtual bool DoEnableCuFBaseUnitCost()
        {
            return true;
        }
        public virtual bool DoEnableCuFSubtotal()
        {
            return true;
        }
        public virtual bool DoEnableCuFPartialFreight()
        {
            return true;
        }
        public virtual bool DoEnableCuFPartialTax()
        {
            return true;
        }
        public virtual bool DoEnableCuFPartialAncillary()
        {
            return true;
        }
        public virtual bool DoEnableCuFCost()
        {
            return true;
        }
        public virtual bool DoEnableCuFUnitCost()
        {
            return true;
        }
        public virtual bool DoEnableCuFCostsReceived()
        {
            return true;
        }

        /// <summary>
        /// Builds the list of selectable columns by asking each DoEnable hook in ReportColumns
        /// order and keeping only the enabled entries. For example, with no custom fields turned
        /// on, the 13 custom columns drop out and the other 24 remain in their original order. The
        /// returned entries are the same objects held in ColumnList, so visibility set later is
        /// seen through both.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            List<ReportParamColumn> tmpList = new List<ReportParamColumn>();

            ReportParamColumn[] origColumns = ColumnList;
            // Each hook decides membership only; the result's order comes from the sequence of
            // these checks, which follows ReportColumns.
            if (DoEnableOrderNumber())
            {
                tmpList.Add(GetColumn(ReportColumns.OrderNumber));
            }
            if (DoEnableOrderDate())
            {
                tmpList.Add(GetColumn(ReportColumns.OrderDate));
            }
            if (DoEnableLocation())
            {
                tmpList.Add(GetColumn(ReportColumns.Location));
            }
            if (DoEnableCategoryOrder())
            {
                tmpList.Add(GetColumn(ReportColumns.CategoryOrder));
            }
            if (DoEnableItemNameDescription())
            {
                tmpList.Add(GetColumn(ReportColumns.ItemNameDescription));
            }
            if (DoEnableVendorName())
            {
                tmpList.Add(GetColumn(ReportColumns.VendorName));
            }
            if (DoEnableCurrencyId())
            {
                tmpList.Add(GetColumn(ReportColumns.CurrencyId));
            }
            if (DoEnableProductCustom1())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom1));
            }
            if (DoEnableProductCustom2())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom2));
            }
            if (DoEnableProductCustom3())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom3));
            }
            if (DoEnableProductCustom4())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom4));
            }
            if (DoEnableProductCustom5())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom5));
            }
            if (DoEnableProductCustom6())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom6));
            }
            if (DoEnableProductCustom7())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom7));
            }
            if (DoEnableProductCustom8())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom8));
            }
            if (DoEnableProductCustom9())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom9));
            }
            if (DoEnableProductCustom10())
            {
                tmpList.Add(GetColumn(ReportColumns.ProductCustom10));
            }
            if (DoEnablePoCustom1())
            {
                tmpList.Add(GetColumn(ReportColumns.PoCustom1));
            }
            if (DoEnablePoCustom2())
            {
                tmpList.Add(GetColumn(ReportColumns.PoCustom2));
            }
            if (DoEnablePoCustom3())
            {
                tmpList.Add(GetColumn(ReportColumns.PoCustom3));
            }
            if (DoEnableQuantity())
            {
                tmpList.Add(GetColumn(ReportColumns.Quantity));
            }
            if (DoEnableCuHBaseUnitCost())
            {
                tmpList.Add(GetColumn(ReportColumns.CuHBaseUnitCost));
            }
            if (DoEnableCuHSubtotal())
            {
                tmpList.Add(GetColumn(ReportColumns.CuHSubtotal));
            }
            if (DoEnableCuHPartialFreight())
            {
                tmpList.Add(GetColumn(ReportColumns.CuHPartialFreight));
            }
            if (DoEnableCuHPartialTax())
            {
                tmpList.Add(GetColumn(ReportColumns.CuHPartialTax));
            }
            if (DoEnableCuHPartialAncillary())
            {
                tmpList.Add(GetColumn(ReportColumns.CuHPartialAncillary));
            }
            if (DoEnableCuHCost())
            {
                tmpList.Add(GetColumn(ReportColumns.CuHCost));
            }
            if (DoEnableCuHUnitCost())
            {
                tmpList.Add(GetColumn(ReportColumns.CuHUnitCost));
            }
            if (DoEnableCuHCostsReceived())
            {
                tmpList.Add(GetColumn(ReportColumns.CuHCostsReceived));
            }
            if (DoEnableCuFBaseUnitCost())
            {
                tmpList.Add(GetColumn(ReportColumns.CuFBaseUnitCost));
            }
            if (DoEnableCuFSubtotal())
            {
                tmpList.Add(GetColumn(ReportColumns.CuFSubtotal));
            }
            if (DoEnableCuFPartialFreight())
            {
                tmpList.Add(GetColumn(ReportColumns.CuFPartialFreight));
            }
            if (DoEnableCuFPartialTax())
            {
                tmpList.Add(GetColumn(ReportColumns.CuFPartialTax));
            }
            if (DoEnableCuFPartialAncillary())
            {
                tmpList.Add(GetColumn(ReportColumns.CuFPartialAncillary));
            }
            if (DoEnableCuFCost())
            {
                tmpList.Add(GetColumn(ReportColumns.CuFCost));
            }
            if (DoEnableCuFUnitCost())
            {
                tmpList.Add(GetColumn(ReportColumns.CuFUnitCost));
            }
            if (DoEnableCuFCostsReceived())
            {
                tmpList.Add(GetColumn(ReportColumns.CuFCostsReceived));
            }
            return tmpList.ToArray();
        }

        /// <summary>
        /// Cache for OptionFilteredColumnList. It keeps the result of the last build, so later
        /// changes to CustomFields are not reflected until RefreshOptionFilteredColumnList runs.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList;
        /// <summary>
        /// Rebuilds the cache at once from the current DoEnable results instead of waiting for the
        /// next read.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            optionFilteredColumnList = GetOptionFilteredColumnList();
        }
        /// <summary>
        /// Asks every column in ColumnList, not only the enabled ones, to recompute its name.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (var tmpReportParamCol in ColumnList)
            {
                tmpReportParamCol.RefreshColumnName();
            }
        }
        /// <summary>
        /// Built lazily on first read, then served from the cache.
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
        #endregion
        #region RefreshParamEnabledColumns and related functions
        /// <summary>
        /// Interface entry point; a parameter object of any other type, including null, is ignored
        /// without error.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportProductCostParam))
            {
                return;
            }
            RefreshParamEnabledColumns(param as ReportProductCostParam);
        }
        /// <summary>
        /// Marks on the parameter which Show options may be used, and clears any option whose
        /// column is disabled, so a column ticked earlier cannot stay selected after its custom
        /// field is switched off. Each hook is called twice per column, so an override must return
        /// the same answer on both calls.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportProductCostParam param)
        {
            param.EnableShowOrderNumber = DoEnableOrderNumber();
            // A disabled column is forced off, while an enabled one keeps the user's current
            // choice rather than being switched on.
            if (!DoEnableOrderNumber())
            {
                param.ShowOrderNumber = false;
            }
            param.EnableShowOrderDate = DoEnableOrderDate();
            if (!DoEnableOrderDate())
            {
                param.ShowOrderDate = false;
            }
            param.EnableShowLocation = DoEnableLocation();
            if (!DoEnableLocation())
            {
                param.ShowLocation = false;
            }
            param.EnableShowCategoryOrder = DoEnableCategoryOrder();
            if (!DoEnableCategoryOrder())
            {
                param.ShowCategoryOrder = false;
            }
            param.EnableShowItemNameDescription = DoEnableItemNameDescription();
            if (!DoEnableItemNameDescription())
            {
                param.ShowItemNameDescription = false;
            }
            param.EnableShowVendorName = DoEnableVendorName();
            if (!DoEnableVendorName())
            {
                param.ShowVendorName = false;
            }
            param.EnableShowCurrencyId = DoEnableCurrencyId();
            if (!DoEnableCurrencyId())
            {
                param.ShowCurrencyId = false;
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
            param.EnableShowPoCustom1 = DoEnablePoCustom1();
            if (!DoEnablePoCustom1())
            {
                param.ShowPoCustom1 = false;
            }
            param.EnableShowPoCustom2 = DoEnablePoCustom2();
            if (!DoEnablePoCustom2())
            {
                param.ShowPoCustom2 = false;
            }
            param.EnableShowPoCustom3 = DoEnablePoCustom3();
            if (!DoEnablePoCustom3())
            {
                param.ShowPoCustom3 = false;
            }
            param.EnableShowQuantity = DoEnableQuantity();
            if (!DoEnableQuantity())
            {
                param.ShowQuantity = false;
            }
            param.EnableShowCuHBaseUnitCost = DoEnableCuHBaseUnitCost();
            if (!DoEnableCuHBaseUnitCost())
            {
                param.ShowCuHBaseUnitCost = false;
            }
            param.EnableShowCuHSubtotal = DoEnableCuHSubtotal();
            if (!DoEnableCuHSubtotal())
            {
                param.ShowCuHSubtotal = false;
            }
            param.EnableShowCuHPartialFreight = DoEnableCuHPartialFreight();
            if (!DoEnableCuHPartialFreight())
            {
                param.ShowCuHPartialFreight = false;
            }
            param.EnableShowCuHPartialTax = DoEnableCuHPartialTax();
            if (!DoEnableCuHPartialTax())
            {
                param.ShowCuHPartialTax = false;
            }
            param.EnableShowCuHPartialAncillary = DoEnableCuHPartialAncillary();
            if (!DoEnableCuHPartialAncillary())
            {
                param.ShowCuHPartialAncillary = false;
            }
            param.EnableShowCuHCost = DoEnableCuHCost();
            if (!DoEnableCuHCost())
            {
                param.ShowCuHCost = false;
            }
            param.EnableShowCuHUnitCost = DoEnableCuHUnitCost();
            if (!DoEnableCuHUnitCost())
            {
                param.ShowCuHUnitCost = false;
            }
            param.EnableShowCuHCostsReceived = DoEnableCuHCostsReceived();
            if (!DoEnableCuHCostsReceived())
            {
                param.ShowCuHCostsReceived = false;
            }
            param.EnableShowCuFBaseUnitCost = DoEnableCuFBaseUnitCost();
            if (!DoEnableCuFBaseUnitCost())
            {
                param.ShowCuFBaseUnitCost = false;
            }
            param.EnableShowCuFSubtotal = DoEnableCuFSubtotal();
            if (!DoEnableCuFSubtotal())
            {
                param.ShowCuFSubtotal = false;
            }
            param.EnableShowCuFPartialFreight = DoEnableCuFPartialFreight();
            if (!DoEnableCuFPartialFreight())
            {
                param.ShowCuFPartialFreight = false;
            }
            param.EnableShowCuFPartialTax = DoEnableCuFPartialTax();
            if (!DoEnableCuFPartialTax())
            {
                param.ShowCuFPartialTax = false;
            }
            param.EnableShowCuFPartialAncillary = DoEnableCuFPartialAncillary();
            if (!DoEnableCuFPartialAncillary())
            {
                param.ShowCuFPartialAncillary = false;
            }
            param.EnableShowCuFCost = DoEnableCuFCost();
            if (!DoEnableCuFCost())
            {
                param.ShowCuFCost = false;
            }
            param.EnableShowCuFUnitCost = DoEnableCuFUnitCost();
            if (!DoEnableCuFUnitCost())
            {
                param.ShowCuFUnitCost = false;
            }
            param.EnableShowCuFCostsReceived = DoEnableCuFCostsReceived();
            if (!DoEnableCuFCostsReceived())
            {
                param.ShowCuFCostsReceived = false;
            }
        }
        #endregion
        /// <summary>
        /// Copies the rows into a list and sorts it by up to three keys, with SortBy1 first. Each
        /// key uses the sort property and direction of the chosen column. A non-null key must be a
        /// column number in 1..37, since GetColumn returns null outside that range.
        /// </summary>
        public virtual List<ReportProductCost> GetSortedList(ReportProductCostParam pm, ReportProductCostList reportList)
        {
            List<ReportProductCost> liResult = reportList.ExportToList();
            List<ReportComparator<ReportProductCost>.PropertyAndDirection> lstSortProps = new List<ReportComparator<ReportProductCost>.PropertyAndDirection>();
            if (pm.SortBy1 != null)  // sort by col 1 if present
            {
                lstSortProps.Add(new ReportComparator<ReportProductCost>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            }
            if (pm.SortBy2 != null)  // sort by col 2 if present
            {
                lstSortProps.Add(new ReportComparator<ReportProductCost>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            }
            if (pm.SortBy3 != null)  // sort by col 3 if present
            {
                lstSortProps.Add(new ReportComparator<ReportProductCost>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
            }
            // List.Sort is not stable, so rows equal on every chosen key may come out in any
            // order.
            liResult.Sort(new ReportComparator<ReportProductCost>(lstSortProps));
            return liResult;
        }
        /// <summary>
        /// Gives the caller a fresh parameter object of the type the typed overloads expect.
        /// </summary>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportProductCostParam();
        }
        /// <summary>
        /// Interface entry point; parameters of any other type leave the report untouched.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            if (!(param is ReportProductCostParam))
            {
                return;
            }
            PrepareReport(param as ReportProductCostParam, report);
        }
        /// <summary>
        /// Runs one full report build. Steps that read column visibility must follow
        /// SetColumnVisibility, and the manipulator calls run after SetDataSource, on the report
        /// that now holds the rows. If more than 15 columns are chosen, the exception is thrown
        /// after the data has been fetched and sorted but before the report receives any data.
        /// </summary>
        public virtual ReportManipulator PrepareReport(ReportProductCostParam param, ReportDocument report)
        {
            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation;
            // Only the landscape flag decides the final orientation.
            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            }
            // The manipulator receives the same cached column objects whose IsShown flags
            // SetColumnVisibility sets a few lines later, so it sees the final visibility when its
            // Runtime methods run.
            ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);
            // Rows are fetched and sorted before conversion, so the generic rows reach the report
            // in the requested order.
            ReportProductCostList reportList = GetReportList(param);
            List<ReportProductCost> sortedList = GetSortedList(param, reportList);   // sort and create new list
            SetColumnVisibility(param);

            //Turn the list into GenericReportBO so we can use one report for all
            List<GenericReportBO> resultList = new List<GenericReportBO>();
            // Row conversion depends on the IsShown flags and the column count set by
            // SetColumnVisibility just above.
            foreach (ReportProductCost tmpReportProductCost in sortedList)
            {
                resultList.Add(DumpIntoGenericObject(tmpReportProductCost,param.GroupBy));
            }
            report.SetDataSource(resultList);
            // Also passes whether any rows exist, for example false for an empty result.
            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, (sortedList.Count>0));
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription); // dynamic summary
            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            // Group parameters are set before the group sections are shown or hidden; both come
            // from the same GetGroupByColumns result.
            SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);
            return reportManipulator;
        }
        /// <summary>
        /// Writes the GroupBy1 and GroupBy2 report parameters from the grouping's column names,
        /// using an empty string for an unused level. For example, CategoryProduct gives
        /// StrCategoryOrder and ItemNameDescription, while Location gives Location and an empty
        /// GroupBy2. The report must define both parameters, because both are set on every call.
        /// </summary>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {

            //Set column values to display on report
            String[] caGroupByCols = GetGroupByColumns(groupBy);

            // sanity check
            if (caGroupByCols == null)
            {
                // Treating null as an empty array lets an unknown grouping fall through to blank
                // parameters instead of failing on Length.
                caGroupByCols = new string[] { };
            }

            if (caGroupByCols.Length >= 1)
            {
                report.SetParameterValue("GroupBy1", caGroupByCols[0]);
            }
            else
            {
                report.SetParameterValue("GroupBy1", "");
            }

            if (caGroupByCols.Length >= 2)
            {
                report.SetParameterValue("GroupBy2", caGroupByCols[1]);
            }
            else
            {
                report.SetParameterValue("GroupBy2", "");
            }
        }
        /// <summary>
        /// Overridable step; the base only delegates to the manipulator.
        /// </summary>
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }
        /// <summary>
        /// Holds the count made by SetNumVisibleColumns; DumpIntoGenericObject sizes each generic
        /// row with it.
        /// </summary>
        private int _NumVisibleColumns;
        /// <summary>the # of columns that are displayed in report</summary>
        public int NumVisibleColumns
        {
            get { return _NumVisibleColumns; }
            // A value set here is replaced at the next SetColumnVisibility call.
            set { _NumVisibleColumns = value; }
        }
        /// <summary>
        /// Counts shown entries across the full ColumnList. With 16 shown columns it stores 16 and
        /// then throws with the limit 15; with 15 shown it passes.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            int numVisibleColumns = 0;
            foreach (ReportParamColumn tmpColumn in ColumnList)
            {
                if (tmpColumn.IsShown)
                {
                    numVisibleColumns++;
                }
            }
            _NumVisibleColumns = numVisibleColumns;
            if (_NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }

        /// <summary>Hydrate a GenericReportBO object that contains a subset of the columns that should show in the report.</summary>
        public virtual GenericReportBO DumpIntoGenericObject(ReportProductCost orig, int groupBy)
        {
            
            // The row is sized by the count from the last SetColumnVisibility call, so that call
            // must come first and its count must match the IsShown flags read below.
            GenericReportBO sended = new GenericReportBO(NumVisibleColumns);
            
            // Fixed indexes 0 to 36 follow ReportColumns order, where index equals enum value
            // minus one. Each shown column advances CurrentColumn before writing, so shown values
            // are packed together in that order. For example, with OrderNumber, Location and
            // Quantity shown, they land in three consecutive slots, and the third also takes
            // Quantity's numeric value.
            if (ColumnList[0].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.OrderNumber);
            }
            if (ColumnList[1].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrOrderDate);
            }
            if (ColumnList[2].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.Location);
            }
            if (ColumnList[3].IsShown)
            {
                sended.CurrentColumn++;
                // The CategoryOrder column displays the category name, while the grouping below
                // keys on StrCategoryOrder.
                sended.SetCurrentData(orig.CategoryName);
            }
            if (ColumnList[4].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ItemNameDescription);
            }
            if (ColumnList[5].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.VendorName);
            }
            if (ColumnList[6].IsShown)
            {
                sended.CurrentColumn++;
                // The CurrencyId column shows the currency code text rather than the id.
                sended.SetCurrentData(orig.StrCurrencyCode);
            }
            if (ColumnList[7].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom1);
            }
            if (ColumnList[8].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom2);
            }
            if (ColumnList[9].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom3);
            }
            if (ColumnList[10].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom4);
            }
            if (ColumnList[11].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom5);
            }
            if (ColumnList[12].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom6);
            }
            if (ColumnList[13].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom7);
            }
            if (ColumnList[14].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom8);
            }
            if (ColumnList[15].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom9);
            }
            if (ColumnList[16].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.ProductCustom10);
            }
            if (ColumnList[17].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.PoCustom1);
            }
            if (ColumnList[18].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.PoCustom2);
            }
            if (ColumnList[19].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.PoCustom3);
            }
            // From Quantity on, each shown column stores both the formatted string and the Nn
            // numeric value in the same slot.
            if (ColumnList[20].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrQuantity);
                sended.SetCurrentNumeric(orig.NnQuantity);
            }
            if (ColumnList[21].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuHBaseUnitCost);
                sended.SetCurrentNumeric(orig.NnCuHBaseUnitCost);
            }
            if (ColumnList[22].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuHSubtotal);
                sended.SetCurrentNumeric(orig.NnCuHSubtotal);
            }
            if (ColumnList[23].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuHPartialFreight);
                sended.SetCurrentNumeric(orig.NnCuHPartialFreight);
            }
            if (ColumnList[24].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuHPartialTax);
                sended.SetCurrentNumeric(orig.NnCuHPartialTax);
            }
            if (ColumnList[25].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuHPartialAncillary);
                sended.SetCurrentNumeric(orig.NnCuHPartialAncillary);
            }
            if (ColumnList[26].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuHCost);
                sended.SetCurrentNumeric(orig.NnCuHCost);
            }
            if (ColumnList[27].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuHUnitCost);
                sended.SetCurrentNumeric(orig.NnCuHUnitCost);
            }
            if (ColumnList[28].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuHCostsReceived);
                sended.SetCurrentNumeric(orig.NnCuHCostsReceived);
            }
            // Foreign-currency values, indexes 29 to 36, follow the same pattern as the
            // home-currency ones.
            if (ColumnList[29].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuFBaseUnitCost);
                sended.SetCurrentNumeric(orig.NnCuFBaseUnitCost);
            }
            if (ColumnList[30].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuFSubtotal);
                sended.SetCurrentNumeric(orig.NnCuFSubtotal);
            }
            if (ColumnList[31].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuFPartialFreight);
                sended.SetCurrentNumeric(orig.NnCuFPartialFreight);
            }
            if (ColumnList[32].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuFPartialTax);
                sended.SetCurrentNumeric(orig.NnCuFPartialTax);
            }
            if (ColumnList[33].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuFPartialAncillary);
                sended.SetCurrentNumeric(orig.NnCuFPartialAncillary);
            }
            if (ColumnList[34].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuFCost);
                sended.SetCurrentNumeric(orig.NnCuFCost);
            }
            if (ColumnList[35].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuFUnitCost);
                sended.SetCurrentNumeric(orig.NnCuFUnitCost);
            }
            if (ColumnList[36].IsShown)
            {
                sended.CurrentColumn++;
                sended.SetCurrentData(orig.StrCuFCostsReceived);
                sended.SetCurrentNumeric(orig.NnCuFCostsReceived);
            }
            // Group keys are filled regardless of which columns are shown. For CategoryProduct,
            // the first level groups on StrCategoryOrder but displays CategoryName, and the second
            // level groups on and displays the item. These keys match the names GetGroupByColumns
            // returns.
            if (groupBy == (int)GroupBy.CategoryProduct){
                sended.GroupBy1 = orig.StrCategoryOrder;
                sended.GroupBy2 = orig.ItemNameDescription;
                sended.GroupByDisplay1 = orig.CategoryName;
                sended.GroupByDisplay2 = orig.ItemNameDescription;
            }
            // At most one of these four blocks can match, since the GroupBy values differ; an
            // unknown value leaves every group field unset.
            if ( groupBy==(int)GroupBy.Category ) {
              sended.GroupBy1 = orig.StrCategoryOrder;
              sended.GroupByDisplay1 = orig.CategoryName;
            }
            // GroupBy2 is not set in this branch, so GroupByDisplay2 receives whatever GroupBy2
            // already holds in a new GenericReportBO.
            if ( groupBy==(int)GroupBy.ItemNameDescription ) {
              sended.GroupBy1 = orig.ItemNameDescription;
              sended.GroupByDisplay1 = sended.GroupBy1;
              sended.GroupByDisplay2 = sended.GroupBy2;
            }
		        // Groups and displays by location, copying the second level the same way as the
		        // branch above.
		        if ( groupBy==(int)GroupBy.Location ) {
			        sended.GroupBy1 = orig.Location;
			        sended.GroupByDisplay1 = sended.GroupBy1;
              sended.GroupByDisplay2 = sended.GroupBy2;
		        }
            return sended;
        }

        /// <summary>
        /// Turns a ReportColumns member name into its column number, 1 to 37, matching the enum
        /// values. The match is case-sensitive, and any other name, including null, returns null.
        /// </summary>
        public virtual System.Nullable<int> GetColumnNumber(string columnName){
            switch(columnName){
                case "OrderNumber":return 1;
                case "OrderDate":return 2;
                case "Location":return 3;
                case "CategoryOrder":return 4;
                case "ItemNameDescription":return 5;
                case "VendorName":return 6;
                case "CurrencyId":return 7;
                case "ProductCustom1":return 8;
                case "ProductCustom2":return 9;
                case "ProductCustom3":return 10;
                case "ProductCustom4":return 11;
                case "ProductCustom5":return 12;
                case "ProductCustom6":return 13;
                case "ProductCustom7":return 14;
                case "ProductCustom8":return 15;
                case "ProductCustom9":return 16;
                case "ProductCustom10":return 17;
                case "PoCustom1":return 18;
                case "PoCustom2":return 19;
                case "PoCustom3":return 20;
                case "Quantity":return 21;
                case "CuHBaseUnitCost":return 22;
                case "CuHSubtotal":return 23;
                case "CuHPartialFreight":return 24;
                case "CuHPartialTax":return 25;
                case "CuHPartialAncillary":return 26;
                case "CuHCost":return 27;
                case "CuHUnitCost":return 28;
                case "CuHCostsReceived":return 29;
                case "CuFBaseUnitCost":return 30;
                case "CuFSubtotal":return 31;
                case "CuFPartialFreight":return 32;
                case "CuFPartialTax":return 33;
                case "CuFPartialAncillary":return 34;
                case "CuFCost":return 35;
                case "CuFUnitCost":return 36;
                case "CuFCostsReceived":return 37;
            }
            return null;
        }
        /// <summary>
        /// Returns the column names each grouping uses, one per group level; the array's length
        /// decides how many group sections and parameters are used. Any other value returns null,
        /// which the callers here treat as no grouping.
        /// </summary>
        public virtual string[] GetGroupByColumns(int groupBy){
			if ( groupBy==(int)GroupBy.CategoryProduct ) {
				// Splitting on the comma gives a two-element array, one entry per level.
				return "StrCategoryOrder,ItemNameDescription".Split(',');
			}
			if ( groupBy==(int)GroupBy.Category ) {
				return "StrCategoryOrder".Split(',');
			}
			if ( groupBy==(int)GroupBy.ItemNameDescription ) {
				// Product grouping keys directly on the item text, matching the GroupBy1 value set
				// in DumpIntoGenericObject.
				return new String[]{"ItemNameDescription"};
			}
			if ( groupBy==(int)GroupBy.Location ) {
				return new String[]{"Location"};
			}
            return null;
        }
    }
}
