/*
 * Builds a purchase-order status report on a Crystal Reports document. A subclass supplies the
 * rows through GetReportList; PrepareReport then sorts them, marks the requested columns as shown,
 * packs each row into a GenericReportBO holding only the shown columns, and binds that list to the
 * report. Column metadata comes from the attributes on ReportColumns and is cached in ColumnList,
 * where a column with enum value v sits at index v - 1. The IsShown flags and NumVisibleColumns
 * are shared state: SetColumnVisibility must run before DumpIntoGenericObject reads them. Grouping
 * is applied twice, once through the GroupBy1/GroupBy2 report parameters and once by suppressing
 * the group sections.
 */
namespace Renrenex.Rapid.Module
{
	#region using
	
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Renrenex.Rapid.Base;
	using log4net;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	
	#endregion
	
	/// <summary>
	/// Report info methods.
	/// </summary>
	public abstract class GenReportPOStatusInfo : IReportInfo
	{
		#region Declarations
		
		/// <summary>
		/// Static, so a single logger is shared by this class and every subclass.
		/// </summary>
		[NonSerialized] protected static readonly ILog log = LogManager.GetLogger(typeof(ReportPOStatusInfo));
		
		/// <summary>
		/// Subclasses supply the unsorted rows for a parameter set. PrepareReport passes the result
		/// to GetSortedList, which reads it through ExportToList.
		/// </summary>
		public abstract ReportPOStatusList GetReportList(ReportPOStatusParam pm);
		
		/// <summary>
		/// The values run from 1 to 27 without gaps. GetColumn and DumpIntoGenericObject both turn
		/// a value v into the index v - 1 of ColumnList, so renumbering, leaving a gap or inserting
		/// a member in the middle moves every later column to the wrong slot. The custom columns
		/// carry one more attribute argument, which names the same CustomFields setting that their
		/// DoEnable method reads.
		/// </summary>
		public enum ReportColumns
		{
					
			[ReportColumn(
					"ItemNameDescription",
					"ItemNameDescription",
					"ItemNameDescription",
					"Item",
					3000,
					true,
					true,
					0,
					false
					)]
			ItemNameDescription = 1,
					
			[ReportColumn(
					"OrderStatus",
					"StrOrderStatus",
					"OrderStatus",
					"Status",
					1500,
					false,
					false,
					0,
					false
					)]
			OrderStatus = 2,
					
			[ReportColumn(
					"OrderDate",
					"StrOrderDate",
					"OrderDate",
					"Order Date",
					1500,
					false,
					true,
					0,
					false
					)]
			OrderDate = 3,
					
			[ReportColumn(
					"RequestShipDate",
					"StrRequestShipDate",
					"RequestShipDate",
					"Requested Ship Date",
					1500,
					false,
					true,
					0,
					false
					)]
			RequestShipDate = 4,
					
			[ReportColumn(
					"OrderNumber",
					"OrderNumber",
					"OrderNumber",
					"PO Number",
					1500,
					false,
					true,
					0,
					false
					)]
			OrderNumber = 5,
					
			[ReportColumn(
					"Location",
					"Location",
					"Location",
					"Location",
					3000,
					true,
					true,
					0,
					false
					)]
			Location = 6,
					
			[ReportColumn(
					"VendorName",
					"VendorName",
					"VendorName",
					"Vendor",
					3000,
					true,
					true,
					0,
					false
					)]
			VendorName = 7,
					
			[ReportColumn(
					"VendorOrderNumber",
					"VendorOrderNumber",
					"VendorOrderNumber",
					"Vendor Order #",
					3000,
					true,
					true,
					0,
					false
					)]
			VendorOrderNumber = 8,
					
			[ReportColumn(
					"CurrencyId",
					"StrCurrencyCode",
					"CurrencyId",
					"Currency Code",
					1200,
					false,
					false,
					0,
					false
					)]
			CurrencyId = 9,
					
			[ReportColumn(
					"ProductCustom1",
					"ProductCustom1",
					"ProductCustom1",
					"ProductCustom1",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom1"
					)]
			ProductCustom1 = 10,
					
			[ReportColumn(
					"ProductCustom2",
					"ProductCustom2",
					"ProductCustom2",
					"ProductCustom2",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom2"
					)]
			ProductCustom2 = 11,
					
			[ReportColumn(
					"ProductCustom3",
					"ProductCustom3",
					"ProductCustom3",
					"ProductCustom3",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom3"
					)]
			ProductCustom3 = 12,
					
			[ReportColumn(
					"ProductCustom4",
					"ProductCustom4",
					"ProductCustom4",
					"ProductCustom4",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom4"
					)]
			ProductCustom4 = 13,
					
			[ReportColumn(
					"ProductCustom5",
					"ProductCustom5",
					"ProductCustom5",
					"ProductCustom5",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom5"
					)]
			ProductCustom5 = 14,
					
			[ReportColumn(
					"ProductCustom6",
					"ProductCustom6",
					"ProductCustom6",
					"ProductCustom6",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom6"
					)]
			ProductCustom6 = 15,
					
