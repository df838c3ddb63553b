/*
 * Builds a Crystal Reports sales order payment report from rows that a subclass supplies through
 * GetReportList. The integer values of ReportColumns start at 1 and index the lazily built
 * ColumnList, so GetColumn, DumpIntoGenericObject and GetColumnNumber all depend on that order.
 * PrepareReport runs the whole flow: it sets the paper orientation, then fetches and sorts the
 * rows. Next it copies the parameter's show flags onto the columns and counts them, and flattens
 * each row into a GenericReportBO. Last, it styles the report through a ReportManipulator and sets
 * the grouping parameters and sections. The DoEnable methods decide which columns are offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Crystal = CrystalDecisions.CrystalReports.Engine;
using CrystalShared = CrystalDecisions.Shared;
using log4net;
using System.Web;

namespace Renrenex.Rapid.Module {
	///<summary>
	///</summary>
	public abstract class GenReportSalesOrderPaymentInfo : IReportInfo {  

		/// <summary>
		/// One logger is shared by every instance of this class and its subclasses. It is keyed on
		/// the ReportSalesOrderPaymentInfo type rather than on this class.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesOrderPaymentInfo));

		/// <summary>
		/// This is the upper limit on shown columns, checked in SetNumVisibleColumns. It is well
		/// below the 27 columns the enum defines, so a user who ticks more than 15 columns gets
		/// ReportTooManyColumnsException when the report is prepared.
		/// </summary>
		private const int MAX_REPORT_COLUMNS = 15;

		#region ReportParamColumn stuff

		/// <summary>
		/// This is built once per instance on first read of ColumnList. The IsShown flags set on
		/// these column objects therefore carry over from one PrepareReport call to the next on the
		/// same instance.
		/// </summary>
		private ReportParamColumn[] columnList;
		/// <summary>
		/// This is cached on first read of GroupByList, in the same way as columnList.
		/// </summary>
		private EnumDisplay[] groupByList;
		/// <summary>
		/// This stays null until OptionFilteredColumnList is first read or
		/// RefreshOptionFilteredColumnList runs, and then holds the last computed result.
		/// </summary>
		protected ReportParamColumn[] optionFilteredColumnList;

		/// <summary>
		/// The members run 1 to 27 in the order shown, and that order is load-bearing. GetColumn
		/// and DumpIntoGenericObject turn a member into an array slot by subtracting 1, and
		/// GetColumnNumber hardcodes the same numbers. Inserting or reordering a member means
		/// updating all three, plus the matching block in each of the per-column methods.
		/// </summary>
		public enum ReportColumns {
			[ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "Order Number", 1200, false, true)]
			OrderNumber = 1,
			[ReportColumn("PONumber", "PONumber", "PONumber", "P.O. #", 1440, false, true)]
			PONumber,
			[ReportColumn("CustomerName", "CustomerName", "CustomerName", "Customer", 3000, true, true)]
			CustomerName,
			[ReportColumn("ContactName", "ContactName", "ContactName", "Contact", 3000, true, true)]
			ContactName,
			[ReportColumn("Phone", "Phone", "Phone", "Phone", 3000, true, true)]
			Phone,
			[ReportColumn("Fax", "Fax", "Fax", "Fax", 3000, true, true)]
			Fax,
			[ReportColumn("Email", "Email", "Email", "Email", 3000, true, true)]
			Email,
			[ReportColumn("Website", "Website", "Website", "Website", 3000, true, true)]
			Website,
			[ReportColumn("BillingAddress", "BillingAddress", "BillingAddress", "Billing Address", 3000, true, true)]
			BillingAddress,
			[ReportColumn("ShippingAddress", "ShippingAddress", "ShippingAddress", "Shipping Address", 3000, true, true)]
			ShippingAddress,

			[ReportColumn("OrderStatus", "StrOrderStatus", "OrderStatus", "Status", 1200, false, true)]
			OrderStatus,
			[ReportColumn("InvoicedDate", "StrInvoicedDate", "InvoicedDate", "Invoiced Date", 1200, false, true)]
			InvoicedDate,
			[ReportColumn("Location", "Location", "Location", "Location", 3000, true, true)]
			Location,
			[ReportColumn("PaymentTerms", "PaymentTerms", "PaymentTerms", "Payment Terms", 1000, true, true)]
			PaymentTerms,
			[ReportColumn("PaymentMethod", "PaymentMethod", "PaymentMethod", "Payment Method", 1000, true, true)]
			PaymentMethod,
			[ReportColumn("DueDate", "StrDueDate", "DueDate", "Due Date", 1200, false, true)]
			DueDate,
			[ReportColumn("DaysRemaining", "StrDaysRemaining", "DaysRemaining", "Days Left", 1200, false, true)]
			DaysRemaining,
			[ReportColumn("DatePaid", "StrDatePaid", "DatePaid", "Date Paid", 1200, false, true)]
			DatePaid,
			/// <summary>
			/// The three custom columns carry extra trailing arguments. Whether they are offered at
			/// all is decided at run time by DoEnableSoCustom1 to 3, which read
			/// CustomFields.Instance.
			/// </summary>
			[ReportColumn("SoCustom1", "SoCustom1", "SoCustom1", "SoCustom1", 2000, true, true, 0, false, "SalesOrderCustom1")]
			SoCustom1,
			[ReportColumn("SoCustom2", "SoCustom2", "SoCustom2", "SoCustom2", 2000, true, true, 0, false, "SalesOrderCustom2")]
			SoCustom2,
			[ReportColumn("SoCustom3", "SoCustom3", "SoCustom3", "SoCustom3", 2000, true, true, 0, false, "SalesOrderCustom3")]
			SoCustom3,
			/// <summary>
			/// The six currency columns are the only ones whose rows also get a numeric value in
			/// DumpIntoGenericObject, through SetCurrentNumeric, alongside their display string.
			/// </summary>
			[ReportColumn("CuHTotal", "StrCuHTotal", "CuHTotal", "Sales Total", 1200, false, false, 2, true)]
			CuHTotal,
			[ReportColumn("CuHPaid", "StrCuHPaid", "CuHPaid", "Amount Paid", 1200, false, false, 2, true)]
			CuHPaid,
			[ReportColumn("CuHBalance", "StrCuHBalance", "CuHBalance", "Balance", 1500, false, false, 2, true)]
			CuHBalance,
			[ReportColumn("CuFTotal", "StrCuFTotal", "CuFTotal", "Sales Total (Foreign)", 1200, false, false, 0, true)]
			CuFTotal,
			[ReportColumn("CuFPaid", "StrCuFPaid", "CuFPaid", "Amount Paid (Foreign)", 1200, false, false, 0, true)]
			CuFPaid,
			[ReportColumn("CuFBalance", "StrCuFBalance", "CuFBalance", "Balance (Foreign)", 1500, false, false, 0, true)]
			CuFBalance,
		}

		/// <summary>
		/// The values start at 1 and None is 6. Each member needs a matching case in
		/// GetGroupByColumns, and, to fill the group values on each row, a branch in
		/// DumpIntoGenericObject.
		/// </summary>
		public enum GroupBy {
			[Description("Customer")]
			CustomerName = 1,
			[Description("Order Status")]
			StrOrderStatus,
			[Description("Location")]
			Location,
			[Description("Payment Terms")]
			PaymentTerms,
			[Description("Payment Method")]
			PaymentMethod,
			[Description("None")]
			None
		}

		public ReportParamColumn[] ColumnList {
			get {
				if(columnList == null) {
					// The array is expected to hold one entry per ReportColumns member in enum
					// order. GetColumn and DumpIntoGenericObject read it by position on that
					// assumption.
					columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
				}
				return columnList;
			}
		}

		/// <summary>
		/// Maps a column number, either a ReportColumns member or an int boxed as object, to its
		/// entry in ColumnList.
		/// </summary>
		public ReportParamColumn GetColumn(Object value) {
			// The unbox works for a boxed ReportColumns or a boxed int. A boxed nullable with no
			// value would fail here, which is why GetSortedList only calls this after checking
			// HasValue.
			int thisValue = (int)value;
            // Out-of-range numbers return null instead of throwing. For example, 0 or 28 gives
            // null, while 27 gives ColumnList[26], the CuFBalance column.
            if (thisValue < 1 || thisValue > ColumnList.Length)
            {
				return null;
			}
            // The enum starts at 1 and arrays start at 0, hence the minus one. For example,
            // ReportColumns.PONumber is 2 and maps to ColumnList[1].
            return ColumnList[thisValue - 1];
        }

        /// <summary>
        /// The display list of GroupBy members is built once per instance and then reused.
        /// </summary>
        public EnumDisplay[] GroupByList { get { if (groupByList == null) groupByList = EnumDisplay.GetEnumDisplayList(typeof(GroupBy)); return groupByList; } }

        #endregion

        /// <summary>
        /// Subclasses can override these four properties to point the same logic at another report
        /// type or file.
        /// </summary>
        public virtual EnumReports.Enum ReportType { get { return EnumReports.Enum.SalesOrderPaymentReport; } }
        public virtual string ReportFileName { get { return "SalesOrderPayment.rpt"; } }
        public virtual string ReportDirectory { get { return "Reports"; } }
        /// <summary>
        /// With the defaults this yields "Reports/SalesOrderPayment.rpt". Overriding
        /// ReportDirectory or ReportFileName alone is enough to change it.
        /// </summary>
        public virtual string ReportFile { get { return String.Format("{0}/{1}", ReportDirectory, ReportFileName); } }

        /// <summary>
        /// Subclasses supply the unsorted rows for the given options here. PrepareReport calls this
        /// and then sorts the result in GetSortedList.
        /// </summary>
        public abstract ReportSalesOrderPaymentList GetReportList(ReportSalesOrderPaymentParam pm);

        // Copies the user's column choices from the prompt options
        // into the column list, then recounts the visible columns.
        public virtual void SetColumnVisibility(ReportSalesOrderPaymentParam pm) {
            // Each GetColumn call here passes a valid enum member, so it always finds a column.
            // Every column is overwritten, so flags left over from an earlier run on this instance
            // do not leak through.
            GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
            GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
            GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
            GetColumn(ReportColumns.ContactName).IsShown = pm.ShowContactName;
            GetColumn(ReportColumns.Phone).IsShown = pm.ShowPhone;
            GetColumn(ReportColumns.Fax).IsShown = pm.ShowFax;
            GetColumn(ReportColumns.Email).IsShown = pm.ShowEmail;
            GetColumn(ReportColumns.Website).IsShown = pm.ShowWebsite;
            GetColumn(ReportColumns.BillingAddress).IsShown = pm.ShowBillingAddress;
            GetColumn(ReportColumns.ShippingAddress).IsShown = pm.ShowShippingAddress;
            GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
            GetColumn(ReportColumns.InvoicedDate).IsShown = pm.ShowInvoicedDate;
            GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
            GetColumn(ReportColumns.PaymentTerms).IsShown = pm.ShowPaymentTerms;
            GetColumn(ReportColumns.PaymentMethod).IsShown = pm.ShowPaymentMethod;
            GetColumn(ReportColumns.DueDate).IsShown = pm.ShowDueDate;
            GetColumn(ReportColumns.DaysRemaining).IsShown = pm.ShowDaysRemaining;
            GetColumn(ReportColumns.DatePaid).IsShown = pm.ShowDatePaid;
            GetColumn(ReportColumns.SoCustom1).IsShown = pm.ShowSoCustom1;
            GetColumn(ReportColumns.SoCustom2).IsShown = pm.ShowSoCustom2;
            GetColumn(ReportColumns.SoCustom3).IsShown = pm.ShowSoCustom3;
            GetColumn(ReportColumns.CuHTotal).IsShown = pm.ShowCuHTotal;
            GetColumn(ReportColumns.CuHPaid).IsShown = pm.ShowCuHPaid;
            GetColumn(ReportColumns.CuHBalance).IsShown = pm.ShowCuHBalance;
            GetColumn(ReportColumns.CuFTotal).IsShown = pm.ShowCuFTotal;
            GetColumn(ReportColumns.CuFPaid).IsShown = pm.ShowCuFPaid;
            GetColumn(ReportColumns.CuFBalance).IsShown = pm.ShowCuFBalance;
            // The count must come after every flag above is set, because it reads IsShown from all
            // columns. It throws if more than MAX_REPORT_COLUMNS are shown.
            SetNumVisibleColumns();
        }

        // Returns a list of columns, with those columns which are not
        // applicable (based on report options selected) filtered out.
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList() {
            // Columns are added in enum order, so the result keeps the same relative order as
            // ColumnList minus the columns whose DoEnable method returns false.
            List<ReportParamColumn> list = new List<ReportParamColumn>();
            ReportParamColumn[] orig = ColumnList;

            if (DoEnableOrderNumber()) {
                list.Add(GetColumn(ReportColumns.OrderNumber));
            }
            if (DoEnablePONumber()) {
                list.Add(GetColumn(ReportColumns.PONumber));
            }

            if (DoEnableCustomerName()) {
                list.Add(GetColumn(ReportColumns.CustomerName));
            }
            if (DoEnableContactName()) {
                list.Add(GetColumn(ReportColumns.ContactName));
            }
            if (DoEnablePhone()) {
                list.Add(GetColumn(ReportColumns.Phone));
            }
            if (DoEnableFax()) {
                list.Add(GetColumn(ReportColumns.Fax));
            }
            if (DoEnableEmail()) {
                list.Add(GetColumn(ReportColumns.Email));
            }
            if (DoEnableWebsite()) {
                list.Add(GetColumn(ReportColumns.Website));
            }
            if (DoEnableBillingAddress()) {
                list.Add(GetColumn(ReportColumns.BillingAddress));
            }
            if (DoEnableShippingAddress()) {
                list.Add(GetColumn(ReportColumns.ShippingAddress));
            }
            if (DoEnableOrderStatus()) {
                list.Add(GetColumn(ReportColumns.OrderStatus));
            }
            if (DoEnableInvoicedDate()) {
                list.Add(GetColumn(ReportColumns.InvoicedDate));
            }
            if (DoEnableLocation()) {
                list.Add(GetColumn(ReportColumns.Location));
            }
            if (DoEnablePaymentTerms()) {
                list.Add(GetColumn(ReportColumns.PaymentTerms));
            }
            if (DoEnablePaymentMethod()) {
                list.Add(GetColumn(ReportColumns.PaymentMethod));
            }
            if (DoEnableDueDate()) {
                list.Add(GetColumn(ReportColumns.DueDate));
            }
            if (DoEnableDaysRemaining()) {
                list.Add(GetColumn(ReportColumns.DaysRemaining));
            }
            if (DoEnableDatePaid()) {
                list.Add(GetColumn(ReportColumns.DatePaid));
            }
            // The custom columns appear here only when the matching CustomFields setting is on.
            // Toggling that setting needs RefreshOptionFilteredColumnList for the cached list to
            // notice.
            if (DoEnableSoCustom1()) {
                list.Add(GetColumn(ReportColumns.SoCustom1));
            }
            if (DoEnableSoCustom2()) {
                list.Add(GetColumn(ReportColumns.SoCustom2));
            }
            if (DoEnableSoCustom3()) {
                list.Add(GetColumn(ReportColumns.SoCustom3));
            }
            if (DoEnableCuHTotal()) {
                list.Add(GetColumn(ReportColumns.CuHTotal));
            }
            if (DoEnableCuHPaid()) {
                list.Add(GetColumn(ReportColumns.CuHPaid));
            }
            if (DoEnableCuHBalance()) {
                list.Add(GetColumn(ReportColumns.CuHBalance));
            }
            if (DoEnableCuFTotal()) {
                list.Add(GetColumn(ReportColumns.CuFTotal));
            }
            if (DoEnableCuFPaid()) {
                list.Add(GetColumn(ReportColumns.CuFPaid));
            }
            if (DoEnableCuFBalance()) {
                list.Add(GetColumn(ReportColumns.CuFBalance));
            }
            
            // With all defaults true and no custom fields enabled, this returns 24 columns. That
            // is the 27 in the enum minus SoCustom1 to 3.
            return list.ToArray();
        }

        /// <summary>
        /// Recomputes the cached filtered list. This is needed after anything that changes a
        /// DoEnable result, because OptionFilteredColumnList only computes once.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList() {
            optionFilteredColumnList = GetOptionFilteredColumnList();
        }

        // Called by any class that changes the name of a column.
        public void RefreshColumnNames() {
            // This walks the full ColumnList, not the filtered list, so hidden and disabled
            // columns are refreshed too.
            foreach (ReportParamColumn column in ColumnList) {
                column.RefreshColumnName();
            }
        }

        /// <summary>
        /// The getter is lazy, so the first read freezes the DoEnable results of that moment until
        /// RefreshOptionFilteredColumnList runs.
        /// </summary>
        public virtual ReportParamColumn[] OptionFilteredColumnList {
            get {
                if (optionFilteredColumnList == null) {
                    optionFilteredColumnList = GetOptionFilteredColumnList();
                }
                return optionFilteredColumnList;
            }
        }

        public virtual void RefreshParamEnabledColumns(IReportParam param) {
            // Any other parameter type is ignored without error.
            if (!(param is ReportSalesOrderPaymentParam)) {
                return;
            }
            RefreshParamEnabledColumns(param as ReportSalesOrderPaymentParam);
        }
        public virtual void RefreshParamEnabledColumns(ReportSalesOrderPaymentParam param) {
            // For every column, the enable flag mirrors its DoEnable method. A disabled column
            // also has its show flag forced to false, so a later SetColumnVisibility cannot show a
            // column this report does not offer. An enabled column keeps whatever show flag the
            // user chose.
            param.EnableShowOrderNumber = DoEnableOrderNumber();
            if (!DoEnableOrderNumber()) {
                param.ShowOrderNumber = false;
            }

            param.EnableShowPONumber = DoEnablePONumber();
            if (!DoEnablePONumber()) {
                param.ShowPONumber = false;
            }
            param.EnableShowCustomerName = DoEnableCustomerName();
            if (!DoEnableCustomerName()) {
                param.ShowCustomerName = false;
            }
            param.EnableShowContactName = DoEnableContactName();
            if (!DoEnableContactName()) {
                param.ShowContactName = false;
            }
            param.EnableShowPhone = DoEnablePhone();
            if (!DoEnablePhone()) {
                param.ShowPhone = false;
            }
            param.EnableShowFax = DoEnableFax();
            if (!DoEnableFax()) {
                param.ShowFax = false;
            }
            param.EnableShowEmail = DoEnableEmail();
            if (!DoEnableEmail()) {
                param.ShowEmail = false;
            }
            param.EnableShowWebsite = DoEnableWebsite();
            if (!DoEnableWebsite()) {
                param.ShowWebsite = false;
            }
            param.EnableShowBillingAddress = DoEnableBillingAddress();
            if (!DoEnableBillingAddress()) {
                param.ShowBillingAddress = false;
            }
            param.EnableShowShippingAddress = DoEnableShippingAddress();
            if (!DoEnableShippingAddress()) {
                param.ShowShippingAddress = false;
            }
            param.EnableShowOrderStatus = DoEnableOrderStatus();
            if (!DoEnableOrderStatus()) {
                param.ShowOrderStatus = false;
            }
            param.EnableShowInvoicedDate = DoEnableInvoicedDate();
            if (!DoEnableInvoicedDate()) {
                param.ShowInvoicedDate = false;
            }
            param.EnableShowLocation = DoEnableLocation();
            if (!DoEnableLocation()) {
                param.ShowLocation = false;
            }
            param.EnableShowPaymentTerms = DoEnablePaymentTerms();
            if (!DoEnablePaymentTerms()) {
                param.ShowPaymentTerms = false;
            }
            param.EnableShowPaymentMethod = DoEnablePaymentMethod();
            if (!DoEnablePaymentMethod()) {
                param.ShowPaymentMethod = false;
            }
            param.EnableShowDueDate = DoEnableDueDate();
            if (!DoEnableDueDate()) {
                param.ShowDueDate = false;
            }
            param.EnableShowDaysRemaining = DoEnableDaysRemaining();
            if (!DoEnableDaysRemaining()) {
                param.ShowDaysRemaining = false;
            }
            param.EnableShowDatePaid = DoEnableDatePaid();
            if (!DoEnableDatePaid()) {
                param.ShowDatePaid = false;
            }
            // The custom columns follow CustomFields.Instance. Turning a custom field off
            // therefore unticks its show option the next time this runs.
            param.EnableShowSoCustom1 = DoEnableSoCustom1();
            if (!DoEnableSoCustom1()) {
                param.ShowSoCustom1 = false;
            }
            param.EnableShowSoCustom2 = DoEnableSoCustom2();
            if (!DoEnableSoCustom2()) {
                param.ShowSoCustom2 = false;
            }
            param.EnableShowSoCustom3 = DoEnableSoCustom3();
            if (!DoEnableSoCustom3()) {
                param.ShowSoCustom3 = false;
            }
            param.EnableShowCuHTotal = DoEnableCuHTotal();
            if (!DoEnableCuHTotal()) {
                param.ShowCuHTotal = false;
            }
            param.EnableShowCuHPaid = DoEnableCuHPaid();
            if (!DoEnableCuHPaid()) {
                param.ShowCuHPaid = false;
            }
            param.EnableShowCuHBalance = DoEnableCuHBalance();
            if (!DoEnableCuHBalance()) {
                param.ShowCuHBalance = false;
            }
            param.EnableShowCuFTotal = DoEnableCuFTotal();
            if (!DoEnableCuFTotal()) {
                param.ShowCuFTotal = false;
            }
            param.EnableShowCuFPaid = DoEnableCuFPaid();
            if (!DoEnableCuFPaid()) {
                param.ShowCuFPaid = false;
            }
            param.EnableShowCuFBalance = DoEnableCuFBalance();
            if (!DoEnableCuFBalance()) {
                param.ShowCuFBalance = false;
            }
        }

        // Show/hide the appropriate group sections based
        // on the chosen optional Group By option.
        public virtual void ShowHideGroupSections(ReportSalesOrderPaymentParam pm, Crystal.ReportDocument report) {
            // This uses the same mapping as SetReportGroupByParameters, so the visible sections
            // always match the parameters passed to the report.
            string[] groupByColumns = GetGroupByColumns(pm.GroupBy);
            // A GroupBy value with no case in GetGroupByColumns is treated like None, so both
            // group levels are suppressed.
            if (groupByColumns == null) groupByColumns = new string[0];
            // For example, CustomerName gives one column, so level 1 is shown and level 2
            // suppressed. None gives an empty array, so both levels are suppressed. No current
            // GroupBy member yields two columns.
            bool hasGroupBy1 = (groupByColumns.Length >= 1);
            bool hasGroupBy2 = (groupByColumns.Length >= 2);

            // This relies on the report file defining sections with these four names.
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !hasGroupBy1;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !hasGroupBy1;
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !hasGroupBy2;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !hasGroupBy2;
        }

        // Returns whether this report has this column, each column
        // is handled differently below.
        public virtual bool DoEnableOrderNumber() { return true; }
        /// <summary>
        /// The defaults below offer every fixed column. Subclasses override individual methods to
        /// drop a column from the prompt options, the filtered list and the parameter flags.
        /// </summary>
        public virtual bool DoEnablePONumber() { return true; }

        public virtual bool DoEnableCustomerName() { return true; }
        public virtual bool DoEnableContactName() { return true; }
        public virtual bool DoEnablePhone() { return true; }
        public virtual bool DoEnableFax() { return true; }
        public virtual bool DoEnableEmail() { return true; }
        public virtual bool DoEnableWebsite() { return true; }
        public virtual bool DoEnableBillingAddress() { return true; }
        public virtual bool DoEnableShippingAddress() { return true; }
        public virtual bool DoEnableOrderStatus() { return true; }
        public virtual bool DoEnableInvoicedDate() { return true; }
        public virtual bool DoEnableLocation() { return true; }
        public virtual bool DoEnablePaymentTerms() { return true; }
        public virtual bool DoEnablePaymentMethod() { return true; }
        public virtual bool DoEnableDueDate() { return true; }
        public virtual bool DoEnableDaysRemaining() { return true; }
        public virtual bool DoEnableDatePaid() { return true; }
        /// <summary>
        /// This returns the SalesOrderCustom1 setting from CustomFields.Instance, so availability
        /// can change while the program runs.
        /// </summary>
        public virtual bool DoEnableSoCustom1() { return CustomFields.Instance.SalesOrderCustom1; }
        public virtual bool DoEnableSoCustom2() { return CustomFields.Instance.SalesOrderCustom2; }
        public virtual bool DoEnableSoCustom3() { return CustomFields.Instance.SalesOrderCustom3; }
        public virtual bool DoEnableCuHTotal() { return true; }
        public virtual bool DoEnableCuHPaid() { return true; }
        public virtual bool DoEnableCuHBalance() { return true; }
        public virtual bool DoEnableCuFTotal() { return true; }
        public virtual bool DoEnableCuFPaid() { return true; }
        public virtual bool DoEnableCuFBalance() { return true; }

        // Sorts the report rows by up to three sort columns
        // chosen on the prompt screen.
        public virtual List<ReportSalesOrderPayment> GetSortedList(ReportSalesOrderPaymentParam pm, ReportSalesOrderPaymentList reportList) {
            // The rows are copied into a plain list so they can be sorted without touching the
            // ReportSalesOrderPaymentList itself.
            List<ReportSalesOrderPayment> list = reportList.ExportToList();
            List<ReportComparator<ReportSalesOrderPayment>.PropertyAndDirection> sortProperties = new List<ReportComparator<ReportSalesOrderPayment>.PropertyAndDirection>();

            // SortBy1 is the primary key, SortBy2 breaks ties within it, and SortBy3 breaks ties
            // within both. A gap is allowed; for example, SortBy1 and SortBy3 set with SortBy2
            // empty gives a two-key sort.
            if (pm.SortBy1.HasValue) {
                // Each key takes its property name and direction from the column's own settings,
                // not from the parameter.
                sortProperties.Add(new ReportComparator<ReportSalesOrderPayment>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
            }
            if (pm.SortBy2.HasValue) {
                sortProperties.Add(new ReportComparator<ReportSalesOrderPayment>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
            }
            if (pm.SortBy3.HasValue) {
                sortProperties.Add(new ReportComparator<ReportSalesOrderPayment>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
            }

            // List.Sort is not stable, so rows equal on every chosen key, or every row when no key
            // is chosen, can come out in any order.
            list.Sort(new ReportComparator<ReportSalesOrderPayment>(sortProperties));
            return list;
        }


        #region Stuff below doesn't usually need changing

        /// <summary>
        /// Returns a new instance of the appropriate IReportParams object
        /// </summary>
        /// <returns></returns>
        public virtual IReportParam GetNewParamObject() {
            // The prompt screen fills this object, and it is later passed back to PrepareReport.
            return new ReportSalesOrderPaymentParam();
        }

        // Hook method: called from ReportPromptBox to
        // set up the report according to the options pm.
        // Sets up the report's ReportDocument, ReportManipulator
        // and sets the report's datasource.
        public virtual void PrepareReport(IReportParam param, Crystal.ReportDocument report) {
			// Other parameter types are ignored, and the ReportManipulator built by the typed
			// overload is discarded here.
			if(!(param is ReportSalesOrderPaymentParam)) {
				return;
			}
            this.PrepareReport(param as ReportSalesOrderPaymentParam, report);
        }

        public virtual ReportManipulator PrepareReport(ReportSalesOrderPaymentParam param, Crystal.ReportDocument report) {
            // Set orientation and respective paper size
            report.PrintOptions.PaperOrientation = CrystalShared.PaperOrientation.DefaultPaperOrientation;
            // The DefaultPaperOrientation set just before is always replaced by one of these two
            // branches.
            if (param.IsLandscape) {
                report.PrintOptions.PaperOrientation = CrystalShared.PaperOrientation.Landscape;
            } else {
                report.PrintOptions.PaperOrientation = CrystalShared.PaperOrientation.Portrait;
            }


            // The manipulator is built from the same ColumnList instance whose IsShown flags
            // SetColumnVisibility updates below. All of its runtime calls run after that update.
            ReportManipulator rm = new ReportManipulator(ColumnList, report);
            // The rows are fetched and sorted before visibility is applied. Sorting can therefore
            // use any column, even one that is not displayed.
            ReportSalesOrderPaymentList list = GetReportList(param);
            List<ReportSalesOrderPayment> orderedBOList = GetSortedList(param, list);

            // We have to do this before calling DumpIntoGenericObject() so that
            // the report columns will be set up correctly.
            SetColumnVisibility(param);

            // We have the sorted list.  Dump into GenericReportBO collection.
            List<GenericReportBO> reportDatasource = new List<GenericReportBO>();
            // Each row is flattened using the visibility and NumVisibleColumns just set. The row
            // order of the data source is the sorted order.
            foreach (ReportSalesOrderPayment orig in orderedBOList) {
                reportDatasource.Add(this.DumpIntoGenericObject(orig, param.GroupBy));
            }
            // The data source must be in place before the manipulator calls below, which adjust
            // the report that reads it.
            report.SetDataSource(reportDatasource);

            // The second argument is true only when at least one row came back, so an empty report
            // is laid out differently.
            rm.RuntimeShowHideColumnsWidthFromXml(report, orderedBOList.Count > 0);
            rm.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            rm.RuntimeHideExtraColumns(report);
            rm.RuntimeSetColumnLabelText(report);
            rm.RuntimeInitSubreports(report);
            // The grouping parameters and group section suppression are set from the same GroupBy
            // value that DumpIntoGenericObject used to fill GroupBy1 on each row.
            SetReportGroupByParameters(param.GroupBy, report);
            ShowHideGroupSections(param, report);
            rm.RuntimeSetCurrencyFormatting(report);
            AlignRunningTotalFields(rm, report);
            rm.RuntimeUpdateReportColours(report);

            return rm;
        }

        // Pick the Crystal parameter fields from the report which used to
        // set up grouping and configure the field values as specified
        // by the enum groupBy.
        //
        // We have to hardcode each enum value for right now. In future,
        // we may have this element based on some property of the enumeration
        // so we don't have to do so much hardcoding.
        public virtual void SetReportGroupByParameters(int groupBy, Crystal.ReportDocument report) {
            // For example, GroupBy.Location sets GroupBy1 to "Location" and GroupBy2 to "".
            // GroupBy.None sets both to "".
            string[] groupByColumns = GetGroupByColumns(groupBy);
            
            // Shouldn't be possible to get this far if groupByColumns == null.
            if (groupByColumns == null) {
                groupByColumns = new string[0];
            }

            // Missing levels get an empty string rather than being left unset, so the report
            // always receives a value for both parameters.
            if (groupByColumns.Length >= 1) {
                report.SetParameterValue("GroupBy1", groupByColumns[0]);
            } else {
                report.SetParameterValue("GroupBy1", "");
            }

            if (groupByColumns.Length >= 2) {
                report.SetParameterValue("GroupBy2", groupByColumns[1]);
            } else {
                report.SetParameterValue("GroupBy2", "");
            }

        }

        // Make any calls to ReportManipulator which involve setting alignment of running total fields
        // In order to make the running total fields align correctly, we must wait until after
        // running totals are set up in RuntimeShowHideColumnsWidthFromXml().
        public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, Crystal.ReportDocument report) {
            // Subclasses can override this to add or replace alignment calls. PrepareReport
            // invokes it only after the show/hide, summary, label, subreport, grouping and
            // currency steps.
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        /// <summary>
        /// This is set by SetNumVisibleColumns and used as the slot count when
        /// DumpIntoGenericObject builds each GenericReportBO.
        /// </summary>
        private int _NumVisibleColumns;
        public int NumVisibleColumns {
            get { return _NumVisibleColumns; }
            // An outside assignment here changes the size of every GenericReportBO built
            // afterwards without changing any IsShown flag.
            set { _NumVisibleColumns = value; }
        }
 
        // Count how many columns we will be displaying and
        // set them to NumVisibleColumns private var.
        // This is used for filling the table which gets passed
        // to the Crystal Report (each row must have the same number
        // of columns, regardless of whether we are displaying that
        // column or not).
        private void SetNumVisibleColumns() {
            // This counts across all 27 columns, so a shown column that is disabled still counts,
            // unless RefreshParamEnabledColumns forced its flag off first.
            int count = 0;
            foreach (ReportParamColumn column in ColumnList) {
                if (column.IsShown) {
                    count++;
                }
            }
            _NumVisibleColumns = count;

            // The count is stored before the check. After a throw, NumVisibleColumns still holds
            // the oversized count; for example, 16 shown columns stores 16 and then throws with
            // the limit 15.
            if (_NumVisibleColumns > MAX_REPORT_COLUMNS) {
                throw new ReportTooManyColumnsException(MAX_REPORT_COLUMNS);
            }
        }

        // We must be able to dump to a generic object, so that we can add the user's custom
        // columns without creating a new ReportDataBO class for every combination of custom
        // columns (which would be required if we passed ReportDataBO into the Crystal
        // ReportDocument).
        //
        // This is based on the column names in the DB, not the Crystal Report
        // parameter names.
        public virtual GenericReportBO DumpIntoGenericObject(ReportSalesOrderPayment orig, int groupBy) {
			// The order of the checks below must match ColumnList order. CurrentColumn is advanced
			// once per shown column, so the nth shown column lands in the nth slot.
			GenericReportBO dest = new GenericReportBO(this.NumVisibleColumns);

			// Columns are read by position here instead of through GetColumn, which gives the same
			// enum-minus-one mapping.
			if (ColumnList[(int)ReportColumns.OrderNumber - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.OrderNumber);
			}
			if (ColumnList[(int)ReportColumns.PONumber - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.PONumber);
			}

			if(ColumnList[(int)ReportColumns.CustomerName - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.CustomerName);
			}
			if(ColumnList[(int)ReportColumns.ContactName - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ContactName);
			}
			if(ColumnList[(int)ReportColumns.Phone - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.Phone);
			}
			if(ColumnList[(int)ReportColumns.Fax - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.Fax);
			}
			if(ColumnList[(int)ReportColumns.Email - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.Email);
			}
			if(ColumnList[(int)ReportColumns.Website - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.Website);
			}
			if(ColumnList[(int)ReportColumns.BillingAddress - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.BillingAddress);
			}
			if (ColumnList[(int)ReportColumns.ShippingAddress - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.ShippingAddress);
			}
			// Status and the date columns copy the preformatted string properties, not raw values.
			if (ColumnList[(int)ReportColumns.OrderStatus - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrOrderStatus);
			}
			if (ColumnList[(int)ReportColumns.InvoicedDate - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrInvoicedDate);
			}
			if (ColumnList[(int)ReportColumns.Location - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.Location);
			}
			if (ColumnList[(int)ReportColumns.PaymentTerms - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.PaymentTerms);
			}
			if (ColumnList[(int)ReportColumns.PaymentMethod - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.PaymentMethod);
			}

			if (ColumnList[(int)ReportColumns.DueDate - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrDueDate);
			}

			if (ColumnList[(int)ReportColumns.DaysRemaining - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrDaysRemaining);
			}

			if (ColumnList[(int)ReportColumns.DatePaid - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrDatePaid);
			}

			if(ColumnList[(int)ReportColumns.SoCustom1 - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.SoCustom1);
			}
			if(ColumnList[(int)ReportColumns.SoCustom2 - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.SoCustom2);
			}
			if(ColumnList[(int)ReportColumns.SoCustom3 - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.SoCustom3);
			}

			// Currency columns store both the formatted string and a numeric value in the same
			// slot. For example, with only OrderNumber and CuHBalance shown, OrderNumber fills the
			// first slot and CuHBalance the second, carrying StrCuHBalance and NnCuHBalance.
			if(ColumnList[(int)ReportColumns.CuHTotal - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuHTotal);
				dest.SetCurrentNumeric(orig.NnCuHTotal);
			}
			if(ColumnList[(int)ReportColumns.CuHPaid - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuHPaid);
				dest.SetCurrentNumeric(orig.NnCuHPaid);
			}
			if(ColumnList[(int)ReportColumns.CuHBalance - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuHBalance);
				dest.SetCurrentNumeric(orig.NnCuHBalance);
			}
			if(ColumnList[(int)ReportColumns.CuFTotal - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuFTotal);
				dest.SetCurrentNumeric(orig.NnCuFTotal);
			}
			if(ColumnList[(int)ReportColumns.CuFPaid - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuFPaid);
				dest.SetCurrentNumeric(orig.NnCuFPaid);
			}
			if(ColumnList[(int)ReportColumns.CuFBalance - 1].IsShown) {
				dest.CurrentColumn++;
				dest.SetCurrentData(orig.StrCuFBalance);
				dest.SetCurrentNumeric(orig.NnCuFBalance);
			}

			// At most one of these branches matches. GroupBy.None or any unknown value leaves the
			// group fields as the constructor set them.
			if (groupBy == (int)GroupBy.CustomerName) {
				dest.GroupBy1 = orig.CustomerName;
				dest.GroupByDisplay1 = dest.GroupBy1;
				// GroupBy2 is not assigned in this method, so GroupByDisplay2 takes whatever value
				// dest.GroupBy2 already holds.
				dest.GroupByDisplay2 = dest.GroupBy2;
			}
			if (groupBy == (int)GroupBy.StrOrderStatus) {
				dest.GroupBy1 = orig.StrOrderStatus;
				dest.GroupByDisplay1 = dest.GroupBy1;
				dest.GroupByDisplay2 = dest.GroupBy2;
			}
			if (groupBy == (int)GroupBy.Location) {
				dest.GroupBy1 = orig.Location;
				dest.GroupByDisplay1 = dest.GroupBy1;
				dest.GroupByDisplay2 = dest.GroupBy2;
			}
			if (groupBy == (int)GroupBy.PaymentTerms) {
				dest.GroupBy1 = orig.PaymentTerms;
				dest.GroupByDisplay1 = dest.GroupBy1;
				dest.GroupByDisplay2 = dest.GroupBy2;
			}
			if (groupBy == (int)GroupBy.PaymentMethod) {
				dest.GroupBy1 = orig.PaymentMethod;
				dest.GroupByDisplay1 = dest.GroupBy1;
				dest.GroupByDisplay2 = dest.GroupBy2;
			}

			return dest;
        }

        /// <summary>
        /// The returned numbers equal the ReportColumns values, and so equal the ColumnList
        /// position plus one. The match is case-sensitive, and any unknown name returns null.
        /// </summary>
        public virtual int? GetColumnNumber(string columnName) {
            switch (columnName) {
            	case "OrderNumber": return 1;
            	case "PONumber": return 2;
            	case "CustomerName": return 3;
            	case "ContactName": return 4;
            	case "Phone": return 5;
            	case "Fax": return 6;
            	case "Email": return 7;
            	case "Website": return 8;
            	case "BillingAddress": return 9;
            	case "ShippingAddress": return 10;
            	case "OrderStatus": return 11;
            	case "InvoicedDate": return 12;
            	case "Location": return 13;
            	case "PaymentTerms": return 14;
            	case "PaymentMethod": return 15;
            	case "DueDate": return 16;
            	case "DaysRemaining": return 17;
            	case "DatePaid": return 18;
            	case "SoCustom1": return 19;
            	case "SoCustom2": return 20;
            	case "SoCustom3": return 21;
            	case "CuHTotal": return 22;
            	case "CuHPaid": return 23;
            	case "CuHBalance": return 24;
            	case "CuFTotal": return 25;
            	case "CuFPaid": return 26;
            	case "CuFBalance": return 27;
            }
            return null;
        }


        // Returns a list of columns which are to be group bys.
        // To add new group bys, you must edit this function as well
        // as the GroupBy enum.
        // User selects the group by from the prompt screen.
        // Returns an array in order of grouping, eg return
        // { "Code" } will result in first order grouping by Code.
        public virtual string[] GetGroupByColumns(int groupBy) {
            // Each case must name a property of the row object that the report groups on, and each
            // GroupBy member needs a case here. Any value not listed returns null.
            // Callers treat null as no grouping, so a missing case silently drops the grouping.
            switch (groupBy) {
                // The returned strings are row property names. For order status this is
                // StrOrderStatus, the display string, not OrderStatus.
                case (int) GroupBy.CustomerName:
                    return new string[] { "CustomerName" };
                case (int) GroupBy.StrOrderStatus:
                    return new string[] { "StrOrderStatus" };
                case (int) GroupBy.Location:
                    return new string[] { "Location" };
                case (int)GroupBy.PaymentTerms:
                    return new string[] { "PaymentTerms" };
                case (int)GroupBy.PaymentMethod:
                    return new string[] { "PaymentMethod" };
                // None returns an empty array rather than null, so callers suppress both group
                // levels and pass empty GroupBy parameters.
                case (int)GroupBy.None:
                    return new string[] { };
            }
            return null;
        }
        #endregion
    }
}
