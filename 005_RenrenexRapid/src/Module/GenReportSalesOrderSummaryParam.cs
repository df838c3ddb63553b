/*
 * Holds every option of a sales-order summary report as a CSLA business object whose storage is a
 * SavedReportSettings record: filters, grouping, sort keys, column visibility, title and
 * description. On save, the metadata is copied onto that record and the options are packed into
 * one XML string by ToXml. On load, the record's ReportType is checked, the metadata is copied
 * back and the XML is handed to SavedReportSettingsDeserializer.FromXml. Fetch, insert, update and
 * delete all go through SavedReportSettings and turn failures into ServerReturnedException or a
 * parsed SQL error. Column visibility can also be read and written as a list of numeric column IDs
 * from 1 to 38. The constructor applies defaults before any change handler is attached, and Save
 * stamps the session user before the data portal runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data.SqlClient;
using System.Configuration.Assemblies;
using Csla;
using Csla.Core;
using Csla.Validation;
using log4net;
using Csla.Data;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module {
	/// <summary>
	/// This is a generated base class of <see cref="ReportSalesOrderSummaryParam"/> business object.
	/// </summary>
	[Serializable]
	public class GenReportSalesOrderSummaryParam :
	RenrenexBusinessBase<ReportSalesOrderSummaryParam>, IReportParam
  {
    #region Static Fields
    /// <summary>
    /// One logger is shared by all instances and keyed by ReportSalesOrderSummaryParam, so its
    /// output is filed under the derived type's name rather than this base class.
    /// </summary>
    [NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesOrderSummaryParam));
    #endregion

    #region Member Variables
    /// <summary>
    /// Exposed read-only through Timestamp; no member here assigns it, and it is neither written to
    /// the XML nor copied to or from SavedReportSettings.
    /// </summary>
    protected Byte[] _Timestamp = new Byte[8];
    
    /// <summary>
    /// Key of the backing SavedReportSettings row. It is zero until a fetch or insert copies the
    /// stored id in through UpdateMetadataFromSavedReportSettings; GetIdValue,
    /// DataPortal_UpdateBody and DataPortal_DeleteSelf all read it.
    /// </summary>
    protected int _SavedReportSettingsId = default(int);
    
    // standard field for user making last edit; set by UpdateMetadataFromSavedReportSettings(SavedReportSettings)
    protected int _LastModUserId = default(int);

    // standard field for datetime of last edit; set by UpdateMetadataFromSavedReportSettings(SavedReportSettings)
    protected SmartDate _LastModDttm = new SmartDate();
    
    // editable field for determining whether this parameter set is automatically saved
    protected bool _IsAutoSave = default(bool);

    // editable field for determining whether this parameter set is saved with the report in landscape
    protected bool _IsLandscape = default(bool);
    
    /// <summary>
    /// Travels both as SavedReportSettings.Description and as a ReportDescription entry in the XML;
    /// assigning it through its property marks the description as manual.
    /// </summary>
    protected string _ReportDescription = string.Empty;
    
    // nonpersistent properties for filtering
    protected List<int> _FilterByOrderStatus = new List<int>();
    /// <summary>
    /// The DateRange filters start as fresh instances, but their setters accept any instance,
    /// including null, without comparing it to the current one.
    /// </summary>
    protected DateRange _FilterByInvoiceDate = new DateRange();
    protected DateRange _FilterByOrderDate = new DateRange();
    protected string _FilterBySoCustom1 = string.Empty;
    protected string _FilterBySoCustom2 = string.Empty;
    protected string _FilterBySoCustom3 = string.Empty;
    /// <summary>
    /// The nullable ID filters start with no value, and their setters compare with lifted int?
    /// equality.
    /// </summary>
    protected int? _FilterBySoLocationId = new System.Nullable<int>();
    protected int? _FilterBySoCustomerId = new System.Nullable<int>();
    protected string _FilterByCity = string.Empty;
    protected string _FilterByState = string.Empty;
    protected string _FilterByPostalCode = string.Empty;
    protected string _FilterByCountry = string.Empty;
    protected string _FilterByCustomerCustom1 = string.Empty;
    protected string _FilterByCustomerCustom2 = string.Empty;
    protected string _FilterByCustomerCustom3 = string.Empty;
    protected string _FilterByCustomerCustom4 = string.Empty;
    protected string _FilterByCustomerCustom5 = string.Empty;
    protected string _FilterByCustomerCustom6 = string.Empty;
    protected string _FilterByCustomerCustom7 = string.Empty;
    protected string _FilterByCustomerCustom8 = string.Empty;
    protected string _FilterByCustomerCustom9 = string.Empty;
    protected string _FilterByCustomerCustom10 = string.Empty;
    protected int? _FilterBySoPaymentTermsId = new System.Nullable<int>();
    protected string _FilterByPaymentMethod = string.Empty;
    protected DateRange _FilterByDatePaid = new DateRange();
    protected int? _FilterBySoOrderTaxCodeId = new System.Nullable<int>();
    protected int? _FilterBySoPricingSchemeId = new System.Nullable<int>();

    // editable field to contain the report title, which is set by class constructor by default
    //   and will be stored in the SavedReportSettings
    protected string _ReportTitle = string.Empty;

    // editable field for determining whether the report description is filled in manually
    // gets set by UpdateFromSavedReportSettings(SavedReportSettings) when the saved report is fetched
    protected bool _IsManualDescription = default(bool);

    /// <summary>
    /// Grouping choice kept as a plain integer; SetStaticDefaultValues sets it to 8, and it is
    /// stored only inside the XML.
    /// </summary>
    protected int _GroupBy = default(int);

    /// <summary>
    /// The first of three sort keys; SetStaticDefaultValues sets only this one, to 13, leaving the
    /// other two null, and all three go into the XML.
    /// </summary>
    protected int? _SortBy1 = new System.Nullable<int>();

    protected int? _SortBy2 = new System.Nullable<int>();

    protected int? _SortBy3 = new System.Nullable<int>();
    
    /// <summary>
    /// IDs of the search criteria shown; ToXml writes this list as its last entry, and its property
    /// raises no change notification.
    /// </summary>
    protected List<int> _ShownSearchCriteria = new List<int>();

    /// <summary>
    /// Saved through SavedReportSettings.ShowFullOptions rather than in the XML.
    /// </summary>
    protected bool _ShowFullOptions = false;

    /// <summary>
    /// Every Show flag starts true here, but SetStaticDefaultValues overwrites all 38 during
    /// construction. The Enable flags that pair with them keep these initial values, because no
    /// method here assigns them and ToXml does not write them.
    /// </summary>
    protected bool _ShowOrderNumber = true;
    protected bool _EnableShowOrderNumber = true;
    
    protected bool _ShowPONumber = true;
    protected bool _EnableShowPONumber = true;
    
    protected bool _ShowCustomerName = true;
    protected bool _EnableShowCustomerName = true;
    
    protected bool _ShowBillingAddress = true;
    protected bool _EnableShowBillingAddress = true;
    
    protected bool _ShowShippingAddress = true;
    protected bool _EnableShowShippingAddress = true;
    
    protected bool _ShowOrderStatus = true;
    protected bool _EnableShowOrderStatus = true;
    
    protected bool _ShowLocation = true;
    protected bool _EnableShowLocation = true;
    
    protected bool _ShowPaymentTerms = true;
    protected bool _EnableShowPaymentTerms = true;

    protected bool _ShowPaymentMethod = true;
    protected bool _EnableShowPaymentMethod = true;

    protected bool _ShowTaxingSchemeName = true;
    protected bool _EnableShowTaxingSchemeName = true;

    protected bool _ShowPricingSchemeName = true;
    protected bool _EnableShowPricingSchemeName = true;

    protected bool _ShowOrderDate = true;
    protected bool _EnableShowOrderDate = true;

    protected bool _ShowInvoicedDate = true;
    protected bool _EnableShowInvoicedDate = true;

    protected bool _ShowCombinedDate = true;
    protected bool _EnableShowCombinedDate = true;
    
    protected bool _ShowDatePaid = true;
    protected bool _EnableShowDatePaid = true;

    protected bool _ShowSoCustom1 = true;
    protected bool _EnableShowSoCustom1 = true;

    protected bool _ShowSoCustom2 = true;
    protected bool _EnableShowSoCustom2 = true;

    protected bool _ShowSoCustom3 = true;
    protected bool _EnableShowSoCustom3 = true;

    protected bool _ShowCustomerCustom1 = true;
    protected bool _EnableShowCustomerCustom1 = true;

    protected bool _ShowCustomerCustom2 = true;
    protected bool _EnableShowCustomerCustom2 = true;

    protected bool _ShowCustomerCustom3 = true;
    protected bool _EnableShowCustomerCustom3 = true;

    protected bool _ShowCustomerCustom4 = true;
    protected bool _EnableShowCustomerCustom4 = true;

    protected bool _ShowCustomerCustom5 = true;
    protected bool _EnableShowCustomerCustom5 = true;

    protected bool _ShowCustomerCustom6 = true;
    protected bool _EnableShowCustomerCustom6 = true;

    protected bool _ShowCustomerCustom7 = true;
    protected bool _EnableShowCustomerCustom7 = true;

    protected bool _ShowCustomerCustom8 = true;
    protected bool _EnableShowCustomerCustom8 = true;

    protected bool _ShowCustomerCustom9 = true;
    protected bool _EnableShowCustomerCustom9 = true;

    protected bool _ShowCustomerCustom10 = true;
    protected bool _EnableShowCustomerCustom10 = true;

    protected bool _ShowCuHSubtotal = true;
    protected bool _EnableShowCuHSubtotal = true;

    protected bool _ShowCuHExtra = true;
    protected bool _EnableShowCuHExtra = true;

    protected bool _ShowCuHTax = true;
    protected bool _EnableShowCuHTax = true;

    protected bool _ShowCuHTotal = true;
    protected bool _EnableShowCuHTotal = true;

    protected bool _ShowCuHPaid = true;
    protected bool _EnableShowCuHPaid = true;

    protected bool _ShowCuFSubtotal = true;
    protected bool _EnableShowCuFSubtotal = true;

    protected bool _ShowCuFExtra = true;
    protected bool _EnableShowCuFExtra = true;

    protected bool _ShowCuFTax = true;
    protected bool _EnableShowCuFTax = true;

    protected bool _ShowCuFTotal = true;
    protected bool _EnableShowCuFTotal = true;

    protected bool _ShowCuFPaid = true;
    protected bool _EnableShowCuFPaid = true;


    #endregion
    
    #region Properties
    
    /// <summary>
    /// DataObjectField(true, true) marks this as primary key and identity for data-bound controls;
    /// without a setter it changes only through the field.
    /// </summary>
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int SavedReportSettingsId {
      get { return _SavedReportSettingsId; }
    }
    

    
    /// <summary>
    /// Hands out the array itself, not a copy, so a caller that writes into it changes this
    /// object's bytes.
    /// </summary>
    public virtual Byte[] Timestamp {
      get { return _Timestamp; }
    }

    
    /// <summary>
    /// Set by GenDoBeforeSave from the session user and by the metadata copy from the stored
    /// record; UpdateReportSettings does not send it to the record and the XML does not hold it.
    /// </summary>
    public virtual int LastModUserId
    {
      get { return _LastModUserId; }
      // Assigning an equal value does nothing. A different value goes through PropertyHasChanged,
      // which in CSLA marks the object dirty, re-runs the property's rules and raises
      // PropertyChanged. The internal stamps bypass this by writing the field.
      set {
        if (_LastModUserId != value) {
          _LastModUserId = value;
          PropertyHasChanged("LastModUserId");

        }
      }
    }
    
    /// <summary>
    /// SmartDate compared with !=; it changes only here or through the metadata copy, and
    /// UpdateReportSettings never passes it to the record.
    /// </summary>
    public virtual SmartDate LastModDttm
    {
      get { return _LastModDttm; }
      set {
        if (_LastModDttm != value) {
          _LastModDttm = value;
          PropertyHasChanged("LastModDttm");

        }
      }
    }
    
    /// <summary>
    /// Copied to and from SavedReportSettings.IsAutoSave rather than written into the XML;
    /// SetStaticDefaultValues turns it on.
    /// </summary>
    public virtual bool IsAutoSave
    {
      get { return _IsAutoSave; }
      set {
        if (_IsAutoSave != value) {
          _IsAutoSave = value;
          PropertyHasChanged("IsAutoSave");

        }
      }
    }

    /// <summary>
    /// Like IsAutoSave, it travels as its own SavedReportSettings field; the default is portrait,
    /// false.
    /// </summary>
    public virtual bool IsLandscape
    {
      get { return _IsLandscape; }
      set {
        if (_IsLandscape != value) {
          _IsLandscape = value;
          PropertyHasChanged("IsLandscape");

        }
      }
    }

    public virtual string ReportDescription {
      get { return _ReportDescription; }
      // Null is stored as empty, so comparisons and the saved Description never see null. A real
      // change sets _IsManualDescription through the field, so only ReportDescription raises a
      // change notification, not IsManualDescription.
      set {
        if (value == null) value = string.Empty;
        if (_ReportDescription != value) {
          _ReportDescription = value;
          _IsManualDescription = true;
          PropertyHasChanged("ReportDescription");

        }
      }
    }

    /// <summary>
    /// The order matters: the ReportDescription setter marks the text manual, so the flag must be
    /// cleared afterwards, and swapping the two lines would leave it true. If newDescription equals
    /// the current text, the setter does nothing and the flag is still cleared.
    /// </summary>
    protected virtual void SetAutoDescription(string newDescription) {
      this.ReportDescription = newDescription;
      this.IsManualDescription = false;
    }

    #endregion

    #region Implemented Properties

    public virtual List<int> FilterByOrderStatus
    {
      // Returns the live list, so a caller that edits it changes this object's filter directly.
      get { return _FilterByOrderStatus; }
      // Compares references, not contents. Assigning a different list holding the same numbers
      // counts as a change, while adding to or removing from the current list in place raises
      // nothing. Changes go through NonPersistentPropertyHasChanged instead of PropertyHasChanged.
      set {
        if (_FilterByOrderStatus != value) {
          _FilterByOrderStatus = value;
          this.NonPersistentPropertyHasChanged("FilterByOrderStatus");
        }
      }
    }

    public virtual DateRange FilterByInvoiceDate
    {
      get { return _FilterByInvoiceDate; }
      // No equality check: every assignment notifies, even re-assigning the same range.
      set {
          _FilterByInvoiceDate = value;
          this.NonPersistentPropertyHasChanged("FilterByInvoiceDate");
      }
    }

    /// <summary>
    /// Same pattern as the invoice-date filter: unconditional assignment and notification.
    /// </summary>
    public virtual DateRange FilterByOrderDate
    {
      get { return _FilterByOrderDate; }
      set {
          _FilterByOrderDate = value;
          this.NonPersistentPropertyHasChanged("FilterByOrderDate");
      }
    }

    public virtual string FilterBySoCustom1
    {
      get { return _FilterBySoCustom1; }
      set {
        // Null is stored as empty, so assigning null while the filter is already empty raises no
        // change. Every string filter below follows this pattern.
        if (value == null) value = string.Empty;
        if (_FilterBySoCustom1 != value) {
          _FilterBySoCustom1 = value;
          this.NonPersistentPropertyHasChanged("FilterBySoCustom1");
        }
      }
    }

    public virtual string FilterBySoCustom2
    {
      get { return _FilterBySoCustom2; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterBySoCustom2 != value) {
          _FilterBySoCustom2 = value;
          this.NonPersistentPropertyHasChanged("FilterBySoCustom2");
        }
      }
    }

    public virtual string FilterBySoCustom3
    {
      get { return _FilterBySoCustom3; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterBySoCustom3 != value) {
          _FilterBySoCustom3 = value;
          this.NonPersistentPropertyHasChanged("FilterBySoCustom3");
        }
      }
    }

    public virtual int? FilterBySoLocationId
    {
      get { return _FilterBySoLocationId; }
      set {
        // Lifted equality treats two nulls as equal and null against any number as different. So
        // null to 5 or 5 to null notifies, while null to null and 5 to 5 do not.
        if (!(_FilterBySoLocationId == value)) { // for nullable properties
          _FilterBySoLocationId = value;
          this.NonPersistentPropertyHasChanged("FilterBySoLocationId");
        }
      }
    }

    /// <summary>
    /// Customer filter, using the same nullable comparison as the location filter above.
    /// </summary>
    public virtual int? FilterBySoCustomerId
    {
      get { return _FilterBySoCustomerId; }
      set {
        if (!(_FilterBySoCustomerId == value)) { // for nullable properties
          _FilterBySoCustomerId = value;
          this.NonPersistentPropertyHasChanged("FilterBySoCustomerId");
        }
      }
    }






    /// <summary>
    /// City, State, PostalCode and Country are free-text address filters using the null-to-empty
    /// pattern, each written to the XML under its own property name.
    /// </summary>
    public virtual string FilterByCity
    {
      get { return _FilterByCity; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCity != value) {
          _FilterByCity = value;
          this.NonPersistentPropertyHasChanged("FilterByCity");
        }
      }
    }

    public virtual string FilterByState
    {
      get { return _FilterByState; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByState != value) {
          _FilterByState = value;
          this.NonPersistentPropertyHasChanged("FilterByState");
        }
      }
    }

    /// <summary>
    /// An empty postal code is the value that a null assignment leaves behind.
    /// </summary>
    public virtual string FilterByPostalCode
    {
      get { return _FilterByPostalCode; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByPostalCode != value) {
          _FilterByPostalCode = value;
          this.NonPersistentPropertyHasChanged("FilterByPostalCode");
        }
      }
    }

    public virtual string FilterByCountry
    {
      get { return _FilterByCountry; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCountry != value) {
          _FilterByCountry = value;
          this.NonPersistentPropertyHasChanged("FilterByCountry");
        }
      }
    }

    /// <summary>
    /// Ten customer custom filters, numbered 1 to 10; each has its own field, notification name and
    /// XML entry with the same name.
    /// </summary>
    public virtual string FilterByCustomerCustom1
    {
      get { return _FilterByCustomerCustom1; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom1 != value) {
          _FilterByCustomerCustom1 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom1");
        }
      }
    }

    public virtual string FilterByCustomerCustom2
    {
      get { return _FilterByCustomerCustom2; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom2 != value) {
          _FilterByCustomerCustom2 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom2");
        }
      }
    }

    public virtual string FilterByCustomerCustom3
    {
      get { return _FilterByCustomerCustom3; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom3 != value) {
          _FilterByCustomerCustom3 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom3");
        }
      }
    }

    public virtual string FilterByCustomerCustom4
    {
      get { return _FilterByCustomerCustom4; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom4 != value) {
          _FilterByCustomerCustom4 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom4");
        }
      }
    }

    public virtual string FilterByCustomerCustom5
    {
      get { return _FilterByCustomerCustom5; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom5 != value) {
          _FilterByCustomerCustom5 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom5");
        }
      }
    }

    public virtual string FilterByCustomerCustom6
    {
      get { return _FilterByCustomerCustom6; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom6 != value) {
          _FilterByCustomerCustom6 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom6");
        }
      }
    }

    public virtual string FilterByCustomerCustom7
    {
      get { return _FilterByCustomerCustom7; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom7 != value) {
          _FilterByCustomerCustom7 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom7");
        }
      }
    }

    public virtual string FilterByCustomerCustom8
    {
      get { return _FilterByCustomerCustom8; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom8 != value) {
          _FilterByCustomerCustom8 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom8");
        }
      }
    }

    public virtual string FilterByCustomerCustom9
    {
      get { return _FilterByCustomerCustom9; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom9 != value) {
          _FilterByCustomerCustom9 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom9");
        }
      }
    }

    public virtual string FilterByCustomerCustom10
    {
      get { return _FilterByCustomerCustom10; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByCustomerCustom10 != value) {
          _FilterByCustomerCustom10 = value;
          this.NonPersistentPropertyHasChanged("FilterByCustomerCustom10");
        }
      }
    }



    /// <summary>
    /// Payment terms are filtered by nullable ID, while the payment method next to it is free text
    /// that turns null into empty.
    /// </summary>
    public virtual int? FilterBySoPaymentTermsId
    {
      get { return _FilterBySoPaymentTermsId; }
      set {
        if (!(_FilterBySoPaymentTermsId == value)) { // for nullable properties
          _FilterBySoPaymentTermsId = value;
          this.NonPersistentPropertyHasChanged("FilterBySoPaymentTermsId");
        }
      }
    }

    /// <summary>
    /// String filter; unlike the ID filters, it can never be null after assignment.
    /// </summary>
    public virtual string FilterByPaymentMethod
    {
      get { return _FilterByPaymentMethod; }
      set {
        if (value == null) value = string.Empty;
        if (_FilterByPaymentMethod != value) {
          _FilterByPaymentMethod = value;
          this.NonPersistentPropertyHasChanged("FilterByPaymentMethod");
        }
      }
    }

    /// <summary>
    /// Third DateRange filter, again assigned and notified without comparison.
    /// </summary>
    public virtual DateRange FilterByDatePaid
    {
      get { return _FilterByDatePaid; }
      set {
          _FilterByDatePaid = value;
          this.NonPersistentPropertyHasChanged("FilterByDatePaid");
      }
    }



    /// <summary>
    /// Tax code and pricing scheme are the last two nullable ID filters and the last two names in
    /// GetFilterByOptions.
    /// </summary>
    public virtual int? FilterBySoOrderTaxCodeId
    {
      get { return _FilterBySoOrderTaxCodeId; }
      set {
        if (!(_FilterBySoOrderTaxCodeId == value)) { // for nullable properties
          _FilterBySoOrderTaxCodeId = value;
          this.NonPersistentPropertyHasChanged("FilterBySoOrderTaxCodeId");
        }
      }
    }

    /// <summary>
    /// The last filter written by ToXml before the title entry.
    /// </summary>
    public virtual int? FilterBySoPricingSchemeId
    {
      get { return _FilterBySoPricingSchemeId; }
      set {
        if (!(_FilterBySoPricingSchemeId == value)) { // for nullable properties
          _FilterBySoPricingSchemeId = value;
          this.NonPersistentPropertyHasChanged("FilterBySoPricingSchemeId");
        }
      }
    }


    
    /// <summary>
    /// Defaults to the display text of EnumReports.Enum.SalesOrderSummary. It is saved as
    /// SavedReportSettings.Name and also as a ReportTitle entry in the XML.
    /// </summary>
    public virtual string ReportTitle
    {
      get { return _ReportTitle; }
      set {
        if (value == null) value = string.Empty;
        if (_ReportTitle != value) {
          _ReportTitle = value;
          this.NonPersistentPropertyHasChanged("ReportTitle");
        }
      }
    }

    /// <summary>
    /// Normally driven by the ReportDescription setter and by SetAutoDescription; assigning it
    /// directly lets a caller override either of them.
    /// </summary>
    public virtual bool IsManualDescription
    {
      get { return _IsManualDescription; }
      set {
        if (_IsManualDescription != value) {
          _IsManualDescription = value;
          this.NonPersistentPropertyHasChanged("IsManualDescription");
        }
      }
    }

    /// <summary>
    /// Notifies through the non-persistent path even though ToXml saves it.
    /// </summary>
    public virtual int GroupBy
    {
      get { return _GroupBy; }
      set {
        if (_GroupBy != value) {
          _GroupBy = value;
          this.NonPersistentPropertyHasChanged("GroupBy");
        }
      }
    }

    /// <summary>
    /// The three sort keys use the nullable comparison; assigning null clears a key, and clearing
    /// an already empty key notifies nothing.
    /// </summary>
    public virtual int? SortBy1
    {
      get { return _SortBy1; }
      set {
        if (!(_SortBy1 == value)) { // for nullable properties
          _SortBy1 = value;
          this.NonPersistentPropertyHasChanged("SortBy1");
        }
      }
    }
    
    /// <summary>
    /// Stays null after construction; only the first sort key gets a default.
    /// </summary>
    public virtual int? SortBy2
    {
      get { return _SortBy2; }
      set {
        if (!(_SortBy2 == value)) { // for nullable properties
          _SortBy2 = value;
          this.NonPersistentPropertyHasChanged("SortBy2");
        }
      }
    }

    public virtual int? SortBy3
    {
      get { return _SortBy3; }
      set {
        if (!(_SortBy3 == value)) { // for nullable properties
          _SortBy3 = value;
          this.NonPersistentPropertyHasChanged("SortBy3");
        }
      }
    }

    #endregion

    #region Non Persistent Properties

    /// <summary>
    /// Plain getter and setter with no null check and no notification, so replacing the list does
    /// not mark the object changed.
    /// </summary>
    public List<int> ShownSearchCriteria
    {
      get { return _ShownSearchCriteria; }
      set { _ShownSearchCriteria = value; }
    }

    /// <summary>
    /// Like ShownSearchCriteria, it raises no notification when assigned.
    /// </summary>
    public bool ShowFullOptions
    {
      get { return _ShowFullOptions; }
      set { _ShowFullOptions = value; }
    }


    #endregion

    #region Other Properties

    /// <summary>
    /// Returns a fresh list of 27 names on each call, in the same order ToXml writes the filter
    /// entries. Each string equals a filter property name in this class, so renaming a property
    /// without updating its string here breaks that match.
    /// </summary>
    public virtual List<string> GetFilterByOptions() {
      return new List<string> {
  "FilterByOrderStatus"
, "FilterByInvoiceDate"
, "FilterByOrderDate"
, "FilterBySoCustom1"
, "FilterBySoCustom2"
, "FilterBySoCustom3"
, "FilterBySoLocationId"
, "FilterBySoCustomerId"
, "FilterByCity"
, "FilterByState"
, "FilterByPostalCode"
, "FilterByCountry"
, "FilterByCustomerCustom1"
, "FilterByCustomerCustom2"
, "FilterByCustomerCustom3"
, "FilterByCustomerCustom4"
, "FilterByCustomerCustom5"
, "FilterByCustomerCustom6"
, "FilterByCustomerCustom7"
, "FilterByCustomerCustom8"
, "FilterByCustomerCustom9"
, "FilterByCustomerCustom10"
, "FilterBySoPaymentTermsId"
, "FilterByPaymentMethod"
, "FilterByDatePaid"
, "FilterBySoOrderTaxCodeId"
, "FilterBySoPricingSchemeId"
      };
    }

    /// <summary>
    /// Returns a new empty list on each call, so no filter is preselected unless a derived class
    /// overrides this.
    /// </summary>
    public virtual List<string> GetDefaultFilterByOptions() {
      List<string> result = new List<string>();
      return result;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Fills an existing SavedReportSettings without saving it. ReportType gets the literal that
    /// UpdateFromSavedReportSettings requires, and SoftwareVersion records
    /// InFlowConstants.SoftwareVersion at the time of the call. Data receives ToXml's output; in
    /// this class ToXml is called only here.
    /// </summary>
    public virtual void UpdateReportSettings(SavedReportSettings s){
      s.Name = this.ReportTitle;
      s.Description = this.ReportDescription;
      s.IsManualDescription = this.IsManualDescription;
      s.SoftwareVersion = InFlowConstants.SoftwareVersion;
      s.ReportType = "SalesOrderSummary";
      s.IsAutoSave = this.IsAutoSave;
      s.IsLandscape = this.IsLandscape;
      s.ShowFullOptions = this.ShowFullOptions;
      s.Data = this.ToXml();
    }

    /// <summary>
    /// A record of any other ReportType throws OperationException before anything is copied.
    /// Metadata is applied first and the XML second. The XML also carries ReportTitle,
    /// ReportDescription and IsManualDescription, so whatever the deserializer does with those
    /// entries happens after the metadata copy.
    /// </summary>
    public virtual void UpdateFromSavedReportSettings(SavedReportSettings s){
      if (s.ReportType != "SalesOrderSummary") {
        throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
      } else {
        UpdateMetadataFromSavedReportSettings(s);
        SavedReportSettingsDeserializer.FromXml(this, s.Data);
      }
    }

    // this method should only be called by UpdateFromSavedReportSettings and when inserting new report settings
    protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s) {
      // Writes fields directly, so no change notification runs, the copy does not mark the object
      // dirty, and setting the description does not turn the manual flag on. After an insert, this
      // copy is what gives the object its newly assigned SavedReportSettingsId.
      this._ReportTitle = s.Name;
      this._ReportDescription = s.Description;
      this._IsManualDescription = s.IsManualDescription;
      this._LastModUserId = s.LastModUserId;
      this._LastModDttm = s.LastModDttm;
      this._SavedReportSettingsId = s.SavedReportSettingsId;
      this._IsAutoSave = s.IsAutoSave;
      this._IsLandscape = s.IsLandscape;
      this._ShowFullOptions = s.ShowFullOptions;
    }

    /// <summary>
    /// Builds a new record through the SavedReportSettings factory and fills it from this object;
    /// nothing is stored until the caller saves the record, as DataPortal_InsertBody does.
    /// </summary>
    public virtual SavedReportSettings GetReportSettings() {
      SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
      this.UpdateReportSettings(s);
      return s;
    }

    public virtual string ToXml() {
      // Writes a SavedReportSettings root element with one child entry per option, in this order:
      // 27 filters, title, description, manual flag, grouping, three sort keys, 38 Show flags and
      // ShownSearchCriteria. The Enable flags, IsAutoSave, IsLandscape and ShowFullOptions are
      // left out; the last three travel as separate SavedReportSettings fields instead.
      using (System.IO.MemoryStream s = new System.IO.MemoryStream()){
        // With Encoding.UTF8 the writer emits a byte-order mark and declares utf-8. The
        // StreamReader below recognises the mark and drops it, so the returned string starts with
        // the XML declaration.
        System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(s, System.Text.Encoding.UTF8);
        xmlWriter.WriteStartDocument();
        xmlWriter.WriteStartElement("SavedReportSettings");
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByOrderStatus, "FilterByOrderStatus" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByInvoiceDate, "FilterByInvoiceDate" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByOrderDate, "FilterByOrderDate" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom1, "FilterBySoCustom1" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom2, "FilterBySoCustom2" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom3, "FilterBySoCustom3" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoLocationId, "FilterBySoLocationId" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustomerId, "FilterBySoCustomerId" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCity, "FilterByCity" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByState, "FilterByState" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPostalCode, "FilterByPostalCode" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCountry, "FilterByCountry" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom1, "FilterByCustomerCustom1" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom2, "FilterByCustomerCustom2" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom3, "FilterByCustomerCustom3" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom4, "FilterByCustomerCustom4" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom5, "FilterByCustomerCustom5" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom6, "FilterByCustomerCustom6" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom7, "FilterByCustomerCustom7" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom8, "FilterByCustomerCustom8" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom9, "FilterByCustomerCustom9" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCustomerCustom10, "FilterByCustomerCustom10" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoPaymentTermsId, "FilterBySoPaymentTermsId" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPaymentMethod, "FilterByPaymentMethod" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByDatePaid, "FilterByDatePaid" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoOrderTaxCodeId, "FilterBySoOrderTaxCodeId" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoPricingSchemeId, "FilterBySoPricingSchemeId" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderNumber, "ShowOrderNumber" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPONumber, "ShowPONumber" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerName, "ShowCustomerName" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowBillingAddress, "ShowBillingAddress" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowShippingAddress, "ShowShippingAddress" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderStatus, "ShowOrderStatus" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowLocation, "ShowLocation" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPaymentTerms, "ShowPaymentTerms" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPaymentMethod, "ShowPaymentMethod" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowTaxingSchemeName, "ShowTaxingSchemeName" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPricingSchemeName, "ShowPricingSchemeName" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderDate, "ShowOrderDate" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowInvoicedDate, "ShowInvoicedDate" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCombinedDate, "ShowCombinedDate" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowDatePaid, "ShowDatePaid" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSoCustom1, "ShowSoCustom1" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSoCustom2, "ShowSoCustom2" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSoCustom3, "ShowSoCustom3" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom1, "ShowCustomerCustom1" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom2, "ShowCustomerCustom2" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom3, "ShowCustomerCustom3" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom4, "ShowCustomerCustom4" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom5, "ShowCustomerCustom5" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom6, "ShowCustomerCustom6" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom7, "ShowCustomerCustom7" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom8, "ShowCustomerCustom8" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom9, "ShowCustomerCustom9" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerCustom10, "ShowCustomerCustom10" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHSubtotal, "ShowCuHSubtotal" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHExtra, "ShowCuHExtra" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHTax, "ShowCuHTax" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHTotal, "ShowCuHTotal" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHPaid, "ShowCuHPaid" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFSubtotal, "ShowCuFSubtotal" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFExtra, "ShowCuFExtra" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFTax, "ShowCuFTax" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFTotal, "ShowCuFTotal" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFPaid, "ShowCuFPaid" , xmlWriter);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria" , xmlWriter);
        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndDocument();
        // Moves the writer's buffered text into the MemoryStream; without it the reader could find
        // a truncated or empty document.
        xmlWriter.Flush();
        // Rewinds to the first byte, because writing left the position at the end and the reader
        // would otherwise read nothing.
        s.Position = 0;
        string result;
        // Disposing this reader also closes the MemoryStream. The outer using then disposes an
        // already closed stream, which MemoryStream accepts.
        using (System.IO.StreamReader textReader = new System.IO.StreamReader(s, System.Text.Encoding.UTF8)){
          result = textReader.ReadToEnd();
        }

        return result;

      }
    }
    #endregion

    #region Copy Values

    /// <summary>
    /// Attaches the handler from DoGetPropertyChangedEventHandler only when it is non-null; the
    /// default hook returns null, so nothing is attached. Both the constructor and OnDeserialized
    /// call this, so a derived handler is present on new objects and on deserialized copies, where
    /// the constructor does not run.
    /// </summary>
    protected virtual void AddPropertyChangedHandler() {
      System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
      if (handler != null) this.PropertyChanged += handler;
    }

    /// <summary>
    /// Hook for derived classes; returning null means no handler is attached.
    /// </summary>
    protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
      return null;
    }



    #endregion

    #region OnDeserialized
    
    /// <summary>
    /// Deserialization skips the constructor, so this restores the derived handler on copies made
    /// by Clone or sent across the data portal.
    /// </summary>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context) {
      AddPropertyChangedHandler();
    }
    #region Authorization Rules
    /// <summary>
    /// No property-level authorization rules are registered, and the four object-level checks below
    /// all return true, so any caller may create, fetch, edit or delete.
    /// </summary>
    protected override void AddAuthorizationRules() {
    }
    public virtual bool CanAddObject() {
      return true;
    }
    public virtual bool CanGetObject() {
      return true;
    }
    public virtual bool CanDeleteObject() {
      return true;
    }
    public virtual bool CanEditObject() {
      return true;
    }
    #endregion

    #region Constructor
    /// <summary>
    /// Defaults go through the property setters before the handler is attached, so a derived
    /// PropertyChanged handler never sees them being set. CheckRules then evaluates the rules once
    /// against those defaults.
    /// </summary>
    protected GenReportSalesOrderSummaryParam() {
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      this.ValidationRules.CheckRules();
    }
    #region IReportParam Members

    /// <summary>
    /// CSLA's Clone copies the object graph by serialization, so the copy gets its handler back
    /// through OnDeserialized rather than through the constructor.
    /// </summary>
    public IReportParam CloneReportParam() {
      return this.Clone();
    }

    #endregion
    #endregion

    #region Save Override

    /// <summary>
    /// GenDoBeforeSave runs on this instance, but GenDoAfterSave runs on the object that base.Save
    /// returns, which may be a different instance; callers must continue with the return value. A
    /// ValidationException gets this object attached under Data["BusinessObject"] and is rethrown
    /// with a bare throw, so its stack trace is kept.
    /// </summary>
    public override ReportSalesOrderSummaryParam Save() {
      GenDoBeforeSave();
      try {
        ReportSalesOrderSummaryParam result = base.Save();
        result.GenDoAfterSave();
        return result;
      } catch (Csla.Validation.ValidationException e) {
        // Only ValidationException is caught; every other exception from the save passes through
        // unchanged.
        e.Data["BusinessObject"] = this;
        throw;
      }
    }

    #endregion
    #region IReportParam Members

    /// <summary>
    /// Callers should replace their reference with the returned object, as with Save.
    /// </summary>
    public IReportParam SaveReportParam() {
      return this.Save();
    }

    #endregion

    #region Before/After Save

    /// <summary>
    /// THIS IS AUTOGENERATED CODE. CHANGES WILL BE OVERWRITTEN
    /// </summary>
    internal virtual void GenDoBeforeSave() {
      // Written to the field, so the stamp raises no notification. It happens before DoBeforeSave,
      // so an override already sees CurrentSession.LoggedInUserId. After an insert or update,
      // UpdateMetadataFromSavedReportSettings replaces it with the value the stored record
      // carries.
      this._LastModUserId = CurrentSession.LoggedInUserId;
      DoBeforeSave();
    }

    /// <summary>
    /// THIS IS AUTOGENERATED CODE. CHANGES WILL BE OVERWRITTEN
    /// </summary>
    internal virtual void GenDoAfterSave() {
      // Only forwards to DoAfterSave; Save calls it on the returned instance.
      DoAfterSave();
    }

    /// <summary>
    /// Empty hooks for derived classes. DoBeforeSave runs after the user stamp, and DoAfterSave
    /// runs after a save that threw nothing.
    /// </summary>
    internal virtual void DoBeforeSave() { }
    internal virtual void DoAfterSave() { }
    #endregion


    #region Dataset
    #endregion
    /// <summary>
    /// Empty hook for derived classes.
    /// </summary>
    public virtual void UpdateDataAfterLoading() {
      // Ex: Derived class can override this method if it wants to process data after loading.
    }
    #region BrokenRules

    /// <summary>
    /// Copies the current broken rules into a new list, so callers can keep or edit it without
    /// touching BrokenRulesCollection.
    /// </summary>
    public virtual List<BrokenRule> GetFullBrokenRules() {
      List<BrokenRule> result = new List<BrokenRule>();
      result.AddRange(this.BrokenRulesCollection);
      return result;
    }

    #endregion

    #region Object Authorization

    /// <summary>
    /// Registers no validation rules, so unless a derived class overrides this, the rule checks in
    /// the constructor, in create and in fetch find nothing broken.
    /// </summary>
    protected override void AddBusinessRules() {
	  	}

    #endregion

		protected virtual void SetStaticDefaultValues() {
			// Written to the field, so the title raises no notification. Each line after this goes
			// through a setter and does notify, before any handler is attached.
			this._ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.SalesOrderSummary);
			// With these values, GetShownColumns returns 1, 3, 6, 15, 29, 30, 31, 32: order
			// number, customer name, order status, date paid, and the four CuH columns other than
			// paid.
			this.ShowOrderNumber = true;
			this.ShowPONumber = false;
			this.ShowCustomerName = true;
			this.ShowBillingAddress = false;
			this.ShowShippingAddress = false;
			this.ShowOrderStatus = true;
			this.ShowLocation = false;
			this.ShowPaymentTerms = false;
			this.ShowPaymentMethod = false;
			this.ShowTaxingSchemeName = false;
			this.ShowPricingSchemeName = false;
			this.ShowOrderDate = false;
			this.ShowInvoicedDate = false;
			this.ShowCombinedDate = false;
			this.ShowDatePaid = true;
			this.ShowSoCustom1 = false;
			this.ShowSoCustom2 = false;
			this.ShowSoCustom3 = false;
			this.ShowCustomerCustom1 = false;
			this.ShowCustomerCustom2 = false;
			this.ShowCustomerCustom3 = false;
			this.ShowCustomerCustom4 = false;
			this.ShowCustomerCustom5 = false;
			this.ShowCustomerCustom6 = false;
			this.ShowCustomerCustom7 = false;
			this.ShowCustomerCustom8 = false;
			this.ShowCustomerCustom9 = false;
			this.ShowCustomerCustom10 = false;
			this.ShowCuHSubtotal = true;
			this.ShowCuHExtra = true;
			this.ShowCuHTax = true;
			this.ShowCuHTotal = true;
			this.ShowCuHPaid = false;
			this.ShowCuFSubtotal = false;
			this.ShowCuFExtra = false;
			this.ShowCuFTax = false;
			this.ShowCuFTotal = false;
			this.ShowCuFPaid = false;
			// GroupBy 8 and SortBy1 13 are stored exactly as given, while SortBy2 and SortBy3 stay
			// null.
			this.GroupBy = 8;
			this.SortBy1 = 13;
			// Auto-save on, landscape off and the full options hidden by default; these three go
			// to the record as separate fields, not into the XML.
			this.IsAutoSave = true;
			this.IsLandscape = false;
			this.ShowFullOptions = false;
		}

    /// <summary>
    /// CSLA uses this id for identity, so every unsaved instance reports 0 until the metadata copy
    /// brings in a stored id.
    /// </summary>
    protected override object GetIdValue()
    {
      return _SavedReportSettingsId;
    }

    #region ShowOrderNumber Property

    /// <summary>
    /// Column 1 in UpdateShownColumns and GetShownColumns. Unlike the filter properties, every Show
    /// and Enable property notifies through PropertyHasChanged, so toggling a column marks the
    /// object dirty.
    /// </summary>
    public bool ShowOrderNumber {
      get { return _ShowOrderNumber; }
      set {
        if (_ShowOrderNumber != value) {
          _ShowOrderNumber = value;
          PropertyHasChanged("ShowOrderNumber");
        }
      }
    }

    /// <summary>
    /// ToXml does not write this flag and no method here sets it, so it is true on every new or
    /// freshly loaded object unless a caller changes it. The other Enable properties behave the
    /// same way.
    /// </summary>
    public bool EnableShowOrderNumber {
      get { return _EnableShowOrderNumber; }
      set {
        if (_EnableShowOrderNumber != value) {
          _EnableShowOrderNumber = value;
          PropertyHasChanged("EnableShowOrderNumber");
        }
      }
    }

    #endregion

    #region ShowPONumber Property

    /// <summary>
    /// Column 2; SetStaticDefaultValues turns it off.
    /// </summary>
    public bool ShowPONumber {
      get { return _ShowPONumber; }
      set {
        if (_ShowPONumber != value) {
          _ShowPONumber = value;
          PropertyHasChanged("ShowPONumber");
        }
      }
    }

    public bool EnableShowPONumber {
      get { return _EnableShowPONumber; }
      set {
        if (_EnableShowPONumber != value) {
          _EnableShowPONumber = value;
          PropertyHasChanged("EnableShowPONumber");
        }
      }
    }

    #endregion

    #region ShowCustomerName Property

    public bool ShowCustomerName {
      get { return _ShowCustomerName; }
      set {
        if (_ShowCustomerName != value) {
          _ShowCustomerName = value;
          PropertyHasChanged("ShowCustomerName");
        }
      }
    }

    public bool EnableShowCustomerName {
      get { return _EnableShowCustomerName; }
      set {
        if (_EnableShowCustomerName != value) {
          _EnableShowCustomerName = value;
          PropertyHasChanged("EnableShowCustomerName");
        }
      }
    }

    #endregion

    #region ShowBillingAddress Property

    /// <summary>
    /// Column 4; the billing and shipping addresses, columns 4 and 5, both start hidden.
    /// </summary>
    public bool ShowBillingAddress {
      get { return _ShowBillingAddress; }
      set {
        if (_ShowBillingAddress != value) {
          _ShowBillingAddress = value;
          PropertyHasChanged("ShowBillingAddress");
        }
      }
    }

    public bool EnableShowBillingAddress {
      get { return _EnableShowBillingAddress; }
      set {
        if (_EnableShowBillingAddress != value) {
          _EnableShowBillingAddress = value;
          PropertyHasChanged("EnableShowBillingAddress");
        }
      }
    }

    #endregion

    #region ShowShippingAddress Property

    public bool ShowShippingAddress {
      get { return _ShowShippingAddress; }
      set {
        if (_ShowShippingAddress != value) {
          _ShowShippingAddress = value;
          PropertyHasChanged("ShowShippingAddress");
        }
      }
    }

    public bool EnableShowShippingAddress {
      get { return _EnableShowShippingAddress; }
      set {
        if (_EnableShowShippingAddress != value) {
          _EnableShowShippingAddress = value;
          PropertyHasChanged("EnableShowShippingAddress");
        }
      }
    }

    #endregion

    #region ShowOrderStatus Property

    /// <summary>
    /// Column 6; one of the four non-total columns shown by default.
    /// </summary>
    public bool ShowOrderStatus {
      get { return _ShowOrderStatus; }
      set {
        if (_ShowOrderStatus != value) {
          _ShowOrderStatus = value;
          PropertyHasChanged("ShowOrderStatus");
        }
      }
    }

    public bool EnableShowOrderStatus {
      get { return _EnableShowOrderStatus; }
      set {
        if (_EnableShowOrderStatus != value) {
          _EnableShowOrderStatus = value;
          PropertyHasChanged("EnableShowOrderStatus");
        }
      }
    }

    #endregion

    #region ShowLocation Property

    public bool ShowLocation {
      get { return _ShowLocation; }
      set {
        if (_ShowLocation != value) {
          _ShowLocation = value;
          PropertyHasChanged("ShowLocation");
        }
      }
    }

    public bool EnableShowLocation {
      get { return _EnableShowLocation; }
      set {
        if (_EnableShowLocation != value) {
          _EnableShowLocation = value;
          PropertyHasChanged("EnableShowLocation");
        }
      }
    }

    #endregion

    #region ShowPaymentTerms Property

    public bool ShowPaymentTerms {
      get { return _ShowPaymentTerms; }
      set {
        if (_ShowPaymentTerms != value) {
          _ShowPaymentTerms = value;
          PropertyHasChanged("ShowPaymentTerms");
        }
      }
    }

    public bool EnableShowPaymentTerms {
      get { return _EnableShowPaymentTerms; }
      set {
        if (_EnableShowPaymentTerms != value) {
          _EnableShowPaymentTerms = value;
          PropertyHasChanged("EnableShowPaymentTerms");
        }
      }
    }

    #endregion

    #region ShowPaymentMethod Property

    public bool ShowPaymentMethod {
      get { return _ShowPaymentMethod; }
      set {
        if (_ShowPaymentMethod != value) {
          _ShowPaymentMethod = value;
          PropertyHasChanged("ShowPaymentMethod");
        }
      }
    }

    public bool EnableShowPaymentMethod {
      get { return _EnableShowPaymentMethod; }
      set {
        if (_EnableShowPaymentMethod != value) {
          _EnableShowPaymentMethod = value;
          PropertyHasChanged("EnableShowPaymentMethod");
        }
      }
    }

    #endregion

    #region ShowTaxingSchemeName Property

    public bool ShowTaxingSchemeName {
      get { return _ShowTaxingSchemeName; }
      set {
        if (_ShowTaxingSchemeName != value) {
          _ShowTaxingSchemeName = value;
          PropertyHasChanged("ShowTaxingSchemeName");
        }
      }
    }

    public bool EnableShowTaxingSchemeName {
      get { return _EnableShowTaxingSchemeName; }
      set {
        if (_EnableShowTaxingSchemeName != value) {
          _EnableShowTaxingSchemeName = value;
          PropertyHasChanged("EnableShowTaxingSchemeName");
        }
      }
    }

    #endregion

    #region ShowPricingSchemeName Property

    public bool ShowPricingSchemeName {
      get { return _ShowPricingSchemeName; }
      set {
        if (_ShowPricingSchemeName != value) {
          _ShowPricingSchemeName = value;
          PropertyHasChanged("ShowPricingSchemeName");
        }
      }
    }

    public bool EnableShowPricingSchemeName {
      get { return _EnableShowPricingSchemeName; }
      set {
        if (_EnableShowPricingSchemeName != value) {
          _EnableShowPricingSchemeName = value;
          PropertyHasChanged("EnableShowPricingSchemeName");
        }
      }
    }

    #endregion

    #region ShowOrderDate Property

    /// <summary>
    /// Columns 12, 13 and 14 are the order, invoiced and combined dates, and all three start
    /// hidden.
    /// </summary>
    public bool ShowOrderDate {
      get { return _ShowOrderDate; }
      set {
        if (_ShowOrderDate != value) {
          _ShowOrderDate = value;
          PropertyHasChanged("ShowOrderDate");
        }
      }
    }

    public bool EnableShowOrderDate {
      get { return _EnableShowOrderDate; }
      set {
        if (_EnableShowOrderDate != value) {
          _EnableShowOrderDate = value;
          PropertyHasChanged("EnableShowOrderDate");
        }
      }
    }

    #endregion

    #region ShowInvoicedDate Property

    public bool ShowInvoicedDate {
      get { return _ShowInvoicedDate; }
      set {
        if (_ShowInvoicedDate != value) {
          _ShowInvoicedDate = value;
          PropertyHasChanged("ShowInvoicedDate");
        }
      }
    }

    public bool EnableShowInvoicedDate {
      get { return _EnableShowInvoicedDate; }
      set {
        if (_EnableShowInvoicedDate != value) {
          _EnableShowInvoicedDate = value;
          PropertyHasChanged("EnableShowInvoicedDate");
        }
      }
    }

    #endregion

    #region ShowCombinedDate Property

    public bool ShowCombinedDate {
      get { return _ShowCombinedDate; }
      set {
        if (_ShowCombinedDate != value) {
          _ShowCombinedDate = value;
          PropertyHasChanged("ShowCombinedDate");
        }
      }
    }

    public bool EnableShowCombinedDate {
      get { return _EnableShowCombinedDate; }
      set {
        if (_EnableShowCombinedDate != value) {
          _EnableShowCombinedDate = value;
          PropertyHasChanged("EnableShowCombinedDate");
        }
      }
    }

    #endregion

    #region ShowDatePaid Property

    /// <summary>
    /// Column 15; the only date column shown by default.
    /// </summary>
    public bool ShowDatePaid {
      get { return _ShowDatePaid; }
      set {
        if (_ShowDatePaid != value) {
          _ShowDatePaid = value;
          PropertyHasChanged("ShowDatePaid");
        }
      }
    }

    public bool EnableShowDatePaid {
      get { return _EnableShowDatePaid; }
      set {
        if (_EnableShowDatePaid != value) {
          _EnableShowDatePaid = value;
          PropertyHasChanged("EnableShowDatePaid");
        }
      }
    }

    #endregion

    #region ShowSoCustom1 Property

    /// <summary>
    /// Columns 16 to 18 are the three sales-order custom fields, all hidden by default.
    /// </summary>
    public bool ShowSoCustom1 {
      get { return _ShowSoCustom1; }
      set {
        if (_ShowSoCustom1 != value) {
          _ShowSoCustom1 = value;
          PropertyHasChanged("ShowSoCustom1");
        }
      }
    }

    public bool EnableShowSoCustom1 {
      get { return _EnableShowSoCustom1; }
      set {
        if (_EnableShowSoCustom1 != value) {
          _EnableShowSoCustom1 = value;
          PropertyHasChanged("EnableShowSoCustom1");
        }
      }
    }

    #endregion

    #region ShowSoCustom2 Property

    public bool ShowSoCustom2 {
      get { return _ShowSoCustom2; }
      set {
        if (_ShowSoCustom2 != value) {
          _ShowSoCustom2 = value;
          PropertyHasChanged("ShowSoCustom2");
        }
      }
    }

    public bool EnableShowSoCustom2 {
      get { return _EnableShowSoCustom2; }
      set {
        if (_EnableShowSoCustom2 != value) {
          _EnableShowSoCustom2 = value;
          PropertyHasChanged("EnableShowSoCustom2");
        }
      }
    }

    #endregion

    #region ShowSoCustom3 Property

    public bool ShowSoCustom3 {
      get { return _ShowSoCustom3; }
      set {
        if (_ShowSoCustom3 != value) {
          _ShowSoCustom3 = value;
          PropertyHasChanged("ShowSoCustom3");
        }
      }
    }

    public bool EnableShowSoCustom3 {
      get { return _EnableShowSoCustom3; }
      set {
        if (_EnableShowSoCustom3 != value) {
          _EnableShowSoCustom3 = value;
          PropertyHasChanged("EnableShowSoCustom3");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom1 Property

    /// <summary>
    /// Columns 19 to 28 are the ten customer custom fields, in the same numeric order as their
    /// names, all hidden by default.
    /// </summary>
    public bool ShowCustomerCustom1 {
      get { return _ShowCustomerCustom1; }
      set {
        if (_ShowCustomerCustom1 != value) {
          _ShowCustomerCustom1 = value;
          PropertyHasChanged("ShowCustomerCustom1");
        }
      }
    }

    public bool EnableShowCustomerCustom1 {
      get { return _EnableShowCustomerCustom1; }
      set {
        if (_EnableShowCustomerCustom1 != value) {
          _EnableShowCustomerCustom1 = value;
          PropertyHasChanged("EnableShowCustomerCustom1");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom2 Property

    public bool ShowCustomerCustom2 {
      get { return _ShowCustomerCustom2; }
      set {
        if (_ShowCustomerCustom2 != value) {
          _ShowCustomerCustom2 = value;
          PropertyHasChanged("ShowCustomerCustom2");
        }
      }
    }

    public bool EnableShowCustomerCustom2 {
      get { return _EnableShowCustomerCustom2; }
      set {
        if (_EnableShowCustomerCustom2 != value) {
          _EnableShowCustomerCustom2 = value;
          PropertyHasChanged("EnableShowCustomerCustom2");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom3 Property

    public bool ShowCustomerCustom3 {
      get { return _ShowCustomerCustom3; }
      set {
        if (_ShowCustomerCustom3 != value) {
          _ShowCustomerCustom3 = value;
          PropertyHasChanged("ShowCustomerCustom3");
        }
      }
    }

    public bool EnableShowCustomerCustom3 {
      get { return _EnableShowCustomerCustom3; }
      set {
        if (_EnableShowCustomerCustom3 != value) {
          _EnableShowCustomerCustom3 = value;
          PropertyHasChanged("EnableShowCustomerCustom3");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom4 Property

    public bool ShowCustomerCustom4 {
      get { return _ShowCustomerCustom4; }
      set {
        if (_ShowCustomerCustom4 != value) {
          _ShowCustomerCustom4 = value;
          PropertyHasChanged("ShowCustomerCustom4");
        }
      }
    }

    public bool EnableShowCustomerCustom4 {
      get { return _EnableShowCustomerCustom4; }
      set {
        if (_EnableShowCustomerCustom4 != value) {
          _EnableShowCustomerCustom4 = value;
          PropertyHasChanged("EnableShowCustomerCustom4");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom5 Property

    public bool ShowCustomerCustom5 {
      get { return _ShowCustomerCustom5; }
      set {
        if (_ShowCustomerCustom5 != value) {
          _ShowCustomerCustom5 = value;
          PropertyHasChanged("ShowCustomerCustom5");
        }
      }
    }

    public bool EnableShowCustomerCustom5 {
      get { return _EnableShowCustomerCustom5; }
      set {
        if (_EnableShowCustomerCustom5 != value) {
          _EnableShowCustomerCustom5 = value;
          PropertyHasChanged("EnableShowCustomerCustom5");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom6 Property

    public bool ShowCustomerCustom6 {
      get { return _ShowCustomerCustom6; }
      set {
        if (_ShowCustomerCustom6 != value) {
          _ShowCustomerCustom6 = value;
          PropertyHasChanged("ShowCustomerCustom6");
        }
      }
    }

    public bool EnableShowCustomerCustom6 {
      get { return _EnableShowCustomerCustom6; }
      set {
        if (_EnableShowCustomerCustom6 != value) {
          _EnableShowCustomerCustom6 = value;
          PropertyHasChanged("EnableShowCustomerCustom6");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom7 Property

    public bool ShowCustomerCustom7 {
      get { return _ShowCustomerCustom7; }
      set {
        if (_ShowCustomerCustom7 != value) {
          _ShowCustomerCustom7 = value;
          PropertyHasChanged("ShowCustomerCustom7");
        }
      }
    }

    public bool EnableShowCustomerCustom7 {
      get { return _EnableShowCustomerCustom7; }
      set {
        if (_EnableShowCustomerCustom7 != value) {
          _EnableShowCustomerCustom7 = value;
          PropertyHasChanged("EnableShowCustomerCustom7");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom8 Property

    public bool ShowCustomerCustom8 {
      get { return _ShowCustomerCustom8; }
      set {
        if (_ShowCustomerCustom8 != value) {
          _ShowCustomerCustom8 = value;
          PropertyHasChanged("ShowCustomerCustom8");
        }
      }
    }

    public bool EnableShowCustomerCustom8 {
      get { return _EnableShowCustomerCustom8; }
      set {
        if (_EnableShowCustomerCustom8 != value) {
          _EnableShowCustomerCustom8 = value;
          PropertyHasChanged("EnableShowCustomerCustom8");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom9 Property

    public bool ShowCustomerCustom9 {
      get { return _ShowCustomerCustom9; }
      set {
        if (_ShowCustomerCustom9 != value) {
          _ShowCustomerCustom9 = value;
          PropertyHasChanged("ShowCustomerCustom9");
        }
      }
    }

    public bool EnableShowCustomerCustom9 {
      get { return _EnableShowCustomerCustom9; }
      set {
        if (_EnableShowCustomerCustom9 != value) {
          _EnableShowCustomerCustom9 = value;
          PropertyHasChanged("EnableShowCustomerCustom9");
        }
      }
    }

    #endregion

    #region ShowCustomerCustom10 Property

    public bool ShowCustomerCustom10 {
      get { return _ShowCustomerCustom10; }
      set {
        if (_ShowCustomerCustom10 != value) {
          _ShowCustomerCustom10 = value;
          PropertyHasChanged("ShowCustomerCustom10");
        }
      }
    }

    public bool EnableShowCustomerCustom10 {
      get { return _EnableShowCustomerCustom10; }
      set {
        if (_EnableShowCustomerCustom10 != value) {
          _EnableShowCustomerCustom10 = value;
          PropertyHasChanged("EnableShowCustomerCustom10");
        }
      }
    }

    #endregion

    #region ShowCuHSubtotal Property

    /// <summary>
    /// Columns 29 to 33 form the CuH group of subtotal, extra, tax, total and paid; the first four
    /// start shown and paid starts hidden.
    /// </summary>
    public bool ShowCuHSubtotal {
      get { return _ShowCuHSubtotal; }
      set {
        if (_ShowCuHSubtotal != value) {
          _ShowCuHSubtotal = value;
          PropertyHasChanged("ShowCuHSubtotal");
        }
      }
    }

    /// <summary>
    /// Like every Enable flag, it keeps its initial true value regardless of the matching Show
    /// flag.
    /// </summary>
    public bool EnableShowCuHSubtotal {
      get { return _EnableShowCuHSubtotal; }
      set {
        if (_EnableShowCuHSubtotal != value) {
          _EnableShowCuHSubtotal = value;
          PropertyHasChanged("EnableShowCuHSubtotal");
        }
      }
    }

    #endregion

    #region ShowCuHExtra Property

    public bool ShowCuHExtra {
      get { return _ShowCuHExtra; }
      set {
        if (_ShowCuHExtra != value) {
          _ShowCuHExtra = value;
          PropertyHasChanged("ShowCuHExtra");
        }
      }
    }

    public bool EnableShowCuHExtra {
      get { return _EnableShowCuHExtra; }
      set {
        if (_EnableShowCuHExtra != value) {
          _EnableShowCuHExtra = value;
          PropertyHasChanged("EnableShowCuHExtra");
        }
      }
    }

    #endregion

    #region ShowCuHTax Property

    public bool ShowCuHTax {
      get { return _ShowCuHTax; }
      set {
        if (_ShowCuHTax != value) {
          _ShowCuHTax = value;
          PropertyHasChanged("ShowCuHTax");
        }
      }
    }

    public bool EnableShowCuHTax {
      get { return _EnableShowCuHTax; }
      set {
        if (_EnableShowCuHTax != value) {
          _EnableShowCuHTax = value;
          PropertyHasChanged("EnableShowCuHTax");
        }
      }
    }

    #endregion

    #region ShowCuHTotal Property

    public bool ShowCuHTotal {
      get { return _ShowCuHTotal; }
      set {
        if (_ShowCuHTotal != value) {
          _ShowCuHTotal = value;
          PropertyHasChanged("ShowCuHTotal");
        }
      }
    }

    public bool EnableShowCuHTotal {
      get { return _EnableShowCuHTotal; }
      set {
        if (_EnableShowCuHTotal != value) {
          _EnableShowCuHTotal = value;
          PropertyHasChanged("EnableShowCuHTotal");
        }
      }
    }

    #endregion

    #region ShowCuHPaid Property

    public bool ShowCuHPaid {
      get { return _ShowCuHPaid; }
      set {
        if (_ShowCuHPaid != value) {
          _ShowCuHPaid = value;
          PropertyHasChanged("ShowCuHPaid");
        }
      }
    }

    public bool EnableShowCuHPaid {
      get { return _EnableShowCuHPaid; }
      set {
        if (_EnableShowCuHPaid != value) {
          _EnableShowCuHPaid = value;
          PropertyHasChanged("EnableShowCuHPaid");
        }
      }
    }

    #endregion

    #region ShowCuFSubtotal Property

    /// <summary>
    /// Columns 34 to 38 form the CuF group, in the same order as the CuH group, and all five start
    /// hidden.
    /// </summary>
    public bool ShowCuFSubtotal {
      get { return _ShowCuFSubtotal; }
      set {
        if (_ShowCuFSubtotal != value) {
          _ShowCuFSubtotal = value;
          PropertyHasChanged("ShowCuFSubtotal");
        }
      }
    }

    public bool EnableShowCuFSubtotal {
      get { return _EnableShowCuFSubtotal; }
      set {
        if (_EnableShowCuFSubtotal != value) {
          _EnableShowCuFSubtotal = value;
          PropertyHasChanged("EnableShowCuFSubtotal");
        }
      }
    }

    #endregion

    #region ShowCuFExtra Property

    public bool ShowCuFExtra {
      get { return _ShowCuFExtra; }
      set {
        if (_ShowCuFExtra != value) {
          _ShowCuFExtra = value;
          PropertyHasChanged("ShowCuFExtra");
        }
      }
    }

    public bool EnableShowCuFExtra {
      get { return _EnableShowCuFExtra; }
      set {
        if (_EnableShowCuFExtra != value) {
          _EnableShowCuFExtra = value;
          PropertyHasChanged("EnableShowCuFExtra");
        }
      }
    }

    #endregion

    #region ShowCuFTax Property

    public bool ShowCuFTax {
      get { return _ShowCuFTax; }
      set {
        if (_ShowCuFTax != value) {
          _ShowCuFTax = value;
          PropertyHasChanged("ShowCuFTax");
        }
      }
    }

    public bool EnableShowCuFTax {
      get { return _EnableShowCuFTax; }
      set {
        if (_EnableShowCuFTax != value) {
          _EnableShowCuFTax = value;
          PropertyHasChanged("EnableShowCuFTax");
        }
      }
    }

    #endregion

    #region ShowCuFTotal Property

    public bool ShowCuFTotal {
      get { return _ShowCuFTotal; }
      set {
        if (_ShowCuFTotal != value) {
          _ShowCuFTotal = value;
          PropertyHasChanged("ShowCuFTotal");
        }
      }
    }

    public bool EnableShowCuFTotal {
      get { return _EnableShowCuFTotal; }
      set {
        if (_EnableShowCuFTotal != value) {
          _EnableShowCuFTotal = value;
          PropertyHasChanged("EnableShowCuFTotal");
        }
      }
    }

    #endregion

    #region ShowCuFPaid Property

    /// <summary>
    /// Column 38, the highest ID; UpdateShownColumns ignores anything above it.
    /// </summary>
    public bool ShowCuFPaid {
      get { return _ShowCuFPaid; }
      set {
        if (_ShowCuFPaid != value) {
          _ShowCuFPaid = value;
          PropertyHasChanged("ShowCuFPaid");
        }
      }
    }

    public bool EnableShowCuFPaid {
      get { return _EnableShowCuFPaid; }
      set {
        if (_EnableShowCuFPaid != value) {
          _EnableShowCuFPaid = value;
          PropertyHasChanged("EnableShowCuFPaid");
        }
      }
    }

    #endregion

    /// <summary>
    /// Rebuilds all 38 flags from the list: an ID present turns its column on and a missing ID
    /// turns it off, so the list replaces the selection rather than adding to it. Duplicates and
    /// IDs outside 1 to 38 have no effect, and a null list throws on the first Contains. Example:
    /// [15, 3, 3, 40] leaves only ShowCustomerName and ShowDatePaid on.
    /// </summary>
    public void UpdateShownColumns(List<int> selectedColumns) {
      this.ShowOrderNumber = selectedColumns.Contains(1);
      this.ShowPONumber = selectedColumns.Contains(2);
      this.ShowCustomerName = selectedColumns.Contains(3);
      this.ShowBillingAddress = selectedColumns.Contains(4);
      this.ShowShippingAddress = selectedColumns.Contains(5);
      this.ShowOrderStatus = selectedColumns.Contains(6);
      this.ShowLocation = selectedColumns.Contains(7);
      this.ShowPaymentTerms = selectedColumns.Contains(8);
      this.ShowPaymentMethod = selectedColumns.Contains(9);
      this.ShowTaxingSchemeName = selectedColumns.Contains(10);
      this.ShowPricingSchemeName = selectedColumns.Contains(11);
      this.ShowOrderDate = selectedColumns.Contains(12);
      this.ShowInvoicedDate = selectedColumns.Contains(13);
      this.ShowCombinedDate = selectedColumns.Contains(14);
      this.ShowDatePaid = selectedColumns.Contains(15);
      this.ShowSoCustom1 = selectedColumns.Contains(16);
      this.ShowSoCustom2 = selectedColumns.Contains(17);
      this.ShowSoCustom3 = selectedColumns.Contains(18);
      this.ShowCustomerCustom1 = selectedColumns.Contains(19);
      this.ShowCustomerCustom2 = selectedColumns.Contains(20);
      this.ShowCustomerCustom3 = selectedColumns.Contains(21);
      this.ShowCustomerCustom4 = selectedColumns.Contains(22);
      this.ShowCustomerCustom5 = selectedColumns.Contains(23);
      this.ShowCustomerCustom6 = selectedColumns.Contains(24);
      this.ShowCustomerCustom7 = selectedColumns.Contains(25);
      this.ShowCustomerCustom8 = selectedColumns.Contains(26);
      this.ShowCustomerCustom9 = selectedColumns.Contains(27);
      this.ShowCustomerCustom10 = selectedColumns.Contains(28);
      this.ShowCuHSubtotal = selectedColumns.Contains(29);
      this.ShowCuHExtra = selectedColumns.Contains(30);
      this.ShowCuHTax = selectedColumns.Contains(31);
      this.ShowCuHTotal = selectedColumns.Contains(32);
      this.ShowCuHPaid = selectedColumns.Contains(33);
      this.ShowCuFSubtotal = selectedColumns.Contains(34);
      this.ShowCuFExtra = selectedColumns.Contains(35);
      this.ShowCuFTax = selectedColumns.Contains(36);
      this.ShowCuFTotal = selectedColumns.Contains(37);
      this.ShowCuFPaid = selectedColumns.Contains(38);
    }
    
    /// <summary>
    /// Inverse of UpdateShownColumns, always in ascending ID order with no duplicates. Feeding [15,
    /// 3, 3, 40] through UpdateShownColumns and then reading here gives [3, 15].
    /// </summary>
    public List<int> GetShownColumns() {
      List<int> result = new List<int>();
      if (ShowOrderNumber) result.Add(1);
      if (ShowPONumber) result.Add(2);
      if (ShowCustomerName) result.Add(3);
      if (ShowBillingAddress) result.Add(4);
      if (ShowShippingAddress) result.Add(5);
      if (ShowOrderStatus) result.Add(6);
      if (ShowLocation) result.Add(7);
      if (ShowPaymentTerms) result.Add(8);
      if (ShowPaymentMethod) result.Add(9);
      if (ShowTaxingSchemeName) result.Add(10);
      if (ShowPricingSchemeName) result.Add(11);
      if (ShowOrderDate) result.Add(12);
      if (ShowInvoicedDate) result.Add(13);
      if (ShowCombinedDate) result.Add(14);
      if (ShowDatePaid) result.Add(15);
      if (ShowSoCustom1) result.Add(16);
      if (ShowSoCustom2) result.Add(17);
      if (ShowSoCustom3) result.Add(18);
      if (ShowCustomerCustom1) result.Add(19);
      if (ShowCustomerCustom2) result.Add(20);
      if (ShowCustomerCustom3) result.Add(21);
      if (ShowCustomerCustom4) result.Add(22);
      if (ShowCustomerCustom5) result.Add(23);
      if (ShowCustomerCustom6) result.Add(24);
      if (ShowCustomerCustom7) result.Add(25);
      if (ShowCustomerCustom8) result.Add(26);
      if (ShowCustomerCustom9) result.Add(27);
      if (ShowCustomerCustom10) result.Add(28);
      if (ShowCuHSubtotal) result.Add(29);
      if (ShowCuHExtra) result.Add(30);
      if (ShowCuHTax) result.Add(31);
      if (ShowCuHTotal) result.Add(32);
      if (ShowCuHPaid) result.Add(33);
      if (ShowCuFSubtotal) result.Add(34);
      if (ShowCuFExtra) result.Add(35);
      if (ShowCuFTax) result.Add(36);
      if (ShowCuFTotal) result.Add(37);
      if (ShowCuFPaid) result.Add(38);
      return result;
    }

    #region DataPortal Methods

    /// <summary>
    /// Every data portal catch block asks this for its parser, so a derived class can replace SQL
    /// error handling by overriding this one method.
    /// </summary>
    protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser() {
      return SqlErrorParser.PublicInstance;
    }

    /// <summary>
    /// This is a default 'Create'.
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create() {
      // RunLocal keeps create on the calling side. The constructor has already applied
      // SetStaticDefaultValues, so DoSetDefaultValues runs on top of those defaults and may
      // override any of them; the rules are then checked again.
      DoSetDefaultValues();
      this.ValidationRules.CheckRules();
    }

    /// <summary>
    /// Empty hook; values assigned here take effect only for objects made through
    /// DataPortal_Create.
    /// </summary>
    public virtual void DoSetDefaultValues() {
      // Insert values to be set on create 
    }

    protected virtual void DataPortal_Fetch(Criteria criteria) {
      // Errors already of type ServerReturnedException pass through unchanged. SQL errors become
      // whatever the parser returns for this object. Anything else is wrapped, keeping its message
      // and the original as inner exception.
      try {
        DataPortal_FetchBody(criteria);
      } catch (Exception ex) {
        // Without this first check, a ServerReturnedException would be wrapped inside another one.
        if (ex is ServerReturnedException) throw;
        if (ex is System.Data.SqlClient.SqlException) {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
        }
        throw new ServerReturnedException(ex.Message, ex);
      }
      // Runs only when loading succeeded, because every failure path above throws.
      this.ValidationRules.CheckRules();
    }
    protected virtual void DataPortal_FetchBody(Criteria criteria) {
      // A Criteria built from a SavedReportSettings carries the record itself and skips the
      // database read. One built from an id leaves SavedReport null, so the record is loaded by
      // that id.
      SavedReportSettings s = criteria.SavedReport;
      if (s == null) s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
      // The report-type check in UpdateFromSavedReportSettings can throw here; the catch in
      // DataPortal_Fetch then handles it.
      this.UpdateFromSavedReportSettings(s);
    }

    /// <summary>
    /// This is default 'Insert' method.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert() {
      // The TransactionScope covers the whole body, so the nested save of the new record commits
      // or rolls back as one unit.
      try {
        DataPortal_InsertBody();
      } catch (Exception ex) {
        if (ex is ServerReturnedException) throw;
        if (ex is System.Data.SqlClient.SqlException) {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
        }
        throw new ServerReturnedException(ex.Message, ex);
      }
    }
    protected virtual void DataPortal_InsertBody() {
      // Builds a fresh record from this object and saves it. The instance returned by Save is kept
      // because it carries the new id and last-modified data, and copying that back gives this
      // object its SavedReportSettingsId.
      SavedReportSettings s = GetReportSettings();
      s = s.Save();
      this.UpdateMetadataFromSavedReportSettings(s);
    }

    /// <summary>
    /// This is default 'Upate' method.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update() {
      // Unlike fetch, insert and delete, this also lets Csla.DataPortalException through
      // unwrapped.
      try {
        DataPortal_UpdateBody();
      } catch (Exception ex) {
        if (ex is ServerReturnedException || ex is Csla.DataPortalException) throw;
        if (ex is System.Data.SqlClient.SqlException) {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
        }
        throw new ServerReturnedException(ex.Message, ex);
      }
    }

    /// <summary>
    /// THIS IS AUTOGENERATED CODE.
    /// </summary>
    protected virtual void DataPortal_UpdateBody() {
      // The ConnectionManager is held for the whole block, around both loading and saving the
      // record.
      using (ConnectionManager cm = ConnectionManager.GetManager()) {
        // Reloads the stored record by this object's id, then overwrites its name, description,
        // flags and Data with the current options before saving it.
        SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(this._SavedReportSettingsId);
        this.UpdateReportSettings(s);
        s.Save();
        // The return value of s.Save() is not kept, so the metadata copied back is read from s
        // itself.
        this.UpdateMetadataFromSavedReportSettings(s);
      }
    }

    /// <summary>
    /// THIS IS AUTOGENERATED CODE.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf() {
      // Goes through DataPortal_Delete so that a self-delete gets the same exception handling as a
      // delete by criteria.
      DataPortal_Delete(new Criteria(_SavedReportSettingsId));
    }

    /// <summary>
    /// This is default 'Delete' method.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Delete(Criteria criteria) {
      // Same three-way exception translation as fetch and insert.
      try {
        DataPortal_DeleteBody(criteria);
      } catch (Exception ex) {
        if (ex is ServerReturnedException) throw;
        if (ex is System.Data.SqlClient.SqlException) {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
        }
        throw new ServerReturnedException(ex.Message, ex);
      }
    }
    protected virtual void DataPortal_DeleteBody(Criteria criteria) {
      // Only the criteria's Id is used, so a Criteria built from a record, whose Id stays 0,
      // passes 0 here.
      GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
    }

    #endregion
    #endregion

    #region Criteria

    /// <summary>
    /// Tells the data portal to build a ReportSalesOrderSummaryParam. Each constructor fills only
    /// one of the two fields, leaving the id at 0 or the record null.
    /// </summary>
    [Serializable]
    protected class Criteria : Csla.CriteriaBase {
      protected int _id;
      protected SavedReportSettings _savedReport;

      public int Id {
        get { return _id; }
      }

      public Criteria(int id) : base(typeof(ReportSalesOrderSummaryParam)) {
        _id = id;
      }

      public Criteria(SavedReportSettings s) : base(typeof(ReportSalesOrderSummaryParam)) {
        _savedReport = s;
      }

      /// <summary>
      /// Null when the criteria was built from an id, which is how DataPortal_FetchBody knows to
      /// load by Id instead.
      /// </summary>
      public SavedReportSettings SavedReport {
        get { return _savedReport; }
      }
    }

    #endregion

    #region Factory Methods


    #endregion
  }
}