			[ReportColumn(
					"ProductCustom7",
					"ProductCustom7",
					"ProductCustom7",
					"ProductCustom7",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom7"
					)]
			ProductCustom7 = 16,
					
			[ReportColumn(
					"ProductCustom8",
					"ProductCustom8",
					"ProductCustom8",
					"ProductCustom8",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom8"
					)]
			ProductCustom8 = 17,
					
			[ReportColumn(
					"ProductCustom9",
					"ProductCustom9",
					"ProductCustom9",
					"ProductCustom9",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom9"
					)]
			ProductCustom9 = 18,
					
			[ReportColumn(
					"ProductCustom10",
					"ProductCustom10",
					"ProductCustom10",
					"ProductCustom10",
					2000,
					true,
					true,
					0,
					false,
					"ProductCustom10"
					)]
			ProductCustom10 = 19,
					
			[ReportColumn(
					"PoCustom1",
					"PoCustom1",
					"PoCustom1",
					"PoCustom1",
					2000,
					true,
					true,
					0,
					false,
					"PurchaseOrderCustom1"
					)]
			PoCustom1 = 20,
					
			[ReportColumn(
					"PoCustom2",
					"PoCustom2",
					"PoCustom2",
					"PoCustom2",
					2000,
					true,
					true,
					0,
					false,
					"PurchaseOrderCustom2"
					)]
			PoCustom2 = 21,
					
			[ReportColumn(
					"PoCustom3",
					"PoCustom3",
					"PoCustom3",
					"PoCustom3",
					2000,
					true,
					true,
					0,
					false,
					"PurchaseOrderCustom3"
					)]
			PoCustom3 = 22,
					
			[ReportColumn(
					"CuHSubtotal",
					"StrCuHSubtotal",
					"CuHSubtotal",
					"Subtotal",
					1500,
					false,
					false,
					2,
					true
					)]
			CuHSubtotal = 23,
					
			[ReportColumn(
					"CuFSubtotal",
					"StrCuFSubtotal",
					"CuFSubtotal",
					"Subtotal (Foreign)",
					1500,
					false,
					false,
					0,
					true
					)]
			CuFSubtotal = 24,
					
			[ReportColumn(
					"QuantityExpected",
					"StrQuantityExpected",
					"QuantityExpected",
					"Expected Qty",
					1500,
					false,
					false,
					1,
					true
					)]
			QuantityExpected = 25,
					
			[ReportColumn(
					"QuantityReceived",
					"StrQuantityReceived",
					"QuantityReceived",
					"Received Qty",
					1500,
					false,
					false,
					1,
					true
					)]
			QuantityReceived = 26,
					
			[ReportColumn(
					"QuantityRemaining",
					"StrQuantityRemaining",
					"QuantityRemaining",
					"Remaining Qty",
					1500,
					false,
					false,
					1,
					true
					)]
			QuantityRemaining = 27
		}
				
		/// <summary>
		/// Chosen by int in ReportPOStatusParam.GroupBy and compared by int in
		/// DumpIntoGenericObject and GetGroupByColumns, so these values must stay in step with both
		/// methods.
		/// </summary>
		public enum GroupBy
		{
			[Description("Item")]
			ItemNameDescription = 1,
			
			[Description("Vendor")]
			VendorName = 2,
			
			[Description("Order Number")]
			OrderNumber = 3,
			
			[Description("Location")]
			Location = 4,
			
			/// <summary>
			/// None (5) makes GetGroupByColumns return an empty array, and DumpIntoGenericObject
			/// sets no group key for it.
			/// </summary>
			[Description("None")]
			None = 5
		}
				
		#endregion // Declarations
		
		#region Utility Methods
		
		/// <summary>
		/// Null until ColumnList is first read; afterwards the same array and column objects are
		/// reused for every report this instance prepares.
		/// </summary>
		private ReportParamColumn[] columnList;
		/// <summary>
		/// Loaded lazily from the ReportColumns attributes on first read. Because the objects are
		/// cached, IsShown values set by SetColumnVisibility stay on them until the next call
		/// overwrites them.
		/// </summary>
		public ReportParamColumn[] ColumnList
		{
		    get
		    {
				if (columnList == null) {
					columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
				}
				return columnList;
			} 
		}
		
		/// <summary>
		/// Accepts a boxed ReportColumns value or a boxed int; unboxing an enum to its underlying
		/// int is allowed. Example: ReportColumns.OrderDate (3) returns ColumnList[2]. Zero,
		/// negatives and values above ColumnList.Length (27 here) return null. SetColumnVisibility
		/// and GetSortedList use the result directly, so they depend on valid values.
		/// </summary>
		public ReportParamColumn GetColumn(object value)
		{
			// A value that is neither an int nor an int-based enum makes this cast throw
			// InvalidCastException.
			int intValue = (int) value;
			if (intValue <= 0 || intValue > ColumnList.Length) {
				return null;
			}
			return ColumnList[intValue - 1];
		}
		
		/// <summary>
		/// Cached the same way as columnList: built from the GroupBy enum on first read, then
		/// reused.
		/// </summary>
		private EnumDisplay[] groupByList;
		public EnumDisplay[] GroupByList
		{
		    get
		    {
				if (groupByList == null) {
					groupByList = EnumDisplay.GetEnumDisplayList(typeof(GroupBy));
				}
				return groupByList;
			} 
		}
		
