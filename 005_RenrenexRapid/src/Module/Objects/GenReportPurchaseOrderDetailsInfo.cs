/*
 * Builds the purchase order details report on a Crystal Reports document from column metadata
 * declared as ReportColumns attributes. PrepareReport drives the run. It sets page orientation,
 * gets rows from the abstract GetReportList, and sorts them by up to three column keys. It then
 * copies the parameter's Show flags onto the cached column objects and flattens each row into a
 * GenericReportBO holding only the shown columns. That data is bound to the report before a fixed
 * series of ReportManipulator and grouping steps runs. The instance keeps state between calls: the
 * cached column array with its IsShown flags, the cached option-filtered list, and
 * NumVisibleColumns. SetColumnVisibility must therefore run before DumpIntoGenericObject. The
 * virtual DoEnable hooks decide which columns may be offered at all.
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
	///Generated report entry for PurchaseOrderDetails: purchase order lines in detail.
	///</summary>
	public abstract class GenReportPurchaseOrderDetailsInfo : IReportInfo
	{
		#region Filter/Sort Options

		/// <summary>
		/// Values are compared as plain ints against the parameter's GroupBy. Each choice maps to
		/// at most one grouping column in GetGroupByColumns, and None maps to an empty array.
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
			[Description("None")]
			None = 5,
		}

		#endregion

		#region Report Columns
		/// <summary>
		/// A member's value minus one is also the literal index used for it in
		/// DumpIntoGenericObject, where ItemNameDescription is ColumnList[0] and CuFSubtotal is
		/// ColumnList[28]. Adding or reordering members means updating that method,
		/// SetColumnVisibility, GetOptionFilteredColumnList and RefreshParamEnabledColumns to
		/// match.
		/// </summary>
		public enum ReportColumns
		{
			/// <summary>
			/// Enum values must stay consecutive from 1, because the column array is indexed by
			/// value minus one.
			/// </summary>
			[ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 2500, true, true, 0, false)]
			ItemNameDescription = 1,
			[ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
			CategoryOrder = 2,
			[ReportColumn("OrderNumber", "OrderNumber", "OrderNumber", "Order #", 1440, false, true, 0, false)]
			OrderNumber = 3,
			[ReportColumn("OrderDate", "StrOrderDate", "OrderDate", "Order Date", 1500, false, true, 0, false)]
			OrderDate = 4,
			[ReportColumn("RequestShipDate", "StrRequestShipDate", "RequestShipDate", "Requested Ship Date", 1500, false, true, 0, false)]
			RequestShipDate = 5,
			[ReportColumn("VendorName", "VendorName", "VendorName", "Vendor", 3000, true, true, 0, false)]
			VendorName = 6,
			[ReportColumn("OrderStatus", "StrOrderStatus", "OrderStatus", "Status", 1200, false, true, 0, false)]
			OrderStatus = 7,
			[ReportColumn("Location", "Location", "Location", "Location", 3000, true, true, 0, false)]
			Location = 8,
			[ReportColumn("PaymentTerms", "PaymentTerms", "PaymentTerms", "Payment Terms", 1000, true, true, 0, false)]
			PaymentTerms = 9,
			[ReportColumn("VendorOrderNumber", "VendorOrderNumber", "VendorOrderNumber", "Vendor Order #", 3000, true, true, 0, false)]
			VendorOrderNumber = 10,
			[ReportColumn("CurrencyId", "StrCurrencyCode", "CurrencyId", "Currency Code", 1200, false, true, 0, false)]
			CurrencyId = 11,
			/// <summary>
			/// For the custom columns, the trailing attribute argument repeats the name of the
			/// CustomFields property that the matching DoEnable hook reads, for example
			/// ProductCustom1 here and PurchaseOrderCustom1 for PoCustom1.
			/// </summary>
			[ReportColumn("ProductCustom1", "ProductCustom1", "ProductCustom1", "ProductCustom1", 2000, true, true, 0, false, "ProductCustom1")]
			ProductCustom1 = 12,
			[ReportColumn("ProductCustom2", "ProductCustom2", "ProductCustom2", "ProductCustom2", 2000, true, true, 0, false, "ProductCustom2")]
			ProductCustom2 = 13,
			[ReportColumn("ProductCustom3", "ProductCustom3", "ProductCustom3", "ProductCustom3", 2000, true, true, 0, false, "ProductCustom3")]
			ProductCustom3 = 14,
			[ReportColumn("ProductCustom4", "ProductCustom4", "ProductCustom4", "ProductCustom4", 2000, true, true, 0, false, "ProductCustom4")]
			ProductCustom4 = 15,
			[ReportColumn("ProductCustom5", "ProductCustom5", "ProductCustom5", "ProductCustom5", 2000, true, true, 0, false, "ProductCustom5")]
			ProductCustom5 = 16,
			[ReportColumn("ProductCustom6", "ProductCustom6", "ProductCustom6", "ProductCustom6", 2000, true, true, 0, false, "ProductCustom6")]
			ProductCustom6 = 17,
			[ReportColumn("ProductCustom7", "ProductCustom7", "ProductCustom7", "ProductCustom7", 2000, true, true, 0, false, "ProductCustom7")]
			ProductCustom7 = 18,
			[ReportColumn("ProductCustom8", "ProductCustom8", "ProductCustom8", "ProductCustom8", 2000, true, true, 0, false, "ProductCustom8")]
			ProductCustom8 = 19,
			[ReportColumn("ProductCustom9", "ProductCustom9", "ProductCustom9", "ProductCustom9", 2000, true, true, 0, false, "ProductCustom9")]
			ProductCustom9 = 20,
			[ReportColumn("ProductCustom10", "ProductCustom10", "ProductCustom10", "ProductCustom10", 2000, true, true, 0, false, "ProductCustom10")]
			ProductCustom10 = 21,
			[ReportColumn("PoCustom1", "PoCustom1", "PoCustom1", "PoCustom1", 2000, true, true, 0, false, "PurchaseOrderCustom1")]
			PoCustom1 = 22,
			[ReportColumn("PoCustom2", "PoCustom2", "PoCustom2", "PoCustom2", 2000, true, true, 0, false, "PurchaseOrderCustom2")]
			PoCustom2 = 23,
			[ReportColumn("PoCustom3", "PoCustom3", "PoCustom3", "PoCustom3", 2000, true, true, 0, false, "PurchaseOrderCustom3")]
			PoCustom3 = 24,
			/// <summary>
			/// Quantity and the four price columns below are the only columns whose cells also
			/// receive a numeric value in DumpIntoGenericObject.
			/// </summary>
			[ReportColumn("Quantity", "StrQuantity", "Quantity", "Quantity", 1320, false, false, 1, true)]
			Quantity = 25,
			[ReportColumn("CuHUnitPrice", "StrCuHUnitPrice", "CuHUnitPrice", "Unit Price", 1320, false, false, 0, true)]
			CuHUnitPrice = 26,
			[ReportColumn("CuFUnitPrice", "StrCuFUnitPrice", "CuFUnitPrice", "Unit Price (Foreign)", 1320, false, false, 0, true)]
			CuFUnitPrice = 27,
			[ReportColumn("CuHSubtotal", "StrCuHSubtotal", "CuHSubtotal", "Subtotal", 1320, false, false, 2, true)]
			CuHSubtotal = 28,
			[ReportColumn("CuFSubtotal", "StrCuFSubtotal", "CuFSubtotal", "Subtotal (Foreign)", 1320, false, false, 0, true)]
			CuFSubtotal = 29,
		}

		/// <summary>
		/// Built once per instance and never rebuilt. IsShown flags written onto these objects
		/// therefore persist from one PrepareReport call to the next.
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
			// Unboxing to int accepts a boxed ReportColumns value or a boxed int. A boxed value of
			// another type throws InvalidCastException. For example, CuFSubtotal (29) passes the
			// range check against 29 columns and returns ColumnList[28], while 0 or 30 returns
			// null.
			int index = (int)value;
			if (index <= 0 || index > this.ColumnList.Length)
				return null;
			else
				return this.ColumnList[index - 1];
		}

		private EnumDisplay[] groupByList;
		/// <summary>
		/// Cached on first read, like ColumnList, so the display entries are built from the GroupBy
		/// enum once per instance.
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
		/// Identifies this report as PODetails; a derived class can override it to report a
		/// different type.
		/// </summary>
		public virtual EnumReports.Enum ReportType
		{
			get {
				return EnumReports.Enum.PODetails;
			}
		}
		#endregion Helper

		#region Report Preparation
		/// <summary>
		/// Every column's IsShown flag is overwritten from the parameters on each call, then the
		/// shown count is recounted.
		/// </summary>
		public virtual void SetColumnVisibility(ReportPurchaseOrderDetailsParam pm)
		{
			this.GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
			this.GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
			this.GetColumn(ReportColumns.OrderNumber).IsShown = pm.ShowOrderNumber;
			this.GetColumn(ReportColumns.OrderDate).IsShown = pm.ShowOrderDate;
			this.GetColumn(ReportColumns.RequestShipDate).IsShown = pm.ShowRequestShipDate;
			this.GetColumn(ReportColumns.VendorName).IsShown = pm.ShowVendorName;
			this.GetColumn(ReportColumns.OrderStatus).IsShown = pm.ShowOrderStatus;
			this.GetColumn(ReportColumns.Location).IsShown = pm.ShowLocation;
			this.GetColumn(ReportColumns.PaymentTerms).IsShown = pm.ShowPaymentTerms;
			this.GetColumn(ReportColumns.VendorOrderNumber).IsShown = pm.ShowVendorOrderNumber;
			this.GetColumn(ReportColumns.CurrencyId).IsShown = pm.ShowCurrencyId;
			this.GetColumn(ReportColumns.ProductCustom1).IsShown = pm.ShowProductCustom1;
			this.GetColumn(ReportColumns.ProductCustom2).IsShown = pm.ShowProductCustom2;
			this.GetColumn(ReportColumns.ProductCustom3).IsShown = pm.ShowProductCustom3;
			this.GetColumn(ReportColumns.ProductCustom4).IsShown = pm.ShowProductCustom4;
			this.GetColumn(ReportColumns.ProductCustom5).IsShown = pm.ShowProductCustom5;
			this.GetColumn(ReportColumns.ProductCustom6).IsShown = pm.ShowProductCustom6;
			this.GetColumn(ReportColumns.ProductCustom7).IsShown = pm.ShowProductCustom7;
			this.GetColumn(ReportColumns.ProductCustom8).IsShown = pm.ShowProductCustom8;
			this.GetColumn(ReportColumns.ProductCustom9).IsShown = pm.ShowProductCustom9;
			this.GetColumn(ReportColumns.ProductCustom10).IsShown = pm.ShowProductCustom10;
			this.GetColumn(ReportColumns.PoCustom1).IsShown = pm.ShowPoCustom1;
			this.GetColumn(ReportColumns.PoCustom2).IsShown = pm.ShowPoCustom2;
			this.GetColumn(ReportColumns.PoCustom3).IsShown = pm.ShowPoCustom3;
			this.GetColumn(ReportColumns.Quantity).IsShown = pm.ShowQuantity;
			this.GetColumn(ReportColumns.CuHUnitPrice).IsShown = pm.ShowCuHUnitPrice;
			this.GetColumn(ReportColumns.CuFUnitPrice).IsShown = pm.ShowCuFUnitPrice;
			this.GetColumn(ReportColumns.CuHSubtotal).IsShown = pm.ShowCuHSubtotal;
			this.GetColumn(ReportColumns.CuFSubtotal).IsShown = pm.ShowCuFSubtotal;

			// The count runs only after every flag has been overwritten. If more than 15 columns
			// are shown, the exception stops PrepareReport before any data is bound.
			SetNumVisibleColumns();
		}

		/// <summary>
		/// Suppresses the group header and footer sections for each grouping level that has no
		/// column. For example, VendorName yields one column, so level one is shown and level two
		/// is suppressed. None, or an unknown value that yields null, suppresses both levels. With
		/// this class's GetGroupByColumns no choice yields two columns, so level two stays
		/// suppressed unless a subclass overrides it. The report must define sections with these
		/// four names.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportPurchaseOrderDetailsParam pm, ReportDocument report)
		{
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
		/// The fixed columns can always be offered in this class. Subclasses override these hooks
		/// to withdraw a column.
		/// </summary>
		public virtual bool DoEnableItemNameDescription()
		{
			return true;
		}
		public virtual bool DoEnableCategoryOrder()
		{
			return true;
		}
		public virtual bool DoEnableOrderNumber()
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
		public virtual bool DoEnableVendorName()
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
		public virtual bool DoEnableVendorOrderNumber()
		{
			return true;
		}
		public virtual bool DoEnableCurrencyId()
		{
			return true;
		}
		/// <summary>
		/// Custom columns follow the CustomFields singleton and read it on every call, so a change
		/// there appears in the next refresh or parameter update.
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
		public virtual bool DoEnableQuantity()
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
		public virtual bool DoEnableCuHSubtotal()
		{
			return true;
		}
		public virtual bool DoEnableCuFSubtotal()
		{
			return true;
		}

		/// <summary>
		/// Collects the enabled columns in enum order, so the result keeps the report's column
		/// order with the disabled ones left out.
		/// </summary>
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			List<ReportParamColumn> filteredColumns = new List<ReportParamColumn>();

			if (DoEnableItemNameDescription())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ItemNameDescription));
			}
			if (DoEnableCategoryOrder())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CategoryOrder));
			}
			if (DoEnableOrderNumber())
			{
				filteredColumns.Add(GetColumn(ReportColumns.OrderNumber));
			}
			if (DoEnableOrderDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.OrderDate));
			}
			if (DoEnableRequestShipDate())
			{
				filteredColumns.Add(GetColumn(ReportColumns.RequestShipDate));
			}
			if (DoEnableVendorName())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorName));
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
			if (DoEnableVendorOrderNumber())
			{
				filteredColumns.Add(GetColumn(ReportColumns.VendorOrderNumber));
			}
			if (DoEnableCurrencyId())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CurrencyId));
			}
			if (DoEnableProductCustom1())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom1));
			}
			if (DoEnableProductCustom2())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom2));
			}
			if (DoEnableProductCustom3())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom3));
			}
			if (DoEnableProductCustom4())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom4));
			}
			if (DoEnableProductCustom5())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom5));
			}
			if (DoEnableProductCustom6())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom6));
			}
			if (DoEnableProductCustom7())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom7));
			}
			if (DoEnableProductCustom8())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom8));
			}
			if (DoEnableProductCustom9())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom9));
			}
			if (DoEnableProductCustom10())
			{
				filteredColumns.Add(GetColumn(ReportColumns.ProductCustom10));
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
			if (DoEnableQuantity())
			{
				filteredColumns.Add(GetColumn(ReportColumns.Quantity));
			}
			if (DoEnableCuHUnitPrice())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHUnitPrice));
			}
			if (DoEnableCuFUnitPrice())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFUnitPrice));
			}
			if (DoEnableCuHSubtotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuHSubtotal));
			}
			if (DoEnableCuFSubtotal())
			{
				filteredColumns.Add(GetColumn(ReportColumns.CuFSubtotal));
			}
			return filteredColumns.ToArray();
		}

		/// <summary>
		/// OptionFilteredColumnList caches its first result. Calling this refresh is the only way
		/// in this class to pick up changed CustomFields flags in that list.
		/// </summary>
		public virtual void RefreshOptionFilteredColumnList()
		{
			this.optionFilteredColumnList = GetOptionFilteredColumnList();
		}
		
		/// <summary>
		/// Applies to every column in ColumnList, including columns a DoEnable hook has turned off.
		/// </summary>
		public void RefreshColumnNames()
		{
			foreach (ReportParamColumn col in this.ColumnList)
			{
				col.RefreshColumnName();
			}
		}

		/// <summary>
		/// Null until first read through OptionFilteredColumnList or
		/// RefreshOptionFilteredColumnList; protected so a subclass can reset it.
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
		/// A parameter of any other type is ignored without error. After the is check, the as cast
		/// cannot yield null.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			if (!(param is ReportPurchaseOrderDetailsParam))
				return;

			RefreshParamEnabledColumns(param as ReportPurchaseOrderDetailsParam);
		}

		/// <summary>
		/// A column that is not enabled is also switched off, so it cannot stay shown.
		/// </summary>
		public virtual void RefreshParamEnabledColumns(ReportPurchaseOrderDetailsParam param)
		{
			// An enabled column keeps whatever Show value the user chose, while a disabled one is
			// forced off. Each hook is called twice per column, so a CustomFields flag that
			// changes between the two reads could leave Enable and Show out of step.
			param.EnableShowItemNameDescription = DoEnableItemNameDescription();
			if (!DoEnableItemNameDescription())
			{
				param.ShowItemNameDescription = false;
			}
			param.EnableShowCategoryOrder = DoEnableCategoryOrder();
			if (!DoEnableCategoryOrder())
			{
				param.ShowCategoryOrder = false;
			}
			param.EnableShowOrderNumber = DoEnableOrderNumber();
			if (!DoEnableOrderNumber())
			{
				param.ShowOrderNumber = false;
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
			param.EnableShowVendorName = DoEnableVendorName();
			if (!DoEnableVendorName())
			{
				param.ShowVendorName = false;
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
			param.EnableShowVendorOrderNumber = DoEnableVendorOrderNumber();
			if (!DoEnableVendorOrderNumber())
			{
				param.ShowVendorOrderNumber = false;
			}
			param.EnableShowCurrencyId = DoEnableCurrencyId();
			if (!DoEnableCurrencyId())
			{
				param.ShowCurrencyId = false;
			}
			param.EnableShowProductCustom1 = DoEnableProductCustom1();
			if (!DoEnableProductCustom1())
			{
				param.ShowProductCustom1 = false;
			}
			param.EnableShowProductCustom2 = DoEnableProductCustom2();
			if (!DoEnableProductCustom2())
			{
				param.ShowProductCustom2 = false;
			}
			param.EnableShowProductCustom3 = DoEnableProductCustom3();
			if (!DoEnableProductCustom3())
			{
				param.ShowProductCustom3 = false;
			}
			param.EnableShowProductCustom4 = DoEnableProductCustom4();
			if (!DoEnableProductCustom4())
			{
				param.ShowProductCustom4 = false;
			}
			param.EnableShowProductCustom5 = DoEnableProductCustom5();
			if (!DoEnableProductCustom5())
			{
				param.ShowProductCustom5 = false;
			}
			param.EnableShowProductCustom6 = DoEnableProductCustom6();
			if (!DoEnableProductCustom6())
			{
				param.ShowProductCustom6 = false;
			}
			param.EnableShowProductCustom7 = DoEnableProductCustom7();
			if (!DoEnableProductCustom7())
			{
				param.ShowProductCustom7 = false;
			}
			param.EnableShowProductCustom8 = DoEnableProductCustom8();
			if (!DoEnableProductCustom8())
			{
				param.ShowProductCustom8 = false;
			}
			param.EnableShowProductCustom9 = DoEnableProductCustom9();
			if (!DoEnableProductCustom9())
			{
				param.ShowProductCustom9 = false;
			}
			param.EnableShowProductCustom10 = DoEnableProductCustom10();
			if (!DoEnableProductCustom10())
			{
				param.ShowProductCustom10 = false;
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
			param.EnableShowQuantity = DoEnableQuantity();
			if (!DoEnableQuantity())
			{
				param.ShowQuantity = false;
			}
			param.EnableShowCuHUnitPrice = DoEnableCuHUnitPrice();
			if (!DoEnableCuHUnitPrice())
			{
				param.ShowCuHUnitPrice = false;
			}
			param.EnableShowCuFUnitPrice = DoEnableCuFUnitPrice();
			if (!DoEnableCuFUnitPrice())
			{
				param.ShowCuFUnitPrice = false;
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
		}

		/// <summary>
		/// Sorts a separate copy of the rows, so the report list's own order is not changed. Keys
		/// are passed to ReportComparator in the order SortBy1, SortBy2, SortBy3, skipping any that
		/// are null. Each key's property name and direction come from the column object found by
		/// GetColumn. List.Sort is not stable, so rows that compare equal on every key may come out
		/// in any order.
		/// </summary>
		public virtual List<ReportPurchaseOrderDetails> GetSortedList(ReportPurchaseOrderDetailsParam pm, ReportPurchaseOrderDetailsList reportList)
		{
			List<ReportPurchaseOrderDetails> sortedList = reportList.ExportToList();

			List<ReportComparator<ReportPurchaseOrderDetails>.PropertyAndDirection> props =
				new List<ReportComparator<ReportPurchaseOrderDetails>.PropertyAndDirection>();

			if (pm.SortBy1 != null)
				props.Add(new ReportComparator<ReportPurchaseOrderDetails>.PropertyAndDirection
					(this.GetColumn(pm.SortBy1).SortPropertyName, this.GetColumn(pm.SortBy1).SortAsc));

			if (pm.SortBy2 != null)
				props.Add(new ReportComparator<ReportPurchaseOrderDetails>.PropertyAndDirection
					(this.GetColumn(pm.SortBy2).SortPropertyName, this.GetColumn(pm.SortBy2).SortAsc));

			if (pm.SortBy3 != null)
				props.Add(new ReportComparator<ReportPurchaseOrderDetails>.PropertyAndDirection
					(this.GetColumn(pm.SortBy3).SortPropertyName, this.GetColumn(pm.SortBy3).SortAsc));

			sortedList.Sort(new ReportComparator<ReportPurchaseOrderDetails>(props));
			return sortedList;
		}
		#endregion Methods controlled by Option Flag

		#region Report Preparation
		/// <summary>
		/// Returns a fresh parameter object with its own defaults each time, never one shared with
		/// an earlier run.
		/// </summary>
		public virtual IReportParam GetNewParamObject()
		{
			return new ReportPurchaseOrderDetailsParam();
		}

		/// <summary>
		/// Unlike the typed overload, this one discards the ReportManipulator and silently does
		/// nothing for other parameter types.
		/// </summary>
		public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			if (!(param is ReportPurchaseOrderDetailsParam))
				return;

			PrepareReport(param as ReportPurchaseOrderDetailsParam, report);
		}

		/// <summary>
		/// The order matters. Rows are fetched and sorted first. SetColumnVisibility then sets
		/// IsShown and NumVisibleColumns, which DumpIntoGenericObject relies on to size and fill
		/// each generic row. If too many columns are shown, the exception is thrown before
		/// SetDataSource, so nothing is bound. The runtime layout steps run only after the data
		/// source is set, and the manipulator is returned so callers can use it further.
		/// </summary>
		public virtual ReportManipulator PrepareReport(ReportPurchaseOrderDetailsParam param, ReportDocument report)
		{
			if (param.IsLandscape)
			{
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
			}
			else
			{
				report.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
			}
			
			// The manipulator gets the same cached ColumnList whose IsShown flags
			// SetColumnVisibility sets a few steps later.
			ReportManipulator reportManipulator = 
				new ReportManipulator(this.ColumnList, report);

			ReportPurchaseOrderDetailsList reportList = GetReportList(param);
			List<ReportPurchaseOrderDetails> sortedList = GetSortedList(param, reportList);

			SetColumnVisibility(param);
						
			List<GenericReportBO> dumpedObjs = new List<GenericReportBO>();
			foreach (ReportPurchaseOrderDetails orig in sortedList)
			{
				dumpedObjs.Add(DumpIntoGenericObject(orig, param.GroupBy));
			}

			report.SetDataSource(dumpedObjs);

			// Passes whether any row came back, so layout can differ for an empty report.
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
		/// Fills the report parameters GroupBy1 and GroupBy2 with grouping property names, or an
		/// empty string when a level is unused. For example, OrderNumber gives GroupBy1 =
		/// "OrderNumber" and GroupBy2 = "". An unknown value is treated like None. The report must
		/// declare both parameters.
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
		/// Overridable hook around the manipulator's running-total alignment, called near the end
		/// of PrepareReport.
		/// </summary>
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
		{
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}
		#endregion Report Preparation

		#region Report Counting
		/// <summary>
		/// Written by SetNumVisibleColumns but also publicly settable. Any value set here sizes
		/// every GenericReportBO built afterwards.
		/// </summary>
		private int _NumVisibleColumns;
		public int NumVisibleColumns
		{
			get { return this._NumVisibleColumns; }
			set { this._NumVisibleColumns = value; }
		}

		/// <summary>
		/// Counts shown columns across the full ColumnList, not just the enabled ones. The total is
		/// stored before the limit check, so with 16 shown columns NumVisibleColumns holds 16 when
		/// ReportTooManyColumnsException is thrown.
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
		/// Each shown column advances CurrentColumn by one and then writes its cell, so the shown
		/// columns fill consecutive slots with no gaps for hidden ones. For example, if only
		/// OrderNumber (index 2) and Quantity (index 24) are shown, OrderNumber goes to the first
		/// slot and Quantity to the next, which also receives NnQuantity as its numeric value.
		/// Dates, status, currency, quantity and prices are written as their preformatted Str
		/// properties.
		/// </summary>
		public virtual GenericReportBO DumpIntoGenericObject(ReportPurchaseOrderDetails orig, int groupBy)
		{
			GenericReportBO gen = new GenericReportBO(NumVisibleColumns);
			
			if (this.ColumnList[0].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ItemNameDescription);
			}
			if (this.ColumnList[1].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.CategoryName);
			}
			if (this.ColumnList[2].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.OrderNumber);
			}
			if (this.ColumnList[3].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrOrderDate);
			}
			if (this.ColumnList[4].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrRequestShipDate);
			}
			if (this.ColumnList[5].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.VendorName);
			}
			if (this.ColumnList[6].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrOrderStatus);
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
				gen.SetCurrentData(orig.VendorOrderNumber);
			}
			if (this.ColumnList[10].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCurrencyCode);
			}
			if (this.ColumnList[11].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom1);
			}
			if (this.ColumnList[12].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom2);
			}
			if (this.ColumnList[13].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom3);
			}
			if (this.ColumnList[14].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom4);
			}
			if (this.ColumnList[15].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom5);
			}
			if (this.ColumnList[16].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom6);
			}
			if (this.ColumnList[17].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom7);
			}
			if (this.ColumnList[18].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom8);
			}
			if (this.ColumnList[19].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom9);
			}
			if (this.ColumnList[20].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.ProductCustom10);
			}
			if (this.ColumnList[21].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PoCustom1);
			}
			if (this.ColumnList[22].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PoCustom2);
			}
			if (this.ColumnList[23].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.PoCustom3);
			}
			if (this.ColumnList[24].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrQuantity);
				gen.SetCurrentNumeric(orig.NnQuantity);
			}
			if (this.ColumnList[25].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHUnitPrice);
				gen.SetCurrentNumeric(orig.NnCuHUnitPrice);
			}
			if (this.ColumnList[26].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFUnitPrice);
				gen.SetCurrentNumeric(orig.NnCuFUnitPrice);
			}
			if (this.ColumnList[27].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuHSubtotal);
				gen.SetCurrentNumeric(orig.NnCuHSubtotal);
			}
			if (this.ColumnList[28].IsShown)
			{
				gen.CurrentColumn += 1;
				gen.SetCurrentData(orig.StrCuFSubtotal);
				gen.SetCurrentNumeric(orig.NnCuFSubtotal);
			}

			// At most one of these branches matches. Only the first grouping level is taken from
			// the row, and GroupByDisplay2 just copies GroupBy2, which this method never sets. For
			// None or an unknown value, no group fields are touched.
			if (groupBy == (int)GroupBy.ItemNameDescription)
			{
				gen.GroupBy1 = orig.ItemNameDescription;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			if (groupBy == (int)GroupBy.VendorName)
			{
				gen.GroupBy1 = orig.VendorName;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			if (groupBy == (int)GroupBy.OrderNumber)
			{
				gen.GroupBy1 = orig.OrderNumber;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			if (groupBy == (int)GroupBy.Location)
			{
				gen.GroupBy1 = orig.Location;
				gen.GroupByDisplay1 = gen.GroupBy1;
				gen.GroupByDisplay2 = gen.GroupBy2;
			}
			return gen;
		}
		#endregion

		#region Column Lookups
		
		/// <summary>
		/// Maps a GroupBy value to the row property names used for grouping. None gives an empty
		/// array and an unknown value gives null, which both callers turn into an empty array.
		/// </summary>
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			switch (groupBy)
			{
				case (int)GroupBy.ItemNameDescription:
					return new string[] { "ItemNameDescription" };
				case (int)GroupBy.VendorName:
					return new string[] { "VendorName" };
				case (int)GroupBy.OrderNumber:
					return new string[] { "OrderNumber" };
				case (int)GroupBy.Location:
					return new string[] { "Location" };
				case (int)GroupBy.None:
					return new string[] {  };
			}
			return null;
		}
		
		#endregion Column Lookups

		#region Get Report List
		/// <summary>
		/// A subclass supplies the report rows for the given parameters. PrepareReport calls this
		/// once per run, before sorting.
		/// </summary>
		public abstract ReportPurchaseOrderDetailsList GetReportList(ReportPurchaseOrderDetailsParam pm);
		#endregion Get Report List
	}
}
