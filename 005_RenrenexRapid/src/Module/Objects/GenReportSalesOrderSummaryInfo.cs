/*
 * Builds the sales order summary report. It defines thirty-eight columns and the group-by choices,
 * and copies a parameter object's show flags onto the columns. It then fetches rows through the
 * abstract GetReportList, sorts them, flattens each into a GenericReportBO and binds the list to a
 * Crystal Reports document. PrepareReport runs these steps, and SetColumnVisibility must come
 * before any row is flattened, because it sets the IsShown flags and the count that sizes each
 * GenericReportBO. ColumnList is shared state that each run overwrites, and virtual DoEnable
 * methods, thirteen of them tied to CustomFields switches, decide which columns are offered.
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
	///Generated report entry for SalesOrderSummary: one line per sales order with its totals.
	///</summary>
	public abstract class GenReportSalesOrderSummaryInfo : IReportInfo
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
		/// Four places depend on the member order here. SetColumnVisibility and
		/// RefreshParamEnabledColumns name every member, GetOptionFilteredColumnList adds them in
		/// this order, and DumpIntoGenericObject reads ColumnList at fixed indexes 0 to 37. A new
		/// or moved column has to be updated in all four.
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
			/// <summary>
			/// TaxingSchemeName and PricingSchemeName take values 10 and 11, so the dates start at
			/// 12. In DumpIntoGenericObject, indexes 9 and 10 belong to these two scheme names.
			/// </summary>
			[ReportColumn("TaxingSchemeName", "TaxingSchemeName", "TaxingSchemeName", "Taxing Scheme", 3000, true, true, 0, false)]
			TaxingSchemeName = 10,
			[ReportColumn("PricingSchemeName", "PricingSchemeName", "PricingSchemeName", "Pricing Scheme", 3000, true, true, 0, false)]
			PricingSchemeName = 11,
			[ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1500, false, true, 0, false)]
			OrderDate = 12,
			[ReportColumn("InvoicedDate", "StrInvoicedDate", "InvoicedDate", "Invoice Date", 1500, false, true, 0, false)]
			InvoicedDate = 13,
			[ReportColumn("CombinedDate", "StrCombinedDate", "CombinedDate", "Date", 1500, false, true, 0, false)]
			CombinedDate = 14,
			[ReportColumn("DatePaid", "StrDatePaid", "DatePaid", "Date Paid", 1500, false, true, 0, false)]
			DatePaid = 15,
			/// <summary>
			/// The sales order custom columns carry a trailing name equal to the CustomFields flag
			/// their DoEnable method reads, for example SalesOrderCustom1 for DoEnableSoCustom1.
			/// </summary>
			[ReportColumn("SoCustom1", "SoCustom1", "SoCustom1", "SoCustom1", 2000, true, true, 0, false, "SalesOrderCustom1")]
			SoCustom1 = 16,
			[ReportColumn("SoCustom2", "SoCustom2", "SoCustom2", "SoCustom2", 2000, true, true, 0, false, "SalesOrderCustom2")]
			SoCustom2 = 17,
			[ReportColumn("SoCustom3", "SoCustom3", "SoCustom3", "SoCustom3", 2000, true, true, 0, false, "SalesOrderCustom3")]
			SoCustom3 = 18,
			/// <summary>
			/// The ten customer custom columns follow the same rule, so CustomerCustom4 pairs with
			/// DoEnableCustomerCustom4 and the CustomerCustom4 switch.
			/// </summary>
			[ReportColumn("CustomerCustom1", "CustomerCustom1", "CustomerCustom1", "CustomerCustom1", 2000, true, true, 0, false, "CustomerCustom1")]
			CustomerCustom1 = 19,
			[ReportColumn("CustomerCustom2", "CustomerCustom2", "CustomerCustom2", "CustomerCustom2", 2000, true, true, 0, false, "CustomerCustom2")]
			CustomerCustom2 = 20,
			[ReportColumn("CustomerCustom3", "CustomerCustom3", "CustomerCustom3", "CustomerCustom3", 2000, true, true, 0, false, "CustomerCustom3")]
			CustomerCustom3 = 21,
			[ReportColumn("CustomerCustom4", "CustomerCustom4", "CustomerCustom4", "CustomerCustom4", 2000, true, true, 0, false, "CustomerCustom4")]
			CustomerCustom4 = 22,
			[ReportColumn("CustomerCustom5", "CustomerCustom5", "CustomerCustom5", "CustomerCustom5", 2000, true, true, 0, false, "CustomerCustom5")]
			CustomerCustom5 = 23,
			[ReportColumn("CustomerCustom6", "CustomerCustom6", "CustomerCustom6", "CustomerCustom6", 2000, true, true, 0, false, "CustomerCustom6")]
			CustomerCustom6 = 24,
			[ReportColumn("CustomerCustom7", "CustomerCustom7", "CustomerCustom7", "CustomerCustom7", 2000, true, true, 0, false, "CustomerCustom7")]
			CustomerCustom7 = 25,
			[ReportColumn("CustomerCustom8", "CustomerCustom8", "CustomerCustom8", "CustomerCustom8", 2000, true, true, 0, false, "CustomerCustom8")]
			CustomerCustom8 = 26,
			[ReportColumn("CustomerCustom9", "CustomerCustom9", "CustomerCustom9", "CustomerCustom9", 2000, true, true, 0, false, "CustomerCustom9")]
			CustomerCustom9 = 27,
			[ReportColumn("CustomerCustom10", "CustomerCustom10", "CustomerCustom10", "CustomerCustom10", 2000, true, true, 0, false, "CustomerCustom10")]
			CustomerCustom10 = 28,
			/// <summary>
			/// Values 29 to 33 are the home-currency money columns, and the matching foreign ones
			/// follow at 34 to 38. The two sets differ in the eighth argument, which is 2 here and
			/// 0 for the foreign ones.
			/// </summary>
			[ReportColumn("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Subtotal", 1320, false, false, 2, true)]
			CuHSubtotal = 29,
			[ReportColumn("CuHExtra", "StrCuHExtra", "CuHExtra", "Freight", 1320, false, false, 2, true)]
			CuHExtra = 30,
			[ReportColumn("CuHTax", "StrCuHTax", "CuHTax", "Tax", 1500, false, false, 2, true)]
			CuHTax = 31,
			[ReportColumn("CuHTotal", "StrCuHTotal", "CuHTotal", "Total", 1320, false, false, 2, true)]
			CuHTotal = 32,
			[ReportColumn("CuHPaid", "StrCuHPaid", "CuHPaid", "Amount Paid", 1320, false, false, 2, true)]
			CuHPaid = 33,
			[ReportColumn("CuFSubtotal", "StrCuFSubtotal", "CuFSubtotal", "Subtotal (Foreign)", 1320, false, false, 0, true)]
			CuFSubtotal = 34,
			[ReportColumn("CuFExtra", "StrCuFExtra", "CuFExtra", "Freight (Foreign)", 1320, false, false, 0, true)]
			CuFExtra = 35,
			[ReportColumn("CuFTax", "StrCuFTax", "CuFTax", "Tax (Foreign)", 1500, false, false, 0, true)]
			CuFTax = 36,
			[ReportColumn("CuFTotal", "StrCuFTotal", "CuFTotal", "Total (Foreign)", 1320, false, false, 0, true)]
			CuFTotal = 37,
			[ReportColumn("CuFPaid", "StrCuFPaid", "CuFPaid", "Amount Paid (Foreign)", 1320, false, false, 0, true)]
			CuFPaid = 38,
		}

		/// <summary>
		/// Built once on first use from the ReportColumns attributes and reused afterwards. IsShown
		/// values from one run therefore remain on this instance until SetColumnVisibility
		/// overwrites them.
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
			// With thirty-eight columns, ReportColumns.CuFPaid (38) maps to ColumnList[37], while
			// 0 or 39 gives null. Callers that use the result straight away depend on passing a
			// real member.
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
				return EnumReports.Enum.SalesOrderSummary;
			}
		}
		#endregion Helper

		#region Report Preparation
		/// <summary>
		/// Every column's IsShown flag is overwritten from the parameters on each call, then the
		/// shown count is recounted.
		/// </summary>
		public virtual void SetColumnVisibility(ReportSalesOrderSummaryParam pm)
		{
			// Every lookup passes a real ReportColumns member, so GetColumn never returns null in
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
			this.GetColumn(ReportColumns.TaxingSchemeName).IsShown = pm.ShowTaxingSchemeName;
			this.GetColumn(ReportColumns.PricingSchemeName).IsShown = pm.ShowPricingSchemeName;
			this.GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
			this.GetColumn(ReportColumns.InvoicedDate).IsShown = pm.ShowInvoicedDate;
			this.GetColumn(ReportColumns.CombinedDate).IsShown = pm.ShowCombinedDate;
			this.GetColumn(ReportColumns.DatePaid).IsShown = pm.ShowDatePaid;
			this.GetColumn(ReportColumns.SoCustom1).IsShown = pm.ShowSoCustom1;
			this.GetColumn(ReportColumns.SoCustom2).IsShown = pm.ShowSoCustom2;
			this.GetColumn(ReportColumns.SoCustom3).IsShown = pm.ShowSoCustom3;
			// The customer custom flags are copied as the parameter holds them.
			// RefreshParamEnabledColumns is what clears them when the matching CustomFields switch
			// is off.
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
			this.GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
			this.GetColumn(ReportColumns.CuHExtra).IsShown = pm.ShowCuHExtra;
			this.GetColumn(ReportColumns.CuHTax).IsShown = pm.ShowCuHTax;
			this.GetColumn(ReportColumns.CuHTotal).IsShown = pm.ShowCuHTotal;
			this.GetColumn(ReportColumns.CuHPaid).IsShown = pm.ShowCuHPaid;
			this.GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
			this.GetColumn(ReportColumns.CuFExtra).IsShown = pm.ShowCuFExtra;
			this.GetColumn(ReportColumns.CuFTax).IsShown = pm.ShowCuFTax;
			this.GetColumn(ReportColumns.CuFTotal).IsShown = pm.ShowCuFTotal;
			this.GetColumn(ReportColumns.CuFPaid).IsShown = pm.ShowCuFPaid;

			// Recounts the shown columns and throws ReportTooManyColumnsException when more than
			// fifteen of the thirty-eight are shown. By then all flags have already been written.
			SetNumVisibleColumns();
		}

		/// <summary>
		/// Suppresses or shows the two group header and footer pairs according to how many group
		/// names the chosen GroupBy yields. A value the lookup does not know gives null, which is
		/// treated as no grouping.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportSalesOrderSummaryParam pm, ReportDocument report)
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
		/// Each DoEnable method says whether its column is offered at all. Fixed columns return
		/// true here, and a subclass can override any of them to withdraw a column.
		/// GetOptionFilteredColumnList and RefreshParamEnabledColumns both consult them.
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
		public virtual bool DoEnableTaxingSchemeName()
		{
			return true;
		}
		public virtual bool DoEnablePricingSchemeName()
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
		public virtual bool DoEnableCombinedDate()
		{
			return true;
		}
		public virtual bool DoEnableDatePaid()
		{
			return true;
		}
		/// <summary>
		/// The sales order custom columns follow the global CustomFields switches and are offered
		/// only while the matching field is on.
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
		/// The ten customer custom columns each follow their own CustomFields switch, so turning on
		/// only CustomerCustom3 offers just that one of the ten.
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
		/// All ten money columns, home and foreign, are always offered unless a subclass overrides
		/// these methods.
		/// </summary>
		public virtual bool DoEnableCuHSubtotal()
		{
			return true;
		}
		public virtual bool DoEnableCuHExtra()
		{
			return true;
		}
		public virtual bool DoEnableCuHTax()
		{
			return true;
		}
		public virtual bool DoEnableCuHTotal()
		{
			return true;
		}
		public virtual bool DoEnableCuHPaid()
		{
			return true;
		}
		public virtual bool DoEnableCuFSubtotal()
		{
			return true;
		}
		public virtual bool DoEnableCuFExtra()
		{
			return true;
		}
		public virtual bool DoEnableCuFTax()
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

		/// <summary>
		/// Builds the offered columns in ReportColumns order, keeping those whose DoEnable method
		/// returns true. With every custom field off, 3 sales order and 10 customer columns drop
		/// out, leaving 25 of the 38. With all of them on, every column is offered.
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
			if (DoEnableTaxingSchemeName())
			{
				filteredColumns.Add(GetColumn(ReportColumns.TaxingSchemeName));
			}
			if (DoEnablePricingSchemeName())
			{
				filteredColumns.Add(GetColumn(ReportColumns.PricingSchemeName));
			}
			if (DoEnableOrderDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.OrderDate));
			}
			if (DoEnableInvoicedDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.InvoicedDate));
			}
			if (DoEnableCombinedDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CombinedDate));
			}
			if (DoEnableDatePaid())
			{
				filteredColumns.Add(GetColumn(ReportColumns.DatePaid));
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
			if (DoEnableCustomerCustom1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom1));
			}
			if (DoEnableCustomerCustom2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom2));
			}
			if (DoEnableCustomerCustom3())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom3));
			}
			if (DoEnableCustomerCustom4())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom4));
			}
			if (DoEnableCustomerCustom5())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom5));
			}
			if (DoEnableCustomerCustom6())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom6));
			}
			if (DoEnableCustomerCustom7())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom7));
			}
			if (DoEnableCustomerCustom8())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom8));
			}
			if (DoEnableCustomerCustom9())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom9));
			}
			if (DoEnableCustomerCustom10())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CustomerCustom10));
			}
			if (DoEnableCuHSubtotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHSubtotal));
			}
			if (DoEnableCuHExtra())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHExtra));
			}
			if (DoEnableCuHTax())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTax));
			}
			if (DoEnableCuHTotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTotal));
			}
			if (DoEnableCuHPaid())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHPaid));
			}
			if (DoEnableCuFSubtotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFSubtotal));
			}
			if (DoEnableCuFExtra())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFExtra));
			}
			if (DoEnableCuFTax())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTax));
			}
			if (DoEnableCuFTotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTotal));
			}
			if (DoEnableCuFPaid())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFPaid));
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
			if (!(param is ReportSalesOrderSummaryParam))
				return;

			RefreshParamEnabledColumns(param as ReportSalesOrderSummaryParam);
		}

		/// <summary>
		/// A column that is not enabled is also switched off, so it cannot stay shown.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportSalesOrderSummaryParam param)
		{
			// For example, with the CustomerCustom7 field off, both EnableShowCustomerCustom7 and
			// ShowCustomerCustom7 end up false. SetColumnVisibility will then keep that column
			// hidden.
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
			param.EnableShowTaxingSchemeName = DoEnableTaxingSchemeName();
			if (!DoEnableTaxingSchemeName())
			{
				param.ShowTaxingSchemeName = false;
			}
			param.EnableShowPricingSchemeName = DoEnablePricingSchemeName();
			if (!DoEnablePricingSchemeName())
			{
				param.ShowPricingSchemeName = false;
			}
			param.EnableShowOrderDate = DoEnableOrderDate();
			if (!DoEnableOrderDate())
			{
				param.ShowOrderDate = false;
			}
			param.EnableShowInvoicedDate = DoEnableInvoicedDate();
			if (!DoEnableInvoicedDate())
			{
				param.ShowInvoicedDate = false;
			}
			param.EnableShowCombinedDate = DoEnableCombinedDate();
			if (!DoEnableCombinedDate())
			{
				param.ShowCombinedDate = false;
			}
			param.EnableShowDatePaid = DoEnableDatePaid();
			if (!DoEnableDatePaid())
			{
				param.ShowDatePaid = false;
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
			// The customer custom switches are applied one by one, so any mix of them can be on.
			// Each one that is off clears its Show flag here.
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
			// Money columns always enable themselves in this class, so these branches clear
			// nothing unless an override returns false.
			param.EnableShowCuHSubtotal = DoEnableCuHSubtotal();
			if (!DoEnableCuHSubtotal())
			{
				param.ShowCuHSubtotal = false;
			}
			param.EnableShowCuHExtra = DoEnableCuHExtra();
			if (!DoEnableCuHExtra())
			{
				param.ShowCuHExtra = false;
			}
			param.EnableShowCuHTax = DoEnableCuHTax();
			if (!DoEnableCuHTax())
			{
				param.ShowCuHTax = false;
			}
			param.EnableShowCuHTotal = DoEnableCuHTotal();
			if (!DoEnableCuHTotal())
			{
				param.ShowCuHTotal = false;
			}
			param.EnableShowCuHPaid = DoEnableCuHPaid();
			if (!DoEnableCuHPaid())
			{
				param.ShowCuHPaid = false;
			}
			param.EnableShowCuFSubtotal = DoEnableCuFSubtotal();
			if (!DoEnableCuFSubtotal())
			{
				param.ShowCuFSubtotal = false;
			}
			param.EnableShowCuFExtra = DoEnableCuFExtra();
			if (!DoEnableCuFExtra())
			{
				param.ShowCuFExtra = false;
			}
			param.EnableShowCuFTax = DoEnableCuFTax();
			if (!DoEnableCuFTax())
			{
				param.ShowCuFTax = false;
			}
			param.EnableShowCuFTotal = DoEnableCuFTotal();
			if (!DoEnableCuFTotal())
			{
				param.ShowCuFTotal = false;
			}
			param.EnableShowCuFPaid = DoEnableCuFPaid();
			if (!DoEnableCuFPaid())
			{
				param.ShowCuFPaid = false;
			}
		}

		/// <summary>
		/// Copies the rows into a plain list and sorts it by up to three keys in priority order,
		/// SortBy1 first. Each key is resolved through GetColumn, whose SortPropertyName and
		/// SortAsc give the property and the direction. A null key is skipped rather than ending
		/// the chain.
		/// </summary>
		public virtual List<ReportSalesOrderSummary> GetSortedList(ReportSalesOrderSummaryParam pm, ReportSalesOrderSummaryList reportList)
		{
			List<ReportSalesOrderSummary> sortedList = reportList.ExportToList();

			List<ReportComparator<ReportSalesOrderSummary>.PropertyAndDirection> props =
				new List<ReportComparator<ReportSalesOrderSummary>.PropertyAndDirection>();

			// For example, if SortBy1 names OrderDate, the rows sort on that column's
			// SortPropertyName, StrOrderDate, in its SortAsc direction. SortBy2 only breaks ties
			// left by SortBy1.
			if (pm.SortBy1 != null)
				props.Add(new ReportComparator<ReportSalesOrderSummary>.PropertyAndDirection
					(this.GetColumn(pm.SortBy1).SortPropertyName, this.GetColumn(pm.SortBy1).SortAsc));

			if (pm.SortBy2 != null)
				props.Add(new ReportComparator<ReportSalesOrderSummary>.PropertyAndDirection
					(this.GetColumn(pm.SortBy2).SortPropertyName, this.GetColumn(pm.SortBy2).SortAsc));

			if (pm.SortBy3 != null)
				props.Add(new ReportComparator<ReportSalesOrderSummary>.PropertyAndDirection
					(this.GetColumn(pm.SortBy3).SortPropertyName, this.GetColumn(pm.SortBy3).SortAsc));

			// List.Sort is not stable, so rows that tie on every key may come out in any order.
			sortedList.Sort(new ReportComparator<ReportSalesOrderSummary>(props));
			return sortedList;
		}
		#endregion Methods controlled by Option Flag

		#region Report Preparation
		/// <summary>
		/// Gives the caller a fresh parameter object of the type PrepareReport expects.
		/// </summary>
		public virtual IReportParam GetNewParamObject()
		{
			return new ReportSalesOrderSummaryParam();
		}

		/// <summary>
		/// Untyped entry point. A parameter of another type makes it return without touching the
		/// report, and the manipulator from the typed overload is discarded.
		/// </summary>
		public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			if (!(param is ReportSalesOrderSummaryParam))
				return;

			PrepareReport(param as ReportSalesOrderSummaryParam, report);
		}

		/// <summary>
		/// Runs the whole report build. Rows are fetched and sorted before visibility is set, so a
		/// too-many-columns exception from SetColumnVisibility arrives after the data fetch. The
		/// data source is bound before the manipulator's Runtime steps run, and the group
		/// parameters are written before the group sections are suppressed or shown.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportSalesOrderSummaryParam param, ReportDocument report)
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
			ReportSalesOrderSummaryList reportList = GetReportList(param);
			List<ReportSalesOrderSummary> sortedList = GetSortedList(param, reportList);

			// This must run before the loop below, because each GenericReportBO is sized from
			// NumVisibleColumns and filled according to the IsShown flags set here.
			SetColumnVisibility(param);
						
			List<GenericReportBO> dumpedObjs = new List<GenericReportBO>();
			foreach (ReportSalesOrderSummary orig in sortedList)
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
			// ShowHideGroupSections then reads the same GetGroupByColumns result.
			SetReportGroupByParameters(param.GroupBy, report);
			ShowHideGroupSections(param, report);
			reportManipulator.RuntimeSetCurrencyFormatting(report);
			AlignRunningTotalFields(reportManipulator, report);

			reportManipulator.RuntimeUpdateReportColours(report);

			return reportManipulator;
		}

		/// <summary>
		/// Writes the group column names into the report's GroupBy1 and GroupBy2 parameters, using
		/// an empty string for an unused level. GroupBy.PaymentTerms sets GroupBy1 to PaymentTerms
		/// and GroupBy2 to empty, while an unknown value sets both to empty.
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
		/// Counts the IsShown flags across all thirty-eight columns and stores the count before
		/// checking the limit, so after a throw NumVisibleColumns still holds the over-limit value.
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

			// At most fifteen of the thirty-eight columns may be shown; a sixteenth raises the
			// exception.
			if (this._NumVisibleColumns > 15)
				throw new ReportTooManyColumnsException(15);
		}
		#endregion Report Counting

		#region Dump into a generic object
		/// <summary>
		/// Flattens one row into a GenericReportBO that holds only the shown columns. Each shown
		/// column advances CurrentColumn by one and then writes into that slot, so hidden columns
		/// leave no gaps. For example, with only CustomerName, OrderDate and CuHTotal shown, they
		/// land in the first, second and third slots of a three-slot object. NumVisibleColumns must
		/// already match the flags.
		/// </summary>
		public virtual GenericReportBO DumpIntoGenericObject(ReportSalesOrderSummary orig, int groupBy)
		{
			GenericReportBO gen = new GenericReportBO(NumVisibleColumns);
			
			// Indexes 0 to 37 follow the ReportColumns values minus one, so index 0 is OrderNumber
			// and index 37 is CuFPaid.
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
			// Index 9 is TaxingSchemeName and index 10 is PricingSchemeName, matching enum values
			// 10 and 11.
			if (this.ColumnList[9].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.TaxingSchemeName);
			}
			if (this.ColumnList[10].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PricingSchemeName);
			}
			if (this.ColumnList[11].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrOrderDate);
			}
			if (this.ColumnList[12].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrInvoicedDate);
			}
			if (this.ColumnList[13].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCombinedDate);
			}
			if (this.ColumnList[14].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrDatePaid);
			}
			if (this.ColumnList[15].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.SoCustom1);
			}
			if (this.ColumnList[16].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.SoCustom2);
			}
			if (this.ColumnList[17].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.SoCustom3);
			}
			// Indexes 18 to 27 are CustomerCustom1 to CustomerCustom10, matching enum values 19 to
			// 28.
			if (this.ColumnList[18].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom1);
			}
			if (this.ColumnList[19].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom2);
			}
			if (this.ColumnList[20].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom3);
			}
			if (this.ColumnList[21].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom4);
			}
			if (this.ColumnList[22].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom5);
			}
			if (this.ColumnList[23].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom6);
			}
			if (this.ColumnList[24].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom7);
			}
			if (this.ColumnList[25].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom8);
			}
			if (this.ColumnList[26].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom9);
			}
			if (this.ColumnList[27].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CustomerCustom10);
			}
			// From index 28 on, each money column writes both its Str text and a numeric value
			// into the same slot.
			if (this.ColumnList[28].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHSubtotal);
				gen.SetCurrentNumeric(orig.NnCuHSubtotal);
			}
			if (this.ColumnList[29].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHExtra);
				gen.SetCurrentNumeric(orig.NnCuHExtra);
			}
			if (this.ColumnList[30].IsShown)
			{
				// The tax columns pass CuHTax, and CuFTax at index 35, as their numeric value,
				// where the other money columns pass their Nn properties.
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTax);
				gen.SetCurrentNumeric(orig.CuHTax);
			}
			if (this.ColumnList[31].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTotal);
				gen.SetCurrentNumeric(orig.NnCuHTotal);
			}
			if (this.ColumnList[32].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHPaid);
				gen.SetCurrentNumeric(orig.NnCuHPaid);
			}
			// Indexes 33 to 37 are the foreign-currency columns, in the same order as the home set
			// at 28 to 32.
			if (this.ColumnList[33].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFSubtotal);
				gen.SetCurrentNumeric(orig.NnCuFSubtotal);
			}
			if (this.ColumnList[34].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFExtra);
				gen.SetCurrentNumeric(orig.NnCuFExtra);
			}
			if (this.ColumnList[35].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTax);
				gen.SetCurrentNumeric(orig.CuFTax);
			}
			if (this.ColumnList[36].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTotal);
				gen.SetCurrentNumeric(orig.NnCuFTotal);
			}
			if (this.ColumnList[37].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFPaid);
				gen.SetCurrentNumeric(orig.NnCuFPaid);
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
		public abstract ReportSalesOrderSummaryList GetReportList(ReportSalesOrderSummaryParam pm);
		#endregion Get Report List
	}
}