		#endregion // Utility Methods

		
		#region Report Properties
		
		public virtual EnumReports.Enum ReportType
		{
			get { return EnumReports.Enum.POStatus; }
		}
		
		public virtual string ReportFileName
		{
			get { return "POStatus.rpt"; }
		}

		public virtual string ReportDirectory
		{
			get { return "Reports"; }
		}
		
		/// <summary>
		/// Combines the two virtual parts with a forward slash, giving "Reports/POStatus.rpt" by
		/// default. A subclass that overrides only ReportDirectory or only ReportFileName still
		/// gets a consistent path here.
		/// </summary>
		public virtual string ReportFile
		{
			get { return string.Format("{0}/{1}", ReportDirectory, ReportFileName); }
		}
		
		#endregion // Report Properties

        
		#region Option-specific Utility Methods
				
		/// <summary>
		/// Copies each Show flag from the parameters onto the cached column objects, then recounts
		/// the visible columns. It must run before DumpIntoGenericObject, which sizes each row by
		/// NumVisibleColumns and reads IsShown. The count check can throw after some flags have
		/// already changed.
		/// </summary>
		public virtual void SetColumnVisibility(ReportPOStatusParam pm)
		{
			GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
			GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
			GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
			GetColumn(ReportColumns.RequestShipDate).IsShown = pm.ShowRequestShipDate;
			GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
			GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
			GetColumn(ReportColumns.VendorName).IsShown = pm.ShowVendorName;
			GetColumn(ReportColumns.VendorOrderNumber).IsShown = pm.ShowVendorOrderNumber;
			GetColumn(ReportColumns.CurrencyId).IsShown = pm.ShowCurrencyId;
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
			GetColumn(ReportColumns.PoCustom1).IsShown = pm.ShowPoCustom1;
			GetColumn(ReportColumns.PoCustom2).IsShown = pm.ShowPoCustom2;
			GetColumn(ReportColumns.PoCustom3).IsShown = pm.ShowPoCustom3;
			GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
			GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;
			GetColumn(ReportColumns.QuantityExpected).IsShown = pm.ShowQuantityExpected;
			GetColumn(ReportColumns.QuantityReceived).IsShown = pm.ShowQuantityReceived;
			GetColumn(ReportColumns.QuantityRemaining).IsShown = pm.ShowQuantityRemaining;
			// This step throws ReportTooManyColumnsException when more than 15 columns are shown.
			// The IsShown values set above stay in place even then.
			SetNumVisibleColumns();
		}
		
		/// <summary>
		/// The number of group-by names decides which group sections appear: 0 names (or null)
		/// suppresses both levels, 1 name shows level 1, and 2 names show both. In this class
		/// GetGroupByColumns returns at most one name, so level 2 is suppressed unless a subclass
		/// returns two.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportPOStatusParam pm, ReportDocument report)
		{
			string[] groupByCols = GetGroupByColumns(pm.GroupBy);
			bool hasGroup1 = groupByCols != null && groupByCols.Length >= 1;
			bool hasGroup2 = groupByCols != null && groupByCols.Length >= 2;
			
			// The section names must exist in the loaded .rpt file, because the Sections indexer
			// looks them up by name.
			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !hasGroup1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !hasGroup1;
			
			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !hasGroup2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !hasGroup2;
		}
		
		#endregion  // Option-specific Utility Methods

        
		#region DoEnableColumn Methods
		
		/// <summary>
		/// Fixed columns are enabled unconditionally. Only the product and purchase-order custom
		/// columns below depend on configuration.
		/// </summary>
		public virtual bool DoEnableItemNameDescription()
		{
			return true;
		}
		
		public virtual bool DoEnableOrderStatus()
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
		
		public virtual bool DoEnableOrderNumber()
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
		
		public virtual bool DoEnableCurrencyId()
		{
			return true;
		}
		
