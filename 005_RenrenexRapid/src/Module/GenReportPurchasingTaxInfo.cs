/*
 * Builds the purchasing-tax Crystal Reports report. It defines the 32 selectable columns and a
 * single grouping option. Derived classes supply the rows through GetReportList. PrepareReport
 * then sorts them by up to three keys and applies the parameter's show flags to the cached
 * ColumnList objects, rejecting more than 15 visible. It then packs each row into a
 * GenericReportBO holding only the visible values, binds the rows and lets ReportManipulator and
 * the group-section code adjust the loaded report. Custom-field columns follow CustomFields
 * settings, and RefreshParamEnabledColumns copies those switches into the parameter so disabled
 * columns are also unticked.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;

using Csla;
using Csla.Data;

using CrystalDecisions.CrystalReports.Engine;
using log4net;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	///<summary>
	///Generated report entry for PurchasingTax
	///</summary>
	public abstract class GenReportPurchasingTaxInfo : IReportInfo
	{
		#region Logging Infrastructure
		/// <summary>
		/// The static logger is named after the ReportPurchasingTaxInfo type rather than this base
		/// class, so every instance and subclass writes under that one name.
		/// </summary>
		[NonSerialized] 
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportPurchasingTaxInfo));
		#endregion

		#region Filter/Sort Options

		/// <summary>
		/// The integer values here are what callers pass as the groupBy argument; GetGroupByColumns
		/// and DumpIntoGenericObject compare against (int)GroupBy.TaxingSchemeName, so 1 means
		/// group by scheme and any other number means no grouping.
		/// </summary>
		public enum GroupBy
		{
			[Description("Taxing Scheme")]
			TaxingSchemeName = 1
		}

		#endregion

		#region Report Columns
		/// <summary>
		/// Each value doubles as a 1-based position: GetColumn maps value n to ColumnList[n - 1],
		/// DumpIntoGenericObject reads ColumnList[0] to [31] directly, and GetColumnNumber returns
		/// the same numbers, so values must stay contiguous from 1 and all three places must change
		/// together.
		/// </summary>
		public enum ReportColumns
		{
			/// <summary>
			/// For the date and currency columns the second argument names a Str property such as
			/// StrOrderDate, which is the same property DumpIntoGenericObject reads for that
			/// column's text.
			/// </summary>
			[ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "Order #", 1440, false, true, 0, false)]
			OrderNumber = 1,
			[ReportColumn("VendorName", "VendorName", "VendorName", "Vendor", 3000, true, true, 0, false)]
			VendorName = 2,
			[ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1500, false, true, 0, false)]
			OrderDate = 3,
			[ReportColumn("DatePaid", "StrDatePaid", "DatePaid", "Date Paid", 1500, false, true, 0, false)]
			DatePaid = 4,
			[ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
			Location = 5,
			[ReportColumn("VendorOrderNumber", "VendorOrderNumber", "VendorOrderNumber", "Vendor Order #", 3000, true, true, 0, false)]
			VendorOrderNumber = 6,
			[ReportColumn("TaxingSchemeName", "TaxingSchemeName", "TaxingSchemeName", "Taxing Scheme", 3000, true, true, 0, false)]
			TaxingSchemeName = 7,
			[ReportColumn("PaymentTerms", "PaymentTerms", "PaymentTerms", "Payment Terms", 1000, true, true, 0, false)]
			PaymentTerms = 8,
			[ReportColumn("CurrencyId", "StrCurrencyCode", "CurrencyId", "Currency Code", 1200, false, false, 0, false)]
			CurrencyId = 9,
			/// <summary>
			/// The custom columns carry an extra string that matches the CustomFields flag their
			/// DoEnable method reads, for example PurchaseOrderCustom1 for PoCustom1.
			/// </summary>
			[ReportColumn("PoCustom1", "PoCustom1", "PoCustom1", "PoCustom1", 2000, true, true, 0, false, "PurchaseOrderCustom1")]
			PoCustom1 = 10,
			[ReportColumn("PoCustom2", "PoCustom2", "PoCustom2", "PoCustom2", 2000, true, true, 0, false, "PurchaseOrderCustom2")]
			PoCustom2 = 11,
			[ReportColumn("PoCustom3", "PoCustom3", "PoCustom3", "PoCustom3", 2000, true, true, 0, false, "PurchaseOrderCustom3")]
			PoCustom3 = 12,
			[ReportColumn("VendorCustom1", "VendorCustom1", "VendorCustom1", "VendorCustom1", 2000, true, true, 0, false, "VendorCustom1")]
			VendorCustom1 = 13,
			[ReportColumn("VendorCustom2", "VendorCustom2", "VendorCustom2", "VendorCustom2", 2000, true, true, 0, false, "VendorCustom2")]
			VendorCustom2 = 14,
			[ReportColumn("VendorCustom3", "VendorCustom3", "VendorCustom3", "VendorCustom3", 2000, true, true, 0, false, "VendorCustom3")]
			VendorCustom3 = 15,
			[ReportColumn("VendorCustom4", "VendorCustom4", "VendorCustom4", "VendorCustom4", 2000, true, true, 0, false, "VendorCustom4")]
			VendorCustom4 = 16,
			[ReportColumn("VendorCustom5", "VendorCustom5", "VendorCustom5", "VendorCustom5", 2000, true, true, 0, false, "VendorCustom5")]
			VendorCustom5 = 17,
			[ReportColumn("VendorCustom6", "VendorCustom6", "VendorCustom6", "VendorCustom6", 2000, true, true, 0, false, "VendorCustom6")]
			VendorCustom6 = 18,
			[ReportColumn("VendorCustom7", "VendorCustom7", "VendorCustom7", "VendorCustom7", 2000, true, true, 0, false, "VendorCustom7")]
			VendorCustom7 = 19,
			[ReportColumn("VendorCustom8", "VendorCustom8", "VendorCustom8", "VendorCustom8", 2000, true, true, 0, false, "VendorCustom8")]
			VendorCustom8 = 20,
			[ReportColumn("VendorCustom9", "VendorCustom9", "VendorCustom9", "VendorCustom9", 2000, true, true, 0, false, "VendorCustom9")]
			VendorCustom9 = 21,
			[ReportColumn("VendorCustom10", "VendorCustom10", "VendorCustom10", "VendorCustom10", 2000, true, true, 0, false, "VendorCustom10")]
			VendorCustom10 = 22,
			/// <summary>
			/// The ten amount columns from here on are the only ones with true as the ninth
			/// argument, and they are also the only ones for which DumpIntoGenericObject stores a
			/// numeric value alongside the text.
			/// </summary>
			[ReportColumn("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Subtotal", 1320, false, false, 2, true)]
			CuHSubtotal = 23,
			[ReportColumn("CuHTax1", "StrCuHTax1", "CuHTax1", "Primary Tax", 1320, false, false, 2, true)]
			CuHTax1 = 24,
			[ReportColumn("CuHTax2", "StrCuHTax2", "CuHTax2", "Secondary Tax", 1320, false, false, 2, true)]
			CuHTax2 = 25,
			[ReportColumn("CuHExtra", "StrCuHExtra", "CuHExtra", "Freight", 1320, false, false, 2, true)]
			CuHExtra = 26,
			[ReportColumn("CuHTotal", "StrCuHTotal", "CuHTotal", "Total", 1320, false, false, 2, true)]
			CuHTotal = 27,
			[ReportColumn("CuFSubtotal", "StrCuFSubtotal", "CuFSubtotal", "Subtotal (Foreign)", 1320, false, false, 0, true)]
			CuFSubtotal = 28,
			[ReportColumn("CuFTax1", "StrCuFTax1", "CuFTax1", "Primary Tax (Foreign)", 1500, false, false, 0, true)]
			CuFTax1 = 29,
			[ReportColumn("CuFTax2", "StrCuFTax2", "CuFTax2", "Secondary Tax (Foreign)", 1500, false, false, 0, true)]
			CuFTax2 = 30,
			[ReportColumn("CuFExtra", "StrCuFExtra", "CuFExtra", "Freight (Foreign)", 1320, false, false, 0, true)]
			CuFExtra = 31,
			[ReportColumn("CuFTotal", "StrCuFTotal", "CuFTotal", "Total (Foreign)", 1320, false, false, 0, true)]
			CuFTotal = 32,
		}

		/// <summary>
		/// Built once per instance and then shared: SetColumnVisibility writes IsShown into these
		/// objects and RefreshColumnNames updates them, so their state carries over from one report
		/// run to the next.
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
		/// Unboxes the argument to int, so it accepts a boxed ReportColumns value or a boxed int.
		/// Example: ReportColumns.VendorName (2) returns ColumnList[1], while 0, a negative number
		/// or 33 returns null instead of throwing.
		/// </summary>
		public ReportParamColumn GetColumn(object value)
		{
			int index = (int)value;
			// The upper bound is the array length, so a value of exactly ColumnList.Length is
			// still valid and maps to the last slot.
			if (index <= 0 || index > this.ColumnList.Length)
				return null;
			else
				return this.ColumnList[index - 1];
		}

		/// <summary>
		/// Cached list of display entries for the GroupBy enum, built lazily the same way as
		/// ColumnList.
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
				return EnumReports.Enum.PurchasingTax;
			}
		}
		public virtual string ReportFileName
		{
			get
			{
				return "PurchasingTax.rpt";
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
		/// Joins directory and file name with a forward slash; with the defaults this gives
		/// "Reports/PurchasingTax.rpt", and overriding either property changes the result.
		/// </summary>
		public virtual string ReportFile
		{
			get
			{
				return string.Format("{0}/{1}", this.ReportDirectory, this.ReportFileName);
			}
		}
		#endregion Helper

		#region Report Preparation
		/// <summary>
		/// Copies each Show flag from the parameter into the matching column's IsShown, then
		/// recounts the shown columns. Because it mutates the shared ColumnList, it must run before
		/// DumpIntoGenericObject for the same parameter.
		/// </summary>
		public virtual void SetColumnVisibility(ReportPurchasingTaxParam pm)
		{
			this.GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
			this.GetColumn(ReportColumns.VendorName).IsShown = pm.ShowVendorName;
			this.GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
			this.GetColumn(ReportColumns.DatePaid).IsShown = pm.ShowDatePaid;
			this.GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
			this.GetColumn(ReportColumns.VendorOrderNumber).IsShown = pm.ShowVendorOrderNumber;
			this.GetColumn(ReportColumns.TaxingSchemeName).IsShown = pm.ShowTaxingSchemeName;
			this.GetColumn(ReportColumns.PaymentTerms).IsShown = pm.ShowPaymentTerms;
			this.GetColumn(ReportColumns.CurrencyId).IsShown = pm.ShowCurrencyId;
			this.GetColumn(ReportColumns.PoCustom1).IsShown = pm.ShowPoCustom1;
			this.GetColumn(ReportColumns.PoCustom2).IsShown = pm.ShowPoCustom2;
			this.GetColumn(ReportColumns.PoCustom3).IsShown = pm.ShowPoCustom3;
			this.GetColumn(ReportColumns.VendorCustom1).IsShown = pm.ShowVendorCustom1;
			this.GetColumn(ReportColumns.VendorCustom2).IsShown = pm.ShowVendorCustom2;
			this.GetColumn(ReportColumns.VendorCustom3).IsShown = pm.ShowVendorCustom3;
			this.GetColumn(ReportColumns.VendorCustom4).IsShown = pm.ShowVendorCustom4;
			this.GetColumn(ReportColumns.VendorCustom5).IsShown = pm.ShowVendorCustom5;
			this.GetColumn(ReportColumns.VendorCustom6).IsShown = pm.ShowVendorCustom6;
			this.GetColumn(ReportColumns.VendorCustom7).IsShown = pm.ShowVendorCustom7;
			this.GetColumn(ReportColumns.VendorCustom8).IsShown = pm.ShowVendorCustom8;
			this.GetColumn(ReportColumns.VendorCustom9).IsShown = pm.ShowVendorCustom9;
			this.GetColumn(ReportColumns.VendorCustom10).IsShown = pm.ShowVendorCustom10;
			this.GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
			this.GetColumn(ReportColumns.CuHTax1).IsShown = pm.ShowCuHTax1;
			this.GetColumn(ReportColumns.CuHTax2).IsShown = pm.ShowCuHTax2;
			this.GetColumn(ReportColumns.CuHExtra).IsShown = pm.ShowCuHExtra;
			this.GetColumn(ReportColumns.CuHTotal).IsShown = pm.ShowCuHTotal;
			this.GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
			this.GetColumn(ReportColumns.CuFTax1).IsShown = pm.ShowCuFTax1;
			this.GetColumn(ReportColumns.CuFTax2).IsShown = pm.ShowCuFTax2;
			this.GetColumn(ReportColumns.CuFExtra).IsShown = pm.ShowCuFExtra;
			this.GetColumn(ReportColumns.CuFTotal).IsShown = pm.ShowCuFTotal;

			// The recount can throw ReportTooManyColumnsException, so a selection of more than 15
			// columns stops here, after all IsShown flags have already been updated.
			SetNumVisibleColumns();
		}

		/// <summary>
		/// Suppresses the group header and footer sections for each grouping level that has no
		/// column, so an ungrouped report shows no empty group bands.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportPurchasingTaxParam pm, ReportDocument report)
		{
			// A null result, which GetGroupByColumns returns for any groupBy other than
			// TaxingSchemeName, is replaced by an empty array so the length checks below need no
			// null test.
			string[] groupByColumns = this.GetGroupByColumns(pm.GroupBy);
			if (groupByColumns == null)
				groupByColumns = new string[] { };

			// Example: groupBy 1 yields one column, so group1 is true and group2 is false;
			// sections 1 are shown and sections 2 suppressed. Any other groupBy yields zero
			// columns and suppresses all four sections.
			bool group1 = groupByColumns.Length >= 1;
			bool group2 = groupByColumns.Length >= 2;

			// The section names must exist in the loaded .rpt file because the collection is
			// indexed by name.
			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !group1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !group1;

			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !group2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !group2;
		}
		#endregion

		#region Methods controlled by Option Flag
		/// <summary>
		/// Each DoEnable method decides whether a column can be offered at all. Built-in columns
		/// return true here, and subclasses can override any of them to remove a column from the
		/// filtered list and from the parameter.
		/// </summary>
		public virtual bool DoEnableOrderNumber()
		{
			return true;
		}
		public virtual bool DoEnableVendorName()
		{
			return true;
		}
		public virtual bool DoEnableOrderDate()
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
		public virtual bool DoEnableVendorOrderNumber()
		{
			return true;
		}
		public virtual bool DoEnableTaxingSchemeName()
		{
			return true;
		}
		public virtual bool DoEnablePaymentTerms()
		{
			return true;
		}
		public virtual bool DoEnableCurrencyId()
		{
			return true;
		}
		/// <summary>
		/// Custom-field columns are available only when the matching CustomFields setting is true,
		/// so turning a custom field off hides its column in both GetOptionFilteredColumnList and
		/// RefreshParamEnabledColumns.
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
		public virtual bool DoEnableCuHSubtotal()
		{
			return true;
		}
		public virtual bool DoEnableCuHTax1()
		{
			return true;
		}
		public virtual bool DoEnableCuHTax2()
		{
			return true;
		}
		public virtual bool DoEnableCuHExtra()
		{
			return true;
		}
		public virtual bool DoEnableCuHTotal()
		{
			return true;
		}
		public virtual bool DoEnableCuFSubtotal()
		{
			return true;
		}
		public virtual bool DoEnableCuFTax1()
		{
			return true;
		}
		public virtual bool DoEnableCuFTax2()
		{
			return true;
		}
		public virtual bool DoEnableCuFExtra()
		{
			return true;
		}
		public virtual bool DoEnableCuFTotal()
		{
			return true;
		}

		/// <summary>
		/// Builds a new array of the columns whose DoEnable method returns true, kept in enum
		/// order. Example: with only VendorCustom1 to VendorCustom10 switched off the result has 22
		/// entries.
		/// </summary>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			List<ReportParamColumn> filteredColumns = new List<ReportParamColumn>();

			if (DoEnableOrderNumber())
			{
				filteredColumns.Add(GetColumn(ReportColumns.OrderNumber));
			}
			if (DoEnableVendorName())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorName));
			}
			if (DoEnableOrderDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.OrderDate));
			}
			if (DoEnableDatePaid())
			{
				filteredColumns.Add(GetColumn(ReportColumns.DatePaid));
			}
			if (DoEnableLocation())
			{
				filteredColumns.Add(GetColumn(ReportColumns.Location));
			}
			if (DoEnableVendorOrderNumber())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorOrderNumber));
			}
			if (DoEnableTaxingSchemeName())
			{
				filteredColumns.Add(GetColumn(ReportColumns.TaxingSchemeName));
			}
			if (DoEnablePaymentTerms())
			{
				filteredColumns.Add(GetColumn(ReportColumns.PaymentTerms));
			}
			if (DoEnableCurrencyId())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CurrencyId));
			}
			if (DoEnablePoCustom1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.PoCustom1));
			}
			if (DoEnablePoCustom2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.PoCustom2));
			}
			if (DoEnablePoCustom3())
			{
				filteredColumns.Add(GetColumn(ReportColumns.PoCustom3));
			}
			if (DoEnableVendorCustom1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom1));
			}
			if (DoEnableVendorCustom2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom2));
			}
			if (DoEnableVendorCustom3())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom3));
			}
			if (DoEnableVendorCustom4())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom4));
			}
			if (DoEnableVendorCustom5())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom5));
			}
			if (DoEnableVendorCustom6())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom6));
			}
			if (DoEnableVendorCustom7())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom7));
			}
			if (DoEnableVendorCustom8())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom8));
			}
			if (DoEnableVendorCustom9())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom9));
			}
			if (DoEnableVendorCustom10())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorCustom10));
			}
			if (DoEnableCuHSubtotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHSubtotal));
			}
			if (DoEnableCuHTax1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTax1));
			}
			if (DoEnableCuHTax2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTax2));
			}
			if (DoEnableCuHExtra())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHExtra));
			}
			if (DoEnableCuHTotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHTotal));
			}
			if (DoEnableCuFSubtotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFSubtotal));
			}
			if (DoEnableCuFTax1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTax1));
			}
			if (DoEnableCuFTax2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTax2));
			}
			if (DoEnableCuFExtra())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFExtra));
			}
			if (DoEnableCuFTotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFTotal));
			}
			return filteredColumns.ToArray();
		}

		/// <summary>
		/// Rebuilds the cached filtered list. Call it after a CustomFields setting or an overridden
		/// DoEnable result changes, because the OptionFilteredColumnList getter only builds the
		/// list once.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
		{
			this.optionFilteredColumnList = GetOptionFilteredColumnList();
		}
		
		/// <summary>
		/// Asks every column object, including those filtered out by option flags, to refresh its
		/// name.
		/// </summary>
		public void RefreshColumnNames()
		{
			foreach (ReportParamColumn col in this.ColumnList)
			{
				col.RefreshColumnName();
			}
		}

		/// <summary>
		/// Protected so subclasses can reset or replace the cache; null means it has not been built
		/// yet.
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
		/// Does nothing when the parameter is null or of another report's type, because the is test
		/// fails for both.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			if (!(param is ReportPurchasingTaxParam))
				return;

			RefreshParamEnabledColumns(param as ReportPurchasingTaxParam);
		}

		/// <summary>
		/// For each column, sets the Enable flag from its DoEnable method and clears the Show flag
		/// when the column is disabled. Example: if CustomFields.Instance.VendorCustom3 is false,
		/// EnableShowVendorCustom3 and ShowVendorCustom3 both become false, so a stale saved
		/// selection cannot request that column. Enabled columns keep whatever Show value the
		/// parameter already had.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportPurchasingTaxParam param)
		{
			param.EnableShowOrderNumber = DoEnableOrderNumber();
			if (!DoEnableOrderNumber())
			{
				param.ShowOrderNumber = false;
			}
			param.EnableShowVendorName = DoEnableVendorName();
			if (!DoEnableVendorName())
			{
				param.ShowVendorName = false;
			}
			param.EnableShowOrderDate = DoEnableOrderDate();
			if (!DoEnableOrderDate())
			{
				param.ShowOrderDate = false;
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
			param.EnableShowVendorOrderNumber = DoEnableVendorOrderNumber();
			if (!DoEnableVendorOrderNumber())
			{
				param.ShowVendorOrderNumber = false;
			}
			param.EnableShowTaxingSchemeName = DoEnableTaxingSchemeName();
			if (!DoEnableTaxingSchemeName())
			{
				param.ShowTaxingSchemeName = false;
			}
			param.EnableShowPaymentTerms = DoEnablePaymentTerms();
			if (!DoEnablePaymentTerms())
			{
				param.ShowPaymentTerms = false;
			}
			param.EnableShowCurrencyId = DoEnableCurrencyId();
			if (!DoEnableCurrencyId())
			{
				param.ShowCurrencyId = false;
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
			param.EnableShowVendorCustom1 = DoEnableVendorCustom1();
			if (!DoEnableVendorCustom1())
			{
				param.ShowVendorCustom1 = false;
			}
			param.EnableShowVendorCustom2 = DoEnableVendorCustom2();
			if (!DoEnableVendorCustom2())
			{
				param.ShowVendorCustom2 = false;
			}
			param.EnableShowVendorCustom3 = DoEnableVendorCustom3();
			if (!DoEnableVendorCustom3())
			{
				param.ShowVendorCustom3 = false;
			}
			param.EnableShowVendorCustom4 = DoEnableVendorCustom4();
			if (!DoEnableVendorCustom4())
			{
				param.ShowVendorCustom4 = false;
			}
			param.EnableShowVendorCustom5 = DoEnableVendorCustom5();
			if (!DoEnableVendorCustom5())
			{
				param.ShowVendorCustom5 = false;
			}
			param.EnableShowVendorCustom6 = DoEnableVendorCustom6();
			if (!DoEnableVendorCustom6())
			{
				param.ShowVendorCustom6 = false;
			}
			param.EnableShowVendorCustom7 = DoEnableVendorCustom7();
			if (!DoEnableVendorCustom7())
			{
				param.ShowVendorCustom7 = false;
			}
			param.EnableShowVendorCustom8 = DoEnableVendorCustom8();
			if (!DoEnableVendorCustom8())
			{
				param.ShowVendorCustom8 = false;
			}
			param.EnableShowVendorCustom9 = DoEnableVendorCustom9();
			if (!DoEnableVendorCustom9())
			{
				param.ShowVendorCustom9 = false;
			}
			param.EnableShowVendorCustom10 = DoEnableVendorCustom10();
			if (!DoEnableVendorCustom10())
			{
				param.ShowVendorCustom10 = false;
			}
			param.EnableShowCuHSubtotal = DoEnableCuHSubtotal();
			if (!DoEnableCuHSubtotal())
			{
				param.ShowCuHSubtotal = false;
			}
			param.EnableShowCuHTax1 = DoEnableCuHTax1();
			if (!DoEnableCuHTax1())
			{
				param.ShowCuHTax1 = false;
			}
			param.EnableShowCuHTax2 = DoEnableCuHTax2();
			if (!DoEnableCuHTax2())
			{
				param.ShowCuHTax2 = false;
			}
			param.EnableShowCuHExtra = DoEnableCuHExtra();
			if (!DoEnableCuHExtra())
			{
				param.ShowCuHExtra = false;
			}
			param.EnableShowCuHTotal = DoEnableCuHTotal();
			if (!DoEnableCuHTotal())
			{
				param.ShowCuHTotal = false;
			}
			param.EnableShowCuFSubtotal = DoEnableCuFSubtotal();
			if (!DoEnableCuFSubtotal())
			{
				param.ShowCuFSubtotal = false;
			}
			param.EnableShowCuFTax1 = DoEnableCuFTax1();
			if (!DoEnableCuFTax1())
			{
				param.ShowCuFTax1 = false;
			}
			param.EnableShowCuFTax2 = DoEnableCuFTax2();
			if (!DoEnableCuFTax2())
			{
				param.ShowCuFTax2 = false;
			}
			param.EnableShowCuFExtra = DoEnableCuFExtra();
			if (!DoEnableCuFExtra())
			{
				param.ShowCuFExtra = false;
			}
			param.EnableShowCuFTotal = DoEnableCuFTotal();
			if (!DoEnableCuFTotal())
			{
				param.ShowCuFTotal = false;
			}
		}

		/// <summary>
		/// Copies the report list to a List and sorts that copy by up to three keys in priority
		/// order SortBy1, SortBy2, SortBy3. Each key uses the column's SortPropertyName and
		/// SortAsc.
		/// </summary>
		public virtual List<ReportPurchasingTax> GetSortedList(ReportPurchasingTaxParam pm, ReportPurchasingTaxList reportList)
		{
			List<ReportPurchasingTax> sortedList = reportList.ExportToList();

			List<ReportComparator<ReportPurchasingTax>.PropertyAndDirection> props =
				new List<ReportComparator<ReportPurchasingTax>.PropertyAndDirection>();

			// A null sort slot is skipped, so with all three null the comparator gets an empty key
			// list. A later slot can still be used when an earlier one is null.
			if (pm.SortBy1 != null)
				props.Add(new ReportComparator<ReportPurchasingTax>.PropertyAndDirection
					(this.GetColumn(pm.SortBy1).SortPropertyName, this.GetColumn(pm.SortBy1).SortAsc));

			if (pm.SortBy2 != null)
				props.Add(new ReportComparator<ReportPurchasingTax>.PropertyAndDirection
					(this.GetColumn(pm.SortBy2).SortPropertyName, this.GetColumn(pm.SortBy2).SortAsc));

			if (pm.SortBy3 != null)
				props.Add(new ReportComparator<ReportPurchasingTax>.PropertyAndDirection
					(this.GetColumn(pm.SortBy3).SortPropertyName, this.GetColumn(pm.SortBy3).SortAsc));

			// List.Sort is not stable, so rows that tie on every key can come out in any order.
			sortedList.Sort(new ReportComparator<ReportPurchasingTax>(props));
			return sortedList;
		}
		#endregion Methods controlled by Option Flag

		#region Report Preparation
		/// <summary>
		/// Creates the parameter type that PrepareReport and RefreshParamEnabledColumns accept.
		/// </summary>
		public virtual IReportParam GetNewParamObject()
		{
			return new ReportPurchasingTaxParam();
		}

		/// <summary>
		/// Parameters of another type are ignored silently, and the ReportManipulator returned by
		/// the typed overload is not passed on to the caller.
		/// </summary>
		public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			if (!(param is ReportPurchasingTaxParam))
				return;

			PrepareReport(param as ReportPurchasingTaxParam, report);
		}

		/// <summary>
		/// Runs one report: sets the page orientation, fetches and sorts the rows, applies column
		/// visibility and converts each row. It then binds the rows and applies the runtime layout
		/// steps in order. It returns the manipulator so the caller can keep using the same column
		/// state.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportPurchasingTaxParam param, ReportDocument report)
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
			
			// The manipulator receives the shared ColumnList array, so it sees the IsShown values
			// that SetColumnVisibility writes a few steps later.
			ReportManipulator reportManipulator = 
				new ReportManipulator(this.ColumnList, report);

			// The abstract data fetch runs before the visibility check, so a selection of more
			// than 15 columns still queries the data before the exception is thrown.
			ReportPurchasingTaxList reportList = GetReportList(param);
			List<ReportPurchasingTax> sortedList = GetSortedList(param, reportList);

			// Must come before the conversion loop, because it sets NumVisibleColumns, which sizes
			// each GenericReportBO, and the IsShown flags that decide which values go into it.
			SetColumnVisibility(param);
						
			// export to an array of data
			List<GenericReportBO> dumpedObjs = new List<GenericReportBO>();
			// One GenericReportBO is created per sorted row in the same order, so the sort order
			// carries into the report's data source.
			foreach (ReportPurchasingTax orig in sortedList)
			{
				// note that we have to do this bizarre method because CR
				// doesn't really do proper polymorphism (or inheritance). 
				// You have to refer to the real class in CR.  The gereric
				// class needs to have all the properties
				dumpedObjs.Add(DumpIntoGenericObject(orig, param.GroupBy));
			}

			// The rows are bound before the layout calls below, and each of those calls works on
			// this same report object.
			report.SetDataSource(dumpedObjs);

			// The second argument tells the manipulator whether any rows were found; an empty
			// result passes false.
			reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
			reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
			reportManipulator.RuntimeHideExtraColumns(report);
			reportManipulator.RuntimeSetColumnLabelText(report);
			reportManipulator.RuntimeInitSubreports(report);
			// The group parameters are set before the group sections are shown or hidden; both are
			// derived from the same GetGroupByColumns result, so they agree.
			SetReportGroupByParameters(param.GroupBy, report);
			ShowHideGroupSections(param, report);
			reportManipulator.RuntimeSetCurrencyFormatting(report);
			AlignRunningTotalFields(reportManipulator, report);

			reportManipulator.RuntimeUpdateReportColours(report);

			return reportManipulator;
		}

		/// <summary>
		/// Writes the GroupBy1 and GroupBy2 report parameters from the grouping columns. Example:
		/// groupBy 1 sets GroupBy1 to "TaxingSchemeName" and GroupBy2 to "". Any other value sets
		/// both to the empty string, so each parameter receives a value on every call.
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
		/// An overridable step that by default passes straight through to the manipulator, so a
		/// subclass can change or skip the alignment without overriding all of PrepareReport.
		/// </summary>
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}
		#endregion Report Preparation

		#region Report Counting - Checking to make sure that the
		// user doesn't print too many columns
		private int _NumVisibleColumns;
		/// <summary>
		/// Holds the count from the last SetNumVisibleColumns run. The public setter lets callers
		/// change it, and DumpIntoGenericObject trusts whatever value is stored.
		/// </summary>
		public int NumVisibleColumns
		{
			get { return this._NumVisibleColumns; }
			set { this._NumVisibleColumns = value; }
		}

		/// <summary>
		/// Counts shown columns across the whole ColumnList, including columns removed by option
		/// flags if their IsShown is true. Example: 16 shown columns store 16 and then throw;
		/// exactly 15 is allowed.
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

			// The count is stored before the check, so NumVisibleColumns still holds the rejected
			// count after the exception.
			if (this._NumVisibleColumns > 15)
				throw new ReportTooManyColumnsException(15);
		}
		#endregion Report Counting

		#region Dump into a generic object
		/// <summary>
		/// Copies only the shown columns of one row into a GenericReportBO. CurrentColumn moves
		/// forward only for shown columns, so the values are packed into consecutive slots with no
		/// gaps. Example: with only OrderNumber, TaxingSchemeName and CuHTotal shown, they fill
		/// three consecutive slots in that order.
		/// </summary>
		public virtual GenericReportBO DumpIntoGenericObject(ReportPurchasingTax orig, int groupBy)
		{
			// The object is sized from NumVisibleColumns, so the count must match the number of
			// IsShown checks that pass below; SetColumnVisibility keeps the two in step.
			GenericReportBO gen = new GenericReportBO(NumVisibleColumns);
			
			// The index here is the enum value minus one, with ColumnList[0] being OrderNumber, so
			// these literal indexes must follow any change to the ReportColumns numbering.
			if (this.ColumnList[0].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.OrderNumber);
			}
			if (this.ColumnList[1].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorName);
			}
			if (this.ColumnList[2].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrOrderDate);
			}
			if (this.ColumnList[3].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrDatePaid);
			}
			if (this.ColumnList[4].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.Location);
			}
			if (this.ColumnList[5].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorOrderNumber);
			}
			if (this.ColumnList[6].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.TaxingSchemeName);
			}
			if (this.ColumnList[7].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PaymentTerms);
			}
			if (this.ColumnList[8].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCurrencyCode);
			}
			if (this.ColumnList[9].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PoCustom1);
			}
			if (this.ColumnList[10].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PoCustom2);
			}
			if (this.ColumnList[11].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PoCustom3);
			}
			if (this.ColumnList[12].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom1);
			}
			if (this.ColumnList[13].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom2);
			}
			if (this.ColumnList[14].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom3);
			}
			if (this.ColumnList[15].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom4);
			}
			if (this.ColumnList[16].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom5);
			}
			if (this.ColumnList[17].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom6);
			}
			if (this.ColumnList[18].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom7);
			}
			if (this.ColumnList[19].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom8);
			}
			if (this.ColumnList[20].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom9);
			}
			if (this.ColumnList[21].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorCustom10);
			}
			// From here on, each amount column stores both its formatted text and its numeric
			// value in the same slot, so the report can both display and total it.
			if (this.ColumnList[22].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHSubtotal);
				gen.SetCurrentNumeric(orig.NnCuHSubtotal);
			}
			if (this.ColumnList[23].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTax1);
				gen.SetCurrentNumeric(orig.NnCuHTax1);
			}
			if (this.ColumnList[24].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTax2);
				gen.SetCurrentNumeric(orig.NnCuHTax2);
			}
			if (this.ColumnList[25].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHExtra);
				gen.SetCurrentNumeric(orig.NnCuHExtra);
			}
			if (this.ColumnList[26].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHTotal);
				gen.SetCurrentNumeric(orig.NnCuHTotal);
			}
			if (this.ColumnList[27].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFSubtotal);
				gen.SetCurrentNumeric(orig.NnCuFSubtotal);
			}
			if (this.ColumnList[28].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTax1);
				gen.SetCurrentNumeric(orig.NnCuFTax1);
			}
			if (this.ColumnList[29].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTax2);
				gen.SetCurrentNumeric(orig.NnCuFTax2);
			}
			if (this.ColumnList[30].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFExtra);
				gen.SetCurrentNumeric(orig.NnCuFExtra);
			}
			if (this.ColumnList[31].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFTotal);
				gen.SetCurrentNumeric(orig.NnCuFTotal);
			}
			
			// Grouping data is filled only for the scheme grouping. For any other groupBy, the
			// group fields are left as the GenericReportBO constructor set them.
			if (groupBy == (int)GroupBy.TaxingSchemeName)
			{
				gen.GroupBy1 = orig.TaxingSchemeName;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			return gen;
		}
		#endregion

		#region Column Lookups
		
		/// <summary>
		/// Maps a column's enum name to its ReportColumns number. The string switch is
		/// case-sensitive, so "ordernumber" gives null. Example: "TaxingSchemeName" returns 7,
		/// matching ReportColumns.TaxingSchemeName.
		/// </summary>
		public virtual int? GetColumnNumber(string columnName)
		{
			switch(columnName)
			{
				case "OrderNumber":
					return 1;
				case "VendorName":
					return 2;
				case "OrderDate":
					return 3;
				case "DatePaid":
					return 4;
				case "Location":
					return 5;
				case "VendorOrderNumber":
					return 6;
				case "TaxingSchemeName":
					return 7;
				case "PaymentTerms":
					return 8;
				case "CurrencyId":
					return 9;
				case "PoCustom1":
					return 10;
				case "PoCustom2":
					return 11;
				case "PoCustom3":
					return 12;
				case "VendorCustom1":
					return 13;
				case "VendorCustom2":
					return 14;
				case "VendorCustom3":
					return 15;
				case "VendorCustom4":
					return 16;
				case "VendorCustom5":
					return 17;
				case "VendorCustom6":
					return 18;
				case "VendorCustom7":
					return 19;
				case "VendorCustom8":
					return 20;
				case "VendorCustom9":
					return 21;
				case "VendorCustom10":
					return 22;
				case "CuHSubtotal":
					return 23;
				case "CuHTax1":
					return 24;
				case "CuHTax2":
					return 25;
				case "CuHExtra":
					return 26;
				case "CuHTotal":
					return 27;
				case "CuFSubtotal":
					return 28;
				case "CuFTax1":
					return 29;
				case "CuFTax2":
					return 30;
				case "CuFExtra":
					return 31;
				case "CuFTotal":
					return 32;
				// Callers must handle a null return for unknown names or names with different
				// casing.
				default: // We return null if we can't find the column name
                    return null;
			}
		}
		
		/// <summary>
		/// Returns the column names to group on, outer level first. Only the scheme grouping is
		/// defined, giving one name, so the second group level is never used here. Every other
		/// value returns null, and both callers treat null as an empty array.
		/// </summary>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			if (groupBy == (int)GroupBy.TaxingSchemeName)
			{
				return new string[]
				{
					"TaxingSchemeName",
				};
			}
			else
			{
				return null;
			}
		}
		
		#endregion Column Lookups

		#region Get Report List
		/// <summary>
		/// Supplies the unsorted rows for a parameter set. PrepareReport calls it once per run,
		/// before sorting and visibility are applied.
		/// </summary>
		public abstract ReportPurchasingTaxList GetReportList(ReportPurchasingTaxParam pm);
		#endregion Get Report List
	}
}
