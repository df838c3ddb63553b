using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using CrystalDecisions.CrystalReports.Engine;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Base for the sales-by-product report. A subclass supplies GetReportList and may override the
	/// DoEnable methods to narrow the columns offered. Column objects hold per-run state in
	/// IsShown, so one instance should not prepare two reports at the same time.
	/// </summary>
	public abstract class GenReportSalesByProductInfo : IReportInfo
    {
		/// <summary>
		/// The logger is keyed on the concrete ReportSalesByProductInfo type, so log output from
		/// this base class appears under that name.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesByProductInfo));

		#region Enum GroupBy
		/// <summary>
		/// Used for the GroupBy list.
		/// </summary>
		public enum GroupBy
		{
			/// <summary>
			/// These numeric values are passed as the int groupBy used by GetGroupByColumns and
			/// DumpIntoGenericObject. Changing a value here means changing the matching branches
			/// there.
			/// </summary>
			[Description("Category, Product")]
			CategoryProduct = 1,
			[Description("Category")]
			Category = 2,
			[Description("Location")]
			Location = 3,
			[Description("Sales Rep")]
			SalesRep = 4,
			[Description("None")]
			None = 5
		}
		#endregion

		#region Enum ReportColumns
		/// <summary>
		/// Used to set and reference report columns.
		/// </summary>
		public enum ReportColumns
		{
			/// <summary>
			/// Enum values must stay contiguous from 1 in this order. GetColumn maps value N to
			/// ColumnList[N-1], DumpIntoGenericObject indexes ColumnList by position, and
			/// GetColumnNumber returns the same numbers.
			/// </summary>
			[ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3000, true, true, 0, false)]
			ItemNameDescription = 1,

			[ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
			CategoryOrder = 2,

			[ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1500, false, true, 0, false)]
			OrderDate = 3,
			
			[ReportColumn("CombinedDate", "StrCombinedDate", "CombinedDate", "Date", 1500, false, true, 0, false)]
			CombinedDate = 4,

			[ReportColumn("RequestShipDate", "StrRequestShipDate", "RequestShipDate", "Ship Date", 1500, false, true, 0, false)]
			RequestShipDate = 5,
			
			[ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "Order Number", 3000, false, true, 0, false)]
			OrderNumber = 6,

			[ReportColumn("SalesRep", "SalesRep", "SalesRep", "Sales Rep", 3000, true, true, 0, false)]
			SalesRep = 7,
			
			[ReportColumn("PONumber", "PONumber", "PONumber", "P.O. #", 1440, false, true, 0, false)]
			PONumber = 8,
			
			[ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
			Location = 9,

			[ReportColumn("CustomerName", "CustomerName", "CustomerName", "Customer", 3000, true, true, 0, false)]
			CustomerName = 10,
			
			[ReportColumn("PricingSchemeName", "PricingSchemeName", "PricingSchemeName", "Pricing/Currency", 1500, true, true, 0, false)]
			PricingSchemeName = 11,

			[ReportColumn("SoCustom1", "SoCustom1", "SoCustom1", "SoCustom1", 2000, true, true, 0, false, "SalesOrderCustom1")]
			SoCustom1 = 12,

			[ReportColumn("SoCustom2", "SoCustom2", "SoCustom2", "SoCustom2", 2000, true, true, 0, false, "SalesOrderCustom2")]
			SoCustom2 = 13,

			[ReportColumn("SoCustom3", "SoCustom3", "SoCustom3", "SoCustom3", 2000, true, true, 0, false, "SalesOrderCustom3")]
			SoCustom3 = 14,

			[ReportColumn("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
			ProductCustom1 = 15,
			[ReportColumn("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
			ProductCustom2 = 16,
			[ReportColumn("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
			ProductCustom3 = 17,
			[ReportColumn("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
			ProductCustom4 = 18,
			[ReportColumn("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
			ProductCustom5 = 19,
			[ReportColumn("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
			ProductCustom6 = 20,
			[ReportColumn("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
			ProductCustom7 = 21,
			[ReportColumn("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
			ProductCustom8 = 22,
			[ReportColumn("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
			ProductCustom9 = 23,
			[ReportColumn("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
			ProductCustom10 = 24,

			/// <summary>
			/// The numeric columns, SalesQuantity through CuHSalesProfit, also carry a numeric
			/// value in DumpIntoGenericObject, not only display text.
			/// </summary>
			[ReportColumn("SalesQuantity", "StrSalesQuantity", "SalesQuantity", "Quantity Sold", 1500, false, false, 1, true)]
			SalesQuantity = 25,
			
			[ReportColumn("CuHRevenue", "StrCuHRevenue", "CuHRevenue", "Sales Amount", 1500, false, false, 2, true)]
			CuHRevenue = 26,
			
			[ReportColumn("CuFRevenue", "StrCuFRevenue", "CuFRevenue", "Sales Amount (Foreign)", 1500, false, false, 0, true)]
			CuFRevenue = 27,
			
			[ReportColumn("CuHSalesCost", "StrCuHSalesCost", "CuHSalesCost", "Sales Cost", 1500, false, false, 2, true)]
			CuHSalesCost = 28,

			[ReportColumn("CuHSalesProfit", "StrCuHSalesProfit", "CuHSalesProfit", "Sales Profit", 1500, false, false, 2, true)]
			CuHSalesProfit = 29
		}
		#endregion

		#region Protected
		private ReportParamColumn[] columnList;
		private EnumDisplay[] groupByList;
		/// <summary>
		/// List of all Columns that are available from the UI after taking into consideration the User Settings.
		/// </summary>
		protected ReportParamColumn[] optionFilteredColumnList;
		/// <summary>
		/// This is set only by SetNumVisibleColumns and sizes every GenericReportBO, so it must be
		/// current before rows are dumped.
		/// </summary>
		private int _NumVisibleColumns;
		#endregion

		#region abstract methods
		/// <summary>
		/// Supplies the unsorted rows for one run. PrepareReport calls it once per report.
		/// </summary>
		public abstract ReportSalesByProductList GetReportList(ReportSalesByProductParam pm);
		#endregion

		#region Constructors
		protected GenReportSalesByProductInfo()
		{
		}
		#endregion

        #region Columns
		/// <summary>
		/// Gets the Columns that are available.
		/// </summary>
		public ReportParamColumn[] ColumnList
		{
			get
			{
				// The column array is built once and then reused. IsShown flags set on one run
				// remain until SetColumnVisibility overwrites them.
				if (columnList == null)
				{
					columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
				}
				return columnList;
			}
		}
		
		/// <summary>
		/// Gets the current column. Does not test if value is valid.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public ReportParamColumn GetColumn(object value)
		{
			// The cast expects a ReportColumns value or a boxed int. Any other boxed type throws
			// InvalidCastException here.
			int i = (int)value;
			// Values outside 1..ColumnList.Length give null, not an exception. Callers in this
			// class dereference the result directly, so they pass only ReportColumns members.
			if(!(1 <= i && i <= ColumnList.Length))
			{
				return null;
			}
			// This relies on ColumnList being ordered as the enum. For example, CategoryOrder = 2
			// reads ColumnList[1].
			return ColumnList[i-1];
		}
		#endregion

        #region GroupByList
		/// <summary>
		/// Gets the Groupings that are available.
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

		#region ReportType
		public virtual EnumReports.Enum ReportType
		{
			get	{ return EnumReports.Enum.SalesByProductDetails; }
		}
		#endregion
		
		#region Report File
		public virtual string ReportFileName
		{
			get { return ("SalesByProduct.rpt"); }
		}

		public virtual string ReportDirectory
		{
			get { return ("Reports"); }
		}
		#endregion

        #region ReportFile
		public virtual string ReportFile
		{
			get
			{
				// With the defaults this gives "Reports/SalesByProduct.rpt", using a forward slash
				// whatever the platform.
				return (String.Format("{0}/{1}", ReportDirectory, ReportFileName));
			}
		}
		#endregion

		#region Column Visibility
		/// <summary>
		/// Sets the visibility of all the columns before they get put into the Generic List behind the Report
		/// </summary>
		/// <param name="pm"></param>
		public virtual void SetColumnVisibility(ReportSalesByProductParam pm)
		{
			// Every column is assigned on each call, so flags from an earlier run never carry
			// over.
			GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
			GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
			GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
			GetColumn(ReportColumns.CombinedDate).IsShown = pm.ShowCombinedDate;
			GetColumn(ReportColumns.RequestShipDate).IsShown = pm.ShowRequestShipDate;
			GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
			GetColumn(ReportColumns.SalesRep).IsShown = pm.ShowSalesRep;
			GetColumn(ReportColumns.PONumber).IsShown = pm.ShowPONumber;
			GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
			GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;
			GetColumn(ReportColumns.PricingSchemeName).IsShown = pm.ShowPricingSchemeName;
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
			GetColumn(ReportColumns.SalesQuantity).IsShown = pm.ShowSalesQuantity;
			GetColumn(ReportColumns.CuHRevenue).IsShown = pm.ShowCuHRevenue;
			GetColumn(ReportColumns.CuFRevenue).IsShown = pm.ShowCuFRevenue;
			GetColumn(ReportColumns.CuHSalesCost).IsShown = pm.ShowCuHSalesCost;
			GetColumn(ReportColumns.CuHSalesProfit).IsShown = pm.ShowCuHSalesProfit;
			// The count comes last so it sees all the new flags. It throws if more than fifteen
			// are shown.
			SetNumVisibleColumns();
		}
		#endregion

		#region ShowHideGroupSections
		/// <summary>
		/// Lets subclasses show/hide various sections depending on groupBy.
		/// </summary>
		/// <param name="pm"></param>
		/// <param name="report"></param>
		public virtual void ShowHideGroupSections(ReportSalesByProductParam pm, ReportDocument report)
		{
			// The .rpt must contain all four named sections, or the Sections indexer lookup fails.
			String[] groupByColumns = GetGroupByColumns(pm.GroupBy);
			if (groupByColumns == null) groupByColumns = new string[0];
			// Grouping 1 has two keys and shows both levels. Groupings 2 to 4 have one key and
			// suppress level 2. Grouping 5 has no key and suppresses both levels.
			bool groupBy1 = (groupByColumns.Length >= 1);
			bool groupBy2 = (groupByColumns.Length >= 2);
			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !groupBy1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !groupBy1;
			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !groupBy2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !groupBy2;
		}
		#endregion

        #region Visible Options
		#region Enable Methods
        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableItemNameDescription()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableCategoryOrder()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableOrderDate()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableCombinedDate()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableRequestShipDate()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableOrderNumber()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableSalesRep()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnablePONumber()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableLocation()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableCustomerName()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnablePricingSchemeName()  { return true; }

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableSoCustom1()
		{
		    // This reads the global custom-field settings on every call, so the result can change
		    // between calls. Cached lists need RefreshOptionFilteredColumnList to follow such
		    // changes.
		    return CustomFields.Instance.SalesOrderCustom1;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableSoCustom2()
		{
		    return CustomFields.Instance.SalesOrderCustom2;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableSoCustom3()
		{
		    return CustomFields.Instance.SalesOrderCustom3;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom1()
		{
		    return CustomFields.Instance.ProductCustom1;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom2()
		{
		    return CustomFields.Instance.ProductCustom2;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom3()
		{
		    return CustomFields.Instance.ProductCustom3;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom4()
		{
		    return CustomFields.Instance.ProductCustom4;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom5()
		{
		    return CustomFields.Instance.ProductCustom5;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom6()
		{
		    return CustomFields.Instance.ProductCustom6;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom7()
		{
		    return CustomFields.Instance.ProductCustom7;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom8()
		{
		    return CustomFields.Instance.ProductCustom8;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom9()
		{
		    return CustomFields.Instance.ProductCustom9;
		}

		/// <summary>
		/// Decides visibility based on CustomFields.
		/// </summary>
		public virtual bool DoEnableProductCustom10()
		{
		    return CustomFields.Instance.ProductCustom10;
		}

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableSalesQuantity()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableCuHRevenue()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableCuFRevenue()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableCuHSalesCost()  { return true; }

        /// <summary>
        /// Lets subclasses decide whether this column is visible.
        /// </summary>
        public virtual bool DoEnableCuHSalesProfit()  { return true; }
		#endregion
		#endregion
		
		#region GetOptionFilteredColumnList
		/// <summary>
		/// Creates the list of enabled columns used by the Param (GUI).
		/// </summary>
		/// <returns></returns>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			// The list keeps enum order and omits disabled columns. The UI therefore sees the
			// enabled columns in the same order as the report.
			List<ReportParamColumn> newList = new List<ReportParamColumn>();
			
			ReportParamColumn[] arrayTemp = ColumnList;
            if (DoEnableItemNameDescription())  { newList.Add(GetColumn(ReportColumns.ItemNameDescription)); }
            if (DoEnableCategoryOrder())  { newList.Add(GetColumn(ReportColumns.CategoryOrder)); }
            if (DoEnableOrderDate())  { newList.Add(GetColumn(ReportColumns.OrderDate)); }
            if (DoEnableCombinedDate())  { newList.Add(GetColumn(ReportColumns.CombinedDate)); }
            if (DoEnableRequestShipDate())  { newList.Add(GetColumn(ReportColumns.RequestShipDate)); }
            if (DoEnableOrderNumber())  { newList.Add(GetColumn(ReportColumns.OrderNumber)); }
            if (DoEnableSalesRep())  { newList.Add(GetColumn(ReportColumns.SalesRep)); }
            if (DoEnablePONumber())  { newList.Add(GetColumn(ReportColumns.PONumber)); }
            if (DoEnableLocation())  { newList.Add(GetColumn(ReportColumns.Location)); }
            if (DoEnableCustomerName())  { newList.Add(GetColumn(ReportColumns.CustomerName)); }
            if (DoEnablePricingSchemeName())  { newList.Add(GetColumn(ReportColumns.PricingSchemeName)); }
			if(DoEnableSoCustom1()) { newList.Add(GetColumn(ReportColumns.SoCustom1)); }
			if(DoEnableSoCustom2()) { newList.Add(GetColumn(ReportColumns.SoCustom2)); }
			if(DoEnableSoCustom3()) { newList.Add(GetColumn(ReportColumns.SoCustom3)); }
			if(DoEnableProductCustom1()) { newList.Add(GetColumn(ReportColumns.ProductCustom1)); }
			if(DoEnableProductCustom2()) { newList.Add(GetColumn(ReportColumns.ProductCustom2)); }
			if(DoEnableProductCustom3()) { newList.Add(GetColumn(ReportColumns.ProductCustom3)); }
			if(DoEnableProductCustom4()) { newList.Add(GetColumn(ReportColumns.ProductCustom4)); }
			if(DoEnableProductCustom5()) { newList.Add(GetColumn(ReportColumns.ProductCustom5)); }
			if(DoEnableProductCustom6()) { newList.Add(GetColumn(ReportColumns.ProductCustom6)); }
			if(DoEnableProductCustom7()) { newList.Add(GetColumn(ReportColumns.ProductCustom7)); }
			if(DoEnableProductCustom8()) { newList.Add(GetColumn(ReportColumns.ProductCustom8)); }
			if(DoEnableProductCustom9()) { newList.Add(GetColumn(ReportColumns.ProductCustom9)); }
			if(DoEnableProductCustom10()) { newList.Add(GetColumn(ReportColumns.ProductCustom10)); }
            if (DoEnableSalesQuantity())  { newList.Add(GetColumn(ReportColumns.SalesQuantity)); }
            if (DoEnableCuHRevenue())  { newList.Add(GetColumn(ReportColumns.CuHRevenue)); }
            if (DoEnableCuFRevenue())  { newList.Add(GetColumn(ReportColumns.CuFRevenue)); }
            if (DoEnableCuHSalesCost())  { newList.Add(GetColumn(ReportColumns.CuHSalesCost)); }
            if (DoEnableCuHSalesProfit()) { newList.Add(GetColumn(ReportColumns.CuHSalesProfit)); }
			return (newList.ToArray());
		}
		#endregion
		
		#region RefreshOptionFilteredColumnList
		/// <summary>
		/// Used when we do something that changes the internals of the Report.
		/// e.g. displays a different set of UI columns that the user can choose.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
		{
			// This rebuilds the cached list eagerly. The OptionFilteredColumnList getter only
			// builds it when nothing is cached yet.
			optionFilteredColumnList = GetOptionFilteredColumnList();
		}
		#endregion
		
		#region RefreshColumnNames
		/// <summary>
		/// Call this when we have done something that changes
		/// which columns are visible/invisible etc. i.e.
		/// after we have finished a Lazy-load of OptionFilteredColumnList.
		/// </summary>
		public void RefreshColumnNames()
		{
			foreach (ReportParamColumn col in ColumnList)
			{
				// Each column re-reads its display name, for example a renamed custom field,
				// without rebuilding the column array.
				col.RefreshColumnName();
			}
		}
		#endregion

        #region OptionFilteredColumnList
		/// <summary>
		/// List of all Columns that are available from the UI after taking into consideration the User Settings.
		/// </summary>
		public virtual ReportParamColumn[] OptionFilteredColumnList
		{
			get
			{
				// Built on first use and then kept until RefreshOptionFilteredColumnList replaces
				// it.
				if (optionFilteredColumnList == null)
				{
					optionFilteredColumnList = GetOptionFilteredColumnList();
				}
				return optionFilteredColumnList;
			}
		}
		#endregion

		#region RefreshParamEnabledColumns
		/// <summary>
		/// Sets the "enabled" columns in the parameters,
		/// based on the specific ReportInfo subclass.
		/// </summary>
		/// <param name="param"></param>
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			// cast from IReportParam to ReportSalesByProductParam
			if (!(param is ReportSalesByProductParam)) { return; }
			// Any other IReportParam is ignored without error.
			RefreshParamEnabledColumns(param as ReportSalesByProductParam);
		}

		/// <summary>
		/// Sets the "enabled" columns in the parameters,
		/// based on the specific ReportInfo subclass.
		/// </summary>
		/// <param name="param"></param>
		public virtual void RefreshParamEnabledColumns(ReportSalesByProductParam param)
		{
            // A disabled column is also forced to not shown. Without this, a choice kept from an
            // earlier session could still print a column the user can no longer see or untick.
            param.EnableShowItemNameDescription = DoEnableItemNameDescription();
            if (!DoEnableItemNameDescription()) { param.ShowItemNameDescription = false; }
            param.EnableShowCategoryOrder = DoEnableCategoryOrder();
            if (!DoEnableCategoryOrder()) { param.ShowCategoryOrder = false; }
            param.EnableShowOrderDate = DoEnableOrderDate();
            if (!DoEnableOrderDate()) { param.ShowOrderDate = false; }
            param.EnableShowCombinedDate = DoEnableCombinedDate();
            if (!DoEnableCombinedDate()) { param.ShowCombinedDate = false; }
            param.EnableShowRequestShipDate = DoEnableRequestShipDate();
            if (!DoEnableRequestShipDate()) { param.ShowRequestShipDate = false; }
            param.EnableShowOrderNumber = DoEnableOrderNumber();
            if (!DoEnableOrderNumber()) { param.ShowOrderNumber = false; }
            param.EnableShowSalesRep = DoEnableSalesRep();
            if (!DoEnableSalesRep()) { param.ShowSalesRep = false; }
            param.EnableShowPONumber = DoEnablePONumber();
            if (!DoEnablePONumber()) { param.ShowPONumber = false; }
            param.EnableShowLocation = DoEnableLocation();
            if (!DoEnableLocation()) { param.ShowLocation = false; }
            param.EnableShowCustomerName = DoEnableCustomerName();
            if (!DoEnableCustomerName()) { param.ShowCustomerName = false; }
            param.EnableShowPricingSchemeName = DoEnablePricingSchemeName();
            if (!DoEnablePricingSchemeName()) { param.ShowPricingSchemeName = false; }
			param.EnableShowSoCustom1 = DoEnableSoCustom1();
			if(!DoEnableSoCustom1()) { param.ShowSoCustom1 = false; }
			param.EnableShowSoCustom2 = DoEnableSoCustom2();
			if(!DoEnableSoCustom2()) { param.ShowSoCustom2 = false; }
			param.EnableShowSoCustom3 = DoEnableSoCustom3();
			if(!DoEnableSoCustom3()) { param.ShowSoCustom3 = false; }
			param.EnableShowProductCustom1 = DoEnableProductCustom1();
			if(!DoEnableProductCustom1()) { param.ShowProductCustom1 = false; }
			param.EnableShowProductCustom2 = DoEnableProductCustom2();
			if(!DoEnableProductCustom2()) { param.ShowProductCustom2 = false; }
			param.EnableShowProductCustom3 = DoEnableProductCustom3();
			if(!DoEnableProductCustom3()) { param.ShowProductCustom3 = false; }
			param.EnableShowProductCustom4 = DoEnableProductCustom4();
			if(!DoEnableProductCustom4()) { param.ShowProductCustom4 = false; }
			param.EnableShowProductCustom5 = DoEnableProductCustom5();
			if(!DoEnableProductCustom5()) { param.ShowProductCustom5 = false; }
			param.EnableShowProductCustom6 = DoEnableProductCustom6();
			if(!DoEnableProductCustom6()) { param.ShowProductCustom6 = false; }
			param.EnableShowProductCustom7 = DoEnableProductCustom7();
			if(!DoEnableProductCustom7()) { param.ShowProductCustom7 = false; }
			param.EnableShowProductCustom8 = DoEnableProductCustom8();
			if(!DoEnableProductCustom8()) { param.ShowProductCustom8 = false; }
			param.EnableShowProductCustom9 = DoEnableProductCustom9();
			if(!DoEnableProductCustom9()) { param.ShowProductCustom9 = false; }
			param.EnableShowProductCustom10 = DoEnableProductCustom10();
			if(!DoEnableProductCustom10()) { param.ShowProductCustom10 = false; }
            param.EnableShowSalesQuantity = DoEnableSalesQuantity();
            if (!DoEnableSalesQuantity()) { param.ShowSalesQuantity = false; }
            param.EnableShowCuHRevenue = DoEnableCuHRevenue();
            if (!DoEnableCuHRevenue()) { param.ShowCuHRevenue = false; }
            param.EnableShowCuFRevenue = DoEnableCuFRevenue();
            if (!DoEnableCuFRevenue()) { param.ShowCuFRevenue = false; }
            param.EnableShowCuHSalesCost = DoEnableCuHSalesCost();
            if (!DoEnableCuHSalesCost()) { param.ShowCuHSalesCost = false; }
            param.EnableShowCuHSalesProfit = DoEnableCuHSalesProfit();
            if (!DoEnableCuHSalesProfit()) { param.ShowCuHSalesProfit = false; }
		}
		#endregion
		
		#region GetSortedList
		/// <summary>
		/// Sort keys apply in order: SortBy1 first, and later keys break ties only. A null key is
		/// skipped, so with no keys the comparator gets an empty list.
		/// </summary>
		public virtual List<ReportSalesByProduct> GetSortedList(ReportSalesByProductParam pm, ReportSalesByProductList reportList)
		{
			List<ReportSalesByProduct> sortedList = reportList.ExportToList();
			List<ReportComparator<ReportSalesByProduct>.PropertyAndDirection> coll = new List<ReportComparator<ReportSalesByProduct>.PropertyAndDirection>();
			// Each non-null key must be a valid column value. GetColumn returns null otherwise,
			// and the property read on the next lines would throw.
			if (pm.SortBy1 != null)
				coll.Add(new ReportComparator<ReportSalesByProduct>.PropertyAndDirection(
				         	GetColumn(pm.SortBy1).SortPropertyName,
				         	GetColumn(pm.SortBy1).SortAsc));
			if (pm.SortBy2 != null)
				coll.Add(new ReportComparator<ReportSalesByProduct>.PropertyAndDirection(
				         	GetColumn(pm.SortBy2).SortPropertyName,
				         	GetColumn(pm.SortBy2).SortAsc));
			if (pm.SortBy3 != null)
				coll.Add(new ReportComparator<ReportSalesByProduct>.PropertyAndDirection(
				         	GetColumn(pm.SortBy3).SortPropertyName,
				         	GetColumn(pm.SortBy3).SortAsc));
			sortedList.Sort(new ReportComparator<ReportSalesByProduct>(coll));
			return (sortedList);
		}
		#endregion

        #region New Param
		/// <summary>
		/// Creates a new Param object so we can plug it into GUI.
		/// </summary>
		/// <returns></returns>
		public virtual IReportParam GetNewParamObject()
		{
			return new ReportSalesByProductParam();
		}
		#endregion

        #region PrepareReport
		/// <summary>
		/// Crystal Reports calls this method via Reflection
		/// in order to pass Params to the Crystal Report.
		/// </summary>
		/// <param name="param"></param>
		/// <param name="report"></param>
		public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			// cast from IReportParam to ReportSalesByProductParam
			if (!(param is ReportSalesByProductParam)) { return; }
			// Any other IReportParam is ignored and nothing is prepared.
			PrepareReport(param as ReportSalesByProductParam, report);
		}

		/// <summary>
		/// Crystal Reports calls this method via Reflection
		/// in order to pass Params to the Crystal Report.
		/// </summary>
		/// <param name="param"></param>
		/// <param name="report"></param>
		public virtual ReportManipulator PrepareReport(ReportSalesByProductParam param, ReportDocument report)
		{
			// Set Page Orientation.
			report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation;
			// The default set just above is always overwritten by one of these two branches.
			if(param.IsLandscape)
			{
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
			}
			else
			{
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
			}

			// create this AFTER we set the printOptions.Orientation above
			ReportManipulator reportManipulator = new ReportManipulator(ColumnList as IEnumerable<ReportParamColumn>, report);

			// create the List first.
			ReportSalesByProductList reportList = GetReportList(param);

			// sort the list
			List<ReportSalesByProduct> sortedList = GetSortedList(param, reportList);

			// set col.IsShown on all the Columns
			SetColumnVisibility(param);
			
			// create the generic list
			List<GenericReportBO> genericReportList = new List<GenericReportBO>();	
			// SetColumnVisibility has already run by this point. Each row is packed using the
			// current IsShown flags and NumVisibleColumns.
			foreach (ReportSalesByProduct orig in sortedList)
			{
				// this is where we choose which columns will be visible
				genericReportList.Add(DumpIntoGenericObject(orig, param.GroupBy));
			}

			// pass generic list to Crystal Report
			report.SetDataSource(genericReportList);
			
			// The flag says whether there are any rows, so an empty report can be laid out
			// differently from a filled one.
			reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, (sortedList.Count > 0));
			reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
			// This comes after the widths and shown columns are applied, so the columns it hides
			// are those left unused.
			reportManipulator.RuntimeHideExtraColumns(report);

			reportManipulator.RuntimeSetColumnLabelText(report);
			reportManipulator.RuntimeInitSubreports(report);
			// The group parameters and sections are set after the data source, and they must agree
			// with the GroupBy values each row received in DumpIntoGenericObject.
			SetReportGroupByParameters(param.GroupBy, report);
			ShowHideGroupSections(param, report);
			reportManipulator.RuntimeSetCurrencyFormatting(report);
			AlignRunningTotalFields(reportManipulator, report);
			reportManipulator.RuntimeUpdateReportColours(report);

			return (reportManipulator);
		}
		#endregion

        #region SetReportGroupByParameters
		/// <summary>
		/// This setting is used to determine if we want to showGroup information.
		/// </summary>
		public virtual void SetReportGroupByParameters(
			int groupBy,
			ReportDocument report)
		{
			string[] col = GetGroupByColumns(groupBy);
			// An unknown groupBy value gives null from GetGroupByColumns. It is treated here like
			// grouping 5, and both parameters become empty strings.
			if (col == null) { col = new string[0]; }
			if (col.Length >= 1)
			{
				report.SetParameterValue("GroupBy1", col[0]);
			}
			else
			{
				// The parameter is always given a value, because an unset report parameter would
				// be prompted for or rejected when the report runs.
				report.SetParameterValue("GroupBy1", "");
			}
			if (col.Length >= 2)
			{
				report.SetParameterValue("GroupBy2", col[1]);
			}
			else
			{
				report.SetParameterValue("GroupBy2", "");
			}
		}
		#endregion
		
		#region AlignRunningTotalFields
		/// <summary>
		/// Lets subclasses align their RunningTotal fields in active reports.
		/// </summary>
		/// <param name="reportManipulator"></param>
		/// <param name="report"></param>
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}
		#endregion
		
	    #region NumVisibleColumns Property
        /// <summary>
        /// Gets and sets the number of visible columns.
        /// </summary>
        public int NumVisibleColumns
        {
            get { return (_NumVisibleColumns); }
            set { _NumVisibleColumns = value; }
        }
		#endregion

		#region SetNumVisibleColumns
		/// <summary>
		/// Retrieves the number of columns that are marked as IsShown.
		/// </summary>
		private void SetNumVisibleColumns()
		{
			int num = 0;
			foreach (ReportParamColumn reportCol in ColumnList)
			{
				if(reportCol.IsShown)
				{
					num++;
				}
			}
			_NumVisibleColumns = num;
			// Columns are counted first and the check comes after. NumVisibleColumns is therefore
			// already set to the too-large count when the exception is thrown.
			if (_NumVisibleColumns > 15)
			{
				throw new ReportTooManyColumnsException(15);
			}
		}
		#endregion
		
		#region DumpIntoGenericObject
		/// <summary>
		/// Copies all of the fields from the original object into a new Generic Object
		/// that has been initialised with the correct number of columns.
		/// </summary>
		/// <param name="orig"></param>
		/// <returns></returns>
		public virtual GenericReportBO DumpIntoGenericObject(ReportSalesByProduct orig, int groupBy)
		{
			// Shown columns are packed left in enum order. For example, if only Item and Sales
			// Amount are shown, they take the first and second slots, not slots 1 and 26.
			GenericReportBO generic = new GenericReportBO(NumVisibleColumns);
			// The ColumnList indices here are the enum values minus one and must follow the
			// ReportColumns order.
			if(ColumnList[0].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ItemNameDescription); }
			if(ColumnList[1].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.CategoryName); }
			if(ColumnList[2].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.StrOrderDate); }
			if(ColumnList[3].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.StrCombinedDate); }
			if(ColumnList[4].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.StrRequestShipDate); }
			if(ColumnList[5].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.OrderNumber); }
			if(ColumnList[6].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.SalesRep); }
			if(ColumnList[7].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.PONumber); }
			if(ColumnList[8].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.Location); }
			if(ColumnList[9].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.CustomerName); }
			if(ColumnList[10].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.PricingSchemeName); }
			if(ColumnList[11].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.SoCustom1); }
			if(ColumnList[12].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.SoCustom2); }
			if(ColumnList[13].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.SoCustom3); }
			if(ColumnList[14].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom1); }
			if(ColumnList[15].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom2); }
			if(ColumnList[16].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom3); }
			if(ColumnList[17].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom4); }
			if(ColumnList[18].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom5); }
			if(ColumnList[19].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom6); }
			if(ColumnList[20].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom7); }
			if(ColumnList[21].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom8); }
			if(ColumnList[22].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom9); }
			if(ColumnList[23].IsShown) { generic.CurrentColumn += 1; generic.SetCurrentData(orig.ProductCustom10); }
			if(ColumnList[24].IsShown)
			{
				generic.CurrentColumn += 1;
				generic.SetCurrentData(orig.StrSalesQuantity);
				// Numeric columns keep both the formatted text and the raw number in the same
				// slot, presumably so the report can total the number while printing the text.
				generic.SetCurrentNumeric(orig.NnSalesQuantity);
			}
			if(ColumnList[25].IsShown)
			{
				generic.CurrentColumn += 1;
				generic.SetCurrentData(orig.StrCuHRevenue);
				generic.SetCurrentNumeric(orig.NnCuHRevenue);
			}
			if(ColumnList[26].IsShown)
			{
				generic.CurrentColumn += 1;
				generic.SetCurrentData(orig.StrCuFRevenue);
				generic.SetCurrentNumeric(orig.NnCuFRevenue);
			}
			if(ColumnList[27].IsShown)
			{
				generic.CurrentColumn += 1;
				generic.SetCurrentData(orig.StrCuHSalesCost);
				generic.SetCurrentNumeric(orig.NnCuHSalesCost);
			}
			if(ColumnList[28].IsShown)
			{
				generic.CurrentColumn += 1;
				generic.SetCurrentData(orig.StrCuHSalesProfit);
				generic.SetCurrentNumeric(orig.NnCuHSalesProfit);
			}

            // set UnderLine hidden fields
			if (groupBy == (int)GroupBy.CategoryProduct)
			{
				// Grouping 1 keys on StrCategoryOrder but displays CategoryName. Categories are
				// grouped and ordered by their order value while their names are printed.
				generic.GroupBy1 = orig.StrCategoryOrder;
				generic.GroupBy2 = orig.ItemNameDescription;
				generic.GroupByDisplay1 = orig.CategoryName;
				generic.GroupByDisplay2 = orig.ItemNameDescription;
			}
			if (groupBy == (int)GroupBy.Category)
			{
				generic.GroupBy1 = orig.StrCategoryOrder;
				generic.GroupByDisplay1 = orig.CategoryName;
			}
			if (groupBy == (int)GroupBy.Location)
			{
				// Location and sales-rep groupings key and display on the same text. GroupBy2 is
				// not set by these branches.
				generic.GroupBy1 = orig.Location;
				generic.GroupByDisplay1 = generic.GroupBy1;
				generic.GroupByDisplay2 = generic.GroupBy2;
			}
			if (groupBy == (int)GroupBy.SalesRep)
			{
				generic.GroupBy1 = orig.SalesRep;
				generic.GroupByDisplay1 = generic.GroupBy1;
				generic.GroupByDisplay2 = generic.GroupBy2;
			}
			return (generic);
		}
		#endregion

        #region GetColumnNumber
		/// <summary>
		/// Gets the Column Number in the Report.
		/// It returns NULL if the field is NOT in the Report.
		/// </summary>
		/// <param name="columnName">The Column name.</param>
		/// <returns>The Column number in the Report, NULL if not in Report.</returns>
		public virtual int? GetColumnNumber(string columnName)
		{
			// The numbers match the ReportColumns enum values. Any other name, including ones that
			// differ only in case, gives null.
			switch (columnName)
			{
				case "ItemNameDescription": return 1;
				case "CategoryOrder": return 2;
				case "OrderDate": return 3;
				case "CombinedDate": return 4;
				case "RequestShipDate": return 5;
				case "OrderNumber": return 6;
				case "SalesRep": return 7;
				case "PONumber": return 8;
				case "Location": return 9;
				case "CustomerName": return 10;
				case "PricingSchemeName": return 11;
				case "SoCustom1": return 12;
				case "SoCustom2": return 13;
				case "SoCustom3": return 14;
				case "ProductCustom1": return 15;
				case "ProductCustom2": return 16;
				case "ProductCustom3": return 17;
				case "ProductCustom4": return 18;
				case "ProductCustom5": return 19;
				case "ProductCustom6": return 20;
				case "ProductCustom7": return 21;
				case "ProductCustom8": return 22;
				case "ProductCustom9": return 23;
				case "ProductCustom10": return 24;
				case "SalesQuantity": return 25;
				case "CuHRevenue": return 26;
				case "CuFRevenue": return 27;
				case "CuHSalesCost": return 28;
				case "CuHSalesProfit": return 29;
				default: return (null);
			}
		}
		#endregion

		#region GetGroupByColumns
		/// <summary>
		/// Gets the List of columns that will be used for the Report GroupBy.
		/// This method is used to set the Parameters in the SubReport that check
		/// whether each row is in the same group as the one before it.
		/// The order they are specified depends on the type of report.
		/// </summary>
		/// <returns></returns>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			// The names are row property names and become the GroupBy1/GroupBy2 report parameters.
			// Grouping 1 gives two keys, groupings 2 to 4 give one, and grouping 5 gives an empty
			// array.
			if (groupBy == (int)GroupBy.CategoryProduct)
			{
				return ("StrCategoryOrder,ItemNameDescription".Split(','));
			}
			if (groupBy == (int)GroupBy.Category)
			{
				return ("StrCategoryOrder".Split(','));
			}
			if (groupBy == (int)GroupBy.Location)
			{
				return (new string[]{"Location"});
			}
			if (groupBy == (int)GroupBy.SalesRep)
			{
				return (new string[]{"SalesRep"});
			}
			if (groupBy == (int)GroupBy.None)
			{
				return (new string[]{});
			}
			// Any value outside 1 to 5 gives null, not an empty array.
			return (null);
		}
		#endregion
    }//end of class
}//end of namespace