		/// <summary>
		/// Reads the shared CustomFields instance each time it is called, so the answer follows the
		/// current setting. OptionFilteredColumnList caches the combined result, however.
		/// </summary>
		public virtual bool DoEnableProductCustom1()
		{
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
		
		/// <summary>
		/// Reads the PurchaseOrderCustom setting of the same number, which is the name given as the
		/// last attribute argument of PoCustom1.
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
		
		public virtual bool DoEnableCuHSubtotal()
		{
			return true;
		}
		
		public virtual bool DoEnableCuFSubtotal()
		{
			return true;
		}
		
		public virtual bool DoEnableQuantityExpected()
		{
			return true;
		}
		
		public virtual bool DoEnableQuantityReceived()
		{
			return true;
		}
		
		public virtual bool DoEnableQuantityRemaining()
		{
			return true;
		}
		
		#endregion  // DoEnableColumn Methods

        
		#region OptionFilteredColumnList methods
		
		/// <summary>
		/// Builds a new array holding the enabled columns in ReportColumns order, skipping any
		/// whose DoEnable method returns false. The array elements are the same cached objects as
		/// in ColumnList, so setting IsShown through one list shows up in the other. Example: if
		/// only ProductCustom1 of the custom fields is enabled, the result has 9 fixed columns,
		/// ProductCustom1, then the 5 numeric columns, 15 in total.
		/// </summary>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			List<ReportParamColumn> list = new List<ReportParamColumn>();
			ReportParamColumn[] originalList = ColumnList;  // for side-effect
			
			if (DoEnableItemNameDescription()) {
				list.Add(GetColumn(ReportColumns.ItemNameDescription));
			}
			if (DoEnableOrderStatus()) {
				list.Add(GetColumn(ReportColumns.OrderStatus));
			}
			if (DoEnableOrderDate()) {
				list.Add(GetColumn(ReportColumns.OrderDate));
			}
			if (DoEnableRequestShipDate()) {
				list.Add(GetColumn(ReportColumns.RequestShipDate));
			}
			if (DoEnableOrderNumber()) {
				list.Add(GetColumn(ReportColumns.OrderNumber));
			}
			if (DoEnableLocation()) {
				list.Add(GetColumn(ReportColumns.Location));
			}
			if (DoEnableVendorName()) {
				list.Add(GetColumn(ReportColumns.VendorName));
			}
			if (DoEnableVendorOrderNumber()) {
				list.Add(GetColumn(ReportColumns.VendorOrderNumber));
			}
			if (DoEnableCurrencyId()) {
				list.Add(GetColumn(ReportColumns.CurrencyId));
			}
			if (DoEnableProductCustom1()) {
				list.Add(GetColumn(ReportColumns.ProductCustom1));
			}
			if (DoEnableProductCustom2()) {
				list.Add(GetColumn(ReportColumns.ProductCustom2));
			}
			if (DoEnableProductCustom3()) {
				list.Add(GetColumn(ReportColumns.ProductCustom3));
			}
			if (DoEnableProductCustom4()) {
				list.Add(GetColumn(ReportColumns.ProductCustom4));
			}
			if (DoEnableProductCustom5()) {
				list.Add(GetColumn(ReportColumns.ProductCustom5));
			}
			if (DoEnableProductCustom6()) {
				list.Add(GetColumn(ReportColumns.ProductCustom6));
			}
			if (DoEnableProductCustom7()) {
				list.Add(GetColumn(ReportColumns.ProductCustom7));
			}
			if (DoEnableProductCustom8()) {
				list.Add(GetColumn(ReportColumns.ProductCustom8));
			}
			if (DoEnableProductCustom9()) {
				list.Add(GetColumn(ReportColumns.ProductCustom9));
			}
			if (DoEnableProductCustom10()) {
				list.Add(GetColumn(ReportColumns.ProductCustom10));
			}
			if (DoEnablePoCustom1()) {
				list.Add(GetColumn(ReportColumns.PoCustom1));
			}
			if (DoEnablePoCustom2()) {
				list.Add(GetColumn(ReportColumns.PoCustom2));
			}
			if (DoEnablePoCustom3()) {
				list.Add(GetColumn(ReportColumns.PoCustom3));
			}
			if (DoEnableCuHSubtotal()) {
				list.Add(GetColumn(ReportColumns.CuHSubtotal));
			}
			if (DoEnableCuFSubtotal()) {
				list.Add(GetColumn(ReportColumns.CuFSubtotal));
			}
			if (DoEnableQuantityExpected()) {
				list.Add(GetColumn(ReportColumns.QuantityExpected));
			}
			if (DoEnableQuantityReceived()) {
				list.Add(GetColumn(ReportColumns.QuantityReceived));
			}
			if (DoEnableQuantityRemaining()) {
				list.Add(GetColumn(ReportColumns.QuantityRemaining));
			}
			
			return list.ToArray();
		}
		
		/// <summary>
		/// Calculates a new OptionFilteredColumnList and replaces the previous list.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
		{
			// Recomputes the list and replaces the cache. The cache is not cleared when
			// CustomFields change, so this call is needed for a new setting to appear.
			optionFilteredColumnList = GetOptionFilteredColumnList();
		}

		/// <summary>
		/// Refreshes the column heading names.
		/// </summary>
		public void RefreshColumnNames()
		{
			// Goes through every column, including those a DoEnable method excludes from
			// OptionFilteredColumnList.
			foreach (ReportParamColumn column in ColumnList) {
				column.RefreshColumnName();
			}
		}
		
		protected ReportParamColumn[] optionFilteredColumnList;   // the combined result of all DoEnableFoo() methods

		/// <summary>
		/// The combined result of all DoEnableFoo() methods.
		/// </summary>
		public virtual ReportParamColumn[] OptionFilteredColumnList
		{
		    // Null means not yet computed. The first read stores the result until
		    // RefreshOptionFilteredColumnList replaces it.
		    get {
				if (optionFilteredColumnList == null) {
					optionFilteredColumnList = GetOptionFilteredColumnList();
				}
				return optionFilteredColumnList;
		    }
		}

		/// <summary>
		/// Parameters of any other type are ignored without error.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			if (!(param is ReportPOStatusParam)) { return; }
			RefreshParamEnabledColumns(param as ReportPOStatusParam);
		}
		
