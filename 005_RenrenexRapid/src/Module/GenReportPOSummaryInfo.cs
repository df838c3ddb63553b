/*
 * Describes a purchase-order summary report to the Crystal Reports engine. It sets which of its 31
 * columns exist, which may be offered, which are shown, and how rows are sorted, grouped and
 * flattened. PrepareReport drives the flow. It fetches rows through the abstract GetReportList,
 * sorts them, copies the parameter's show flags onto the shared ColumnList, and turns each row
 * into a GenericReportBO that holds only the shown columns. It then runs the ReportManipulator and
 * group-by steps. ColumnList, the option-filtered list and the visible-column count are cached per
 * instance, so IsShown flags set for one report stay until SetColumnVisibility runs again.
 */
using System;
using System.Collections.Generic;
using log4net;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Renrenex.Rapid.Base;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Subclasses must supply GetReportList. Most other members are virtual, so a subclass can
    /// change the file names, the enabled columns, the grouping and the report preparation.
    /// </summary>
    public abstract class GenReportPOSummaryInfo: IReportInfo
    {
        [NonSerialized] protected static readonly ILog log = LogManager.GetLogger(typeof (ReportPOSummaryInfo));

	    /// <summary>
	    /// The values 1 to 5 are compared as plain ints against the parameter's GroupBy in
	    /// DumpIntoGenericObject and GetGroupByColumns. None gives an empty group list there, while
	    /// any int outside 1 to 5 gives null. GroupByList is built from this enum.
	    /// </summary>
	    public enum GroupBy
	    {
            [Description("Vendor")]
		    VendorName = 1,
            [Description("Payment Terms")]
		    PaymentTerms = 2,
            [Description("Status")]
		    StrOrderStatus = 3,
            [Description("Location")]
		    Location = 4,
            [Description("None")]
            None = 5
	    }

	    /// <summary>
	    /// Each member's number, 1 to 31, is its 1-based position in ColumnList. GetColumn
	    /// subtracts one to index the array, DumpIntoGenericObject reads fixed indexes 0 to 30, and
	    /// GetColumnNumber returns the same numbers by name. Adding, removing or reordering a
	    /// member means updating all three together, along with the matching Show and EnableShow
	    /// flags in SetColumnVisibility and RefreshParamEnabledColumns. The last argument on the
	    /// custom entries carries the same text as the CustomFields flag that the matching DoEnable
	    /// method reads.
	    /// </summary>
	    public enum ReportColumns
	    {
            [ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "PO Number", 1200, false, true, 0, false)]
		    OrderNumber = 1,
            [ReportColumn("OrderStatus", "StrOrderStatus", "OrderStatus", "Status", 1500, false, true, 0, false)]
		    OrderStatus = 2,
            [ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
		    Location = 3,
            [ReportColumn("VendorName", "VendorName", "VendorName", "Vendor", 3000, true, true, 0, false)]
		    VendorName = 4,
            [ReportColumn("VendorOrderNumber", "VendorOrderNumber", "VendorOrderNumber", "Vendor Order #", 3000, true, true, 0, false)]
		    VendorOrderNumber = 5,
            [ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "PO Date", 1500, false, true, 0, false)]
		    OrderDate = 6,
            [ReportColumn("RequestShipDate", "StrRequestShipDate", "RequestShipDate", "Requested Ship Date", 1500, false, true, 0, false)]
		    RequestShipDate = 7,
            [ReportColumn("PaymentTerms", "PaymentTerms", "PaymentTerms", "Payment Terms", 1000, true, true, 0, false)]
		    PaymentTerms = 8,
            [ReportColumn("DueDate", "StrDueDate", "DueDate", "Due Date", 1500, false, true, 0, false)]
		    DueDate = 9,
            [ReportColumn("CurrencyId", "StrCurrencyCode", "CurrencyId", "Currency Code", 1200, false, false, 0, false)]
		    CurrencyId = 10,
            [ReportColumn("PoCustom1", "PoCustom1", "PoCustom1", "PoCustom1", 2000, true, true, 0, false, "PurchaseOrderCustom1")]
		    PoCustom1 = 11,
            [ReportColumn("PoCustom2", "PoCustom2", "PoCustom2", "PoCustom2", 2000, true, true, 0, false, "PurchaseOrderCustom2")]
            PoCustom2 = 12,
            [ReportColumn("PoCustom3", "PoCustom3", "PoCustom3", "PoCustom3", 2000, true, true, 0, false, "PurchaseOrderCustom3")]
            PoCustom3 = 13,
            [ReportColumn("VendorCustom1", "VendorCustom1", "VendorCustom1", "VendorCustom1", 2000, true, true, 0, false, "VendorCustom1")]
            VendorCustom1 = 14,
            [ReportColumn("VendorCustom2", "VendorCustom2", "VendorCustom2", "VendorCustom2", 2000, true, true, 0, false, "VendorCustom2")]
            VendorCustom2 = 15,
            [ReportColumn("VendorCustom3", "VendorCustom3", "VendorCustom3", "VendorCustom3", 2000, true, true, 0, false, "VendorCustom3")]
            VendorCustom3 = 16,
            [ReportColumn("VendorCustom4", "VendorCustom4", "VendorCustom4", "VendorCustom4", 2000, true, true, 0, false, "VendorCustom4")]
            VendorCustom4 = 17,
            [ReportColumn("VendorCustom5", "VendorCustom5", "VendorCustom5", "VendorCustom5", 2000, true, true, 0, false, "VendorCustom5")]
            VendorCustom5 = 18,
            [ReportColumn("VendorCustom6", "VendorCustom6", "VendorCustom6", "VendorCustom6", 2000, true, true, 0, false, "VendorCustom6")]
            VendorCustom6 = 19,
            [ReportColumn("VendorCustom7", "VendorCustom7", "VendorCustom7", "VendorCustom7", 2000, true, true, 0, false, "VendorCustom7")]
            VendorCustom7 = 20,
            [ReportColumn("VendorCustom8", "VendorCustom8", "VendorCustom8", "VendorCustom8", 2000, true, true, 0, false, "VendorCustom8")]
            VendorCustom8 = 21,
            [ReportColumn("VendorCustom9", "VendorCustom9", "VendorCustom9", "VendorCustom9", 2000, true, true, 0, false, "VendorCustom9")]
            VendorCustom9 = 22,
            [ReportColumn("VendorCustom10", "VendorCustom10", "VendorCustom10", "VendorCustom10", 2000, true, true, 0, false, "VendorCustom10")]
		    VendorCustom10 = 23,
            /// <summary>
            /// The eight amount columns are the only entries whose ninth argument is true.
            /// DumpIntoGenericObject gives each of them a numeric value alongside its text.
            /// </summary>
            [ReportColumn("CuHTotal", "StrCuHTotal", "CuHTotal", "Order Total", 1500, false, false, 2, true)]
		    CuHTotal = 24,
            [ReportColumn("CuHPaid", "StrCuHPaid", "CuHPaid", "Amount Paid", 1500, false, false, 2, true)]
		    CuHPaid = 25,
            [ReportColumn("CuHBalance", "StrCuHBalance", "CuHBalance", "Balance", 1500, false, false, 2, true)]
		    CuHBalance = 26,
            [ReportColumn("CuHExtra", "StrCuHExtra", "CuHExtra", "Freight", 1320, false, false, 2, true)]
		    CuHExtra = 27,
            [ReportColumn("CuFTotal", "StrCuFTotal", "CuFTotal", "Order Total (Foreign)", 1500, false, false, 0, true)]
		    CuFTotal = 28,
            [ReportColumn("CuFPaid", "StrCuFPaid", "CuFPaid", "Amount Paid (Foreign)", 1500, false, false, 0, true)]
		    CuFPaid = 29,
            [ReportColumn("CuFBalance", "StrCuFBalance", "CuFBalance", "Balance (Foreign)", 1500, false, false, 0, true)]
		    CuFBalance = 30,
            [ReportColumn("CuFExtra", "StrCuFExtra", "CuFExtra", "Freight (Foreign)", 1320, false, false, 0, true)]
            CuFExtra = 31
	    }

	    /// <summary>
	    /// Built on the first read of ColumnList and reused after that. Its ReportParamColumn
	    /// objects are the ones whose IsShown flags SetColumnVisibility changes and
	    /// DumpIntoGenericObject reads.
	    /// </summary>
	    private ReportParamColumn[] columnList;
        /// <summary>
        /// Built from the GroupBy enum on the first read of GroupByList and reused after that.
        /// </summary>
        private EnumDisplay[] groupByList;
	    /// <summary>
	    /// Cache behind OptionFilteredColumnList, rebuilt by RefreshOptionFilteredColumnList.
	    /// Subclasses can read or replace it directly.
	    /// </summary>
	    protected ReportParamColumn[] optionFilteredColumnList;

        /// <summary>
        /// Does no setup. Every list is built lazily on first use.
        /// </summary>
        protected GenReportPOSummaryInfo()
	    {
	    }

        public ReportParamColumn[] ColumnList
        {
            get
            {
                if (columnList == null)
                    columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
                return columnList; 
            }
	    }

        /// <summary>
        /// Unboxes the argument to an int, so it takes a ReportColumns member or a boxed column
        /// number. For example, ReportColumns.VendorName (4) returns ColumnList[3]. Numbers below 1
        /// or above the column count return null instead of throwing. Callers such as
        /// SetColumnVisibility and GetSortedList use the result directly, so they need numbers in
        /// range.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            int enumPosn = (int)value;
            if ((enumPosn < 1) || (enumPosn > ColumnList.Length))
                return null;
            return ColumnList[enumPosn - 1];
        }

	    public EnumDisplay[] GroupByList
	    {
            get
            {
                if (groupByList == null)
                    groupByList = EnumDisplay.GetEnumDisplayList(typeof(GroupBy));
                return groupByList; 
            }
	    }

        public virtual EnumReports.Enum ReportType
        {
            get { return EnumReports.Enum.POSummary; }
        }

        public virtual string ReportFileName
        {
            get { return "POSummary.rpt"; }
        }

        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }

        /// <summary>
        /// Joins the two virtual parts with a forward slash, which gives Reports/POSummary.rpt by
        /// default. A subclass that overrides either part changes the result.
        /// </summary>
        public virtual string ReportFile
        {
            get { return ReportDirectory + "/" + ReportFileName; }
        }

        /// <summary>
        /// Copies each Show flag from the parameter onto the matching shared column object. It
        /// copies the flags as given; RefreshParamEnabledColumns is what forces the flags of
        /// disabled columns to false.
        /// </summary>
        public virtual void SetColumnVisibility(ReportPOSummaryParam pm)
        {
            GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
            GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
		    GetColumn(ReportColumns.VendorName).IsShown = pm.ShowVendorName;
		    GetColumn(ReportColumns.VendorOrderNumber).IsShown = pm.ShowVendorOrderNumber;
		    GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
		    GetColumn(ReportColumns.RequestShipDate).IsShown = pm.ShowRequestShipDate;
		    GetColumn(ReportColumns.PaymentTerms).IsShown = pm.ShowPaymentTerms;
            GetColumn(ReportColumns.DueDate).IsShown = pm.ShowDueDate;
		    GetColumn(ReportColumns.CurrencyId).IsShown = pm.ShowCurrencyId;
		    GetColumn(ReportColumns.PoCustom1).IsShown = pm.ShowPoCustom1;
		    GetColumn(ReportColumns.PoCustom2).IsShown = pm.ShowPoCustom2;
		    GetColumn(ReportColumns.PoCustom3).IsShown = pm.ShowPoCustom3;
		    GetColumn(ReportColumns.VendorCustom1).IsShown = pm.ShowVendorCustom1;
		    GetColumn(ReportColumns.VendorCustom2).IsShown = pm.ShowVendorCustom2;
		    GetColumn(ReportColumns.VendorCustom3).IsShown = pm.ShowVendorCustom3;
            GetColumn(ReportColumns.VendorCustom4).IsShown = pm.ShowVendorCustom4;
            GetColumn(ReportColumns.VendorCustom5).IsShown = pm.ShowVendorCustom5;
            GetColumn(ReportColumns.VendorCustom6).IsShown = pm.ShowVendorCustom6;
            GetColumn(ReportColumns.VendorCustom7).IsShown = pm.ShowVendorCustom7;
            GetColumn(ReportColumns.VendorCustom8).IsShown = pm.ShowVendorCustom8;
            GetColumn(ReportColumns.VendorCustom9).IsShown = pm.ShowVendorCustom9;
            GetColumn(ReportColumns.VendorCustom10).IsShown = pm.ShowVendorCustom10;
            GetColumn(ReportColumns.CuHTotal).IsShown = pm.ShowCuHTotal;
            GetColumn(ReportColumns.CuHPaid).IsShown = pm.ShowCuHPaid;
            GetColumn(ReportColumns.CuHBalance).IsShown = pm.ShowCuHBalance;
            GetColumn(ReportColumns.CuHExtra).IsShown = pm.ShowCuHExtra;
            GetColumn(ReportColumns.CuFTotal).IsShown = pm.ShowCuFTotal;
            GetColumn(ReportColumns.CuFPaid).IsShown = pm.ShowCuFPaid;
            GetColumn(ReportColumns.CuFBalance).IsShown = pm.ShowCuFBalance;
            GetColumn(ReportColumns.CuFExtra).IsShown = pm.ShowCuFExtra;

            // Must follow the assignments above, because it counts IsShown across the whole
            // ColumnList. It throws when more than 15 are shown, and by then the flags above are
            // already applied.
            SetNumVisibleColumns();
        }

        /// <summary>
        /// Suppresses the first group header and footer when the chosen grouping has no column, and
        /// the second pair when it has fewer than two. GetGroupByColumns as written here returns at
        /// most one name, so the second pair stays suppressed unless an override returns two.
        /// </summary>
        public virtual void ShowHideGroupSections(ReportPOSummaryParam pm, ReportDocument report)
        {
            string[] groupColumns = GetGroupByColumns(pm.GroupBy);

            // A null result, from a GroupBy value outside the enum, is treated like None, so both
            // group levels are suppressed.
            if (groupColumns == null)
                groupColumns = new string[] { };

            bool groupOneExists = (groupColumns.Length >= 1);
            bool groupTwoExists = (groupColumns.Length >= 2);

            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !groupOneExists;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !groupOneExists;

            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !groupTwoExists;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !groupTwoExists;
        }

        /// <summary>
        /// Columns with no backing custom field are always offered. A subclass can override any
        /// DoEnable method to withhold a column. That removes it from OptionFilteredColumnList and
        /// clears its Show flag in RefreshParamEnabledColumns.
        /// </summary>
        public virtual bool DoEnableOrderNumber()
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

        public virtual bool DoEnableVendorName()
        {
            return true;
        }

        public virtual bool DoEnableVendorOrderNumber()
        {
            return true;
        }

        public virtual bool DoEnableOrderDate()
        {
            return true;
        }

        public virtual bool DoEnableRequestShipDate()
        {
            return true;
        }

        public virtual bool DoEnablePaymentTerms()
        {
            return true;
        }

        public virtual bool DoEnableDueDate()
        {
            return true;
        }

        public virtual bool DoEnableCurrencyId()
        {
            return true;
        }

        /// <summary>
        /// Custom columns are offered only while the matching CustomFields.Instance flag is on, so
        /// these results follow those global settings. A cached OptionFilteredColumnList only picks
        /// up a change after RefreshOptionFilteredColumnList.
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

        public virtual bool DoEnableVendorCustom1()
        {
            return CustomFields.Instance.VendorCustom1;
        }

        public virtual bool DoEnableVendorCustom2()
        {
            return CustomFields.Instance.VendorCustom2;
        }

        public virtual bool DoEnableVendorCustom3()
        {
            return CustomFields.Instance.VendorCustom3;
        }

        public virtual bool DoEnableVendorCustom4()
        {
            return CustomFields.Instance.VendorCustom4;
        }

        public virtual bool DoEnableVendorCustom5()
        {
            return CustomFields.Instance.VendorCustom5;
        }

        public virtual bool DoEnableVendorCustom6()
        {
            return CustomFields.Instance.VendorCustom6;
        }

        public virtual bool DoEnableVendorCustom7()
        {
            return CustomFields.Instance.VendorCustom7;
        }

        public virtual bool DoEnableVendorCustom8()
        {
            return CustomFields.Instance.VendorCustom8;
        }

        public virtual bool DoEnableVendorCustom9()
        {
            return CustomFields.Instance.VendorCustom9;
        }

        public virtual bool DoEnableVendorCustom10()
        {
            return CustomFields.Instance.VendorCustom10;
        }

        public virtual bool DoEnableCuHTotal()
        {
            return true;
        }

        public virtual bool DoEnableCuHPaid()
        {
            return true;
        }

        public virtual bool DoEnableCuHBalance()
        {
            return true;
        }

        public virtual bool DoEnableCuHExtra()
        {
            return true;
        }

        public virtual bool DoEnableCuFTotal()
        {
            return true;
        }

        public virtual bool DoEnableCuFPaid()
        {
            return true;
        }

        public virtual bool DoEnableCuFBalance()
        {
            return true;
        }

        public virtual bool DoEnableCuFExtra()
        {
            return true;
        }

        /// <summary>
        /// Builds the list of columns a user may choose from, in ReportColumns order, skipping each
        /// column whose DoEnable method returns false. With all three PO custom fields and all ten
        /// vendor custom fields off, it holds 18 of the 31 columns. The entries are the same
        /// objects held in ColumnList.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            List<ReportParamColumn> retList = new List<ReportParamColumn>();
            /*
             * Because the actual ColumnList may be fiddled with elsewhere (for custom field names)
             * (which is done so that only columns with values get found and displayed), this function
             * gets called BEFORE any subsequent fiddling starts.  So we enforce the fiddling by
             * force-initializing the columnList member here.
             */
            ReportParamColumn[] dummyForceListInitialization = ColumnList;
            // Each check calls a virtual DoEnable method, so an override in a subclass is honoured
            // here and in RefreshParamEnabledColumns alike.
            if (DoEnableOrderNumber()) 
                retList.Add(GetColumn(ReportColumns.OrderNumber));
            if (DoEnableOrderStatus())
                retList.Add(GetColumn(ReportColumns.OrderStatus));
            if (DoEnableLocation())
                retList.Add(GetColumn(ReportColumns.Location));
            if (DoEnableVendorName())
                retList.Add(GetColumn(ReportColumns.VendorName));
            if (DoEnableVendorOrderNumber())
                retList.Add(GetColumn(ReportColumns.VendorOrderNumber));
            if (DoEnableOrderDate())
                retList.Add(GetColumn(ReportColumns.OrderDate));
            if (DoEnableRequestShipDate())
                retList.Add(GetColumn(ReportColumns.RequestShipDate));
            if (DoEnablePaymentTerms())
                retList.Add(GetColumn(ReportColumns.PaymentTerms));
            if (DoEnableDueDate())
                retList.Add(GetColumn(ReportColumns.DueDate));
            if (DoEnableCurrencyId())
                retList.Add(GetColumn(ReportColumns.CurrencyId));
            if (DoEnablePoCustom1())
                retList.Add(GetColumn(ReportColumns.PoCustom1));
            if (DoEnablePoCustom2())
                retList.Add(GetColumn(ReportColumns.PoCustom2));
            if (DoEnablePoCustom3())
                retList.Add(GetColumn(ReportColumns.PoCustom3));
            if (DoEnableVendorCustom1())
                retList.Add(GetColumn(ReportColumns.VendorCustom1));
            if (DoEnableVendorCustom2())
                retList.Add(GetColumn(ReportColumns.VendorCustom2));
            if (DoEnableVendorCustom3())
                retList.Add(GetColumn(ReportColumns.VendorCustom3));
            if (DoEnableVendorCustom4())
                retList.Add(GetColumn(ReportColumns.VendorCustom4));
            if (DoEnableVendorCustom5())
                retList.Add(GetColumn(ReportColumns.VendorCustom5));
            if (DoEnableVendorCustom6())
                retList.Add(GetColumn(ReportColumns.VendorCustom6));
            if (DoEnableVendorCustom7())
                retList.Add(GetColumn(ReportColumns.VendorCustom7));
            if (DoEnableVendorCustom8())
                retList.Add(GetColumn(ReportColumns.VendorCustom8));
            if (DoEnableVendorCustom9())
                retList.Add(GetColumn(ReportColumns.VendorCustom9));
            if (DoEnableVendorCustom10())
                retList.Add(GetColumn(ReportColumns.VendorCustom10));
            if (DoEnableCuHTotal())
                retList.Add(GetColumn(ReportColumns.CuHTotal));
            if (DoEnableCuHPaid())
                retList.Add(GetColumn(ReportColumns.CuHPaid));
            if (DoEnableCuHBalance())
                retList.Add(GetColumn(ReportColumns.CuHBalance));
            if (DoEnableCuHExtra())
                retList.Add(GetColumn(ReportColumns.CuHExtra));
            if (DoEnableCuFTotal())
                retList.Add(GetColumn(ReportColumns.CuFTotal));
            if (DoEnableCuFPaid())
                retList.Add(GetColumn(ReportColumns.CuFPaid));
            if (DoEnableCuFBalance())
                retList.Add(GetColumn(ReportColumns.CuFBalance));
            if (DoEnableCuFExtra())
                retList.Add(GetColumn(ReportColumns.CuFExtra));
            return retList.ToArray();
        }

	    /// <summary>
	    /// Call this after the DoEnable results may have changed. Otherwise
	    /// OptionFilteredColumnList keeps returning the list built on its first read.
	    /// </summary>
	    public virtual void RefreshOptionFilteredColumnList()
	    {
		    optionFilteredColumnList = GetOptionFilteredColumnList();
	    }

        /// <summary>
        /// Acts on every column in ColumnList, not only the option-filtered ones, and builds
        /// ColumnList first if it does not exist yet.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn col in ColumnList)
            {
                col.RefreshColumnName();
            }
        }

        /// <summary>
        /// The returned array shares its column objects with ColumnList, so changing an entry's
        /// properties through either one changes both.
        /// </summary>
        public virtual ReportParamColumn[] OptionFilteredColumnList
        {
            get
            {
                if (optionFilteredColumnList == null)
                    optionFilteredColumnList = GetOptionFilteredColumnList();
                return optionFilteredColumnList;
            }
        }

        /// <summary>
        /// Ignores any parameter that is not a ReportPOSummaryParam, including null, because the
        /// type test is false for both.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportPOSummaryParam))
                return;
            RefreshParamEnabledColumns(param as ReportPOSummaryParam);
        }

        /// <summary>
        /// For each column, sets the parameter's EnableShow flag from the matching DoEnable method
        /// and clears its Show flag when the column is disabled, so SetColumnVisibility cannot show
        /// it later. It never turns a Show flag on, so an enabled column keeps whatever was chosen.
        /// Each DoEnable method is called twice per column here, so an override should give the
        /// same answer both times.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportPOSummaryParam param)
        {
            param.EnableShowOrderNumber = DoEnableOrderNumber();
            if (!DoEnableOrderNumber())
                param.ShowOrderNumber = false;

            param.EnableShowOrderStatus = DoEnableOrderStatus();
            if (!DoEnableOrderStatus())
                param.ShowOrderStatus = false;

            param.EnableShowLocation = DoEnableLocation();
            if (!DoEnableLocation())
                param.ShowLocation = false;

		    param.EnableShowVendorName = DoEnableVendorName();
            if (!DoEnableVendorName())
                param.ShowVendorName = false;

		    param.EnableShowVendorOrderNumber = DoEnableVendorOrderNumber();
            if (!DoEnableVendorOrderNumber())
                param.ShowVendorOrderNumber = false;

		    param.EnableShowOrderDate = DoEnableOrderDate();
            if (!DoEnableOrderDate())
                param.ShowOrderDate = false;

            param.EnableShowRequestShipDate = DoEnableRequestShipDate();
            if (!DoEnableRequestShipDate())
                param.ShowRequestShipDate = false;

		    param.EnableShowPaymentTerms = DoEnablePaymentTerms();
            if (!DoEnablePaymentTerms())
                param.ShowPaymentTerms = false;

            param.EnableShowDueDate = DoEnableDueDate();
            if (!DoEnableDueDate())
                param.ShowDueDate = false;

            param.EnableShowCurrencyId = DoEnableCurrencyId();
            if (!DoEnableCurrencyId())
                param.ShowCurrencyId = false;

		    param.EnableShowPoCustom1 = DoEnablePoCustom1();
            if (!DoEnablePoCustom1())
                param.ShowPoCustom1 = false;

		    param.EnableShowPoCustom2 = DoEnablePoCustom2();
            if (!DoEnablePoCustom2())
                param.ShowPoCustom2 = false;

		    param.EnableShowPoCustom3 = DoEnablePoCustom3();
            if (!DoEnablePoCustom3())
                param.ShowPoCustom3 = false;

		    param.EnableShowVendorCustom1 = DoEnableVendorCustom1();
            if (!DoEnableVendorCustom1())
                param.ShowVendorCustom1 = false;

		    param.EnableShowVendorCustom2 = DoEnableVendorCustom2();
            if (!DoEnableVendorCustom2())
                param.ShowVendorCustom2 = false;

		    param.EnableShowVendorCustom3 = DoEnableVendorCustom3();
            if (!DoEnableVendorCustom3())
                param.ShowVendorCustom3 = false;

            param.EnableShowVendorCustom4 = DoEnableVendorCustom4();
            if (!DoEnableVendorCustom4())
                param.ShowVendorCustom4 = false;

            param.EnableShowVendorCustom5 = DoEnableVendorCustom5();
            if (!DoEnableVendorCustom5())
                param.ShowVendorCustom5 = false;

            param.EnableShowVendorCustom6 = DoEnableVendorCustom6();
            if (!DoEnableVendorCustom6())
                param.ShowVendorCustom6 = false;

            param.EnableShowVendorCustom7 = DoEnableVendorCustom7();
            if (!DoEnableVendorCustom7())
                param.ShowVendorCustom7 = false;

            param.EnableShowVendorCustom8 = DoEnableVendorCustom8();
            if (!DoEnableVendorCustom8())
                param.ShowVendorCustom8 = false;

            param.EnableShowVendorCustom9 = DoEnableVendorCustom9();
            if (!DoEnableVendorCustom9())
                param.ShowVendorCustom9 = false;

            param.EnableShowVendorCustom10 = DoEnableVendorCustom10();
            if (!DoEnableVendorCustom10())
                param.ShowVendorCustom10 = false;

            param.EnableShowCuHTotal = DoEnableCuHTotal();
            if (!DoEnableCuHTotal())
                param.ShowCuHTotal = false;

            param.EnableShowCuHPaid = DoEnableCuHPaid();
            if (!DoEnableCuHPaid())
                param.ShowCuHPaid = false;

            param.EnableShowCuHBalance = DoEnableCuHBalance();
            if (!DoEnableCuHBalance())
                param.ShowCuHBalance = false;

            param.EnableShowCuHExtra = DoEnableCuHExtra();
            if (!DoEnableCuHExtra())
                param.ShowCuHExtra = false;

            param.EnableShowCuFTotal = DoEnableCuFTotal();
            if (!DoEnableCuFTotal())
                param.ShowCuFTotal = false;

            param.EnableShowCuFPaid = DoEnableCuFPaid();
            if (!DoEnableCuFPaid())
                param.ShowCuFPaid = false;

            param.EnableShowCuFBalance = DoEnableCuFBalance();
            if (!DoEnableCuFBalance())
                param.ShowCuFBalance = false;

            param.EnableShowCuFExtra = DoEnableCuFExtra();
            if (!DoEnableCuFExtra())
                param.ShowCuFExtra = false;
        }

        /// <summary>
        /// Builds a comparator from up to three sort keys, SortBy1 then SortBy2 then SortBy3,
        /// skipping any that is null. For each key it passes the column's sort property name and
        /// direction in that order. Each non-null key must be a column number from 1 to 31, because
        /// the GetColumn result is used directly. List.Sort is not stable, so rows that compare
        /// equal on every key may come out in any order. With no keys, the comparator gets an empty
        /// list.
        /// </summary>
        public virtual List<ReportPOSummary> GetSortedList(
                ReportPOSummaryParam pm,
                ReportPOSummaryList reportList)
        {
            List<ReportPOSummary> sortedList = reportList.ExportToList();
            List<ReportComparator<ReportPOSummary>.PropertyAndDirection> columns =
                new List<ReportComparator<ReportPOSummary>.PropertyAndDirection>();
            if (pm.SortBy1 != null)
                columns.Add(
                    new ReportComparator<ReportPOSummary>.PropertyAndDirection(
                    GetColumn(pm.SortBy1).SortPropertyName,
                    GetColumn(pm.SortBy1).SortAsc));
            if (pm.SortBy2 != null)
                columns.Add(
                    new ReportComparator<ReportPOSummary>.PropertyAndDirection(
                    GetColumn(pm.SortBy2).SortPropertyName,
                    GetColumn(pm.SortBy2).SortAsc));
            if (pm.SortBy3 != null)
                columns.Add(
                    new ReportComparator<ReportPOSummary>.PropertyAndDirection(
                    GetColumn(pm.SortBy3).SortPropertyName,
                    GetColumn(pm.SortBy3).SortAsc));
            sortedList.Sort(new ReportComparator<ReportPOSummary>(columns));
            return sortedList;
        }

        /// <summary>
        /// Returns a new parameter object typed as the interface. The IReportParam overloads act
        /// only when given this concrete type.
        /// </summary>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportPOSummaryParam();
        }

        /// <summary>
        /// Entry point through IReportParam. Other parameter types do nothing, and the
        /// ReportManipulator returned by the typed overload is discarded here.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            if (!(param is ReportPOSummaryParam))
                return;
            PrepareReport(param as ReportPOSummaryParam, report);
        }

        /// <summary>
        /// Builds the report in a fixed order. The steps are orientation, data fetch through
        /// GetReportList, sorting, column visibility, row flattening, data binding, then the
        /// manipulator's layout steps and the group settings. SetColumnVisibility must come before
        /// the rows are flattened, because DumpIntoGenericObject sizes each row from
        /// NumVisibleColumns and fills it from the IsShown flags. It can throw
        /// ReportTooManyColumnsException after the data has already been fetched and sorted.
        /// </summary>
        public virtual ReportManipulator PrepareReport(ReportPOSummaryParam param, ReportDocument report)
        {
            report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
            if (param.IsLandscape)
                report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
            else
                report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;

            ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);
            ReportPOSummaryList list = GetReportList(param);
            List<ReportPOSummary> sortedList = GetSortedList(param, list);
            SetColumnVisibility(param);
            List<GenericReportBO> formattedList = new List<GenericReportBO>();
            foreach (ReportPOSummary origObject in sortedList)
                formattedList.Add(DumpIntoGenericObject(origObject, param.GroupBy));
            // Binds one flattened GenericReportBO per sorted order before any of the runtime
            // layout steps below.
            report.SetDataSource(formattedList);
            // The second argument tells the manipulator whether there is at least one row.
            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            // Passes the grouping to the report as parameters, then suppresses the unused group
            // sections. Both steps read GetGroupByColumns, so an override of it changes both
            // consistently.
            SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);
            return reportManipulator;
        }

        /// <summary>
        /// Sets the report parameters GroupBy1 and GroupBy2 to the grouping column names, or to an
        /// empty string where no column exists. For VendorName grouping, GroupBy1 becomes
        /// "VendorName" and GroupBy2 becomes empty. Both parameters are set on every call,
        /// including for None and for values outside the enum.
        /// </summary>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            string[] groupColumns = GetGroupByColumns(groupBy);

            if (groupColumns == null)
                groupColumns = new string[] { };

            if (groupColumns.Length >= 1)
                report.SetParameterValue("GroupBy1", groupColumns[0]);
            else
                report.SetParameterValue("GroupBy1", "");

            if (groupColumns.Length >= 2)
                report.SetParameterValue("GroupBy2", groupColumns[1]);
            else
                report.SetParameterValue("GroupBy2", "");
        }

        /// <summary>
        /// Virtual hook around the manipulator's running-total alignment. PrepareReport calls it
        /// after currency formatting and before the colour update.
        /// </summary>
        public virtual void AlignRunningTotalFields(
            ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        /// <summary>
        /// Set by SetNumVisibleColumns. The public setter lets other code change it, and
        /// DumpIntoGenericObject sizes each row from whatever value it holds at that moment.
        /// </summary>
        private int _NumVisibleColumns;
        public int NumVisibleColumns
        {
            get { return _NumVisibleColumns; }
            set { _NumVisibleColumns = value; }
        }
        /// <summary>
        /// Counts every column in ColumnList with IsShown set, whether or not it is in the
        /// option-filtered list. For example, 16 shown columns store 16 and then throw
        /// ReportTooManyColumnsException, because the limit is 15.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            int n = 0;
            foreach (ReportParamColumn col in ColumnList)
            {
                if (col.IsShown)
                    n++;
            }
            _NumVisibleColumns = n;
            if (_NumVisibleColumns > 15)
                throw new ReportTooManyColumnsException(15);
        }

        /// <summary>
        /// Flattens one order into a row that holds only the shown columns. For each shown column,
        /// in ReportColumns order, it advances CurrentColumn and then stores the value, so shown
        /// columns fill consecutive slots with no gaps. For example, with only OrderNumber,
        /// VendorName and CuHTotal shown, the row gets three slots holding those values in that
        /// order. The fixed indexes 0 to 30 assume ColumnList follows the ReportColumns order.
        /// </summary>
        public virtual GenericReportBO DumpIntoGenericObject(ReportPOSummary orig, int groupBy)
        {
            GenericReportBO formatted = new GenericReportBO(NumVisibleColumns);
            if (ColumnList[0].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.OrderNumber);
            }
            if (ColumnList[1].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrOrderStatus);
            }
            if (ColumnList[2].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.Location);
            }
            if (ColumnList[3].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorName);
            }
            if (ColumnList[4].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorOrderNumber);
            }
            if (ColumnList[5].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrOrderDate);
            }
            if (ColumnList[6].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrRequestShipDate);
            }
            if (ColumnList[7].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.PaymentTerms);
            }
            if (ColumnList[8].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrDueDate);
            }
            if (ColumnList[9].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCurrencyCode);
            }
            if (ColumnList[10].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.PoCustom1);
            }
            if (ColumnList[11].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.PoCustom2);
            }
            if (ColumnList[12].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.PoCustom3);
            }
            if (ColumnList[13].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom1);
            }
            if (ColumnList[14].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom2);
            }
            if (ColumnList[15].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom3);
            }
            if (ColumnList[16].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom4);
            }
            if (ColumnList[17].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom5);
            }
            if (ColumnList[18].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom6);
            }
            if (ColumnList[19].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom7);
            }
            if (ColumnList[20].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom8);
            }
            if (ColumnList[21].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom9);
            }
            if (ColumnList[22].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.VendorCustom10);
            }
            // Amount columns store both the display text and a numeric value in the same slot.
            if (ColumnList[23].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCuHTotal);
                formatted.SetCurrentNumeric(orig.NnCuHTotal);
            }
            if (ColumnList[24].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCuHPaid);
                formatted.SetCurrentNumeric(orig.NnCuHPaid);
            }
            if (ColumnList[25].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCuHBalance);
                formatted.SetCurrentNumeric(orig.NnCuHBalance);
            }
            if (ColumnList[26].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCuHExtra);
                formatted.SetCurrentNumeric(orig.NnCuHExtra);
            }
            if (ColumnList[27].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCuFTotal);
                formatted.SetCurrentNumeric(orig.NnCuFTotal);
            }
            if (ColumnList[28].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCuFPaid);
                formatted.SetCurrentNumeric(orig.NnCuFPaid);
            }
            if (ColumnList[29].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCuFBalance);
                formatted.SetCurrentNumeric(orig.NnCuFBalance);
            }
            if (ColumnList[30].IsShown)
            {
                formatted.CurrentColumn++;
                formatted.SetCurrentData(orig.StrCuFExtra);
                formatted.SetCurrentNumeric(orig.NnCuFExtra);
            }
            // Each grouping reads the same property that GetGroupByColumns names for that choice,
            // so the two methods must change together. Only GroupBy1 is assigned; GroupByDisplay2
            // copies whatever GroupBy2 already holds. None and any other value leave the group
            // fields as they were after construction.
            if (groupBy == (int)GroupBy.VendorName)
            {
                formatted.GroupBy1 = orig.VendorName;
                formatted.GroupByDisplay1 = formatted.GroupBy1;
                formatted.GroupByDisplay2 = formatted.GroupBy2;
            }
            if (groupBy == (int)GroupBy.PaymentTerms)
            {
                formatted.GroupBy1 = orig.PaymentTerms;
                formatted.GroupByDisplay1 = formatted.GroupBy1;
                formatted.GroupByDisplay2 = formatted.GroupBy2;
            }
            if (groupBy == (int)GroupBy.StrOrderStatus)
            {
                formatted.GroupBy1 = orig.StrOrderStatus;
                formatted.GroupByDisplay1 = formatted.GroupBy1;
                formatted.GroupByDisplay2 = formatted.GroupBy2;
            }
            if (groupBy == (int)GroupBy.Location)
            {
                formatted.GroupBy1 = orig.Location;
                formatted.GroupByDisplay1 = formatted.GroupBy1;
                formatted.GroupByDisplay2 = formatted.GroupBy2;
            }
            return formatted;
        }

	    /// <summary>
	    /// Maps a column name to the same 1-based number as the ReportColumns member of that name;
	    /// for example, "CuHTotal" returns 24. The match is exact and case-sensitive. Unlisted
	    /// names return null, including the Str-prefixed property names such as "StrOrderStatus".
	    /// </summary>
	    public virtual int? GetColumnNumber(string columnName)
	    {
		    switch(columnName)
		    {
		    case "OrderNumber":
			    return 1;
		    case "OrderStatus":
			    return 2;
		    case "Location":
			    return 3;
		    case "VendorName":
			    return 4;
		    case "VendorOrderNumber":
			    return 5;
		    case "OrderDate":
			    return 6;
		    case "RequestShipDate":
			    return 7;
		    case "PaymentTerms":
			    return 8;
		    case "DueDate":
			    return 9;
		    case "CurrencyId":
			    return 10;
		    case "PoCustom1":
			    return 11;
		    case "PoCustom2":
			    return 12;
		    case "PoCustom3":
			    return 13;
		    case "VendorCustom1":
			    return 14;
		    case "VendorCustom2":
			    return 15;
		    case "VendorCustom3":
			    return 16;
            case "VendorCustom4":
                return 17;
            case "VendorCustom5":
                return 18;
            case "VendorCustom6":
                return 19;
            case "VendorCustom7":
                return 20;
            case "VendorCustom8":
                return 21;
            case "VendorCustom9":
                return 22;
            case "VendorCustom10":
                return 23;
		    case "CuHTotal":
			    return 24;
		    case "CuHPaid":
			    return 25;
		    case "CuHBalance":
			    return 26;
		    case "CuHExtra":
			    return 27;
		    case "CuFTotal":
			    return 28;
		    case "CuFPaid":
			    return 29;
		    case "CuFBalance":
			    return 30;
            case "CuFExtra":
                return 31;
		    }
		    return null;
	    }

        /// <summary>
        /// Returns the names of the properties to group by for a GroupBy value. That is one name
        /// for Vendor, Payment Terms, Status and Location, an empty array for None, and null for
        /// any other number. Callers in this class treat null like empty. Each call builds a new
        /// array.
        /// </summary>
        public virtual string[] GetGroupByColumns(int groupBy)
	    {
            if (groupBy == (int)GroupBy.VendorName)
            {
                string[] l = { "VendorName" };
                return l;
            }
            if (groupBy == (int)GroupBy.PaymentTerms)
            {
                string[] l = { "PaymentTerms" };
                return l;
            }
            if (groupBy == (int)GroupBy.StrOrderStatus)
            {
                string[] l = { "StrOrderStatus" };
                return l;
            }
            if (groupBy == (int)GroupBy.Location)
            {
                string[] l = { "Location" };
                return l;
            }
            if (groupBy == (int)GroupBy.None)
                return new string[] { };
            return null;
	    }

        /// <summary>
        /// Fetches the report rows for the given parameters. PrepareReport calls it once, before
        /// sorting, and it is the only member a subclass must provide.
        /// </summary>
        public abstract ReportPOSummaryList GetReportList(ReportPOSummaryParam pm);
    }
}
