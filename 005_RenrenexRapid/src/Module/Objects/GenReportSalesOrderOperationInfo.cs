/*
 * Builds the sales order operational report. It defines sixteen columns and the group-by choices,
 * and turns a parameter object's show flags into column visibility. It then fetches rows through
 * the abstract GetReportList, sorts them, flattens each into a GenericReportBO and binds the list
 * to a Crystal Reports document. PrepareReport drives this path. SetColumnVisibility must run
 * before any row is flattened, because it sets the IsShown flags that choose which fields are
 * copied and the count that sizes each GenericReportBO. ColumnList is shared state whose flags
 * every run overwrites, and the virtual DoEnable methods decide which columns are offered at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using CrystalDecisions.CrystalReports.Engine;
using log4net;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	///<summary>
	///Generated report entry for SalesOrderOperation: operational overview of sales orders.
	///</summary>
	public abstract class GenReportSalesOrderOperationInfo : IReportInfo
	{
		#region Filter/Sort Options

		/// <summary>
		/// Choices for grouping the report. GroupByList shows the Description text, while the
		/// numeric value is what the parameter's GroupBy carries. GetGroupByColumns and
		/// DumpIntoGenericObject compare against these numbers, so they must stay in step with
		/// those two methods.
		/// </summary>
		public enum GroupBy
		{
			[Description("Customer")]
			CustomerName = 1,
			[Description("Order Status")]
			StrOrderStatus = 2,
			[Description("Location")]
			Location = 3,
			[Description("Payment Terms")]
			PaymentTerms = 4,
			[Description("Payment Method")]
			PaymentMethod = 5,
			[Description("None")]
			None = 6,
		}

		#endregion

		#region Report Columns
		/// <summary>
		/// Four places rely on the member order here. SetColumnVisibility and
		/// RefreshParamEnabledColumns name each member, GetOptionFilteredColumnList adds them in
		/// this order, and DumpIntoGenericObject reads ColumnList at fixed positions 0 to 15.
		/// Adding or moving a column means updating all four together.
		/// </summary>
		public enum ReportColumns
		{
			/// <summary>
			/// Enum values must stay consecutive from 1, because the column array is indexed by
			/// value minus one.
			/// </summary>
			[ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "Order #", 1440, false, true, 0, false)]
			OrderNumber = 1,
			[ReportColumn("PONumber", "PONumber", "PONumber", "P.O. #", 1440, false, true, 0, false)]
			PONumber = 2,
			[ReportColumn("CustomerName", "CustomerName", "CustomerName", "Customer", 3000, true, true, 0, false)]
			CustomerName = 3,
			[ReportColumn("BillingAddress", "BillingAddress", "BillingAddress", "Billing Address", 3000, true, true, 0, false)]
			BillingAddress = 4,
			[ReportColumn("ShippingAddress", "ShippingAddress", "ShippingAddress", "Shipping Address", 3000, true, true, 0, false)]
			ShippingAddress = 5,
			[ReportColumn("OrderStatus", "StrOrderStatus", "OrderStatus", "Status", 1200, false, true, 0, false)]
			OrderStatus = 6,
			[ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
			Location = 7,
			[ReportColumn("PaymentTerms", "PaymentTerms", "PaymentTerms", "Payment Terms", 1000, true, true, 0, false)]
			PaymentTerms = 8,
			[ReportColumn("PaymentMethod", "PaymentMethod", "PaymentMethod", "Payment Method", 1000, true, true, 0, false)]
			PaymentMethod = 9,
			[ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1500, false, true, 0, false)]
			OrderDate = 10,
			[ReportColumn("RequestShipDate", "StrRequestShipDate", "RequestShipDate", "Requested Ship Date", 1500, false, true, 0, false)]
			RequestShipDate = 11,
			/// <summary>
			/// The custom columns carry an extra trailing name that matches the CustomFields flag
			/// their DoEnable method reads, for example SalesOrderCustom1 for DoEnableSoCustom1.
			/// </summary>
			[ReportColumn("SoCustom1", "SoCustom1", "SoCustom1", "SoCustom1", 2000, true, true, 0, false, "SalesOrderCustom1")]
			SoCustom1 = 12,
			[ReportColumn("SoCustom2", "SoCustom2", "SoCustom2", "SoCustom2", 2000, true, true, 0, false, "SalesOrderCustom2")]
			SoCustom2 = 13,
			[ReportColumn("SoCustom3", "SoCustom3", "SoCustom3", "SoCustom3", 2000, true, true, 0, false, "SalesOrderCustom3")]
			SoCustom3 = 14,
			[ReportColumn("CuHTotal", "StrCuHTotal", "CuHTotal", "Total", 1320, false, false, 2, true)]
			CuHTotal = 15,
			[ReportColumn("CuFTotal", "StrCuFTotal", "CuFTotal", "Total (Foreign)", 1320, false, false, 0, true)]
			CuFTotal = 16,
		}

		/// <summary>
		/// Built once on first use from the ReportColumns attributes and reused afterwards. IsShown
		/// values from one report run therefore stay on this instance until the next
		/// SetColumnVisibility call overwrites them.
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
		/// The argument is an enum value from ReportColumns, which starts at 1. Anything outside
		/// the column range returns null instead of throwing.
		/// </summary>
		public ReportParamColumn GetColumn(object value)
		{
			// The argument is unboxed to int, so a boxed ReportColumns value or a boxed int both
			// work.
			int index = (int)value;
			// With sixteen columns, ReportColumns.CuHTotal (15) maps to ColumnList[14], while 0 or
			// 17 gives null. Callers that use the result straight away depend on passing a real
			// member.
			if (index <= 0 || index > this.ColumnList.Length)
				return null;
			else
				return this.ColumnList[index - 1];
		}

		private EnumDisplay[] groupByList;
		/// <summary>
		/// Display list of the GroupBy choices with their Description text, built on first read and
		/// cached for the life of this instance.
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
		
		#region Helper
		/// <summary>
		/// Names which EnumReports entry this info class serves. It is virtual, so a subclass can
		/// answer with another entry.
		/// </summary>
		public virtual EnumReports.Enum ReportType
		{
			get {
				return EnumReports.Enum.SalesOrderOperationalReport;
			}
		}
		#endregion Helper

		#region Report Preparation
		/// <summary>
		/// Every column's IsShown flag is overwritten from the parameters on each call, then the
		/// shown count is recounted.
		/// </summary>
		public virtual void SetColumnVisibility(ReportSalesOrderOperationParam pm)
		{
			// Each lookup passes a real ReportColumns member, so GetColumn never returns null in
			// this method.
			this.GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
			this.GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
			this.GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
			this.GetColumn(ReportColumns.BillingAddress).IsShown = pm.ShowBillingAddress;
			this.GetColumn(ReportColumns.ShippingAddress).IsShown = pm.ShowShippingAddress;
			this.GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
			this.GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
			this.GetColumn(ReportColumns.PaymentTerms).IsShown = pm.ShowPaymentTerms;
			this.GetColumn(ReportColumns.PaymentMethod).IsShown = pm.ShowPaymentMethod;
			this.GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
			this.GetColumn(ReportColumns.RequestShipDate).IsShown = pm.ShowRequestShipDate;
			this.GetColumn(ReportColumns.SoCustom1).IsShown = pm.ShowSoCustom1;
			this.GetColumn(ReportColumns.SoCustom2).IsShown = pm.ShowSoCustom2;
			this.GetColumn(ReportColumns.SoCustom3).IsShown = pm.ShowSoCustom3;
			this.GetColumn(ReportColumns.CuHTotal).IsShown = pm.ShowCuHTotal;
			this.GetColumn(ReportColumns.CuFTotal).IsShown = pm.ShowCuFTotal;

			// Recounts the shown columns. This throws ReportTooManyColumnsException when more than
			// fifteen are shown, and by then every flag has already been written.
			SetNumVisibleColumns();
		}

		/// <summary>
		/// Suppresses or shows the two group header and footer pairs according to how many group
		/// names the chosen GroupBy yields. A GroupBy value the lookup does not know gives null,
		/// which is treated as no grouping.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportSalesOrderOperationParam pm, ReportDocument report)
		{
			string[] groupByColumns = this.GetGroupByColumns(pm.GroupBy);
			if (groupByColumns == null)
				groupByColumns = new string[] { };

			// Every case in the base GetGroupByColumns returns at most one name. Level two
			// therefore stays suppressed unless an override returns two names.
			bool group1 = groupByColumns.Length >= 1;
			bool group2 = groupByColumns.Length >= 2;

			// Each section name must exist in the report layout. The suppress flag is the inverse
			// of whether that group level is in use.
			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !group1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !group1;

			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !group2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !group2;
		}
		#endregion

		#region Methods controlled by Option Flag
		/// <summary>
		/// Each DoEnable method says whether its column is offered at all. The fixed columns return
		/// true here, and a subclass can override any of them to withdraw a column. Both
		/// GetOptionFilteredColumnList and RefreshParamEnabledColumns consult them.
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
		public virtual bool DoEnableBillingAddress()
		{
			return true;
		}
		public virtual bool DoEnableShippingAddress()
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
		public virtual bool DoEnableOrderDate()
		{
			return true;
		}
		public virtual bool DoEnableRequestShipDate()
		{
			return true;
		}
		/// <summary>
		/// The three custom columns follow the global CustomFields switches, so each is offered
		/// only while its sales order custom field is turned on.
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
		public virtual bool DoEnableCuHTotal()
		{
			return true;
		}
		public virtual bool DoEnableCuFTotal()
		{
			return true;
		}

		/// <summary>
		/// Builds the columns offered to the user, in ReportColumns order, keeping those whose
		/// DoEnable method returns true. With all three custom fields off, the result holds
		/// thirteen of the sixteen columns.
		/// </summary>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			List<ReportParamColumn> filteredColumns = new List<ReportParamColumn>();

			if (DoEnableOrderNumber())
			{
				filteredColumns.Add(GetColumn(ReportColumns.OrderNumber));
			}
			if (DoEnablePONumber())
			{
				filteredColumns.Add(GetColumn(ReportColumns.PONumber));
			}
			if (DoEnableCustomerName())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerName));
			}
			if (DoEnableBillingAddress())
			{
				filteredColumns.Add(GetColumn(ReportColumns.BillingAddress));
			}
			if (DoEnableShippingAddress())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ShippingAddress));
			}
			if (DoEnableOrderStatus())
			{
				filteredColumns.Add(GetColumn(ReportColumns.OrderStatus));
			}
			if (DoEnableLocation())
			{
				filteredColumns.Add(GetColumn(ReportColumns.Location));
			}
			if (DoEnablePaymentTerms())
			{
				filteredColumns.Add(GetColumn(ReportColumns.PaymentTerms));
			}
			if (DoEnablePaymentMethod())
			{
				filteredColumns.Add(GetColumn(ReportColumns.PaymentMethod));
			}
			if (DoEnableOrderDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.OrderDate));
			}
			if (DoEnableRequestShipDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.RequestShipDate));
			}
			if (DoEnableSoCustom1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.SoCustom1));
			}
			if (DoEnableSoCustom2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.SoCustom2));
			}
			if (DoEnableSoCustom3())
			{
				filteredColumns.Add(GetColumn(ReportColumns.SoCustom3));
			}
			if (DoEnableCuHTotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTotal));
			}
			if (DoEnableCuFTotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTotal));
			}
			return filteredColumns.ToArray();
		}

		/// <summary>
		/// Rebuilds the offered-column list. OptionFilteredColumnList otherwise keeps its first
		/// result, so call this after the CustomFields switches or an override's answers change.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
		{
			this.optionFilteredColumnList = GetOptionFilteredColumnList();
		}
		
		/// <summary>
		/// Calls RefreshColumnName on every column in ColumnList, including the ones not currently
		/// offered.
		/// </summary>
		public void RefreshColumnNames()
		{
			foreach (ReportParamColumn col in this.ColumnList)
			{
				col.RefreshColumnName();
			}
		}

		protected ReportParamColumn[] optionFilteredColumnList;
		/// <summary>
		/// Computed on first read and then cached; RefreshOptionFilteredColumnList replaces the
		/// cached array.
		/// </summary>
		public virtual ReportParamColumn[] OptionFilteredColumnList
		{
			get
			{
				if (this.optionFilteredColumnList == null)
				{
					this.optionFilteredColumnList = GetOptionFilteredColumnList();
				}
				return this.optionFilteredColumnList;
			}
		}

		/// <summary>
		/// A parameter object of any other report type is ignored instead of raising an error.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			if (!(param is ReportSalesOrderOperationParam))
				return;

			RefreshParamEnabledColumns(param as ReportSalesOrderOperationParam);
		}

		/// <summary>
		/// A column that is not enabled is also switched off, so it cannot stay shown.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportSalesOrderOperationParam param)
		{
			// For example, with the SalesOrderCustom2 field off, both EnableShowSoCustom2 and
			// ShowSoCustom2 end up false. SetColumnVisibility will then leave that column hidden
			// whatever the user picked before.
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
			param.EnableShowCustomerName = DoEnableCustomerName();
			if (!DoEnableCustomerName())
			{
				param.ShowCustomerName = false;
			}
			param.EnableShowBillingAddress = DoEnableBillingAddress();
			if (!DoEnableBillingAddress())
			{
				param.ShowBillingAddress = false;
			}
			param.EnableShowShippingAddress = DoEnableShippingAddress();
			if (!DoEnableShippingAddress())
			{
				param.ShowShippingAddress = false;
			}
			param.EnableShowOrderStatus = DoEnableOrderStatus();
			if (!DoEnableOrderStatus())
			{
				param.ShowOrderStatus = false;
			}
			param.EnableShowLocation = DoEnableLocation();
			if (!DoEnableLocation())
			{
				param.ShowLocation = false;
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
			param.EnableShowOrderDate = DoEnableOrderDate();
			if (!DoEnableOrderDate())
			{
				param.ShowOrderDate = false;
			}
			param.EnableShowRequestShipDate = DoEnableRequestShipDate();
			if (!DoEnableRequestShipDate())
			{
				param.ShowRequestShipDate = false;
			}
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
			param.EnableShowCuHTotal = DoEnableCuHTotal();
			if (!DoEnableCuHTotal())
			{
				param.ShowCuHTotal = false;
			}
			param.EnableShowCuFTotal = DoEnableCuFTotal();
			if (!DoEnableCuFTotal())
			{
				param.ShowCuFTotal = false;
			}
		}

		/// <summary>
		/// Copies the rows into a plain list and sorts it by up to three keys in priority order,
		/// SortBy1 first. Each key is resolved through GetColumn, whose SortPropertyName and
		/// SortAsc give the property and the direction. A null key is skipped, so with SortBy1 null
		/// and SortBy2 set, the rows are sorted by SortBy2 alone.
		/// </summary>
		public virtual List<ReportSalesOrderOperation> GetSortedList(ReportSalesOrderOperationParam pm, ReportSalesOrderOperationList reportList)
		{
			List<ReportSalesOrderOperation> sortedList = reportList.ExportToList();

			List<ReportComparator<ReportSalesOrderOperation>.PropertyAndDirection> props =
				new List<ReportComparator<ReportSalesOrderOperation>.PropertyAndDirection>();

			if (pm.SortBy1 != null)
				props.Add(new ReportComparator<ReportSalesOrderOperation>.PropertyAndDirection
					(this.GetColumn(pm.SortBy1).SortPropertyName, this.GetColumn(pm.SortBy1).SortAsc));

			if (pm.SortBy2 != null)
				props.Add(new ReportComparator<ReportSalesOrderOperation>.PropertyAndDirection
					(this.GetColumn(pm.SortBy2).SortPropertyName, this.GetColumn(pm.SortBy2).SortAsc));

			if (pm.SortBy3 != null)
				props.Add(new ReportComparator<ReportSalesOrderOperation>.PropertyAndDirection
					(this.GetColumn(pm.SortBy3).SortPropertyName, this.GetColumn(pm.SortBy3).SortAsc));

			// List.Sort is not stable, so rows that tie on every key may come out in any order.
			sortedList.Sort(new ReportComparator<ReportSalesOrderOperation>(props));
			return sortedList;
		}
		#endregion Methods controlled by Option Flag

		#region Report Preparation
		/// <summary>
		/// Gives the caller a fresh parameter object of the type PrepareReport expects.
		/// </summary>
		public virtual IReportParam GetNewParamObject()
		{
			return new ReportSalesOrderOperationParam();
		}

		/// <summary>
		/// Untyped entry point. A parameter of another type makes it return without touching the
		/// report, and the manipulator returned by the typed overload is discarded.
		/// </summary>
		public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			if (!(param is ReportSalesOrderOperationParam))
				return;

			PrepareReport(param as ReportSalesOrderOperationParam, report);
		}

		/// <summary>
		/// Runs the whole report build. Rows are fetched and sorted before visibility is set, so a
		/// too-many-columns exception from SetColumnVisibility arrives after the data fetch. The
		/// data source is bound before the manipulator's Runtime steps run, and the group
		/// parameters are written before the group sections are suppressed or shown.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportSalesOrderOperationParam param, ReportDocument report)
		{
			if (param.IsLandscape)
			{
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
			}
			else
			{
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
			}
			
			// The manipulator is handed this.ColumnList, whose IsShown flags SetColumnVisibility
			// sets a few steps later.
			ReportManipulator reportManipulator = 
				new ReportManipulator(this.ColumnList, report);

			// GetReportList is abstract, so the subclass decides how the parameters turn into the
			// row list.
			ReportSalesOrderOperationList reportList = GetReportList(param);
			List<ReportSalesOrderOperation> sortedList = GetSortedList(param, reportList);

			SetColumnVisibility(param);
						
			List<GenericReportBO> dumpedObjs = new List<GenericReportBO>();
			foreach (ReportSalesOrderOperation orig in sortedList)
			{
				dumpedObjs.Add(DumpIntoGenericObject(orig, param.GroupBy));
			}

			// Each GenericReportBO holds only the shown fields, packed from the first slot, in
			// ReportColumns order.
			report.SetDataSource(dumpedObjs);

			// The second argument tells the manipulator whether any row was found.
			reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
			reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
			reportManipulator.RuntimeHideExtraColumns(report);
			reportManipulator.RuntimeSetColumnLabelText(report);
			reportManipulator.RuntimeInitSubreports(report);
			// Group names go into the GroupBy1 and GroupBy2 report parameters first.
			// ShowHideGroupSections then reads the same GetGroupByColumns result to decide which
			// sections to suppress.
			SetReportGroupByParameters(param.GroupBy, report);
			ShowHideGroupSections(param, report);
			reportManipulator.RuntimeSetCurrencyFormatting(report);
			AlignRunningTotalFields(reportManipulator, report);

			reportManipulator.RuntimeUpdateReportColours(report);

			return reportManipulator;
		}

		/// <summary>
		/// Writes the group column names into the report's GroupBy1 and GroupBy2 parameters, using
		/// an empty string for an unused level. GroupBy.Location sets GroupBy1 to Location and
		/// GroupBy2 to empty, while an unknown value sets both to empty.
		/// </summary>
		public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
		{
			string[] cols = this.GetGroupByColumns(groupBy);
			if (cols == null)
				cols = new string[] { };

			if (cols.Length >= 1)
				report.SetParameterValue("GroupBy1", cols[0]);
			else
				report.SetParameterValue("GroupBy1", "");

			if (cols.Length >= 2)
				report.SetParameterValue("GroupBy2", cols[1]);
			else
				report.SetParameterValue("GroupBy2", "");
		}

		/// <summary>
		/// This step is virtual, so a subclass can replace running-total alignment without
		/// overriding PrepareReport.
		/// </summary>
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}
		#endregion Report Preparation

		#region Report Counting
		private int _NumVisibleColumns;
		/// <summary>
		/// Count of shown columns from the last SetColumnVisibility call; DumpIntoGenericObject
		/// sizes each row object with it.
		/// </summary>
		public int NumVisibleColumns
		{
			get { return this._NumVisibleColumns; }
			set { this._NumVisibleColumns = value; }
		}

		/// <summary>
		/// Counts the IsShown flags across all sixteen columns and stores the count before checking
		/// the limit, so after a throw NumVisibleColumns still holds the over-limit value.
		/// </summary>
		private void SetNumVisibleColumns()
		{
			int i = 0;
			foreach (ReportParamColumn c in this.ColumnList)
			{
				if (c.IsShown)
				{
					i++;
				}
			}
			this._NumVisibleColumns = i;

			// At most fifteen columns may be shown, so showing all sixteen columns of this report
			// raises the exception.
			if (this._NumVisibleColumns > 15)
				throw new ReportTooManyColumnsException(15);
		}
		#endregion Report Counting

		#region Dump into a generic object
		/// <summary>
		/// Flattens one row into a GenericReportBO that holds only the shown columns. Each shown
		/// column first advances CurrentColumn by one and then writes into that slot, so hidden
		/// columns leave no gaps. For example, with only PONumber, OrderDate and CuHTotal shown,
		/// they fill the first, second and third slots of a three-slot object. NumVisibleColumns
		/// must already match the flags when this runs.
		/// </summary>
		public virtual GenericReportBO DumpIntoGenericObject(ReportSalesOrderOperation orig, int groupBy)
		{
			GenericReportBO gen = new GenericReportBO(NumVisibleColumns);
			
			// Indexes 0 to 15 follow the ReportColumns values minus one, so index 0 is OrderNumber
			// and index 15 is CuFTotal.
			if (this.ColumnList[0].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.OrderNumber);
			}
			if (this.ColumnList[1].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PONumber);
			}
			if (this.ColumnList[2].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerName);
			}
			if (this.ColumnList[3].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.BillingAddress);
			}
			if (this.ColumnList[4].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ShippingAddress);
			}
			if (this.ColumnList[5].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrOrderStatus);
			}
			if (this.ColumnList[6].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.Location);
			}
			if (this.ColumnList[7].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PaymentTerms);
			}
			if (this.ColumnList[8].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PaymentMethod);
			}
			if (this.ColumnList[9].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrOrderDate);
			}
			if (this.ColumnList[10].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrRequestShipDate);
			}
			if (this.ColumnList[11].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.SoCustom1);
			}
			if (this.ColumnList[12].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.SoCustom2);
			}
			if (this.ColumnList[13].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.SoCustom3);
			}
			if (this.ColumnList[14].IsShown)
			{
				// The money columns store both the Str text and the Nn value in the same slot.
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTotal);
				gen.SetCurrentNumeric(orig.NnCuHTotal);
			}
			if (this.ColumnList[15].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTotal);
				gen.SetCurrentNumeric(orig.NnCuFTotal);
			}

			// Only the first group level is filled from the row. GroupBy.None, or any value with
			// no branch here, leaves the group fields as the new object holds them.
			if (groupBy == (int)GroupBy.CustomerName)
			{
				gen.GroupBy1 = orig.CustomerName;
				gen.GroupByDisplay1 = gen.GroupBy1;
				// GroupBy2 is not assigned in this method, so GroupByDisplay2 takes whatever
				// GroupBy2 already holds.
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			if (groupBy == (int)GroupBy.StrOrderStatus)
			{
				gen.GroupBy1 = orig.StrOrderStatus;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			if (groupBy == (int)GroupBy.Location)
			{
				gen.GroupBy1 = orig.Location;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			if (groupBy == (int)GroupBy.PaymentTerms)
			{
				gen.GroupBy1 = orig.PaymentTerms;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			if (groupBy == (int)GroupBy.PaymentMethod)
			{
				gen.GroupBy1 = orig.PaymentMethod;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			return gen;
		}
		#endregion

		#region Column Lookups
		
		/// <summary>
		/// Maps a GroupBy value to the row property names used for grouping. None gives an empty
		/// array and a value with no case gives null, and callers in this class treat both as no
		/// grouping.
		/// </summary>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			switch (groupBy)
			{
				case (int)GroupBy.CustomerName:
					return new string[] { "CustomerName" };
				case (int)GroupBy.StrOrderStatus:
					return new string[] { "StrOrderStatus" };
				case (int)GroupBy.Location:
					return new string[] { "Location" };
				case (int)GroupBy.PaymentTerms:
					return new string[] { "PaymentTerms" };
				case (int)GroupBy.PaymentMethod:
					return new string[] { "PaymentMethod" };
				case (int)GroupBy.None:
					return new string[] {  };
			}
			return null;
		}
		
		#endregion Column Lookups

		#region Get Report List
		/// <summary>
		/// The subclass supplies the data fetch. PrepareReport calls this once per run and then
		/// sorts the result.
		/// </summary>
		public abstract ReportSalesOrderOperationList GetReportList(ReportSalesOrderOperationParam pm);
		#endregion Get Report List
	}
}
