/*
 * Builds the reorder report: it picks which item columns are offered, shown and sorted, then fills
 * and formats a Crystal Reports document. PrepareReport drives the work. It fetches rows from the
 * subclass's GetReportList, sorts them with GetSortedList, and applies the parameter's show flags
 * through SetColumnVisibility. It then packs each row into a GenericReportBO and hands the list
 * and the document to a ReportManipulator for layout. The ColumnList array, built once from the
 * ReportColumns enum, is shared state that all steps index by enum value. Visibility must
 * therefore be set before rows are packed, since packing reads IsShown and NumVisibleColumns.
 */
using System.Collections.Generic;

using log4net;

using Renrenex.Rapid.Base;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Abstract base for the reorder report; subclasses supply the data through GetReportList and
	/// may override any virtual step, such as column enabling, grouping or the report file.
	/// </summary>
	public abstract class GenReportReorderInfo : IReportInfo
	{
		#region Attributes

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportReorderInfo));

		/// <summary>
		/// Cached column descriptors built lazily by ColumnList; entry n-1 stands for the
		/// ReportColumns member with value n, and each IsShown flag is changed in place by
		/// SetColumnVisibility.
		/// </summary>
		private ReportParamColumn[] columnList;
		/// <summary>
		/// Cached display list for the GroupBy enum, built on first read of GroupByList.
		/// </summary>
		private EnumDisplay[] groupByList;
		/// <summary>
		/// Cache of the columns allowed by the DoEnable hooks; it stays as built until
		/// RefreshOptionFilteredColumnList is called, so a change to custom field settings is not
		/// seen before then.
		/// </summary>
		protected ReportParamColumn[] optionFilteredColumnList;
		/// <summary>
		/// Count of shown columns from the last SetColumnVisibility; DumpIntoGenericObject uses it
		/// to size each generic row.
		/// </summary>
		private int _NumVisibleColumns;

		#endregion

		#region Constructors

		protected GenReportReorderInfo()
		{
		}

		#endregion

		#region Subclasses

		/// <summary>
		/// The numeric values 1 to 33 act as positions. GetColumn maps value n to ColumnList[n-1],
		/// DumpIntoGenericObject reads ColumnList by fixed index, and GetColumnNumber returns the
		/// same numbers. Inserting or reordering a member means changing all three places.
		/// </summary>
		public enum ReportColumns
		{
			[ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 2500, true, true, 0, false)]
			ItemNameDescription = 1,
			[ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
			CategoryOrder = 2,
			[ReportColumn("DefaultVendor", "DefaultVendor", "DefaultVendor", "Last Vendor", 1500, false, true, 0, false)]
			DefaultVendor = 3,
			[ReportColumn("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
			ProductCustom1 = 4,
			[ReportColumn("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
			ProductCustom2 = 5,
			[ReportColumn("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
			ProductCustom3 = 6,
			[ReportColumn("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
			ProductCustom4 = 7,
			[ReportColumn("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
			ProductCustom5 = 8,
			[ReportColumn("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
			ProductCustom6 = 9,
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
			[ReportColumn("QtyOnHand", "StrQtyOnHand", "QtyOnHand", "Qty On Hand", 1200, false, false, 1, true)]
			QtyOnHand = 25,
			[ReportColumn("QtyReserved", "StrQtyReserved", "QtyReserved", "Qty Reserved", 1200, false, false, 1, true)]
			QtyReserved = 26,
			[ReportColumn("QtyAvailable", "StrQtyAvailable", "QtyAvailable", "Qty Available", 1200, false, false, 1, true)]
			QtyAvailable = 27,
			[ReportColumn("QtyOnOrder", "StrQtyOnOrder", "QtyOnOrder", "Qty On Order", 1200, false, false, 1, true)]
			QtyOnOrder = 28,
			[ReportColumn("ReorderPoint", "StrReorderPoint", "ReorderPoint", "Reorder Point", 1200, false, false, 1, true)]
			ReorderPoint = 29,
			[ReportColumn("ReorderQuantity", "StrReorderQuantity", "ReorderQuantity", "Reorder Quantity", 1200, false, false, 1, true)]
			ReorderQuantity = 30,
			[ReportColumn("SlackQuantity", "StrSlackQuantity", "SlackQuantity", "Slack Quantity", 1200, false, false, 0, true)]
			SlackQuantity = 31,
			[ReportColumn("CuFCost", "StrCuFCost", "CuFCost", "Unit Cost", 1320, false, false, 0, true)]
			CuFCost = 32,
			[ReportColumn("CuHCost", "StrCuHCost", "CuHCost", "Unit Cost (Home)", 1320, false, false, 2, true)]
			CuHCost = 33
		}
		/// <summary>
		/// The int values of this enum are what the groupBy arguments of GetGroupByColumns,
		/// SetReportGroupByParameters and DumpIntoGenericObject compare against.
		/// </summary>
		public enum GroupBy
		{
			[System.ComponentModel.Description("Category")]
			Category = 1,
			[System.ComponentModel.Description("Vendor")]
			DefaultVendor = 2,
			[System.ComponentModel.Description("None")]
			None = 3
		}

		#endregion

		#region getters/setters

		/// <summary>
		/// Lazily builds the descriptor array on first read and then returns that same array every
		/// time, so IsShown flags set on it persist across calls.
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
		/// Unboxes value as an int, so it must be a boxed int or an int-based enum value; any other
		/// type makes the cast throw. With 33 descriptors, CuHCost (33) gives ColumnList[32], while
		/// 0 or 34 give null. The callers in this class use the result without a null check, so
		/// each enum member they pass needs a matching entry.
		/// </summary>
		public ReportParamColumn GetColumn(object value)
		{
			int index = (int)value;
			if (index <= 0 || index > ColumnList.Length)
			{
				return null;
			}
			return ColumnList[index - 1]; // -1 because index starts at 1
		}
		/// <summary>
		/// Lazily builds and caches the GroupBy display list, the same way ColumnList is built.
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

		#region generic virtual

		/// <summary>
		/// Default report identity; subclasses override these members to point at another report or
		/// file.
		/// </summary>
		public virtual EnumReports.Enum ReportType
		{
			get { return EnumReports.Enum.Reorder; }
		}
		public virtual string ReportFileName
		{
			get { return "Reorder.rpt"; }
		}
		public virtual string ReportDirectory
		{
			get { return "Reports"; }
		}
		/// <summary>
		/// Joins directory and file name with a forward slash, so the defaults give
		/// "Reports/Reorder.rpt".
		/// </summary>
		public virtual string ReportFile
		{
			get { return string.Format("{0}/{1}", ReportDirectory, ReportFileName); }
		}
		#endregion

		#endregion

		#region Public methods

		#region other

		/// <summary>
		/// Copies each Show flag from the parameter onto the matching shared descriptor. It then
		/// recounts the shown columns, which throws once more than 15 are shown, so PrepareReport
		/// stops before any data reaches the document.
		/// </summary>
		public virtual void SetColumnVisibility(ReportReorderParam pm)
		{
			GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
			GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
			GetColumn(ReportColumns.DefaultVendor).IsShown = pm.ShowDefaultVendor;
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
			GetColumn(ReportColumns.VendorItemCode).IsShown = pm.ShowVendorItemCode;
			GetColumn(ReportColumns.QtyOnHand).IsShown = pm.ShowQtyOnHand;
			GetColumn(ReportColumns.QtyReserved).IsShown = pm.ShowQtyReserved;
			GetColumn(ReportColumns.QtyAvailable).IsShown = pm.ShowQtyAvailable;
			GetColumn(ReportColumns.QtyOnOrder).IsShown = pm.ShowQtyOnOrder;
			GetColumn(ReportColumns.ReorderPoint).IsShown = pm.ShowReorderPoint;
			GetColumn(ReportColumns.ReorderQuantity).IsShown = pm.ShowReorderQuantity;
			GetColumn(ReportColumns.SlackQuantity).IsShown = pm.ShowSlackQuantity;
			GetColumn(ReportColumns.CuFCost).IsShown = pm.ShowCuFCost;
			GetColumn(ReportColumns.CuHCost).IsShown = pm.ShowCuHCost;

			// Must run after all flags are copied, because the count covers the whole ColumnList;
			// DumpIntoGenericObject later sizes rows from it.
			SetNumVisibleColumns();
		}
		/// <summary>
		/// Suppresses the header and footer of group level 1 when there is no group column, and of
		/// level 2 when there are fewer than two. Category or Vendor give one column, so level 1
		/// shows and level 2 is hidden; None hides both. Unlike SetReportGroupByParameters there is
		/// no null guard, so pm.GroupBy must be one of the three GroupBy values.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportReorderParam pm, ReportDocument report)
		{
			// ~~ ShowHideGroupSection ~~ < Handles hiding the GroupHeaders and GroupFooters >
			string[] groupByCols = GetGroupByColumns(pm.GroupBy);
			bool groupFirst = groupByCols.Length >= 1;
			bool groupSecond = groupByCols.Length >= 2;
			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !groupFirst;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !groupFirst;
			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !groupSecond;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !groupSecond;
		}
		/// <summary>
		/// Each hook says whether a column may be offered at all. Fixed columns return true, while
		/// the product and vendor custom columns follow the matching CustomFields.Instance flag.
		/// Subclasses can override single hooks to hide columns.
		/// </summary>
		public virtual bool DoEnableItemNameDescription() { return true; }
		public virtual bool DoEnableCategoryOrder() { return true; }
		public virtual bool DoEnableDefaultVendor() { return true; }
		public virtual bool DoEnableProductCustom1() { return CustomFields.Instance.ProductCustom1; }
		public virtual bool DoEnableProductCustom2() { return CustomFields.Instance.ProductCustom2; }
		public virtual bool DoEnableProductCustom3() { return CustomFields.Instance.ProductCustom3; }
		public virtual bool DoEnableProductCustom4() { return CustomFields.Instance.ProductCustom4; }
		public virtual bool DoEnableProductCustom5() { return CustomFields.Instance.ProductCustom5; }
		public virtual bool DoEnableProductCustom6() { return CustomFields.Instance.ProductCustom6; }
		public virtual bool DoEnableProductCustom7() { return CustomFields.Instance.ProductCustom7; }
		public virtual bool DoEnableProductCustom8() { return CustomFields.Instance.ProductCustom8; }
		public virtual bool DoEnableProductCustom9() { return CustomFields.Instance.ProductCustom9; }
		public virtual bool DoEnableProductCustom10() { return CustomFields.Instance.ProductCustom10; }
		public virtual bool DoEnableVendorCustom1() { return CustomFields.Instance.VendorCustom1; }
		public virtual bool DoEnableVendorCustom2() { return CustomFields.Instance.VendorCustom2; }
		public virtual bool DoEnableVendorCustom3() { return CustomFields.Instance.VendorCustom3; }
		public virtual bool DoEnableVendorCustom4() { return CustomFields.Instance.VendorCustom4; }
		public virtual bool DoEnableVendorCustom5() { return CustomFields.Instance.VendorCustom5; }
		public virtual bool DoEnableVendorCustom6() { return CustomFields.Instance.VendorCustom6; }
		public virtual bool DoEnableVendorCustom7() { return CustomFields.Instance.VendorCustom7; }
		public virtual bool DoEnableVendorCustom8() { return CustomFields.Instance.VendorCustom8; }
		public virtual bool DoEnableVendorCustom9() { return CustomFields.Instance.VendorCustom9; }
		public virtual bool DoEnableVendorCustom10() { return CustomFields.Instance.VendorCustom10; }
		public virtual bool DoEnableVendorItemCode() { return true; }
		public virtual bool DoEnableQtyOnHand() { return true; }
		public virtual bool DoEnableQtyReserved() { return true; }
		public virtual bool DoEnableQtyAvailable() { return true; }
		public virtual bool DoEnableQtyOnOrder() { return true; }
		public virtual bool DoEnableReorderPoint() { return true; }
		public virtual bool DoEnableReorderQuantity() { return true; }
		public virtual bool DoEnableSlackQuantity() { return true; }
		public virtual bool DoEnableCuFCost() { return true; }
		public virtual bool DoEnableCuHCost() { return true; }
		/// <summary>
		/// Walks the hooks in enum order and keeps only enabled columns, so the result is an
		/// ordered subset of ColumnList. For example, with every custom field off it holds the 3
		/// leading columns plus VendorItemCode through CuHCost, which is 13 entries.
		/// </summary>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			List<ReportParamColumn> currentFilteredColumnList = new List<ReportParamColumn>();
			ReportParamColumn[] columns = ColumnList; // update ColumnList if not intialized
			// always add columns in the order of primaryCode.
			if (DoEnableItemNameDescription()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ItemNameDescription)); }
			if (DoEnableCategoryOrder()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.CategoryOrder)); }
			if (DoEnableDefaultVendor()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.DefaultVendor)); }
			if (DoEnableProductCustom1()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom1)); }
			if (DoEnableProductCustom2()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom2)); }
			if (DoEnableProductCustom3()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom3)); }
			if (DoEnableProductCustom4()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom4)); }
			if (DoEnableProductCustom5()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom5)); }
			if (DoEnableProductCustom6()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom6)); }
			if (DoEnableProductCustom7()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom7)); }
			if (DoEnableProductCustom8()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom8)); }
			if (DoEnableProductCustom9()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom9)); }
			if (DoEnableProductCustom10()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ProductCustom10)); }
			if (DoEnableVendorCustom1()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom1)); }
			if (DoEnableVendorCustom2()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom2)); }
			if (DoEnableVendorCustom3()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom3)); }
			if (DoEnableVendorCustom4()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom4)); }
			if (DoEnableVendorCustom5()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom5)); }
			if (DoEnableVendorCustom6()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom6)); }
			if (DoEnableVendorCustom7()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom7)); }
			if (DoEnableVendorCustom8()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom8)); }
			if (DoEnableVendorCustom9()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom9)); }
			if (DoEnableVendorCustom10()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorCustom10)); }
			if (DoEnableVendorItemCode()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.VendorItemCode)); }
			if (DoEnableQtyOnHand())    { currentFilteredColumnList.Add(GetColumn(ReportColumns.QtyOnHand   )); }
			if (DoEnableQtyReserved())  { currentFilteredColumnList.Add(GetColumn(ReportColumns.QtyReserved )); }
			if (DoEnableQtyAvailable()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.QtyAvailable)); }
			if (DoEnableQtyOnOrder())   { currentFilteredColumnList.Add(GetColumn(ReportColumns.QtyOnOrder  )); }
			if (DoEnableReorderPoint()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ReorderPoint)); }
			if (DoEnableReorderQuantity()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.ReorderQuantity)); }
			if (DoEnableSlackQuantity()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.SlackQuantity)); }
			if (DoEnableCuFCost()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.CuFCost)); }
			if (DoEnableCuHCost()) { currentFilteredColumnList.Add(GetColumn(ReportColumns.CuHCost)); }

			return currentFilteredColumnList.ToArray();
		}
		/// <summary>
		/// Rebuilds the cached enabled-column list, for use after custom field settings change.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
		{
			optionFilteredColumnList = GetOptionFilteredColumnList();
		}
		/// <summary>
		/// Asks every descriptor, shown or not, to refresh its own column name.
		/// </summary>
		public void RefreshColumnNames()
		{
			foreach (ReportParamColumn rpc in ColumnList)
			{
				rpc.RefreshColumnName();
			}
		}
		/// <summary>
		/// Builds the enabled-column cache on first read only; later reads return the cached array
		/// until RefreshOptionFilteredColumnList runs.
		/// </summary>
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
		/// Entry point through the interface: any parameter that is not a ReportReorderParam is
		/// ignored without error, otherwise the typed overload runs.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			if (!(param is ReportReorderParam))
			{
				return;
			}
			RefreshParamEnabledColumns(param as ReportReorderParam);
		}
		/// <summary>
		/// For each column it copies the hook result to the parameter's Enable flag. It also clears
		/// the Show flag when the column is disabled, so a column hidden by settings cannot stay
		/// selected from an earlier choice. Each hook is called twice, so an override should return
		/// the same value on both calls.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportReorderParam param)
		{
			param.EnableShowItemNameDescription = DoEnableItemNameDescription();
			if (!DoEnableItemNameDescription()) { param.ShowItemNameDescription = false; }
			param.EnableShowCategoryOrder = DoEnableCategoryOrder();
			if (!DoEnableCategoryOrder()) { param.ShowCategoryOrder = false; }
			param.EnableShowDefaultVendor = DoEnableDefaultVendor();
			if (!DoEnableDefaultVendor()) { param.ShowDefaultVendor = false; }
			param.EnableShowProductCustom1 = DoEnableProductCustom1();
			if (!DoEnableProductCustom1()) { param.ShowProductCustom1 = false; }
			param.EnableShowProductCustom2 = DoEnableProductCustom2();
			if (!DoEnableProductCustom2()) { param.ShowProductCustom2 = false; }
			param.EnableShowProductCustom3 = DoEnableProductCustom3();
			if (!DoEnableProductCustom3()) { param.ShowProductCustom3 = false; }
			param.EnableShowProductCustom4 = DoEnableProductCustom4();
			if (!DoEnableProductCustom4()) { param.ShowProductCustom4 = false; }
			param.EnableShowProductCustom5 = DoEnableProductCustom5();
			if (!DoEnableProductCustom5()) { param.ShowProductCustom5 = false; }
			param.EnableShowProductCustom6 = DoEnableProductCustom6();
			if (!DoEnableProductCustom6()) { param.ShowProductCustom6 = false; }
			param.EnableShowProductCustom7 = DoEnableProductCustom7();
			if (!DoEnableProductCustom7()) { param.ShowProductCustom7 = false; }
			param.EnableShowProductCustom8 = DoEnableProductCustom8();
			if (!DoEnableProductCustom8()) { param.ShowProductCustom8 = false; }
			param.EnableShowProductCustom9 = DoEnableProductCustom9();
			if (!DoEnableProductCustom9()) { param.ShowProductCustom9 = false; }
			param.EnableShowProductCustom10 = DoEnableProductCustom10();
			if (!DoEnableProductCustom10()) { param.ShowProductCustom10 = false; }
			param.EnableShowVendorCustom1 = DoEnableVendorCustom1();
			if (!DoEnableVendorCustom1()) { param.ShowVendorCustom1 = false; }
			param.EnableShowVendorCustom2 = DoEnableVendorCustom2();
			if (!DoEnableVendorCustom2()) { param.ShowVendorCustom2 = false; }
			param.EnableShowVendorCustom3 = DoEnableVendorCustom3();
			if (!DoEnableVendorCustom3()) { param.ShowVendorCustom3 = false; }
			param.EnableShowVendorCustom4 = DoEnableVendorCustom4();
			if (!DoEnableVendorCustom4()) { param.ShowVendorCustom4 = false; }
			param.EnableShowVendorCustom5 = DoEnableVendorCustom5();
			if (!DoEnableVendorCustom5()) { param.ShowVendorCustom5 = false; }
			param.EnableShowVendorCustom6 = DoEnableVendorCustom6();
			if (!DoEnableVendorCustom6()) { param.ShowVendorCustom6 = false; }
			param.EnableShowVendorCustom7 = DoEnableVendorCustom7();
			if (!DoEnableVendorCustom7()) { param.ShowVendorCustom7 = false; }
			param.EnableShowVendorCustom8 = DoEnableVendorCustom8();
			if (!DoEnableVendorCustom8()) { param.ShowVendorCustom8 = false; }
			param.EnableShowVendorCustom9 = DoEnableVendorCustom9();
			if (!DoEnableVendorCustom9()) { param.ShowVendorCustom9 = false; }
			param.EnableShowVendorCustom10 = DoEnableVendorCustom10();
			if (!DoEnableVendorCustom10()) { param.ShowVendorCustom10 = false; }
			param.EnableShowVendorItemCode = DoEnableVendorItemCode();
			if (!DoEnableVendorItemCode()) { param.ShowVendorItemCode = false; }
			param.EnableShowQtyOnHand = DoEnableQtyOnHand();
			if (!DoEnableQtyOnHand()) { param.ShowQtyOnHand = false; }
			param.EnableShowQtyReserved = DoEnableQtyReserved();
			if (!DoEnableQtyReserved()) { param.ShowQtyReserved = false; }
			param.EnableShowQtyAvailable = DoEnableQtyAvailable();
			if (!DoEnableQtyAvailable()) { param.ShowQtyAvailable = false; }
			param.EnableShowQtyOnOrder = DoEnableQtyOnOrder();
			if (!DoEnableQtyOnOrder()) { param.ShowQtyOnOrder = false; }
			param.EnableShowReorderPoint = DoEnableReorderPoint();
			if (!DoEnableReorderPoint()) { param.ShowReorderPoint = false; }
			param.EnableShowReorderQuantity = DoEnableReorderQuantity();
			if (!DoEnableReorderQuantity()) { param.ShowReorderQuantity = false; }
			param.EnableShowSlackQuantity = DoEnableSlackQuantity();
			if (!DoEnableSlackQuantity()) { param.ShowSlackQuantity = false; }
			param.EnableShowCuFCost = DoEnableCuFCost();
			if (!DoEnableCuFCost()) { param.ShowCuFCost = false; }
			param.EnableShowCuHCost = DoEnableCuHCost();
			if (!DoEnableCuHCost()) { param.ShowCuHCost = false; }
		}
		/// <summary>
		/// Sorts by up to three keys taken left to right from SortBy1, SortBy2 and SortBy3; a null
		/// selection is skipped, and later keys still apply. Each key uses the chosen column's
		/// SortPropertyName and SortAsc. For example, SortBy1 = CategoryOrder and SortBy2 =
		/// QtyOnHand sort by category first, then by quantity within each category.
		/// </summary>
		public virtual List<ReportReorder> GetSortedList(ReportReorderParam pm, ReportReorderList reportList)
		{
			#region extract to List<T>

	        // use List so we can sort (ReportReorderList doesn't have anything like that)
	        List<ReportReorder> originalList = reportList.ExportToList();

			#endregion

			#region setup comparator

			// Key order in this list is the comparison priority given to ReportComparator.
			List<ReportComparator<ReportReorder>.PropertyAndDirection> propAndDirections = new List<ReportComparator<ReportReorder>.PropertyAndDirection>();
			// Get left to right
			if (pm.SortBy1 != null) { propAndDirections.Add(new ReportComparator<ReportReorder>.PropertyAndDirection(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc)); }
			if (pm.SortBy2 != null) { propAndDirections.Add(new ReportComparator<ReportReorder>.PropertyAndDirection(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc)); }
			if (pm.SortBy3 != null) { propAndDirections.Add(new ReportComparator<ReportReorder>.PropertyAndDirection(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc)); }

			#endregion

			#region sort

			// List<T>.Sort is not stable, so rows that tie on every chosen key may come out in any
			// order.
			originalList.Sort(new ReportComparator<ReportReorder>(propAndDirections));

			#endregion

			return originalList;
		}

		#endregion

		#region prepare report

		/// <summary>
		/// Supplied by the subclass; PrepareReport calls it once per report run to load the rows.
		/// </summary>
		public abstract ReportReorderList GetReportList(ReportReorderParam pm);

	    /// <summary>
	    /// Gives callers a blank parameter object of the type this report expects.
	    /// </summary>
	    public virtual IReportParam GetNewParamObject()
	    {
	        return new ReportReorderParam();
	    }
	    /// <summary>
	    /// Interface overload: any other parameter type leaves the report untouched, and the
	    /// manipulator returned by the typed overload is discarded.
	    /// </summary>
	    public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			if (!(param is ReportReorderParam))
			{
				return;
			}
			PrepareReport(param as ReportReorderParam, report);
		}
		/// <summary>
		/// Steps run in a fixed order. The data is loaded and sorted first, then column visibility
		/// is set so rows can be packed into generic objects and bound. After that the manipulator
		/// adjusts the layout, labels, subreports, group parameters, group sections, currency,
		/// running totals and colours. Moving SetColumnVisibility after the packing loop would size
		/// and fill rows from stale flags.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportReorderParam param, ReportDocument report)
		{
			// Set Paper Orientation
			report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
			// The orientation set just above is always replaced here, since either branch assigns
			// Landscape or Portrait.
			if (param.IsLandscape)
			{
				report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			}
			else
			{
				report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
			}

			// ~~ Setup ReportManipulator ~~
			ReportManipulator reportManipulator = new ReportManipulator(ColumnList, report);

			// ~~ Setup Data ~~ get from DB
			ReportReorderList reportList = GetReportList(param);
			// Order Data and get New List which has been ordered.
			List<ReportReorder> reportOrderdList = GetSortedList(param, reportList);

			// ~~ SetColumnVisibility ~~
			SetColumnVisibility(param);

			// ~~ SetDataSource ~~
			// Dump into Generic Object because DatabaseManager no longer supports arbitrary query. < just saving effort >
			List<GenericReportBO> reportGenericBOList = new List<GenericReportBO>();
			// Each sorted row becomes one generic object in the same order, so the sort made by
			// GetSortedList carries into the bound data source.
			foreach (ReportReorder orig in reportOrderdList)
			{
				reportGenericBOList.Add(DumpIntoGenericObject(orig, param.GroupBy));
			}
			// The data source is set before the manipulator calls below, which then change the
			// layout of the bound document; the column-width call is also told whether any rows
			// exist.
			report.SetDataSource(reportGenericBOList);
			// ~~ ShowHideColumns ~~
			reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, (reportOrderdList.Count > 0));
			// ~~ Set Summary Info ~~
			reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
			// ~~ ShowHideExtra ~~
			reportManipulator.RuntimeHideExtraColumns(report);
			// ~~ Set Column Label Texts ~~
			reportManipulator.RuntimeSetColumnLabelText(report);
			// ~~ Setup Subreports ~~
			reportManipulator.RuntimeInitSubreports(report);
			// ~~ Set Parameters for grouping ~~
			SetReportGroupByParameters(param.GroupBy, report);
			// ~~ ShowHideGroupSection ~~ < Handles hiding the GroupHeaders and GroupFooters >
			ShowHideGroupSections(param, report);
			// ~~ Setup CurrencyFormatting
			reportManipulator.RuntimeSetCurrencyFormatting(report);
			// Routed through a virtual method so a subclass can change or skip running-total
			// alignment without overriding all of PrepareReport.
			AlignRunningTotalFields(reportManipulator, report);
			// ~~ UpdateColours ~~
			reportManipulator.RuntimeUpdateReportColours(report);
			// Returned so typed callers can keep working with the same manipulator after
			// preparation.
			return reportManipulator;
		}
		/// <summary>
		/// Fills the GroupBy1 and GroupBy2 report parameters from the group column list, using an
		/// empty string for each missing level. A null list, from an unknown groupBy, is treated as
		/// empty. Category gives GroupBy1 = "StrCategoryOrder" and GroupBy2 = "", and None sets
		/// both to "".
		/// </summary>
		public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
		{
			string[] groupByArray = GetGroupByColumns(groupBy);
			if (groupByArray == null) { groupByArray = new string[0]; }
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
		/// Virtual hook that by default passes the work to the manipulator.
		/// </summary>
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}

		#endregion

		#region get/set

		/// <summary>
		/// Public setter lets callers set the count directly; SetColumnVisibility overwrites it
		/// each time it runs.
		/// </summary>
		public int NumVisibleColumns
		{
			set
			{
				_NumVisibleColumns = value;
			}
			get
			{
				return _NumVisibleColumns;
			}
		}
		/// <summary>
		/// Counts shown descriptors across the whole ColumnList. The count is stored before the
		/// limit check, so after 16 shown columns it reads 16 even though the exception is thrown.
		/// </summary>
		private void SetNumVisibleColumns()
		{
			int cnt = 0;
			foreach ( ReportParamColumn rpc in ColumnList )
			{
				if ( rpc.IsShown )
				{
					cnt++;
				}
			}
			this._NumVisibleColumns = cnt;
			if (_NumVisibleColumns > 15)
			{
				throw new ReportTooManyColumnsException(15);
			}
		}

		#endregion

		#region Generic <--> Strict

		/// <summary>
		/// Packs one row into a generic object with one slot per shown column. CurrentColumn is
		/// advanced before each write, so shown columns fill consecutive slots in enum order and
		/// hidden columns leave no gaps. For example, showing only ItemNameDescription and
		/// QtyOnHand puts them in two adjacent slots, and the quantity also gets a numeric value.
		/// The fixed indices 0 to 32 are enum values minus one.
		/// </summary>
		public virtual GenericReportBO DumpIntoGenericObject(ReportReorder orig, int groupBy)
		{
			GenericReportBO g = new GenericReportBO(NumVisibleColumns);
			if (ColumnList[0].IsShown) { g.CurrentColumn ++; g.SetCurrentData(orig.ItemNameDescription); } // ItemNameDescription

			if (ColumnList[1].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.CategoryName); } // CategoryOrder

			if (ColumnList[2].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.DefaultVendor   ); } // DefaultVendor

			if (ColumnList[3].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom1); } // ProductCustom1
			if (ColumnList[4].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom2); } // ProductCustom2
			if (ColumnList[5].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom3); } // ProductCustom3
			if (ColumnList[6].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom4); } // ProductCustom4
			if (ColumnList[7].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom5); } // ProductCustom5
			if (ColumnList[8].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom6); } // ProductCustom6
			if (ColumnList[9].IsShown) { g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom7); } // ProductCustom7
			if (ColumnList[10].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom8); } // ProductCustom8
			if (ColumnList[11].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom9); } // ProductCustom9
			if (ColumnList[12].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.ProductCustom10); } //Productcustom10 

			if (ColumnList[13].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom1); } // VendorCustom1
			if (ColumnList[14].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom2); } // VendorCustom2
			if (ColumnList[15].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom3); } // VendorCustom3
			if (ColumnList[16].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom4); } // VendorCustom4
			if (ColumnList[17].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom5); } // VendorCustom5
			if (ColumnList[18].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom6); } // VendorCustom6
			if (ColumnList[19].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom7); } // VendorCustom7
			if (ColumnList[20].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom8); } // VendorCustom8
			if (ColumnList[21].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom9); } // VendorCustom9
			if (ColumnList[22].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorCustom10); } // VendorCustom10

			if (ColumnList[23].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.VendorItemCode  ); } // VendorItemCode

			// Quantity and cost columns store both the formatted text and a numeric value, the
			// latter presumably for totals; text columns store text only.
			if (ColumnList[24].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrQtyOnHand     ); g.SetCurrentNumeric(orig.QtyOnHand     ); } // QtyOnHand
			if (ColumnList[25].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrQtyReserved   ); g.SetCurrentNumeric(orig.QtyReserved   ); } // QtyReserved
			if (ColumnList[26].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrQtyAvailable  ); g.SetCurrentNumeric(orig.QtyAvailable  ); } // QtyAvailable
			if (ColumnList[27].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrQtyOnOrder    ); g.SetCurrentNumeric(orig.QtyOnOrder    ); } // QtyOnOrder
			if (ColumnList[28].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrReorderPoint  ); g.SetCurrentNumeric(orig.NnReorderPoint    ); } // ReorderPoint
			if (ColumnList[29].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrReorderQuantity); g.SetCurrentNumeric(orig.NnReorderQuantity); } // ReorderQuantity
			if (ColumnList[30].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrSlackQuantity  ); g.SetCurrentNumeric(orig.SlackQuantity  ); } // SlackQuantity
			if (ColumnList[31].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrCuFCost        ); g.SetCurrentNumeric(orig.NnCuFCost        ); } // CuFCost
            if (ColumnList[32].IsShown){ g.CurrentColumn++; g.SetCurrentData(orig.StrCuHCost ); g.SetCurrentNumeric(orig.NnCuHCost ); } // CuHCost
			
			// For Category grouping the key is StrCategoryOrder and the shown label is
			// CategoryName, so groups follow category order and display names. Any groupBy other
			// than Category or DefaultVendor leaves the group fields unset.
			if (groupBy == (int)GroupBy.Category) { 
				g.GroupBy1 = orig.StrCategoryOrder; 
				g.GroupByDisplay1 = orig.CategoryName; 
			}
			// For Vendor grouping the vendor name serves as both key and label.
			if (groupBy == (int)GroupBy.DefaultVendor) { 
				g.GroupBy1 = orig.DefaultVendor;
				g.GroupByDisplay1 = g.GroupBy1;
				g.GroupByDisplay2 = g.GroupBy2;
			}

			return g;
		}
		/// <summary>
		/// Maps a column name to its ReportColumns numeric value, such as "QtyOnHand" to 25, and
		/// unknown names to null. These cases must be kept in step with the enum values.
		/// </summary>
		public virtual int? GetColumnNumber(string columnName)
		{
			switch (columnName)
			{
				case "ItemNameDescription"   : return 1;
				case "CategoryOrder"      : return 2;
				case "DefaultVendor"      : return 3;
				case "ProductCustom1"     : return 4;
				case "ProductCustom2"     : return 5;
				case "ProductCustom3"     : return 6;
				case "ProductCustom4"     : return 7;
				case "ProductCustom5"     : return 8;
				case "ProductCustom6"     : return 9;
				case "ProductCustom7"     : return 10;
				case "ProductCustom8"     : return 11;
				case "ProductCustom9"     : return 12;
				case "ProductCustom10"    : return 13;
				case "VendorCustom1"      : return 14;
				case "VendorCustom2"      : return 15;
				case "VendorCustom3"      : return 16;
				case "VendorCustom4"      : return 17;
				case "VendorCustom5"      : return 18;
				case "VendorCustom6"      : return 19;
				case "VendorCustom7"      : return 20;
				case "VendorCustom8"      : return 21;
				case "VendorCustom9"      : return 22;
				case "VendorCustom10"     : return 23;
				case "VendorItemCode"     : return 24;
				case "QtyOnHand"          : return 25;
				case "QtyReserved"        : return 26;
				case "QtyAvailable"       : return 27;
				case "QtyOnOrder"         : return 28;
				case "ReorderPoint"       : return 29;
				case "ReorderQuantity"    : return 30;
				case "SlackQuantity"      : return 31;
				case "CuFCost"            : return 32;
				case "CuHCost"            : return 33;
			}
			return null;
		}
		/// <summary>
		/// Returns the data field names used for each grouping level: one for Category or Vendor,
		/// none for None, and null for any other value. Splitting "StrCategoryOrder" on commas
		/// yields the single-element array { "StrCategoryOrder" }.
		/// </summary>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			if (groupBy == (int)GroupBy.Category) { return "StrCategoryOrder".Split(','); }
			if (groupBy == (int)GroupBy.DefaultVendor) { return new string[] { "DefaultVendor" }; }
			if (groupBy == (int)GroupBy.None) { return new string[0]; }
			return null;
		}

		#endregion

		#endregion
	}
}