		/// <summary>
		/// For each column, copies the DoEnable result into the matching EnableShow flag and clears
		/// the Show flag when the column is disabled. Example: with ProductCustom3 switched off,
		/// EnableShowProductCustom3 becomes false and ShowProductCustom3 is forced to false, so
		/// SetColumnVisibility will not show it. A Show flag that is already false stays false when
		/// the column is enabled. Each DoEnable method is called twice, so a custom setting that
		/// changes between the two calls can leave the two flags inconsistent.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportPOStatusParam param)
		{
			param.EnableShowItemNameDescription = DoEnableItemNameDescription();
			if (!DoEnableItemNameDescription()) {
				param.ShowItemNameDescription = false;
			}
			
			param.EnableShowOrderStatus = DoEnableOrderStatus();
			if (!DoEnableOrderStatus()) {
				param.ShowOrderStatus = false;
			}
			
			param.EnableShowOrderDate = DoEnableOrderDate();
			if (!DoEnableOrderDate()) {
				param.ShowOrderDate = false;
			}
			
			param.EnableShowRequestShipDate = DoEnableRequestShipDate();
			if (!DoEnableRequestShipDate()) {
				param.ShowRequestShipDate = false;
			}
			
			param.EnableShowOrderNumber = DoEnableOrderNumber();
			if (!DoEnableOrderNumber()) {
				param.ShowOrderNumber = false;
			}
			
			param.EnableShowLocation = DoEnableLocation();
			if (!DoEnableLocation()) {
				param.ShowLocation = false;
			}
			
			param.EnableShowVendorName = DoEnableVendorName();
			if (!DoEnableVendorName()) {
				param.ShowVendorName = false;
			}
			
			param.EnableShowVendorOrderNumber = DoEnableVendorOrderNumber();
			if (!DoEnableVendorOrderNumber()) {
				param.ShowVendorOrderNumber = false;
			}
			
			param.EnableShowCurrencyId = DoEnableCurrencyId();
			if (!DoEnableCurrencyId()) {
				param.ShowCurrencyId = false;
			}
			
			param.EnableShowProductCustom1 = DoEnableProductCustom1();
			if (!DoEnableProductCustom1()) {
				param.ShowProductCustom1 = false;
			}
			
			param.EnableShowProductCustom2 = DoEnableProductCustom2();
			if (!DoEnableProductCustom2()) {
				param.ShowProductCustom2 = false;
			}
			
			param.EnableShowProductCustom3 = DoEnableProductCustom3();
			if (!DoEnableProductCustom3()) {
				param.ShowProductCustom3 = false;
			}
			
			param.EnableShowProductCustom4 = DoEnableProductCustom4();
			if (!DoEnableProductCustom4()) {
				param.ShowProductCustom4 = false;
			}
			
			param.EnableShowProductCustom5 = DoEnableProductCustom5();
			if (!DoEnableProductCustom5()) {
				param.ShowProductCustom5 = false;
			}
			
			param.EnableShowProductCustom6 = DoEnableProductCustom6();
			if (!DoEnableProductCustom6()) {
				param.ShowProductCustom6 = false;
			}
			
			param.EnableShowProductCustom7 = DoEnableProductCustom7();
			if (!DoEnableProductCustom7()) {
				param.ShowProductCustom7 = false;
			}
			
			param.EnableShowProductCustom8 = DoEnableProductCustom8();
			if (!DoEnableProductCustom8()) {
				param.ShowProductCustom8 = false;
			}
			
			param.EnableShowProductCustom9 = DoEnableProductCustom9();
			if (!DoEnableProductCustom9()) {
				param.ShowProductCustom9 = false;
			}
			
			param.EnableShowProductCustom10 = DoEnableProductCustom10();
			if (!DoEnableProductCustom10()) {
				param.ShowProductCustom10 = false;
			}
			
			param.EnableShowPoCustom1 = DoEnablePoCustom1();
			if (!DoEnablePoCustom1()) {
				param.ShowPoCustom1 = false;
			}
			
			param.EnableShowPoCustom2 = DoEnablePoCustom2();
			if (!DoEnablePoCustom2()) {
				param.ShowPoCustom2 = false;
			}
			
			param.EnableShowPoCustom3 = DoEnablePoCustom3();
			if (!DoEnablePoCustom3()) {
				param.ShowPoCustom3 = false;
			}
			
			param.EnableShowCuHSubtotal = DoEnableCuHSubtotal();
			if (!DoEnableCuHSubtotal()) {
				param.ShowCuHSubtotal = false;
			}
			
			param.EnableShowCuFSubtotal = DoEnableCuFSubtotal();
			if (!DoEnableCuFSubtotal()) {
				param.ShowCuFSubtotal = false;
			}
			
			param.EnableShowQuantityExpected = DoEnableQuantityExpected();
			if (!DoEnableQuantityExpected()) {
				param.ShowQuantityExpected = false;
			}
			
			param.EnableShowQuantityReceived = DoEnableQuantityReceived();
			if (!DoEnableQuantityReceived()) {
				param.ShowQuantityReceived = false;
			}
			
			param.EnableShowQuantityRemaining = DoEnableQuantityRemaining();
			if (!DoEnableQuantityRemaining()) {
				param.ShowQuantityRemaining = false;
			}
		}

