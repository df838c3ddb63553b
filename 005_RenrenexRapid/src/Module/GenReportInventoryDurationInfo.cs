using System;
using System.Collections.Generic;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// An implementation of IReportInfo for the Inventory
    /// Duration report.
    /// </summary>
    public abstract class GenReportInventoryDurationInfo
        : IReportInfo
    {
        #region GroupBy Enum

        /// <summary>
        /// Represents the available grouping options for the Inventory
        /// Duration report.
        /// </summary>
        public enum GroupBy : int
        {
            /// <summary>
            /// Grouped by product category.
            /// </summary>
            [Description("Category")]
            Category = 1,

            /// <summary>
            /// Not grouped at all.
            /// </summary>
            [Description("None")]
            None = 2
        }

        #endregion // GroupBy Enum

        #region ReportColumns Enum

        /// <summary>
        /// Represents the columns that can be included in the
        /// Inventory Duration report.
        /// </summary>
        public enum ReportColumns : int
        {
            /// <summary>
            /// Every column has a ReportColumn attribute. GetReportParamColumns builds ColumnList
            /// from these attributes in enum order.
            /// </summary>
            [ReportColumn("ItemNameDescription", "ItemNameDescription", "ItemNameDescription", "Item", 3000, true, true, 0, false)]
            ItemNameDescription = 1,

            [ReportColumn("CategoryOrder", "CategoryName", "CategoryOrder", "Category", 1680, true, true, 0, false)]
            CategoryOrder = 2,

            [ReportColumn("StartDate", "StrStartDate", "StartDate", "Start Date", 1320, false, true, 0, false)]
            StartDate = 3,

            /// <summary>
            /// The custom field columns carry an extra last argument that the other columns do not
            /// have.
            /// </summary>
            [ReportColumn(
                "ProductCustom1",
                "ProductCustom1", "ProductCustom1", "ProductCustom1",
                2000,
                true, true, 0, false,
                "ProductCustom1")]
            ProductCustom1 = 4,

            [ReportColumn("ProductCustom2",
                "ProductCustom2", "ProductCustom2", "ProductCustom2",
                2000,
                true, true, 0, false,
                "ProductCustom2")]
            ProductCustom2 = 5,

            [ReportColumn("ProductCustom3",
                "ProductCustom3", "ProductCustom3", "ProductCustom3",
                2000,
                true, true, 0, false,
                "ProductCustom3")]
            ProductCustom3 = 6,

            [ReportColumn("ProductCustom4",
                "ProductCustom4", "ProductCustom4", "ProductCustom4",
                2000,
                true, true, 0, false,
                "ProductCustom4")]
            ProductCustom4 = 7,

            [ReportColumn("ProductCustom5",
                "ProductCustom5", "ProductCustom5", "ProductCustom5",
                2000,
                true, true, 0, false,
                "ProductCustom5")]
            ProductCustom5 = 8,

            [ReportColumn("ProductCustom6",
                "ProductCustom6", "ProductCustom6", "ProductCustom6",
                2000,
                true, true, 0, false,
                "ProductCustom6")]
            ProductCustom6 = 9,

            [ReportColumn("ProductCustom7",
                "ProductCustom7", "ProductCustom7", "ProductCustom7",
                2000,
                true, true, 0, false,
                "ProductCustom7")]
            ProductCustom7 = 10,

            [ReportColumn("ProductCustom8",
                "ProductCustom8", "ProductCustom8", "ProductCustom8",
                2000,
                true, true, 0, false,
                "ProductCustom8")]
            ProductCustom8 = 11,

            [ReportColumn("ProductCustom9",
                "ProductCustom9", "ProductCustom9", "ProductCustom9",
                2000,
                true, true, 0, false,
                "ProductCustom9")]
            ProductCustom9 = 12,

            [ReportColumn("ProductCustom10",
                "ProductCustom10", "ProductCustom10", "ProductCustom10",
                2000,
                true, true, 0, false,
                "ProductCustom10")]
            ProductCustom10 = 13,
            
            /// <summary>
            /// The quantity columns and the derived columns after them share the same final
            /// argument. DumpIntoGenericObject stores numeric values only for enum values 14 to 18.
            /// </summary>
            [ReportColumn("QuantitySoldRecently", "StrQuantitySoldRecently", "QuantitySoldRecently", "Qty Sold", 1320, false, false, 1, true)]
            QuantitySoldRecently = 14,

            [ReportColumn("QuantityOnHand", "StrQuantityOnHand", "QuantityOnHand", "Quantity On Hand", 1500, false, false, 1, true)]
            QuantityOnHand = 15,

            [ReportColumn("QuantityReserved", "StrQuantityReserved", "QuantityReserved", "Quantity Reserved", 1500, false, false, 1, true)]
            QuantityReserved = 16,

            [ReportColumn("QuantityOnOrder", "StrQuantityOnOrder", "QuantityOnOrder", "Quantity On Order", 1500, false, false, 1, true)]
            QuantityOnOrder = 17,

            [ReportColumn("QuantityAvailable", "StrQuantityAvailable", "QuantityAvailable", "Quantity Available", 1500, false, false, 1, true)]
            QuantityAvailable = 18,

            [ReportColumn("QuantityAvailablePlusOnOrder", "StrQuantityAvailablePlusOnOrder", "QuantityAvailablePlusOnOrder", "Qty Available + On Order", 1550, false, true, 0, true)]
            QuantityAvailablePlusOnOrder = 19,

            [ReportColumn("EstimatedDuration", "StrEstimatedDuration", "EstimatedDuration", "Est. Duration (Days)", 1500, false, true, 0, true)]
            EstimatedDuration = 20,

            [ReportColumn("EstimatedOutOfStockDate", "StrEstimatedOutOfStockDate", "EstimatedOutOfStockDate", "Est. Out Of Stock Date", 1320, false, true, 0, true)]
            EstimatedOutOfStockDate = 21
        }

        #endregion // ReportColumns Enum

        #region Fields
        /// <summary>
        /// An object to use for logging.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportInventoryDurationInfo));

        /// <summary>
        /// An array of ReportParamColumn objects which will
        /// represent the fields of the report and will also
        /// be used as the columns of the report parameter
        /// GUI.
        /// </summary>
        private ReportParamColumn[] columnList;

        /// <summary>
        /// An array of EnumDisplay objects which contains
        /// the options to display for the GroupBy.
        /// </summary>
        EnumDisplay[] groupByList;

        /// <summary>
        /// An array of ReportParamColumn objects which holds
        /// only the columns that are enabled by the report options.
        /// </summary>
        protected ReportParamColumn[] optionFilteredColumnList;
        #endregion // Fields

        /// <summary>
        /// Gets the list of report rows for the given parameters.
        /// </summary>
        /// <param name="pm">The parameters of the report.</param>
        /// <returns>The list of report rows.</returns>
        public abstract ReportInventoryDurationList GetReportList(ReportInventoryDurationParam pm);

        #region ColumnList property
        /// <summary>
        /// An array of ReportParamColumn objects which will
        /// represent the fields of the report and will also
        /// be used as the columns of the report parameter
        /// GUI.
        /// </summary>
        public ReportParamColumn[] ColumnList
        {
            get
            {
                // The list is built once from the enum attributes and then shared. IsShown changes
                // made by SetColumnVisibility stay on these same objects until they are set again.
                if (this.columnList == null)
                {
                    //Get a list of columns by analyzing the enumeration
                    this.columnList = ReportParamColumn.GetReportParamColumns(
                        typeof(ReportColumns));
                }

                // Callers get the cached array itself, so changes to its entries affect later
                // reports from this instance.
                return this.columnList;
            }
        }

        /// <summary>
        /// Gets a column given its underlying value in the enum.  So
        /// if the value of the enum is 1, this will return the first
        /// item in the columnList array.
        /// </summary>
        /// <param name="value">The underlying value of the
        /// report in the enum which should be used as the index of
        /// the columnList array.</param>
        /// <returns>A ReportParamColumn object from the columnList
        /// field or null if the index by "value" is out of range.</returns>
        public ReportParamColumn GetColumn(object value)
        {
            //Get the integer representation of our value.  Note that the
            //enum values start at 1 while the array index starts at 0
            int i = (int)value;

            // Enum values start at 1, so 0, negative values and values above the column count all
            // give null instead of an index exception. For example, value 21 returns
            // ColumnList[20] and value 22 returns null.
            if (i <= 0 || i > this.ColumnList.Length)
            {
                return null;
            }

            // This relies on GetReportParamColumns returning the columns in enum-value order.
            return this.ColumnList[i - 1];
        }
        #endregion // ColumnList property

        #region GroupByList property

        /// <summary>
        /// An array of EnumDisplay objects which contains
        /// the options to display for the GroupBy.
        /// </summary>
        public EnumDisplay[] GroupByList
        {
            get
            {
                // The list is built once from the GroupBy enum's Description attributes and then
                // reused.
                if (this.groupByList == null)
                {
                    this.groupByList = EnumDisplay.GetEnumDisplayList(
                        typeof(GroupBy));
                }

                return this.groupByList;
            }
        }
        #endregion // GroupByList property

        /// <summary>
        /// Gets the type of the report as an EnumReports.Enum.
        /// </summary>
        public virtual EnumReports.Enum ReportType
        {
            get { return EnumReports.Enum.InventoryDuration; }
        }

        /// <summary>
        /// Gets the file name of the report.
        /// </summary>
        public virtual string ReportFileName
        {
            get { return "InventoryDuration.rpt"; }
        }

        /// <summary>
        /// Gets the directory of the report.
        /// </summary>
        public virtual string ReportDirectory
        {
            get { return "Reports"; }
        }

        /// <summary>
        /// Gets the path to the report.
        /// </summary>
        public virtual string ReportFile
        {
            // For example, this gives "Reports/InventoryDuration.rpt". Overriding either
            // ReportDirectory or ReportFileName changes this path.
            get { return string.Format("{0}/{1}", ReportDirectory, ReportFileName); }
        }

        /// <summary>
        /// Sets the visibility of the report columns based on
        /// the options in the report parameter object.
        /// </summary>
        /// <param name="pm">A ReportInventoryDurationParam object
        /// which will provide options for the report.</param>
        public virtual void SetColumnVisibility(
            ReportInventoryDurationParam pm)
        {
            // Each enum value must map to an entry in ColumnList, because GetColumn returns null
            // for an out-of-range value and the property set is made directly on the result.
            GetColumn(ReportColumns.ItemNameDescription).IsShown = pm.ShowItemNameDescription;
            GetColumn(ReportColumns.CategoryOrder).IsShown = pm.ShowCategoryOrder;
            GetColumn(ReportColumns.StartDate).IsShown = pm.ShowStartDate;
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
            GetColumn(ReportColumns.QuantitySoldRecently).IsShown = pm.ShowQuantitySoldRecently;
            GetColumn(ReportColumns.QuantityOnHand).IsShown = pm.ShowQuantityOnHand;
            GetColumn(ReportColumns.QuantityReserved).IsShown = pm.ShowQuantityReserved;
            GetColumn(ReportColumns.QuantityOnOrder).IsShown = pm.ShowQuantityOnOrder;
            GetColumn(ReportColumns.QuantityAvailable).IsShown = pm.ShowQuantityAvailable;
            GetColumn(ReportColumns.QuantityAvailablePlusOnOrder).IsShown = pm.ShowQuantityAvailablePlusOnOrder;
            GetColumn(ReportColumns.EstimatedDuration).IsShown = pm.ShowEstimatedDuration;
            GetColumn(ReportColumns.EstimatedOutOfStockDate).IsShown = pm.ShowEstimatedOutOfStockDate;

            // This runs last, so the count reflects every IsShown value assigned above. It throws
            // ReportTooManyColumnsException if more than 15 are shown.
            SetNumVisibleColumns();
        }

        /// <summary>
        /// If the report is grouped, shows or hides the group sections.
        /// Otherwise all group sections are hidden.
        /// </summary>
        /// <param name="pm">A ReportInventoryDurationParam object
        /// which will provide options for the report.</param>
        /// <param name="report">The reference to the strongly typed crystal
        /// report that should be populated with data.</param>
        public virtual void ShowHideGroupSections(
            ReportInventoryDurationParam pm,
            ReportDocument report)
        {
            // One name shows group level 1. Two names show levels 1 and 2. Category grouping gives
            // one name, so section 2 stays suppressed. None gives zero names, so both levels are
            // suppressed.
            string[] groupList = this.GetGroupByColumns(pm.GroupBy);
            if (groupList == null) groupList = new string[0];
            bool show1 = groupList.Length >= 1;
            bool show2 = groupList.Length >= 2;

            // The section names must match the sections defined in the .rpt file. Header and
            // footer are suppressed together, so a level is never half shown.
            report.ReportDefinition.Sections["GroupHeaderSection1"].SectionFormat.EnableSuppress = !show1;
            report.ReportDefinition.Sections["GroupFooterSection1"].SectionFormat.EnableSuppress = !show1;
            report.ReportDefinition.Sections["GroupHeaderSection2"].SectionFormat.EnableSuppress = !show2;
            report.ReportDefinition.Sections["GroupFooterSection2"].SectionFormat.EnableSuppress = !show2;
        }

        /// <summary>
        /// Determines whether item name and description
        /// can be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if item name and description are enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableItemNameDescription()
        { return true; }

        /// <summary>
        /// Determines whether category order can
        /// be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if category order is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableCategoryOrder()
        { return true; }

        /// <summary>
        /// Determines whether start date can
        /// be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if start date is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableStartDate()
        { return true; }

        /// <summary>
        /// Determines whether product custom 1 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 1 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom1()
        {
            // The result follows the current CustomFields setting, so it can change between calls
            // while the application runs.
            return CustomFields.Instance.ProductCustom1;
        }

        /// <summary>
        /// Determines whether product custom 2 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 2 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom2()
        {
            return CustomFields.Instance.ProductCustom2;
        }

        /// <summary>
        /// Determines whether product custom 3 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 3 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom3()
        {
            return CustomFields.Instance.ProductCustom3;
        }

        /// <summary>
        /// Determines whether product custom 4 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 4 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom4()
        {
            return CustomFields.Instance.ProductCustom4;
        }

        /// <summary>
        /// Determines whether product custom 5 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 5 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom5()
        {
            return CustomFields.Instance.ProductCustom5;
        }

        /// <summary>
        /// Determines whether product custom 6 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 6 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom6()
        {
            return CustomFields.Instance.ProductCustom6;
        }

        /// <summary>
        /// Determines whether product custom 7 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 7 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom7()
        {
            return CustomFields.Instance.ProductCustom7;
        }

        /// <summary>
        /// Determines whether product custom 8 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 8 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom8()
        {
            return CustomFields.Instance.ProductCustom8;
        }

        /// <summary>
        /// Determines whether product custom 9 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 9 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom9()
        {
            return CustomFields.Instance.ProductCustom9;
        }

        /// <summary>
        /// Determines whether product custom 10 can be enabled for
        /// selection in the parameters.
        /// </summary>
        /// <returns>True if product custom 10 is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableProductCustom10()
        {
            return CustomFields.Instance.ProductCustom10;
        }

        /// <summary>
        /// Determines whether the quantity sold recently can
        /// be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if the quantity sold recently is
        /// enabled, false otherwise.</returns>
        public virtual bool DoEnableQuantitySoldRecently()
        { return true; }

        /// <summary>
        /// Determines whether the quantity on hand
        /// can be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if the quantity on hand is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableQuantityOnHand()
        { return true; }

        /// <summary>
        /// Determines whether the quantity reserved
        /// can be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if the quantity reserved is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableQuantityReserved()
        { return true; }

        /// <summary>
        /// Determines whether the quantity on order
        /// can be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if the quantity on order is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableQuantityOnOrder()
        { return true; }

        /// <summary>
        /// Determines whether the quantity available
        /// can be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if the quantity available is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableQuantityAvailable()
        { return true; }

        /// <summary>
        /// Determines whether the quantity available plus on order
        /// can be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if the quantity available plus on order is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableQuantityAvailablePlusOnOrder()
        { return true; }

        /// <summary>
        /// Determines whether the estimated duration
        /// can be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if the estimated duration is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableEstimatedDuration()
        { return true; }

        /// <summary>
        /// Determines whether the estimated out of stock date
        /// can be enabled for selection in the parameters.
        /// </summary>
        /// <returns>True if the estimated out of stock date is enabled,
        /// false otherwise.</returns>
        public virtual bool DoEnableEstimatedOutOfStockDate()
        { return true; }

        /// <summary>
        /// Gets an array of ReportParamColumn objects representing
        /// columns that are enabled by the report options.
        /// </summary>
        /// <returns>An array of the enabled columns.</returns>
        protected virtual ReportParamColumn[] GetOptionFilteredColumnList()
        {
            //Build a list
            List<ReportParamColumn> list =
                new List<ReportParamColumn>();

            //Make sure the column list is initialized
            ReportParamColumn[] columnList = this.ColumnList;

            //Item name
            if (DoEnableItemNameDescription())
            {
                // Columns are added in enum order, so the filtered list keeps the same relative
                // order as ColumnList.
                list.Add(
                    this.GetColumn(ReportColumns.ItemNameDescription));
            }

            //Category
            if (DoEnableCategoryOrder())
            {
                list.Add(
                    this.GetColumn(ReportColumns.CategoryOrder));
            }

            //Start
            if (this.DoEnableStartDate())
            {
                list.Add(this.GetColumn(ReportColumns.StartDate));
            }

            //Product Custom 1
            if (this.DoEnableProductCustom1())
            {
                // A custom field column is listed only when its product custom field is enabled.
                list.Add(this.GetColumn(ReportColumns.ProductCustom1));
            }

            //Product Custom 2
            if (this.DoEnableProductCustom2())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom2));
            }

            //Product Custom 3
            if (this.DoEnableProductCustom3())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom3));
            }

            //Product Custom 4
            if (this.DoEnableProductCustom4())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom4));
            }

            //Product Custom 5
            if (this.DoEnableProductCustom5())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom5));
            }

            //Product Custom 6
            if (this.DoEnableProductCustom6())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom6));
            }

            //Product Custom 7
            if (this.DoEnableProductCustom7())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom7));
            }

            //Product Custom 8
            if (this.DoEnableProductCustom8())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom8));
            }

            //Product Custom 9
            if (this.DoEnableProductCustom9())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom9));
            }

            //Product Custom 10
            if (this.DoEnableProductCustom10())
            {
                list.Add(this.GetColumn(ReportColumns.ProductCustom10));
            }

            //Quantity Sold Recently
            if (this.DoEnableQuantitySoldRecently())
            {
                list.Add(this.GetColumn(ReportColumns.QuantitySoldRecently));
            }

            //Quantity On Hand
            if (this.DoEnableQuantityOnHand())
            {
                list.Add(this.GetColumn(ReportColumns.QuantityOnHand));
            }

            //Quantity Reserved
            if (this.DoEnableQuantityReserved())
            {
                list.Add(this.GetColumn(ReportColumns.QuantityReserved));
            }

            //Quantity On Order
            if (this.DoEnableQuantityOnOrder())
            {
                list.Add(this.GetColumn(ReportColumns.QuantityOnOrder));
            }

            //Quantity Available
            if (this.DoEnableQuantityAvailable())
            {
                list.Add(this.GetColumn(ReportColumns.QuantityAvailable));
            }

            //Quantity Available + On Order
            if (this.DoEnableQuantityAvailablePlusOnOrder())
            {
                list.Add(this.GetColumn(ReportColumns.QuantityAvailablePlusOnOrder));
            }

            //Estimated Duration
            if (this.DoEnableEstimatedDuration())
            {
                list.Add(this.GetColumn(ReportColumns.EstimatedDuration));
            }

            //Estimated Out Of Stock Date
            if (this.DoEnableEstimatedOutOfStockDate())
            {
                list.Add(this.GetColumn(ReportColumns.EstimatedOutOfStockDate));
            }

            //Return the array
            return list.ToArray();
        }

        /// <summary>
        /// Initializes or re-initializes the optionFilteredColumnList
        /// field by calling GetOptionFilteredColumnList().
        /// </summary>
        public virtual void RefreshOptionFilteredColumnList()
        {
            // The cached list is built once by the property below. Call this after custom field
            // settings change, or the list will still hold the old set of columns.
            this.optionFilteredColumnList =
                this.GetOptionFilteredColumnList();
        }

        /// <summary>
        /// Refreshes the ColumnName of each column.
        /// </summary>
        public void RefreshColumnNames()
        {
            // This updates each cached column in place. It does not rebuild the array.
            foreach (ReportParamColumn rpc in this.ColumnList)
            {
                rpc.RefreshColumnName();
            }
        }
        
        /// <summary>
        /// An array of ReportParamColumn objects which holds
        /// only the columns that are enabled by the report options.
        /// </summary>
        public virtual ReportParamColumn[] OptionFilteredColumnList
        {
            get
            {
                // The list is built lazily on first access and then reused until
                // RefreshOptionFilteredColumnList rebuilds it.
                if (this.optionFilteredColumnList == null)
                {
                    this.optionFilteredColumnList =
                        this.GetOptionFilteredColumnList();
                }

                return this.optionFilteredColumnList;
            }
        }


        /// <summary>
        /// Based on options, determines which columns are enabled and
        /// which are disabled in the ReportInventoryDurationParam.
        /// </summary>
        /// <param name="param">The ReportInventoryDurationParam that
        /// will be affected.</param>
        public virtual void RefreshParamEnabledColumns(
            IReportParam param)
        {
            if (!(param is ReportInventoryDurationParam))
            {
                // Other parameter types are ignored without error.
                return;
            }

            this.RefreshParamEnabledColumns(
                param as ReportInventoryDurationParam);
        }

        /// <summary>
        /// Based on options, determines which columns are enabled and
        /// which are disabled in the ReportInventoryDurationParam.
        /// </summary>
        /// <param name="param">The ReportInventoryDurationParam that
        /// will be affected.</param>
        public virtual void RefreshParamEnabledColumns(
            ReportInventoryDurationParam param)
        {
            //Update our columns for enabled and disabled
            param.EnableShowItemNameDescription = this.DoEnableItemNameDescription();
            // A column that cannot be enabled also has its Show flag cleared. This keeps a saved
            // or earlier selection from printing a custom field that has since been turned off.
            if (!this.DoEnableItemNameDescription()) { param.ShowItemNameDescription = false; }
            
            param.EnableShowCategoryOrder = this.DoEnableCategoryOrder();
            if (!this.DoEnableCategoryOrder()) { param.ShowCategoryOrder = false; }

            param.EnableShowStartDate = this.DoEnableStartDate();
            if (!this.DoEnableStartDate()) { param.ShowStartDate = false; }

            // This follows the product custom field settings at the time of the call, so call it
            // again after those settings change.
            param.EnableShowProductCustom1 = this.DoEnableProductCustom1();
            if (!this.DoEnableProductCustom1()) { param.ShowProductCustom1 = false; }

            param.EnableShowProductCustom2 = this.DoEnableProductCustom2();
            if (!this.DoEnableProductCustom2()) { param.ShowProductCustom2 = false; }

            param.EnableShowProductCustom3 = this.DoEnableProductCustom3();
            if (!this.DoEnableProductCustom3()) { param.ShowProductCustom3 = false; }

            param.EnableShowProductCustom4 = this.DoEnableProductCustom4();
            if (!this.DoEnableProductCustom4()) { param.ShowProductCustom4 = false; }

            param.EnableShowProductCustom5 = this.DoEnableProductCustom5();
            if (!this.DoEnableProductCustom5()) { param.ShowProductCustom5 = false; }

            param.EnableShowProductCustom6 = this.DoEnableProductCustom6();
            if (!this.DoEnableProductCustom6()) { param.ShowProductCustom6 = false; }

            param.EnableShowProductCustom7 = this.DoEnableProductCustom7();
            if (!this.DoEnableProductCustom7()) { param.ShowProductCustom7 = false; }

            param.EnableShowProductCustom8 = this.DoEnableProductCustom8();
            if (!this.DoEnableProductCustom8()) { param.ShowProductCustom8 = false; }

            param.EnableShowProductCustom9 = this.DoEnableProductCustom9();
            if (!this.DoEnableProductCustom9()) { param.ShowProductCustom9 = false; }

            param.EnableShowProductCustom10 = this.DoEnableProductCustom10();
            if (!this.DoEnableProductCustom10()) { param.ShowProductCustom10 = false; }

            param.EnableShowQuantitySoldRecently = this.DoEnableQuantitySoldRecently();
            if (!this.DoEnableQuantitySoldRecently()) { param.ShowQuantitySoldRecently = false; }

            param.EnableShowQuantityOnHand = this.DoEnableQuantityOnHand();
            if (!this.DoEnableQuantityOnHand()) { param.ShowQuantityOnHand = false; }

            param.EnableShowQuantityReserved = this.DoEnableQuantityReserved();
            if (!this.DoEnableQuantityReserved()) { param.ShowQuantityReserved = false; }

            param.EnableShowQuantityOnOrder = this.DoEnableQuantityOnOrder();
            if (!this.DoEnableQuantityOnOrder()) { param.ShowQuantityOnOrder = false; }

            param.EnableShowQuantityAvailable = this.DoEnableQuantityAvailable();
            if (!this.DoEnableQuantityAvailable()) { param.ShowQuantityAvailable = false; }

            param.EnableShowQuantityAvailablePlusOnOrder = this.DoEnableQuantityAvailablePlusOnOrder();
            if (!this.DoEnableQuantityAvailablePlusOnOrder()) { param.ShowQuantityAvailablePlusOnOrder = false; }

            param.EnableShowEstimatedDuration = this.DoEnableEstimatedDuration();
            if (!this.DoEnableEstimatedDuration()) { param.ShowEstimatedDuration = false; }

            param.EnableShowEstimatedOutOfStockDate = this.DoEnableEstimatedOutOfStockDate();
            if (!this.DoEnableEstimatedOutOfStockDate()) { param.ShowEstimatedOutOfStockDate = false; }
        }

        /// <summary>
        /// Gets a sorted list of
        /// ReportInventoryDuration objects for
        /// this report.
        /// </summary>
        /// <returns>A List of generic ReportInventoryDuration objects
        /// from the reportList parameter.  The generics are to enable
        /// access to the properties directly.</returns>
        public virtual List<ReportInventoryDuration> GetSortedList(
            ReportInventoryDurationParam pm,
            ReportInventoryDurationList reportList)
        {
            // The sort works on a list returned by ExportToList, not on reportList itself.
            List<ReportInventoryDuration> list =
                reportList.ExportToList();

            List<ReportComparator<ReportInventoryDuration>.PropertyAndDirection> propDirList =
                new List<ReportComparator<ReportInventoryDuration>.PropertyAndDirection>();

            // The keys are added in priority order: SortBy1 first, then SortBy2 to break its ties,
            // then SortBy3. A missing key is skipped, so a set SortBy3 with no SortBy2 becomes the
            // second key.
            if (pm.SortBy1.HasValue)
            {
                // SortPropertyName and SortAsc come from the column's ReportColumn attribute, so
                // the direction is fixed per column and is not chosen by the user.
                propDirList.Add(
                    new ReportComparator<ReportInventoryDuration>.PropertyAndDirection(
                        this.GetColumn(pm.SortBy1).SortPropertyName,
                        this.GetColumn(pm.SortBy1).SortAsc));
            }

            if (pm.SortBy2.HasValue)
            {
                propDirList.Add(
                    new ReportComparator<ReportInventoryDuration>.PropertyAndDirection(
                        this.GetColumn(pm.SortBy2).SortPropertyName,
                        this.GetColumn(pm.SortBy2).SortAsc));
            }

            if (pm.SortBy3.HasValue)
            {
                propDirList.Add(
                    new ReportComparator<ReportInventoryDuration>.PropertyAndDirection(
                        this.GetColumn(pm.SortBy3).SortPropertyName,
                        this.GetColumn(pm.SortBy3).SortAsc));
            }

            //Actually do the sorting
            list.Sort(new ReportComparator<ReportInventoryDuration>(propDirList));

            return list;
        }

        /// <summary>
        /// Gets the parameter object for this report.
        /// </summary>
        /// <returns>The report parameter object (IReportParam).</returns>
        public virtual IReportParam GetNewParamObject()
        {
            return new ReportInventoryDurationParam();
        }

        /// <summary>
        /// Populates data in the report object using the
        /// specified report parameter.
        /// </summary>
        /// <param name="param">A report parameter object representing how
        /// the user wishes the report to be filtered and sorted.</param>
        /// <param name="report">The reference to the strongly typed crystal
        /// report that should be populated with data.</param>
        public virtual void PrepareReport(
            IReportParam param,
            ReportDocument report)
        {
            //Cast if appropriate
            if (!(param is ReportInventoryDurationParam))
            {
                // A parameter of any other type is ignored without error and leaves the report
                // unchanged.
                return;
            }

            // This overload discards the ReportManipulator that the typed overload returns.
            this.PrepareReport(param as ReportInventoryDurationParam, report);
        }

        /// <summary>
        /// Populates data in the report object using the
        /// specified report parameter.
        /// </summary>
        /// <param name="param">A report parameter object representing how
        /// the user wishes the report to be filtered and sorted.</param>
        /// <param name="report">The reference to the strongly typed crystal
        /// report that should be populated with data.</param>
        public virtual ReportManipulator PrepareReport(
            ReportInventoryDurationParam param,
            ReportDocument report)
        {
            //Set the orientation
            report.PrintOptions.PaperOrientation =
                PaperOrientation.DefaultPaperOrientation;

            // The DefaultPaperOrientation assignment above is always overwritten here. The result
            // is only ever Landscape or Portrait.
            if (param.IsLandscape)
            {
                report.PrintOptions.PaperOrientation =
                    PaperOrientation.Landscape;
            }
            else
            {
                report.PrintOptions.PaperOrientation =
                    PaperOrientation.Portrait;
            }

            //Get the report manipulator
            ReportManipulator rm = new ReportManipulator(this.ColumnList, report);

            //Get the report list of strongly typed bo's
            ReportInventoryDurationList reportList =
                this.GetReportList(param);

            //Get a sorted list which will be adaptable to
            //a dataset
            List<ReportInventoryDuration> list =
                this.GetSortedList(param, reportList);

            //Set the column visibility on the report columns
            //enumeration
            SetColumnVisibility(param);

            //Set the data source by converting the object to a generic bo
            //which has the properties we want to display
            List<GenericReportBO> dataSource = new List<GenericReportBO>();
            // The row order comes from the sorted list, so the data source keeps the SortBy order.
            foreach (ReportInventoryDuration rb in list)
            {
                // This step needs SetColumnVisibility above to have run already, because it sets
                // NumVisibleColumns and IsShown.
                dataSource.Add(DumpIntoGenericObject(rb, param.GroupBy));
            }

            // The data source is set before the ReportManipulator calls that follow, because those
            // change the same loaded report.
            report.SetDataSource(dataSource);

            //Runtime show/hide of columns
            rm.RuntimeShowHideColumnsWidthFromXml(report, list.Count > 0);

            //Manipulate summary info fields
            rm.RuntimeSetSummaryInfo(
                report,
                param.ReportTitle,
                param.ReportDescription);

            //Hide extra columns if needed
            rm.RuntimeHideExtraColumns(report);

            //Set column label texts
            rm.RuntimeSetColumnLabelText(report);

            //Initialization of subreports
            rm.RuntimeInitSubreports(report);

            //Group by manipulation
            this.SetReportGroupByParameters(param.GroupBy, report);

            //Hide group sections if group by options indicate them as disabled
            this.ShowHideGroupSections(param, report);

            //Runtime setting of currency formatting
            rm.RuntimeSetCurrencyFormatting(report);

            //Align the running total fields
            this.AlignRunningTotalFields(rm, report);

            //Update the report colours
            rm.RuntimeUpdateReportColours(report);

            // The manipulator is returned so the caller can use the same instance that changed
            // this report.
            return rm;
        }

        /// <summary>
        /// Sets the group by parameters in the report.
        /// </summary>
        /// <param name="groupBy">The grouping option being used to
        /// configure the report.</param>
        /// <param name="report">The report to set the params in.</param>
        public virtual void SetReportGroupByParameters(
            int groupBy,
            ReportDocument report)
        {
            //Let's lookup the fields that we are grouping by.
            string[] groupByCols =
                this.GetGroupByColumns(groupBy);

            // A null result for an unrecognised groupBy is treated as no grouping.
            if (groupByCols == null) { groupByCols = new string[] { }; }
            if (groupByCols.Length >= 1)
            {
                // The value is a property name of the data source. The report groups on this name
                // at run time.
                report.SetParameterValue("GroupBy1", groupByCols[0]);
            }
            else
            {
                // Both parameters are always given a value, an empty string when that level is
                // unused, so the report never starts with an unset group parameter.
                report.SetParameterValue("GroupBy1", "");
            }

            if (groupByCols.Length >= 2)
            {
                report.SetParameterValue("GroupBy2", groupByCols[1]);
            }
            else
            {
                report.SetParameterValue("GroupBy2", "");
            }
        }

        /// <summary>
        /// Aligns the left edge of the running total fields
        /// with the appropriate edge of their respective
        /// columns.
        /// </summary>
        /// <param name="reportManipulator">The ReportManipulator
        /// which aligns the fields.</param>
        /// <param name="report">The report to manipulate.</param>
        public virtual void AlignRunningTotalFields(
            ReportManipulator reportManipulator,
            ReportDocument report)
        {
            // This goes through the manipulator that PrepareReport passes in, so the alignment
            // uses the same column layout that was set earlier on the report.
            reportManipulator.RuntimeAlignRunningTotalFields(report);
        }

        #region NumVisibleColumns property
        /// <summary>
        /// Backing field for NumVisibleColumns.
        /// </summary>
        private int _NumVisibleColumns;

        /// <summary>
        /// Gets the number of visible columns as expected in DumpIntoGenericObject.
        /// </summary>
        public int NumVisibleColumns
        {
            // Set by SetColumnVisibility. It is only valid for the most recent parameters passed
            // there.
            get { return _NumVisibleColumns; }
            set { _NumVisibleColumns = value; }
        }

        /// <summary>
        /// Sets the NumVisibleColumns property based on
        /// the visibility of the columns in the report.
        /// </summary>
        private void SetNumVisibleColumns()
        {
            // Every entry in ColumnList is counted, not just the option-filtered ones.
            // SetColumnVisibility sets IsShown on all 21 entries, so a column that has not been
            // enabled still counts if its Show flag is true.
            int count = 0;

            foreach (ReportParamColumn column in ColumnList)
            {
                if (column.IsShown)
                {
                    count++;
                }
            }

            _NumVisibleColumns = count;

            // The limit of 15 visible columns is checked after the count is stored, so
            // NumVisibleColumns holds the over-limit count when the exception is thrown. With all
            // 21 columns enabled, the user must hide at least 6 before the report can be prepared.
            if (_NumVisibleColumns > 15)
            {
                throw new ReportTooManyColumnsException(
                    15);
            }
        }
        #endregion // NumVisibleColumns property

        /// <summary>
        /// Dumps the required information into a general-purpose
        /// report object.  Since crystal does not dynamically figure out
        /// which properties we need to report to, we must use this
        /// technique to adapt the bo to a known interface.
        /// </summary>
        /// <param name="orig">The original ReportInventoryDuration BO</param>
        /// <returns>The Generic Report BO which contains only columns
        /// we actually want to report on.</returns>
        public virtual GenericReportBO DumpIntoGenericObject(
            ReportInventoryDuration orig,
            int groupBy)
        {
            // The object is sized from NumVisibleColumns, so SetColumnVisibility must have run for
            // the current parameters before this is called. PrepareReport keeps that order. If a
            // stale count is used, the object is sized for a different number of columns than the
            // blocks below will fill.
            GenericReportBO reportBO = new GenericReportBO(this.NumVisibleColumns);

            // The indexes 0 to 20 rely on ColumnList being in enum order, with ReportColumns
            // values running 1 to 21 without gaps, so that index i is enum value i + 1. Adding,
            // removing or renumbering an enum member means updating these blocks, GetColumn and
            // GetColumnNumber together.
            if (ColumnList[0].IsShown)
            {
                // CurrentColumn is advanced before each write, so the visible columns are packed
                // to the left. For example, if only the item, on-hand and duration columns are
                // shown, they fill slots 1, 2 and 3 in that order. The blocks must stay in enum
                // order for the slots to line up with ColumnList.
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ItemNameDescription);
            }

            if (ColumnList[1].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.CategoryName);
            }

            if (ColumnList[2].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrStartDate);
            }

            if (ColumnList[3].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom1);
            }

            if (ColumnList[4].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom2);
            }

            if (ColumnList[5].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom3);
            }

            if (ColumnList[6].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom4);
            }

            if (ColumnList[7].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom5);
            }

            if (ColumnList[8].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom6);
            }

            if (ColumnList[9].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom7);
            }

            if (ColumnList[10].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom8);
            }

            if (ColumnList[11].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom9);
            }

            if (ColumnList[12].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.ProductCustom10);
            }

            if (ColumnList[13].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrQuantitySoldRecently);
                // The five quantity columns (sold recently, on hand, reserved, on order and
                // available) also store a numeric value beside the formatted text. The remaining
                // columns store only text, including the available-plus-on-order, duration and
                // out-of-stock-date columns.
                reportBO.SetCurrentNumeric(orig.QuantitySoldRecently);
            }

            if (ColumnList[14].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrQuantityOnHand);
                reportBO.SetCurrentNumeric(orig.QuantityOnHand);
            }

            if (ColumnList[15].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrQuantityReserved);
                reportBO.SetCurrentNumeric(orig.QuantityReserved);
            }

            if (ColumnList[16].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrQuantityOnOrder);
                reportBO.SetCurrentNumeric(orig.QuantityOnOrder);
            }

            if (ColumnList[17].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrQuantityAvailable);
                reportBO.SetCurrentNumeric(orig.QuantityAvailable);
            }

            if (ColumnList[18].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrQuantityAvailablePlusOnOrder);
            }

            if (ColumnList[19].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrEstimatedDuration);
            }

            if (ColumnList[20].IsShown)
            {
                reportBO.CurrentColumn++;
                reportBO.SetCurrentData(orig.StrEstimatedOutOfStockDate);
            }

            //Grouping
            //1 means category
            if (groupBy == (int)GroupBy.Category)
            {
                // Only groupBy 1 (Category) fills the group fields, using the same
                // StrCategoryOrder name that GetGroupByColumns returns for that option. Any other
                // value leaves GroupBy1 and GroupByDisplay1 as the object sets them.
                reportBO.GroupBy1 = orig.StrCategoryOrder;
                reportBO.GroupByDisplay1 = orig.CategoryName;
            }

            return reportBO;
        }

        /// <summary>
        /// Gets the column number given its name.  This is not a number from the enumeration.
        /// This is safe, and if the column does not exist, we return null.
        /// </summary>
        /// <param name="columnName">The column name to lookup.</param>
        /// <returns>Returns null if the name is not found, or the column number
        /// (1, 2, 3 etc.) if the name is found.</returns>
        public virtual int? GetColumnNumber(string columnName)
        {
            // These numbers must match the ReportColumns enum values, which are also the one-based
            // positions used by GetColumn. Unknown names, including null, fall through to a null
            // result.
            switch (columnName)
            {
                case "ItemNameDescription": return 1;
                case "CategoryOrder": return 2;
                case "StartDate": return 3;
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
                case "QuantitySoldRecently": return 14;
                case "QuantityOnHand": return 15;
                case "QuantityReserved": return 16;
                case "QuantityOnOrder": return 17;
                case "QuantityAvailable": return 18;
                case "QuantityAvailablePlusOnOrder": return 19;
                case "EstimatedDuration": return 20;
                case "EstimatedOutOfStockDate": return 21;
            }

            //We didn't find it.
            return null;
        }

        /// <summary>
        /// Gets an array of strings which contains an array of the columns we are grouping by.
        /// </summary>
        /// <param name="groupBy">1 for Category, 2 for None.</param>
        /// <returns>An array of the column names we are grouping by.</returns>
        public virtual string[] GetGroupByColumns(int groupBy)
        {
            // The case numbers follow the GroupBy enum: Category = 1, None = 2.
            switch (groupBy)
            {
                // The split on a comma-free string gives a one-element array, which means one
                // grouping level. A comma-separated list here would add a second level, and the
                // report uses at most two (GroupBy1 and GroupBy2).
                case (int)GroupBy.Category: return "StrCategoryOrder".Split(',');
                // The empty array means no grouping at all. Other values return null, which
                // SetReportGroupByParameters treats as empty.
                case (int)GroupBy.None: return new string[] { };
            }

            return null;
        }
    }
}
