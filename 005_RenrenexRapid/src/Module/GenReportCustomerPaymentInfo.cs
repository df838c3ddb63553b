/*
 * Builds a Crystal Reports customer payment report from rows that a subclass supplies through
 * GetReportList. PrepareReport sorts those rows and copies the parameter's show flags onto the
 * cached column objects. It then flattens each row into a GenericReportBO that holds only the
 * shown columns, binds that list as the data source, and hands the document to a ReportManipulator
 * for layout, labels, grouping, currency and colours. Virtual DoEnable hooks decide which columns
 * may be offered at all, feeding both the option-filtered column list and the Enable/Show flags on
 * the parameter. Column state lives in this instance's cached ColumnList, so SetColumnVisibility
 * must run before DumpIntoGenericObject, and the enum numbers, ColumnList positions and
 * GetColumnNumber results must stay in step.
 */
using System;
using System.Collections.Generic;
using log4net;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Abstract so that a subclass provides the data query; every other step has a default here
    /// that subclasses may override.
    /// </summary>
    public abstract class GenReportCustomerPaymentInfo : IReportInfo
    {
        #region Enums

        /// <summary>
        /// Members are numbered 1 to 30 in declaration order. GetColumn subtracts one from a
        /// member's value to index ColumnList, DumpIntoGenericObject uses fixed indexes 0 to 29,
        /// and GetColumnNumber returns the same 1 to 30. Adding, removing or reordering a member
        /// means updating all of these, plus SetColumnVisibility, GetOptionFilteredColumnList and
        /// RefreshParamEnabledColumns.
        /// </summary>
        public enum ReportColumns
        {        
                    /// <summary>
                    /// Every text column up to City shares the same width of 3000; State and
                    /// PostalCode use narrower widths and a different first flag, and the custom
                    /// fields pass an extra trailing argument.
                    /// </summary>
                    [ReportColumn("CustomerName", "CustomerName", "CustomerName", "Customer", 3000, true, true, 0, false)]
            CustomerName = 1,            
                    [ReportColumn("ContactName", "ContactName", "ContactName", "Contact", 3000, true, true, 0, false)]
            ContactName,            
                    [ReportColumn("Phone", "Phone", "Phone", "Phone", 3000, true, true, 0, false)]
            Phone,            
                    [ReportColumn("Fax", "Fax", "Fax", "Fax", 3000, true, true, 0, false)]
            Fax,            
                    [ReportColumn("Email", "Email", "Email", "Email", 3000, true, true, 0, false)]
            Email,            
                    [ReportColumn("Website", "Website", "Website", "Website", 3000, true, true, 0, false)]
            Website,            
                    [ReportColumn("Address", "Address", "Address", "Address", 3000, true, true, 0, false)]
            Address,            
                    [ReportColumn("Address1", "Address1", "Address1", "Address1", 3000, true, true, 0, false)]
            Address1,            
                    [ReportColumn("Address2", "Address2", "Address2", "Address2", 3000, true, true, 0, false)]
            Address2,            
                    [ReportColumn("City", "City", "City", "City", 3000, true, true, 0, false)]
            City,            
                    [ReportColumn("State", "State", "State", "State", 700, false, true, 0, false)]
            State,            
                    [ReportColumn("PostalCode", "PostalCode", "PostalCode", "Zip/Postal Code", 1000, false, true, 0, false)]
            PostalCode,            
                    [ReportColumn("Country", "Country", "Country", "Country", 3000, true, true, 0, false)]
            Country,            
                    [ReportColumn("AddressRemarks", "AddressRemarks", "AddressRemarks", "Address Remarks", 3000, true, true, 0, false)]
            AddressRemarks,            
                    [ReportColumn("AddressType", "StrAddressType", "AddressType", "Address Type", 3000, true, false, 0, false)]
            AddressType,            
                    [ReportColumn("LastOrderDate", "StrLastOrderDate", "LastOrderDate", "Last Order", 1200, false, true, 0, false)]
            LastOrderDate,            
                    [ReportColumn("LastPaymentDate", "StrLastPaymentDate", "LastPaymentDate", "Last Payment", 1200, false, true, 0, false)]
            LastPaymentDate,            
                    [ReportColumn("CustomerCustom1", "CustomerCustom1", "CustomerCustom1", "CustomerCustom1", 2000, true, true, 0, false, "CustomerCustom1")]
            CustomerCustom1,            
                    [ReportColumn("CustomerCustom2", "CustomerCustom2", "CustomerCustom2", "CustomerCustom2", 2000, true, true, 0, false, "CustomerCustom2")]
            CustomerCustom2,            
                    [ReportColumn("CustomerCustom3", "CustomerCustom3", "CustomerCustom3", "CustomerCustom3", 2000, true, true, 0, false, "CustomerCustom3")]
            CustomerCustom3,            
                    [ReportColumn("CustomerCustom4", "CustomerCustom4", "CustomerCustom4", "CustomerCustom4", 2000, true, true, 0, false, "CustomerCustom4")]
            CustomerCustom4,            
                    [ReportColumn("CustomerCustom5", "CustomerCustom5", "CustomerCustom5", "CustomerCustom5", 2000, true, true, 0, false, "CustomerCustom5")]
            CustomerCustom5,            
                    [ReportColumn("CustomerCustom6", "CustomerCustom6", "CustomerCustom6", "CustomerCustom6", 2000, true, true, 0, false, "CustomerCustom6")]
            CustomerCustom6,            
                    [ReportColumn("CustomerCustom7", "CustomerCustom7", "CustomerCustom7", "CustomerCustom7", 2000, true, true, 0, false, "CustomerCustom7")]
            CustomerCustom7,            
                    [ReportColumn("CustomerCustom8", "CustomerCustom8", "CustomerCustom8", "CustomerCustom8", 2000, true, true, 0, false, "CustomerCustom8")]
            CustomerCustom8,            
                    [ReportColumn("CustomerCustom9", "CustomerCustom9", "CustomerCustom9", "CustomerCustom9", 2000, true, true, 0, false, "CustomerCustom9")]
            CustomerCustom9,            
                    [ReportColumn("CustomerCustom10", "CustomerCustom10", "CustomerCustom10", "CustomerCustom10", 2000, true, true, 0, false, "CustomerCustom10")]
            CustomerCustom10,            
                    /// <summary>
                    /// The three money columns differ from the text columns in passing 2 and true
                    /// for the last two attribute arguments; DumpIntoGenericObject gives only these
                    /// columns a numeric value as well as a string.
                    /// </summary>
                    [ReportColumn("CuHTotal", "StrCuHTotal", "CuHTotal", "Sales Total", 1200, false, false, 2, true)]
            CuHTotal,            
                    [ReportColumn("CuHPaid", "StrCuHPaid", "CuHPaid", "Paid Total", 1200, false, false, 2, true)]
            CuHPaid,            
                    [ReportColumn("CuHBalance", "StrCuHBalance", "CuHBalance", "Balance", 1200, false, false, 2, true)]
            CuHBalance        }

        /// <summary>
        /// Only None is defined, and GetGroupByColumns maps it to an empty array, so as written
        /// here every grouping section stays suppressed and both group parameters are empty
        /// strings.
        /// </summary>
        public enum GroupBy
        {
            [System.ComponentModel.Description("None")]
            None = 1        }

        #endregion

        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportCustomerPaymentInfo));

        #region Init

        #region Fields

        /// <summary>
        /// Filled on first use by ColumnList and kept for the instance's lifetime, so IsShown
        /// changes made by SetColumnVisibility persist between reports run on the same instance.
        /// </summary>
        private ReportParamColumn[] columnList;
        private EnumDisplay[] groupByList;
        /// <summary>
        /// Protected so subclasses can read or reset the cache; null means the next
        /// OptionFilteredColumnList read rebuilds it.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList;

        #endregion

        #region Properties

        /// <summary>
        /// Lazily builds one ReportParamColumn per ReportColumns member from the enum's attributes.
        /// GetColumn and DumpIntoGenericObject index this array by position, so they depend on it
        /// holding the members in enum order.
        /// </summary>
        public ReportParamColumn[] ColumnList
        {
            get
            {
                if (this.columnList == null)
                {
                    this.columnList = ReportParamColumn.GetReportParamColumns(typeof (ReportColumns));
                }
                return this.columnList;
            }
        }

        /// <summary>
        /// Converts an enum member or boxed int to a one-based column number. For example,
        /// ReportColumns.Phone is 3 and yields ColumnList[2]. Zero, negatives or numbers above the
        /// column count return null, and a value that is not a boxed int makes the cast throw.
        /// </summary>
        public ReportParamColumn GetColumn(object value)
        {
            int i = (int) value;
            if (i <= 0 || i > this.ColumnList.Length)
            {
                return null;
            }
            return this.ColumnList[i - 1];
        }

        /// <summary>
        /// Lazily built, like ColumnList, from the GroupBy enum's Description attributes and cached
        /// per instance.
        /// </summary>
        public EnumDisplay[] GroupByList
        {
            get
            {
                if (this.groupByList == null)
                {
                    this.groupByList = EnumDisplay.GetEnumDisplayList(typeof (GroupBy));
                }
                return this.groupByList;
            }
        }

        public virtual EnumReports.Enum ReportType
        {
            get { return EnumReports.Enum.CustomerPaymentReport; }
        }

        public virtual string ReportFileName
        {
            get { return "CustomerPayment.rpt"; }
        }

        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }

        /// <summary>
        /// Joins directory and file with a forward slash, giving Reports/CustomerPayment.rpt unless
        /// a subclass overrides either part.
        /// </summary>
        public virtual string ReportFile
        {
            get { return ReportDirectory + "/" + ReportFileName; }
        }

        #endregion

        #endregion

        #region Public Functions

        #region Ordinary

        /// <summary>
        /// The one step a subclass must supply: fetching the report rows for the given parameters.
        /// PrepareReport calls it before sorting.
        /// </summary>
        public abstract ReportCustomerPaymentList GetReportList(
            ReportCustomerPaymentParam pm);

        /// <summary>
        /// Mirrors each Show flag from the parameter onto the matching cached column, then counts
        /// the shown columns. It throws ReportTooManyColumnsException when more than 15 are shown,
        /// leaving IsShown already updated. It ignores the DoEnable hooks, so
        /// RefreshParamEnabledColumns is what clears Show flags for disabled columns.
        /// </summary>
        public virtual void SetColumnVisibility(ReportCustomerPaymentParam pm)
        {           
            this.GetColumn(ReportColumns.CustomerName).IsShown = pm.ShowCustomerName;            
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
            this.GetColumn(ReportColumns.LastOrderDate).IsShown = pm.ShowLastOrderDate;            
            this.GetColumn(ReportColumns.LastPaymentDate).IsShown = pm.ShowLastPaymentDate;            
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
            this.GetColumn(ReportColumns.CuHTotal).IsShown = pm.ShowCuHTotal;            
            this.GetColumn(ReportColumns.CuHPaid).IsShown = pm.ShowCuHPaid;            
            this.GetColumn(ReportColumns.CuHBalance).IsShown = pm.ShowCuHBalance;            
            // The count must be refreshed here because DumpIntoGenericObject sizes each
            // GenericReportBO from NumVisibleColumns.
            this.SetNumVisibleColumns();

        }

        /// <summary>
        /// Suppresses the first pair of group header and footer sections unless at least one group
        /// column exists, and the second pair unless at least two exist. With GroupBy.None the list
        /// is empty, so all four sections are suppressed. The four section names must exist in the
        /// loaded report file, or the Sections lookup fails.
        /// </summary>
        public virtual void ShowHideGroupSections(ReportCustomerPaymentParam pm, ReportDocument report)
        {
            string[] groupByColumns = this.GetGroupByColumns(pm.GroupBy);
            // Treats a null result, which GetGroupByColumns returns for unknown GroupBy values,
            // the same as no grouping.
            if (groupByColumns == null)
            {
                groupByColumns = new string[0];
            }
            bool hasGB1 = groupByColumns.Length >= 1;
            bool hasGB2 = groupByColumns.Length >= 2;            
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !hasGB1;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !hasGB1;
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !hasGB2;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !hasGB2;
        }

        #region Enable columns

        /// <summary>
        /// Each DoEnable hook says whether its column may be offered at all. A subclass overrides
        /// one to return false to drop that column from OptionFilteredColumnList and force its Show
        /// flag off in RefreshParamEnabledColumns.
        /// </summary>
        public virtual bool DoEnableCustomerName()
        {
            return true;
        }

        public virtual bool DoEnableContactName()
        {
            return true;
        }

        public virtual bool DoEnablePhone()
        {
            return true;
        }

        public virtual bool DoEnableFax()
        {
            return true;
        }

        public virtual bool DoEnableEmail()
        {
            return true;
        }

        public virtual bool DoEnableWebsite()
        {
            return true;
        }

        public virtual bool DoEnableAddress()
        {
            return true;
        }

        public virtual bool DoEnableAddress1()
        {
            return true;
        }

        public virtual bool DoEnableAddress2()
        {
            return true;
        }

        public virtual bool DoEnableCity()
        {
            return true;
        }

        public virtual bool DoEnableState()
        {
            return true;
        }

        public virtual bool DoEnablePostalCode()
        {
            return true;
        }

        public virtual bool DoEnableCountry()
        {
            return true;
        }

        public virtual bool DoEnableAddressRemarks()
        {
            return true;
        }

        public virtual bool DoEnableAddressType()
        {
            return true;
        }

        public virtual bool DoEnableLastOrderDate()
        {
            return true;
        }

        public virtual bool DoEnableLastPaymentDate()
        {
            return true;
        }

        /// <summary>
        /// The ten custom-field columns are enabled only when the matching flag on the CustomFields
        /// singleton is set, so their availability follows that global setting rather than a
        /// constant.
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

        public virtual bool DoEnableCuHTotal()
        {
            return true;
        }

        public virtual bool DoEnableCuHPaid()
        {
            return true;
        }

        public virtual bool DoEnableCuHBalance()
        {
            return true;
        }

        /// <summary>
        /// Walks the columns in enum order and keeps those whose DoEnable hook returns true, so the
        /// result preserves report column order. Each call re-queries the hooks, which is how
        /// changed CustomFields settings are picked up.
        /// </summary>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            List<ReportParamColumn> list = new List<ReportParamColumn>();
            ReportParamColumn[] colList = this.ColumnList;

            if (this.DoEnableCustomerName())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerName));
            }

            if (this.DoEnableContactName())
            {
                list.Add(this.GetColumn(ReportColumns.ContactName));
            }

            if (this.DoEnablePhone())
            {
                list.Add(this.GetColumn(ReportColumns.Phone));
            }

            if (this.DoEnableFax())
            {
                list.Add(this.GetColumn(ReportColumns.Fax));
            }

            if (this.DoEnableEmail())
            {
                list.Add(this.GetColumn(ReportColumns.Email));
            }

            if (this.DoEnableWebsite())
            {
                list.Add(this.GetColumn(ReportColumns.Website));
            }

            if (this.DoEnableAddress())
            {
                list.Add(this.GetColumn(ReportColumns.Address));
            }

            if (this.DoEnableAddress1())
            {
                list.Add(this.GetColumn(ReportColumns.Address1));
            }

            if (this.DoEnableAddress2())
            {
                list.Add(this.GetColumn(ReportColumns.Address2));
            }

            if (this.DoEnableCity())
            {
                list.Add(this.GetColumn(ReportColumns.City));
            }

            if (this.DoEnableState())
            {
                list.Add(this.GetColumn(ReportColumns.State));
            }

            if (this.DoEnablePostalCode())
            {
                list.Add(this.GetColumn(ReportColumns.PostalCode));
            }

            if (this.DoEnableCountry())
            {
                list.Add(this.GetColumn(ReportColumns.Country));
            }

            if (this.DoEnableAddressRemarks())
            {
                list.Add(this.GetColumn(ReportColumns.AddressRemarks));
            }

            if (this.DoEnableAddressType())
            {
                list.Add(this.GetColumn(ReportColumns.AddressType));
            }

            if (this.DoEnableLastOrderDate())
            {
                list.Add(this.GetColumn(ReportColumns.LastOrderDate));
            }

            if (this.DoEnableLastPaymentDate())
            {
                list.Add(this.GetColumn(ReportColumns.LastPaymentDate));
            }

            if (this.DoEnableCustomerCustom1())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom1));
            }

            if (this.DoEnableCustomerCustom2())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom2));
            }

            if (this.DoEnableCustomerCustom3())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom3));
            }

            if (this.DoEnableCustomerCustom4())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom4));
            }

            if (this.DoEnableCustomerCustom5())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom5));
            }

            if (this.DoEnableCustomerCustom6())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom6));
            }

            if (this.DoEnableCustomerCustom7())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom7));
            }

            if (this.DoEnableCustomerCustom8())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom8));
            }

            if (this.DoEnableCustomerCustom9())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom9));
            }

            if (this.DoEnableCustomerCustom10())
            {
                list.Add(this.GetColumn(ReportColumns.CustomerCustom10));
            }

            if (this.DoEnableCuHTotal())
            {
                list.Add(this.GetColumn(ReportColumns.CuHTotal));
            }

            if (this.DoEnableCuHPaid())
            {
                list.Add(this.GetColumn(ReportColumns.CuHPaid));
            }

            if (this.DoEnableCuHBalance())
            {
                list.Add(this.GetColumn(ReportColumns.CuHBalance));
            }
            return list.ToArray();
        }

        #endregion

        /// <summary>
        /// Rebuilds the cached option list on demand; callers need this after anything that changes
        /// a DoEnable result, since the OptionFilteredColumnList getter only builds the list when
        /// it is null.
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            this.optionFilteredColumnList = this.GetOptionFilteredColumnList();
        }

        #endregion

        /// <summary>
        /// Asks every column, shown or not, to re-read its display name; it does not touch
        /// visibility or the option cache.
        /// </summary>
        public void RefreshColumnNames()
        {
            foreach (ReportParamColumn col in this.ColumnList)
            {
                col.RefreshColumnName();
            }
        }

        /// <summary>
        /// Lazily filled from GetOptionFilteredColumnList and then reused until
        /// RefreshOptionFilteredColumnList replaces it.
        /// </summary>
        public virtual ReportParamColumn[] OptionFilteredColumnList
        {
            get
            {
                if (this.optionFilteredColumnList == null)
                {
                    this.optionFilteredColumnList = this.GetOptionFilteredColumnList();
                }
                return this.optionFilteredColumnList;
            }
        }

        /// <summary>
        /// Parameter objects of any other type are ignored without error, so passing the wrong
        /// param type leaves it unchanged.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(IReportParam param)
        {
            if (!(param is ReportCustomerPaymentParam))
            {
                return;
            }
            this.RefreshParamEnabledColumns((ReportCustomerPaymentParam) param);
        }

        /// <summary>
        /// For every column, copies the DoEnable result into the parameter's Enable flag and clears
        /// the Show flag when the column is disabled. A column turned off by a hook therefore
        /// cannot stay selected from an earlier setting. Enabled columns keep whatever Show value
        /// they already had. Each hook is called twice per column, so overrides should return the
        /// same answer on both calls.
        /// </summary>
        public virtual void RefreshParamEnabledColumns(ReportCustomerPaymentParam param)
        {
            param.EnableShowCustomerName = this.DoEnableCustomerName();
            if (!this.DoEnableCustomerName())
            {
                param.ShowCustomerName = false;
            }

            param.EnableShowContactName = this.DoEnableContactName();
            if (!this.DoEnableContactName())
            {
                param.ShowContactName = false;
            }

            param.EnableShowPhone = this.DoEnablePhone();
            if (!this.DoEnablePhone())
            {
                param.ShowPhone = false;
            }

            param.EnableShowFax = this.DoEnableFax();
            if (!this.DoEnableFax())
            {
                param.ShowFax = false;
            }

            param.EnableShowEmail = this.DoEnableEmail();
            if (!this.DoEnableEmail())
            {
                param.ShowEmail = false;
            }

            param.EnableShowWebsite = this.DoEnableWebsite();
            if (!this.DoEnableWebsite())
            {
                param.ShowWebsite = false;
            }

            param.EnableShowAddress = this.DoEnableAddress();
            if (!this.DoEnableAddress())
            {
                param.ShowAddress = false;
            }

            param.EnableShowAddress1 = this.DoEnableAddress1();
            if (!this.DoEnableAddress1())
            {
                param.ShowAddress1 = false;
            }

            param.EnableShowAddress2 = this.DoEnableAddress2();
            if (!this.DoEnableAddress2())
            {
                param.ShowAddress2 = false;
            }

            param.EnableShowCity = this.DoEnableCity();
            if (!this.DoEnableCity())
            {
                param.ShowCity = false;
            }

            param.EnableShowState = this.DoEnableState();
            if (!this.DoEnableState())
            {
                param.ShowState = false;
            }

            param.EnableShowPostalCode = this.DoEnablePostalCode();
            if (!this.DoEnablePostalCode())
            {
                param.ShowPostalCode = false;
            }

            param.EnableShowCountry = this.DoEnableCountry();
            if (!this.DoEnableCountry())
            {
                param.ShowCountry = false;
            }

            param.EnableShowAddressRemarks = this.DoEnableAddressRemarks();
            if (!this.DoEnableAddressRemarks())
            {
                param.ShowAddressRemarks = false;
            }

            param.EnableShowAddressType = this.DoEnableAddressType();
            if (!this.DoEnableAddressType())
            {
                param.ShowAddressType = false;
            }

            param.EnableShowLastOrderDate = this.DoEnableLastOrderDate();
            if (!this.DoEnableLastOrderDate())
            {
                param.ShowLastOrderDate = false;
            }

            param.EnableShowLastPaymentDate = this.DoEnableLastPaymentDate();
            if (!this.DoEnableLastPaymentDate())
            {
                param.ShowLastPaymentDate = false;
            }

            param.EnableShowCustomerCustom1 = this.DoEnableCustomerCustom1();
            if (!this.DoEnableCustomerCustom1())
            {
                param.ShowCustomerCustom1 = false;
            }

            param.EnableShowCustomerCustom2 = this.DoEnableCustomerCustom2();
            if (!this.DoEnableCustomerCustom2())
            {
                param.ShowCustomerCustom2 = false;
            }

            param.EnableShowCustomerCustom3 = this.DoEnableCustomerCustom3();
            if (!this.DoEnableCustomerCustom3())
            {
                param.ShowCustomerCustom3 = false;
            }

            param.EnableShowCustomerCustom4 = this.DoEnableCustomerCustom4();
            if (!this.DoEnableCustomerCustom4())
            {
                param.ShowCustomerCustom4 = false;
            }

            param.EnableShowCustomerCustom5 = this.DoEnableCustomerCustom5();
            if (!this.DoEnableCustomerCustom5())
            {
                param.ShowCustomerCustom5 = false;
            }

            param.EnableShowCustomerCustom6 = this.DoEnableCustomerCustom6();
            if (!this.DoEnableCustomerCustom6())
            {
                param.ShowCustomerCustom6 = false;
            }

            param.EnableShowCustomerCustom7 = this.DoEnableCustomerCustom7();
            if (!this.DoEnableCustomerCustom7())
            {
                param.ShowCustomerCustom7 = false;
            }

            param.EnableShowCustomerCustom8 = this.DoEnableCustomerCustom8();
            if (!this.DoEnableCustomerCustom8())
            {
                param.ShowCustomerCustom8 = false;
            }

            param.EnableShowCustomerCustom9 = this.DoEnableCustomerCustom9();
            if (!this.DoEnableCustomerCustom9())
            {
                param.ShowCustomerCustom9 = false;
            }

            param.EnableShowCustomerCustom10 = this.DoEnableCustomerCustom10();
            if (!this.DoEnableCustomerCustom10())
            {
                param.ShowCustomerCustom10 = false;
            }

            param.EnableShowCuHTotal = this.DoEnableCuHTotal();
            if (!this.DoEnableCuHTotal())
            {
                param.ShowCuHTotal = false;
            }

            param.EnableShowCuHPaid = this.DoEnableCuHPaid();
            if (!this.DoEnableCuHPaid())
            {
                param.ShowCuHPaid = false;
            }

            param.EnableShowCuHBalance = this.DoEnableCuHBalance();
            if (!this.DoEnableCuHBalance())
            {
                param.ShowCuHBalance = false;
            }

        }

        /// <summary>
        /// Builds up to three sort keys in the order SortBy1, SortBy2, SortBy3 and sorts the
        /// exported rows with a ReportComparator over them. Each SortBy value that has a value must
        /// be a valid column number from 1 to 30, because GetColumn's result is dereferenced
        /// directly. Unset keys are skipped, so SortBy1 empty with SortBy2 set still sorts by the
        /// second choice.
        /// </summary>
        public virtual List<ReportCustomerPayment> GetSortedList(ReportCustomerPaymentParam pm,
            ReportCustomerPaymentList reportList)
        {
            List<ReportCustomerPayment> list = reportList.ExportToList();
            List<ReportComparator<ReportCustomerPayment>.PropertyAndDirection> comparators =
                new List<ReportComparator<ReportCustomerPayment>.PropertyAndDirection>();

            if (pm.SortBy1.HasValue)
            {
                comparators.Add(
                    new ReportComparator<ReportCustomerPayment>.PropertyAndDirection(
                        this.GetColumn(pm.SortBy1).SortPropertyName,
                        this.GetColumn(pm.SortBy1).SortAsc));
            }
            if (pm.SortBy2.HasValue)
            {
                comparators.Add(
                    new ReportComparator<ReportCustomerPayment>.PropertyAndDirection(
                        this.GetColumn(pm.SortBy2).SortPropertyName,
                        this.GetColumn(pm.SortBy2).SortAsc));
            }
            if (pm.SortBy3.HasValue)
            {
                comparators.Add(
                    new ReportComparator<ReportCustomerPayment>.PropertyAndDirection(
                        this.GetColumn(pm.SortBy3).SortPropertyName,
                        this.GetColumn(pm.SortBy3).SortAsc));
            }
            // List.Sort is not a stable sort, so rows that compare equal on every key may come out
            // in any order.
            list.Sort(new ReportComparator<ReportCustomerPayment>(comparators));
            return list;
        }

        #region PrepareReport

        /// <summary>
        /// Gives callers a fresh parameter of the type the typed overloads accept, so the
        /// IReportParam overloads below do not silently ignore it.
        /// </summary>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportCustomerPaymentParam();
        }

        /// <summary>
        /// Routes the general interface call to the typed overload; parameters of any other type
        /// return without preparing the report.
        /// </summary>
        public virtual void PrepareReport(IReportParam param, ReportDocument report)
        {
            if (!(param is ReportCustomerPaymentParam))
            {
                return;
            }
            this.PrepareReport((ReportCustomerPaymentParam) param, report);
        }

        /// <summary>
        /// The order of steps matters. Rows are fetched and sorted first. SetColumnVisibility must
        /// come before DumpIntoGenericObject, since packing reads IsShown and NumVisibleColumns. It
        /// can also throw for more than 15 columns before any data source is set. The data source
        /// is bound before the manipulator adjusts columns, labels, subreports, grouping, currency
        /// and colours. The returned manipulator lets callers make further runtime changes.
        /// </summary>
        public virtual ReportManipulator PrepareReport(
            ReportCustomerPaymentParam param, ReportDocument report)
        {
            report.PrintOptions.PaperOrientation = PaperOrientation.DefaultPaperOrientation;
            // The IsLandscape flag picks the final orientation, so the default set just above only
            // stands until this branch runs.
            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
            }
            ReportManipulator reportManipulator =
                   new ReportManipulator(this.ColumnList, report);
            ReportCustomerPaymentList reportList = this.GetReportList(param);
            List<ReportCustomerPayment> sortedList = this.GetSortedList(param, reportList);
            this.SetColumnVisibility(param);
            List<GenericReportBO> list = new List<GenericReportBO>();
            foreach (ReportCustomerPayment item in sortedList)
            {
                list.Add(this.DumpIntoGenericObject(item, param.GroupBy));
            }
            report.SetDataSource(list);
            // The second argument tells the manipulator whether any rows were returned, so an
            // empty report can be laid out differently.
            reportManipulator.RuntimeShowHideColumnsWidthFromXml(report, sortedList.Count > 0);
            reportManipulator.RuntimeSetSummaryInfo(report, param.ReportTitle, param.ReportDescription);
            reportManipulator.RuntimeHideExtraColumns(report);
            reportManipulator.RuntimeSetColumnLabelText(report);
            reportManipulator.RuntimeInitSubreports(report);
            this.SetReportGroupByParameters(param.GroupBy, report);
            this.ShowHideGroupSections(param, report);
            reportManipulator.RuntimeSetCurrencyFormatting(report);
            this.AlignRunningTotalFields(reportManipulator, report);
            reportManipulator.RuntimeUpdateReportColours(report);
            return reportManipulator;
        }

        /// <summary>
        /// Fills the GroupBy1 and GroupBy2 report parameters with the first two group column names,
        /// or with empty strings when there are fewer, so neither parameter is left without a
        /// value. With GroupBy.None both become empty strings; null from GetGroupByColumns is
        /// handled as no grouping.
        /// </summary>
        public virtual void SetReportGroupByParameters(int groupBy, ReportDocument report)
        {
            string[] groupByList = this.GetGroupByColumns(groupBy);
            if (groupByList == null)
            {
                groupByList = new string[0];
            }
            if (groupByList.Length >= 1)
            {
                report.SetParameterValue("GroupBy1", groupByList[0]);
            }
            else
            {
                report.SetParameterValue("GroupBy1", "");
            }
            if (groupByList.Length >= 2)
            {
                report.SetParameterValue("GroupBy2", groupByList[1]);
            }
            else
            {
                report.SetParameterValue("GroupBy2", "");
            }
        }

        /// <summary>
        /// A virtual hook so subclasses can change running-total alignment; by default it only
        /// delegates to the manipulator.
        /// </summary>
        public virtual void AlignRunningTotalFields(
            ReportManipulator reportManipulator, ReportDocument report)
        {
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        #endregion

        #endregion

        #region Internal functions

        #region NumVisibleColumns

        /// <summary>
        /// Written by SetNumVisibleColumns from the current IsShown flags and read when sizing each
        /// GenericReportBO; zero until columns are first counted.
        /// </summary>
        private int _NumVisibleColumns = 0;

        public int NumVisibleColumns
        {
            get
            {
                return _NumVisibleColumns;
            }
            set
            {
                _NumVisibleColumns = value;
            }
        }

        /// <summary>
        /// Counts shown columns across the whole ColumnList and stores the total before checking
        /// the limit. So if 16 columns are shown, NumVisibleColumns reads 16 even though
        /// ReportTooManyColumnsException is thrown with the limit of 15.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            int result = 0;
            foreach (ReportParamColumn col in this.ColumnList)
            {
                if (col.IsShown)
                {
                    result += 1;
                }
            }
            _NumVisibleColumns = result;
            if (_NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(15);
            }
        }

        #endregion

        #region Dump into generic

        /// <summary>
        /// Packs only the shown columns of one row into consecutive slots of a GenericReportBO
        /// sized to NumVisibleColumns, advancing CurrentColumn before each write. For example, if
        /// only Phone and CuHBalance are shown, Phone fills the first slot and the balance the
        /// second, with no gaps for hidden columns. This relies on IsShown and NumVisibleColumns
        /// already being set by SetColumnVisibility. Indexes 0 to 29 follow ReportColumns order, so
        /// a new column needs a matching block here.
        /// </summary>
        public virtual GenericReportBO DumpIntoGenericObject(ReportCustomerPayment orig,
            int groupBy)
        {
            GenericReportBO copy = new GenericReportBO(this.NumVisibleColumns);

            if (this.ColumnList[0].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerName);
            }

            if (this.ColumnList[1].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.ContactName);
            }

            if (this.ColumnList[2].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.Phone);
            }

            if (this.ColumnList[3].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.Fax);
            }

            if (this.ColumnList[4].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.Email);
            }

            if (this.ColumnList[5].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.Website);
            }

            if (this.ColumnList[6].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.Address);
            }

            if (this.ColumnList[7].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.Address1);
            }

            if (this.ColumnList[8].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.Address2);
            }

            if (this.ColumnList[9].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.City);
            }

            if (this.ColumnList[10].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.State);
            }

            if (this.ColumnList[11].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.PostalCode);
            }

            if (this.ColumnList[12].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.Country);
            }

            if (this.ColumnList[13].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.AddressRemarks);
            }

            if (this.ColumnList[14].IsShown)
            {
                copy.CurrentColumn += 1;
                // Address type and the two dates are written through their Str-prefixed string
                // forms rather than the raw properties.
                copy.SetCurrentData(orig.StrAddressType);
            }

            if (this.ColumnList[15].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.StrLastOrderDate);
            }

            if (this.ColumnList[16].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.StrLastPaymentDate);
            }

            if (this.ColumnList[17].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom1);
            }

            if (this.ColumnList[18].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom2);
            }

            if (this.ColumnList[19].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom3);
            }

            if (this.ColumnList[20].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom4);
            }

            if (this.ColumnList[21].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom5);
            }

            if (this.ColumnList[22].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom6);
            }

            if (this.ColumnList[23].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom7);
            }

            if (this.ColumnList[24].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom8);
            }

            if (this.ColumnList[25].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom9);
            }

            if (this.ColumnList[26].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.CustomerCustom10);
            }

            // The three money columns store both the display string and a numeric value in the
            // same slot, which the report can use for totals; text columns set only the string.
            if (this.ColumnList[27].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.StrCuHTotal);
                copy.SetCurrentNumeric(orig.NnCuHTotal);
            }

            if (this.ColumnList[28].IsShown)
            {
                copy.CurrentColumn += 1;
                copy.SetCurrentData(orig.StrCuHPaid);
                copy.SetCurrentNumeric(orig.NnCuHPaid);
            }

            if (this.ColumnList[29].IsShown)
            {
                copy.CurrentColumn += 1;
                // Balance takes its numeric value from the CuHBalance property, while the total
                // and paid columns take theirs from Nn-prefixed properties.
                copy.SetCurrentData(orig.StrCuHBalance);
                copy.SetCurrentNumeric(orig.CuHBalance);
            }

            return copy;
        }

        #endregion

        #region GetColumnNumber

        /// <summary>
        /// Maps a column name to the same one-based number as the ReportColumns enum, so the result
        /// can be passed to GetColumn. The match is exact and case-sensitive; unknown names return
        /// null.
        /// </summary>
        public virtual int? GetColumnNumber(string columnName)
        {
            switch (columnName)
            {
                case "CustomerName":
                    return 1;
                case "ContactName":
                    return 2;
                case "Phone":
                    return 3;
                case "Fax":
                    return 4;
                case "Email":
                    return 5;
                case "Website":
                    return 6;
                case "Address":
                    return 7;
                case "Address1":
                    return 8;
                case "Address2":
                    return 9;
                case "City":
                    return 10;
                case "State":
                    return 11;
                case "PostalCode":
                    return 12;
                case "Country":
                    return 13;
                case "AddressRemarks":
                    return 14;
                case "AddressType":
                    return 15;
                case "LastOrderDate":
                    return 16;
                case "LastPaymentDate":
                    return 17;
                case "CustomerCustom1":
                    return 18;
                case "CustomerCustom2":
                    return 19;
                case "CustomerCustom3":
                    return 20;
                case "CustomerCustom4":
                    return 21;
                case "CustomerCustom5":
                    return 22;
                case "CustomerCustom6":
                    return 23;
                case "CustomerCustom7":
                    return 24;
                case "CustomerCustom8":
                    return 25;
                case "CustomerCustom9":
                    return 26;
                case "CustomerCustom10":
                    return 27;
                case "CuHTotal":
                    return 28;
                case "CuHPaid":
                    return 29;
                case "CuHBalance":
                    return 30;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the report column names to group by, in nesting order, for a GroupBy value. None
        /// gives an empty array and any other value gives null. Both callers here treat null as no
        /// grouping, and at most the first two names are used.
        /// </summary>
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            switch (groupBy)
            {
                case (int)GroupBy.None:
                    return new string[]{};
                default:
                    return null;
            }
        }

        #endregion

        #endregion
    }
}