		/// <summary>
		/// Copies the rows into a List and sorts it with up to three keys. Each key is built from
		/// the column's SortPropertyName and SortAsc. Keys are added in the order SortBy1, SortBy2,
		/// SortBy3, and unset ones are skipped, so with SortBy1 and SortBy3 set, SortBy3 becomes
		/// the second entry.
		/// </summary>
		public virtual List<ReportPOStatus> GetSortedList(ReportPOStatusParam pm, ReportPOStatusList reportList)
		{
			List<ReportPOStatus> list = reportList.ExportToList();
			List<ReportComparator<ReportPOStatus>.PropertyAndDirection> propDirectionList
					= new List<ReportComparator<ReportPOStatus>.PropertyAndDirection>();

			// Add sort by parameters
			if (pm.SortBy1.HasValue) {
				// The value in SortBy1 must be a column number from 1 to 27; outside that range
				// GetColumn returns null before the property names can be read.
				propDirectionList.Add(
					new ReportComparator<ReportPOStatus>.PropertyAndDirection(
						GetColumn(pm.SortBy1).SortPropertyName,
						GetColumn(pm.SortBy1).SortAsc));
			}
			
			if (pm.SortBy2.HasValue) {
				propDirectionList.Add(
					new ReportComparator<ReportPOStatus>.PropertyAndDirection(
						GetColumn(pm.SortBy2).SortPropertyName,
						GetColumn(pm.SortBy2).SortAsc));
			}

			if (pm.SortBy3.HasValue) {
				propDirectionList.Add(
					new ReportComparator<ReportPOStatus>.PropertyAndDirection(
						GetColumn(pm.SortBy3).SortPropertyName, 
						GetColumn(pm.SortBy3).SortAsc));
			}

			// Sort and return
			list.Sort(new ReportComparator<ReportPOStatus>(propDirectionList));
			return list;
		}
		
		#endregion  // OptionFilteredColumnList methods
		
		/// <summary>
		/// Returns a new parameter object with its default values; nothing from this instance is
		/// copied into it.
		/// </summary>
		public virtual IReportParam GetNewParamObject()
		{
			return new ReportPOStatusParam();
		}

