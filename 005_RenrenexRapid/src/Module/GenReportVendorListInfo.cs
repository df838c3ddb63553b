/*
 * Builds a vendor list report in Crystal Reports from a fixed set of 29 columns. Subclasses supply
 * the rows and may turn columns off through the DoEnable* hooks. The column objects are cached per
 * instance and their IsShown flags are mutated by SetColumnVisibility, so visibility is shared
 * state that lasts between calls. PrepareReport drives the run: it fetches and sorts the rows,
 * applies column visibility, and packs each row into a GenericReportBO holding only the visible
 * columns. It then binds that list to the report and hands layout, grouping and formatting to a
 * ReportManipulator. Column positions are matched by index everywhere, so the enum values, the
 * ColumnList order, the DumpIntoGenericObject indexes and GetColumnNumber must stay aligned.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	///  Base generator for report ReportVendorList.
	/// </summary>
	public abstract class GenReportVendorListInfo : IReportInfo
	{
		// Logger, can be used in subclasses.
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportVendorListInfo));

		// All possible columns. Do not change the order.
		public enum ReportColumns
		{
			/// <summary>
			/// The numeric values 1 to 29 double as positions: GetColumn reads ColumnList[value -
			/// 1], so values must stay contiguous, start at 1 and follow declaration order.
			/// </summary>
			[ReportColumn("Name", "Name", "Name", "Name", 3000)]
			Name = 1,
			[ReportColumn("Remarks", "Remarks", "Remarks", "Remarks", 3000)]
			Remarks = 2,
			/// <summary>
			/// The three id columns, and AddressType further down, give a second name that differs
			/// from the first; DumpIntoGenericObject writes that name/string property, not the raw
			/// id.
			/// </summary>
			[ReportColumn("DefaultPaymentTermsId", "DefaultPaymentTermsName", "DefaultPaymentTermsId", "Payment Terms", 1200, false, false)]
			DefaultPaymentTermsId = 3,
			[ReportColumn("DefaultOrderTaxCodeId", "DefaultOrderTaxCodeName", "DefaultOrderTaxCodeId", "Taxing Scheme", 1200, false, false)]
			DefaultOrderTaxCodeId = 4,
			[ReportColumn("CurrencyId", "CurrencyName", "CurrencyId", "Currency", 1200, false, false)]
			CurrencyId = 5,
			[ReportColumn("ContactName", "ContactName", "ContactName", "Contact", 3000, true, true)]
			ContactName = 6,
			[ReportColumn("Phone", "Phone", "Phone", "Phone", 1100)]
			Phone = 7,
			[ReportColumn("Fax", "Fax", "Fax", "Fax", 1100)]
			Fax = 8,
			[ReportColumn("Email", "Email", "Email", "Email", 1200, true, true)]
			Email = 9,
			[ReportColumn("Website", "Website", "Website", "Website", 3000, true, true)]
			Website = 10,
			[ReportColumn("Address", "Address", "Address", "Address", 3000, true, true)]
			Address = 11,
			[ReportColumn("Address1", "Address1", "Address1", "Address1", 3000, true, true)]
			Address1 = 12,
			[ReportColumn("Address2", "Address2", "Address2", "Address2", 3000, true, true)]
			Address2 = 13,
			[ReportColumn("City", "City", "City", "City", 3000)]
			City = 14,
			[ReportColumn("State", "State", "State", "State", 700, false, true)]
			State = 15,
			[ReportColumn("PostalCode", "PostalCode", "PostalCode", "Zip/Postal Code", 1000, false, true)]
			PostalCode = 16,
			[ReportColumn("Country", "Country", "Country", "Country", 3000)]
			Country = 17,
			[ReportColumn("AddressRemarks", "AddressRemarks", "AddressRemarks", "Address Remarks", 3000)]
			AddressRemarks = 18,
			[ReportColumn("AddressType", "StrAddressType", "AddressType", "Address Type", 3000, true, false)]
			AddressType = 19,
			/// <summary>
			/// Columns 20 to 29 use the longer attribute form and are gated by CustomFields flags
			/// in their DoEnable* methods, so they can vanish from the options at runtime.
			/// </summary>
			[ReportColumn("VendorCustom1", "VendorCustom1", "VendorCustom1", "VendorCustom1", 2000, true, true, 0, false, "VendorCustom1")]
			VendorCustom1 = 20,
			[ReportColumn("VendorCustom2", "VendorCustom2", "VendorCustom2", "VendorCustom2", 2000, true, true, 0, false, "VendorCustom2")]
			VendorCustom2 = 21,
			[ReportColumn("VendorCustom3", "VendorCustom3", "VendorCustom3", "VendorCustom3", 2000, true, true, 0, false, "VendorCustom3")]
			VendorCustom3 = 22,
			[ReportColumn("VendorCustom4", "VendorCustom4", "VendorCustom4", "VendorCustom4", 2000, true, true, 0, false, "VendorCustom4")]
			VendorCustom4 = 23,
			[ReportColumn("VendorCustom5", "VendorCustom5", "VendorCustom5", "VendorCustom5", 2000, true, true, 0, false, "VendorCustom5")]
			VendorCustom5 = 24,
			[ReportColumn("VendorCustom6", "VendorCustom6", "VendorCustom6", "VendorCustom6", 2000, true, true, 0, false, "VendorCustom6")]
			VendorCustom6 = 25,
			[ReportColumn("VendorCustom7", "VendorCustom7", "VendorCustom7", "VendorCustom7", 2000, true, true, 0, false, "VendorCustom7")]
			VendorCustom7 = 26,
			[ReportColumn("VendorCustom8", "VendorCustom8", "VendorCustom8", "VendorCustom8", 2000, true, true, 0, false, "VendorCustom8")]
			VendorCustom8 = 27,
			[ReportColumn("VendorCustom9", "VendorCustom9", "VendorCustom9", "VendorCustom9", 2000, true, true, 0, false, "VendorCustom9")]
			VendorCustom9 = 28,
			[ReportColumn("VendorCustom10", "VendorCustom10", "VendorCustom10", "VendorCustom10", 2000, true, true, 0, false, "VendorCustom10")]
			VendorCustom10 = 29,
		}
		/// <summary>
		/// Built lazily by ColumnList and reused afterwards, so IsShown changes made on its
		/// elements persist for this instance.
		/// </summary>
		private ReportParamColumn[] columnList = null;

		/// <summary>
		/// None is the only grouping, so GetGroupByColumns always yields an empty array for valid
		/// input and both group sections end up suppressed.
		/// </summary>
		public enum GroupBy
		{
			[Description("None")]
			None = 1
		}
		/// <summary>
		/// Lazily filled by GroupByList and reused on every later read.
		/// </summary>
		private EnumDisplay[] groupByList = null;

		// Filtered-out ColumnList, filtered using DoEnable* methods, caching version.
		protected ReportParamColumn[] optionFilteredColumnList = null;

		protected GenReportVendorListInfo()
		{
		}

		/// <summary>
		/// Every positional access in this class goes through this property, so the first use
		/// builds the array from the ReportColumns enum.
		/// </summary>
		public ReportParamColumn[] ColumnList
		{
			get
			{
				if (this.columnList == null)
					this.columnList = ReportParamColumn.GetReportParamColumns(typeof(ReportColumns));
				return this.columnList;
			}
		}

		/// <summary>
		/// Unboxes value as int, so callers pass a ReportColumns member or a boxed int. Example:
		/// CurrencyId (5) maps to ColumnList[4]; 0 or anything above the column count (30 or more)
		/// gives null.
		/// </summary>
		public ReportParamColumn GetColumn(object value)
		{
			int enumItem = (int)value;
			if (enumItem <= 0 || enumItem > this.ColumnList.Length)
				return null;
			return this.ColumnList[enumItem - 1];
		}

		/// <summary>
		/// Same lazy caching as ColumnList, built from the GroupBy enum's descriptions.
		/// </summary>
		public EnumDisplay[] GroupByList
		{
			get
			{
				if (this.groupByList == null)
					this.groupByList = EnumDisplay.GetEnumDisplayList(typeof(GroupBy));
				return this.groupByList;
			}
		}

		public virtual EnumReports.Enum ReportType
		{
			get { return EnumReports.Enum.VendorList; }
		}

		public virtual string ReportFileName
		{
			get { return ""; }
		}

		public virtual string ReportDirectory
		{
			get { return "Reports"; }
		}

		/// <summary>
		/// Joins directory and file name with a forward slash; a subclass overriding ReportFileName
		/// with "X.rpt" gets "Reports/X.rpt".
		/// </summary>
		public virtual string ReportFile
		{
			get { return String.Format("{0}/{1}", this.ReportDirectory, this.ReportFileName); }
		}

		/// <summary>
		/// Supplies the unsorted rows; PrepareReport calls it once per run, before sorting.
		/// </summary>
		public abstract ReportVendorListList GetReportList(ReportVendorListParam pm);

		/// <summary>
		/// Copies each Show* flag onto the matching cached column, then recounts visible columns.
		/// Running RefreshParamEnabledColumns first makes sure disabled columns are off before the
		/// count.
		/// </summary>
		public virtual void SetColumnVisibility(ReportVendorListParam pm)
		{
			this.GetColumn(ReportColumns.Name).IsShown = pm.ShowName;
			this.GetColumn(ReportColumns.Remarks).IsShown = pm.ShowRemarks;
			this.GetColumn(ReportColumns.DefaultPaymentTermsId).IsShown = pm.ShowDefaultPaymentTermsId;
			this.GetColumn(ReportColumns.DefaultOrderTaxCodeId).IsShown = pm.ShowDefaultOrderTaxCodeId;
			this.GetColumn(ReportColumns.CurrencyId).IsShown = pm.ShowCurrencyId;
			this.GetColumn(ReportColumns.ContactName).IsShown = pm.ShowContactName;
			this.GetColumn(ReportColumns.Phone).IsShown = pm.ShowPhone;
			this.GetColumn(ReportColumns.Fax).IsShown = pm.ShowFax;
			this.GetColumn(ReportColumns.Email).IsShown = pm.ShowEmail;
			this.GetColumn(ReportColumns.Website).IsShown = pm.ShowWebsite;
			this.GetColumn(ReportColumns.Address).IsShown = pm.ShowAddress;
			this.GetColumn(ReportColumns.Address1).IsShown = pm.ShowAddress1;
			this.GetColumn(ReportColumns.Address2).IsShown = pm.ShowAddress2;
			this.GetColumn(ReportColumns.City).IsShown = pm.ShowCity;
			this.GetColumn(ReportColumns.State).IsShown = pm.ShowState;
			this.GetColumn(ReportColumns.PostalCode).IsShown = pm.ShowPostalCode;
			this.GetColumn(ReportColumns.Country).IsShown = pm.ShowCountry;
			this.GetColumn(ReportColumns.AddressRemarks).IsShown = pm.ShowAddressRemarks;
			this.GetColumn(ReportColumns.AddressType).IsShown = pm.ShowAddressType;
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
			// Throws ReportTooManyColumnsException when more than 15 columns end up shown. The
			// IsShown flags already set above stay in place when it throws.
			SetNumVisibleColumns();
		}

		/// <summary>
		/// A null column list from GetGroupByColumns is treated as no grouping. Group level n is
		/// shown only when at least n columns are returned; with one column, section 1 shows and
		/// section 2 stays suppressed.
		/// </summary>
		public virtual void ShowHideGroupSections(ReportVendorListParam pm, ReportDocument report)
		{
			string[] groupByColumns = this.GetGroupByColumns(pm.GroupBy);
			if (groupByColumns == null)
				groupByColumns = new string[0];
			bool group1 = groupByColumns.Length >= 1;
			bool group2 = groupByColumns.Length >= 2;
			report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !group1;
			report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !group1;
			report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !group2;
			report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !group2;
		}

		/// <summary>
		/// Each hook defaults to true. Subclasses override them to withdraw a column, and both
		/// GetOptionFilteredColumnList and RefreshParamEnabledColumns read the same hooks.
		/// </summary>
		public virtual bool DoEnableName() { return true; }
		public virtual bool DoEnableRemarks() { return true; }
		public virtual bool DoEnableDefaultPaymentTermsId() { return true; }
		public virtual bool DoEnableDefaultOrderTaxCodeId() { return true; }
		public virtual bool DoEnableCurrencyId() { return true; }
		public virtual bool DoEnableContactName() { return true; }
		public virtual bool DoEnablePhone() { return true; }
		public virtual bool DoEnableFax() { return true; }
		public virtual bool DoEnableEmail() { return true; }
		public virtual bool DoEnableWebsite() { return true; }
		public virtual bool DoEnableAddress() { return true; }
		public virtual bool DoEnableAddress1() { return true; }
		public virtual bool DoEnableAddress2() { return true; }
		public virtual bool DoEnableCity() { return true; }
		public virtual bool DoEnableState() { return true; }
		public virtual bool DoEnablePostalCode() { return true; }
		public virtual bool DoEnableCountry() { return true; }
		public virtual bool DoEnableAddressRemarks() { return true; }
		public virtual bool DoEnableAddressType() { return true; }
		/// <summary>
		/// The custom columns follow the CustomFields flags, read at the moment the hook is called.
		/// </summary>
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

		// Get the ColumnList, filtered using the DoEnable* methods.
		protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
		{
			// Columns are added in enum order, so the filtered list keeps the same relative order
			// as ColumnList.
			List<ReportParamColumn> filteredList = new List<ReportParamColumn>();

			ReportParamColumn[] columnList = this.ColumnList;

			if (DoEnableName())
				filteredList.Add(GetColumn(ReportColumns.Name));
			if (DoEnableRemarks())
				filteredList.Add(GetColumn(ReportColumns.Remarks));
			if (DoEnableDefaultPaymentTermsId())
				filteredList.Add(GetColumn(ReportColumns.DefaultPaymentTermsId));
			if (DoEnableDefaultOrderTaxCodeId())
				filteredList.Add(GetColumn(ReportColumns.DefaultOrderTaxCodeId));
			if (DoEnableCurrencyId())
				filteredList.Add(GetColumn(ReportColumns.CurrencyId));
			if (DoEnableContactName())
				filteredList.Add(GetColumn(ReportColumns.ContactName));
			if (DoEnablePhone())
				filteredList.Add(GetColumn(ReportColumns.Phone));
			if (DoEnableFax())
				filteredList.Add(GetColumn(ReportColumns.Fax));
			if (DoEnableEmail())
				filteredList.Add(GetColumn(ReportColumns.Email));
			if (DoEnableWebsite())
				filteredList.Add(GetColumn(ReportColumns.Website));
			if (DoEnableAddress())
				filteredList.Add(GetColumn(ReportColumns.Address));
			if (DoEnableAddress1())
				filteredList.Add(GetColumn(ReportColumns.Address1));
			if (DoEnableAddress2())
				filteredList.Add(GetColumn(ReportColumns.Address2));
			if (DoEnableCity())
				filteredList.Add(GetColumn(ReportColumns.City));
			if (DoEnableState())
				filteredList.Add(GetColumn(ReportColumns.State));
			if (DoEnablePostalCode())
				filteredList.Add(GetColumn(ReportColumns.PostalCode));
			if (DoEnableCountry())
				filteredList.Add(GetColumn(ReportColumns.Country));
			if (DoEnableAddressRemarks())
				filteredList.Add(GetColumn(ReportColumns.AddressRemarks));
			if (DoEnableAddressType())
				filteredList.Add(GetColumn(ReportColumns.AddressType));
			if (DoEnableVendorCustom1())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom1));
			if (DoEnableVendorCustom2())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom2));
			if (DoEnableVendorCustom3())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom3));
			if (DoEnableVendorCustom4())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom4));
			if (DoEnableVendorCustom5())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom5));
			if (DoEnableVendorCustom6())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom6));
			if (DoEnableVendorCustom7())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom7));
			if (DoEnableVendorCustom8())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom8));
			if (DoEnableVendorCustom9())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom9));
			if (DoEnableVendorCustom10())
				filteredList.Add(GetColumn(ReportColumns.VendorCustom10));

			// A new array on every call; the cached copy lives in optionFilteredColumnList.
			return filteredList.ToArray();
		}

		// Refreshes the cached OptionFilteredColumnList. Useful to call when an
		// Enable*() variable changes.
		public virtual void RefreshOptionFilteredColumnList()
		{
			// Re-runs every DoEnable* hook, which picks up CustomFields changes the cached list
			// would otherwise miss.
			this.optionFilteredColumnList = GetOptionFilteredColumnList();
		}

		public void RefreshColumnNames()
		{
			// Walks the full ColumnList, so disabled columns are refreshed as well.
			foreach (ReportParamColumn rpc in this.ColumnList)
			{
				rpc.RefreshColumnName();
			}
		}

		public virtual ReportParamColumn[] OptionFilteredColumnList
		{
			get
			{
				// Built on first read only; later changes in the DoEnable* results are not seen
				// until RefreshOptionFilteredColumnList runs.
				if (this.optionFilteredColumnList == null)
					this.optionFilteredColumnList = GetOptionFilteredColumnList();
				return this.optionFilteredColumnList;
			}
		}

		public virtual void RefreshParamEnabledColumns(IReportParam param)
		{
			// A null or differently typed param fails the type test and is ignored without error.
			if (!(param is ReportVendorListParam)) return;
			RefreshParamEnabledColumns(param as ReportVendorListParam);
		}

		public virtual void RefreshParamEnabledColumns(ReportVendorListParam param)
		{
			// For each column the Enable flag mirrors its hook, and a disabled column also has its
			// Show flag forced off. Enabled columns keep whatever Show value the user chose.
			param.EnableShowName = DoEnableName();
			if (!DoEnableName())
				param.ShowName = false;
			param.EnableShowRemarks = DoEnableRemarks();
			if (!DoEnableRemarks())
				param.ShowRemarks = false;
			param.EnableShowDefaultPaymentTermsId = DoEnableDefaultPaymentTermsId();
			if (!DoEnableDefaultPaymentTermsId())
				param.ShowDefaultPaymentTermsId = false;
			param.EnableShowDefaultOrderTaxCodeId = DoEnableDefaultOrderTaxCodeId();
			if (!DoEnableDefaultOrderTaxCodeId())
				param.ShowDefaultOrderTaxCodeId = false;
			param.EnableShowCurrencyId = DoEnableCurrencyId();
			if (!DoEnableCurrencyId())
				param.ShowCurrencyId = false;
			param.EnableShowContactName = DoEnableContactName();
			if (!DoEnableContactName())
				param.ShowContactName = false;
			param.EnableShowPhone = DoEnablePhone();
			if (!DoEnablePhone())
				param.ShowPhone = false;
			param.EnableShowFax = DoEnableFax();
			if (!DoEnableFax())
				param.ShowFax = false;
			param.EnableShowEmail = DoEnableEmail();
			if (!DoEnableEmail())
				param.ShowEmail = false;
			param.EnableShowWebsite = DoEnableWebsite();
			if (!DoEnableWebsite())
				param.ShowWebsite = false;
			param.EnableShowAddress = DoEnableAddress();
			if (!DoEnableAddress())
				param.ShowAddress = false;
			param.EnableShowAddress1 = DoEnableAddress1();
			if (!DoEnableAddress1())
				param.ShowAddress1 = false;
			param.EnableShowAddress2 = DoEnableAddress2();
			if (!DoEnableAddress2())
				param.ShowAddress2 = false;
			param.EnableShowCity = DoEnableCity();
			if (!DoEnableCity())
				param.ShowCity = false;
			param.EnableShowState = DoEnableState();
			if (!DoEnableState())
				param.ShowState = false;
			param.EnableShowPostalCode = DoEnablePostalCode();
			if (!DoEnablePostalCode())
				param.ShowPostalCode = false;
			param.EnableShowCountry = DoEnableCountry();
			if (!DoEnableCountry())
				param.ShowCountry = false;
			param.EnableShowAddressRemarks = DoEnableAddressRemarks();
			if (!DoEnableAddressRemarks())
				param.ShowAddressRemarks = false;
			param.EnableShowAddressType = DoEnableAddressType();
			if (!DoEnableAddressType())
				param.ShowAddressType = false;
			param.EnableShowVendorCustom1 = DoEnableVendorCustom1();
			if (!DoEnableVendorCustom1())
				param.ShowVendorCustom1 = false;
			param.EnableShowVendorCustom2 = DoEnableVendorCustom2();
			if (!DoEnableVendorCustom2())
				param.ShowVendorCustom2 = false;
			param.EnableShowVendorCustom3 = DoEnableVendorCustom3();
			if (!DoEnableVendorCustom3())
				param.ShowVendorCustom3 = false;
			param.EnableShowVendorCustom4 = DoEnableVendorCustom4();
			if (!DoEnableVendorCustom4())
				param.ShowVendorCustom4 = false;
			param.EnableShowVendorCustom5 = DoEnableVendorCustom5();
			if (!DoEnableVendorCustom5())
				param.ShowVendorCustom5 = false;
			param.EnableShowVendorCustom6 = DoEnableVendorCustom6();
			if (!DoEnableVendorCustom6())
				param.ShowVendorCustom6 = false;
			param.EnableShowVendorCustom7 = DoEnableVendorCustom7();
			if (!DoEnableVendorCustom7())
				param.ShowVendorCustom7 = false;
			param.EnableShowVendorCustom8 = DoEnableVendorCustom8();
			if (!DoEnableVendorCustom8())
				param.ShowVendorCustom8 = false;
			param.EnableShowVendorCustom9 = DoEnableVendorCustom9();
			if (!DoEnableVendorCustom9())
				param.ShowVendorCustom9 = false;
			param.EnableShowVendorCustom10 = DoEnableVendorCustom10();
			if (!DoEnableVendorCustom10())
				param.ShowVendorCustom10 = false;
		}

		// Get the sorted list for the report. Override it if you need
		// to do something else.
		public virtual List<ReportVendorList> GetSortedList(ReportVendorListParam pm, ReportVendorListList reportList)
		{
			// Sorts the list returned by ExportToList and returns it; reportList itself is not
			// sorted here.
			List<ReportVendorList> sortedList = reportList.ExportToList();

			List<ReportComparator<ReportVendorList>.PropertyAndDirection> pads
				= new List<ReportComparator<ReportVendorList>.PropertyAndDirection>();

			// Up to three sort keys are added in priority order: SortBy1 first, then 2, then 3.
			// Each one uses its column's SortPropertyName and SortAsc. Unset keys are skipped, so
			// SortBy1 = Name with SortBy3 = City sorts by Name, then City.
			if (pm.SortBy1.HasValue)
			{
				pads.Add(new ReportComparator<ReportVendorList>.PropertyAndDirection
						(GetColumn(pm.SortBy1).SortPropertyName, GetColumn(pm.SortBy1).SortAsc));
			}
			if (pm.SortBy2.HasValue)
			{
				pads.Add(new ReportComparator<ReportVendorList>.PropertyAndDirection
						(GetColumn(pm.SortBy2).SortPropertyName, GetColumn(pm.SortBy2).SortAsc));
			}
			if (pm.SortBy3.HasValue)
			{
				pads.Add(new ReportComparator<ReportVendorList>.PropertyAndDirection
						(GetColumn(pm.SortBy3).SortPropertyName, GetColumn(pm.SortBy3).SortAsc));
			}

			// List.Sort is not a stable sort, so rows that compare equal on every key may come out
			// in any relative order.
			sortedList.Sort(new ReportComparator<ReportVendorList>(pads));

			return sortedList;
		}

		public virtual IReportParam GetNewParamObject()
		{
			return new ReportVendorListParam();
		}

		// Prepare the report by setting the report columns, sort order, group by,
		// etc. You can override this if you need to do something else.
		public virtual void PrepareReport(IReportParam param, ReportDocument report)
		{
			// Same silent skip as the other overload when the param is null or of another type;
			// the ReportManipulator result is not passed back through this overload.
			if (!(param is ReportVendorListParam)) return;
			PrepareReport(param as ReportVendorListParam, report);
		}

		public virtual ReportManipulator PrepareReport(ReportVendorListParam param, ReportDocument report)
		{
			// Orientation ends up Landscape or Portrait according to IsLandscape.
			report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
			if (param.IsLandscape)
				report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			else
				report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;

			// The manipulator gets the full ColumnList, not the option-filtered list.
			ReportManipulator rpt = new ReportManipulator(this.ColumnList, report);

			// Order matters below. Visibility must be set before dumping, because
			// DumpIntoGenericObject sizes each row by NumVisibleColumns and reads IsShown, and the
			// Runtime* layout calls come after the data source is bound.
			ReportVendorListList reportList = GetReportList(param);
			List<ReportVendorList> sortedList = GetSortedList(param, reportList);

			// Can throw ReportTooManyColumnsException, which stops preparation before any data is
			// bound.
			SetColumnVisibility(param);

			List<GenericReportBO> dumpedList = new List<GenericReportBO>();
			// Each sorted row becomes one GenericReportBO, so the report data keeps the sort
			// order.
			foreach (ReportVendorList orig in sortedList)
				dumpedList.Add(DumpIntoGenericObject(orig, param.GroupBy));

			report.SetDataSource(dumpedList);

			// The flag tells the manipulator whether any rows exist.
			rpt.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
			rpt.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
			rpt.RuntimeHideExtraColumns(report);
			rpt.RuntimeSetColumnLabelText(report);
			rpt.RuntimeInitSubreports(report);

			// Grouping parameters are set first, then the matching group sections are shown or
			// hidden, so both come from the same GetGroupByColumns result.
			SetReportGroupByParameters(param.GroupBy, report);
			ShowHideGroupSections(param, report);
			rpt.RuntimeSetCurrencyFormatting(report);
			this.AlignRunningTotalFields(rpt, report);

			rpt.RuntimeUpdateReportColours(report);

			return rpt;
		}

		public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
		{
			// A null result (unknown groupBy) is treated as no grouping.
			string[] groupByColumns = this.GetGroupByColumns(groupBy);
			if (groupByColumns == null)
				groupByColumns = new string[0];

			// GroupBy1 gets the first grouping column when there is one, GroupBy2 the second. A
			// missing level gets an empty string, so both parameters always receive a value.
			if (groupByColumns.Length >= 1)
				report.SetParameterValue("GroupBy1", groupByColumns[0]);
			else
				report.SetParameterValue("GroupBy1", "");

			if (groupByColumns.Length >= 2)
				report.SetParameterValue("GroupBy2", groupByColumns[1]);
			else
				report.SetParameterValue("GroupBy2", "");
		}

		// Use the reportManipulator to manually align the running total fields in a Crystal Report.
		public virtual void AlignRunningTotalFields(ReportManipulator reportManipulator, ReportDocument report)
		{
			// A separate virtual step, so subclasses can replace or skip the alignment without
			// overriding all of PrepareReport.
			reportManipulator.RuntimeAlignRunningTotalFields(report);
		}

		/// <summary>
		/// Holds the count from the last SetColumnVisibility run. DumpIntoGenericObject uses it to
		/// size each row, so it must be current before dumping.
		/// </summary>
		private int _NumVisibleColumns = 0;

		public int NumVisibleColumns
		{
			get { return _NumVisibleColumns; }
			set { _NumVisibleColumns = value; }
		}

		// counts the number of visible columns and stores the result in NumVisibleColumns
		private void SetNumVisibleColumns()
		{
			// Counts over all 29 columns, whether or not a DoEnable* hook has disabled them.
			int numVisibleColumns = 0;
			foreach (ReportParamColumn column in this.ColumnList)
			{
				if (column.IsShown) numVisibleColumns++;
			}
			_NumVisibleColumns = numVisibleColumns;

			// The limit is 15. For example, 16 shown columns store 16 here and then throw.
			if (_NumVisibleColumns > 15)
				throw new ReportTooManyColumnsException(15);
		}

		// Dump the underlying reportList file into generic BOs for the
		// Crystal Report. You can override this if you need to dump
		// into a different generic BO.
		public virtual GenericReportBO DumpIntoGenericObject(ReportVendorList orig, int groupBy)
		{
			// CurrentColumn advances before each write, so visible values are packed into
			// consecutive slots with no gaps. If only Name, Phone and City are shown, they fill
			// the first, second and third slots.
			GenericReportBO dumped = new GenericReportBO(NumVisibleColumns);

			// Indexes 0 to 28 are the enum values minus one. Inserting or reordering a column
			// requires matching changes here, in the enum and in GetColumnNumber.
			if (ColumnList[0].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Name);
			}
			if (ColumnList[1].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Remarks);
			}
			if (ColumnList[2].IsShown)
			{
				dumped.CurrentColumn++;
				// Writes the display name rather than the id, for this column and for the tax code
				// and currency columns that follow.
				dumped.SetCurrentData(orig.DefaultPaymentTermsName);
			}
			if (ColumnList[3].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.DefaultOrderTaxCodeName);
			}
			if (ColumnList[4].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.CurrencyName);
			}
			if (ColumnList[5].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.ContactName);
			}
			if (ColumnList[6].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Phone);
			}
			if (ColumnList[7].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Fax);
			}
			if (ColumnList[8].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Email);
			}
			if (ColumnList[9].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Website);
			}
			if (ColumnList[10].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Address);
			}
			if (ColumnList[11].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Address1);
			}
			if (ColumnList[12].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Address2);
			}
			if (ColumnList[13].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.City);
			}
			if (ColumnList[14].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.State);
			}
			if (ColumnList[15].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.PostalCode);
			}
			if (ColumnList[16].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.Country);
			}
			if (ColumnList[17].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.AddressRemarks);
			}
			if (ColumnList[18].IsShown)
			{
				dumped.CurrentColumn++;
				// AddressType is written as its string form, StrAddressType.
				dumped.SetCurrentData(orig.StrAddressType);
			}
			if (ColumnList[19].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom1);
			}
			if (ColumnList[20].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom2);
			}
			if (ColumnList[21].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom3);
			}
			if (ColumnList[22].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom4);
			}
			if (ColumnList[23].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom5);
			}
			if (ColumnList[24].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom6);
			}
			if (ColumnList[25].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom7);
			}
			if (ColumnList[26].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom8);
			}
			if (ColumnList[27].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom9);
			}
			if (ColumnList[28].IsShown)
			{
				dumped.CurrentColumn++;
				dumped.SetCurrentData(orig.VendorCustom10);
			}
			return dumped;
		}

		// Returns the column number assigned for a given column name, or null
		// if the column name is unknown.
		public virtual int? GetColumnNumber(string columnName)
		{
			switch (columnName)
			{
				case "Name":
					return 1;
				case "Remarks":
					return 2;
				case "DefaultPaymentTermsId":
					return 3;
				case "DefaultOrderTaxCodeId":
					return 4;
				case "CurrencyId":
					return 5;
				case "ContactName":
					return 6;
				case "Phone":
					return 7;
				case "Fax":
					return 8;
				case "Email":
					return 9;
				case "Website":
					return 10;
				case "Address":
					return 11;
				case "Address1":
					return 12;
				case "Address2":
					return 13;
				case "City":
					return 14;
				case "State":
					return 15;
				case "PostalCode":
					return 16;
				case "Country":
					return 17;
				case "AddressRemarks":
					return 18;
				case "AddressType":
					return 19;
				case "VendorCustom1":
					return 20;
				case "VendorCustom2":
					return 21;
				case "VendorCustom3":
					return 22;
				case "VendorCustom4":
					return 23;
				case "VendorCustom5":
					return 24;
				case "VendorCustom6":
					return 25;
				case "VendorCustom7":
					return 26;
				case "VendorCustom8":
					return 27;
				case "VendorCustom9":
					return 28;
				case "VendorCustom10":
					return 29;
				default:
					return null;
			}
		}

		// returns the column names that should be grouped for a particular groupBy
		// criteria. Returns null if the number is unknown.
		public virtual string[] GetGroupByColumns(int groupBy)
		{
			// Only GroupBy.None (1) is known, and it returns an empty array. Any other number
			// returns null, which both callers turn into no grouping.
			switch (groupBy)
			{
				case (int)GroupBy.None:
					return new string[] { };
			}
			return null;
		}

	}
}
