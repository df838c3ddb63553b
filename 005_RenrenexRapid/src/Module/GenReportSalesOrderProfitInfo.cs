using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using log4net;
namespace Renrenex.Rapid.Module
{
    public abstract partial class GenReportSalesOrderProfitInfo : IReportInfo
    {
        #region Member Variables

        /// <summary>
        /// Static, so every instance and subclass shares one logger, which is tagged with the
        /// concrete report type.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesOrderProfitInfo));

        /// <summary>
        /// Built lazily by ColumnList, in ReportColumns enum order, so array index = enum value -
        /// 1.
        /// </summary>
        ReportParamColumn[] columnList;

        EnumDisplay[] groupByList;

        /// <summary>
        /// Cached result of GetOptionFilteredColumnList. It is rebuilt only by
        /// RefreshOptionFilteredColumnList or when still null.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList;
        #endregion

        #region Constructor
        protected GenReportSalesOrderProfitInfo()
        { }
        #endregion

        #region Public Properties / Methods

        #region Information about the columns available

        /// <summary>
        /// All report columns, read once from the ReportColumn attributes on the ReportColumns
        /// enum. The array is cached, so IsShown flags set on its items persist between calls.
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
        /// Maps a 1-based column value (a ReportColumns member or its int) to its entry. For
        /// example, ReportColumns.PONumber = 2 returns ColumnList[1]. Values of 0, below 0 or past
        /// the end return null.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            // Unboxing needs an int or an int-based enum. A boxed value of any other type throws
            // InvalidCastException.
            int v = (int)value;
            if (v <= 0 || v > ColumnList.Length)
            {
                return null;
            }
            else
            {
                // The enum numbering starts at 1, so subtract 1 to get the array index.
                return ColumnList[v - 1];
            }
        }