        /// <summary>
        /// Runs only for ReportPOStatusParam. Other parameter types return without changing the
        /// report, and the ReportManipulator produced by the typed overload is discarded.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			if (!(param is ReportPOStatusParam)) { return; }
			PrepareReport(param as ReportPOStatusParam, report);
		}
		
		/// <summary>
		/// The order matters. Rows are fetched and sorted first. SetColumnVisibility then sets
		/// IsShown and NumVisibleColumns, which the packing loop needs; it can throw for more than
		/// 15 columns before any data reaches the report. The data source is bound before the
		/// manipulator calls, group parameters and sections are applied, and formatting,
		/// running-total alignment and colours come last. The manipulator is returned for further
		/// use by the caller.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportPOStatusParam param, ReportDocument report)
		{
			// Prepare report
			report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
			// IsLandscape alone decides between Landscape and Portrait.
			if (param.IsLandscape) {
				report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			} else {
				report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
			}

			// Prepare ReportManipulator
			ReportManipulator mgr = new ReportManipulator(ColumnList, report);

			// Setup Output
			ReportPOStatusList reportClone = GetReportList(param);
			// Sorting uses column metadata only, so it does not depend on the visibility set on
			// the next line.
			List<ReportPOStatus> reportList = GetSortedList(param, reportClone);
			
			SetColumnVisibility(param);

			// Each row is packed with the current IsShown flags and the chosen GroupBy, so every
			// row in one report has the same column layout.
			List<GenericReportBO> workingList = new List<GenericReportBO>();
			foreach (ReportPOStatus orig in reportList) {
				workingList.Add(DumpIntoGenericObject(orig, param.GroupBy));
			}
			report.SetDataSource(workingList);

			// Update report settings based on user request
			mgr.RuntimeShowHideColumnsWidthFromXml(report, (reportList.Count > 0));
			mgr.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
			mgr.RuntimeHideExtraColumns(report);
			mgr.RuntimeSetColumnLabelText(report);
			mgr.RuntimeInitSubreports(report);
			
			// Group By
			SetReportGroupByParameters(param.GroupBy, report);
			ShowHideGroupSections(param, report);

			mgr.RuntimeSetCurrencyFormatting(report);
			AlignRunningTotalFields(mgr, report); // Align running totals to their respective column heading
			mgr.RuntimeUpdateReportColours(report);
			
			return mgr;
		}

		/// <summary>
		/// Always sets both GroupBy1 and GroupBy2, using an empty string for a level that is not
		/// used. Example: GroupBy.VendorName (2) gives GroupBy1 = "VendorName" and GroupBy2 = "".
		/// GroupBy.None or an unknown value gives "" for both. The parameter names must be defined
		/// in the loaded report.
		/// </summary>
		public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
		{
			string[] groupByFields = GetGroupByColumns(groupBy);
			// A null from GetGroupByColumns (a value outside the GroupBy enum) is treated as no
			// grouping.
			if (groupByFields == null) { 
				groupByFields = new string[0];
			}
			
			if (groupByFields.Length >= 1) {
				report.SetParameterValue("GroupBy1", groupByFields[0]);
			} else {
				report.SetParameterValue("GroupBy1", "");
			}
				
			if (groupByFields.Length >= 2) {
				report.SetParameterValue("GroupBy2", groupByFields[1]);
			} else {
				report.SetParameterValue("GroupBy2", "");
			}
		}
		
		
		
		#region Post-processing Methods
		
		/// <summary>
		/// A virtual hook around the manipulator call, so a subclass can change or skip
		/// running-total alignment without overriding PrepareReport.
		/// </summary>
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}
		
		#endregion  // Post-processing Methods

		
		#region Helper methods
		
		/// <summary>
		/// Written by SetNumVisibleColumns and read by DumpIntoGenericObject to size each
		/// GenericReportBO.
		/// </summary>
		private int _NumVisibleColumns;
		public int NumVisibleColumns
		{
			get { return _NumVisibleColumns; }
			// A value set here is overwritten the next time SetColumnVisibility runs.
			set { _NumVisibleColumns = value; }
		}
		
		/// <summary>
		/// Counts shown columns across all of ColumnList, not only the enabled ones. Example: 16
		/// shown columns store 16 and then throw, passing the limit 15 to the exception. Exactly 15
		/// is allowed.
		/// </summary>
		private void SetNumVisibleColumns()
		{
			int n = 0;
			foreach (ReportParamColumn column in ColumnList) {
				if (column.IsShown) { n += 1; }
			}
			// Stored before the limit check, so NumVisibleColumns holds the over-limit count even
			// when the exception is thrown.
			_NumVisibleColumns = n;
			
			if (_NumVisibleColumns > 15) {
				throw new ReportTooManyColumnsException(15);
			}
		}
		
		/// <summary>
		/// Packs one row into a GenericReportBO sized for the shown columns. For each shown column,
		/// in ReportColumns order, it advances CurrentColumn and then stores the value, so shown
		/// values fill consecutive slots and hidden ones take no slot. Example: with only OrderDate
		/// and VendorName shown, the row holds StrOrderDate in the first slot and VendorName in the
		/// second.
		/// </summary>
		public virtual GenericReportBO DumpIntoGenericObject(ReportPOStatus orig, int groupBy)
		{
				GenericReportBO n = new GenericReportBO(NumVisibleColumns);
				// Indexes ColumnList directly with the enum value minus one, the same mapping
				// GetColumn uses, but without its range check.
				if (ColumnList[(int) ReportColumns.ItemNameDescription - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ItemNameDescription);
				}
				if (ColumnList[(int) ReportColumns.OrderStatus - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrOrderStatus);
				}
				if (ColumnList[(int) ReportColumns.OrderDate - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrOrderDate);
				}
				if (ColumnList[(int) ReportColumns.RequestShipDate - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrRequestShipDate);
				}
				if (ColumnList[(int) ReportColumns.OrderNumber - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.OrderNumber);
				}
				if (ColumnList[(int) ReportColumns.Location - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.Location);
				}
				if (ColumnList[(int) ReportColumns.VendorName - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.VendorName);
				}
				if (ColumnList[(int) ReportColumns.VendorOrderNumber - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.VendorOrderNumber);
				}
				if (ColumnList[(int) ReportColumns.CurrencyId - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrCurrencyCode);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom1 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom1);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom2 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom2);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom3 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom3);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom4 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom4);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom5 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom5);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom6 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom6);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom7 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom7);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom8 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom8);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom9 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom9);
				}
				if (ColumnList[(int) ReportColumns.ProductCustom10 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.ProductCustom10);
				}
				if (ColumnList[(int) ReportColumns.PoCustom1 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.PoCustom1);
				}
				if (ColumnList[(int) ReportColumns.PoCustom2 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.PoCustom2);
				}
				if (ColumnList[(int) ReportColumns.PoCustom3 - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.PoCustom3);
				}
				// The money and quantity columns store a display string and a numeric value in the
				// same slot. The other columns store only text.
				if (ColumnList[(int) ReportColumns.CuHSubtotal - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrCuHSubtotal);
					n.SetCurrentNumeric(orig.NnCuHSubtotal);
				}
				if (ColumnList[(int) ReportColumns.CuFSubtotal - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrCuFSubtotal);
					n.SetCurrentNumeric(orig.NnCuFSubtotal);
				}
				if (ColumnList[(int) ReportColumns.QuantityExpected - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrQuantityExpected);
					n.SetCurrentNumeric(orig.NnQuantityExpected);
				}
				if (ColumnList[(int) ReportColumns.QuantityReceived - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrQuantityReceived);
					n.SetCurrentNumeric(orig.NnQuantityReceived);
				}
				if (ColumnList[(int) ReportColumns.QuantityRemaining - 1].IsShown == true) {
					n.CurrentColumn += 1;
					n.SetCurrentData(orig.StrQuantityRemaining);
					n.SetCurrentNumeric(orig.NnQuantityRemaining);
				}

				// Only the first group key is set here. GroupByDisplay2 copies whatever GroupBy2
				// already holds, because this method never assigns GroupBy2. None and unknown
				// values leave all group fields unset.
				if (groupBy == (int) GroupBy.ItemNameDescription) {
					n.GroupBy1 = orig.ItemNameDescription;
					n.GroupByDisplay1 = n.GroupBy1;
					n.GroupByDisplay2 = n.GroupBy2;
				}
				if (groupBy == (int) GroupBy.VendorName) {
					n.GroupBy1 = orig.VendorName;
					n.GroupByDisplay1 = n.GroupBy1;
					n.GroupByDisplay2 = n.GroupBy2;
				}
				if (groupBy == (int) GroupBy.OrderNumber) {
					n.GroupBy1 = orig.OrderNumber;
					n.GroupByDisplay1 = n.GroupBy1;
					n.GroupByDisplay2 = n.GroupBy2;
				}
				if (groupBy == (int) GroupBy.Location) {
					n.GroupBy1 = orig.Location;
					n.GroupByDisplay1 = n.GroupBy1;
					n.GroupByDisplay2 = n.GroupBy2;
				}
			return n;
		}

		/// <summary>
		/// Maps a ReportColumns member name to its number. The match is exact and case-sensitive,
		/// so "orderdate" or a property name such as "StrOrderDate" returns null. Example:
		/// "VendorName" returns 7.
		/// </summary>
		public virtual int? GetColumnNumber(string columnName)
		{
			switch (columnName) {
				case "ItemNameDescription": 	{
					return (int) ReportColumns.ItemNameDescription;
				}
				case "OrderStatus": 	{
					return (int) ReportColumns.OrderStatus;
				}
				case "OrderDate": 	{
					return (int) ReportColumns.OrderDate;
				}
				case "RequestShipDate": 	{
					return (int) ReportColumns.RequestShipDate;
				}
				case "OrderNumber": 	{
					return (int) ReportColumns.OrderNumber;
				}
				case "Location": 	{
					return (int) ReportColumns.Location;
				}
				case "VendorName": 	{
					return (int) ReportColumns.VendorName;
				}
				case "VendorOrderNumber": 	{
					return (int) ReportColumns.VendorOrderNumber;
				}
				case "CurrencyId": 	{
					return (int) ReportColumns.CurrencyId;
				}
				case "ProductCustom1": 	{
					return (int) ReportColumns.ProductCustom1;
				}
				case "ProductCustom2": 	{
					return (int) ReportColumns.ProductCustom2;
				}
				case "ProductCustom3": 	{
					return (int) ReportColumns.ProductCustom3;
				}
				case "ProductCustom4": 	{
					return (int) ReportColumns.ProductCustom4;
				}
				case "ProductCustom5": 	{
					return (int) ReportColumns.ProductCustom5;
				}
				case "ProductCustom6": 	{
					return (int) ReportColumns.ProductCustom6;
				}
				case "ProductCustom7": 	{
					return (int) ReportColumns.ProductCustom7;
				}
				case "ProductCustom8": 	{
					return (int) ReportColumns.ProductCustom8;
				}
				case "ProductCustom9": 	{
					return (int) ReportColumns.ProductCustom9;
				}
				case "ProductCustom10": 	{
					return (int) ReportColumns.ProductCustom10;
				}
				case "PoCustom1": 	{
					return (int) ReportColumns.PoCustom1;
				}
				case "PoCustom2": 	{
					return (int) ReportColumns.PoCustom2;
				}
				case "PoCustom3": 	{
					return (int) ReportColumns.PoCustom3;
				}
				case "CuHSubtotal": 	{
					return (int) ReportColumns.CuHSubtotal;
				}
				case "CuFSubtotal": 	{
					return (int) ReportColumns.CuFSubtotal;
				}
				case "QuantityExpected": 	{
					return (int) ReportColumns.QuantityExpected;
				}
				case "QuantityReceived": 	{
					return (int) ReportColumns.QuantityReceived;
				}
				case "QuantityRemaining": 	{
					return (int) ReportColumns.QuantityRemaining;
				}
			}
			return null;
		}
		/// <summary>
		/// GroupBy.None returns an empty array, and any value outside the enum returns null.
		/// Callers treat null like GroupBy.None.
		/// </summary>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			// The names returned match ReportColumns member names and the keys of GetColumnNumber.
			// Example: GroupBy.Location (4) returns {"Location"}, and GetColumnNumber("Location")
			// gives 6.
			if (groupBy == (int) GroupBy.ItemNameDescription) {
				return new string[] {"ItemNameDescription"};
			}
			if (groupBy == (int) GroupBy.VendorName) {
				return new string[] {"VendorName"};
			}
			if (groupBy == (int) GroupBy.OrderNumber) {
				return new string[] {"OrderNumber"};
			}
			if (groupBy == (int) GroupBy.Location) {
				return new string[] {"Location"};
			}
			if (groupBy == (int) GroupBy.None) {
				return new string[] {};
			}
			return null;
		}
		
		#endregion
	}
}
