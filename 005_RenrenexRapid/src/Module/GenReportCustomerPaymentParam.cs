/*
 * Keeps the filter values, column visibility flags, grouping, sorting and layout choices for one
 * report, and stores them as a SavedReportSettings record whose Data field holds an XML snapshot.
 * The protected constructor applies defaults before any change handler is attached. Callers then
 * edit properties and call Save, which stamps the current user and hands off to the CSLA data
 * portal. Insert and Update turn the object into a SavedReportSettings through
 * UpdateReportSettings and ToXml, save it, and copy the assigned id and modification data back.
 * Fetch goes the other way: it checks the ReportType tag, restores metadata fields directly, then
 * passes the XML to SavedReportSettingsDeserializer.FromXml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module {
  /// <summary>
  /// The base class is closed over ReportCustomerPaymentParam, so Save and Clone return that type,
  /// and the Criteria constructors name it as the type the data portal builds. The class is
  /// Serializable because CSLA clones objects and moves them across the data portal by
  /// serialization.
  /// </summary>
  [Serializable()]
  public class GenReportCustomerPaymentParam : RenrenexBusinessBase<ReportCustomerPaymentParam>, IReportParam
  {

    /// <summary>
    /// One logger is shared by all instances, and it is registered under the
    /// ReportCustomerPaymentParam type rather than this class's own name.
    /// </summary>
    [NonSerialized]
    protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportCustomerPaymentParam));

    #region Property fields
    /// <summary>
    /// Primary key of the stored SavedReportSettings record. It stays 0 until an insert, update or
    /// fetch copies it in through UpdateMetadataFromSavedReportSettings, which is the only place in
    /// this class that assigns it.
    /// </summary>
    protected int _SavedReportSettingsId;
    /// <summary>
    /// Eight-byte array. The Timestamp getter hands out this same instance, so a caller that writes
    /// into the returned array changes this field.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];
    protected int _LastModUserId;
    /// <summary>
    /// A Csla SmartDate, so a date that was never set can be held without a nullable DateTime.
    /// </summary>
    protected SmartDate _LastModDttm;
    protected bool _IsAutoSave;
    protected bool _IsLandscape;
    /// <summary>
    /// It starts empty, and the property setter maps null to empty, so assignments through the
    /// property never store null.
    /// </summary>
    protected string _ReportDescription = string.Empty;

    /// <summary>
    /// Holds the selected order status values. The property setter compares list references, so
    /// adding or removing items in place raises no change notification; only assigning a different
    /// list instance counts as a change.
    /// </summary>
    protected List<Int32> _FilterByOrderStatus = new List<Int32>();
    /// <summary>
    /// Nullable, so null and any number are distinct values: going from null to 5, or from 5 back
    /// to null, raises a change.
    /// </summary>
    protected Int32? _FilterBySoCustomerId;
    protected string _FilterByCity = string.Empty;
    protected string _FilterByState = string.Empty;
    protected string _FilterByPostalCode = string.Empty;
    protected string _FilterByCountry = string.Empty;
    /// <summary>
    /// Starts as its own DateRange instance rather than null.
    /// </summary>
    protected DateRange _FilterByLastOrderDate = new DateRange();
    /// <summary>
    /// The two balance bounds are separate nullable values, and each can be set or left null
    /// independently of the other.
    /// </summary>
    protected decimal? _FilterByCustomerBalanceFrom;
    protected decimal? _FilterByCustomerBalanceTo;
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

    /// <summary>
    /// Nullable flag. SetStaticDefaultValues writes true into it for every newly constructed
    /// object.
    /// </summary>
    protected bool? _OptionShowOnlyDue;

    protected string _ReportTitle = string.Empty;
    protected bool _IsManualDescription;
    /// <summary>
    /// GroupBy and the three sort slots hold plain numbers that ToXml writes as they are.
    /// SetStaticDefaultValues starts GroupBy at 1 and SortBy1 at 30, and leaves SortBy2 and SortBy3
    /// null.
    /// </summary>
    protected int _GroupBy;
    protected int? _SortBy1;
    protected int? _SortBy2;
    protected int? _SortBy3;
    #endregion

    #region Properties

    /// <summary>
    /// Marks the property as primary key and identity for data-bound designers. It has no setter,
    /// so only the metadata copy in UpdateMetadataFromSavedReportSettings changes its value.
    /// </summary>
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int SavedReportSettingsId
    {
      get { return _SavedReportSettingsId; }
    }

    public virtual byte[] Timestamp
    {
      get { return _Timestamp; }
    }

    public virtual int LastModUserId
    {
      get { return _LastModUserId; }
      // Metadata setters like this one use PropertyHasChanged, while the filter, option, title and
      // sort setters further down call NonPersistentPropertyHasChanged. Because of the equality
      // check, assigning the current value raises nothing.
      set
      {
        if (_LastModUserId != value)
        {
          _LastModUserId = value;
          PropertyHasChanged("LastModUserId");
        }
      }
    }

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

    public virtual string ReportDescription
    {
      get { return _ReportDescription; }
      // Any real change through this setter marks the description as entered by hand. The flag is
      // written to its field directly, so only a ReportDescription change is announced, not an
      // IsManualDescription change. Assigning null when the field is already empty counts as no
      // change and leaves the flag alone.
      set
      {
        if (value == null) { value = string.Empty; }
        if (_ReportDescription != value)
        {
          _ReportDescription = value;
          _IsManualDescription = true;
          PropertyHasChanged("ReportDescription");
        }
      }
    }

    /// <summary>
    /// Order matters here: the ReportDescription setter sets the manual flag to true, so it must
    /// run first, and IsManualDescription is cleared afterward. Swapping the two lines would leave
    /// a generated description flagged as manual. If newDescription equals the current text, the
    /// first line does nothing and the flag still ends up false.
    /// </summary>
    protected virtual void SetAutoDescription(string newDescription)
    {
      ReportDescription = newDescription;
      IsManualDescription = false;
    }

    public virtual List<Int32> FilterByOrderStatus
    {
      get { return _FilterByOrderStatus; }
      set
      {
        if (_FilterByOrderStatus != value)
        {
          _FilterByOrderStatus = value;
          // Filter changes are reported through NonPersistentPropertyHasChanged rather than
          // PropertyHasChanged.
          NonPersistentPropertyHasChanged("FilterByOrderStatus");
        }
      }
    }

    public virtual Int32? FilterBySoCustomerId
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

    public virtual string FilterByCity
    {
      get { return _FilterByCity; }
      set
      {
        // Null becomes an empty string before the comparison, so assigning null to an already
        // empty filter raises nothing. Every string filter and ReportTitle setter below follows
        // the same pattern.
        if (value == null) { value = string.Empty; }
        if (_FilterByCity != value)
        {
          _FilterByCity = value;
          NonPersistentPropertyHasChanged("FilterByCity");
        }
      }
    }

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

    public virtual DateRange FilterByLastOrderDate
    {
      get { return _FilterByLastOrderDate; }
      set
      {
        // Unlike the other setters, this one has no equality check. Every assignment, even of the
        // same instance, replaces the field and raises a change notification, and null is stored
        // as given.
        _FilterByLastOrderDate = value;
        NonPersistentPropertyHasChanged("FilterByLastOrderDate");
      }
    }

    public virtual Decimal? FilterByCustomerBalanceFrom
    {
      get { return _FilterByCustomerBalanceFrom; }
      set
      {
        if (_FilterByCustomerBalanceFrom != value)
        {
          _FilterByCustomerBalanceFrom = value;
          NonPersistentPropertyHasChanged("FilterByCustomerBalanceFrom");
        }
      }
    }

    public virtual Decimal? FilterByCustomerBalanceTo
    {
      get { return _FilterByCustomerBalanceTo; }
      set
      {
        if (_FilterByCustomerBalanceTo != value)
        {
          _FilterByCustomerBalanceTo = value;
          NonPersistentPropertyHasChanged("FilterByCustomerBalanceTo");
        }
      }
    }

    public virtual string FilterByCustomerCustom1
    {
      get { return _FilterByCustomerCustom1; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom1 != value)
        {
          _FilterByCustomerCustom1 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom1");
        }
      }
    }

    public virtual string FilterByCustomerCustom2
    {
      get { return _FilterByCustomerCustom2; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom2 != value)
        {
          _FilterByCustomerCustom2 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom2");
        }
      }
    }

    public virtual string FilterByCustomerCustom3
    {
      get { return _FilterByCustomerCustom3; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom3 != value)
        {
          _FilterByCustomerCustom3 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom3");
        }
      }
    }

    public virtual string FilterByCustomerCustom4
    {
      get { return _FilterByCustomerCustom4; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom4 != value)
        {
          _FilterByCustomerCustom4 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom4");
        }
      }
    }

    public virtual string FilterByCustomerCustom5
    {
      get { return _FilterByCustomerCustom5; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom5 != value)
        {
          _FilterByCustomerCustom5 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom5");
        }
      }
    }

    public virtual string FilterByCustomerCustom6
    {
      get { return _FilterByCustomerCustom6; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom6 != value)
        {
          _FilterByCustomerCustom6 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom6");
        }
      }
    }

    public virtual string FilterByCustomerCustom7
    {
      get { return _FilterByCustomerCustom7; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom7 != value)
        {
          _FilterByCustomerCustom7 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom7");
        }
      }
    }

    public virtual string FilterByCustomerCustom8
    {
      get { return _FilterByCustomerCustom8; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom8 != value)
        {
          _FilterByCustomerCustom8 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom8");
        }
      }
    }

    public virtual string FilterByCustomerCustom9
    {
      get { return _FilterByCustomerCustom9; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom9 != value)
        {
          _FilterByCustomerCustom9 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom9");
        }
      }
    }

    public virtual string FilterByCustomerCustom10
    {
      get { return _FilterByCustomerCustom10; }
      set
      {
        if (value == null) { value = string.Empty; }
        if (_FilterByCustomerCustom10 != value)
        {
          _FilterByCustomerCustom10 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom10");
        }
      }
    }

    public virtual bool? OptionShowOnlyDue
    {
      get { return _OptionShowOnlyDue; }
      set
      {
        if (_OptionShowOnlyDue != value)
        {
          _OptionShowOnlyDue = value;
          NonPersistentPropertyHasChanged("OptionShowOnlyDue");
        }
      }
    }

    public virtual string ReportTitle
    {
      get { return _ReportTitle; }
      set
      {
        // ReportTitle is also copied into SavedReportSettings.Name by UpdateReportSettings, and it
        // is read back from Name straight into the field, bypassing this setter.
        if (value == null) { value = string.Empty; }
        if (_ReportTitle != value)
        {
          _ReportTitle = value;
          NonPersistentPropertyHasChanged("ReportTitle");
        }
      }
    }

    public virtual bool IsManualDescription
    {
      get { return _IsManualDescription; }
      // This public setter announces the change. The ReportDescription setter does not use it and
      // writes the field directly.
      set
      {
        if (_IsManualDescription != value)
        {
          _IsManualDescription = value;
          NonPersistentPropertyHasChanged("IsManualDescription");
        }
      }
    }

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
    /// Ids of the search criteria currently shown. The setter stores the given list instance
    /// without any comparison or change notification, and ToXml saves the list under
    /// ShownSearchCriteria.
    /// </summary>
    protected List<int> _ShownSearchCriteria = new List<int>();
    public List<int> ShownSearchCriteria
    {
      get { return _ShownSearchCriteria; }
      set { _ShownSearchCriteria = value; }
    }

    /// <summary>
    /// Kept outside the XML snapshot: UpdateReportSettings copies it to
    /// SavedReportSettings.ShowFullOptions, and the metadata restore brings it back. Its setter
    /// raises no change notification.
    /// </summary>
    protected bool _ShowFullOptions = false;
    public bool ShowFullOptions
    {
      get { return _ShowFullOptions; }
      set { _ShowFullOptions = value; }
    }
    #endregion

    #region Filter Options
    // list all possible filter options in the desired order
    public virtual List<string> GetFilterByOptions()
    {
      // Builds a new list on each call, so callers may modify the result freely. It names 19
      // filter properties, FilterByOrderStatus through FilterByCustomerCustom10; OptionShowOnlyDue
      // is not among them.
      return new List<string>{
          "FilterByOrderStatus",
          "FilterBySoCustomerId",
          "FilterByCity",
          "FilterByState",
          "FilterByPostalCode",
          "FilterByCountry",
          "FilterByLastOrderDate",
          "FilterByCustomerBalanceFrom",
          "FilterByCustomerBalanceTo",
          "FilterByCustomerCustom1",
          "FilterByCustomerCustom2",
          "FilterByCustomerCustom3",
          "FilterByCustomerCustom4",
          "FilterByCustomerCustom5",
          "FilterByCustomerCustom6",
          "FilterByCustomerCustom7",
          "FilterByCustomerCustom8",
          "FilterByCustomerCustom9",
          "FilterByCustomerCustom10"};
    }

    // the default filter options are shown by default in ReportParamPanel. bools, strings, and lists pertaining to 
    // dates are included by default. if additional options are included, add them below. see ReportMaterialRunningList for an example
    public virtual List<string> GetDefaultFilterByOptions()
    {
      // Returns an empty list here, so no extra filter joins the default set unless an override
      // supplies one.
      List<string> ret = new List<string>();
      return ret;
    }
    #endregion
    
    #region SavedReportSettings

    /// <summary>
    /// Copies the metadata and a fresh XML snapshot into an existing SavedReportSettings without
    /// saving it; callers save afterwards. The ReportType literal written here must stay identical
    /// to the one UpdateFromSavedReportSettings checks, or loading the saved settings throws
    /// OperationException.
    /// </summary>
    public virtual void UpdateReportSettings(SavedReportSettings s)
    {
      s.Name = this.ReportTitle;
      s.Description = this.ReportDescription;
      s.IsManualDescription = this.IsManualDescription;
      // Stamps the running software version on every write.
      s.SoftwareVersion = InFlowConstants.SoftwareVersion;
      s.ReportType = "CustomerPaymentReport";
      s.IsAutoSave = this.IsAutoSave;
      s.IsLandscape = this.IsLandscape;
       s.ShowFullOptions = this.ShowFullOptions;
      // ToXml runs on every call, so Data always reflects the current filter, sort and column
      // values.
      s.Data = ToXml();
    }

    public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
    {
      // Rejects a settings record tagged with any other report type before anything is copied, so
      // a failed check leaves this object unchanged.
      if (s.ReportType != "CustomerPaymentReport")
      {
        throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
      }
      
      // The metadata goes first and straight into fields, and FromXml then receives this object
      // together with the XML text. The XML also carries ReportTitle, ReportDescription and
      // IsManualDescription, which the metadata step has already taken from Name, Description and
      // IsManualDescription.
      UpdateMetadataFromSavedReportSettings(s);
      SavedReportSettingsDeserializer.FromXml(this, s.Data);
    }

    /// <summary>
    /// Assigns backing fields directly, so none of these copies goes through a setter: no change
    /// notification, no null-to-empty mapping, and no chance for the ReportDescription setter to
    /// set the manual flag. This is also how the id and the last-modified user and time assigned
    /// during a save come back into this object.
    /// </summary>
    protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
    {
      _ReportTitle = s.Name;
      _ReportDescription = s.Description;
      _IsManualDescription = s.IsManualDescription;
      _LastModUserId = s.LastModUserId;
      _LastModDttm = s.LastModDttm;
      _SavedReportSettingsId = s.SavedReportSettingsId;
      _IsAutoSave = s.IsAutoSave;
      _IsLandscape = s.IsLandscape;
      _ShowFullOptions = s.ShowFullOptions;
    }

    /// <summary>
    /// Starts from a new, unsaved SavedReportSettings and fills it, so the result has no link to
    /// any stored record; DataPortal_InsertBody saves it as a new one.
    /// </summary>
    public virtual SavedReportSettings GetReportSettings()
    {
      SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
      UpdateReportSettings(s);
      return s;
    }

    /// <summary>
    /// Produces the string stored in SavedReportSettings.Data: a root element named
    /// SavedReportSettings that holds one child per property. Each child is written by
    /// SavedReportSettingsDeserializer.WriteXmlProperty under the property's name. A name written
    /// here must match the name the loading side looks for.
    /// </summary>
    public virtual string ToXml()
    {
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        // The writer encodes into the memory stream as UTF-8.
        System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.UTF8);
        writer.WriteStartDocument();
        writer.WriteStartElement("SavedReportSettings");

        // The filters and the show-only-due option are written first.
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustomerId, "FilterBySoCustomerId", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCity, "FilterByCity", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByState, "FilterByState", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPostalCode, "FilterByPostalCode", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCountry, "FilterByCountry", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByLastOrderDate, "FilterByLastOrderDate", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerBalanceFrom, "FilterByCustomerBalanceFrom", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerBalanceTo, "FilterByCustomerBalanceTo", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom1, "FilterByCustomerCustom1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom2, "FilterByCustomerCustom2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom3, "FilterByCustomerCustom3", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom4, "FilterByCustomerCustom4", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom5, "FilterByCustomerCustom5", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom6, "FilterByCustomerCustom6", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom7, "FilterByCustomerCustom7", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom8, "FilterByCustomerCustom8", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom9, "FilterByCustomerCustom9", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom10, "FilterByCustomerCustom10", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(OptionShowOnlyDue, "OptionShowOnlyDue", writer);

        // Next come the title, description, grouping and sorting, followed by the 30 Show column
        // flags. The Enable flags are not written.
        SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerName, "ShowCustomerName", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowContactName, "ShowContactName", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowPhone, "ShowPhone", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowFax, "ShowFax", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowEmail, "ShowEmail", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowWebsite, "ShowWebsite", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress, "ShowAddress", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress1, "ShowAddress1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress2, "ShowAddress2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCity, "ShowCity", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowState, "ShowState", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowPostalCode, "ShowPostalCode", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCountry, "ShowCountry", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddressRemarks, "ShowAddressRemarks", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddressType, "ShowAddressType", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowLastOrderDate, "ShowLastOrderDate", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowLastPaymentDate, "ShowLastPaymentDate", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom1, "ShowCustomerCustom1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom2, "ShowCustomerCustom2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom3, "ShowCustomerCustom3", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom4, "ShowCustomerCustom4", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom5, "ShowCustomerCustom5", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom6, "ShowCustomerCustom6", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom7, "ShowCustomerCustom7", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom8, "ShowCustomerCustom8", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom9, "ShowCustomerCustom9", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom10, "ShowCustomerCustom10", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTotal, "ShowCuHTotal", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHPaid, "ShowCuHPaid", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHBalance, "ShowCuHBalance", writer);

        // ShownSearchCriteria closes the snapshot. IsAutoSave, IsLandscape and ShowFullOptions do
        // not appear in the XML because they travel as SavedReportSettings metadata.
        SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", writer);

        writer.WriteEndElement();
        writer.WriteEndDocument();
        // Flushing pushes buffered output into the stream before it is read back; without it the
        // returned text could be cut short.
        writer.Flush();
        // Rewinds to the start, because writing left the position at the end and ReadToEnd would
        // otherwise return an empty string.
        ms.Position = 0;
        
        // Reads the bytes back with the same encoding to produce the returned text.
        using (System.IO.StreamReader reader = new System.IO.StreamReader(ms, System.Text.Encoding.UTF8))
        {
          return reader.ReadToEnd();
        }
      }
    }
    #endregion

    /// <summary>
    /// Subscribes the handler chosen by DoGetPropertyChangedEventHandler, if there is one, to
    /// PropertyChanged. It is called from the constructor and again from OnDeserialized, because
    /// CSLA does not serialize event subscriptions, and a clone or data-portal copy would otherwise
    /// come back without the handler.
    /// </summary>
    protected virtual void AddPropertyChangedHandler()
    {
      PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
      if (handler != null)
      {
        this.PropertyChanged += handler;
      }
    }

    /// <summary>
    /// Defines what event handler, if any, is used to monitor changes in
    /// the object's properties.
    /// </summary>
    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      // Returns no handler by default, so AddPropertyChangedHandler subscribes nothing unless an
      // override returns one.
      return null;
    }

    /// <summary>
    /// Runs after a deserialized copy is rebuilt, such as the result of Clone or of a data-portal
    /// call, and reattaches the change handler to it.
    /// </summary>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      AddPropertyChangedHandler();
    }
	
	#region Authorization Rules
		
    /// <summary>
    /// No per-property authorization rules are registered.
    /// </summary>
    protected override void AddAuthorizationRules()
    {
    }

    /// <summary>
    /// Each of the four permission checks below returns true unconditionally.
    /// </summary>
    public virtual bool CanAddObject()
    {
      return true;
    }

    public virtual bool CanGetObject()
    {
      return true;
    }

    public virtual bool CanDeleteObject()
    {
      return true;
    }

    public virtual bool CanEditObject()
    {
      return true;
    }
    #endregion

    /*** BUSINESS METHODS START HERE ***/
    #region Constructors

    /// <summary>
    /// Called by the child class when its DataPortal_Create() triggered it.
    /// </summary>
    protected GenReportCustomerPaymentParam()
    {
      /* constructor is protected, use DataPortal.Create/Fetch */
      SetStaticDefaultValues();
      // The handler is attached only after SetStaticDefaultValues has run, so it does not see the
      // default assignments, many of which go through property setters. CheckRules then evaluates
      // the validation rules against those defaults; AddBusinessRules registers none here.
      AddPropertyChangedHandler();
      this.ValidationRules.CheckRules();
    }

    public IReportParam CloneReportParam()
    {
      // Exposes CSLA's Clone through the IReportParam interface. The copy is made by
      // serialization, so OnDeserialized reattaches its change handler.
      return this.Clone();
    }

    #endregion

    #region Save

    public override ReportCustomerPaymentParam Save()
    {
      // This runs before base.Save checks validity, so the current user id is stamped even when
      // the save is then refused.
      this.GenDoBeforeSave();

      try
      {
        // CSLA's Save returns a new object from the data portal rather than updating this one. The
        // after-save hook therefore runs on ret, and callers must continue with the returned
        // instance.
        ReportCustomerPaymentParam ret = base.Save();
        ret.GenDoAfterSave();
        return ret;
      }
      catch (Csla.Validation.ValidationException e)
      {
        // Attaches the object that failed validation to the exception, so handlers further up can
        // show its broken rules. The bare throw keeps the original stack trace.
        e.Data["BusinessObject"] = this;
        throw;
      }
    }

    public IReportParam SaveReportParam()
    {
      // Interface entry point: the caller receives the new instance returned by Save, typed as
      // IReportParam.
      return this.Save();
    }

    /// <summary>
    /// No business or validation rules are added, so CheckRules has nothing to break unless an
    /// override adds rules.
    /// </summary>
    protected override void AddBusinessRules()
    {
    }
    #endregion

    #region Saving Interceptors

    internal virtual void GenDoBeforeSave()
    {
      // Stamps the logged-in user's id onto the field directly, bypassing the LastModUserId setter
      // and its notification, and then runs the DoBeforeSave hook.
      _LastModUserId = CurrentSession.LoggedInUserId;
      this.DoBeforeSave();
    }

    internal virtual void GenDoAfterSave()
    {
      // This is called on the instance returned by base.Save, not on the one that started the
      // save.
      this.DoAfterSave();
    }

    /// <summary>
    /// This is a good place to add audit logging
    /// </summary>
    internal virtual void DoBeforeSave()
    {
    }

    /// <summary>
    /// This is a good place to add post-save operations if needed.
    /// </summary>
    internal virtual void DoAfterSave()
    {
    }

    /// <summary>
    /// Empty hook; overrides can add work that runs after loading.
    /// </summary>
    public virtual void UpdateDataAfterLoading()
    {
    }
    #endregion

    #region Validation / Warning
    /// <summary>
    /// Copies the broken rules into a new list, so callers can add their own entries without
    /// touching the object's BrokenRulesCollection. An object with no broken rules yields an empty
    /// list.
    /// </summary>
    public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
    {
      List<Csla.Validation.BrokenRule> FullBrokenRules = new List<Csla.Validation.BrokenRule>();
      FullBrokenRules.AddRange(this.BrokenRulesCollection);
      return FullBrokenRules;
    }
    #endregion

    #region Common Properties

    /// <summary>
    /// Overrides the field initializers, which set every Show flag to true. After this runs,
    /// GetShownColumns returns {1, 2, 3, 16, 17, 28, 29, 30}, and columns 4 to 15 and 18 to 27 are
    /// off. Most values go through setters and raise change notifications; _OptionShowOnlyDue is
    /// written to its field directly.
    /// </summary>
    protected virtual void SetStaticDefaultValues()
    {
      _OptionShowOnlyDue = true;

      // The default title is the display text of the CustomerPaymentReport entry in EnumReports.
      _ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.CustomerPaymentReport);
      ShowCustomerName = true;
      ShowContactName = true;
      ShowPhone = true;
      ShowFax = false;
      ShowEmail = false;
      ShowWebsite = false;
      ShowAddress = false;
      ShowAddress1 = false;
      ShowAddress2 = false;
      ShowCity = false;
      ShowState = false;
      ShowPostalCode = false;
      ShowCountry = false;
      ShowAddressRemarks = false;
      ShowAddressType = false;
      ShowLastOrderDate = true;
      ShowLastPaymentDate = true;
      ShowCustomerCustom1 = false;
      ShowCustomerCustom2 = false;
      ShowCustomerCustom3 = false;
      ShowCustomerCustom4 = false;
      ShowCustomerCustom5 = false;
      ShowCustomerCustom6 = false;
      ShowCustomerCustom7 = false;
      ShowCustomerCustom8 = false;
      ShowCustomerCustom9 = false;
      ShowCustomerCustom10 = false;
      ShowCuHTotal = true;
      ShowCuHPaid = true;
      ShowCuHBalance = true;

      // GroupBy and SortBy1 receive fixed numbers, and SortBy2 and SortBy3 stay null.
      GroupBy = 1;
      SortBy1 = 30;

      // IsAutoSave and IsLandscape go through PropertyHasChanged setters, while ShowFullOptions
      // has a plain setter with no notification.
      IsAutoSave = true;
      IsLandscape = false;
      ShowFullOptions = false;
    }

    /// <summary>
    /// returns the actual value of the primary key. It should be overriden
    /// by every child class
    /// </summary>
    protected override object GetIdValue()
    {
      // Identity is the saved record id, so every object not yet inserted or fetched reports 0,
      // and objects loaded from the same record report the same value.
      return _SavedReportSettingsId;
    }

    #region Column Visibility
    /// <summary>
    /// Each report column has a Show flag, which ToXml saves and which UpdateShownColumns and
    /// GetShownColumns map to a column number, plus an Enable flag. The Enable flags start true and
    /// are neither written to the XML nor assigned anywhere else in this class. Both kinds report
    /// changes through PropertyHasChanged.
    /// </summary>
    protected bool _ShowCustomerName = true;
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
    protected bool _EnableShowCustomerName = true;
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
    protected bool _ShowContactName = true;
    public bool ShowContactName
    {
      get { return _ShowContactName; }
      set
      {
        if (_ShowContactName != value)
        {
          _ShowContactName = value;
          PropertyHasChanged("ShowContactName");
        }
      }
    }
    protected bool _EnableShowContactName = true;
    public bool EnableShowContactName
    {
      get { return _EnableShowContactName; }
      set
      {
        if (_EnableShowContactName != value)
        {
          _EnableShowContactName = value;
          PropertyHasChanged("EnableShowContactName");
        }
      }
    }
    protected bool _ShowPhone = true;
    public bool ShowPhone
    {
      get { return _ShowPhone; }
      set
      {
        if (_ShowPhone != value)
        {
          _ShowPhone = value;
          PropertyHasChanged("ShowPhone");
        }
      }
    }
    protected bool _EnableShowPhone = true;
    public bool EnableShowPhone
    {
      get { return _EnableShowPhone; }
      set
      {
        if (_EnableShowPhone != value)
        {
          _EnableShowPhone = value;
          PropertyHasChanged("EnableShowPhone");
        }
      }
    }
    /// <summary>
    /// Initialized to true here, but SetStaticDefaultValues sets it to false during construction.
    /// The same holds for the other flags that method turns off.
    /// </summary>
    protected bool _ShowFax = true;
    public bool ShowFax
    {
      get { return _ShowFax; }
      set
      {
        if (_ShowFax != value)
        {
          _ShowFax = value;
          PropertyHasChanged("ShowFax");
        }
      }
    }
    protected bool _EnableShowFax = true;
    public bool EnableShowFax
    {
      get { return _EnableShowFax; }
      set
      {
        if (_EnableShowFax != value)
        {
          _EnableShowFax = value;
          PropertyHasChanged("EnableShowFax");
        }
      }
    }
    protected bool _ShowEmail = true;
    public bool ShowEmail
    {
      get { return _ShowEmail; }
      set
      {
        if (_ShowEmail != value)
        {
          _ShowEmail = value;
          PropertyHasChanged("ShowEmail");
        }
      }
    }
    protected bool _EnableShowEmail = true;
    public bool EnableShowEmail
    {
      get { return _EnableShowEmail; }
      set
      {
        if (_EnableShowEmail != value)
        {
          _EnableShowEmail = value;
          PropertyHasChanged("EnableShowEmail");
        }
      }
    }
    protected bool _ShowWebsite = true;
    public bool ShowWebsite
    {
      get { return _ShowWebsite; }
      set
      {
        if (_ShowWebsite != value)
        {
          _ShowWebsite = value;
          PropertyHasChanged("ShowWebsite");
        }
      }
    }
    protected bool _EnableShowWebsite = true;
    public bool EnableShowWebsite
    {
      get { return _EnableShowWebsite; }
      set
      {
        if (_EnableShowWebsite != value)
        {
          _EnableShowWebsite = value;
          PropertyHasChanged("EnableShowWebsite");
        }
      }
    }
    protected bool _ShowAddress = true;
    public bool ShowAddress
    {
      get { return _ShowAddress; }
      set
      {
        if (_ShowAddress != value)
        {
          _ShowAddress = value;
          PropertyHasChanged("ShowAddress");
        }
      }
    }
    protected bool _EnableShowAddress = true;
    public bool EnableShowAddress
    {
      get { return _EnableShowAddress; }
      set
      {
        if (_EnableShowAddress != value)
        {
          _EnableShowAddress = value;
          PropertyHasChanged("EnableShowAddress");
        }
      }
    }
    protected bool _ShowAddress1 = true;
    public bool ShowAddress1
    {
      get { return _ShowAddress1; }
      set
      {
        if (_ShowAddress1 != value)
        {
          _ShowAddress1 = value;
          PropertyHasChanged("ShowAddress1");
        }
      }
    }
    protected bool _EnableShowAddress1 = true;
    public bool EnableShowAddress1
    {
      get { return _EnableShowAddress1; }
      set
      {
        if (_EnableShowAddress1 != value)
        {
          _EnableShowAddress1 = value;
          PropertyHasChanged("EnableShowAddress1");
        }
      }
    }
    protected bool _ShowAddress2 = true;
    public bool ShowAddress2
    {
      get { return _ShowAddress2; }
      set
      {
        if (_ShowAddress2 != value)
        {
          _ShowAddress2 = value;
          PropertyHasChanged("ShowAddress2");
        }
      }
    }
    protected bool _EnableShowAddress2 = true;
    public bool EnableShowAddress2
    {
      get { return _EnableShowAddress2; }
      set
      {
        if (_EnableShowAddress2 != value)
        {
          _EnableShowAddress2 = value;
          PropertyHasChanged("EnableShowAddress2");
        }
      }
    }
    protected bool _ShowCity = true;
    public bool ShowCity
    {
      get { return _ShowCity; }
      set
      {
        if (_ShowCity != value)
        {
          _ShowCity = value;
          PropertyHasChanged("ShowCity");
        }
      }
    }
    protected bool _EnableShowCity = true;
    public bool EnableShowCity
    {
      get { return _EnableShowCity; }
      set
      {
        if (_EnableShowCity != value)
        {
          _EnableShowCity = value;
          PropertyHasChanged("EnableShowCity");
        }
      }
    }
    protected bool _ShowState = true;
    public bool ShowState
    {
      get { return _ShowState; }
      set
      {
        if (_ShowState != value)
        {
          _ShowState = value;
          PropertyHasChanged("ShowState");
        }
      }
    }
    protected bool _EnableShowState = true;
    public bool EnableShowState
    {
      get { return _EnableShowState; }
      set
      {
        if (_EnableShowState != value)
        {
          _EnableShowState = value;
          PropertyHasChanged("EnableShowState");
        }
      }
    }
    protected bool _ShowPostalCode = true;
    public bool ShowPostalCode
    {
      get { return _ShowPostalCode; }
      set
      {
        if (_ShowPostalCode != value)
        {
          _ShowPostalCode = value;
          PropertyHasChanged("ShowPostalCode");
        }
      }
    }
    protected bool _EnableShowPostalCode = true;
    public bool EnableShowPostalCode
    {
      get { return _EnableShowPostalCode; }
      set
      {
        if (_EnableShowPostalCode != value)
        {
          _EnableShowPostalCode = value;
          PropertyHasChanged("EnableShowPostalCode");
        }
      }
    }
    protected bool _ShowCountry = true;
    public bool ShowCountry
    {
      get { return _ShowCountry; }
      set
      {
        if (_ShowCountry != value)
        {
          _ShowCountry = value;
          PropertyHasChanged("ShowCountry");
        }
      }
    }
    protected bool _EnableShowCountry = true;
    public bool EnableShowCountry
    {
      get { return _EnableShowCountry; }
      set
      {
        if (_EnableShowCountry != value)
        {
          _EnableShowCountry = value;
          PropertyHasChanged("EnableShowCountry");
        }
      }
    }
    protected bool _ShowAddressRemarks = true;
    public bool ShowAddressRemarks
    {
      get { return _ShowAddressRemarks; }
      set
      {
        if (_ShowAddressRemarks != value)
        {
          _ShowAddressRemarks = value;
          PropertyHasChanged("ShowAddressRemarks");
        }
      }
    }
    protected bool _EnableShowAddressRemarks = true;
    public bool EnableShowAddressRemarks
    {
      get { return _EnableShowAddressRemarks; }
      set
      {
        if (_EnableShowAddressRemarks != value)
        {
          _EnableShowAddressRemarks = value;
          PropertyHasChanged("EnableShowAddressRemarks");
        }
      }
    }
    protected bool _ShowAddressType = true;
    public bool ShowAddressType
    {
      get { return _ShowAddressType; }
      set
      {
        if (_ShowAddressType != value)
        {
          _ShowAddressType = value;
          PropertyHasChanged("ShowAddressType");
        }
      }
    }
    protected bool _EnableShowAddressType = true;
    public bool EnableShowAddressType
    {
      get { return _EnableShowAddressType; }
      set
      {
        if (_EnableShowAddressType != value)
        {
          _EnableShowAddressType = value;
          PropertyHasChanged("EnableShowAddressType");
        }
      }
    }
    protected bool _ShowLastOrderDate = true;
    public bool ShowLastOrderDate
    {
      get { return _ShowLastOrderDate; }
      set
      {
        if (_ShowLastOrderDate != value)
        {
          _ShowLastOrderDate = value;
          PropertyHasChanged("ShowLastOrderDate");
        }
      }
    }
    protected bool _EnableShowLastOrderDate = true;
    public bool EnableShowLastOrderDate
    {
      get { return _EnableShowLastOrderDate; }
      set
      {
        if (_EnableShowLastOrderDate != value)
        {
          _EnableShowLastOrderDate = value;
          PropertyHasChanged("EnableShowLastOrderDate");
        }
      }
    }
    protected bool _ShowLastPaymentDate = true;
    public bool ShowLastPaymentDate
    {
      get { return _ShowLastPaymentDate; }
      set
      {
        if (_ShowLastPaymentDate != value)
        {
          _ShowLastPaymentDate = value;
          PropertyHasChanged("ShowLastPaymentDate");
        }
      }
    }
    protected bool _EnableShowLastPaymentDate = true;
    public bool EnableShowLastPaymentDate
    {
      get { return _EnableShowLastPaymentDate; }
      set
      {
        if (_EnableShowLastPaymentDate != value)
        {
          _EnableShowLastPaymentDate = value;
          PropertyHasChanged("EnableShowLastPaymentDate");
        }
      }
    }
    protected bool _ShowCustomerCustom1 = true;
    public bool ShowCustomerCustom1
    {
      get { return _ShowCustomerCustom1; }
      set
      {
        if (_ShowCustomerCustom1 != value)
        {
          _ShowCustomerCustom1 = value;
          PropertyHasChanged("ShowCustomerCustom1");
        }
      }
    }
    protected bool _EnableShowCustomerCustom1 = true;
    public bool EnableShowCustomerCustom1
    {
      get { return _EnableShowCustomerCustom1; }
      set
      {
        if (_EnableShowCustomerCustom1 != value)
        {
          _EnableShowCustomerCustom1 = value;
          PropertyHasChanged("EnableShowCustomerCustom1");
        }
      }
    }
    protected bool _ShowCustomerCustom2 = true;
    public bool ShowCustomerCustom2
    {
      get { return _ShowCustomerCustom2; }
      set
      {
        if (_ShowCustomerCustom2 != value)
        {
          _ShowCustomerCustom2 = value;
          PropertyHasChanged("ShowCustomerCustom2");
        }
      }
    }
    protected bool _EnableShowCustomerCustom2 = true;
    public bool EnableShowCustomerCustom2
    {
      get { return _EnableShowCustomerCustom2; }
      set
      {
        if (_EnableShowCustomerCustom2 != value)
        {
          _EnableShowCustomerCustom2 = value;
          PropertyHasChanged("EnableShowCustomerCustom2");
        }
      }
    }
    protected bool _ShowCustomerCustom3 = true;
    public bool ShowCustomerCustom3
    {
      get { return _ShowCustomerCustom3; }
      set
      {
        if (_ShowCustomerCustom3 != value)
        {
          _ShowCustomerCustom3 = value;
          PropertyHasChanged("ShowCustomerCustom3");
        }
      }
    }
    protected bool _EnableShowCustomerCustom3 = true;
    public bool EnableShowCustomerCustom3
    {
      get { return _EnableShowCustomerCustom3; }
      set
      {
        if (_EnableShowCustomerCustom3 != value)
        {
          _EnableShowCustomerCustom3 = value;
          PropertyHasChanged("EnableShowCustomerCustom3");
        }
      }
    }
    protected bool _ShowCustomerCustom4 = true;
    public bool ShowCustomerCustom4
    {
      get { return _ShowCustomerCustom4; }
      set
      {
        if (_ShowCustomerCustom4 != value)
        {
          _ShowCustomerCustom4 = value;
          PropertyHasChanged("ShowCustomerCustom4");
        }
      }
    }
    protected bool _EnableShowCustomerCustom4 = true;
    public bool EnableShowCustomerCustom4
    {
      get { return _EnableShowCustomerCustom4; }
      set
      {
        if (_EnableShowCustomerCustom4 != value)
        {
          _EnableShowCustomerCustom4 = value;
          PropertyHasChanged("EnableShowCustomerCustom4");
        }
      }
    }
    protected bool _ShowCustomerCustom5 = true;
    public bool ShowCustomerCustom5
    {
      get { return _ShowCustomerCustom5; }
      set
      {
        if (_ShowCustomerCustom5 != value)
        {
          _ShowCustomerCustom5 = value;
          PropertyHasChanged("ShowCustomerCustom5");
        }
      }
    }
    protected bool _EnableShowCustomerCustom5 = true;
    public bool EnableShowCustomerCustom5
    {
      get { return _EnableShowCustomerCustom5; }
      set
      {
        if (_EnableShowCustomerCustom5 != value)
        {
          _EnableShowCustomerCustom5 = value;
          PropertyHasChanged("EnableShowCustomerCustom5");
        }
      }
    }
    protected bool _ShowCustomerCustom6 = true;
    public bool ShowCustomerCustom6
    {
      get { return _ShowCustomerCustom6; }
      set
      {
        if (_ShowCustomerCustom6 != value)
        {
          _ShowCustomerCustom6 = value;
          PropertyHasChanged("ShowCustomerCustom6");
        }
      }
    }
    protected bool _EnableShowCustomerCustom6 = true;
    public bool EnableShowCustomerCustom6
    {
      get { return _EnableShowCustomerCustom6; }
      set
      {
        if (_EnableShowCustomerCustom6 != value)
        {
          _EnableShowCustomerCustom6 = value;
          PropertyHasChanged("EnableShowCustomerCustom6");
        }
      }
    }
    protected bool _ShowCustomerCustom7 = true;
    public bool ShowCustomerCustom7
    {
      get { return _ShowCustomerCustom7; }
      set
      {
        if (_ShowCustomerCustom7 != value)
        {
          _ShowCustomerCustom7 = value;
          PropertyHasChanged("ShowCustomerCustom7");
        }
      }
    }
    protected bool _EnableShowCustomerCustom7 = true;
    public bool EnableShowCustomerCustom7
    {
      get { return _EnableShowCustomerCustom7; }
      set
      {
        if (_EnableShowCustomerCustom7 != value)
        {
          _EnableShowCustomerCustom7 = value;
          PropertyHasChanged("EnableShowCustomerCustom7");
        }
      }
    }
    protected bool _ShowCustomerCustom8 = true;
    public bool ShowCustomerCustom8
    {
      get { return _ShowCustomerCustom8; }
      set
      {
        if (_ShowCustomerCustom8 != value)
        {
          _ShowCustomerCustom8 = value;
          PropertyHasChanged("ShowCustomerCustom8");
        }
      }
    }
    protected bool _EnableShowCustomerCustom8 = true;
    public bool EnableShowCustomerCustom8
    {
      get { return _EnableShowCustomerCustom8; }
      set
      {
        if (_EnableShowCustomerCustom8 != value)
        {
          _EnableShowCustomerCustom8 = value;
          PropertyHasChanged("EnableShowCustomerCustom8");
        }
      }
    }
    protected bool _ShowCustomerCustom9 = true;
    public bool ShowCustomerCustom9
    {
      get { return _ShowCustomerCustom9; }
      set
      {
        if (_ShowCustomerCustom9 != value)
        {
          _ShowCustomerCustom9 = value;
          PropertyHasChanged("ShowCustomerCustom9");
        }
      }
    }
    protected bool _EnableShowCustomerCustom9 = true;
    public bool EnableShowCustomerCustom9
    {
      get { return _EnableShowCustomerCustom9; }
      set
      {
        if (_EnableShowCustomerCustom9 != value)
        {
          _EnableShowCustomerCustom9 = value;
          PropertyHasChanged("EnableShowCustomerCustom9");
        }
      }
    }
    protected bool _ShowCustomerCustom10 = true;
    public bool ShowCustomerCustom10
    {
      get { return _ShowCustomerCustom10; }
      set
      {
        if (_ShowCustomerCustom10 != value)
        {
          _ShowCustomerCustom10 = value;
          PropertyHasChanged("ShowCustomerCustom10");
        }
      }
    }
    protected bool _EnableShowCustomerCustom10 = true;
    public bool EnableShowCustomerCustom10
    {
      get { return _EnableShowCustomerCustom10; }
      set
      {
        if (_EnableShowCustomerCustom10 != value)
        {
          _EnableShowCustomerCustom10 = value;
          PropertyHasChanged("EnableShowCustomerCustom10");
        }
      }
    }
    /// <summary>
    /// Column number 28 in UpdateShownColumns and GetShownColumns; ShowCuHPaid is 29 and
    /// ShowCuHBalance is 30.
    /// </summary>
    protected bool _ShowCuHTotal = true;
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
    protected bool _EnableShowCuHTotal = true;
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
    protected bool _ShowCuHPaid = true;
    public bool ShowCuHPaid
    {
      get { return _ShowCuHPaid; }
      set
      {
        if (_ShowCuHPaid != value)
        {
          _ShowCuHPaid = value;
          PropertyHasChanged("ShowCuHPaid");
        }
      }
    }
    protected bool _EnableShowCuHPaid = true;
    public bool EnableShowCuHPaid
    {
      get { return _EnableShowCuHPaid; }
      set
      {
        if (_EnableShowCuHPaid != value)
        {
          _EnableShowCuHPaid = value;
          PropertyHasChanged("EnableShowCuHPaid");
        }
      }
    }
    protected bool _ShowCuHBalance = true;
    public bool ShowCuHBalance
    {
      get { return _ShowCuHBalance; }
      set
      {
        if (_ShowCuHBalance != value)
        {
          _ShowCuHBalance = value;
          PropertyHasChanged("ShowCuHBalance");
        }
      }
    }
    protected bool _EnableShowCuHBalance = true;
    public bool EnableShowCuHBalance
    {
      get { return _EnableShowCuHBalance; }
      set
      {
        if (_EnableShowCuHBalance != value)
        {
          _EnableShowCuHBalance = value;
          PropertyHasChanged("EnableShowCuHBalance");
        }
      }
    }

    /// <summary>
    /// Sets every Show flag from membership in selectedColumns, numbered 1 to 30 in the order the
    /// flags are declared. A missing number turns its column off, numbers outside 1 to 30 are
    /// ignored, and duplicates count once. Example: {30, 1, 16, 1} turns on ShowCustomerName,
    /// ShowLastOrderDate and ShowCuHBalance and turns the other 27 off. An empty list turns every
    /// column off, and a null list throws NullReferenceException at the first Contains call.
    /// </summary>
    public void UpdateShownColumns(List<int> selectedColumns)
    {
      ShowCustomerName = selectedColumns.Contains(1);
      ShowContactName = selectedColumns.Contains(2);
      ShowPhone = selectedColumns.Contains(3);
      ShowFax = selectedColumns.Contains(4);
      ShowEmail = selectedColumns.Contains(5);
      ShowWebsite = selectedColumns.Contains(6);
      ShowAddress = selectedColumns.Contains(7);
      ShowAddress1 = selectedColumns.Contains(8);
      ShowAddress2 = selectedColumns.Contains(9);
      ShowCity = selectedColumns.Contains(10);
      ShowState = selectedColumns.Contains(11);
      ShowPostalCode = selectedColumns.Contains(12);
      ShowCountry = selectedColumns.Contains(13);
      ShowAddressRemarks = selectedColumns.Contains(14);
      ShowAddressType = selectedColumns.Contains(15);
      ShowLastOrderDate = selectedColumns.Contains(16);
      ShowLastPaymentDate = selectedColumns.Contains(17);
      ShowCustomerCustom1 = selectedColumns.Contains(18);
      ShowCustomerCustom2 = selectedColumns.Contains(19);
      ShowCustomerCustom3 = selectedColumns.Contains(20);
      ShowCustomerCustom4 = selectedColumns.Contains(21);
      ShowCustomerCustom5 = selectedColumns.Contains(22);
      ShowCustomerCustom6 = selectedColumns.Contains(23);
      ShowCustomerCustom7 = selectedColumns.Contains(24);
      ShowCustomerCustom8 = selectedColumns.Contains(25);
      ShowCustomerCustom9 = selectedColumns.Contains(26);
      ShowCustomerCustom10 = selectedColumns.Contains(27);
      ShowCuHTotal = selectedColumns.Contains(28);
      ShowCuHPaid = selectedColumns.Contains(29);
      ShowCuHBalance = selectedColumns.Contains(30);
    }
    /// <summary>
    /// The inverse of UpdateShownColumns: collects the number of each flag that is on, in ascending
    /// order. After UpdateShownColumns with {30, 1, 16, 1}, it returns {1, 16, 30}. The Enable
    /// flags play no part.
    /// </summary>
    public List<int> GetShownColumns()
    {
      List<int> selectedColumns = new List<int>();
      if (ShowCustomerName) { selectedColumns.Add(1); }
      if (ShowContactName) { selectedColumns.Add(2); }
      if (ShowPhone) { selectedColumns.Add(3); }
      if (ShowFax) { selectedColumns.Add(4); }
      if (ShowEmail) { selectedColumns.Add(5); }
      if (ShowWebsite) { selectedColumns.Add(6); }
      if (ShowAddress) { selectedColumns.Add(7); }
      if (ShowAddress1) { selectedColumns.Add(8); }
      if (ShowAddress2) { selectedColumns.Add(9); }
      if (ShowCity) { selectedColumns.Add(10); }
      if (ShowState) { selectedColumns.Add(11); }
      if (ShowPostalCode) { selectedColumns.Add(12); }
      if (ShowCountry) { selectedColumns.Add(13); }
      if (ShowAddressRemarks) { selectedColumns.Add(14); }
      if (ShowAddressType) { selectedColumns.Add(15); }
      if (ShowLastOrderDate) { selectedColumns.Add(16); }
      if (ShowLastPaymentDate) { selectedColumns.Add(17); }
      if (ShowCustomerCustom1) { selectedColumns.Add(18); }
      if (ShowCustomerCustom2) { selectedColumns.Add(19); }
      if (ShowCustomerCustom3) { selectedColumns.Add(20); }
      if (ShowCustomerCustom4) { selectedColumns.Add(21); }
      if (ShowCustomerCustom5) { selectedColumns.Add(22); }
      if (ShowCustomerCustom6) { selectedColumns.Add(23); }
      if (ShowCustomerCustom7) { selectedColumns.Add(24); }
      if (ShowCustomerCustom8) { selectedColumns.Add(25); }
      if (ShowCustomerCustom9) { selectedColumns.Add(26); }
      if (ShowCustomerCustom10) { selectedColumns.Add(27); }
      if (ShowCuHTotal) { selectedColumns.Add(28); }
      if (ShowCuHPaid) { selectedColumns.Add(29); }
      if (ShowCuHBalance) { selectedColumns.Add(30); }
      return selectedColumns;
    }
    #endregion

    #endregion

    #region Sql Parsing

    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      // Every DataPortal method here uses this parser to turn a SqlException into the exception it
      // throws; an override can supply a different parser.
      return SqlErrorParser.PublicInstance;
    }

    #endregion

    /*** DATAPORTAL METHODS ***/

    #region Criteria
    [Serializable]
    protected class Criteria : CriteriaBase
    {
      /// <summary>
      /// Holds either a record id or an already loaded SavedReportSettings. Each constructor sets
      /// only one of them, so the other stays 0 or null.
      /// </summary>
      protected int _id;
      protected SavedReportSettings _savedReport;

      public int Id
      {
        get { return _id; }
      }

      /// <summary>
      /// Used for fetching by id and for deletion, which reads only Id.
      /// </summary>
      public Criteria(int id)
        : base(typeof(ReportCustomerPaymentParam))
      {
        this._id = id;
      }

      /// <summary>
      /// Lets a caller that already holds the settings record load from it without reading the
      /// database again; Id stays 0 in this case.
      /// </summary>
      public Criteria(SavedReportSettings s)
        : base(typeof(ReportCustomerPaymentParam))
      {
        this._savedReport = s;
      }

      public SavedReportSettings SavedReport
      {
        get { return this._savedReport; }
      }
    }
    #endregion

    #region Create
    /// <summary>
    /// Create a new object with default properties. It is called exclusively
    /// by its factory. [RunLocal] executes this code locally and not
    /// in a remote appdomain
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {
      // Only the DoSetDefaultValues hook runs here; the constructor has already applied
      // SetStaticDefaultValues before the data portal calls this method.
      DoSetDefaultValues();
      this.ValidationRules.CheckRules();
    }

    /// <summary>
    /// override this method in generated code to set the default values that
    /// have been defined in the database metadata tables but are not enforced
    /// by db constraints to avoid a roundtrip from the server taking forever
    /// </summary>
    public virtual void DoSetDefaultValues()
    {
    }
    #endregion

    #region FETCH
    /// <summary>
    /// Wraps the fetch body in the exception translation shared by these DataPortal methods. A
    /// ServerReturnedException passes through unchanged, a SqlException is rebuilt by the SQL error
    /// parser, and any other exception becomes a ServerReturnedException that carries its message,
    /// with the original as the inner exception.
    /// </summary>
    protected virtual void DataPortal_Fetch(Criteria criteria)
    {
      try
      {
        this.DataPortal_FetchBody(criteria);
      }
      catch (Exception e)
      {
        if (e is ServerReturnedException)
        {
          throw;
        }
        else if (e is SqlException)
        {
          // ParseSqlException builds a replacement exception from the SqlException and this
          // object, and that replacement is thrown in place of the original.
          throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
        }
        else
        {
          throw new ServerReturnedException(e.Message, e);
        }
      }
      // This runs only after a successful load, because every failure path above rethrows.
      this.ValidationRules.CheckRules();
    }

    protected virtual void DataPortal_FetchBody(Criteria criteria)
    {
      // A Criteria built from a SavedReportSettings uses that object; one built from an id loads
      // the record first.
      SavedReportSettings s = criteria.SavedReport;
      if (s == null) {
        s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
      }
      // An OperationException from the report type check ends up in the exception translation in
      // DataPortal_Fetch.
      this.UpdateFromSavedReportSettings(s);
    }
    #endregion

    #region INSERT
    /// <summary>
    /// TransactionScope makes the body's database work a single transaction, and the catch applies
    /// the same translation as DataPortal_Fetch.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert()
    {
      try
      {
        this.DataPortal_InsertBody();
      }
      catch (Exception e)
      {
        if (e is ServerReturnedException)
        {
          throw;
        }
        else if (e is SqlException)
        {
          throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
        }
        else
        {
          throw new ServerReturnedException(e.Message, e);
        }
      }
    }

    protected virtual void DataPortal_InsertBody()
    {
      // Builds a new settings record from the current state of this object.
      SavedReportSettings s = this.GetReportSettings();
      // Save returns the saved instance, so s is replaced with it before metadata such as the new
      // id is copied into this object.
      s = s.Save();
      this.UpdateMetadataFromSavedReportSettings(s);
    }
    #endregion

    #region UPDATE
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {
      try
      {
        this.DataPortal_UpdateBody();
      }
      catch (Exception e)
      {
        // Unlike the other DataPortal methods here, this one also lets a DataPortalException
        // through unchanged instead of wrapping it.
        if (e is ServerReturnedException || e is DataPortalException)
        {
          throw;
        }
        else if (e is SqlException)
        {
          throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
        }
        else
        {
          throw new ServerReturnedException(e.Message, e);
        }
      }
    }

    protected virtual void DataPortal_UpdateBody()
    {
      // The ConnectionManager stays open across both the load and the save of the settings record.
      using (ConnectionManager cm = ConnectionManager.GetManager())
      {
        // Loads the existing record by this object's id, overwrites its fields from the current
        // state, saves it, and then refreshes this object's metadata from it.
        SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(this._SavedReportSettingsId);
        this.UpdateReportSettings(s);
        s.Save();
        this.UpdateMetadataFromSavedReportSettings(s);
      }
    }
    #endregion

    #region DELETE
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
      // Deletes by this object's own record id, going through the same path as a criteria-based
      // delete.
      DataPortal_Delete(new Criteria(this._SavedReportSettingsId));
    }

    [Transactional(TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Delete(Criteria criteria)
    {
      try
      {
        this.DataPortal_DeleteBody(criteria);
      }
      catch (Exception e)
      {
        if (e is ServerReturnedException)
        {
          throw;
        }
        else if (e is SqlException)
        {
          throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
        }
        else
        {
          throw new ServerReturnedException(e.Message, e);
        }
      }
    }

    protected virtual void DataPortal_DeleteBody(Criteria criteria)
    {
      // Removes the stored settings record that has the criteria's id. A Criteria built from a
      // SavedReportSettings carries Id 0 at this point.
      GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
    }
    #endregion
  }
}
