/*
 * Builds a Crystal Reports sales report from rows that a subclass supplies through GetReportList;
 * PrepareReport drives the whole run. It sorts the rows by up to three chosen columns, marks
 * columns shown from the parameter flags, and packs each row's shown values into a
 * GenericReportBO. It then binds that list as the data source and sets the grouping parameters and
 * group section suppression. Column metadata is built once per instance in ColumnList and looked
 * up by enum value minus one. The IsShown flags and the visible count kept on it are shared state
 * that SetColumnVisibility must set before rows are packed. Overridable DoEnable hooks decide
 * which columns a user may choose, and force disallowed ones off in the parameter object.
 */
using System;
using System.Collections.Generic;
using CrystalDecisions.CrystalReports.Engine;
using Csla;
using log4net;
using Renrenex.Rapid.Base;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Abstract: the only member a subclass must supply is GetReportList, and every other step is
    /// virtual so a subclass can adjust one stage of preparation without rewriting the rest.
    /// </summary>
    public abstract class GenReportSalesRepReportInfo : IReportInfo
    {
        #region Fields
        /// <summary>
        /// Lazily built cache behind ColumnList; the same column objects are reused and mutated for
        /// the life of the instance.
        /// </summary>
        ReportParamColumn[] columnList;
        /// <summary>
        /// Lazily built cache behind GroupByList.
        /// </summary>
        EnumDisplay[] groupByList;
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesRepReportInfo));
        #endregion

        #region Enums
        /// <summary>
        /// Numeric values are what arrive as the int groupBy argument in GetGroupByColumns and
        /// DumpIntoGenericObject, so renumbering them changes which grouping an existing parameter
        /// value selects.
        /// </summary>
        public enum GroupBy
        {
            [Description("Sales Rep")]
            SalesRep = 1,
            [Description("Order Status")]
            StrOrderStatus = 2,
            [Description("Location")]
            Location = 3,
            [Description("Payment Method")]
            PaymentMethod = 4,
            [Description("None")]
            None = 5
        }

        /// <summary>
        /// The numeric values 1 to 17 double as 1-based positions in ColumnList through GetColumn,
        /// and they must match both the fixed indices 0 to 16 in DumpIntoGenericObject and the
        /// numbers returned by GetColumnNumber; reordering or inserting a member without updating
        /// those breaks the column mapping.
        /// </summary>
        public enum ReportColumns
        {
            [ReportColumnAttribute("OrderNumber", "OrderNumber", "OrderNumber", "Order Number", 1440, false, true, 0, false)]
            OrderNumber = 1,
            [ReportColumnAttribute("PONumber", "PONumber", "PONumber", "P.O. #", 1440, false, true, 0, false)]
            PONumber = 2,
            [ReportColumnAttribute("CustomerName", "CustomerName", "CustomerName", "Customer", 3000, true, true, 0, false)]
            CustomerName = 3,
            [ReportColumnAttribute("OrderStatus", "StrOrderStatus", "OrderStatus", "Status", 1200, false, true, 0, false)]
            OrderStatus = 4,
            [ReportColumnAttribute("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
            Location = 5,
            [ReportColumnAttribute("PaymentMethod", "PaymentMethod", "PaymentMethod", "Payment Method", 1000, true, true, 0, false)]
            PaymentMethod = 6,
            [ReportColumnAttribute("SalesRep", "SalesRep", "SalesRep", "Sales Rep", 3000, true, true, 0, false)]
            SalesRep = 7,
            [ReportColumnAttribute("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1320, false, true, 0, false)]
            OrderDate = 8,
            [ReportColumnAttribute("InvoicedDate", "StrInvoicedDate", "InvoicedDate", "Invoice Date", 1320, false, true, 0, false)]
            InvoicedDate = 9,
            [ReportColumnAttribute("DatePaid", "StrDatePaid", "DatePaid", "Paid Date", 1320, false, true, 0, false)]
            DatePaid = 10,
            [ReportColumnAttribute("SoCustom1", "SoCustom1", "SoCustom1", "SoCustom1", 2000, true, true, 0, false, "SalesOrderCustom1")]
            SoCustom1 = 11,
            [ReportColumnAttribute("SoCustom2", "SoCustom2", "SoCustom2", "SoCustom2", 2000, true, true, 0, false, "SalesOrderCustom2")]
            SoCustom2 = 12,
            [ReportColumnAttribute("SoCustom3", "SoCustom3", "SoCustom3", "SoCustom3", 2000, true, true, 0, false, "SalesOrderCustom3")]
            SoCustom3 = 13,
            [ReportColumnAttribute("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Sales Amount", 1320, false, false, 2, true)]
            CuHSubtotal = 14,
            [ReportColumnAttribute("CuFSubtotal", "StrCuFSubtotal", "CuFSubtotal", "Sales Amount (Foreign)", 1320, false, false, 0, true)]
            CuFSubtotal = 15,
            [ReportColumnAttribute("CuHCost", "StrCuHCost", "CuHCost", "Cost", 1320, false, false, 2, true)]
            CuHCost = 16,
            [ReportColumnAttribute("CuHProfit", "StrCuHProfit", "CuHProfit", "Gross Profit", 1320, false, false, 2, true)]
            CuHProfit = 17
        }
        #endregion

        #region Delegated Methods

        /// <summary>
        /// The data source for the report: PrepareReport calls it once per run with the user's
        /// parameters, and its result is then sorted and flattened.
        /// </summary>
        public abstract Renrenex.Rapid.Module.ReportSalesRepReportList GetReportList(Renrenex.Rapid.Module.ReportSalesRepReportParam pm);
        #endregion

        /// <summary>
        /// Built on first access and then cached, so IsShown changes made by SetColumnVisibility
        /// persist on these objects into later runs on the same instance.
        /// </summary>
        public ReportParamColumn[] ColumnList
        {
            get
            {
                if (columnList == null)
                {
                    columnList = ReportParamColumn.GetReportParamColumns(typeof(GenReportSalesRepReportInfo.ReportColumns));
                }

                return columnList;
            }
        }

        /// <summary>
        /// Unboxes the argument to int, so it must be a boxed int or an int-based enum value;
        /// anything else throws InvalidCastException. The value is treated as 1-based, e.g.
        /// ReportColumns.CuHProfit (17) reads ColumnList[16], while 0, negatives or values above
        /// the list length give null.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            int val = (int)value;
            if (val > 0 && val <= ColumnList.Length)
            {
                return ColumnList[val - 1];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Cached on first access like ColumnList.
        /// </summary>
        public Renrenex.Rapid.Base.EnumDisplay[] GroupByList
        {
            get
            {
                if (groupByList == null)
                {
                    groupByList = EnumDisplay.GetEnumDisplayList(typeof(Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy));
                }

                return groupByList;
            }
        }

        /// <summary>
        /// The default values below are virtual so a subclass can point at a different report kind
        /// or layout file.
        /// </summary>
        public virtual EnumReports.Enum ReportType
        {
            get
            {
                return EnumReports.Enum.SalesRep;
            }
        }

        public virtual string ReportFileName
        {
            get
            {
                return "SalesRep.rpt";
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
        /// Joins the two virtual parts with a forward slash, giving "Reports/SalesRep.rpt" unless
        /// either part is overridden.
        /// </summary>
        public virtual string ReportFile
        {
            get
            {
                return string.Format("{0}/{1}", ReportDirectory, ReportFileName);
            }
        }

        #region Columns
        /// <summary>
        /// Copies each Show flag from the parameters onto the matching column's IsShown, then
        /// recounts visible columns; that count and these flags drive DumpIntoGenericObject, so
        /// this must run before any row is packed.
        /// </summary>
        public virtual void SetColumnVisibility(ReportSalesRepReportParam pm)
        {
            GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
            GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
            GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
            GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            GetColumn(ReportColumns.PaymentMethod).IsShown = pm.ShowPaymentMethod;
            GetColumn(ReportColumns.SalesRep).IsShown = pm.ShowSalesRep;
            GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
            GetColumn(ReportColumns.InvoicedDate).IsShown = pm.ShowInvoicedDate;
            GetColumn(ReportColumns.DatePaid).IsShown = pm.ShowDatePaid;
            GetColumn(ReportColumns.SoCustom1).IsShown = pm.ShowSoCustom1;
            GetColumn(ReportColumns.SoCustom2).IsShown = pm.ShowSoCustom2;
            GetColumn(ReportColumns.SoCustom3).IsShown = pm.ShowSoCustom3;
            GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
            GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
            GetColumn(ReportColumns.CuHCost).IsShown = pm.ShowCuHCost;
            GetColumn(ReportColumns.CuHProfit).IsShown = pm.ShowCuHProfit;

            // Throws if more than 15 columns ended up shown, which aborts the caller after the
            // flags are already applied.
            SetNumVisibleColumns();
        }

        // ShowHideGroupSections is used to show or hide the 'GroupHeaderSection' and 'GroupFooterSection' based on the group by user selections.
        public virtual void ShowHideGroupSections(ReportSalesRepReportParam pm, ReportDocument report)
        {
            // Null from GetGroupByColumns, returned for a groupBy value it does not recognise, is
            // treated the same as no grouping.
            string[] groupByColumns = GetGroupByColumns(pm.GroupBy);
            if (groupByColumns == null)
            {
                groupByColumns = new string[0];
            }
            // One grouping column unhides level 1 and a second unhides level 2; with this class's
            // mapping at most one column is returned, so level 2 stays suppressed unless an
            // override returns two.
            bool isGroupByBeingUsed = (groupByColumns.Length >= 1);
            bool isGroupBy2BeingUsed = (groupByColumns.Length >= 2);

            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !(isGroupByBeingUsed);
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !(isGroupByBeingUsed);
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !(isGroupBy2BeingUsed);
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !(isGroupBy2BeingUsed);
        }

        /// <summary>
        /// Each DoEnable hook says whether a column may be offered at all;
        /// RefreshParamEnabledColumns and GetOptionFilteredColumnList both consult them, so an
        /// override changes the choice list and forces that column off in the parameters.
        /// </summary>
        public virtual bool DoEnableOrderNumber()
        {
            return true;
        }

        public virtual bool DoEnablePONumber()
        {
            return true;
        }

        public virtual bool DoEnableCustomerName()
        {
            return true;
        }

        public virtual bool DoEnableOrderStatus()
        {
            return true;
        }

        public virtual bool DoEnableLocation()
        {
            return true;
        }

        public virtual bool DoEnablePaymentMethod()
        {
            return true;
        }

        public virtual bool DoEnableSalesRep()
        {
            return true;
        }

        public virtual bool DoEnableOrderDate()
        {
            return true;
        }

        public virtual bool DoEnableInvoicedDate()
        {
            return true;
        }

        public virtual bool DoEnableDatePaid()
        {
            return true;
        }

        /// <summary>
        /// The three custom sales order columns are offered only when the matching flag on the
        /// shared CustomFields instance is set.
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

        public virtual bool DoEnableCuHSubtotal()
        {
            return true;
        }

        public virtual bool DoEnableCuFSubtotal()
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

        /// <summary>
        /// Collects the allowed columns in ReportColumns order, one GetColumn lookup per hook that
        /// returns true; e.g. with all three custom flags off, 14 of the 17 columns are returned.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            List<ReportParamColumn> retVal = new List<ReportParamColumn>();
            ReportParamColumn[] columnList = this.ColumnList;
            if (this.DoEnableOrderNumber())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.OrderNumber));
            }
            if (this.DoEnablePONumber())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.PONumber));
            }
            if (this.DoEnableCustomerName())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.CustomerName));
            }
            if (this.DoEnableOrderStatus())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.OrderStatus));
            }
            if (this.DoEnableLocation())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.Location));
            }
            if (this.DoEnablePaymentMethod())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.PaymentMethod));
            }
            if (this.DoEnableSalesRep())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.SalesRep));
            }
            if (this.DoEnableOrderDate())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.OrderDate));
            }
            if (this.DoEnableInvoicedDate())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.InvoicedDate));
            }
            if (this.DoEnableDatePaid())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.DatePaid));
            }
            if (this.DoEnableSoCustom1())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.SoCustom1));
            }
            if (this.DoEnableSoCustom2())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.SoCustom2));
            }
            if (this.DoEnableSoCustom3())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.SoCustom3));
            }
            if (this.DoEnableCuHSubtotal())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.CuHSubtotal));
            }
            if (this.DoEnableCuFSubtotal())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.CuFSubtotal));
            }
            if (this.DoEnableCuHCost())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.CuHCost));
            }
            if (this.DoEnableCuHProfit())
            {
                retVal.Add(GetColumn(ReportSalesRepReportInfo.ReportColumns.CuHProfit));
            }
            return retVal.ToArray();
        }

        /// <summary>
        /// Rebuilds the cached list below; needed after anything a DoEnable hook depends on
        /// changes, such as the custom field flags, since the cache is otherwise built only once.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            this.optionFilteredColumnList = this.GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Asks every column, shown or not, to refresh its own name.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn rpc in this.ColumnList)
            {
                rpc.RefreshColumnName();
            }
        }
        /// <summary>
        /// Cache behind OptionFilteredColumnList; protected so subclasses can reset or replace it.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList;
        public virtual ReportParamColumn[] OptionFilteredColumnList
        {
            get
            {
                if (this.optionFilteredColumnList == null)
                {
                    this.optionFilteredColumnList = this.GetOptionFilteredColumnList();
                }
                return optionFilteredColumnList;
            }
        }

        /// <summary>
        /// Non-generic entry point: parameters of any other type are ignored without error.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportSalesRepReportParam))
                return;
            this.RefreshParamEnabledColumns(param as ReportSalesRepReportParam);
        }

        /// <summary>
        /// For each column, publishes whether its Show option may be used and, when it may not,
        /// clears the Show flag so SetColumnVisibility can never show a disallowed column; an
        /// allowed column keeps whatever the user chose.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportSalesRepReportParam param)
        {
            param.EnableShowOrderNumber = this.DoEnableOrderNumber();
            if (!this.DoEnableOrderNumber())
            {
                param.ShowOrderNumber = false;
            }
            param.EnableShowPONumber = this.DoEnablePONumber();
            if (!this.DoEnablePONumber())
            {
                param.ShowPONumber = false;
            }
            param.EnableShowCustomerName = this.DoEnableCustomerName();
            if (!this.DoEnableCustomerName())
            {
                param.ShowCustomerName = false;
            }
            param.EnableShowOrderStatus = this.DoEnableOrderStatus();
            if (!this.DoEnableOrderStatus())
            {
                param.ShowOrderStatus = false;
            }
            param.EnableShowLocation = this.DoEnableLocation();
            if (!this.DoEnableLocation())
            {
                param.ShowLocation = false;
            }
            param.EnableShowPaymentMethod = this.DoEnablePaymentMethod();
            if (!this.DoEnablePaymentMethod())
            {
                param.ShowPaymentMethod = false;
            }
            param.EnableShowSalesRep = this.DoEnableSalesRep();
            if (!this.DoEnableSalesRep())
            {
                param.ShowSalesRep = false;
            }
            param.EnableShowOrderDate = this.DoEnableOrderDate();
            if (!this.DoEnableOrderDate())
            {
                param.ShowOrderDate = false;
            }
            param.EnableShowInvoicedDate = this.DoEnableInvoicedDate();
            if (!this.DoEnableInvoicedDate())
            {
                param.ShowInvoicedDate = false;
            }
            param.EnableShowDatePaid = this.DoEnableDatePaid();
            if (!this.DoEnableDatePaid())
            {
                param.ShowDatePaid = false;
            }
            param.EnableShowSoCustom1 = this.DoEnableSoCustom1();
            if (!this.DoEnableSoCustom1())
            {
                param.ShowSoCustom1 = false;
            }
            param.EnableShowSoCustom2 = this.DoEnableSoCustom2();
            if (!this.DoEnableSoCustom2())
            {
                param.ShowSoCustom2 = false;
            }
            param.EnableShowSoCustom3 = this.DoEnableSoCustom3();
            if (!this.DoEnableSoCustom3())
            {
                param.ShowSoCustom3 = false;
            }
            param.EnableShowCuHSubtotal = this.DoEnableCuHSubtotal();
            if (!this.DoEnableCuHSubtotal())
            {
                param.ShowCuHSubtotal = false;
            }
            param.EnableShowCuFSubtotal = this.DoEnableCuFSubtotal();
            if (!this.DoEnableCuFSubtotal())
            {
                param.ShowCuFSubtotal = false;
            }
            param.EnableShowCuHCost = this.DoEnableCuHCost();
            if (!this.DoEnableCuHCost())
            {
                param.ShowCuHCost = false;
            }
            param.EnableShowCuHProfit = this.DoEnableCuHProfit();
            if (!this.DoEnableCuHProfit())
            {
                param.ShowCuHProfit = false;
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// Copies the rows out of the list and sorts the copy, so the source list's order is not
        /// changed.
        /// </summary>
        public virtual List<ReportSalesRepReport> GetSortedList(ReportSalesRepReportParam pm, ReportSalesRepReportList reportList)
        {
            // Sorted List
            List<ReportSalesRepReport> sortedList = reportList.ExportToList();

            // Sort keys are appended in order SortBy1, SortBy2, SortBy3, each skipped when null;
            // so if only SortBy2 is set it becomes the sole key. Each key takes its property name
            // and direction from the column that GetColumn resolves for it.
            List<Renrenex.Rapid.Base.ReportComparator<Renrenex.Rapid.Module.ReportSalesRepReport>.PropertyAndDirection> sortList =
                new List<Renrenex.Rapid.Base.ReportComparator<Renrenex.Rapid.Module.ReportSalesRepReport>.PropertyAndDirection>();
            if (pm.SortBy1 != null)
            {
                sortList.Add(new ReportComparator<ReportSalesRepReport>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            }
            if (pm.SortBy2 != null)
            {
                sortList.Add(new ReportComparator<ReportSalesRepReport>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            }
            if (pm.SortBy3 != null)
            {
                sortList.Add(new ReportComparator<ReportSalesRepReport>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
            }

            // List.Sort is not stable, so rows equal on every key may come out in any order.
            sortedList.Sort(new ReportComparator<ReportSalesRepReport>(sortList));

            return sortedList;
        }
        #endregion

        #region Report

        /// <summary>
        /// Supplies the parameter type that the typed overloads of this class expect.
        /// </summary>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportSalesRepReportParam();
        }

        /// <summary>
        /// Non-generic entry point: other parameter types are ignored, and the manipulator returned
        /// by the typed overload is discarded here.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            if (!(param is ReportSalesRepReportParam))
                return;
            this.PrepareReport(param as ReportSalesRepReportParam, report);
        }

        /// <summary>
        /// The order of steps matters: columns are made visible before rows are flattened, because
        /// flattening reads IsShown and NumVisibleColumns, and the data source is bound before the
        /// manipulator and grouping steps adjust the loaded report. The manipulator is returned so
        /// the caller can reuse it after preparation.
        /// </summary>
        public virtual Renrenex.Rapid.Base.ReportManipulator PrepareReport(ReportSalesRepReportParam param, ReportDocument report)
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

            // ReportManipulator handles some of the tasks automatically
            Renrenex.Rapid.Base.ReportManipulator reportManipulator = new ReportManipulator(this.ColumnList, report);

            // Grab the list
            ReportSalesRepReportList reportList = this.GetReportList(param);

            // Sort the list
            List<ReportSalesRepReport> sortedList = this.GetSortedList(param, reportList);

            // Set the column visibility
            this.SetColumnVisibility(param);
            
            // dump into generic report type
            List<GenericReportBO> newList = new List<GenericReportBO>();
            // Every row is packed using the same visibility flags, so all GenericReportBO objects
            // share one column layout.
            foreach (ReportSalesRepReport origItem in sortedList)
            {
                newList.Add(this.DumpIntoGenericObject(origItem, param.GroupBy));
            }

            // Set data source
            report.SetDataSource(newList);

            // ShowHide Columns : Grab the columns to show / hide from XML and give them a Width
            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);

            // Summary Info - Pass the data to the AuditingInfo which will display the data on 
            // the report header / footer
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);

            // Hide Extra
            reportManipulator.RuntimeHideExtraColumns(report);

            // Set column labels on the report to heading values
            reportManipulator.RuntimeSetColumnLabelText(report);

            // Handle Subreports 
            reportManipulator.RuntimeInitSubreports(report);

            // Set Group By Parameters
            this.SetReportGroupByParameters(param.GroupBy, report);

            // Hide the GroupHeader and GroupFooter sections if Group By isn't being used
            this.ShowHideGroupSections(param, report);

            // Set Currency Formatting
            reportManipulator.RuntimeSetCurrencyFormatting(report);

            // Set fields to align properly
            this.AlignRunningTotalFields(reportManipulator, report);

            // Dynamic Background Colours
            reportManipulator.RuntimeUpdateReportColours(report);
            
            return reportManipulator;
        }

        /// <summary>
        /// Both group parameters are always given a value, the empty string for an unused level;
        /// e.g. groupBy 3 (Location) sets GroupBy1 to "Location" and GroupBy2 to "".
        /// </summary>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            string[] groupByColumns = this.GetGroupByColumns(groupBy);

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
        /// A separate virtual step so a subclass can change running total alignment without
        /// overriding the whole of PrepareReport.
        /// </summary>
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }
        #endregion

        #region Generic
        /// <summary>
        /// Count of shown columns, written by SetNumVisibleColumns and used as the column capacity
        /// of each GenericReportBO.
        /// </summary>
        private int _NumVisibleColumns = 0;
        /// <summary>
        /// The public setter lets callers override the count, which changes the size passed to
        /// GenericReportBO in DumpIntoGenericObject.
        /// </summary>
        public int NumVisibleColumns
        {
            get
            {
                return this._NumVisibleColumns;
            }
            set
            {
                this._NumVisibleColumns = value;
            }
        }

        /// <summary>
        /// Counts shown columns across all of ColumnList, not only the allowed ones, so a flag left
        /// true on a disallowed column still counts.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            int counter = 0;
            foreach (ReportParamColumn rpc in this.ColumnList)
            {
                if (rpc.IsShown)
                {
                    counter++;
                }
            }
            this._NumVisibleColumns = counter;

            // The limit is 15 out of 17 columns, so showing all columns, or any 16, always throws;
            // the count is stored before the throw.
            if (this._NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }

        /// <summary>
        /// Uses fixed indices into ColumnList that follow ReportColumns order, and advances
        /// CurrentColumn by one only for shown columns, so shown values land in consecutive slots
        /// and hidden columns take no slot. For example, with only OrderNumber, SalesRep and
        /// CuHProfit shown, they fill the first three slots in that order.
        /// </summary>
        public virtual GenericReportBO DumpIntoGenericObject(ReportSalesRepReport orig, int groupBy)
        {
            GenericReportBO newItem = new GenericReportBO(this.NumVisibleColumns);

            if (this.ColumnList[0].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.OrderNumber);
            }
            if (this.ColumnList[1].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.PONumber);
            }
            if (this.ColumnList[2].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.CustomerName);
            }
            if (this.ColumnList[3].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrOrderStatus);
            }
            if (this.ColumnList[4].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.Location);
            }
            if (this.ColumnList[5].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.PaymentMethod);
            }
            if (this.ColumnList[6].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.SalesRep);
            }
            if (this.ColumnList[7].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrOrderDate);
            }
            if (this.ColumnList[8].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrInvoicedDate);
            }
            if (this.ColumnList[9].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrDatePaid);
            }            
            if (this.ColumnList[10].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.SoCustom1);
            }
            if (this.ColumnList[11].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.SoCustom2);
            }
            if (this.ColumnList[12].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.SoCustom3);
            }
            // Money columns also store their numeric value alongside the formatted text, unlike
            // the text and date columns above.
            if (this.ColumnList[13].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrCuHSubtotal);
                newItem.SetCurrentNumeric(orig.NnCuHSubtotal);
            }
            if (this.ColumnList[14].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrCuFSubtotal);
                newItem.SetCurrentNumeric(orig.NnCuFSubtotal);
            }
            if (this.ColumnList[15].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrCuHCost);
                newItem.SetCurrentNumeric(orig.NnCuHCost);
            }
            if (this.ColumnList[16].IsShown)
            {
                newItem.CurrentColumn += 1;
                newItem.SetCurrentData(orig.StrCuHProfit);
                newItem.SetCurrentNumeric(orig.NnCuHProfit);
            }

            // Only the first grouping level is filled in, from the row field that matches the
            // chosen grouping; GroupByDisplay2 copies GroupBy2, which this method never sets. For
            // None or an unknown value no group fields are set.
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.SalesRep)
            {
                newItem.GroupBy1 = orig.SalesRep;
                newItem.GroupByDisplay1 = newItem.GroupBy1;
                newItem.GroupByDisplay2 = newItem.GroupBy2;
            }
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.StrOrderStatus)
            {
                newItem.GroupBy1 = orig.StrOrderStatus;
                newItem.GroupByDisplay1 = newItem.GroupBy1;
                newItem.GroupByDisplay2 = newItem.GroupBy2;
            }
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.Location)
            {
                newItem.GroupBy1 = orig.Location;
                newItem.GroupByDisplay1 = newItem.GroupBy1;
                newItem.GroupByDisplay2 = newItem.GroupBy2;
            }
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.PaymentMethod)
            {
                newItem.GroupBy1 = orig.PaymentMethod;
                newItem.GroupByDisplay1 = newItem.GroupBy1;
                newItem.GroupByDisplay2 = newItem.GroupBy2;
            }
            return newItem;
        }

        /// <summary>
        /// Maps a column name to its 1-based ReportColumns number, e.g. "CuHProfit" gives 17; an
        /// unknown name, including "StrOrderStatus", gives null. The names match the first argument
        /// of each ReportColumnAttribute, not the enum member names in every case.
        /// </summary>
        public virtual int? GetColumnNumber(string columnName)
        {
            switch (columnName)
            {
                case "OrderNumber":
                    return 1;

                case "PONumber":
                    return 2;

                case "CustomerName":
                    return 3;

                case "OrderStatus":
                    return 4;

                case "Location":
                    return 5;

                case "PaymentMethod":
                    return 6;

                case "SalesRep":
                    return 7;

                case "OrderDate":
                    return 8;

                case "InvoicedDate":
                    return 9;

                case "DatePaid":
                    return 10;

                case "SoCustom1":
                    return 11;

                case "SoCustom2":
                    return 12;

                case "SoCustom3":
                    return 13;

                case "CuHSubtotal":
                    return 14;

                case "CuFSubtotal":
                    return 15;

                case "CuHCost":
                    return 16;

                case "CuHProfit":
                    return 17;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the row property names to group on: one name for each of the four real
        /// groupings, an empty array for None, and null for any other value, which both callers
        /// treat as no grouping.
        /// </summary>
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.SalesRep)
            {
                return new string[] { "SalesRep" };
            }
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.StrOrderStatus)
            {
                return new string[] { "StrOrderStatus"};
            }
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.Location)
            {
                return new string[] {"Location"};
            }
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.PaymentMethod)
            {
                return new string[] {"PaymentMethod"};
            }
            if (groupBy == (int)Renrenex.Rapid.Module.ReportSalesRepReportInfo.GroupBy.None)
            {
                return new string[0];
            }
            return null;
        }
        #endregion
    }
}
