/*
 * Defines an abstract base that turns customer order history rows into a Crystal Reports document;
 * a subclass only has to supply the rows through GetReportList. PrepareReport drives each run. It
 * sets the page orientation, fetches the rows and sorts them by up to three chosen columns. It
 * then copies the parameter object's Show flags onto the shared ColumnList, packs each row's shown
 * columns into a GenericReportBO and binds that list as the data source, after which a
 * ReportManipulator and the group helpers adjust layout, labels, group sections and formatting.
 * Which columns are available comes from the virtual DoEnable methods, which feed both the option
 * column list and the Enable and Show flags on the parameter object. The ReportColumns values 1 to
 * 40 double as one-based positions into ColumnList, an ordering that GetColumn,
 * DumpIntoGenericObject and GetColumnNumber all depend on.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Reflection;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Abstract only because the rows come from GetReportList. Most other members are virtual with
    /// working defaults, so a concrete report can change its columns, grouping or file location by
    /// overriding single members.
    /// </summary>
    public abstract class GenReportCustomerOrderHistoryInfo : IReportInfo
    {
        /// <summary>
        /// Static, so one logger is shared by every instance of this class and its subclasses.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportCustomerOrderHistoryInfo));

        
        /// <summary>
        /// Filled lazily by ColumnList and then reused. Its ReportParamColumn objects carry the
        /// IsShown flags that SetColumnVisibility writes and DumpIntoGenericObject reads, so this
        /// array holds the shared visibility state for a run.
        /// </summary>
        private ReportParamColumn[] columnList = null;
        
        /// <summary>
        /// Cache behind GroupByList; it stays null until that property is first read.
        /// </summary>
        private EnumDisplay[] groupByList = null;
        
        /// <summary>
        /// Cache of the columns whose DoEnable check passed. It stays null until
        /// OptionFilteredColumnList or RefreshOptionFilteredColumnList fills it, and it is
        /// protected, so a subclass can also read or reset it.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList = null;
        
        
        /// <summary>
        /// The int groupBy arguments of DumpIntoGenericObject, GetGroupByColumns and
        /// SetReportGroupByParameters are compared against these values 1 to 5. The first two give
        /// two grouping levels and the other three give one; any other number, such as 0, means no
        /// grouping at all.
        /// </summary>
        public enum GroupBy
        {
            [Description("Customer, Order")]
            CustomerOrder = 1,
            [Description("Customer, Product")]
            CustomerItem = 2,
            [Description("Location")]
            Location = 3,
            [Description("Payment Terms")]
            PaymentTerms = 4,
            [Description("Payment Method")]
            PaymentMethod = 5,
        }

        /// <summary>
        /// The values must stay contiguous from 1 and in this order. GetColumn maps value n to
        /// ColumnList[n - 1], DumpIntoGenericObject reads ColumnList by the fixed indices 0 to 39,
        /// and GetColumnNumber returns these same numbers. A new column therefore also needs
        /// SetColumnVisibility, a DoEnable method, GetOptionFilteredColumnList and
        /// RefreshParamEnabledColumns updated.
        /// </summary>
        public enum ReportColumns
        {
            [ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 2500, true, true, 0, false)]
            ItemNameDescription = 1,
            /// <summary>
            /// The second argument names the same row property that DumpIntoGenericObject copies
            /// for this column, which here is CategoryName rather than CategoryOrder. Keep the two
            /// in step when editing either one.
            /// </summary>
            [ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
            CategoryOrder = 2,
            [ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "Order #", 1500, false, true, 0, false)]
            OrderNumber = 3,
            [ReportColumn("PONumber", "PONumber", "PONumber", "P.O. #", 1440, false, true, 0, false)]
            PONumber = 4,
            /// <summary>
            /// As with the other formatted columns, the second argument is the string property
            /// StrOrderDate, which is exactly what DumpIntoGenericObject writes for a shown date.
            /// </summary>
            [ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1320, false, true, 0, false)]
            OrderDate = 5,
            [ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
            Location = 6,
            [ReportColumn("CustomerName", "CustomerName", "CustomerName", "Customer", 3000, true, true, 0, false)]
            CustomerName = 7,
            [ReportColumn("PaymentTerms", "PaymentTerms", "PaymentTerms", "Payment Terms", 1000, true, true, 0, false)]
            PaymentTerms = 8,
            [ReportColumn("PaymentMethod", "PaymentMethod", "PaymentMethod", "Payment Method", 1000, true, true, 0, false)]
            PaymentMethod = 9,
            [ReportColumn("OrderStatus", "StrOrderStatus", "OrderStatus", "Status", 1500, false, false, 0, false)]
            OrderStatus = 10,
            /// <summary>
            /// The custom-field columns carry an extra trailing argument. Whether each one is
            /// offered is decided separately by its DoEnable method, which reads the matching
            /// CustomFields flag.
            /// </summary>
            [ReportColumn("SoCustom1", "SoCustom1", "SoCustom1", "SoCustom1", 2000, true, true, 0, false, "SalesOrderCustom1")]
            SoCustom1 = 11,
            [ReportColumn("SoCustom2", "SoCustom2", "SoCustom2", "SoCustom2", 2000, true, true, 0, false, "SalesOrderCustom2")]
            SoCustom2 = 12,
            [ReportColumn("SoCustom3", "SoCustom3", "SoCustom3", "SoCustom3", 2000, true, true, 0, false, "SalesOrderCustom3")]
            SoCustom3 = 13,
            [ReportColumn("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
            ProductCustom1 = 14,
            [ReportColumn("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
            ProductCustom2 = 15,
            [ReportColumn("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
            ProductCustom3 = 16,
            [ReportColumn("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
            ProductCustom4 = 17,
            [ReportColumn("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
            ProductCustom5 = 18,
            [ReportColumn("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
            ProductCustom6 = 19,
            [ReportColumn("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
            ProductCustom7 = 20,
            [ReportColumn("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
            ProductCustom8 = 21,
            [ReportColumn("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
            ProductCustom9 = 22,
            [ReportColumn("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
            ProductCustom10 = 23,
            [ReportColumn("CustomerCustom1", "CustomerCustom1", "CustomerCustom1", "CustomerCustom1", 2000, true, true, 0, false, "CustomerCustom1")]
            CustomerCustom1 = 24,
            [ReportColumn("CustomerCustom2", "CustomerCustom2", "CustomerCustom2", "CustomerCustom2", 2000, true, true, 0, false, "CustomerCustom2")]
            CustomerCustom2 = 25,
            [ReportColumn("CustomerCustom3", "CustomerCustom3", "CustomerCustom3", "CustomerCustom3", 2000, true, true, 0, false, "CustomerCustom3")]
            CustomerCustom3 = 26,
            [ReportColumn("CustomerCustom4", "CustomerCustom4", "CustomerCustom4", "CustomerCustom4", 2000, true, true, 0, false, "CustomerCustom4")]
            CustomerCustom4 = 27,
            [ReportColumn("CustomerCustom5", "CustomerCustom5", "CustomerCustom5", "CustomerCustom5", 2000, true, true, 0, false, "CustomerCustom5")]
            CustomerCustom5 = 28,
            [ReportColumn("CustomerCustom6", "CustomerCustom6", "CustomerCustom6", "CustomerCustom6", 2000, true, true, 0, false, "CustomerCustom6")]
            CustomerCustom6 = 29,
            [ReportColumn("CustomerCustom7", "CustomerCustom7", "CustomerCustom7", "CustomerCustom7", 2000, true, true, 0, false, "CustomerCustom7")]
            CustomerCustom7 = 30,
            [ReportColumn("CustomerCustom8", "CustomerCustom8", "CustomerCustom8", "CustomerCustom8", 2000, true, true, 0, false, "CustomerCustom8")]
            CustomerCustom8 = 31,
            [ReportColumn("CustomerCustom9", "CustomerCustom9", "CustomerCustom9", "CustomerCustom9", 2000, true, true, 0, false, "CustomerCustom9")]
            CustomerCustom9 = 32,
            [ReportColumn("CustomerCustom10", "CustomerCustom10", "CustomerCustom10", "CustomerCustom10", 2000, true, true, 0, false, "CustomerCustom10")]
            CustomerCustom10 = 33,
            /// <summary>
            /// Quantity through CuFUnitAmount are the seven columns whose last boolean argument is
            /// true. They are also the only columns for which DumpIntoGenericObject stores a
            /// numeric value as well as text.
            /// </summary>
            [ReportColumn("Quantity", "StrQuantity", "Quantity", "Quantity", 1320, false, false, 1, true)]
            Quantity = 34,
            [ReportColumn("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Amount", 1320, false, false, 2, true)]
            CuHSubtotal = 35,
            [ReportColumn("CuHCost", "StrCuHCost", "CuHCost", "Cost", 1320, false, false, 2, true)]
            CuHCost = 36,
            [ReportColumn("CuHProfit", "StrCuHProfit", "CuHProfit", "Profit", 1320, false, false, 2, true)]
            CuHProfit = 37,
            [ReportColumn("CuFSubtotal", "StrCuFSubtotal", "CuFSubtotal", "Amount (Foreign)", 1320, false, false, 0, true)]
            CuFSubtotal = 38,
            [ReportColumn("CuHUnitAmount", "StrCuHUnitAmount", "CuHUnitAmount", "Unit Amount", 1320, false, false, 0, true)]
            CuHUnitAmount = 39,
            [ReportColumn("CuFUnitAmount", "StrCuFUnitAmount", "CuFUnitAmount", "Unit Amount (Foreign)", 1500, false, false, 0, true)]
            CuFUnitAmount = 40,
        }

		/// <summary>
		/// Supplies the raw rows for one parameter set. PrepareReport calls it once per run, before
		/// sorting, so the data source and any filtering are the subclass's concern.
		/// </summary>
		public abstract ReportCustomerOrderHistoryList GetReportList(ReportCustomerOrderHistoryParam pm);

        /// <summary>
        /// Protected, so only subclasses construct it. Nothing is built here; ColumnList,
        /// GroupByList and the option list all fill on first use.
        /// </summary>
        protected GenReportCustomerOrderHistoryInfo()
        {
        }

        /// <summary>
        /// Built once per instance from the ReportColumns enum. After that the same array and the
        /// same column objects are returned, so IsShown changes made during one call are seen by
        /// every later call on this instance.
        /// </summary>
        public ReportParamColumn[] ColumnList
        {
            get
            {
                if (columnList == null)
                {
                    // The rest of the class relies on this array holding one column per enum
                    // member in declaration order, which the n - 1 indexing in GetColumn and
                    // DumpIntoGenericObject assumes.
                    columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
                }
                return columnList;
            }
        }

        /// <summary>
        /// Takes a boxed enum member or int and returns ColumnList[n - 1]; for example
        /// ReportColumns.OrderNumber (3) gives ColumnList[2]. Zero, negatives and values above the
        /// array length (40 by default) return null. The cast is an unboxing, so a boxed long or a
        /// null argument throws instead.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            int num = (int)value;
            if (num <= 0 || num > ColumnList.Length)
            {
                return null;
            }
            return ColumnList[num - 1];
        }

        /// <summary>
        /// Display list for the GroupBy choices, built from that enum on first access and cached
        /// for the life of the instance.
        /// </summary>
        public EnumDisplay[] GroupByList
        {
            get
            {
                if (groupByList == null)
                {
                    // Built once; later changes to the GroupBy enum only show up in new instances.
                    groupByList = EnumDisplay.GetEnumDisplayList(typeof(GroupBy));
                }
                return groupByList;
            }
        }

        /// <summary>
        /// Virtual so that a subclass reusing this logic can report itself as a different report
        /// type.
        /// </summary>
        public virtual EnumReports.Enum ReportType
        {
            get { return EnumReports.Enum.CustomerOrderHistory; }
        }

        /// <summary>
        /// Virtual; ReportFile combines this name with ReportDirectory, so overriding either one
        /// changes the final path.
        /// </summary>
        public virtual string ReportFileName
        {
            get { return "CustomerOrderHistory.rpt"; }
        }

        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }

        /// <summary>
        /// With the defaults this yields Reports/CustomerOrderHistory.rpt. The separator is always
        /// a forward slash, whatever directory a subclass returns.
        /// </summary>
        public virtual string ReportFile
        {
            get { return String.Format("{0}/{1}", ReportDirectory, ReportFileName); }
        }


        /// <summary>
        /// Copies every Show flag from the parameter object onto the matching column's IsShown,
        /// then counts the shown columns. All 40 flags are rewritten, so nothing from an earlier
        /// run carries over. This must run before DumpIntoGenericObject, which reads IsShown and
        /// sizes its object by NumVisibleColumns.
        /// </summary>
        public virtual void SetColumnVisibility(ReportCustomerOrderHistoryParam pm)
        {
            // GetColumn is given the enum member itself, which boxes it; the unboxing cast inside
            // GetColumn turns it back into its number.
            GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
            GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
            GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
            GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
            GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
            GetColumn(ReportColumns.PaymentTerms).IsShown = pm.ShowPaymentTerms;
            GetColumn(ReportColumns.PaymentMethod).IsShown = pm.ShowPaymentMethod;
            GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
            GetColumn(ReportColumns.SoCustom1).IsShown = pm.ShowSoCustom1;
            GetColumn(ReportColumns.SoCustom2).IsShown = pm.ShowSoCustom2;
            GetColumn(ReportColumns.SoCustom3).IsShown = pm.ShowSoCustom3;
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
            GetColumn(ReportColumns.CustomerCustom1).IsShown = pm.ShowCustomerCustom1;
            GetColumn(ReportColumns.CustomerCustom2).IsShown = pm.ShowCustomerCustom2;
            GetColumn(ReportColumns.CustomerCustom3).IsShown = pm.ShowCustomerCustom3;
            GetColumn(ReportColumns.CustomerCustom4).IsShown = pm.ShowCustomerCustom4;
            GetColumn(ReportColumns.CustomerCustom5).IsShown = pm.ShowCustomerCustom5;
            GetColumn(ReportColumns.CustomerCustom6).IsShown = pm.ShowCustomerCustom6;
            GetColumn(ReportColumns.CustomerCustom7).IsShown = pm.ShowCustomerCustom7;
            GetColumn(ReportColumns.CustomerCustom8).IsShown = pm.ShowCustomerCustom8;
            GetColumn(ReportColumns.CustomerCustom9).IsShown = pm.ShowCustomerCustom9;
            GetColumn(ReportColumns.CustomerCustom10).IsShown = pm.ShowCustomerCustom10;
            GetColumn(ReportColumns.Quantity).IsShown = pm.ShowQuantity;
            GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
            GetColumn(ReportColumns.CuHCost).IsShown = pm.ShowCuHCost;
            GetColumn(ReportColumns.CuHProfit).IsShown = pm.ShowCuHProfit;
            GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
            GetColumn(ReportColumns.CuHUnitAmount).IsShown = pm.ShowCuHUnitAmount;
            GetColumn(ReportColumns.CuFUnitAmount).IsShown = pm.ShowCuFUnitAmount;
            
            // Runs after every flag is set so that the count reflects this run. More than 15 shown
            // columns throws ReportTooManyColumnsException, and the new IsShown flags stay in
            // place when it does.
            SetNumVisibleColumns();
        }

        /// <summary>
        /// Suppresses the group header and footer sections for any level the chosen grouping does
        /// not use. For example PaymentTerms (4) yields one column, so the level 1 sections stay
        /// visible and the level 2 sections are suppressed. An unknown value such as 0 yields null,
        /// and all four sections are suppressed.
        /// </summary>
        public virtual void ShowHideGroupSections(ReportCustomerOrderHistoryParam pm,
            ReportDocument report)
        {
            // Uses GetGroupByColumns, just as SetReportGroupByParameters does, so the visible
            // sections always agree with the GroupBy1 and GroupBy2 values passed into the report.
            String[] groupByColumns = GetGroupByColumns(pm.GroupBy);
            bool groupBy1Enabled = (groupByColumns != null && groupByColumns.Length >= 1);
            bool groupBy2Enabled = (groupByColumns != null && groupByColumns.Length >= 2);

            // The section lookups are by name, so the report file has to contain sections named
            // GroupHeaderSection1, GroupFooterSection1, GroupHeaderSection2 and
            // GroupFooterSection2.
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !groupBy1Enabled;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !groupBy1Enabled;
            
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !groupBy2Enabled;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !groupBy2Enabled;
        }

        /// <summary>
        /// The fixed columns default to always available. A subclass overrides one of these to
        /// withdraw a column both from the option list and from the parameter object's Enable
        /// flags.
        /// </summary>
        public virtual bool DoEnableItemNameDescription()
        {
            return true;
        }
        
        public virtual bool DoEnableCategoryOrder()
        {
            return true;
        }
        
        public virtual bool DoEnableOrderNumber()
        {
            return true;
        }
        
        public virtual bool DoEnablePONumber()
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
        
        public virtual bool DoEnableCustomerName()
        {
            return true;
        }
        
        public virtual bool DoEnablePaymentTerms()
        {
            return true;
        }
        
        public virtual bool DoEnablePaymentMethod()
        {
            return true;
        }
        
        public virtual bool DoEnableOrderStatus()
        {
            return true;
        }
        
        /// <summary>
        /// Custom columns follow the application-wide CustomFields switches, so their availability
        /// can change while the program runs. The cached option list only picks that up after
        /// RefreshOptionFilteredColumnList.
        /// </summary>
        public virtual bool DoEnableSoCustom1()
        {
            return CustomFields.Instance.SalesOrderCustom1;
        }
        
        public virtual bool DoEnableSoCustom2()
        {
            return CustomFields.Instance.SalesOrderCustom2;
        }
        
        public virtual bool DoEnableSoCustom3()
        {
            return CustomFields.Instance.SalesOrderCustom3;
        }
        
        /// <summary>
        /// Each product custom column has its own CustomFields switch, one per column from 1 to 10.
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
        /// Customer custom columns work the same way, one CustomFields switch per column.
        /// </summary>
        public virtual bool DoEnableCustomerCustom1()
        {
            return CustomFields.Instance.CustomerCustom1;
        }
        
        public virtual bool DoEnableCustomerCustom2()
        {
            return CustomFields.Instance.CustomerCustom2;
        }
        
        public virtual bool DoEnableCustomerCustom3()
        {
            return CustomFields.Instance.CustomerCustom3;
        }
        
        public virtual bool DoEnableCustomerCustom4()
        {
            return CustomFields.Instance.CustomerCustom4;
        }
        
        public virtual bool DoEnableCustomerCustom5()
        {
            return CustomFields.Instance.CustomerCustom5;
        }
        
        public virtual bool DoEnableCustomerCustom6()
        {
            return CustomFields.Instance.CustomerCustom6;
        }
        
        public virtual bool DoEnableCustomerCustom7()
        {
            return CustomFields.Instance.CustomerCustom7;
        }
        
        public virtual bool DoEnableCustomerCustom8()
        {
            return CustomFields.Instance.CustomerCustom8;
        }
        
        public virtual bool DoEnableCustomerCustom9()
        {
            return CustomFields.Instance.CustomerCustom9;
        }
        
        public virtual bool DoEnableCustomerCustom10()
        {
            return CustomFields.Instance.CustomerCustom10;
        }
        
        /// <summary>
        /// The numeric columns from Quantity to CuFUnitAmount are always available unless a
        /// subclass overrides them.
        /// </summary>
        public virtual bool DoEnableQuantity()
        {
            return true;
        }
        
        public virtual bool DoEnableCuHSubtotal()
        {
            return true;
        }
        
        public virtual bool DoEnableCuHCost()
        {
            return true;
        }
        
        public virtual bool DoEnableCuHProfit()
        {
            return true;
        }
        
        public virtual bool DoEnableCuFSubtotal()
        {
            return true;
        }
        
        public virtual bool DoEnableCuHUnitAmount()
        {
            return true;
        }
        
        public virtual bool DoEnableCuFUnitAmount()
        {
            return true;
        }
        
        

        /// <summary>
        /// Builds the list of offerable columns by asking each DoEnable method in enum order, so
        /// the result keeps ReportColumns order with the disabled entries dropped. The entries are
        /// the very objects held in ColumnList, so an IsShown change made through either list is
        /// shared. With the default overrides and every CustomFields switch off, the result holds
        /// the 17 fixed columns.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            List<ReportParamColumn> optionList = new List<ReportParamColumn>();

            ReportParamColumn[] arrCol = this.ColumnList;

            if (this.DoEnableItemNameDescription())
            {
                optionList.Add(this.GetColumn(ReportColumns.ItemNameDescription));
            }
            
            if (this.DoEnableCategoryOrder())
            {
                optionList.Add(this.GetColumn(ReportColumns.CategoryOrder));
            }
            
            if (this.DoEnableOrderNumber())
            {
                optionList.Add(this.GetColumn(ReportColumns.OrderNumber));
            }
            
            if (this.DoEnablePONumber())
            {
                optionList.Add(this.GetColumn(ReportColumns.PONumber));
            }
            
            if (this.DoEnableOrderDate())
            {
                optionList.Add(this.GetColumn(ReportColumns.OrderDate));
            }
            
            if (this.DoEnableLocation())
            {
                optionList.Add(this.GetColumn(ReportColumns.Location));
            }
            
            if (this.DoEnableCustomerName())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerName));
            }
            
            if (this.DoEnablePaymentTerms())
            {
                optionList.Add(this.GetColumn(ReportColumns.PaymentTerms));
            }
            
            if (this.DoEnablePaymentMethod())
            {
                optionList.Add(this.GetColumn(ReportColumns.PaymentMethod));
            }
            
            if (this.DoEnableOrderStatus())
            {
                optionList.Add(this.GetColumn(ReportColumns.OrderStatus));
            }
            
            // From here on, custom columns are added only when their CustomFields switch is on.
            if (this.DoEnableSoCustom1())
            {
                optionList.Add(this.GetColumn(ReportColumns.SoCustom1));
            }
            
            if (this.DoEnableSoCustom2())
            {
                optionList.Add(this.GetColumn(ReportColumns.SoCustom2));
            }
            
            if (this.DoEnableSoCustom3())
            {
                optionList.Add(this.GetColumn(ReportColumns.SoCustom3));
            }
            
            if (this.DoEnableProductCustom1())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom1));
            }
            
            if (this.DoEnableProductCustom2())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom2));
            }
            
            if (this.DoEnableProductCustom3())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom3));
            }
            
            if (this.DoEnableProductCustom4())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom4));
            }
            
            if (this.DoEnableProductCustom5())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom5));
            }
            
            if (this.DoEnableProductCustom6())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom6));
            }
            
            if (this.DoEnableProductCustom7())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom7));
            }
            
            if (this.DoEnableProductCustom8())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom8));
            }
            
            if (this.DoEnableProductCustom9())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom9));
            }
            
            if (this.DoEnableProductCustom10())
            {
                optionList.Add(this.GetColumn(ReportColumns.ProductCustom10));
            }
            
            if (this.DoEnableCustomerCustom1())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom1));
            }
            
            if (this.DoEnableCustomerCustom2())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom2));
            }
            
            if (this.DoEnableCustomerCustom3())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom3));
            }
            
            if (this.DoEnableCustomerCustom4())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom4));
            }
            
            if (this.DoEnableCustomerCustom5())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom5));
            }
            
            if (this.DoEnableCustomerCustom6())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom6));
            }
            
            if (this.DoEnableCustomerCustom7())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom7));
            }
            
            if (this.DoEnableCustomerCustom8())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom8));
            }
            
            if (this.DoEnableCustomerCustom9())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom9));
            }
            
            if (this.DoEnableCustomerCustom10())
            {
                optionList.Add(this.GetColumn(ReportColumns.CustomerCustom10));
            }
            
            // The numeric columns come last, matching their place at the end of the enum.
            if (this.DoEnableQuantity())
            {
                optionList.Add(this.GetColumn(ReportColumns.Quantity));
            }
            
            if (this.DoEnableCuHSubtotal())
            {
                optionList.Add(this.GetColumn(ReportColumns.CuHSubtotal));
            }
            
            if (this.DoEnableCuHCost())
            {
                optionList.Add(this.GetColumn(ReportColumns.CuHCost));
            }
            
            if (this.DoEnableCuHProfit())
            {
                optionList.Add(this.GetColumn(ReportColumns.CuHProfit));
            }
            
            if (this.DoEnableCuFSubtotal())
            {
                optionList.Add(this.GetColumn(ReportColumns.CuFSubtotal));
            }
            
            if (this.DoEnableCuHUnitAmount())
            {
                optionList.Add(this.GetColumn(ReportColumns.CuHUnitAmount));
            }
            
            if (this.DoEnableCuFUnitAmount())
            {
                optionList.Add(this.GetColumn(ReportColumns.CuFUnitAmount));
            }
            

            // A new array is made on every call, so a refresh replaces the cached array rather
            // than editing it.
            return optionList.ToArray();
        }

        /// <summary>
        /// Rebuilds the cache every time it is called. Call it after a CustomFields switch or
        /// anything a DoEnable override reads has changed, because OptionFilteredColumnList
        /// otherwise keeps returning its first result.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            optionFilteredColumnList = GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Asks every column in ColumnList, not only the enabled or shown ones, to refresh its
        /// name.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn col in ColumnList)
            {
                col.RefreshColumnName();
            }
        }

        /// <summary>
        /// Computes the list on first access only. Later calls return the same cached array until
        /// RefreshOptionFilteredColumnList replaces it.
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
        /// Entry point through the general parameter interface. Any other parameter type, and null,
        /// is ignored without error, because the is test is false for both.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportCustomerOrderHistoryParam))
            {
                return;
            }
            RefreshParamEnabledColumns((ReportCustomerOrderHistoryParam)param);
        }

        /// <summary>
        /// For each column, publishes its availability on the parameter object as an Enable flag,
        /// and clears the matching Show flag when the column is unavailable, so a choice ticked
        /// earlier cannot survive once the column is withdrawn. An available column keeps whatever
        /// Show value the parameter already had. Each DoEnable method is called twice per column,
        /// so an override should give the same answer both times.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportCustomerOrderHistoryParam param)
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

            param.EnableShowOrderNumber = DoEnableOrderNumber();
            if (!DoEnableOrderNumber())
            {
                param.ShowOrderNumber = false;
            }

            param.EnableShowPONumber = DoEnablePONumber();
            if (!DoEnablePONumber())
            {
                param.ShowPONumber = false;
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

            param.EnableShowCustomerName = DoEnableCustomerName();
            if (!DoEnableCustomerName())
            {
                param.ShowCustomerName = false;
            }

            param.EnableShowPaymentTerms = DoEnablePaymentTerms();
            if (!DoEnablePaymentTerms())
            {
                param.ShowPaymentTerms = false;
            }

            param.EnableShowPaymentMethod = DoEnablePaymentMethod();
            if (!DoEnablePaymentMethod())
            {
                param.ShowPaymentMethod = false;
            }

            param.EnableShowOrderStatus = DoEnableOrderStatus();
            if (!DoEnableOrderStatus())
            {
                param.ShowOrderStatus = false;
            }

            // For custom fields, this means that turning a CustomFields switch off also unticks
            // that column in the parameters on the next refresh.
            param.EnableShowSoCustom1 = DoEnableSoCustom1();
            if (!DoEnableSoCustom1())
            {
                param.ShowSoCustom1 = false;
            }

            param.EnableShowSoCustom2 = DoEnableSoCustom2();
            if (!DoEnableSoCustom2())
            {
                param.ShowSoCustom2 = false;
            }

            param.EnableShowSoCustom3 = DoEnableSoCustom3();
            if (!DoEnableSoCustom3())
            {
                param.ShowSoCustom3 = false;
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

            param.EnableShowCustomerCustom1 = DoEnableCustomerCustom1();
            if (!DoEnableCustomerCustom1())
            {
                param.ShowCustomerCustom1 = false;
            }

            param.EnableShowCustomerCustom2 = DoEnableCustomerCustom2();
            if (!DoEnableCustomerCustom2())
            {
                param.ShowCustomerCustom2 = false;
            }

            param.EnableShowCustomerCustom3 = DoEnableCustomerCustom3();
            if (!DoEnableCustomerCustom3())
            {
                param.ShowCustomerCustom3 = false;
            }

            param.EnableShowCustomerCustom4 = DoEnableCustomerCustom4();
            if (!DoEnableCustomerCustom4())
            {
                param.ShowCustomerCustom4 = false;
            }

            param.EnableShowCustomerCustom5 = DoEnableCustomerCustom5();
            if (!DoEnableCustomerCustom5())
            {
                param.ShowCustomerCustom5 = false;
            }

            param.EnableShowCustomerCustom6 = DoEnableCustomerCustom6();
            if (!DoEnableCustomerCustom6())
            {
                param.ShowCustomerCustom6 = false;
            }

            param.EnableShowCustomerCustom7 = DoEnableCustomerCustom7();
            if (!DoEnableCustomerCustom7())
            {
                param.ShowCustomerCustom7 = false;
            }

            param.EnableShowCustomerCustom8 = DoEnableCustomerCustom8();
            if (!DoEnableCustomerCustom8())
            {
                param.ShowCustomerCustom8 = false;
            }

            param.EnableShowCustomerCustom9 = DoEnableCustomerCustom9();
            if (!DoEnableCustomerCustom9())
            {
                param.ShowCustomerCustom9 = false;
            }

            param.EnableShowCustomerCustom10 = DoEnableCustomerCustom10();
            if (!DoEnableCustomerCustom10())
            {
                param.ShowCustomerCustom10 = false;
            }

            // The numeric columns get the same treatment; with the default overrides they stay
            // enabled and their Show flags are left alone.
            param.EnableShowQuantity = DoEnableQuantity();
            if (!DoEnableQuantity())
            {
                param.ShowQuantity = false;
            }

            param.EnableShowCuHSubtotal = DoEnableCuHSubtotal();
            if (!DoEnableCuHSubtotal())
            {
                param.ShowCuHSubtotal = false;
            }

            param.EnableShowCuHCost = DoEnableCuHCost();
            if (!DoEnableCuHCost())
            {
                param.ShowCuHCost = false;
            }

            param.EnableShowCuHProfit = DoEnableCuHProfit();
            if (!DoEnableCuHProfit())
            {
                param.ShowCuHProfit = false;
            }

            param.EnableShowCuFSubtotal = DoEnableCuFSubtotal();
            if (!DoEnableCuFSubtotal())
            {
                param.ShowCuFSubtotal = false;
            }

            param.EnableShowCuHUnitAmount = DoEnableCuHUnitAmount();
            if (!DoEnableCuHUnitAmount())
            {
                param.ShowCuHUnitAmount = false;
            }

            param.EnableShowCuFUnitAmount = DoEnableCuFUnitAmount();
            if (!DoEnableCuFUnitAmount())
            {
                param.ShowCuFUnitAmount = false;
            }

        }
         
        /// retrieves list of reportCustomerOrderHistory, and runs it through comparator for sorting
        public virtual List<ReportCustomerOrderHistory> GetSortedList(ReportCustomerOrderHistoryParam pm, ReportCustomerOrderHistoryList reportList)
        {
            // The rows are sorted in this list, with SortBy1 as the main key and SortBy2 and
            // SortBy3 breaking ties in that order. Keys left null are skipped and the later ones
            // move up; for example, SortBy1 null with SortBy2 set to CustomerName makes customer
            // name the only key.
            List<ReportCustomerOrderHistory> sortedList = reportList.ExportToList();

            List<ReportComparator<ReportCustomerOrderHistory>.PropertyAndDirection>
                sortByList = new List<ReportComparator<ReportCustomerOrderHistory>.PropertyAndDirection>();

            // The property name and the direction both come from the column definition found by
            // GetColumn, not from the parameter. The parameter only chooses which column to sort
            // by.
            if (pm.SortBy1 != null)
            {
                sortByList.Add(new ReportComparator<ReportCustomerOrderHistory>.PropertyAndDirection(
                    GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            }
            if (pm.SortBy2 != null)
            {
                sortByList.Add(new ReportComparator<ReportCustomerOrderHistory>.PropertyAndDirection(
                    GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            }

            if (pm.SortBy3 != null)
            {
                sortByList.Add(new ReportComparator<ReportCustomerOrderHistory>.PropertyAndDirection(
                    GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
            }

            // List.Sort is not stable, so rows that compare equal on every key may come out in any
            // order. When no key is set, the comparator is built from an empty list.
            sortedList.Sort(
              new ReportComparator<ReportCustomerOrderHistory>(sortByList));

            return sortedList;
        }

        /// <summary>
        /// Returns a fresh parameter object of the type that PrepareReport and
        /// RefreshParamEnabledColumns accept; its starting Show and Enable values come from that
        /// class.
        /// </summary>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportCustomerOrderHistoryParam();
        }

        /// does the work of filling in the report
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            // A parameter of any other type, or null, leaves the report untouched. On this path
            // the ReportManipulator returned by the typed overload is discarded.
            if (!(param is ReportCustomerOrderHistoryParam))
            {
                return;
            }
            PrepareReport((ReportCustomerOrderHistoryParam)param, report);
        }

        /// does the work of filling in the report
        public virtual ReportManipulator PrepareReport(ReportCustomerOrderHistoryParam param, ReportDocument report)
        {
            // Set Paper Orientation
            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation;
            // The orientation ends up either landscape or portrait, as IsLandscape chooses.
            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            }

            // The manipulator gets the same ColumnList array whose IsShown flags
            // SetColumnVisibility sets a few steps later, so the Runtime calls below see this
            // run's visibility.
            ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);

            // Rows are fetched and sorted before visibility is set, so a
            // ReportTooManyColumnsException from SetColumnVisibility only comes after the subclass
            // has already loaded the data.
            ReportCustomerOrderHistoryList reportList = GetReportList(param);

            List<ReportCustomerOrderHistory> sortedList = GetSortedList(param, reportList);

            // Must come before the row conversion, because DumpIntoGenericObject reads IsShown and
            // NumVisibleColumns, and both are set here.
            SetColumnVisibility(param);

            List<GenericReportBO> genList = new List<GenericReportBO>();
            // Each row becomes one GenericReportBO holding only the shown columns plus its group
            // values, and the list keeps the sorted order.
            foreach (ReportCustomerOrderHistory rep in sortedList)
            {
                genList.Add(DumpIntoGenericObject(rep, param.GroupBy));
            }
            // The data source is bound before the layout and formatting calls that follow.
            report.SetDataSource(genList);


            // The second argument tells the manipulator whether any rows came back; an empty
            // result passes false.
            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);

             reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);

             reportManipulator.RuntimeHideExtraColumns(report);
             reportManipulator.RuntimeSetColumnLabelText(report);
             reportManipulator.RuntimeInitSubreports(report);
             // Both the group parameters and the section suppression are derived from
             // param.GroupBy through GetGroupByColumns, so they cannot disagree.
             SetReportGroupByParameters(param.GroupBy, report);
             ShowHideGroupSections(param, report);

             reportManipulator.RuntimeSetCurrencyFormatting(report);
             // Goes through the virtual AlignRunningTotalFields, so a subclass can change
             // running-total alignment without overriding PrepareReport.
             AlignRunningTotalFields(reportManipulator, report);
             reportManipulator.RuntimeUpdateReportColours(report);
             // Returned so that a caller of the typed overload can keep using the manipulator
             // afterwards.
             return reportManipulator;
        }

        /// <summary>
        /// Passes the first and second grouping column names into the report parameters GroupBy1
        /// and GroupBy2, sending an empty string for any level the grouping lacks. For example,
        /// Location sets GroupBy1 to Location and GroupBy2 to empty, and an unknown value sets both
        /// to empty. Both parameters are set on every call.
        /// </summary>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            String[] groupBySortArray = GetGroupByColumns(groupBy);
            // A null from GetGroupByColumns becomes an empty array, so the length checks below
            // also cover the no-grouping case.
            if (groupBySortArray == null)
            {
                groupBySortArray = new String[0];
            }

            if (groupBySortArray.Length >= 1)
            {
                report.SetParameterValue("GroupBy1", groupBySortArray[0]);
            }
            else
            {
                // An empty string rather than no value, so the parameter always receives a value
                // even without grouping.
                report.SetParameterValue("GroupBy1", "");
            }

            if (groupBySortArray.Length >= 2)
            {
                report.SetParameterValue("GroupBy2", groupBySortArray[1]);
            }
            else
            {
                report.SetParameterValue("GroupBy2", "");
            }

            return;
        }

        /// to be overriden with the correct fields for running total alignment in a specific report
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            // By default the choice of fields is left to the manipulator's own
            // RuntimeAlignRunningTotalFields.
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        /// <summary>
        /// Holds the count from the last SetColumnVisibility call. It starts at 0 and is only
        /// recomputed there, so DumpIntoGenericObject called before any visibility call would
        /// create each GenericReportBO for zero columns.
        /// </summary>
        private int _NumVisibleColumns = 0;
        public int NumVisibleColumns
        {
            get { return _NumVisibleColumns; }
            set { _NumVisibleColumns = value; }
        }
        /// <summary>
        /// Counts IsShown over all 40 columns, shown or not enabled alike. The cap is checked only
        /// after counting: exactly 15 passes, while 16 throws with 15 given as the limit.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            ReportParamColumn[] arrCol = ColumnList;
            NumVisibleColumns = 0;
            for (int i = 0; i < arrCol.Length; i++)
            {
                if (arrCol[i].IsShown)
                {
                    NumVisibleColumns += 1;
                }
            }

            if (NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }

        /// Each report will be populated with multiple GenericReportBO objects.
        /// The BO objects are generic, so can apply to any report.
        /// BO.NumVisibleColumns is based on how many are shown, not the number of report fields.
        /// BO.groupBy determined by user, from GroupBy combo box.
        /// Each appropriate field therefore needs a section in BO to build its data.
        public virtual GenericReportBO DumpIntoGenericObject(ReportCustomerOrderHistory orig,
            int groupBy)
        {
            // Sized from NumVisibleColumns, so the number of IsShown checks that pass below must
            // equal that count. They agree when SetColumnVisibility ran just before on this same
            // ColumnList, as it does in PrepareReport.
            GenericReportBO bo = new GenericReportBO(this.NumVisibleColumns);
            // Each shown column advances CurrentColumn before writing, so shown columns fill
            // consecutive positions in ColumnList order and hidden ones leave no gap. For example,
            // with only OrderNumber, CustomerName and Quantity shown, they take three consecutive
            // positions in that order. Each fixed index here is the enum value minus one.
            if (ColumnList[0].IsShown) // ItemNameDescription
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ItemNameDescription);
            }
            if (ColumnList[1].IsShown) // CategoryOrder
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CategoryName);
            }
            if (ColumnList[2].IsShown) // OrderNumber
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.OrderNumber);
            }
            if (ColumnList[3].IsShown) // PONumber
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.PONumber);
            }
            if (ColumnList[4].IsShown) // OrderDate
            {
                bo.CurrentColumn += 1;
                // Dates go in as the preformatted string StrOrderDate, never as the raw date.
                bo.SetCurrentData(orig.StrOrderDate);
            }
            if (ColumnList[5].IsShown) // Location
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.Location);
            }
            if (ColumnList[6].IsShown) // CustomerName
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerName);
            }
            if (ColumnList[7].IsShown) // PaymentTerms
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.PaymentTerms);
            }
            if (ColumnList[8].IsShown) // PaymentMethod
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.PaymentMethod);
            }
            if (ColumnList[9].IsShown) // OrderStatus
            {
                bo.CurrentColumn += 1;
                // Status likewise goes in as its preformatted string form.
                bo.SetCurrentData(orig.StrOrderStatus);
            }
            if (ColumnList[10].IsShown) // SoCustom1
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.SoCustom1);
            }
            if (ColumnList[11].IsShown) // SoCustom2
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.SoCustom2);
            }
            if (ColumnList[12].IsShown) // SoCustom3
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.SoCustom3);
            }
            if (ColumnList[13].IsShown) // ProductCustom1
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom1);
            }
            if (ColumnList[14].IsShown) // ProductCustom2
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom2);
            }
            if (ColumnList[15].IsShown) // ProductCustom3
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom3);
            }
            if (ColumnList[16].IsShown) // ProductCustom4
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom4);
            }
            if (ColumnList[17].IsShown) // ProductCustom5
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom5);
            }
            if (ColumnList[18].IsShown) // ProductCustom6
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom6);
            }
            if (ColumnList[19].IsShown) // ProductCustom7
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom7);
            }
            if (ColumnList[20].IsShown) // ProductCustom8
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom8);
            }
            if (ColumnList[21].IsShown) // ProductCustom9
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom9);
            }
            if (ColumnList[22].IsShown) // ProductCustom10
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.ProductCustom10);
            }
            if (ColumnList[23].IsShown) // CustomerCustom1
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom1);
            }
            if (ColumnList[24].IsShown) // CustomerCustom2
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom2);
            }
            if (ColumnList[25].IsShown) // CustomerCustom3
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom3);
            }
            if (ColumnList[26].IsShown) // CustomerCustom4
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom4);
            }
            if (ColumnList[27].IsShown) // CustomerCustom5
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom5);
            }
            if (ColumnList[28].IsShown) // CustomerCustom6
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom6);
            }
            if (ColumnList[29].IsShown) // CustomerCustom7
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom7);
            }
            if (ColumnList[30].IsShown) // CustomerCustom8
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom8);
            }
            if (ColumnList[31].IsShown) // CustomerCustom9
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom9);
            }
            if (ColumnList[32].IsShown) // CustomerCustom10
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.CustomerCustom10);
            }
            // From here on, each column writes both the formatted string and a numeric value after
            // the same CurrentColumn step.
            if (ColumnList[33].IsShown) // Quantity
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.StrQuantity);
                bo.SetCurrentNumeric(orig.NnQuantity);
            }
            if (ColumnList[34].IsShown) // CuHSubtotal
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.StrCuHSubtotal);
                bo.SetCurrentNumeric(orig.NnCuHSubtotal);
            }
            if (ColumnList[35].IsShown) // CuHCost
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.StrCuHCost);
                bo.SetCurrentNumeric(orig.NnCuHCost);
            }
            if (ColumnList[36].IsShown) // CuHProfit
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.StrCuHProfit);
                bo.SetCurrentNumeric(orig.NnCuHProfit);
            }
            if (ColumnList[37].IsShown) // CuFSubtotal
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.StrCuFSubtotal);
                bo.SetCurrentNumeric(orig.NnCuFSubtotal);
            }
            if (ColumnList[38].IsShown) // CuHUnitAmount
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.StrCuHUnitAmount);
                bo.SetCurrentNumeric(orig.NnCuHUnitAmount);
            }
            if (ColumnList[39].IsShown) // CuFUnitAmount
            {
                bo.CurrentColumn += 1;
                bo.SetCurrentData(orig.StrCuFUnitAmount);
                bo.SetCurrentNumeric(orig.NnCuFUnitAmount);
            }
            

            // Set GroupBy values, as determined by what the user selected
            if (groupBy == (int)GroupBy.CustomerOrder) // CustomerOrder
            {
                // Two-level grouping uses the same order as the names GetGroupByColumns returns,
                // customer first and order number second, and the display values simply copy the
                // grouping keys.
                bo.GroupBy1 = orig.CustomerName;
                bo.GroupBy2 = orig.OrderNumber;
                bo.GroupByDisplay1 = bo.GroupBy1;
                bo.GroupByDisplay2 = bo.GroupBy2;
            }
            if (groupBy == (int)GroupBy.CustomerItem) // CustomerItem
            {
                bo.GroupBy1 = orig.CustomerName;
                bo.GroupBy2 = orig.ItemNameDescription;
                bo.GroupByDisplay1 = bo.GroupBy1;
                bo.GroupByDisplay2 = bo.GroupBy2;
            }
            // The single-level groupings assign only GroupBy1 from the row. A groupBy outside 1 to
            // 5 matches none of these blocks and leaves every group field untouched after
            // construction.
            if (groupBy == (int)GroupBy.Location) // Location
            {
                bo.GroupBy1 = orig.Location;
                bo.GroupByDisplay1 = bo.GroupBy1;
                bo.GroupByDisplay2 = bo.GroupBy2;
            }
            if (groupBy == (int)GroupBy.PaymentTerms) // PaymentTerms
            {
                bo.GroupBy1 = orig.PaymentTerms;
                bo.GroupByDisplay1 = bo.GroupBy1;
                bo.GroupByDisplay2 = bo.GroupBy2;
            }
            if (groupBy == (int)GroupBy.PaymentMethod) // PaymentMethod
            {
                bo.GroupBy1 = orig.PaymentMethod;
                bo.GroupByDisplay1 = bo.GroupBy1;
                bo.GroupByDisplay2 = bo.GroupBy2;
            }

            // The object goes back to PrepareReport, which adds it to the data source list in
            // sorted order.
            return bo;
        }

        /// <summary>
        /// Maps a column name to its ReportColumns value, the same one-based number that GetColumn
        /// expects; for example, CustomerName gives 7 and so ColumnList[6]. The names match the
        /// first argument of each ReportColumn attribute. The match is case-sensitive, and any
        /// other string, including null, gives null.
        /// </summary>
        public virtual int? GetColumnNumber(string columnName)
        {
            switch (columnName)
            {
                case "ItemNameDescription": return 1; 
                case "CategoryOrder": return 2; 
                case "OrderNumber": return 3; 
                case "PONumber": return 4; 
                case "OrderDate": return 5; 
                case "Location": return 6; 
                case "CustomerName": return 7; 
                case "PaymentTerms": return 8; 
                case "PaymentMethod": return 9; 
                case "OrderStatus": return 10; 
                case "SoCustom1": return 11; 
                case "SoCustom2": return 12; 
                case "SoCustom3": return 13; 
                case "ProductCustom1": return 14; 
                case "ProductCustom2": return 15; 
                case "ProductCustom3": return 16; 
                case "ProductCustom4": return 17; 
                case "ProductCustom5": return 18; 
                case "ProductCustom6": return 19; 
                case "ProductCustom7": return 20; 
                case "ProductCustom8": return 21; 
                case "ProductCustom9": return 22; 
                case "ProductCustom10": return 23; 
                case "CustomerCustom1": return 24; 
                case "CustomerCustom2": return 25; 
                case "CustomerCustom3": return 26; 
                case "CustomerCustom4": return 27; 
                case "CustomerCustom5": return 28; 
                case "CustomerCustom6": return 29; 
                case "CustomerCustom7": return 30; 
                case "CustomerCustom8": return 31; 
                case "CustomerCustom9": return 32; 
                case "CustomerCustom10": return 33; 
                case "Quantity": return 34; 
                case "CuHSubtotal": return 35; 
                case "CuHCost": return 36; 
                case "CuHProfit": return 37; 
                case "CuFSubtotal": return 38; 
                case "CuHUnitAmount": return 39; 
                case "CuFUnitAmount": return 40; 
                // An unknown name yields null instead of throwing, so callers have to check for
                // that.
                default: return null;
            }
        }

        /// <summary>
        /// Returns the grouping column names for a GroupBy value: two for CustomerOrder and
        /// CustomerItem, one for each of the other three, and null for anything else. The number of
        /// names decides how many group levels SetReportGroupByParameters and ShowHideGroupSections
        /// turn on.
        /// </summary>
        public virtual String[] GetGroupByColumns(int groupBy)
        {
            if (groupBy == (int)GroupBy.CustomerOrder)
            {
                // Splitting on the comma gives a new two-element array on each call, CustomerName
                // then OrderNumber, in the same order that DumpIntoGenericObject fills GroupBy1
                // and GroupBy2.
                return "CustomerName,OrderNumber".Split(',');
            }
            if (groupBy == (int)GroupBy.CustomerItem)
            {
                return "CustomerName,ItemNameDescription".Split(',');
            }
            if (groupBy == (int)GroupBy.Location)
            {
                return new String[] { "Location" };
            }
            if (groupBy == (int)GroupBy.PaymentTerms)
            {
                return new String[] { "PaymentTerms" };
            }
            if (groupBy == (int)GroupBy.PaymentMethod)
            {
                return new String[] { "PaymentMethod" };
            }
            // Null means no grouping. Both callers treat it as zero levels, so every group section
            // is suppressed and both group parameters are empty.
            return null;
        }

    }
}
