using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Data.SqlClient;
using Csla;
using Csla.Validation;
using Csla.Core;
using log4net;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Base.Properties;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// GenReportSalesTaxParam (editable root object).<br/>
    /// This is a generated <see cref="GenReportSalesTaxParam"/> business object which is the base class of <see cref="ReportSalesTaxParam"/>.
    /// </summary>
    [Serializable]
    public class GenReportSalesTaxParam : RenrenexBusinessBase<ReportSalesTaxParam>, IRenrenexBusinessBase, IEditableBusinessObject, IReportParam
    {

        #region Business Properties

        // Declarations
        /// <summary>
        /// Maintains metadata about <see cref="SavedReportSettingsId"/> property.
        /// </summary>
        protected int _SavedReportSettingsId = default(int);

        /// <summary>
        /// Gets the Saved Reports Settings ID value.
        /// </summary>
        /// <value>The Saved Reports Settings ID.</value>
        [System.ComponentModel.DataObjectField(true, true)]
        public virtual int SavedReportSettingsId
        {
            get { return _SavedReportSettingsId; }
        }

        /// <summary>
        /// Maintains timestamp value used for concurrency control
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        /// <summary>
        /// Gets the Timestamp value as an array of bytes.
        /// </summary>
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

        /// <summary>
        /// Maintains metadata about <see cref="LastModUserId"/> property.
        /// </summary>
        protected int _LastModUserId = default(int);

        /// <summary>
        /// Gets or sets the Last Mod User Id value.
        /// </summary>
        /// <value>The Last Mod User Id.</value>
        public virtual int LastModUserId
        {
            get { return _LastModUserId; }
            set
            {
                if (_LastModUserId != value)
                {
                    _LastModUserId = value;
                    PropertyHasChanged("LastModUserId");
                }
            }
        }

        /// <summary>
        /// Maintains metadata about <see cref="LastModDttm"/> property.
        /// </summary>
        protected SmartDate _LastModDttm = new SmartDate();

        /// <summary>
        /// Gets or sets the Last Mod Dttm value.
        /// </summary>
        /// <value>The Last Mod Dttm.</value>
        public virtual SmartDate LastModDttm
        {
            get { return _LastModDttm; }
            set
            {
                if (_LastModDttm != value)
                {
                    _LastModDttm = value;
                    PropertyHasChanged("LastModDttm");
                }
            }
        }

        /// <summary>
        /// Maintains metadata about <see cref="IsAutoSave"/> property.
        /// </summary>
        protected bool _IsAutoSave = default(bool);

        /// <summary>
        /// Gets or sets the Is Auto Save value.
        /// </summary>
        /// <value>The Is Auto Save.</value>
        public virtual bool IsAutoSave
        {
            get { return _IsAutoSave; }
            set
            {
                if (_IsAutoSave != value)
                {
                    _IsAutoSave = value;
                    PropertyHasChanged("IsAutoSave");
                }
            }
        }

        /// <summary>
        /// Maintains metadata about <see cref="IsLandscape"/> property.
        /// </summary>
        protected bool _IsLandscape = default(bool);

        /// <summary>
        /// Gets or sets the Is Landscape value.
        /// </summary>
        /// <value>The Is Landscape.</value>
        public virtual bool IsLandscape
        {
            get { return _IsLandscape; }
            set
            {
                if (_IsLandscape != value)
                {
                    _IsLandscape = value;
                    PropertyHasChanged("IsLandscape");
                }
            }
        }

        /// <summary>
        /// Maintains metadata about <see cref="ReportDescription"/> property.
        /// </summary>
        protected string _ReportDescription = string.Empty;

        /// <summary>
        /// Gets or sets the Report Description value.
        /// Setting a new description marks it as a manual description.
        /// </summary>
        /// <value>The Report Description.</value>
        public virtual string ReportDescription
        {
            get { return _ReportDescription; }
            set
            {
                // Null is normalised to an empty string so the description is never null and
                // compares equal to an empty value.
                if (value == null) { value = string.Empty; }
                if (_ReportDescription != value)
                {
                    _ReportDescription = value;
                    // Any change made through this setter marks the description as manual,
                    // including changes from code; only SetAutoDescription clears the mark.
                    _IsManualDescription = true;
                    PropertyHasChanged("ReportDescription");
                }
            }
        }

        /// <summary>
        /// Maintains metadata about <see cref="IsManualDescription"/> property.
        /// </summary>
        protected bool _IsManualDescription = default(bool);

        /// <summary>
        /// Little hackish set method that bypasses manual description flag for refreshing automated report descriptions
        /// </summary>
        /// <param name="newDescription"></param>
        protected virtual void SetAutoDescription(string newDescription)
        {
            // Order matters: the ReportDescription setter turns the manual flag on, and the flag
            // is cleared only afterwards. Swapping these two lines would leave an automatic
            // description marked as manual.
            ReportDescription = newDescription;
            // When the description is unchanged the setter does nothing, but this line still
            // clears the manual flag.
            IsManualDescription = false;
        }

        /// <summary>
        /// Maintains metadata about <see cref="ShownSearchCriteria"/> property.
        /// </summary>
        protected List<int> _ShownSearchCriteria = new List<int>();

        /// <summary>
        /// Gets or sets the Shown Search Criteria value.
        /// </summary>
        /// <value>The Shown Search Criteria.</value>
        public List<int> ShownSearchCriteria
        {
            get { return _ShownSearchCriteria; }
            // No change notification and no null guard: assigning null here leaves ToXml and any
            // reader of the list to handle a null value.
            set { _ShownSearchCriteria = value; }
        }

        /// <summary>
        /// Maintains metadata about <see cref="ShowFullOptions"/> property.
        /// </summary>
        protected bool _ShowFullOptions = default(bool);

        /// <summary>
        /// Gets or sets the Show Full Options value.
        /// </summary>
        /// <value>The Show Full Options.</value>
        public bool ShowFullOptions
        {
            get { return _ShowFullOptions; }
            // Plain field assignment with no notification, so binding does not see changes to this
            // flag.
            set { _ShowFullOptions = value; }
        }

        /// <summary>
        /// Gets or sets the Filter By Order Status value
        /// This will filter by the CurrentOrderStatus
        /// Leave empty if you do not wish to filter by current order status.
        /// </summary>
        /// <value>The order status ids to filter with.</value>
        public virtual List<int> FilterByOrderStatus
        {
            get { return _FilterByOrderStatus; }
            set
            {
                // This is a reference comparison; adding to or removing from the same list
                // instance does not reach this setter and raises no notification.
                if (_FilterByOrderStatus != value)
                {
                    _FilterByOrderStatus = value;
                    // Filter, title, grouping and sort setters use
                    // NonPersistentPropertyHasChanged, while the column, auto-save, layout and
                    // audit setters use PropertyHasChanged; keep new properties in the same group
                    // as their neighbours.
                    NonPersistentPropertyHasChanged("FilterByOrderStatus");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByOrderStatus"/> property.
        /// </summary>
        protected List<int> _FilterByOrderStatus = new List<int>();

        /// <summary>
        /// Gets or sets the filtered Invoice Date value.
        /// Date ranges are exclusive and ignore time.  If you wish to capture entire days, you should use StartDate=thatDayMidnight EndDate=theFollowingDayMidnight.
        /// </summary>
        /// <value>The date range to filter with.</value>
        public virtual DateRange FilterByInvoiceDate
        {
            get { return _FilterByInvoiceDate; }
            set
            {
                // Date range setters always notify, even when the same range is assigned again,
                // unlike the other setters, which compare first.
                _FilterByInvoiceDate = value;
                NonPersistentPropertyHasChanged("FilterByInvoiceDate");
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByInvoiceDate"/> property.
        /// </summary>
        protected DateRange _FilterByInvoiceDate = new DateRange();

        /// <summary>
        /// Gets or sets the filtered First Order Date value.
        /// Date ranges are exclusive and ignore time.  If you wish to capture entire days, you should use StartDate=thatDayMidnight EndDate=theFollowingDayMidnight.
        /// </summary>
        /// <value>The date range to filter with.</value>
        public virtual DateRange FilterByOrderDate
        {
            get { return _FilterByOrderDate; }
            set
            {
                _FilterByOrderDate = value;
                NonPersistentPropertyHasChanged("FilterByOrderDate");
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByOrderDate"/> property.
        /// </summary>
        protected DateRange _FilterByOrderDate = new DateRange();

        /// <summary>
        /// Gets or sets the filtered Date Paid value.
        /// Date ranges are exclusive and ignore time.  If you wish to capture entire days, you should use StartDate=thatDayMidnight EndDate=theFollowingDayMidnight.
        /// </summary>
        /// <value>The date range to filter with.</value>
        public virtual DateRange FilterByDatePaid
        {
            get { return _FilterByDatePaid; }
            set
            {
                _FilterByDatePaid = value;
                NonPersistentPropertyHasChanged("FilterByDatePaid");
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByDatePaid"/> property.
        /// </summary>
        protected DateRange _FilterByDatePaid = new DateRange();

        /// <summary>
        /// Gets or sets the Filter By So Custom1 value.
        /// Case insensitive wildcard searches: (leading wildcards force a table scan so please use sparingly)
        ///  * Use "*" for wildcard searches; for example: Excel* will return Excel97, ExcelXP, etc.
        ///  * Use commas to do multiple wildcard searches (case insensitive); for example: exc*, *ows will return Excel and Windows based records.
        ///  * Use quotes to do exact string searches; for example: "Excel97" (using this example without the quotes will return results of Excel97 the program.
        ///  * Use exclamation marks for negation; for example: !Excel97 returns all results that do not match Excel97.
        /// </summary>
        /// <value>The Filter By So Custom1.</value>
        public virtual string FilterBySoCustom1
        {
            get { return _FilterBySoCustom1; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_FilterBySoCustom1 != value)
                {
                    _FilterBySoCustom1 = value;
                    NonPersistentPropertyHasChanged("FilterBySoCustom1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterBySoCustom1"/> property.
        /// </summary>
        protected string _FilterBySoCustom1 = string.Empty;

        /// <summary>
        /// Gets or sets the Filter By So Custom2 value.
        /// Case insensitive wildcard searches: (leading wildcards force a table scan so please use sparingly)
        ///  * Use "*" for wildcard searches; for example: Excel* will return Excel97, ExcelXP, etc.
        ///  * Use commas to do multiple wildcard searches (case insensitive); for example: exc*, *ows will return Excel and Windows based records.
        ///  * Use quotes to do exact string searches; for example: "Excel97" (using this example without the quotes will return results of Excel97 the program.
        ///  * Use exclamation marks for negation; for example: !Excel97 returns all results that do not match Excel97.
        /// </summary>
        /// <value>The Filter By So Custom2.</value>
        public virtual string FilterBySoCustom2
        {
            get { return _FilterBySoCustom2; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_FilterBySoCustom2 != value)
                {
                    _FilterBySoCustom2 = value;
                    NonPersistentPropertyHasChanged("FilterBySoCustom2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterBySoCustom2"/> property.
        /// </summary>
        protected string _FilterBySoCustom2 = string.Empty;

        /// <summary>
        /// Gets or sets the Filter By So Custom3 value.
        /// Case insensitive wildcard searches: (leading wildcards force a table scan so please use sparingly)
        ///  * Use "*" for wildcard searches; for example: Excel* will return Excel97, ExcelXP, etc.
        ///  * Use commas to do multiple wildcard searches (case insensitive); for example: exc*, *ows will return Excel and Windows based records.
        ///  * Use quotes to do exact string searches; for example: "Excel97" (using this example without the quotes will return results of Excel97 the program.
        ///  * Use exclamation marks for negation; for example: !Excel97 returns all results that do not match Excel97.
        /// </summary>
        /// <value>The Filter By So Custom3.</value>
        public virtual string FilterBySoCustom3
        {
            get { return _FilterBySoCustom3; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_FilterBySoCustom3 != value)
                {
                    _FilterBySoCustom3 = value;
                    NonPersistentPropertyHasChanged("FilterBySoCustom3");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterBySoCustom3"/> property.
        /// </summary>
        protected string _FilterBySoCustom3 = string.Empty;

        /// <summary>
        /// Gets or sets the Filter By So Location Id value.
        /// This will filter by the LocationId value of the order.
        /// Set to null if you do not wish to filter by LocationId.
        /// </summary>
        /// <value>The Filter By So Location Id.</value>
        public virtual int? FilterBySoLocationId
        {
            get { return _FilterBySoLocationId; }
            set
            {
                if (_FilterBySoLocationId != value)
                {
                    _FilterBySoLocationId = value;
                    NonPersistentPropertyHasChanged("FilterBySoLocationId");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterBySoLocationId"/> property.
        /// </summary>
        protected int? _FilterBySoLocationId = null;

        /// <summary>
        /// Gets or sets the Filter By So Customer Id value.
        /// This filters orders for the given Customer; Set to null to apply no filtering.
        /// </summary>
        /// <value>The Filter By So Customer Id.</value>
        public virtual int? FilterBySoCustomerId
        {
            get { return _FilterBySoCustomerId; }
            set
            {
                if (_FilterBySoCustomerId != value)
                {
                    _FilterBySoCustomerId = value;
                    NonPersistentPropertyHasChanged("FilterBySoCustomerId");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterBySoCustomerId"/> property.
        /// </summary>
        protected int? _FilterBySoCustomerId = null;

        /// <summary>
        /// Gets or sets the Filter By City value.
        /// </summary>
        /// <value>The Filter By City.</value>
        public virtual string FilterByCity
        {
            get { return _FilterByCity; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_FilterByCity != value)
                {
                    _FilterByCity = value;
                    NonPersistentPropertyHasChanged("FilterByCity");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByCity"/> property.
        /// </summary>
        protected string _FilterByCity = string.Empty;

        /// <summary>
        /// Gets or sets the Filter By State value.
        /// </summary>
        /// <value>The Filter By State.</value>
        public virtual string FilterByState
        {
            get { return _FilterByState; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_FilterByState != value)
                {
                    _FilterByState = value;
                    NonPersistentPropertyHasChanged("FilterByState");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByState"/> property.
        /// </summary>
        protected string _FilterByState = string.Empty;

        /// <summary>
        /// Gets or sets the Filter By Postal Code value.
        /// </summary>
        /// <value>The Filter By Postal Code.</value>
        public virtual string FilterByPostalCode
        {
            get { return _FilterByPostalCode; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_FilterByPostalCode != value)
                {
                    _FilterByPostalCode = value;
                    NonPersistentPropertyHasChanged("FilterByPostalCode");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByPostalCode"/> property.
        /// </summary>
        protected string _FilterByPostalCode = string.Empty;

        /// <summary>
        /// Gets or sets the Filter By Country value.
        /// </summary>
        /// <value>The Filter By Country.</value>
        public virtual string FilterByCountry
        {
            get { return _FilterByCountry; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_FilterByCountry != value)
                {
                    _FilterByCountry = value;
                    NonPersistentPropertyHasChanged("FilterByCountry");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByCountry"/> property.
        /// </summary>
        protected string _FilterByCountry = string.Empty;

        /// <summary>
        /// Gets or sets the Filter By So Payment Terms Id value.
        /// This will filter by the Payment Terms value of the order.
        /// Set to null if you do not wish to filter by Payment Terms.
        /// </summary>
        /// <value>The Filter By So Payment Terms Id.</value>
        public virtual int? FilterBySoPaymentTermsId
        {
            get { return _FilterBySoPaymentTermsId; }
            set
            {
                if (_FilterBySoPaymentTermsId != value)
                {
                    _FilterBySoPaymentTermsId = value;
                    NonPersistentPropertyHasChanged("FilterBySoPaymentTermsId");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterBySoPaymentTermsId"/> property.
        /// </summary>
        protected int? _FilterBySoPaymentTermsId = null;

        /// <summary>
        /// Gets or sets the Filter By Payment Method value.
        /// </summary>
        /// <value>The Filter By Payment Method.</value>
        public virtual string FilterByPaymentMethod
        {
            get { return _FilterByPaymentMethod; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_FilterByPaymentMethod != value)
                {
                    _FilterByPaymentMethod = value;
                    NonPersistentPropertyHasChanged("FilterByPaymentMethod");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterByPaymentMethod"/> property.
        /// </summary>
        protected string _FilterByPaymentMethod = string.Empty;

        /// <summary>
        /// Gets or sets the Filter By So Order Tax Code Id value.
        /// This will filter by the OrderTaxCode value of the order.  
        /// Set to null if you do not wish to filter by OrderTaxCodeId.
        /// </summary>
        /// <value>The Filter By So Order Tax Code Id.</value>
        public virtual int? FilterBySoOrderTaxCodeId
        {
            get { return _FilterBySoOrderTaxCodeId; }
            set
            {
                if (_FilterBySoOrderTaxCodeId != value)
                {
                    _FilterBySoOrderTaxCodeId = value;
                    NonPersistentPropertyHasChanged("FilterBySoOrderTaxCodeId");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="FilterBySoOrderTaxCodeId"/> property.
        /// </summary>
        protected int? _FilterBySoOrderTaxCodeId = null;

        /// <summary>
        /// Gets or sets the Report Title value.
        /// The report title, also used as the filename of any report that is exported as a PDF or as a spreadsheet.
        /// </summary>
        /// <value>The Report Title.</value>
        public virtual string ReportTitle
        {
            get { return _ReportTitle; }
            set
            {
                if (value == null) { value = string.Empty; }
                if (_ReportTitle != value)
                {
                    _ReportTitle = value;
                    NonPersistentPropertyHasChanged("ReportTitle");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ReportTitle"/> property.
        /// </summary>
        protected string _ReportTitle = string.Empty;

        /// <summary>
        /// Gets or sets the Is Manual Description value.
        /// This overrides the auto-description generated from the various filter and column properties of this object.
        /// </summary>
        /// <value>The Is Manual Description.</value>
        public virtual bool IsManualDescription
        {
            get { return _IsManualDescription; }
            set
            {
                if (_IsManualDescription != value)
                {
                    _IsManualDescription = value;
                    NonPersistentPropertyHasChanged("IsManualDescription");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Group By value.
        /// </summary>
        /// <value>The Group By.</value>
        public virtual int GroupBy
        {
            get { return _GroupBy; }
            set
            {
                if (_GroupBy != value)
                {
                    _GroupBy = value;
                    NonPersistentPropertyHasChanged("GroupBy");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="GroupBy"/> property.
        /// </summary>
        protected int _GroupBy = default(int);

        /// <summary>
        /// Gets or sets the Sort By1 value.
        /// </summary>
        /// <value>The Sort By1.</value>
        public virtual int? SortBy1
        {
            get { return _SortBy1; }
            set
            {
                if (_SortBy1 != value)
                {
                    _SortBy1 = value;
                    NonPersistentPropertyHasChanged("SortBy1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="SortBy1"/> property.
        /// </summary>
        protected int? _SortBy1 = null;

        /// <summary>
        /// Gets or sets the Sort By2 value.
        /// </summary>
        /// <value>The Sort By2.</value>
        public virtual int? SortBy2
        {
            get { return _SortBy2; }
            set
            {
                if (_SortBy2 != value)
                {
                    _SortBy2 = value;
                    NonPersistentPropertyHasChanged("SortBy2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="SortBy2"/> property.
        /// </summary>
        protected int? _SortBy2 = null;

        /// <summary>
        /// Gets or sets the Sort By3 value.
        /// </summary>
        /// <value>The Sort By3.</value>
        public virtual int? SortBy3
        {
            get { return _SortBy3; }
            set
            {
                if (_SortBy3 != value)
                {
                    _SortBy3 = value;
                    NonPersistentPropertyHasChanged("SortBy3");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="SortBy3"/> property.
        /// </summary>
        protected int? _SortBy3 = null;

        /// <summary>
        /// Gets or sets the Show Order Number value.
        /// </summary>
        /// <value>The Show Order Number.</value>
        public bool ShowOrderNumber
        {
            get { return _ShowOrderNumber; }
            set
            {
                if (_ShowOrderNumber != value)
                {
                    _ShowOrderNumber = value;
                    PropertyHasChanged("ShowOrderNumber");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowOrderNumber"/> property.
        /// </summary>
        protected bool _ShowOrderNumber = true;

        /// <summary>
        /// Gets or sets the Enable Show Order Number value.
        /// </summary>
        /// <value>The Enable Show Order Number.</value>
        public bool EnableShowOrderNumber
        {
            get { return _EnableShowOrderNumber; }
            set
            {
                if (_EnableShowOrderNumber != value)
                {
                    _EnableShowOrderNumber = value;
                    PropertyHasChanged("EnableShowOrderNumber");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowOrderNumber"/> property.
        /// </summary>
        protected bool _EnableShowOrderNumber = true;

        /// <summary>
        /// Gets or sets the Show PO Number value.
        /// </summary>
        /// <value>The Show PO Number.</value>
        public bool ShowPONumber
        {
            get { return _ShowPONumber; }
            set
            {
                if (_ShowPONumber != value)
                {
                    _ShowPONumber = value;
                    PropertyHasChanged("ShowPONumber");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowPONumber"/> property.
        /// </summary>
        protected bool _ShowPONumber = true;

        /// <summary>
        /// Gets or sets the Enable Show PO Number value.
        /// </summary>
        /// <value>The Enable Show PO Number.</value>
        public bool EnableShowPONumber
        {
            get { return _EnableShowPONumber; }
            set
            {
                if (_EnableShowPONumber != value)
                {
                    _EnableShowPONumber = value;
                    PropertyHasChanged("EnableShowPONumber");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowPONumber"/> property.
        /// </summary>
        protected bool _EnableShowPONumber = true;

        /// <summary>
        /// Gets or sets the Show Customer Name value.
        /// </summary>
        /// <value>The Show Customer Name.</value>
        public bool ShowCustomerName
        {
            get { return _ShowCustomerName; }
            set
            {
                if (_ShowCustomerName != value)
                {
                    _ShowCustomerName = value;
                    PropertyHasChanged("ShowCustomerName");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCustomerName"/> property.
        /// </summary>
        protected bool _ShowCustomerName = true;

        /// <summary>
        /// Gets or sets the Enable Show Customer Name value.
        /// </summary>
        /// <value>The Enable Show Customer Name.</value>
        public bool EnableShowCustomerName
        {
            get { return _EnableShowCustomerName; }
            set
            {
                if (_EnableShowCustomerName != value)
                {
                    _EnableShowCustomerName = value;
                    PropertyHasChanged("EnableShowCustomerName");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCustomerName"/> property.
        /// </summary>
        protected bool _EnableShowCustomerName = true;

        /// <summary>
        /// Gets or sets the Show Billing Address value.
        /// </summary>
        /// <value>The Show Billing Address.</value>
        public bool ShowBillingAddress
        {
            get { return _ShowBillingAddress; }
            set
            {
                if (_ShowBillingAddress != value)
                {
                    _ShowBillingAddress = value;
                    PropertyHasChanged("ShowBillingAddress");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowBillingAddress"/> property.
        /// </summary>
        protected bool _ShowBillingAddress = true;

        /// <summary>
        /// Gets or sets the Enable Show Billing Address value.
        /// </summary>
        /// <value>The Enable Show Billing Address.</value>
        public bool EnableShowBillingAddress
        {
            get { return _EnableShowBillingAddress; }
            set
            {
                if (_EnableShowBillingAddress != value)
                {
                    _EnableShowBillingAddress = value;
                    PropertyHasChanged("EnableShowBillingAddress");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowBillingAddress"/> property.
        /// </summary>
        protected bool _EnableShowBillingAddress = true;

        /// <summary>
        /// Gets or sets the Show Shipping Address value.
        /// </summary>
        /// <value>The Show Shipping Address.</value>
        public bool ShowShippingAddress
        {
            get { return _ShowShippingAddress; }
            set
            {
                if (_ShowShippingAddress != value)
                {
                    _ShowShippingAddress = value;
                    PropertyHasChanged("ShowShippingAddress");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowShippingAddress"/> property.
        /// </summary>
        protected bool _ShowShippingAddress = true;

        /// <summary>
        /// Gets or sets the Enable Show Shipping Address value.
        /// </summary>
        /// <value>The Enable Show Shipping Address.</value>
        public bool EnableShowShippingAddress
        {
            get { return _EnableShowShippingAddress; }
            set
            {
                if (_EnableShowShippingAddress != value)
                {
                    _EnableShowShippingAddress = value;
                    PropertyHasChanged("EnableShowShippingAddress");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowShippingAddress"/> property.
        /// </summary>
        protected bool _EnableShowShippingAddress = true;

        /// <summary>
        /// Gets or sets the Show Invoiced Date value.
        /// </summary>
        /// <value>The Show Invoiced Date.</value>
        public bool ShowInvoicedDate
        {
            get { return _ShowInvoicedDate; }
            set
            {
                if (_ShowInvoicedDate != value)
                {
                    _ShowInvoicedDate = value;
                    PropertyHasChanged("ShowInvoicedDate");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowInvoicedDate"/> property.
        /// </summary>
        protected bool _ShowInvoicedDate = true;

        /// <summary>
        /// Gets or sets the Enable Show Invoiced Date value.
        /// </summary>
        /// <value>The Enable Show Invoiced Date.</value>
        public bool EnableShowInvoicedDate
        {
            get { return _EnableShowInvoicedDate; }
            set
            {
                if (_EnableShowInvoicedDate != value)
                {
                    _EnableShowInvoicedDate = value;
                    PropertyHasChanged("EnableShowInvoicedDate");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowInvoicedDate"/> property.
        /// </summary>
        protected bool _EnableShowInvoicedDate = true;

        /// <summary>
        /// Gets or sets the Show Date Paid value.
        /// </summary>
        /// <value>The Show Date Paid.</value>
        public bool ShowDatePaid
        {
            get { return _ShowDatePaid; }
            set
            {
                if (_ShowDatePaid != value)
                {
                    _ShowDatePaid = value;
                    PropertyHasChanged("ShowDatePaid");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowDatePaid"/> property.
        /// </summary>
        protected bool _ShowDatePaid = true;

        /// <summary>
        /// Gets or sets the Enable Show Date Paid value.
        /// </summary>
        /// <value>The Enable Show Date Paid.</value>
        public bool EnableShowDatePaid
        {
            get { return _EnableShowDatePaid; }
            set
            {
                if (_EnableShowDatePaid != value)
                {
                    _EnableShowDatePaid = value;
                    PropertyHasChanged("EnableShowDatePaid");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowDatePaid"/> property.
        /// </summary>
        protected bool _EnableShowDatePaid = true;

        /// <summary>
        /// Gets or sets the Show Location value.
        /// </summary>
        /// <value>The Show Location.</value>
        public bool ShowLocation
        {
            get { return _ShowLocation; }
            set
            {
                if (_ShowLocation != value)
                {
                    _ShowLocation = value;
                    PropertyHasChanged("ShowLocation");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowLocation"/> property.
        /// </summary>
        protected bool _ShowLocation = true;

        /// <summary>
        /// Gets or sets the Enable Show Location value.
        /// </summary>
        /// <value>The Enable Show Location.</value>
        public bool EnableShowLocation
        {
            get { return _EnableShowLocation; }
            set
            {
                if (_EnableShowLocation != value)
                {
                    _EnableShowLocation = value;
                    PropertyHasChanged("EnableShowLocation");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowLocation"/> property.
        /// </summary>
        protected bool _EnableShowLocation = true;

        /// <summary>
        /// Gets or sets the Show Payment Terms value.
        /// </summary>
        /// <value>The Show Payment Terms.</value>
        public bool ShowPaymentTerms
        {
            get { return _ShowPaymentTerms; }
            set
            {
                if (_ShowPaymentTerms != value)
                {
                    _ShowPaymentTerms = value;
                    PropertyHasChanged("ShowPaymentTerms");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowPaymentTerms"/> property.
        /// </summary>
        protected bool _ShowPaymentTerms = true;

        /// <summary>
        /// Gets or sets the Enable Show Payment Terms value.
        /// </summary>
        /// <value>The Enable Show Payment Terms.</value>
        public bool EnableShowPaymentTerms
        {
            get { return _EnableShowPaymentTerms; }
            set
            {
                if (_EnableShowPaymentTerms != value)
                {
                    _EnableShowPaymentTerms = value;
                    PropertyHasChanged("EnableShowPaymentTerms");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowPaymentTerms"/> property.
        /// </summary>
        protected bool _EnableShowPaymentTerms = true;

        /// <summary>
        /// Gets or sets the Show Payment Method value.
        /// </summary>
        /// <value>The Show Payment Method.</value>
        public bool ShowPaymentMethod
        {
            get { return _ShowPaymentMethod; }
            set
            {
                if (_ShowPaymentMethod != value)
                {
                    _ShowPaymentMethod = value;
                    PropertyHasChanged("ShowPaymentMethod");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowPaymentMethod"/> property.
        /// </summary>
        protected bool _ShowPaymentMethod = true;

        /// <summary>
        /// Gets or sets the Enable Show Payment Method value.
        /// </summary>
        /// <value>The Enable Show Payment Method.</value>
        public bool EnableShowPaymentMethod
        {
            get { return _EnableShowPaymentMethod; }
            set
            {
                if (_EnableShowPaymentMethod != value)
                {
                    _EnableShowPaymentMethod = value;
                    PropertyHasChanged("EnableShowPaymentMethod");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowPaymentMethod"/> property.
        /// </summary>
        protected bool _EnableShowPaymentMethod = true;

        /// <summary>
        /// Gets or sets the Show Taxing Scheme Name value.
        /// </summary>
        /// <value>The Show Taxing Scheme Name.</value>
        public bool ShowTaxingSchemeName
        {
            get { return _ShowTaxingSchemeName; }
            set
            {
                if (_ShowTaxingSchemeName != value)
                {
                    _ShowTaxingSchemeName = value;
                    PropertyHasChanged("ShowTaxingSchemeName");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowTaxingSchemeName"/> property.
        /// </summary>
        protected bool _ShowTaxingSchemeName = true;

        /// <summary>
        /// Gets or sets the Enable Show Taxing Scheme Name value.
        /// </summary>
        /// <value>The Enable Show Taxing Scheme Name.</value>
        public bool EnableShowTaxingSchemeName
        {
            get { return _EnableShowTaxingSchemeName; }
            set
            {
                if (_EnableShowTaxingSchemeName != value)
                {
                    _EnableShowTaxingSchemeName = value;
                    PropertyHasChanged("EnableShowTaxingSchemeName");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowTaxingSchemeName"/> property.
        /// </summary>
        protected bool _EnableShowTaxingSchemeName = true;

        /// <summary>
        /// Gets or sets the Show Cu H Subtotal value.
        /// Subtotal before Tax1 and Tax2 are applied.
        /// </summary>
        /// <value>The Show Cu H Subtotal.</value>
        public bool ShowCuHSubtotal
        {
            get { return _ShowCuHSubtotal; }
            set
            {
                if (_ShowCuHSubtotal != value)
                {
                    _ShowCuHSubtotal = value;
                    PropertyHasChanged("ShowCuHSubtotal");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuHSubtotal"/> property.
        /// </summary>
        protected bool _ShowCuHSubtotal = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu H Subtotal value.
        /// </summary>
        /// <value>The Enable Show Cu H Subtotal.</value>
        public bool EnableShowCuHSubtotal
        {
            get { return _EnableShowCuHSubtotal; }
            set
            {
                if (_EnableShowCuHSubtotal != value)
                {
                    _EnableShowCuHSubtotal = value;
                    PropertyHasChanged("EnableShowCuHSubtotal");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuHSubtotal"/> property.
        /// </summary>
        protected bool _EnableShowCuHSubtotal = true;

        /// <summary>
        /// Gets or sets the Show Cu F Subtotal value.
        /// Subtotal before Tax1 and Tax2 are applied.
        /// </summary>
        /// <value>The Show Cu F Subtotal.</value>
        public bool ShowCuFSubtotal
        {
            get { return _ShowCuFSubtotal; }
            set
            {
                if (_ShowCuFSubtotal != value)
                {
                    _ShowCuFSubtotal = value;
                    PropertyHasChanged("ShowCuFSubtotal");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuFSubtotal"/> property.
        /// </summary>
        protected bool _ShowCuFSubtotal = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu F Subtotal value.
        /// </summary>
        /// <value>The Enable Show Cu F Subtotal.</value>
        public bool EnableShowCuFSubtotal
        {
            get { return _EnableShowCuFSubtotal; }
            set
            {
                if (_EnableShowCuFSubtotal != value)
                {
                    _EnableShowCuFSubtotal = value;
                    PropertyHasChanged("EnableShowCuFSubtotal");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuFSubtotal"/> property.
        /// </summary>
        protected bool _EnableShowCuFSubtotal = true;

        /// <summary>
        /// Gets or sets the Show Cu H Taxable1 value.
        /// Amount of subtotal that is taxable by Tax1; if Tax1 is not applied; 
        /// reports a zero value.
        /// </summary>
        /// <value>The Show Cu H Taxable1.</value>
        public bool ShowCuHTaxable1
        {
            get { return _ShowCuHTaxable1; }
            set
            {
                if (_ShowCuHTaxable1 != value)
                {
                    _ShowCuHTaxable1 = value;
                    PropertyHasChanged("ShowCuHTaxable1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuHTaxable1"/> property.
        /// </summary>
        protected bool _ShowCuHTaxable1 = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu H Taxable1 value.
        /// </summary>
        /// <value>The Enable Show Cu H Taxable1.</value>
        public bool EnableShowCuHTaxable1
        {
            get { return _EnableShowCuHTaxable1; }
            set
            {
                if (_EnableShowCuHTaxable1 != value)
                {
                    _EnableShowCuHTaxable1 = value;
                    PropertyHasChanged("EnableShowCuHTaxable1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuHTaxable1"/> property.
        /// </summary>
        protected bool _EnableShowCuHTaxable1 = true;

        /// <summary>
        /// Gets or sets the Show Cu F Taxable1 value.
        /// Amount of subtotal that is taxable by Tax1; if Tax1 is not applied; 
        /// reports a zero value.
        /// </summary>
        /// <value>The Show Cu F Taxable1.</value>
        public bool ShowCuFTaxable1
        {
            get { return _ShowCuFTaxable1; }
            set
            {
                if (_ShowCuFTaxable1 != value)
                {
                    _ShowCuFTaxable1 = value;
                    PropertyHasChanged("ShowCuFTaxable1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuFTaxable1"/> property.
        /// </summary>
        protected bool _ShowCuFTaxable1 = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu F Taxable1 value.
        /// </summary>
        /// <value>The Enable Show Cu F Taxable1.</value>
        public bool EnableShowCuFTaxable1
        {
            get { return _EnableShowCuFTaxable1; }
            set
            {
                if (_EnableShowCuFTaxable1 != value)
                {
                    _EnableShowCuFTaxable1 = value;
                    PropertyHasChanged("EnableShowCuFTaxable1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuFTaxable1"/> property.
        /// </summary>
        protected bool _EnableShowCuFTaxable1 = true;

        /// <summary>
        /// Gets or sets the Show Cu H Taxable2 value.
        /// Amount of subtotal that is taxable by Tax2; if Tax2 is not applied; 
        /// reports a zero value.
        /// </summary>
        /// <value>The Show Cu H Taxable2.</value>
        public bool ShowCuHTaxable2
        {
            get { return _ShowCuHTaxable2; }
            set
            {
                if (_ShowCuHTaxable2 != value)
                {
                    _ShowCuHTaxable2 = value;
                    PropertyHasChanged("ShowCuHTaxable2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuHTaxable2"/> property.
        /// </summary>
        protected bool _ShowCuHTaxable2 = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu H Taxable2 value.
        /// </summary>
        /// <value>The Enable Show Cu H Taxable2.</value>
        public bool EnableShowCuHTaxable2
        {
            get { return _EnableShowCuHTaxable2; }
            set
            {
                if (_EnableShowCuHTaxable2 != value)
                {
                    _EnableShowCuHTaxable2 = value;
                    PropertyHasChanged("EnableShowCuHTaxable2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuHTaxable2"/> property.
        /// </summary>
        protected bool _EnableShowCuHTaxable2 = true;

        /// <summary>
        /// Gets or sets the Show Cu F Taxable2 value.
        /// Amount of subtotal that is taxable by Tax2; if Tax2 is not applied; 
        /// reports a zero value.
        /// </summary>
        /// <value>The Show Cu F Taxable2.</value>
        public bool ShowCuFTaxable2
        {
            get { return _ShowCuFTaxable2; }
            set
            {
                if (_ShowCuFTaxable2 != value)
                {
                    _ShowCuFTaxable2 = value;
                    PropertyHasChanged("ShowCuFTaxable2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuFTaxable2"/> property.
        /// </summary>
        protected bool _ShowCuFTaxable2 = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu F Taxable2 value.
        /// </summary>
        /// <value>The Enable Show Cu F Taxable2.</value>
        public bool EnableShowCuFTaxable2
        {
            get { return _EnableShowCuFTaxable2; }
            set
            {
                if (_EnableShowCuFTaxable2 != value)
                {
                    _EnableShowCuFTaxable2 = value;
                    PropertyHasChanged("EnableShowCuFTaxable2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuFTaxable2"/> property.
        /// </summary>
        protected bool _EnableShowCuFTaxable2 = true;

        /// <summary>
        /// Gets or sets the Show Cu H Tax1 value.
        /// Total amount of tax applied by Tax1 to subtotal and charges; 
        /// reports a zero value if Tax1 is not used.
        /// </summary>
        /// <value>The Show Cu H Tax1.</value>
        public bool ShowCuHTax1
        {
            get { return _ShowCuHTax1; }
            set
            {
                if (_ShowCuHTax1 != value)
                {
                    _ShowCuHTax1 = value;
                    PropertyHasChanged("ShowCuHTax1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuHTax1"/> property.
        /// </summary>
        protected bool _ShowCuHTax1 = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu H Tax1 value.
        /// </summary>
        /// <value>The Enable Show Cu H Tax1.</value>
        public bool EnableShowCuHTax1
        {
            get { return _EnableShowCuHTax1; }
            set
            {
                if (_EnableShowCuHTax1 != value)
                {
                    _EnableShowCuHTax1 = value;
                    PropertyHasChanged("EnableShowCuHTax1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuHTax1"/> property.
        /// </summary>
        protected bool _EnableShowCuHTax1 = true;

        /// <summary>
        /// Gets or sets the Show Cu F Tax1 value.
        /// Total amount of tax applied by Tax1 to subtotal and charges; 
        /// reports a zero value if Tax1 is not used.
        /// </summary>
        /// <value>The Show Cu F Tax1.</value>
        public bool ShowCuFTax1
        {
            get { return _ShowCuFTax1; }
            set
            {
                if (_ShowCuFTax1 != value)
                {
                    _ShowCuFTax1 = value;
                    PropertyHasChanged("ShowCuFTax1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuFTax1"/> property.
        /// </summary>
        protected bool _ShowCuFTax1 = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu F Tax1 value.
        /// </summary>
        /// <value>The Enable Show Cu F Tax1.</value>
        public bool EnableShowCuFTax1
        {
            get { return _EnableShowCuFTax1; }
            set
            {
                if (_EnableShowCuFTax1 != value)
                {
                    _EnableShowCuFTax1 = value;
                    PropertyHasChanged("EnableShowCuFTax1");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuFTax1"/> property.
        /// </summary>
        protected bool _EnableShowCuFTax1 = true;

        /// <summary>
        /// Gets or sets the Show Cu H Tax2 value.
        /// Total amount of tax applied by Tax2 to subtotal and charges; 
        /// reports a zero value if Tax2 is not used.
        /// </summary>
        /// <value>The Show Cu H Tax2.</value>
        public bool ShowCuHTax2
        {
            get { return _ShowCuHTax2; }
            set
            {
                if (_ShowCuHTax2 != value)
                {
                    _ShowCuHTax2 = value;
                    PropertyHasChanged("ShowCuHTax2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuHTax2"/> property.
        /// </summary>
        protected bool _ShowCuHTax2 = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu H Tax2 value.
        /// </summary>
        /// <value>The Enable Show Cu H Tax2.</value>
        public bool EnableShowCuHTax2
        {
            get { return _EnableShowCuHTax2; }
            set
            {
                if (_EnableShowCuHTax2 != value)
                {
                    _EnableShowCuHTax2 = value;
                    PropertyHasChanged("EnableShowCuHTax2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuHTax2"/> property.
        /// </summary>
        protected bool _EnableShowCuHTax2 = true;

        /// <summary>
        /// Gets or sets the Show Cu F Tax2 value.
        /// Total amount of tax applied by Tax2 to subtotal and charges; 
        /// reports a zero value if Tax2 is not used.
        /// </summary>
        /// <value>The Show Cu F Tax2.</value>
        public bool ShowCuFTax2
        {
            get { return _ShowCuFTax2; }
            set
            {
                if (_ShowCuFTax2 != value)
                {
                    _ShowCuFTax2 = value;
                    PropertyHasChanged("ShowCuFTax2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuFTax2"/> property.
        /// </summary>
        protected bool _ShowCuFTax2 = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu F Tax2 value.
        /// </summary>
        /// <value>The Enable Show Cu F Tax2.</value>
        public bool EnableShowCuFTax2
        {
            get { return _EnableShowCuFTax2; }
            set
            {
                if (_EnableShowCuFTax2 != value)
                {
                    _EnableShowCuFTax2 = value;
                    PropertyHasChanged("EnableShowCuFTax2");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuFTax2"/> property.
        /// </summary>
        protected bool _EnableShowCuFTax2 = true;

        /// <summary>
        /// Gets or sets the Show Cu H Extra value.
        /// Total of all charges at the bottom of the invoice.
        /// </summary>
        /// <value>The Show Cu H Extra.</value>
        public bool ShowCuHExtra
        {
            get { return _ShowCuHExtra; }
            set
            {
                if (_ShowCuHExtra != value)
                {
                    _ShowCuHExtra = value;
                    PropertyHasChanged("ShowCuHExtra");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuHExtra"/> property.
        /// </summary>
        protected bool _ShowCuHExtra = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu H Extra value.
        /// </summary>
        /// <value>The Enable Show Cu H Extra.</value>
        public bool EnableShowCuHExtra
        {
            get { return _EnableShowCuHExtra; }
            set
            {
                if (_EnableShowCuHExtra != value)
                {
                    _EnableShowCuHExtra = value;
                    PropertyHasChanged("EnableShowCuHExtra");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuHExtra"/> property.
        /// </summary>
        protected bool _EnableShowCuHExtra = true;

        /// <summary>
        /// Gets or sets the Show Cu F Extra value.
        /// Total of all charges at the bottom of the invoice.
        /// </summary>
        /// <value>The Show Cu F Extra.</value>
        public bool ShowCuFExtra
        {
            get { return _ShowCuFExtra; }
            set
            {
                if (_ShowCuFExtra != value)
                {
                    _ShowCuFExtra = value;
                    PropertyHasChanged("ShowCuFExtra");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuFExtra"/> property.
        /// </summary>
        protected bool _ShowCuFExtra = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu F Extra value.
        /// </summary>
        /// <value>The Enable Show Cu F Extra.</value>
        public bool EnableShowCuFExtra
        {
            get { return _EnableShowCuFExtra; }
            set
            {
                if (_EnableShowCuFExtra != value)
                {
                    _EnableShowCuFExtra = value;
                    PropertyHasChanged("EnableShowCuFExtra");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuFExtra"/> property.
        /// </summary>
        protected bool _EnableShowCuFExtra = true;

        /// <summary>
        /// Gets or sets the Show Cu H Total value.
        /// Total value of the order including tax and charges.
        /// </summary>
        /// <value>The Show Cu H Total.</value>
        public bool ShowCuHTotal
        {
            get { return _ShowCuHTotal; }
            set
            {
                if (_ShowCuHTotal != value)
                {
                    _ShowCuHTotal = value;
                    PropertyHasChanged("ShowCuHTotal");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuHTotal"/> property.
        /// </summary>
        protected bool _ShowCuHTotal = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu H Total value.
        /// </summary>
        /// <value>The Enable Show Cu H Total.</value>
        public bool EnableShowCuHTotal
        {
            get { return _EnableShowCuHTotal; }
            set
            {
                if (_EnableShowCuHTotal != value)
                {
                    _EnableShowCuHTotal = value;
                    PropertyHasChanged("EnableShowCuHTotal");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuHTotal"/> property.
        /// </summary>
        protected bool _EnableShowCuHTotal = true;

        /// <summary>
        /// Gets or sets the Show Cu F Total value.
        /// Total value of the order including tax and charges.
        /// </summary>
        /// <value>The Show Cu F Total.</value>
        public bool ShowCuFTotal
        {
            get { return _ShowCuFTotal; }
            set
            {
                if (_ShowCuFTotal != value)
                {
                    _ShowCuFTotal = value;
                    PropertyHasChanged("ShowCuFTotal");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="ShowCuFTotal"/> property.
        /// </summary>
        protected bool _ShowCuFTotal = true;

        /// <summary>
        /// Gets or sets the Enable Show Cu F Total value.
        /// </summary>
        /// <value>The Enable Show Cu F Total.</value>
        public bool EnableShowCuFTotal
        {
            get { return _EnableShowCuFTotal; }
            set
            {
                if (_EnableShowCuFTotal != value)
                {
                    _EnableShowCuFTotal = value;
                    PropertyHasChanged("EnableShowCuFTotal");
                }
            }
        }
        /// <summary>
        /// Maintains metadata about <see cref="EnableShowCuFTotal"/> property.
        /// </summary>
        protected bool _EnableShowCuFTotal = true;

      
        #endregion

        #region Report Settings

        /// <summary>
        /// Returns the names of all filter properties offered by this report.
        /// </summary>
        public virtual List<string> GetFilterByOptions()
        {
            // These names match the property names and the XML element names; a name here that has
            // no matching property would not correspond to any setting.
            return new List<string>()
            {
                "FilterByOrderStatus",
                "FilterByInvoiceDate",
                "FilterByOrderDate",
                "FilterByDatePaid",
                "FilterBySoCustom1",
                "FilterBySoCustom2",
                "FilterBySoCustom3",
                "FilterBySoLocationId",
                "FilterBySoCustomerId",
                "FilterByCity",
                "FilterByState",
                "FilterByPostalCode",
                "FilterByCountry",
                "FilterBySoPaymentTermsId",
                "FilterByPaymentMethod",
                "FilterBySoOrderTaxCodeId"
            };
        }

        /// <summary>
        /// Returns the names of the filter properties shown by default (none).
        /// </summary>
        public virtual List<string> GetDefaultFilterByOptions()
        {
            // A new list is returned on each call, so callers may change it without affecting
            // other callers.
            List<string> defaultOptions = new List<string>();
            return defaultOptions;
        }

        /// <summary>
        /// Copies this object's settings into the given <see cref="SavedReportSettings"/>.
        /// </summary>
        /// <param name="s">The saved report settings to update.</param>
        public virtual void UpdateReportSettings(SavedReportSettings s)
        {
            s.Name = ReportTitle;
            s.Description = ReportDescription;
            s.IsManualDescription = IsManualDescription;
            // Every save stamps the running software version, overwriting whatever version the
            // record held before.
            s.SoftwareVersion = InFlowConstants.SoftwareVersion;
            // This literal is the key checked on load; changing it makes previously saved records
            // of this report unloadable.
            s.ReportType = "SalesTax";
            s.IsAutoSave = IsAutoSave;
            s.IsLandscape = IsLandscape;
            s.ShowFullOptions = ShowFullOptions;
            // ToXml runs last, after the metadata is copied, so the stored Data reflects the same
            // values as the record's own columns at this moment.
            s.Data = ToXml();
        }

        /// <summary>
        /// Loads this object's settings from the given <see cref="SavedReportSettings"/>.
        /// </summary>
        /// <param name="s">The saved report settings to load from.</param>
        public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
        {
            // The type string must match the one written in UpdateReportSettings exactly; a record
            // saved by another report type is refused before any field of this object is touched.
            if (s.ReportType != "SalesTax")
            {
                // Nothing has been changed yet when this throws, so the object keeps its previous
                // settings.
                throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
            }
            UpdateMetadataFromSavedReportSettings(s);
            // Metadata is applied before the XML body, so any value the XML also carries (title,
            // description, manual-description flag) ends up as the XML's value, not the record's.
            SavedReportSettingsDeserializer.FromXml(this, s.Data);
        }

        /// <summary>
        /// Copies the stored metadata of the given <see cref="SavedReportSettings"/> into this object.
        /// </summary>
        /// <param name="s">The saved report settings to read from.</param>
        protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
        {
            // Fields are set directly rather than through the properties, so loading raises no
            // change notifications and does not turn IsManualDescription on the way the
            // ReportDescription setter would.
            _ReportTitle = s.Name;
            _ReportDescription = s.Description;
            _IsManualDescription = s.IsManualDescription;
            _LastModUserId = s.LastModUserId;
            _LastModDttm = s.LastModDttm;
            // The id read back here is what DataPortal_UpdateBody and DataPortal_DeleteSelf later
            // use to find the stored record, so after an insert it must come from the saved
            // object.
            _SavedReportSettingsId = s.SavedReportSettingsId;
            _IsAutoSave = s.IsAutoSave;
            _IsLandscape = s.IsLandscape;
            _ShowFullOptions = s.ShowFullOptions;
        }

        /// <summary>
        /// Creates a new <see cref="SavedReportSettings"/> filled with this object's settings.
        /// </summary>
        public virtual SavedReportSettings GetReportSettings()
        {
            SavedReportSettings settings = SavedReportSettings.NewSavedReportSettings();
            UpdateReportSettings(settings);
            return settings;
        }

        /// <summary>
        /// Serializes the report settings to an XML string.
        /// </summary>
        public virtual string ToXml()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The writer emits a UTF-8 preamble into the stream; the reader below is given the
                // same encoding so the preamble is consumed rather than returned as part of the
                // text.
                XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                writer.WriteStartDocument();
                // Element names written here are the names the deserializer matches on load;
                // renaming one silently drops that setting from older saved records.
                writer.WriteStartElement("SavedReportSettings");
                // FilterByOrderStatus and ShownSearchCriteria are lists, the date filters are
                // ranges and several ids are nullable, so WriteXmlProperty is expected to handle
                // each of these shapes.
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvoiceDate, "FilterByInvoiceDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderDate, "FilterByOrderDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByDatePaid, "FilterByDatePaid", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom1, "FilterBySoCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom2, "FilterBySoCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom3, "FilterBySoCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoLocationId, "FilterBySoLocationId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustomerId, "FilterBySoCustomerId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCity, "FilterByCity", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByState, "FilterByState", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPostalCode, "FilterByPostalCode", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCountry, "FilterByCountry", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoPaymentTermsId, "FilterBySoPaymentTermsId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPaymentMethod, "FilterByPaymentMethod", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoOrderTaxCodeId, "FilterBySoOrderTaxCodeId", writer);
                // Title, description and the manual flag are written into the XML as well as into
                // the record's own fields, so they are stored twice and the XML copy wins on load.
                SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", writer);
                // Only the Show flags are persisted; the EnableShow flags are not written and
                // revert to their field defaults after a reload.
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderNumber, "ShowOrderNumber", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowPONumber, "ShowPONumber", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerName, "ShowCustomerName", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowBillingAddress, "ShowBillingAddress", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowShippingAddress, "ShowShippingAddress", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowInvoicedDate, "ShowInvoicedDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowDatePaid, "ShowDatePaid", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentTerms, "ShowPaymentTerms", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentMethod, "ShowPaymentMethod", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowTaxingSchemeName, "ShowTaxingSchemeName", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHSubtotal, "ShowCuHSubtotal", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFSubtotal, "ShowCuFSubtotal", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTaxable1, "ShowCuHTaxable1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFTaxable1, "ShowCuFTaxable1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTaxable2, "ShowCuHTaxable2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFTaxable2, "ShowCuFTaxable2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTax1, "ShowCuHTax1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFTax1, "ShowCuFTax1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTax2, "ShowCuHTax2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFTax2, "ShowCuFTax2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHExtra, "ShowCuHExtra", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFExtra, "ShowCuFExtra", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTotal, "ShowCuHTotal", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFTotal, "ShowCuFTotal", writer);
                // ShownSearchCriteria is persisted but ShowFullOptions is not; ShowFullOptions
                // travels through the record's own field instead.
                SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", writer);
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // The writer must be flushed before rewinding, otherwise buffered output would be
                // missing from the string read back.
                writer.Flush();

                // Rewinding to the start is required because the stream position sits at the end
                // after writing; reading without it would return an empty string.
                stream.Position = 0;
                string xml;
                // Disposing the reader also disposes the memory stream; the outer using then
                // disposes it a second time, which MemoryStream allows.
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    xml = reader.ReadToEnd();
                }
                return xml;
            }
        }

        /// <summary>
        /// Sets the visibility of each column from the list of selected column numbers.
        /// </summary>
        /// <param name="selectedColumns">The numbers of the columns to show.</param>
        public void UpdateShownColumns(List<int> selectedColumns)
        {
            // Column numbers run from 1 to 25 in the same order as GetShownColumns; the two
            // methods must be kept in step. For example, a list of {1, 3, 6} shows Order Number,
            // Customer Name and Invoiced Date and hides every other column.
            ShowOrderNumber = selectedColumns.Contains(1);
            ShowPONumber = selectedColumns.Contains(2);
            ShowCustomerName = selectedColumns.Contains(3);
            ShowBillingAddress = selectedColumns.Contains(4);
            ShowShippingAddress = selectedColumns.Contains(5);
            ShowInvoicedDate = selectedColumns.Contains(6);
            ShowDatePaid = selectedColumns.Contains(7);
            ShowLocation = selectedColumns.Contains(8);
            ShowPaymentTerms = selectedColumns.Contains(9);
            ShowPaymentMethod = selectedColumns.Contains(10);
            ShowTaxingSchemeName = selectedColumns.Contains(11);
            ShowCuHSubtotal = selectedColumns.Contains(12);
            ShowCuFSubtotal = selectedColumns.Contains(13);
            ShowCuHTaxable1 = selectedColumns.Contains(14);
            ShowCuFTaxable1 = selectedColumns.Contains(15);
            ShowCuHTaxable2 = selectedColumns.Contains(16);
            ShowCuFTaxable2 = selectedColumns.Contains(17);
            ShowCuHTax1 = selectedColumns.Contains(18);
            ShowCuFTax1 = selectedColumns.Contains(19);
            ShowCuHTax2 = selectedColumns.Contains(20);
            ShowCuFTax2 = selectedColumns.Contains(21);
            ShowCuHExtra = selectedColumns.Contains(22);
            ShowCuFExtra = selectedColumns.Contains(23);
            ShowCuHTotal = selectedColumns.Contains(24);
            ShowCuFTotal = selectedColumns.Contains(25);
        }

        /// <summary>
        /// Returns the numbers of the columns that are currently shown.
        /// </summary>
        public List<int> GetShownColumns()
        {
            // The result is always in ascending column order, whatever order the columns were
            // selected in.
            List<int> shownColumns = new List<int>();
            if (ShowOrderNumber) { shownColumns.Add(1); }
            if (ShowPONumber) { shownColumns.Add(2); }
            if (ShowCustomerName) { shownColumns.Add(3); }
            if (ShowBillingAddress) { shownColumns.Add(4); }
            if (ShowShippingAddress) { shownColumns.Add(5); }
            if (ShowInvoicedDate) { shownColumns.Add(6); }
            if (ShowDatePaid) { shownColumns.Add(7); }
            if (ShowLocation) { shownColumns.Add(8); }
            if (ShowPaymentTerms) { shownColumns.Add(9); }
            if (ShowPaymentMethod) { shownColumns.Add(10); }
            if (ShowTaxingSchemeName) { shownColumns.Add(11); }
            if (ShowCuHSubtotal) { shownColumns.Add(12); }
            if (ShowCuFSubtotal) { shownColumns.Add(13); }
            if (ShowCuHTaxable1) { shownColumns.Add(14); }
            if (ShowCuFTaxable1) { shownColumns.Add(15); }
            if (ShowCuHTaxable2) { shownColumns.Add(16); }
            if (ShowCuFTaxable2) { shownColumns.Add(17); }
            if (ShowCuHTax1) { shownColumns.Add(18); }
            if (ShowCuFTax1) { shownColumns.Add(19); }
            if (ShowCuHTax2) { shownColumns.Add(20); }
            if (ShowCuFTax2) { shownColumns.Add(21); }
            if (ShowCuHExtra) { shownColumns.Add(22); }
            if (ShowCuFExtra) { shownColumns.Add(23); }
            if (ShowCuHTotal) { shownColumns.Add(24); }
            if (ShowCuFTotal) { shownColumns.Add(25); }
            return shownColumns;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GenReportSalesTaxParam"/> class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected GenReportSalesTaxParam()
        {
            // Set static default values.
            SetStaticDefaultValues();

            // Use factory methods and do not use direct creation.
            AddPropertyChangedHandler();

            // Validation runs only after the defaults and the change handler are in place, so the
            // first rule check sees the initial values.
            ValidationRules.CheckRules();
        }
        #endregion
        #region IReportParam Members

        /// <summary>
        /// Gets a deeper copy of "this" object.
        /// Clones objects deeper than Clone() does.
        /// </summary>
        /// <returns>The cloned object</returns>
        public IReportParam CloneReportParam()
        {
            // The returned copy is whatever Clone produces, typed as the interface so callers need
            // not know the concrete report type.
            return Clone();
        }

        #endregion

        #region Save Overloads

        /// <summary>
        /// Saves the <see cref="GenReportSalesTaxParam" /> object to database; but throws an exception
        /// if the saved version of this object is out of sync with this version.
        /// Note that this method does not currently compare timestamps but rather
        /// the CreatedBy fields: there may be a discrepancy in caused by time zone 
        /// differences between servers.
        /// </summary>
        public override ReportSalesTaxParam Save()
        {
            // GenDoBeforeSave runs before base.Save so that the user id and any override's changes
            // are stored in the same save.
            GenDoBeforeSave();
            try
            {
                // base.Save returns a new instance; after-save work runs on that returned object,
                // not on this one, and callers must use the returned object from then on.
                ReportSalesTaxParam returnValue = base.Save();

                returnValue.GenDoAfterSave();
                return returnValue;
            }
            catch (Csla.Validation.ValidationException ex)
            {
                // Provide a handle to the failed business object
                // (usually that object on the topmost panel/form).
                ex.Data["BusinessObject"] = this;
                // Re-throw the exception.  Topmost GUI form should
                // continue to try-catch in case save is withdrawn
                // by a business rule in an overloaded DoBeforeSave().
                throw;
            }
        }

        /// <summary>
        /// Saves the <see cref="IReportParam" /> object to database; but throws an exception
        /// if the saved version of this object is out of sync with this version.
        /// Note that this method does not currently compare timestamps but rather
        /// the CreatedBy fields: there may be a discrepancy in caused by time zone 
        /// differences between servers.
        /// </summary>
        public IReportParam SaveReportParam()
        {
            return Save();
        }

        #endregion

        #region Save Partials (can be overridden)

        internal virtual void GenDoBeforeSave()
        {
            // The field is set directly, so the last-modified user is updated without a change
            // notification; it is then overwritten again from the stored record after the save.
            _LastModUserId = CurrentSession.LoggedInUserId;
            // The override point runs after the user id is stamped, so an override can see or
            // change it.
            DoBeforeSave();
        }

        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }

        internal virtual void DoBeforeSave() { }

        internal virtual void DoAfterSave() { }

        #endregion

        #region Other Supporting Business Methods

        /// <summary>
        /// Updates translation proprties after business object is reloaded from the database
        /// </summary>
        public virtual void UpdateDataAfterLoading()
        {
           
        }

        /// <summary>
        /// Returns the current object's BrokenRulesCollection, including broken rules from lazy-loaded children.
        /// Relies on Narnian logic: each generated base adds their respective lazy-loaded children's broken rules 
        /// and their own child collections (recursion) and then passes that list to its parent object.
        /// </summary>
        /// <returns></returns>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> BrokenRules = new List<BrokenRule>();

            // Only this object's own rules are collected; this class holds no child objects whose
            // rules would need adding.
            BrokenRules.AddRange(BrokenRulesCollection);

            return BrokenRules;
        }

        #endregion

        #region Factory Methods
        #endregion
        #region Business validation rules

        /// <summary>
        /// Map business rules to data columns.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        #endregion

        #region Static Default Values
        /// <summary>
        /// Sets each static property to its default value.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
            // The backing field is set directly so that setting the default title raises no change
            // notification from inside the constructor.
            _ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.SalesTax);
            // Each column flag is written through its property and so raises PropertyHasChanged
            // during construction; the field initialisers all default to true, and these lines are
            // what actually give the report its starting columns.
            ShowOrderNumber = true;
            ShowPONumber = false;
            ShowCustomerName = true;
            ShowBillingAddress = false;
            ShowShippingAddress = false;
            ShowInvoicedDate = true;
            ShowDatePaid = false;
            ShowLocation = false;
            ShowPaymentTerms = false;
            ShowPaymentMethod = false;
            ShowTaxingSchemeName = false;
            ShowCuHSubtotal = true;
            ShowCuFSubtotal = false;
            ShowCuHTaxable1 = true;
            ShowCuFTaxable1 = false;
            ShowCuHTaxable2 = true;
            ShowCuFTaxable2 = false;
            ShowCuHTax1 = true;
            ShowCuFTax1 = false;
            ShowCuHTax2 = true;
            ShowCuFTax2 = false;
            ShowCuHExtra = true;
            ShowCuFExtra = false;
            ShowCuHTotal = true;
            ShowCuFTotal = false;
            // GroupBy and SortBy1 are stored as plain numbers whose meaning is defined by the
            // report; SortBy2 and SortBy3 stay null, which means no secondary sort.
            GroupBy = 1;
            SortBy1 = 6;
            // Auto Save setting should always default to true.
            IsAutoSave = true;
            IsLandscape = false;
            ShowFullOptions = false;
        }

        /// <summary>
        /// CSLA uses this value for equality and identity; for an unsaved object it is 0, so all
        /// new instances share the same id until inserted.
        /// </summary>
        protected override object GetIdValue()
        {
            return _SavedReportSettingsId;
        }
        #endregion

        #region Housekeeping overrides

        /// <summary>
        /// Adds the CSLA property changed event handler.
        /// The PropertyChanged event is not fired in Windows form applications but since other Renrenex
        /// applications provide web services that need to know when the dirty property of the the business
        /// object, this event is necessary where the dirty property is needed in the same method as where the
        /// business object is modified. Not sure if this change should be kept; consider alternate paths
        /// especially since this could fire back to back several times, for example, on assignment of a collection.
        /// </summary>
        protected virtual void AddPropertyChangedHandler() 
        {
            PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            // Null is the normal result here, in which case no handler is attached; a subclass
            // that returns a handler gets it attached on construction and again after
            // deserialization.
            if (handler != null) PropertyChanged += handler;
        }

        /// <summary>
        /// Returns the property changed event handler for this specific object. 
        /// No need to call base class because it should always be overridden generically here in Gen layer.
        /// This method does not need to be implemented partially (just leave it for O/R Mapping) because 
        /// it generates a method that returns null for managed classes that do not have to override this however 
        ///  I have chosen to not call the base method neither in Manage nor Gen layers.  
        ///  This is because the list of event handler methods has already been overridden:  Call it if you like, 
        ///  but it should have no effect on base objects bubbling up the chain.  This is preferable as it causes system 
        ///  to also use less time when notifying all product event handlers.  
        ///  
        ///  NOTE! If you do not call the base class and the base class has some wiring that needs to 
        ///  be done at each level, you will need to manually wire that code in yourself!!
        ///  
        /// </summary>
        /// <returns>null by default (not needed for most classes)</returns>
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null;
        }

        /// <summary>
        /// Occurs after the CSLA .NET framework has descrialized this object.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // do default extra settings during deserialization
            AddPropertyChangedHandler();
        }

        /// <summary>
        /// Authorization rules to each type of security clearance.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Check authorization of object and throw exception if unauthorized.
        /// </summary>
        public virtual bool CanAddObject()
        {
            return true;
        }

        /// <summary>
        /// Check authorization of object and throw exception if unauthorized.
        /// </summary>
        public virtual bool CanGetObject()
        {
            return true;
        }

        /// <summary>
        /// Check authorization of object and throw exception if unauthorized.
        /// </summary>
        public virtual bool CanDeleteObject()
        {
            return true;
        }

        /// <summary>
        /// Check authorization of object and throw exception if unauthorized.
        /// </summary>
        public virtual bool CanEditObject()
        {
            return true;
        }

        /// <summary>
        /// The logger is static, so NonSerialized has no effect on it; static fields are never
        /// serialized in any case.
        /// </summary>
        [NonSerialized]
        protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesTaxParam));

        #endregion

        /// <summary>
        /// Returns class name.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }

        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            protected int _id;
            public int Id
            {
                get { return _id; }
            }
            /// <summary>
            /// Either _id or _savedReport is set, never both: the id constructor leaves the saved
            /// report null, and the saved-report constructor leaves the id at 0.
            /// </summary>
            protected SavedReportSettings _savedReport;

            public Criteria(int id) : base(typeof(ReportSalesTaxParam))
            {
                _id = id;
            }

            /// <summary>
            /// This form lets a caller that already holds the stored record load from it without
            /// another database read.
            /// </summary>
            public Criteria(SavedReportSettings s)
                : base(typeof(ReportSalesTaxParam))
            {
                _savedReport = s;
            }


            public SavedReportSettings SavedReport
            {
                get { return _savedReport; }
            }
        }

        #region Additional methods necessary for local execution
        /// <summary>
        /// Factory method for creating new business object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // No database access happens on create; a new object takes its constructor defaults
            // and any overrides of DoSetDefaultValues.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Returns a <see cref="SqlErrorParser"/> that can convert and re-throw a given <see cref="SqlException"/>
        /// with a more specific message.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Default overridable method for applied default values to a new <see cref="ReportSalesTaxParam"/> business object.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }

        /// <summary>
        /// Factory method for selecting a specific Saved Reports Settings from the data store.
        /// </summary>
        /// <param name="criteria">The save data related to the white box report.</param>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                // If exception was already bundled into DataPortalException, pass it along for further specific handling
                // as usual.
                if (ex is ServerReturnedException) { throw; }

                // If SQL Server exception, get details and pass back in exception
                if (ex is SqlException) { throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this); }

                // Otherwise, wrap generic exception into Renrenex exception complete with business object's avaialbe data.
                throw new ServerReturnedException(ex.Message, ex);
            }

            // Rules are checked only after a successful load; when the fetch throws, validation
            // does not run.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Factory method for selecting a specific Saved Reports Settings from the data store.
        /// </summary>
        /// <param name="criteria">The save data related to the white box report.</param>
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            SavedReportSettings returnValue = criteria.SavedReport;
            // When a saved-report object was handed in, it is used as given; the database is read
            // only when the criteria carries just an id.
            if (returnValue == null)
            {
                // An id of 0 here means the criteria was built from a saved report that was null.
                returnValue = SavedReportSettings.GetSavedReportSettings(criteria.Id);
            }
            UpdateFromSavedReportSettings(returnValue);
        }

        /// <summary>
        /// Performs an insertion of this specific <see cref="ReportSalesTaxParam"/> object into the data store.
        /// If this is a low-level object, no transactional marker is set.  Only the root object forming this 
        /// composite object should set the transaction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            // Run actual insert within ADO.NET try/catch for detailed sql error handling.
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                // If exception was already bundled into RenrenexDataPortalABException, pass it along for further specific handling
                // as usual.
                if (ex is ServerReturnedException) { throw; }

                // If SQL Server exception, get details and pass back in exception
                if (ex is SqlException) { throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this); }

                // Otherwise, wrap generic exception into Renrenex exception complete with business object's avaialbe data.
                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Performs an insertion of this specific <see cref="ReportSalesTaxParam"/> object into the data store.
        /// If this is a low-level object, no transactional marker is set.  Only the root object forming this 
        /// composite object should set the transaction.
        /// </summary>
        protected virtual void DataPortal_InsertBody()
        {
            // Run save logic on a full Saved Report Settings object; this should save the business data.
            SavedReportSettings newObj = GetReportSettings();
            // The stored record is saved first, and its saved state, which includes the new id, is
            // then copied back into this object.
            newObj = newObj.Save();

            // Get data stored by save.
            UpdateMetadataFromSavedReportSettings(newObj);
        }

        /// <summary>
        /// Performs an update of this specific <see cref="ReportSalesTaxParam"/> object to the data store.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            // Run actual update within ADO.NET try/catch for detailed sql error handling.
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                // If exception was already bundled into DataPortalException, pass it along for further specific handling
                // as usual.
                if (ex is ServerReturnedException | ex is DataPortalException) { throw; }

                // If SQL Server exception, get details and pass back in exception
                if (ex is SqlException) { throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this); }

                // Otherwise, wrap generic exception into Renrenex exception complete with business object's avaialbe data.
                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Performs an update of this specific <see cref="ReportSalesTaxParam"/> object to the data store.
        /// </summary>
        protected virtual void DataPortal_UpdateBody()
        {
            // Holding the connection manager for the whole block lets the fetch and the save
            // inside it share one connection.
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {

                // The current stored record is read again by id, and this object's settings are
                // then written over it, so fields this object does not keep are preserved.
                SavedReportSettings updateObj = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);

                UpdateReportSettings(updateObj);
                // Saving the reloaded record is what gives concurrency checking on that record;
                // this object's own Timestamp field is never set or compared in the shown code.
                updateObj.Save();
                // Values the save changed in the record are copied back here so this object stays
                // in step with what was stored.
                UpdateMetadataFromSavedReportSettings(updateObj);
            }
        }

        /// <summary>
        /// Performs a delete (non-recursive deletion) maintaining all specific rules of data store and relationship 
        /// to any other table in the data store and best practices of how to prepare data for deletion.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Erase business object from database.
            DataPortal_Delete(new Criteria(_SavedReportSettingsId));
        }

        /// <summary>
        /// Saved Reports Settings self delete method.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                // If exception was already bundled into DataPortalException, pass it along for further specific handling
                // as usual.
                if (ex is ServerReturnedException) { throw; }

                // If SQL Server exception, get details and pass back in exception
                if (ex is SqlException) { throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this); }

                // Otherwise, wrap generic exception into Renrenex exception complete with business object's avaialbe data.
                throw new ServerReturnedException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Saved Reports Settings self delete method.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            // Only the stored settings record is removed; for an object that was never saved the
            // id is 0.
            SavedReportSettings.DeleteSavedReportSettings(criteria.Id);
        }
        #endregion
    }
}
