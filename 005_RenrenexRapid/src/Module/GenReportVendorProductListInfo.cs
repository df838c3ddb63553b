/*
 * Builds a vendor product list report in Crystal Reports whose columns can be configured.
 * Subclasses supply the rows through GetReportList. This base class decides which columns may be
 * offered and which are shown, sorts and groups the rows, and flattens each row into a
 * GenericReportBO for the report's data source. The column set comes from the ReportColumns enum,
 * whose values 1 to 29 double as one-based positions in the cached ColumnList, so GetColumn,
 * DumpIntoGenericObject and GetColumnNumber all depend on that enum order. PrepareReport drives
 * the flow: fetch, sort, apply visibility from the parameter object, dump rows, bind the data,
 * then adjust layout through ReportManipulator and the group methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using Renrenex.Rapid.Base;
using System.Linq;
using Csla.Data;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Abstract base for the vendor product list report. The ReportParamColumn objects held in
	/// ColumnList are shared mutable state: SetColumnVisibility writes their IsShown flags and
	/// NumVisibleColumns, and DumpIntoGenericObject later reads both. Visibility must therefore be
	/// applied before any row is dumped.
	/// </summary>
	public abstract class GenReportVendorProductListInfo : IReportInfo
	{
		#region Private Variables
		/// <summary>
		/// Lazily built cache of one ReportParamColumn per ReportColumns member, in enum order. It
		/// is filled on the first read of ColumnList and reused afterwards, so IsShown changes
		/// persist on these objects between calls.
		/// </summary>
		private ReportParamColumn[] columnList;
		/// <summary>
		/// Lazily built cache of display entries for the GroupBy enum, filled on the first read of
		/// GroupByList.
		/// </summary>
		private EnumDisplay[] groupByList;
		/// <summary>
		/// Cache of the columns the options allow, built by GetOptionFilteredColumnList. It is null
		/// until first read or refresh. It is protected so subclasses can reset or replace it.
		/// </summary>
		protected ReportParamColumn[] optionFilteredColumnList;

        //## When adding new column, update NumColumns property in GenReportItemListParam.cs ##

		#endregion

		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportVendorProductListInfo));

		#region Constructor(s)

		/// <summary>
		/// Protected because the class is abstract; a subclass must also implement GetReportList.
		/// </summary>
		protected GenReportVendorProductListInfo()
		{

		}

		#endregion
	
		#region IReportInfo Members

		public ReportParamColumn[] ColumnList
		{
			get
			{
				// Builds the columns once from the ReportColumns enum attributes. Later reads
				// return the same array, so every caller shares the same column objects.
				if (columnList == null)
				{
					columnList = ReportParamColumn.GetReportParamColumns(
						typeof(ReportColumns));
				}
				return columnList;
			}
		}

		#endregion

		/// <summary>
		/// Gets the column object corresponding to the given value from the 
		/// ReportColumns enum. eg GetColumn(ReportColumns.CategoryOrder) returns 
		/// the second ReportColumn object from the ColumnList (_id = 2)
		/// </summary>
		/// <param name="value">ReportColumns enum</param>
		/// <returns></returns>
		public ReportParamColumn GetColumn(object value)
		{
			// Unboxes the argument to int, so it must be a boxed int or a ReportColumns value
			// (unboxing an enum to its underlying int type is allowed). Any other boxed type
			// throws InvalidCastException.
			int comparison = (int)value;

			// Enum values are one-based while the array is zero-based. For example,
			// ReportColumns.VendorName = 3 maps to ColumnList[2]. Zero, negatives and values past
			// the array length give null rather than an exception.
			if (comparison <= 0 || comparison > this.ColumnList.Length) return null;
			return this.ColumnList[comparison - 1];
		}

		public EnumDisplay[] GroupByList
		{
			get
			{
				if (groupByList == null)
				{
					// The GroupBy enum is read once; later reads reuse this array.
					groupByList = EnumDisplay.GetEnumDisplayList(
						typeof(GroupBy));
				}
				return groupByList;
			}
		}

        /// <summary>
        /// The type of the report, as defined in EnumReports.cs
        /// </summary>
        public virtual EnumReports.Enum ReportType
		{
            get { return EnumReports.Enum.VendorProductList; }
		}

        /// <summary>
        /// The Crystal report file name, located inside the directory defined by
        /// the 'ReportDirectory' property (default 'Reports' directory inside the
        /// executable directory)
        /// </summary>
        public virtual string ReportFileName
        {
            get { return "VendorProductList.rpt"; }
        }

        /// <summary>
        /// The directory containing the Crystal report file defined in the
        /// 'ReportFileName' property (default 'Reports' directory inside the
        /// executable directory)
        /// </summary>
        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }

        /// <summary>
        /// The combination of ReportDirectory + ReportFileName
        /// </summary>
        public virtual string ReportFile
        {
            // Joins with a forward slash. For example, the defaults give
            // "Reports/VendorProductList.rpt". Overriding either part changes this result.
            get { return string.Format("{0}/{1}", ReportDirectory, ReportFileName); }
        }

        /// <summary>
        /// Hides the report columns that don't have the corresponding checkbox 
        /// ticked on the param screen. Only applies to columns where param.Show
        /// [columnName] is false. If param.Show[columnName] is true the visibility
        /// is not affected
        /// </summary>
        /// <param name="pm"></param>
        public virtual void SetColumnVisibility(ReportVendorProductListParam pm)
        {			
            // Copies each Show flag from the parameter object onto the matching shared column. Any
            // column not listed here keeps whatever IsShown value it already had.
            this.GetColumn(ReportColumns.ItemNameDescription).IsShown =
				pm.ShowItemNameDescription;
            this.GetColumn(ReportColumns.CategoryOrder).IsShown =
				pm.ShowCategoryOrder;
            this.GetColumn(ReportColumns.VendorName).IsShown =
				pm.ShowVendorName;
            this.GetColumn(ReportColumns.ProductCustom1).IsShown =
				pm.ShowProductCustom1;
            this.GetColumn(ReportColumns.ProductCustom2).IsShown =
				pm.ShowProductCustom2;
            this.GetColumn(ReportColumns.ProductCustom3).IsShown =
				pm.ShowProductCustom3;
            this.GetColumn(ReportColumns.ProductCustom4).IsShown =
				pm.ShowProductCustom4;
            this.GetColumn(ReportColumns.ProductCustom5).IsShown =
				pm.ShowProductCustom5;
            this.GetColumn(ReportColumns.ProductCustom6).IsShown =
				pm.ShowProductCustom6;
            this.GetColumn(ReportColumns.ProductCustom7).IsShown =
				pm.ShowProductCustom7;
            this.GetColumn(ReportColumns.ProductCustom8).IsShown =
				pm.ShowProductCustom8;
            this.GetColumn(ReportColumns.ProductCustom9).IsShown =
				pm.ShowProductCustom9;
            this.GetColumn(ReportColumns.ProductCustom10).IsShown =
				pm.ShowProductCustom10;
            this.GetColumn(ReportColumns.VendorCustom1).IsShown =
				pm.ShowVendorCustom1;
            this.GetColumn(ReportColumns.VendorCustom2).IsShown =
				pm.ShowVendorCustom2;
            this.GetColumn(ReportColumns.VendorCustom3).IsShown =
				pm.ShowVendorCustom3;
            this.GetColumn(ReportColumns.VendorCustom4).IsShown =
				pm.ShowVendorCustom4;
            this.GetColumn(ReportColumns.VendorCustom5).IsShown =
				pm.ShowVendorCustom5;
            this.GetColumn(ReportColumns.VendorCustom6).IsShown =
				pm.ShowVendorCustom6;
            this.GetColumn(ReportColumns.VendorCustom7).IsShown =
				pm.ShowVendorCustom7;
            this.GetColumn(ReportColumns.VendorCustom8).IsShown =
				pm.ShowVendorCustom8;
            this.GetColumn(ReportColumns.VendorCustom9).IsShown =
				pm.ShowVendorCustom9;
            this.GetColumn(ReportColumns.VendorCustom10).IsShown =
				pm.ShowVendorCustom10;
            this.GetColumn(ReportColumns.VendorItemCode).IsShown =
				pm.ShowVendorItemCode;
            this.GetColumn(ReportColumns.CuFVendorProductPrice).IsShown =
				pm.ShowCuFVendorProductPrice;
            this.GetColumn(ReportColumns.CuHVendorProductPrice).IsShown =
				pm.ShowCuHVendorProductPrice;
            this.GetColumn(ReportColumns.CuHUnitPrice).IsShown =
				pm.ShowCuHUnitPrice;
            this.GetColumn(ReportColumns.CuFUnitPrice).IsShown =
				pm.ShowCuFUnitPrice;
            this.GetColumn(ReportColumns.CuHUnitProfit).IsShown =
				pm.ShowCuHUnitProfit;


			//must call to correctly update field NumVisibleColumns
			SetNumVisibleColumns();
		}

		/// <summary>
		/// Suppresses Crystal group header and footer sections to match the number of group-by
		/// columns. For example, GroupBy.Category yields one column, so section 1 is shown and
		/// section 2 suppressed. GroupBy.None yields none, so both are suppressed.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportVendorProductListParam pm, ReportDocument report)
		{
			string[] GroupByArray = GetGroupByColumns(pm.GroupBy);
			// GetGroupByColumns returns null for a value outside the GroupBy enum. Treating null
			// as empty suppresses both group levels instead of throwing on Length.
			if (GroupByArray == null)
			{
				GroupByArray = new string[0];
			}

			bool showGroup1 = (GroupByArray.Length >= 1);
			// None of the three GroupBy options yields two columns, so the second group level
			// stays suppressed unless a subclass overrides GetGroupByColumns.
			bool showGroup2 = (GroupByArray.Length >= 2);

			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.
				EnableSuppress = !showGroup1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.
				EnableSuppress = !showGroup1;

			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.
				EnableSuppress = !showGroup2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.
				EnableSuppress = !showGroup2;
		}
		#region Checks whether columns are visible

		/// <summary>
		/// The DoEnable methods decide whether a column may be offered at all. Built-in columns
		/// return true; each custom column follows its CustomFields flag. Subclasses can override
		/// any of them. They feed both GetOptionFilteredColumnList and RefreshParamEnabledColumns,
		/// so those two always agree.
		/// </summary>
		public virtual bool DoEnableItemNameDescription()
		{
			return true;
		}

		public virtual bool DoEnableCategoryOrder()
		{
			return true;
		}

		public virtual bool DoEnableVendorName()
		{
			return true;
		}

		public virtual bool DoEnableProductCustom1()
		{
            // Read on every call rather than cached, so a change to CustomFields takes effect at
            // the next refresh.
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

		public virtual bool DoEnableVendorItemCode()
		{
			return true;
		}

		public virtual bool DoEnableCuFVendorProductPrice()
		{
			return true;
		}

		public virtual bool DoEnableCuHVendorProductPrice()
		{
			return true;
		}

		public virtual bool DoEnableCuHUnitPrice()
		{
			return true;
		}

		public virtual bool DoEnableCuFUnitPrice()
		{
			return true;
		}

		public virtual bool DoEnableCuHUnitProfit()
		{
			return true;
		}


		#endregion

		/// <summary>
		/// Gets the array of options that section is control can be 
		/// pulled from (specifically the ListBox on GenReportItemListSelTypes.cs), based 
		/// upon business logic, option settings and application info params (settings defined 
		/// in the Application Configuration National Options section).
		/// </summary>
		/// <returns></returns>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			// Collects only the columns whose DoEnable check passes, in ReportColumns order. For
			// example, with all custom fields disabled the result holds the 3 built-in text
			// columns, then VendorItemCode, then the 5 price columns: 9 entries.
			List<ReportParamColumn> list = new List<ReportParamColumn>();
            ReportParamColumn[] filtered = this.ColumnList;

            if (DoEnableItemNameDescription())
            {
                list.Add(this.GetColumn(ReportColumns.ItemNameDescription));
            }
            if (DoEnableCategoryOrder())
            {
                list.Add(this.GetColumn(ReportColumns.CategoryOrder));
            }
            if (DoEnableVendorName())
            {
                list.Add(this.GetColumn(ReportColumns.VendorName));
            }
            if (DoEnableProductCustom1())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom1));
            }
            if (DoEnableProductCustom2())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom2));
            }
            if (DoEnableProductCustom3())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom3));
            }
            if (DoEnableProductCustom4())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom4));
            }
            if (DoEnableProductCustom5())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom5));
            }
            if (DoEnableProductCustom6())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom6));
            }
            if (DoEnableProductCustom7())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom7));
            }
            if (DoEnableProductCustom8())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom8));
            }
            if (DoEnableProductCustom9())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom9));
            }
            if (DoEnableProductCustom10())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom10));
            }
            if (DoEnableVendorCustom1())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom1));
            }
            if (DoEnableVendorCustom2())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom2));
            }
            if (DoEnableVendorCustom3())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom3));
            }
            if (DoEnableVendorCustom4())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom4));
            }
            if (DoEnableVendorCustom5())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom5));
            }
            if (DoEnableVendorCustom6())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom6));
            }
            if (DoEnableVendorCustom7())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom7));
            }
            if (DoEnableVendorCustom8())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom8));
            }
            if (DoEnableVendorCustom9())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom9));
            }
            if (DoEnableVendorCustom10())
            {
                list.Add(this.GetColumn(ReportColumns.VendorCustom10));
            }
            if (DoEnableVendorItemCode())
            {
                list.Add(this.GetColumn(ReportColumns.VendorItemCode));
            }
            if (DoEnableCuFVendorProductPrice())
            {
                list.Add(this.GetColumn(ReportColumns.CuFVendorProductPrice));
            }
            if (DoEnableCuHVendorProductPrice())
            {
                list.Add(this.GetColumn(ReportColumns.CuHVendorProductPrice));
            }
            if (DoEnableCuHUnitPrice())
            {
                list.Add(this.GetColumn(ReportColumns.CuHUnitPrice));
            }
            if (DoEnableCuFUnitPrice())
            {
                list.Add(this.GetColumn(ReportColumns.CuFUnitPrice));
            }
            if (DoEnableCuHUnitProfit())
            {
                list.Add(this.GetColumn(ReportColumns.CuHUnitProfit));
            }

			// Returns a new array each time; the OptionFilteredColumnList cache only changes when
			// this result is assigned to it.
			return list.ToArray();
		}

		/// <summary>
		/// Call this to refresh the OptionFilteredColumnList 
		/// property, when options have been changed and you want 
		/// the list to be up-to-date
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
        {
            // Replaces the cache outright, so subclasses that override GetOptionFilteredColumnList
            // get their version here too.
            this.optionFilteredColumnList = this.GetOptionFilteredColumnList();
		}

        /// <summary>
        /// Updates the ReportParamColumn.DisplayName property
        /// (internationalization).
        /// </summary>
        public void RefreshColumnNames()
        {
            // Works on the shared cached columns, so the refreshed names are seen by every later
            // user of ColumnList, including a ReportManipulator built from it.
            ReportParamColumn[] columns = this.ColumnList;
            
            foreach (ReportParamColumn col in columns)
            {
                col.RefreshColumnName();
            }
        }

		/// <summary>
		/// Gets the list of columns that can be selected to be shown/hidden on 
		/// the report parameter input screen (inFlow.Report.Financials.ItemListParam.SelTypes)
		/// </summary>
		public virtual ReportParamColumn[] OptionFilteredColumnList
		{
			get
			{
				// Built on first access only. If options change later, the list stays stale until
				// RefreshOptionFilteredColumnList is called.
				if (this.optionFilteredColumnList == null)
				{
					this.optionFilteredColumnList = this.GetOptionFilteredColumnList();
				}
				return this.optionFilteredColumnList;
			}
		}

	    /// <summary>
		///  Refreshes which option filtered columns are being used, enabling and 
		/// disabling checkboxes on the option screen, etc.
		/// </summary>
		/// <param name="param"></param>
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			// Parameters of any other report type are ignored silently; nothing is changed on
			// them.
			if (!(param is ReportVendorProductListParam))
			{
				return;
			}

			// The cast is known to succeed after the type check, so this reaches the typed
			// overload instead of recursing into this one.
			this.RefreshParamEnabledColumns(param as ReportVendorProductListParam);
		}

        /// <summary>
        /// Refreshes which option filtered columns are being used, enabling and 
		/// disabling checkboxes on the option screen, etc.
        /// </summary>
        /// <param name="param"></param>
		public virtual void RefreshParamEnabledColumns(ReportVendorProductListParam param)
		{
			// For each column, the Enable flag follows the DoEnable check. A disabled column also
			// has its Show flag forced to false, so a value saved earlier cannot make it visible
			// in SetColumnVisibility or count against the 15-column limit.
			param.EnableShowItemNameDescription = DoEnableItemNameDescription();
			if (!DoEnableItemNameDescription()) param.ShowItemNameDescription = false;

			param.EnableShowCategoryOrder = DoEnableCategoryOrder();
			if (!DoEnableCategoryOrder()) param.ShowCategoryOrder = false;

			param.EnableShowVendorName = DoEnableVendorName();
			if (!DoEnableVendorName()) param.ShowVendorName = false;

			param.EnableShowProductCustom1 = DoEnableProductCustom1();
			if (!DoEnableProductCustom1()) param.ShowProductCustom1 = false;

			param.EnableShowProductCustom2 = DoEnableProductCustom2();
			if (!DoEnableProductCustom2()) param.ShowProductCustom2 = false;

			param.EnableShowProductCustom3 = DoEnableProductCustom3();
			if (!DoEnableProductCustom3()) param.ShowProductCustom3 = false;

			param.EnableShowProductCustom4 = DoEnableProductCustom4();
			if (!DoEnableProductCustom4()) param.ShowProductCustom4 = false;

			param.EnableShowProductCustom5 = DoEnableProductCustom5();
			if (!DoEnableProductCustom5()) param.ShowProductCustom5 = false;

			param.EnableShowProductCustom6 = DoEnableProductCustom6();
			if (!DoEnableProductCustom6()) param.ShowProductCustom6 = false;

			param.EnableShowProductCustom7 = DoEnableProductCustom7();
			if (!DoEnableProductCustom7()) param.ShowProductCustom7 = false;

			param.EnableShowProductCustom8 = DoEnableProductCustom8();
			if (!DoEnableProductCustom8()) param.ShowProductCustom8 = false;

			param.EnableShowProductCustom9 = DoEnableProductCustom9();
			if (!DoEnableProductCustom9()) param.ShowProductCustom9 = false;

			param.EnableShowProductCustom10 = DoEnableProductCustom10();
			if (!DoEnableProductCustom10()) param.ShowProductCustom10 = false;

			param.EnableShowVendorCustom1 = DoEnableVendorCustom1();
			if (!DoEnableVendorCustom1()) param.ShowVendorCustom1 = false;

			param.EnableShowVendorCustom2 = DoEnableVendorCustom2();
			if (!DoEnableVendorCustom2()) param.ShowVendorCustom2 = false;

			param.EnableShowVendorCustom3 = DoEnableVendorCustom3();
			if (!DoEnableVendorCustom3()) param.ShowVendorCustom3 = false;

			param.EnableShowVendorCustom4 = DoEnableVendorCustom4();
			if (!DoEnableVendorCustom4()) param.ShowVendorCustom4 = false;

			param.EnableShowVendorCustom5 = DoEnableVendorCustom5();
			if (!DoEnableVendorCustom5()) param.ShowVendorCustom5 = false;

			param.EnableShowVendorCustom6 = DoEnableVendorCustom6();
			if (!DoEnableVendorCustom6()) param.ShowVendorCustom6 = false;

			param.EnableShowVendorCustom7 = DoEnableVendorCustom7();
			if (!DoEnableVendorCustom7()) param.ShowVendorCustom7 = false;

			param.EnableShowVendorCustom8 = DoEnableVendorCustom8();
			if (!DoEnableVendorCustom8()) param.ShowVendorCustom8 = false;

			param.EnableShowVendorCustom9 = DoEnableVendorCustom9();
			if (!DoEnableVendorCustom9()) param.ShowVendorCustom9 = false;

			param.EnableShowVendorCustom10 = DoEnableVendorCustom10();
			if (!DoEnableVendorCustom10()) param.ShowVendorCustom10 = false;

			param.EnableShowVendorItemCode = DoEnableVendorItemCode();
			if (!DoEnableVendorItemCode()) param.ShowVendorItemCode = false;

			param.EnableShowCuFVendorProductPrice = DoEnableCuFVendorProductPrice();
			if (!DoEnableCuFVendorProductPrice()) param.ShowCuFVendorProductPrice = false;

			param.EnableShowCuHVendorProductPrice = DoEnableCuHVendorProductPrice();
			if (!DoEnableCuHVendorProductPrice()) param.ShowCuHVendorProductPrice = false;

			param.EnableShowCuHUnitPrice = DoEnableCuHUnitPrice();
			if (!DoEnableCuHUnitPrice()) param.ShowCuHUnitPrice = false;

			param.EnableShowCuFUnitPrice = DoEnableCuFUnitPrice();
			if (!DoEnableCuFUnitPrice()) param.ShowCuFUnitPrice = false;

			param.EnableShowCuHUnitProfit = DoEnableCuHUnitProfit();
			if (!DoEnableCuHUnitProfit()) param.ShowCuHUnitProfit = false;


        }

        /// <summary>
        /// Gets a List of ReportVendorProductList objects (IReportBO objects), after sorting 
        /// the list according to System params SortBy1, SortBy2 and SortBy3
        /// </summary>
        /// <param name="pm">The report parameter object</param>
        /// <param name="reportList">The object list of BO's</param>
        /// <returns></returns>
        public virtual List<ReportVendorProductList> GetSortedList(
			ReportVendorProductListParam pm, ReportVendorProductListList reportList)
		{
			// Convert to list
			List<ReportVendorProductList> list = reportList.ExportToList();

			 // Sort the list
			List<ReportComparator<ReportVendorProductList>.PropertyAndDirection> sortMembers =
				new List<ReportComparator<ReportVendorProductList>.PropertyAndDirection>();
			// Up to three sort keys are added in priority order; a null key is skipped. Each key
			// takes the property name and direction from the column's attributes, not from the
			// parameter object. For example, SortBy1 = VendorName and SortBy2 =
			// ItemNameDescription sorts by vendor, then item within each vendor.
			if (pm.SortBy1 != null)
			{
				// GetColumn returns null for an out-of-range value, in which case reading
				// SortPropertyName throws.
				sortMembers.Add(
					new ReportComparator<ReportVendorProductList>.PropertyAndDirection(
					this.GetColumn(pm.SortBy1).SortPropertyName,
					this.GetColumn(pm.SortBy1).SortAsc));
			}
			if (pm.SortBy2 != null)
			{
				sortMembers.Add(
					new ReportComparator<ReportVendorProductList>.PropertyAndDirection(
					this.GetColumn(pm.SortBy2).SortPropertyName,
					this.GetColumn(pm.SortBy2).SortAsc));
			}
			if (pm.SortBy3 != null)
			{
				sortMembers.Add(
					new ReportComparator<ReportVendorProductList>.PropertyAndDirection(
					this.GetColumn(pm.SortBy3).SortPropertyName,
					this.GetColumn(pm.SortBy3).SortAsc));
			}

			// List.Sort is not a stable sort, so rows equal on every chosen key may come out in
			// any relative order. With no keys given, the comparator receives an empty list.
			list.Sort(new ReportComparator<ReportVendorProductList>(sortMembers));

			return list;
		}

		#region IReportInfo Members
		public virtual IReportParam GetNewParamObject()
		{
			// Returns a fresh parameter object each time, so callers can fill it independently.
			return new Renrenex.Rapid.Module.ReportVendorProductListParam();
		}

		public virtual void PrepareReport(
			IReportParam param, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
		{
			// Only the vendor product list parameter type is handled; others leave the report
			// untouched. The ReportManipulator from the typed overload is discarded here.
			if (!(param is ReportVendorProductListParam))
			{
				return;
			}

			this.PrepareReport(param as ReportVendorProductListParam, report);
		}

		/// <summary>
		/// The order of steps matters. Visibility must be set before rows are dumped, because the
		/// dump reads IsShown and NumVisibleColumns. The data source must be bound before the
		/// manipulator adjusts columns and subreports. If more than 15 columns are shown,
		/// SetColumnVisibility throws before any data is bound.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportVendorProductListParam param,
			CrystalDecisions.CrystalReports.Engine.ReportDocument report)
		{
            //set the orientation first
            report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation;
            // The default orientation set above is always overwritten here by either landscape or
            // portrait.
            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation =
                    CrystalDecisions.Shared.PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            }

            // The manipulator receives the shared ColumnList array, whose IsShown flags are
            // updated below by SetColumnVisibility.
            ReportManipulator rm = new ReportManipulator(this.ColumnList, report);

			// Get the list of objects
			ReportVendorProductListList reportList = this.GetReportList(param);

			// sort it
			List<ReportVendorProductList> sortedReportList = this.GetSortedList(param, reportList);

			// Set the column visibility from the saved/default param 
			this.SetColumnVisibility(param);

			// Each sorted row becomes one GenericReportBO, in sorted order, so the report receives
			// rows in the order GetSortedList produced.
			List<GenericReportBO> genericList = new List<GenericReportBO>();
			foreach (ReportVendorProductList orig in sortedReportList)
			{
				genericList.Add(this.DumpIntoGenericObject(orig,param.GroupBy));
			}

			report.SetDataSource(genericList);

			// The row count is passed on so the width and visibility step can tell an empty report
			// from one with data.
			bool hasData = (sortedReportList.Count > 0);
            rm.RuntimeShowHideColumnsWidthFromXml(report, hasData);
            rm.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            rm.RuntimeHideExtraColumns(report);
            rm.RuntimeSetColumnLabelText(report);
            rm.RuntimeInitSubreports(report);

			// Parameters are set before sections are suppressed; both read the same
			// GetGroupByColumns result for param.GroupBy.
			this.SetReportGroupByParameters(param.GroupBy, report);
			this.ShowHideGroupSections(param, report);

			rm.RuntimeSetCurrencyFormatting(report);
			this.AlignRunningTotalFields(rm, report);

			rm.RuntimeUpdateReportColours(report);

			return rm;
		}

		/// <summary>
		/// Sets both Crystal parameters on every call, using an empty string for any unused level.
		/// For example, GroupBy.VendorName gives GroupBy1 = "VendorName" and GroupBy2 = "".
		/// GroupBy.None gives "" for both.
		/// </summary>
		public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
		{
			string[] groupByArray = this.GetGroupByColumns(groupBy);

			if (groupByArray == null)
			{
				groupByArray = new string[0];
			}

			if (groupByArray.Length >= 1)
			{
				report.SetParameterValue("GroupBy1", groupByArray[0]);
			}
			else
			{
				report.SetParameterValue("GroupBy1", "");
			}

			if (groupByArray.Length >= 2)
			{
				report.SetParameterValue("GroupBy2", groupByArray[1]);
			}
			else
			{
				report.SetParameterValue("GroupBy2", "");
			}
		}

		/// <summary>
		/// A virtual hook around the manipulator call, so a subclass can change or skip
		/// running-total alignment.
		/// </summary>
		public virtual void AlignRunningTotalFields(
			ReportManipulator reportManipulator, ReportDocument report)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}

	    #endregion

		#region Column counting

		private int numVisibleColumns;
		/// <summary>
		/// The value is only as current as the last SetColumnVisibility call. The public setter
		/// lets callers change it directly, which changes the slot count used by
		/// DumpIntoGenericObject.
		/// </summary>
		public int NumVisibleColumns
		{
			get { return numVisibleColumns; }
			set { numVisibleColumns = value; }
		}

		/// <summary>
		/// Updates the NumVisibleColumns property when the overall
		/// visibility of columns is changed
		/// </summary>
		private void SetNumVisibleColumns()
		{
			// Counts every shown column in ColumnList, including columns not touched by
			// SetColumnVisibility.
			int numVisCols = 0;

			foreach (ReportParamColumn col in this.ColumnList)
			{
				if (col.IsShown) numVisCols++;
			}

			// The count is stored before the limit check, so after the exception NumVisibleColumns
			// still holds the oversized count. For example, 16 shown columns leave it at 16.
			this.numVisibleColumns = numVisCols;

			// Throw exception if there are too many columns 
			//to put into the report... (max 15)
			if (this.numVisibleColumns > 15)
			{
				throw new ReportTooManyColumnsException(15);
			}
		}
		#endregion

		/// <summary>
		/// Dumps the list of values from a ReportVendorProductList into a generic report bo object
		/// Can handle only 15 fields.... must create seperate reports if want to export
		/// more fields.....
		/// </summary>
		/// <param name="orig">The ReportVendorProductList bo object, containing all of the data</param>
		/// <returns></returns>
		public virtual GenericReportBO DumpIntoGenericObject(ReportVendorProductList orig,int groupBy)
        {
			// Sizes the generic row to the visible-column count. Shown columns fill consecutive
			// slots in ColumnList order, with hidden ones skipped and no gaps left. For example,
			// if only ItemNameDescription, VendorName and CuHUnitPrice are shown, they take the
			// first, second and third slots.
			GenericReportBO rt = new GenericReportBO(NumVisibleColumns);

			// Index i here corresponds to ReportColumns value i + 1, so the array must hold at
			// least 29 columns. Reordering the enum would put data in the wrong slots.
			if      (this.ColumnList[00].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ItemNameDescription); }
			if      (this.ColumnList[01].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.CategoryName); }
			if      (this.ColumnList[02].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorName); }
			if      (this.ColumnList[03].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom1); }
			if      (this.ColumnList[04].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom2); }
			if      (this.ColumnList[05].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom3); }
			if      (this.ColumnList[06].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom4); }
			if      (this.ColumnList[07].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom5); }
			if      (this.ColumnList[08].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom6); }
			if      (this.ColumnList[09].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom7); }
			if      (this.ColumnList[10].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom8); }
			if      (this.ColumnList[11].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom9); }
			if      (this.ColumnList[12].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.ProductCustom10); }
			if      (this.ColumnList[13].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom1); }
			if      (this.ColumnList[14].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom2); }
			if      (this.ColumnList[15].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom3); }
			if      (this.ColumnList[16].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom4); }
			if      (this.ColumnList[17].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom5); }
			if      (this.ColumnList[18].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom6); }
			if      (this.ColumnList[19].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom7); }
			if      (this.ColumnList[20].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom8); }
			if      (this.ColumnList[21].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom9); }
			if      (this.ColumnList[22].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorCustom10); }
			if      (this.ColumnList[23].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.VendorItemCode); }
			// Price columns store both the formatted string and the numeric value in the same
			// slot, so the report can display one and total the other.
			if      (this.ColumnList[24].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.StrCuFVendorProductPrice); rt.SetCurrentNumeric(orig.NnCuFVendorProductPrice); }
			if      (this.ColumnList[25].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.StrCuHVendorProductPrice); rt.SetCurrentNumeric(orig.NnCuHVendorProductPrice); }
			if      (this.ColumnList[26].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.StrCuHUnitPrice); rt.SetCurrentNumeric(orig.NnCuHUnitPrice); }
			if      (this.ColumnList[27].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.StrCuFUnitPrice); rt.SetCurrentNumeric(orig.NnCuFUnitPrice); }
			if      (this.ColumnList[28].IsShown) { rt.CurrentColumn += 1; rt.SetCurrentData(orig.StrCuHUnitProfit); rt.SetCurrentNumeric(orig.NnCuHUnitProfit); }

			// With Category grouping, rows group on StrCategoryOrder while the header shows
			// CategoryName.
			if(groupBy==(int)GroupBy.Category)
			{
				rt.GroupBy1 = orig.StrCategoryOrder;
				rt.GroupByDisplay1 = orig.CategoryName;
			}
			// With vendor grouping, the vendor name serves as both key and label. GroupByDisplay2
			// copies whatever GroupBy2 holds on this new object, since nothing here sets it.
			// GroupBy.None and unknown values set no group fields.
			if(groupBy==(int)GroupBy.VendorName)
			{
				rt.GroupBy1 = orig.VendorName;
				rt.GroupByDisplay1 = rt.GroupBy1;
				rt.GroupByDisplay2 = rt.GroupBy2;
			}
			return rt;
		}

        /// <summary>
		/// Note: this method must be updated for any new fields, in 
		/// order for the online Search (wildcard search) functionality 
		/// to work.
		/// </summary>
		/// <returns></returns>
		public virtual int? GetColumnNumber(string columnName)
		{
			// Returns the same one-based number as the ReportColumns value of that name, matching
			// case-sensitively. For example, "VendorItemCode" gives 24 and an unknown name gives
			// null. Note that "CategoryOrder" maps to 2 even though the row data used for that
			// column is CategoryName.
			switch (columnName)
			{
				case "ItemNameDescription": return 1;
				case "CategoryOrder": return 2;
				case "VendorName": return 3;
				case "ProductCustom1": return 4;
				case "ProductCustom2": return 5;
				case "ProductCustom3": return 6;
				case "ProductCustom4": return 7;
				case "ProductCustom5": return 8;
				case "ProductCustom6": return 9;
				case "ProductCustom7": return 10;
				case "ProductCustom8": return 11;
				case "ProductCustom9": return 12;
				case "ProductCustom10": return 13;
				case "VendorCustom1": return 14;
				case "VendorCustom2": return 15;
				case "VendorCustom3": return 16;
				case "VendorCustom4": return 17;
				case "VendorCustom5": return 18;
				case "VendorCustom6": return 19;
				case "VendorCustom7": return 20;
				case "VendorCustom8": return 21;
				case "VendorCustom9": return 22;
				case "VendorCustom10": return 23;
				case "VendorItemCode": return 24;
				case "CuFVendorProductPrice": return 25;
				case "CuHVendorProductPrice": return 26;
				case "CuHUnitPrice": return 27;
				case "CuFUnitPrice": return 28;
				case "CuHUnitProfit": return 29;

				default:
					return null;

			}
		}

        #region Group By Options related

		/// <summary>
		/// Values start at 1, so a default or zero groupBy matches no member and GetGroupByColumns
		/// returns null for it.
		/// </summary>
		public enum GroupBy
		{
			[Description("Category")]				Category = 1,
			[Description("Vendor")]					VendorName = 2,
			[Description("None")]					None = 3,
		}

		public virtual string[] GetGroupByColumns(int groupBy)
		{
			switch ((GroupBy)groupBy)
			{
				case GroupBy.Category:
					// Splitting on commas lets one option list several group columns. This string
					// has no comma, so the result is the single element "StrCategoryOrder", which
					// gives one group level.
					return "StrCategoryOrder".Split(',');

				case GroupBy.VendorName:
					return new string[1] { "VendorName" };

				case GroupBy.None:
					return new string[0];

			}
			// Reached only for values outside the enum; callers replace null with an empty array.
			return null;
		}

		#endregion 


		/// <summary>
		/// Gets the list of columns to display on the Report
		/// </summary>
		/// <param name="pm"></param>
		/// <returns></returns>
		public abstract ReportVendorProductListList GetReportList(ReportVendorProductListParam pm);

		#region Columns Descriptions and Settings

		/// <summary>
        /// Describes the columns that can be displayed and exported
		/// </summary>
		public enum ReportColumns
		{

			/// <summary>
			/// Enum values must stay contiguous from 1 and in this order. GetColumn subtracts one
			/// to index ColumnList, DumpIntoGenericObject uses fixed indexes 0 to 28, and
			/// GetColumnNumber repeats these numbers.
			/// </summary>
			[ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3000, true, true, 0, false)]
			ItemNameDescription =  1,
			[ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
			CategoryOrder =  2,
			[ReportColumn("VendorName", "VendorName", "VendorName", "Vendor", 3000, true, true, 0, false)]
			VendorName =  3,
			/// <summary>
			/// The custom-field columns carry an extra trailing argument equal to their own name;
			/// the built-in and price columns do not.
			/// </summary>
			[ReportColumn("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
			ProductCustom1 =  4,
			[ReportColumn("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
			ProductCustom2 =  5,
			[ReportColumn("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
			ProductCustom3 =  6,
			[ReportColumn("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
			ProductCustom4 =  7,
			[ReportColumn("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
			ProductCustom5 =  8,
			[ReportColumn("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
			ProductCustom6 =  9,
			[ReportColumn("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
			ProductCustom7 = 10,
			[ReportColumn("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
			ProductCustom8 = 11,
			[ReportColumn("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
			ProductCustom9 = 12,
			[ReportColumn("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
			ProductCustom10 = 13,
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
			[ReportColumn("VendorItemCode", "VendorItemCode", "VendorItemCode", "Vendor Product Code", 1680, true, true, 0, false)]
			VendorItemCode = 24,
			/// <summary>
			/// The price columns from here on use Str-prefixed names as their second argument,
			/// matching the string properties written by DumpIntoGenericObject, and a different
			/// flag pattern from the text columns above.
			/// </summary>
			[ReportColumn("CuFVendorProductPrice", "StrCuFVendorProductPrice", "CuFVendorProductPrice", "Unit Cost", 1500, false, false, 0, true)]
			CuFVendorProductPrice = 25,
			[ReportColumn("CuHVendorProductPrice", "StrCuHVendorProductPrice", "CuHVendorProductPrice", "Unit Cost (Home)", 1500, false, false, 0, true)]
			CuHVendorProductPrice = 26,
			[ReportColumn("CuHUnitPrice", "StrCuHUnitPrice", "CuHUnitPrice", "Unit Price", 1500, false, false, 0, true)]
			CuHUnitPrice = 27,
			[ReportColumn("CuFUnitPrice", "StrCuFUnitPrice", "CuFUnitPrice", "Unit Price (Foreign)", 1500, false, false, 0, true)]
			CuFUnitPrice = 28,
			[ReportColumn("CuHUnitProfit", "StrCuHUnitProfit", "CuHUnitProfit", "Unit Profit", 1500, false, false, 0, true)]
			CuHUnitProfit = 29,

		}
        #endregion
    }
}
