/*
 * Builds the sales tax report in Crystal Reports from a ReportSalesTaxParam. Column metadata comes
 * from the attributes on ReportColumns and is cached per instance. Virtual DoEnable hooks decide
 * which columns may be offered, and the parameter's Show flags decide which are shown.
 * PrepareReport runs the steps in order: fetch rows through the abstract GetReportList, sort them
 * by up to three columns, set visibility, flatten each row into a GenericReportBO holding only
 * shown columns, bind those objects as the data source, then adjust layout, grouping sections and
 * formatting. The column objects are shared state, so the IsShown flags from one preparation stay
 * on this instance until the next.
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
	///Generated report entry for SalesTax: taxes charged on sales orders.
	///</summary>
	public abstract class GenReportSalesTaxInfo : IReportInfo
	{
		#region Filter/Sort Options

		/// <summary>
		/// Grouping choices for the report. GetGroupByColumns maps each value to one or two column
		/// names, and any other value means no grouping at all.
		/// </summary>
		public enum GroupBy
		{
			[Description("Taxing Scheme")]
			TaxingSchemeName = 1,
			[Description("Customer, Taxing Scheme")]
			CustomerTaxingScheme = 2,
		}

		#endregion

		#region Report Columns
		/// <summary>
		/// DumpIntoGenericObject reads ColumnList by fixed positions 0 to 24, so the member order
		/// here must match those positions as well as the consecutive numbering.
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
			[ReportColumn("InvoicedDate", "StrInvoicedDate", "InvoicedDate", "Invoice Date", 1500, false, true, 0, false)]
			InvoicedDate = 6,
			[ReportColumn("DatePaid", "StrDatePaid", "DatePaid", "Date Paid", 1500, false, true, 0, false)]
			DatePaid = 7,
			[ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
			Location = 8,
			[ReportColumn("PaymentTerms", "PaymentTerms", "PaymentTerms", "Payment Terms", 1000, true, true, 0, false)]
			PaymentTerms = 9,
			[ReportColumn("PaymentMethod", "PaymentMethod", "PaymentMethod", "Payment Method", 1000, true, true, 0, false)]
			PaymentMethod = 10,
			[ReportColumn("TaxingSchemeName", "TaxingSchemeName", "TaxingSchemeName", "Taxing Scheme", 3000, true, true, 0, false)]
			TaxingSchemeName = 11,
			[ReportColumn("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Subtotal", 1320, false, false, 2, true)]
			CuHSubtotal = 12,
			[ReportColumn("CuFSubtotal", "StrCuFSubtotal", "CuFSubtotal", "Subtotal (Foreign)", 1320, false, false, 0, true)]
			CuFSubtotal = 13,
			[ReportColumn("CuHTaxable1", "StrCuHTaxable1", "CuHTaxable1", "Primary Taxable", 1500, false, false, 2, true)]
			CuHTaxable1 = 14,
			[ReportColumn("CuFTaxable1", "StrCuFTaxable1", "CuFTaxable1", "Primary Taxable (Foreign)", 1500, false, false, 0, true)]
			CuFTaxable1 = 15,
			[ReportColumn("CuHTaxable2", "StrCuHTaxable2", "CuHTaxable2", "Secondary Taxable", 1500, false, false, 2, true)]
			CuHTaxable2 = 16,
			[ReportColumn("CuFTaxable2", "StrCuFTaxable2", "CuFTaxable2", "Secondary Taxable (Foreign)", 1500, false, false, 0, true)]
			CuFTaxable2 = 17,
			[ReportColumn("CuHTax1", "StrCuHTax1", "CuHTax1", "Primary Tax", 1500, false, false, 2, true)]
			CuHTax1 = 18,
			[ReportColumn("CuFTax1", "StrCuFTax1", "CuFTax1", "Primary Tax (Foreign)", 1500, false, false, 0, true)]
			CuFTax1 = 19,
			[ReportColumn("CuHTax2", "StrCuHTax2", "CuHTax2", "Secondary Tax", 1500, false, false, 2, true)]
			CuHTax2 = 20,
			[ReportColumn("CuFTax2", "StrCuFTax2", "CuFTax2", "Secondary Tax (Foreign)", 1500, false, false, 0, true)]
			CuFTax2 = 21,
			[ReportColumn("CuHExtra", "StrCuHExtra", "CuHExtra", "Freight", 1320, false, false, 2, true)]
			CuHExtra = 22,
			[ReportColumn("CuFExtra", "StrCuFExtra", "CuFExtra", "Freight (Foreign)", 1320, false, false, 0, true)]
			CuFExtra = 23,
			[ReportColumn("CuHTotal", "StrCuHTotal", "CuHTotal", "Total", 1320, false, false, 2, true)]
			CuHTotal = 24,
			[ReportColumn("CuFTotal", "StrCuFTotal", "CuFTotal", "Total (Foreign)", 1320, false, false, 0, true)]
			CuFTotal = 25,
		}

		/// <summary>
		/// Built on first access and reused for the life of the instance. The IsShown flags written
		/// into these column objects therefore persist between report runs.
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
			// The value is unboxed as an int, so a boxed ReportColumns member works directly. For
			// example, CuHTotal is 24 and returns ColumnList[23]. Callers in this class
			// dereference the result without a null check, so they must pass valid members.
			int index = (int)value;
			if (index <= 0 || index > this.ColumnList.Length)
				return null;
			else
				return this.ColumnList[index - 1];
		}

		/// <summary>
		/// The display list for GroupBy, built on first access and then cached.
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
		#endregion
		
		#region Helper
		public virtual EnumReports.Enum ReportType
		{
			get {
				// Tells callers that this report is the sales tax report. Derived classes may
				// override it.
				return EnumReports.Enum.SalesTax;
			}
		}
		#endregion Helper

		#region Report Preparation
		/// <summary>
		/// Every column's IsShown flag is overwritten from the parameters on each call, then the
		/// shown count is recounted.
		/// </summary>
		public virtual void SetColumnVisibility(ReportSalesTaxParam pm)
		{
			this.GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
			this.GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
			this.GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
			this.GetColumn(ReportColumns.BillingAddress).IsShown = pm.ShowBillingAddress;
			this.GetColumn(ReportColumns.ShippingAddress).IsShown = pm.ShowShippingAddress;
			this.GetColumn(ReportColumns.InvoicedDate).IsShown = pm.ShowInvoicedDate;
			this.GetColumn(ReportColumns.DatePaid).IsShown = pm.ShowDatePaid;
			this.GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
			this.GetColumn(ReportColumns.PaymentTerms).IsShown = pm.ShowPaymentTerms;
			this.GetColumn(ReportColumns.PaymentMethod).IsShown = pm.ShowPaymentMethod;
			this.GetColumn(ReportColumns.TaxingSchemeName).IsShown = pm.ShowTaxingSchemeName;
			this.GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
			this.GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
			this.GetColumn(ReportColumns.CuHTaxable1).IsShown = pm.ShowCuHTaxable1;
			this.GetColumn(ReportColumns.CuFTaxable1).IsShown = pm.ShowCuFTaxable1;
			this.GetColumn(ReportColumns.CuHTaxable2).IsShown = pm.ShowCuHTaxable2;
			this.GetColumn(ReportColumns.CuFTaxable2).IsShown = pm.ShowCuFTaxable2;
			this.GetColumn(ReportColumns.CuHTax1).IsShown = pm.ShowCuHTax1;
			this.GetColumn(ReportColumns.CuFTax1).IsShown = pm.ShowCuFTax1;
			this.GetColumn(ReportColumns.CuHTax2).IsShown = pm.ShowCuHTax2;
			this.GetColumn(ReportColumns.CuFTax2).IsShown = pm.ShowCuFTax2;
			this.GetColumn(ReportColumns.CuHExtra).IsShown = pm.ShowCuHExtra;
			this.GetColumn(ReportColumns.CuFExtra).IsShown = pm.ShowCuFExtra;
			this.GetColumn(ReportColumns.CuHTotal).IsShown = pm.ShowCuHTotal;
			this.GetColumn(ReportColumns.CuFTotal).IsShown = pm.ShowCuFTotal;

			// The recount can throw once more than 15 columns are shown. The IsShown flags above
			// have already been written by then.
			SetNumVisibleColumns();
		}

		public virtual void ShowHideGroupSections(ReportSalesTaxParam pm, ReportDocument report)
		{
			// A null result from GetGroupByColumns means no grouping, so it is treated as zero
			// levels. Example: TaxingSchemeName gives one column, so the level 1 header and footer
			// show and level 2 is suppressed. CustomerTaxingScheme shows both levels, and any
			// other value suppresses all four sections. The four section names must exist in the
			// report template.
			string[] groupByColumns = this.GetGroupByColumns(pm.GroupBy);
			if (groupByColumns == null)
				groupByColumns = new string[] { };

			bool group1 = groupByColumns.Length >= 1;
			bool group2 = groupByColumns.Length >= 2;

			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !group1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !group1;

			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !group2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !group2;
		}
		#endregion

		#region Methods controlled by Option Flag
		/// <summary>
		/// Each DoEnable hook returns true here, so every column is available. An override that
		/// returns false drops the column from OptionFilteredColumnList and makes
		/// RefreshParamEnabledColumns turn off its Show flag.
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
		public virtual bool DoEnableInvoicedDate()
		{
			return true;
		}
		public virtual bool DoEnableDatePaid()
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
		public virtual bool DoEnableTaxingSchemeName()
		{
			return true;
		}
		public virtual bool DoEnableCuHSubtotal()
		{
			return true;
		}
		public virtual bool DoEnableCuFSubtotal()
		{
			return true;
		}
		public virtual bool DoEnableCuHTaxable1()
		{
			return true;
		}
		public virtual bool DoEnableCuFTaxable1()
		{
			return true;
		}
		public virtual bool DoEnableCuHTaxable2()
		{
			return true;
		}
		public virtual bool DoEnableCuFTaxable2()
		{
			return true;
		}
		public virtual bool DoEnableCuHTax1()
		{
			return true;
		}
		public virtual bool DoEnableCuFTax1()
		{
			return true;
		}
		public virtual bool DoEnableCuHTax2()
		{
			return true;
		}
		public virtual bool DoEnableCuFTax2()
		{
			return true;
		}
		public virtual bool DoEnableCuHExtra()
		{
			return true;
		}
		public virtual bool DoEnableCuFExtra()
		{
			return true;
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
		/// Walks the columns in enum order and keeps those whose DoEnable hook returns true. The
		/// result keeps that order and is empty if every hook returns false.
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
			if (DoEnableInvoicedDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.InvoicedDate));
			}
			if (DoEnableDatePaid())
			{
				filteredColumns.Add(GetColumn(ReportColumns.DatePaid));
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
			if (DoEnableTaxingSchemeName())
			{
				filteredColumns.Add(GetColumn(ReportColumns.TaxingSchemeName));
			}
			if (DoEnableCuHSubtotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHSubtotal));
			}
			if (DoEnableCuFSubtotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFSubtotal));
			}
			if (DoEnableCuHTaxable1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTaxable1));
			}
			if (DoEnableCuFTaxable1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTaxable1));
			}
			if (DoEnableCuHTaxable2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTaxable2));
			}
			if (DoEnableCuFTaxable2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTaxable2));
			}
			if (DoEnableCuHTax1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTax1));
			}
			if (DoEnableCuFTax1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTax1));
			}
			if (DoEnableCuHTax2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTax2));
			}
			if (DoEnableCuFTax2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTax2));
			}
			if (DoEnableCuHExtra())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHExtra));
			}
			if (DoEnableCuFExtra())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFExtra));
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
		/// The OptionFilteredColumnList getter computes its cache only once. Call this after the
		/// outcome of a DoEnable override may have changed.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
		{
			this.optionFilteredColumnList = GetOptionFilteredColumnList();
		}
		
		/// <summary>
		/// Each column renames itself through ReportParamColumn.RefreshColumnName. All columns are
		/// refreshed, whether or not they are shown or enabled.
		/// </summary>
		public void RefreshColumnNames()
		{
			foreach (ReportParamColumn col in this.ColumnList)
			{
				col.RefreshColumnName();
			}
		}

		/// <summary>
		/// A null value means the list has not been computed yet. The getter fills it lazily, and
		/// RefreshOptionFilteredColumnList overwrites it.
		/// </summary>
		protected ReportParamColumn[] optionFilteredColumnList;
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
		/// A parameter of any other type is ignored without error.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			if (!(param is ReportSalesTaxParam))
				return;

			RefreshParamEnabledColumns(param as ReportSalesTaxParam);
		}

		/// <summary>
		/// A column that is not enabled is also switched off, so it cannot stay shown.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportSalesTaxParam param)
		{
			// For each column, the Enable flag mirrors its DoEnable hook. A disabled column also
			// has its Show flag cleared, so SetColumnVisibility never shows it.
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
			param.EnableShowInvoicedDate = DoEnableInvoicedDate();
			if (!DoEnableInvoicedDate())
			{
				param.ShowInvoicedDate = false;
			}
			param.EnableShowDatePaid = DoEnableDatePaid();
			if (!DoEnableDatePaid())
			{
				param.ShowDatePaid = false;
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
			param.EnableShowTaxingSchemeName = DoEnableTaxingSchemeName();
			if (!DoEnableTaxingSchemeName())
			{
				param.ShowTaxingSchemeName = false;
			}
			param.EnableShowCuHSubtotal = DoEnableCuHSubtotal();
			if (!DoEnableCuHSubtotal())
			{
				param.ShowCuHSubtotal = false;
			}
			param.EnableShowCuFSubtotal = DoEnableCuFSubtotal();
			if (!DoEnableCuFSubtotal())
			{
				param.ShowCuFSubtotal = false;
			}
			param.EnableShowCuHTaxable1 = DoEnableCuHTaxable1();
			if (!DoEnableCuHTaxable1())
			{
				param.ShowCuHTaxable1 = false;
			}
			param.EnableShowCuFTaxable1 = DoEnableCuFTaxable1();
			if (!DoEnableCuFTaxable1())
			{
				param.ShowCuFTaxable1 = false;
			}
			param.EnableShowCuHTaxable2 = DoEnableCuHTaxable2();
			if (!DoEnableCuHTaxable2())
			{
				param.ShowCuHTaxable2 = false;
			}
			param.EnableShowCuFTaxable2 = DoEnableCuFTaxable2();
			if (!DoEnableCuFTaxable2())
			{
				param.ShowCuFTaxable2 = false;
			}
			param.EnableShowCuHTax1 = DoEnableCuHTax1();
			if (!DoEnableCuHTax1())
			{
				param.ShowCuHTax1 = false;
			}
			param.EnableShowCuFTax1 = DoEnableCuFTax1();
			if (!DoEnableCuFTax1())
			{
				param.ShowCuFTax1 = false;
			}
			param.EnableShowCuHTax2 = DoEnableCuHTax2();
			if (!DoEnableCuHTax2())
			{
				param.ShowCuHTax2 = false;
			}
			param.EnableShowCuFTax2 = DoEnableCuFTax2();
			if (!DoEnableCuFTax2())
			{
				param.ShowCuFTax2 = false;
			}
			param.EnableShowCuHExtra = DoEnableCuHExtra();
			if (!DoEnableCuHExtra())
			{
				param.ShowCuHExtra = false;
			}
			param.EnableShowCuFExtra = DoEnableCuFExtra();
			if (!DoEnableCuFExtra())
			{
				param.ShowCuFExtra = false;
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
		/// ExportToList produces a separate List, so sorting does not reorder reportList. Sort keys
		/// are added in priority order SortBy1, SortBy2, SortBy3, and a null key is skipped. Each
		/// non-null key must map to a column through GetColumn, because the result is dereferenced.
		/// </summary>
		public virtual List<ReportSalesTax> GetSortedList(ReportSalesTaxParam pm, ReportSalesTaxList reportList)
		{
			List<ReportSalesTax> sortedList = reportList.ExportToList();

			List<ReportComparator<ReportSalesTax>.PropertyAndDirection> props =
				new List<ReportComparator<ReportSalesTax>.PropertyAndDirection>();

			if (pm.SortBy1 != null)
				props.Add(new ReportComparator<ReportSalesTax>.PropertyAndDirection
					(this.GetColumn(pm.SortBy1).SortPropertyName, this.GetColumn(pm.SortBy1).SortAsc));

			if (pm.SortBy2 != null)
				props.Add(new ReportComparator<ReportSalesTax>.PropertyAndDirection
					(this.GetColumn(pm.SortBy2).SortPropertyName, this.GetColumn(pm.SortBy2).SortAsc));

			if (pm.SortBy3 != null)
				props.Add(new ReportComparator<ReportSalesTax>.PropertyAndDirection
					(this.GetColumn(pm.SortBy3).SortPropertyName, this.GetColumn(pm.SortBy3).SortAsc));

			sortedList.Sort(new ReportComparator<ReportSalesTax>(props));
			return sortedList;
		}
		#endregion Methods controlled by Option Flag

		#region Report Preparation
		/// <summary>
		/// Gives callers a fresh parameter object of the type that PrepareReport accepts.
		/// </summary>
		public virtual IReportParam GetNewParamObject()
		{
			return new ReportSalesTaxParam();
		}

		/// <summary>
		/// Parameters of any other type are ignored, and the ReportManipulator returned by the
		/// typed overload is discarded.
		/// </summary>
		public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			if (!(param is ReportSalesTaxParam))
				return;

			PrepareReport(param as ReportSalesTaxParam, report);
		}

		/// <summary>
		/// The order of steps matters. SetColumnVisibility must run before DumpIntoGenericObject,
		/// because NumVisibleColumns sizes each GenericReportBO and IsShown decides which values
		/// are copied. The data source is set before the runtime layout calls that act on the
		/// report.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportSalesTaxParam param, ReportDocument report)
		{
			if (param.IsLandscape)
			{
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
			}
			else
			{
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
			}
			
			ReportManipulator reportManipulator = 
				new ReportManipulator(this.ColumnList, report);

			// Rows come from the abstract GetReportList, so the query that a derived class runs
			// defines the report content.
			ReportSalesTaxList reportList = GetReportList(param);
			List<ReportSalesTax> sortedList = GetSortedList(param, reportList);

			SetColumnVisibility(param);
						
			List<GenericReportBO> dumpedObjs = new List<GenericReportBO>();
			foreach (ReportSalesTax orig in sortedList)
			{
				dumpedObjs.Add(DumpIntoGenericObject(orig, param.GroupBy));
			}

			report.SetDataSource(dumpedObjs);

			// The second argument tells the manipulator whether any rows were found.
			reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
			reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
			reportManipulator.RuntimeHideExtraColumns(report);
			reportManipulator.RuntimeSetColumnLabelText(report);
			reportManipulator.RuntimeInitSubreports(report);
			SetReportGroupByParameters(param.GroupBy, report);
			ShowHideGroupSections(param, report);
			reportManipulator.RuntimeSetCurrencyFormatting(report);
			AlignRunningTotalFields(reportManipulator, report);

			reportManipulator.RuntimeUpdateReportColours(report);

			return reportManipulator;
		}

		/// <summary>
		/// The group levels are passed to the report as the GroupBy1 and GroupBy2 parameters, with
		/// an empty string for an unused level. Example: CustomerTaxingScheme sets GroupBy1 to
		/// CustomerName and GroupBy2 to TaxingSchemeName, while TaxingSchemeName leaves GroupBy2
		/// empty.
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
		/// A virtual hook, so derived classes can change running-total alignment. By default it
		/// delegates to the manipulator.
		/// </summary>
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}
		#endregion Report Preparation

		#region Report Counting
		/// <summary>
		/// Set by SetNumVisibleColumns and read by DumpIntoGenericObject to size each row object.
		/// The public setter can change it outside that path.
		/// </summary>
		private int _NumVisibleColumns;
		public int NumVisibleColumns
		{
			get { return this._NumVisibleColumns; }
			set { this._NumVisibleColumns = value; }
		}

		/// <summary>
		/// Counts the columns whose IsShown is true and stores the count before checking the limit.
		/// Example: with 16 shown, the count becomes 16 and ReportTooManyColumnsException(15) is
		/// thrown.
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

			if (this._NumVisibleColumns > 15)
				throw new ReportTooManyColumnsException(15);
		}
		#endregion Report Counting

		#region Dump into a generic object
		/// <summary>
		/// Shown columns go into consecutive slots, because CurrentColumn advances only for a shown
		/// column. Example: if only OrderNumber and CuHTotal are shown, they fill the first two
		/// slots. The money columns also store a numeric value next to the display text.
		/// </summary>
		public virtual GenericReportBO DumpIntoGenericObject(ReportSalesTax orig, int groupBy)
		{
			GenericReportBO gen = new GenericReportBO(NumVisibleColumns);
			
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
				gen.SetCurrentData(orig.StrInvoicedDate);
			}
			if (this.ColumnList[6].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrDatePaid);
			}
			if (this.ColumnList[7].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.Location);
			}
			if (this.ColumnList[8].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PaymentTerms);
			}
			if (this.ColumnList[9].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PaymentMethod);
			}
			if (this.ColumnList[10].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.TaxingSchemeName);
			}
			if (this.ColumnList[11].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHSubtotal);
				gen.SetCurrentNumeric(orig.NnCuHSubtotal);
			}
			if (this.ColumnList[12].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFSubtotal);
				gen.SetCurrentNumeric(orig.NnCuFSubtotal);
			}
			if (this.ColumnList[13].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTaxable1);
				gen.SetCurrentNumeric(orig.NnCuHTaxable1);
			}
			if (this.ColumnList[14].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTaxable1);
				gen.SetCurrentNumeric(orig.CuFTaxable1);
			}
			if (this.ColumnList[15].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTaxable2);
				gen.SetCurrentNumeric(orig.NnCuHTaxable2);
			}
			if (this.ColumnList[16].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTaxable2);
				gen.SetCurrentNumeric(orig.CuFTaxable2);
			}
			if (this.ColumnList[17].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTax1);
				gen.SetCurrentNumeric(orig.NnCuHTax1);
			}
			if (this.ColumnList[18].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTax1);
				gen.SetCurrentNumeric(orig.NnCuFTax1);
			}
			if (this.ColumnList[19].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTax2);
				gen.SetCurrentNumeric(orig.NnCuHTax2);
			}
			if (this.ColumnList[20].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTax2);
				gen.SetCurrentNumeric(orig.NnCuFTax2);
			}
			if (this.ColumnList[21].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHExtra);
				gen.SetCurrentNumeric(orig.NnCuHExtra);
			}
			if (this.ColumnList[22].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFExtra);
				gen.SetCurrentNumeric(orig.NnCuFExtra);
			}
			if (this.ColumnList[23].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTotal);
				gen.SetCurrentNumeric(orig.NnCuHTotal);
			}
			if (this.ColumnList[24].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTotal);
				gen.SetCurrentNumeric(orig.NnCuFTotal);
			}

			// For TaxingSchemeName grouping, only GroupBy1 is set here. GroupByDisplay2 is copied
			// from whatever GroupBy2 the new object already holds.
			if (groupBy == (int)GroupBy.TaxingSchemeName)
			{
				gen.GroupBy1 = orig.TaxingSchemeName;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			// For CustomerTaxingScheme, rows group by customer first and then by taxing scheme.
			// For any other groupBy value, no group field is set.
			if (groupBy == (int)GroupBy.CustomerTaxingScheme)
			{
				gen.GroupBy1 = orig.CustomerName;
				gen.GroupBy2 = orig.TaxingSchemeName;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			return gen;
		}
		#endregion

		#region Column Lookups
		
		/// <summary>
		/// Returns the row property names used for each group level, in level order. It returns
		/// null for an unrecognised value, and both callers treat null as no grouping.
		/// </summary>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			switch (groupBy)
			{
				case (int)GroupBy.TaxingSchemeName:
					return new string[] { "TaxingSchemeName" };
				case (int)GroupBy.CustomerTaxingScheme:
					return new string[] { "CustomerName", "TaxingSchemeName" };
			}
			return null;
		}
		
		#endregion Column Lookups

		#region Get Report List
		/// <summary>
		/// Derived classes supply the report rows for the given parameters. PrepareReport calls
		/// this once for each preparation.
		/// </summary>
		public abstract ReportSalesTaxList GetReportList(ReportSalesTaxParam pm);
		#endregion Get Report List
	}
}