        // Return an array of all the GroupBy enum
        public EnumDisplay[] GroupByList
        {
            // Cached list of the GroupBy enum members with their Description texts.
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
        /// Subclasses override these to point at a different report or file.
        /// </summary>
        public virtual EnumReports.Enum ReportType
        {
            get
            {
                return EnumReports.Enum.SalesOrderProfitReport;
            }
        }

        public virtual string ReportFileName
        {
            get
            {
                return "SalesOrderProfit.rpt";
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
        /// Joined with a forward slash. For example, "Reports/SalesOrderProfit.rpt".
        /// </summary>
        public virtual string ReportFile
        {
            get
            {
                return string.Format("{0}/{1}", ReportDirectory, ReportFileName);
            }
        }

        #endregion

        #region Logic about which columns to include Report

        /// <summary>
        /// Sets the IsShown property of all columns that can be hidden. Removing the ability to hide
        /// more columns in subclasses should be done by overriding the DoEnable(column name) property,
        /// and removing hiding logic from this method.
        /// </summary>
        public virtual void SetColumnVisibility(ReportSalesOrderProfitParam pm)
        {
            // Each call relies on GetColumn finding the column. If ReportColumns were renumbered
            // past the list length, GetColumn would return null and this line would throw.
            GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
            GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
            GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            GetColumn(ReportColumns.PaymentTerms).IsShown = pm.ShowPaymentTerms;
            GetColumn(ReportColumns.PaymentMethod).IsShown = pm.ShowPaymentMethod;
            GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
            GetColumn(ReportColumns.BillingAddress).IsShown = pm.ShowBillingAddress;
            GetColumn(ReportColumns.ShippingAddress).IsShown = pm.ShowShippingAddress;
            GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
            GetColumn(ReportColumns.InvoicedDate).IsShown = pm.ShowInvoicedDate;
            GetColumn(ReportColumns.SoCustom1).IsShown = pm.ShowSoCustom1;
            GetColumn(ReportColumns.SoCustom2).IsShown = pm.ShowSoCustom2;
            GetColumn(ReportColumns.SoCustom3).IsShown = pm.ShowSoCustom3;
            GetColumn(ReportColumns.CuHCost).IsShown = pm.ShowCuHCost;
            GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
            GetColumn(ReportColumns.CuHProfit).IsShown = pm.ShowCuHProfit;
            GetColumn(ReportColumns.CuHExtra).IsShown = pm.ShowCuHExtra;

            // Must run after all IsShown flags are set. It throws ReportTooManyColumnsException
            // when more than 15 columns are shown.
            SetNumVisibleColumns();
        }


        /// <summary>
        /// Show or hide the Group # Header and Group # Footer sections depending on the GroupBy that is 
        /// selected for this report.
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="report"></param>
        public virtual void ShowHideGroupSections(ReportSalesOrderProfitParam pm, ReportDocument report)
        {
            // Group sections follow how many group columns the GroupBy value yields: none for
            // None, one for the single-column options.
            string[] groupByColumns = GetGroupByColumns(pm.GroupBy);
            if (groupByColumns == null) groupByColumns = new string[0];
            bool groupBy1Exists = groupByColumns.Length >= 1;
            bool groupBy2Exists = groupByColumns.Length >= 2;

            // Free up any space from empty GroupX Header and Footer sections
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !groupBy1Exists;
            // Footers follow the same rule as their headers, so a group never shows a header
            // without its footer.
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !groupBy1Exists;
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !groupBy2Exists;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !groupBy2Exists;
        }


        #region Methods controlling the availability of the columns to hide or show
        /// <summary>
        /// Overridable gates. Returning false removes the column from OptionFilteredColumnList and
        /// forces its Show flag off in RefreshParamEnabledColumns.
        /// </summary>
        public virtual bool DoEnableOrderNumber()
        {
            return true;
        }
        public virtual bool DoEnablePONumber()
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
        public virtual bool DoEnablePaymentTerms()
        {
            return true;
        }
        public virtual bool DoEnablePaymentMethod()
        {
            return true;
        }
        public virtual bool DoEnableCustomerName()
        {
            return true;
        }
        public virtual bool DoEnableBillingAddress()
        {
            return true;
        }
        public virtual bool DoEnableShippingAddress()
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
        /// <summary>
        /// The three custom columns are offered only when the matching sales order custom field is
        /// turned on.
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
        public virtual bool DoEnableCuHCost()
        {
            return true;
        }
        public virtual bool DoEnableCuHSubtotal()
        {
            return true;
        }
        public virtual bool DoEnableCuHProfit()
        {
            return true;
        }
        public virtual bool DoEnableCuHExtra()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Filters the ColumnList based on various option settings.
        /// 
        /// In the case that this report contains multiple sub-reports with different column sets,
        /// then the filter methods override in the subclass do not need to be used.
        /// 
        /// </summary>                                 
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {

            // Order of adding matches the ReportColumns order, so the filtered list keeps the
            // column order of the report.
            List<ReportParamColumn> tempArrayList = new List<ReportParamColumn>();
            // Reading the property fills the lazy cache before GetColumn indexes into it.
            columnList = ColumnList;  // Make sure this is initialized
            if (DoEnableOrderNumber()) { tempArrayList.Add(GetColumn(ReportColumns.OrderNumber)); }
            if (DoEnablePONumber()) { tempArrayList.Add(GetColumn(ReportColumns.PONumber)); }
            if (DoEnableOrderStatus()) { tempArrayList.Add(GetColumn(ReportColumns.OrderStatus)); }
            if (DoEnableLocation()) { tempArrayList.Add(GetColumn(ReportColumns.Location)); }
            if (DoEnablePaymentTerms()) { tempArrayList.Add(GetColumn(ReportColumns.PaymentTerms)); }
            if (DoEnablePaymentMethod()) { tempArrayList.Add(GetColumn(ReportColumns.PaymentMethod)); }
            if (DoEnableCustomerName()) { tempArrayList.Add(GetColumn(ReportColumns.CustomerName)); }
            if (DoEnableBillingAddress()) { tempArrayList.Add(GetColumn(ReportColumns.BillingAddress)); }
            if (DoEnableShippingAddress()) { tempArrayList.Add(GetColumn(ReportColumns.ShippingAddress)); }
            if (DoEnableOrderDate()) { tempArrayList.Add(GetColumn(ReportColumns.OrderDate)); }
            if (DoEnableInvoicedDate()) { tempArrayList.Add(GetColumn(ReportColumns.InvoicedDate)); }
            if (DoEnableSoCustom1()) { tempArrayList.Add(GetColumn(ReportColumns.SoCustom1)); }
            if (DoEnableSoCustom2()) { tempArrayList.Add(GetColumn(ReportColumns.SoCustom2)); }
            if (DoEnableSoCustom3()) { tempArrayList.Add(GetColumn(ReportColumns.SoCustom3)); }
            if (DoEnableCuHCost()) { tempArrayList.Add(GetColumn(ReportColumns.CuHCost)); }
            if (DoEnableCuHSubtotal()) { tempArrayList.Add(GetColumn(ReportColumns.CuHSubtotal)); }
            if (DoEnableCuHProfit()) { tempArrayList.Add(GetColumn(ReportColumns.CuHProfit)); }
            if (DoEnableCuHExtra()) { tempArrayList.Add(GetColumn(ReportColumns.CuHExtra)); }
            return tempArrayList.ToArray();

        }

        /// <summary>
        /// Refreshes the member variable used to store the filtered column list.  Does not return anything,
        /// but is used to refresh the column list when the option settings that determine which columns are shown
        /// are changed.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            // Call this after any change that can alter a DoEnable result, such as the custom
            // field settings. Otherwise the cached list stays stale.
            optionFilteredColumnList = GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Lets each column re-read its display name, for example after a custom field label
        /// changes.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn param in this.ColumnList)
            {
                param.RefreshColumnName();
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
        /// Parameter objects of any other type are ignored silently.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportSalesOrderProfitParam))
            {
                return;
            }
            this.RefreshParamEnabledColumns(param as ReportSalesOrderProfitParam);
        }
        /// <summary>
        /// Each option's checkbox is enabled from its DoEnable gate. A disabled option is also
        /// unchecked, so a column that is not allowed can never be shown.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportSalesOrderProfitParam param)
        {
            param.EnableShowOrderNumber = DoEnableOrderNumber();
            if (!DoEnableOrderNumber()) { param.ShowOrderNumber = false; }
            param.EnableShowPONumber = DoEnablePONumber();
            if (!DoEnablePONumber()) { param.ShowPONumber = false; }
            param.EnableShowOrderStatus = DoEnableOrderStatus();
            if (!DoEnableOrderStatus()) { param.ShowOrderStatus = false; }
            param.EnableShowLocation = DoEnableLocation();
            if (!DoEnableLocation()) { param.ShowLocation = false; }
            param.EnableShowPaymentTerms = DoEnablePaymentTerms();
            if (!DoEnablePaymentTerms()) { param.ShowPaymentTerms = false; }
            param.EnableShowPaymentMethod = DoEnablePaymentMethod();
            if (!DoEnablePaymentMethod()) { param.ShowPaymentMethod = false; }
            param.EnableShowCustomerName = DoEnableCustomerName();
            if (!DoEnableCustomerName()) { param.ShowCustomerName = false; }
            param.EnableShowBillingAddress = DoEnableBillingAddress();
            if (!DoEnableBillingAddress()) { param.ShowBillingAddress = false; }
            param.EnableShowShippingAddress = DoEnableShippingAddress();
            if (!DoEnableShippingAddress()) { param.ShowShippingAddress = false; }
            param.EnableShowOrderDate = DoEnableOrderDate();
            if (!DoEnableOrderDate()) { param.ShowOrderDate = false; }
            param.EnableShowInvoicedDate = DoEnableInvoicedDate();
            if (!DoEnableInvoicedDate()) { param.ShowInvoicedDate = false; }
            param.EnableShowSoCustom1 = DoEnableSoCustom1();
            if (!DoEnableSoCustom1()) { param.ShowSoCustom1 = false; }
            param.EnableShowSoCustom2 = DoEnableSoCustom2();
            if (!DoEnableSoCustom2()) { param.ShowSoCustom2 = false; }
            param.EnableShowSoCustom3 = DoEnableSoCustom3();
            if (!DoEnableSoCustom3()) { param.ShowSoCustom3 = false; }
            param.EnableShowCuHCost = DoEnableCuHCost();
            if (!DoEnableCuHCost()) { param.ShowCuHCost = false; }
            param.EnableShowCuHSubtotal = DoEnableCuHSubtotal();
            if (!DoEnableCuHSubtotal()) { param.ShowCuHSubtotal = false; }
            param.EnableShowCuHProfit = DoEnableCuHProfit();
            if (!DoEnableCuHProfit()) { param.ShowCuHProfit = false; }
            param.EnableShowCuHExtra = DoEnableCuHExtra();
            if (!DoEnableCuHExtra()) { param.ShowCuHExtra = false; }
        }



        /// <summary>
        /// Returns a list sorted according to the user-selected sort columns.
        /// </summary>
        /// <param name="reportList"></param>
        /// <returns></returns>
        public virtual List<ReportSalesOrderProfit> GetSortedList(ReportSalesOrderProfitParam pm, ReportSalesOrderProfitList reportList)
        {
            // Sorting is done on this exported list, so the order of reportList itself is left as
            // it is.
            List<ReportSalesOrderProfit> tempList = reportList.ExportToList();

            // Sort keys are applied in priority order: SortBy1 first, then SortBy2 and SortBy3
            // only to break ties.
            List<ReportComparator<ReportSalesOrderProfit>.PropertyAndDirection> propDirList =
                        new List<ReportComparator<ReportSalesOrderProfit>.PropertyAndDirection>();

            // An unset sort level is skipped. With no levels set, the comparer gets an empty key
            // list.
            if (pm.SortBy1.HasValue)
            {
                // The property name and direction come from the column definition, not from the
                // parameter. The parameter only chooses which column to sort by.
                propDirList.Add(new
                    ReportComparator<ReportSalesOrderProfit>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            }
            if (pm.SortBy2.HasValue)
            {
                propDirList.Add(new
                    ReportComparator<ReportSalesOrderProfit>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            }
            if (pm.SortBy3.HasValue)
            {
                propDirList.Add(new
                    ReportComparator<ReportSalesOrderProfit>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
            }
            // List.Sort is not stable, so rows that are equal on every chosen key may come out in
            // any order.
            tempList.Sort(new ReportComparator<ReportSalesOrderProfit>(propDirList));

            return tempList;
        }
        #endregion

        #region Methods necessary to support the automated IReportInfo system

        /// <summary>
        /// Retrieves the report data for the given parameters.
        /// </summary>
        public abstract ReportSalesOrderProfitList GetReportList(ReportSalesOrderProfitParam pm);

        /// <summary>
        /// (IReportInfo)
        /// Returns IReportParam subclass that can be used to hold all parameters for the report
        /// </summary>
        /// <returns></returns>
        public virtual IReportParam GetNewParamObject()
        {
            // Each report supplies its own parameter type. The IReportInfo overloads below accept
            // only this type.
            return new ReportSalesOrderProfitParam();
        }
        /// <summary>
        /// (IReportInfo)
        /// Fills/parametrizes the CRReport using data out of an IReportParam subclass.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            // Parameter objects of any other type leave the report untouched and return no
            // manipulator.
            if (!(param is ReportSalesOrderProfitParam))
            {
                return;
            }
            PrepareReport(param as ReportSalesOrderProfitParam, report);
        }

        /// <summary>
        /// ReportManipulator is returned so that it can be used to set any textobject custom formatting
        /// after any called to this method.
        /// </summary>
        /// <param name="param"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        public virtual ReportManipulator PrepareReport(ReportSalesOrderProfitParam param, ReportDocument report)
        {
            // Use setting in the params, or the default one if setting is nothing.
            report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
            // The default orientation set above is always replaced here by either Landscape or
            // Portrait.
            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
            }

            // Use the framework logic to do most of the dirty work
            ReportManipulator manip = new ReportManipulator(this.ColumnList, report);

            // Retrieve the data, and do all necessary table joins, final calculations
            ReportSalesOrderProfitList reportList = GetReportList(param);

            // Using the chosen sort column(s), get a sorted list of ReportSalesOrderProfit to be used as
            // the ReportDocument datasource
            List<ReportSalesOrderProfit> sortedReportList = GetSortedList(param, reportList);


            // Must run before DumpIntoGenericObject, which copies only the columns whose IsShown
            // flag is set and sizes each row by NumVisibleColumns. This call can throw when more
            // than 15 columns are shown.
            SetColumnVisibility(param);

            // WARNING: Ugly hack to copy object data from the ReportSalesOrderProfit object into a more generic
            // class, ReportGenericBO, which uses GenericColumns to more easily support a dynamic number and order
            // of columns.
            List<GenericReportBO> genericObjectList = new List<GenericReportBO>();
            // The rows are copied in sorted order because the report data source keeps this order.
            foreach (ReportSalesOrderProfit reportSalesOrderProfitObj in sortedReportList)
            {
                // Each generic row carries the shown values in column order plus its group key.
                genericObjectList.Add(DumpIntoGenericObject(reportSalesOrderProfitObj, param.GroupBy));
            }


            // Fill the ReportDocument with the sorted, populated and calculated object data
            report.SetDataSource(genericObjectList);



            // The second argument only tells the manipulator whether there are any rows.
            manip.RuntimeShowHideColumnsWidthFromXml(report, sortedReportList.Count > 0? true: false);

            // Supply the report with useful information such as the title, description
            manip.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);

            // Hide the columns that are deselected in the param object
            manip.RuntimeHideExtraColumns(report);

            // Set the column labels in the report with the user-friendly descriptions of the columns
            manip.RuntimeSetColumnLabelText(report);

            // If there are any Subreports, then hook up the datasource and related report params.
            manip.RuntimeInitSubreports(report);
            // Parametrize report with grouping columns
            SetReportGroupByParameters(param.GroupBy, report);

            // Show/hide the Group Headers and Group Footers that are necessary based on the group-by parameter.
            ShowHideGroupSections(param, report);

            // Applied after the group sections are set, so the formatting reaches the final
            // layout.
            manip.RuntimeSetCurrencyFormatting(report);

            // Any fields that the subclass has marked as needing full total run values (even if they
            // are not in a group header/footer, but only in details, the page header/footer, or the 
            // report header/footer) will get a duplicate formula field (MUST BE DONE before 
            // RuntimeUpdateReportColours) to duplicate, but this time with a running total for the entire 
            // report, and is aligned with the original.
            AlignRunningTotalFields(manip, report);

            // Must come after AlignRunningTotalFields so the duplicated running total fields are
            // coloured too.
            manip.RuntimeUpdateReportColours(report);

            return manip;

        }

        /// <summary>
        /// Subclasses may set this parameter with the grouping columns (if any) depending on pm.GroupBy, or the
        /// instance variable GroupBy.
        /// </summary>
        /// <param name="groupBy"></param>
        /// <param name="report"></param>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            // A null result means the GroupBy value is unknown. It is treated like None, so both
            // group parameters get an empty string.
            string[] groupByColumns = GetGroupByColumns(groupBy);
            if (groupByColumns == null)
            {
                groupByColumns = new string[0];
            }

            // Both parameters are always set, with an empty string when a level is not used,
            // because the report expects a value for each.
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
        /// Use this method when using RuntimeAlignRunningTotalFields to align any fields that 
        /// need running total subtotals for the entire report in addition to subtotals per each 
        /// group.
        /// </summary>
        /// <param name="reportManipulator"></param>
        /// <param name="report"></param>
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
        {
            // Subclasses override this to mark fields that need report-wide running totals before
            // aligning them.
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        #endregion
        #endregion
    }
}
