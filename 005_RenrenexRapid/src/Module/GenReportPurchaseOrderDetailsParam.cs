/*
 * Holds the settings for a purchase-order details report as a CSLA business object: filters,
 * grouping, sort keys, which columns appear, and layout flags. It stores them as a
 * SavedReportSettings record of type "PODetails". Filter, sort and column values travel in an XML
 * string built by ToXml and read back by SavedReportSettingsDeserializer.FromXml. Title,
 * description, auto-save, landscape and full-options flags go into the record's own fields. The
 * constructor applies defaults, attaches an optional PropertyChanged handler and checks rules.
 * Fetch, insert, update and delete each wrap a Body method with similar exception translation, and
 * Save stamps the logged-in user before the portal call.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using System.Text;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// The only constructor is protected, so this class is not instantiated directly. The base class
  /// type argument ReportPurchaseOrderDetailsParam is the type Save returns and the type Criteria
  /// passes to CriteriaBase. IReportParam is served through CloneReportParam, SaveReportParam and
  /// the settings methods below.
  /// </summary>
  [Serializable]
  public class GenReportPurchaseOrderDetailsParam :
    RenrenexBusinessBase<ReportPurchaseOrderDetailsParam>,
    IReportParam
  {

    #region Business Properties and Methods

    #region Generated Properties

    //Value properties
    protected int _SavedReportSettingsId = default(int);

    /// <summary>
    /// Key of the saved settings record, also returned by GetIdValue. It has no setter: it starts
    /// at 0 and changes only when UpdateMetadataFromSavedReportSettings copies it from a record.
    /// DataPortal_UpdateBody and DataPortal_DeleteSelf therefore rely on an earlier fetch or insert
    /// having set it. The attribute marks it for data-binding tools as primary key and identity.
    /// </summary>
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int SavedReportSettingsId
    {
      get { return _SavedReportSettingsId; }
    }

    protected byte[] _Timestamp = new byte[8];

    public virtual byte[] Timestamp
    {
      get { return _Timestamp; }
    }

    /// <summary>
    /// GenDoBeforeSave overwrites this with the logged-in user id at every Save, and
    /// UpdateMetadataFromSavedReportSettings replaces it from the record. Neither path goes through
    /// this setter, so neither raises a change notification.
    /// </summary>
    protected int _LastModUserId = default(int);

    public virtual int LastModUserId
    {
      get { return _LastModUserId; }
      set
      {
        if (_LastModUserId != value)
        {
           _LastModUserId = value;
          PropertyHasChanged();
        }
      }
    }

    /// <summary>
    /// Filled only from the saved record in UpdateMetadataFromSavedReportSettings. Unlike
    /// LastModUserId, this class does not stamp it before saving.
    /// </summary>
    protected SmartDate _LastModDttm = default(SmartDate);

    public virtual SmartDate LastModDttm
    {
      get { return _LastModDttm; }
      set
      {
        if (_LastModDttm != value)
        {
           _LastModDttm = value;
          PropertyHasChanged();
        }
      }
    }

    /// <summary>
    /// Kept as a field of the saved record rather than inside the XML data, so UpdateReportSettings
    /// and UpdateMetadataFromSavedReportSettings carry it in both directions.
    /// SetStaticDefaultValues sets it to true for new objects.
    /// </summary>
    protected bool _IsAutoSave = default(bool);

    public virtual bool IsAutoSave
    {
      get { return _IsAutoSave; }
      set
      {
        if (_IsAutoSave != value)
        {
           _IsAutoSave = value;
          PropertyHasChanged();
        }
      }
    }

    /// <summary>
    /// Like IsAutoSave, this travels as a record field and not in the XML. SetStaticDefaultValues
    /// leaves it false.
    /// </summary>
    protected bool _IsLandscape = default(bool);

    public virtual bool IsLandscape
    {
      get { return _IsLandscape; }
      set
      {
        if (_IsLandscape != value)
        {
          _IsLandscape = value;
          PropertyHasChanged();
        }
      }
    }

    /// <summary>
    /// Any change through the setter counts as a manual edit and sets IsManualDescription.
    /// SetAutoDescription and the load path write the description without leaving that mark.
    /// </summary>
    protected string _ReportDescription = string.Empty;

    public virtual string ReportDescription
    {
      get
      {
        return _ReportDescription;
      }
      set
      {
        // Null is stored as an empty string, so comparisons and the XML writer only ever see
        // strings. Assigning null to an already empty description is not a change.
        if (value == null) value = string.Empty;
        if (_ReportDescription != value)
        {
          _ReportDescription = value;
          // The flag is written to its field directly, so only the description's own
          // PropertyHasChanged runs here, not IsManualDescription's notification.
          _IsManualDescription = true;
          PropertyHasChanged();
        }
      }
    }

    /// <summary>
    /// Order matters: the setter sets the manual flag whenever the text differs, so the flag must
    /// be cleared afterwards. Example: current "A" with manual false; SetAutoDescription("B") lets
    /// the setter set manual to true, then the next line sets it back to false. If the text is
    /// unchanged, the setter does nothing and the flag is still cleared.
    /// </summary>
    protected virtual void SetAutoDescription(string newDescription)
    {
      this.ReportDescription = newDescription;
      this.IsManualDescription = false;
    }


    /// <summary>
    /// Optional filter; the setter treats null and 0 as different values.
    /// </summary>
    protected int? _FilterByCategoryId = default(int?);

    public virtual int? FilterByCategoryId
    {
      get { return _FilterByCategoryId; }
      set
      {
        // Comparing only the defaulted values would miss a switch between null and 0, so HasValue
        // is compared too. Example: old null, new 0 gives 0 == 0 but HasValue false vs true, so
        // the change is recorded; old 5, new 5 matches both ways and nothing is raised. Filters
        // report changes through NonPersistentPropertyHasChanged with an explicit name instead of
        // PropertyHasChanged.
        if (this._FilterByCategoryId.GetValueOrDefault() != value.GetValueOrDefault() || (this._FilterByCategoryId.HasValue != value.HasValue))
        {
          this._FilterByCategoryId = value;
          this.NonPersistentPropertyHasChanged("FilterByCategoryId");
        }
      }
    }
    /// <summary>
    /// Product-id filter held as a mutable list; a new object starts with an empty list, not null.
    /// </summary>
    protected List<int> _FilterByProdId = new List<int>();

    public virtual List<int> FilterByProdId
    {
      get { return _FilterByProdId; }
      set
      {
        // This compares list references, not contents. Adding or removing ids in the existing list
        // raises no notification, and assigning the same instance back after editing it is also
        // ignored; only a different list object counts as a change.
        if (this._FilterByProdId != value)
        {
          _FilterByProdId = value;
          this.NonPersistentPropertyHasChanged("FilterByProdId");
        }
      }
    }
    /// <summary>
    /// First of ten free-text product filters that share one pattern: null becomes empty and only a
    /// real change is reported.
    /// </summary>
    protected string _FilterByProductCustom1 = string.Empty;

    public virtual string FilterByProductCustom1
    {
      get
      {
        return _FilterByProductCustom1;
      }
      set
      {
        // Null normalization keeps the XML output and the equality check working on strings only;
        // every custom text filter below applies the same rule.
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom1 != value)
        {
          _FilterByProductCustom1 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom1");
        }
      }
    }

    protected string _FilterByProductCustom2 = string.Empty;

    public virtual string FilterByProductCustom2
    {
      get
      {
        return _FilterByProductCustom2;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom2 != value)
        {
          _FilterByProductCustom2 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom2");
        }
      }
    }

    protected string _FilterByProductCustom3 = string.Empty;

    public virtual string FilterByProductCustom3
    {
      get
      {
        return _FilterByProductCustom3;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom3 != value)
        {
          _FilterByProductCustom3 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom3");
        }
      }
    }

    protected string _FilterByProductCustom4 = string.Empty;

    public virtual string FilterByProductCustom4
    {
      get
      {
        return _FilterByProductCustom4;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom4 != value)
        {
          _FilterByProductCustom4 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom4");
        }
      }
    }

    protected string _FilterByProductCustom5 = string.Empty;

    public virtual string FilterByProductCustom5
    {
      get
      {
        return _FilterByProductCustom5;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom5 != value)
        {
          _FilterByProductCustom5 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom5");
        }
      }
    }

    protected string _FilterByProductCustom6 = string.Empty;

    public virtual string FilterByProductCustom6
    {
      get
      {
        return _FilterByProductCustom6;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom6 != value)
        {
          _FilterByProductCustom6 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom6");
        }
      }
    }

    protected string _FilterByProductCustom7 = string.Empty;

    public virtual string FilterByProductCustom7
    {
      get
      {
        return _FilterByProductCustom7;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom7 != value)
        {
          _FilterByProductCustom7 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom7");
        }
      }
    }

    protected string _FilterByProductCustom8 = string.Empty;

    public virtual string FilterByProductCustom8
    {
      get
      {
        return _FilterByProductCustom8;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom8 != value)
        {
          _FilterByProductCustom8 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom8");
        }
      }
    }

    protected string _FilterByProductCustom9 = string.Empty;

    public virtual string FilterByProductCustom9
    {
      get
      {
        return _FilterByProductCustom9;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom9 != value)
        {
          _FilterByProductCustom9 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom9");
        }
      }
    }

    protected string _FilterByProductCustom10 = string.Empty;

    public virtual string FilterByProductCustom10
    {
      get
      {
        return _FilterByProductCustom10;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByProductCustom10 != value)
        {
          _FilterByProductCustom10 = value;
          this.NonPersistentPropertyHasChanged("FilterByProductCustom10");
        }
      }
    }

    /// <summary>
    /// Status filter list; the setter has the same reference-only comparison as FilterByProdId.
    /// </summary>
    protected List<int> _FilterByPoStatus = new List<int>();

    public virtual List<int> FilterByPoStatus
    {
      get { return _FilterByPoStatus; }
      set
      {
        if (this._FilterByPoStatus != value)
        {
          _FilterByPoStatus = value;
          this.NonPersistentPropertyHasChanged("FilterByPoStatus");
        }
      }
    }
    /// <summary>
    /// Starts as a fresh DateRange rather than null, so ToXml and callers have an object to read on
    /// a new instance.
    /// </summary>
    protected DateRange _FilterByPoDate = new DateRange();

    public virtual DateRange FilterByPoDate
    {
      get { return _FilterByPoDate; }
      set
      {
        // There is no equality check here, so every assignment raises a notification, even of the
        // same object. A null assignment is accepted as is.
        _FilterByPoDate = value;
        this.NonPersistentPropertyHasChanged("FilterByPoDate");
      }
    }

    protected int? _FilterByPoLocationId = default(int?);

    public virtual int? FilterByPoLocationId
    {
      get { return _FilterByPoLocationId; }
      set
      {
        // Same null-versus-0 comparison as FilterByCategoryId.
        if (this._FilterByPoLocationId.GetValueOrDefault() != value.GetValueOrDefault() || (this._FilterByPoLocationId.HasValue != value.HasValue))
        {
          this._FilterByPoLocationId = value;
          this.NonPersistentPropertyHasChanged("FilterByPoLocationId");
        }
      }
    }
    /// <summary>
    /// The three purchase-order text filters follow the same null-to-empty rule as the product text
    /// filters.
    /// </summary>
    protected string _FilterByPoCustom1 = string.Empty;

    public virtual string FilterByPoCustom1
    {
      get
      {
        return _FilterByPoCustom1;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByPoCustom1 != value)
        {
          _FilterByPoCustom1 = value;
          this.NonPersistentPropertyHasChanged("FilterByPoCustom1");
        }
      }
    }

    protected string _FilterByPoCustom2 = string.Empty;

    public virtual string FilterByPoCustom2
    {
      get
      {
        return _FilterByPoCustom2;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByPoCustom2 != value)
        {
          _FilterByPoCustom2 = value;
          this.NonPersistentPropertyHasChanged("FilterByPoCustom2");
        }
      }
    }

    protected string _FilterByPoCustom3 = string.Empty;

    public virtual string FilterByPoCustom3
    {
      get
      {
        return _FilterByPoCustom3;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_FilterByPoCustom3 != value)
        {
          _FilterByPoCustom3 = value;
          this.NonPersistentPropertyHasChanged("FilterByPoCustom3");
        }
      }
    }

    /// <summary>
    /// Vendor filter. This and the payment-terms and currency filters below use the same nullable
    /// comparison as FilterByCategoryId.
    /// </summary>
    protected int? _FilterByPoVendorId = default(int?);

    public virtual int? FilterByPoVendorId
    {
      get { return _FilterByPoVendorId; }
      set
      {
        if (this._FilterByPoVendorId.GetValueOrDefault() != value.GetValueOrDefault() || (this._FilterByPoVendorId.HasValue != value.HasValue))
        {
          this._FilterByPoVendorId = value;
          this.NonPersistentPropertyHasChanged("FilterByPoVendorId");
        }
      }
    }

    protected int? _FilterByPoPaymentTermsId = default(int?);

    public virtual int? FilterByPoPaymentTermsId
    {
      get { return _FilterByPoPaymentTermsId; }
      set
      {
        if (this._FilterByPoPaymentTermsId.GetValueOrDefault() != value.GetValueOrDefault() || (this._FilterByPoPaymentTermsId.HasValue != value.HasValue))
        {
          this._FilterByPoPaymentTermsId = value;
          this.NonPersistentPropertyHasChanged("FilterByPoPaymentTermsId");
        }
      }
    }

    protected int? _FilterByPoCurrencyId = default(int?);

    public virtual int? FilterByPoCurrencyId
    {
      get { return _FilterByPoCurrencyId; }
      set
      {
        if (this._FilterByPoCurrencyId.GetValueOrDefault() != value.GetValueOrDefault() || (this._FilterByPoCurrencyId.HasValue != value.HasValue))
        {
          this._FilterByPoCurrencyId = value;
          this.NonPersistentPropertyHasChanged("FilterByPoCurrencyId");
        }
      }
    }
    /// <summary>
    /// Defaults to the display text of the PODetails report enum. It is saved both as the record's
    /// Name and as an element inside the XML.
    /// </summary>
    protected string _ReportTitle = string.Empty;

    public virtual string ReportTitle
    {
      get
      {
        return _ReportTitle;
      }
      set
      {
        if (value == null) value = string.Empty;
        if (_ReportTitle != value)
        {
          _ReportTitle = value;
          this.NonPersistentPropertyHasChanged("ReportTitle");
        }
      }
    }

    /// <summary>
    /// True after the description is edited through its setter; SetAutoDescription clears it. It is
    /// persisted both as a record field and in the XML.
    /// </summary>
    protected bool _IsManualDescription = default(bool);

    public virtual bool IsManualDescription
    {
      get
      {
        return _IsManualDescription;
      }
      set
      {
        if (_IsManualDescription != value)
        {
          _IsManualDescription = value;
          this.NonPersistentPropertyHasChanged("IsManualDescription");
        }
      }
    }

    /// <summary>
    /// Grouping choice as a plain int. SetStaticDefaultValues sets it to 1 for new objects.
    /// </summary>
    protected int _GroupBy = default(int);

    public virtual int GroupBy
    {
      get
      {
        return _GroupBy;
      }
      set
      {
        if (_GroupBy != value)
        {
          _GroupBy = value;
          this.NonPersistentPropertyHasChanged("GroupBy");
        }
      }
    }

    /// <summary>
    /// Up to three nullable sort keys. Only SortBy1 gets a default, which is 3; SortBy2 and SortBy3
    /// stay null unless set.
    /// </summary>
    protected int? _SortBy1 = default(int?);

    public virtual int? SortBy1
    {
      get { return _SortBy1; }
      set
      {
        if (this._SortBy1.GetValueOrDefault() != value.GetValueOrDefault() || (this._SortBy1.HasValue != value.HasValue))
        {
          this._SortBy1 = value;
          this.NonPersistentPropertyHasChanged("SortBy1");
        }
      }
    }

    protected int? _SortBy2 = default(int?);

    public virtual int? SortBy2
    {
      get { return _SortBy2; }
      set
      {
        if (this._SortBy2.GetValueOrDefault() != value.GetValueOrDefault() || (this._SortBy2.HasValue != value.HasValue))
        {
          this._SortBy2 = value;
          this.NonPersistentPropertyHasChanged("SortBy2");
        }
      }
    }

    protected int? _SortBy3 = default(int?);

    public virtual int? SortBy3
    {
      get { return _SortBy3; }
      set
      {
        if (this._SortBy3.GetValueOrDefault() != value.GetValueOrDefault() || (this._SortBy3.HasValue != value.HasValue))
        {
          this._SortBy3 = value;
          this.NonPersistentPropertyHasChanged("SortBy3");
        }
      }
    }
    /// <summary>
    /// List of ints written as the last element of the XML. The setter replaces the list without a
    /// notification and without a null check.
    /// </summary>
    protected List<int> _ShownSearchCriteria = new List<int>();
    public List<int> ShownSearchCriteria
    {
      get { return _ShownSearchCriteria; }
      set
      {
        _ShownSearchCriteria = value;
      }
    }
    /// <summary>
    /// Plain property with no notification. It is persisted only as a record field, not in the XML,
    /// and defaults to false.
    /// </summary>
    protected bool _ShowFullOptions = false;

    public bool ShowFullOptions
    {
      get { return _ShowFullOptions; }
      set { _ShowFullOptions = value; }
    }
    /// <summary>
    /// Returns the names of all 21 filter properties, spelled exactly as the element names ToXml
    /// writes for them. A fresh list is built on every call, so a caller's edits do not carry over.
    /// Adding a filter means updating the property, this list and ToXml together.
    /// </summary>
    public virtual List<string> GetFilterByOptions()
    {
      return new List<string>()
      {
        "FilterByCategoryId",
        "FilterByProdId",
        "FilterByProductCustom1",
        "FilterByProductCustom2",
        "FilterByProductCustom3",
        "FilterByProductCustom4",
        "FilterByProductCustom5",
        "FilterByProductCustom6",
        "FilterByProductCustom7",
        "FilterByProductCustom8",
        "FilterByProductCustom9",
        "FilterByProductCustom10",
        "FilterByPoStatus",
        "FilterByPoDate",
        "FilterByPoLocationId",
        "FilterByPoCustom1",
        "FilterByPoCustom2",
        "FilterByPoCustom3",
        "FilterByPoVendorId",
        "FilterByPoPaymentTermsId",
        "FilterByPoCurrencyId"
      };
    }

    /// <summary>
    /// This method returns a List of the filter options shown by default.
    /// This report has none, so the list is empty.
    /// </summary>
    /// <returns></returns>
    public virtual List<string> GetDefaultFilterByOptions()
    {
      // A new empty list on every call, so a caller that adds to it changes nothing here.
      List<string> defaultFilterBy = new List<string>();
      return defaultFilterBy;
    }

    /// <summary>
    /// Copies this object into a settings record: metadata goes into the record's own fields, and
    /// filter, sort and column state go into Data as XML. The report type string must match the
    /// check in UpdateFromSavedReportSettings, or the record cannot be loaded back. SoftwareVersion
    /// is taken from InFlowConstants at the time of the call.
    /// </summary>
    public virtual void UpdateReportSettings(SavedReportSettings s)
    {
      s.Name = this.ReportTitle;
      s.Description = this.ReportDescription;
      s.IsManualDescription = this.IsManualDescription;
      s.SoftwareVersion = InFlowConstants.SoftwareVersion;
      s.ReportType = "PODetails";
      s.IsAutoSave = this.IsAutoSave;
      s.IsLandscape = this.IsLandscape;
      s.ShowFullOptions = this.ShowFullOptions;
      s.Data = this.ToXml();
    }
    public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
    {
      // Records of any other type are rejected before any field is touched, so a failed load
      // leaves this object unchanged.
      if (s.ReportType != "PODetails")
      {
        throw new OperationException("Error loading report settings",
          "Saved report settings have an invalid type");
      }
      // Metadata is copied first, then the XML is applied. ToXml also writes ReportTitle,
      // ReportDescription and IsManualDescription, so whatever FromXml does with those elements
      // happens after the record fields were copied.
      UpdateMetadataFromSavedReportSettings(s);
      SavedReportSettingsDeserializer.FromXml(this, s.Data);
    }

    /// <summary>
    /// Fields are assigned directly, bypassing the setters. No change notifications run, and
    /// copying the description does not set IsManualDescription. This is also the only path by
    /// which SavedReportSettingsId is set.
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
    /// Builds a new settings record from the current state; DataPortal_InsertBody saves the result.
    /// </summary>
    public virtual SavedReportSettings GetReportSettings()
    {
      SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
      UpdateReportSettings(s);
      return s;
    }

    /// <summary>
    /// Writes filters, title, description, grouping, sort keys, column Show flags and
    /// ShownSearchCriteria as children of a SavedReportSettings root, one element per property,
    /// named after it. IsAutoSave, IsLandscape, ShowFullOptions and the Enable flags are not
    /// included; the first three travel as record fields.
    /// </summary>
    public virtual string ToXml()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        // The UTF-8 writer targets a memory stream, which is later rewound and decoded with the
        // same encoding.
        XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
        writer.WriteStartDocument();
        writer.WriteStartElement("SavedReportSettings");

        // Element names must stay equal to the property names. FromXml receives this object
        // together with this text, and GetFilterByOptions lists the same names for the filters.
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCategoryId, "FilterByCategoryId", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProdId, "FilterByProdId", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom1, "FilterByProductCustom1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom2, "FilterByProductCustom2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom3, "FilterByProductCustom3", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom4, "FilterByProductCustom4", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom5, "FilterByProductCustom5", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom6, "FilterByProductCustom6", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom7, "FilterByProductCustom7", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom8, "FilterByProductCustom8", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom9, "FilterByProductCustom9", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom10, "FilterByProductCustom10", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoStatus, "FilterByPoStatus", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoDate, "FilterByPoDate", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoLocationId, "FilterByPoLocationId", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom1, "FilterByPoCustom1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom2, "FilterByPoCustom2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom3, "FilterByPoCustom3", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoVendorId, "FilterByPoVendorId", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoPaymentTermsId, "FilterByPoPaymentTermsId", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCurrencyId, "FilterByPoCurrencyId", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowItemNameDescription, "ShowItemNameDescription", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCategoryOrder, "ShowCategoryOrder", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderNumber, "ShowOrderNumber", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderDate, "ShowOrderDate", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowRequestShipDate, "ShowRequestShipDate", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorName, "ShowVendorName", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderStatus, "ShowOrderStatus", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowLocation, "ShowLocation", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPaymentTerms, "ShowPaymentTerms", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorOrderNumber, "ShowVendorOrderNumber", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCurrencyId, "ShowCurrencyId", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom1, "ShowProductCustom1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom2, "ShowProductCustom2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom3, "ShowProductCustom3", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom4, "ShowProductCustom4", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom5, "ShowProductCustom5", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom6, "ShowProductCustom6", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom7, "ShowProductCustom7", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom8, "ShowProductCustom8", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom9, "ShowProductCustom9", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom10, "ShowProductCustom10", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom1, "ShowPoCustom1", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom2, "ShowPoCustom2", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom3, "ShowPoCustom3", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowQuantity, "ShowQuantity", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHUnitPrice, "ShowCuHUnitPrice", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFUnitPrice, "ShowCuFUnitPrice", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHSubtotal, "ShowCuHSubtotal", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFSubtotal, "ShowCuFSubtotal", writer);
        SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria", writer);
        // Closes the root element and then the document, so the text is well-formed before it is
        // read back.
        writer.WriteEndElement();
        writer.WriteEndDocument();
        // The writer buffers its output, so it must be flushed before the stream is read, or the
        // text could be incomplete.
        writer.Flush();
        // Rewinds to the start. Without this, the reader would begin after the written data and
        // return an empty string.
        stream.Position = 0L;

        string xml;
        // StreamReader skips a UTF-8 byte-order mark if one was written, so the returned string
        // starts with the XML declaration.
        using (StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8))
        {
          xml = sr.ReadToEnd();
        }
        return xml;

      }
    }

    /// <summary>
    /// Attaches the handler from DoGetPropertyChangedEventHandler if it returns one. It runs in the
    /// constructor after the defaults are set, and again from OnDeserialized, so copies made by
    /// Clone and objects returned through the data portal are handled too.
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
    /// This hook returns null, so by default no handler is attached. Because the constructor calls
    /// it, an override runs before the deriving class's constructor body and must not depend on
    /// state that body sets.
    /// </summary>
    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

    /// <summary>
    /// Runs after the object is rebuilt from a serialized stream, for example after Clone or a
    /// data-portal round trip.
    /// </summary>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      this.AddPropertyChangedHandler();
    }

    #endregion

    #region Generated Authorization

    /// <summary>
    /// Adds the authorization rules.
    /// </summary>
    protected override void AddAuthorizationRules()
    {
    }


    /// <summary>
    /// Determines whether this instance can add object.
    /// </summary>
    /// <returns>
    /// 	<c>true</c> if this instance can add object otherwise, <c>false</c>.
    /// </returns>
    public virtual bool CanAddObject()
    {
      // No condition is checked, and AddAuthorizationRules adds no rules, so these four checks
      // allow every caller.
      return true;
    }


    /// <summary>
    /// Determines whether this instance can get the object.
    /// </summary>
    /// <returns>
    /// 	<c>true</c> if this instance can get the object otherwise, <c>false</c>.
    /// </returns>
    public virtual bool CanGetObject()
    {
      return true;
    }


    /// <summary>
    /// Determines whether this instance can delete object.
    /// </summary>
    /// <returns>
    /// 	<c>true</c> if this instance can delete object otherwise, <c>false</c>.
    /// </returns>
    public virtual bool CanDeleteObject()
    {
      return true;
    }


    /// <summary>
    /// Determines whether this instance can edit the object.
    /// </summary>
    /// <returns>
    /// 	<c>true</c> if this instance can edit the object otherwise, <c>false</c>.
    /// </returns>
    public virtual bool CanEditObject()
    {
      return true;
    }
    #endregion
    #endregion

    #region Factory Methods

    /// <summary>
    /// Creates a new <see cref="ReportPurchaseOrderDetailsParam"/> with its default values.
    /// </summary>
    protected GenReportPurchaseOrderDetailsParam()
    {
      // Defaults are applied first, partly through setters. The handler is attached only
      // afterwards, so it receives no notifications for those assignments. The rules check runs
      // last, against the final default state. SetStaticDefaultValues is virtual, so an override
      // also runs before a deriving constructor body.
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }


    public IReportParam CloneReportParam()
    {
      // CSLA Clone copies the object through serialization, so OnDeserialized runs on the copy and
      // the copy gets its own handler from the hook.
      return this.Clone();
    }


    /// <summary>
    /// Stamps the user and runs the before-save hook on this object, then lets the data portal save
    /// it. CSLA returns a different instance, and the after-save hook runs on that returned object,
    /// not on this one. Callers must continue with the return value.
    /// </summary>
    public override ReportPurchaseOrderDetailsParam Save()
    {
      // This call is outside the try, so an exception from the before-save hooks propagates
      // without the BusinessObject entry.
      this.GenDoBeforeSave();
      try
      {
        ReportPurchaseOrderDetailsParam obj = base.Save();
        obj.GenDoAfterSave();
        return obj;
      }
      catch (Exception ex)
      {
        // Puts the object that failed to save into the exception's Data, so handlers further up
        // can inspect it. The bare throw keeps the original stack trace.
        ex.Data["BusinessObject"] = this;
        throw;
      }
    }
    public IReportParam SaveReportParam()
    {
      // Same as Save, exposed through IReportParam; the returned instance is the saved copy, not
      // this object.
      return (IReportParam)this.Save();
    }

    /// <summary>
    /// Generic method that must be called before IBO data is saved.  
    /// This method must be generated, and should not be edited.
    /// Call Me.DoBeforeSave to incorporate additonal logic that must occur before saving.
    /// </summary>
    internal virtual void GenDoBeforeSave()
    {
      // Written to the field, so no change notification is raised. The value is whatever
      // CurrentSession reports at the moment Save is called.
      this._LastModUserId = CurrentSession.LoggedInUserId;
      this.DoBeforeSave();
    }
    /// <summary>
    /// Generic method that must be called after IBO data is saved.  
    /// This method must be generated, and should not be edited.
    /// Call Me.DoAfterSave to incorporate additonal logic that must occur after saving.
    /// </summary>
    internal virtual void GenDoAfterSave()
    {
      // The only step after saving; it runs on the instance returned by base.Save.
      this.DoAfterSave();
    }

    /// <summary>
    /// User-modifiable method that is called after the Generic method.  Allows additional logic that must occur before saving.
    /// All other code must be generated.
    /// </summary>
    internal virtual void DoBeforeSave()
    {
    }
    /// <summary>
    /// User-modifiable method that is called after the Generic method.  Allows additional logic that must occur after saving.
    /// All other code must be generated.
    /// </summary>
    internal virtual void DoAfterSave()
    {
    }

    /// <summary>
    /// Call this method to reformat property values as a result of changes in other fields.
    /// </summary>
    public virtual void UpdateDataAfterLoading()
    {
    }
    /// <summary>
    /// Call this method to retrieve all broken rules, including those associated with child list items.
    /// </summary>
    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      // Only this object's own broken rules are collected, since it has no child lists. The result
      // is a separate list, so changing it does not change the rules collection.
      List<BrokenRule> returnBrokenRules;
      returnBrokenRules = new List<BrokenRule>();

      returnBrokenRules.AddRange(this.BrokenRulesCollection);
      return returnBrokenRules;
    }


    /// <summary>
    /// Generic method that executes business rules checks.
    /// </summary>
    protected override void AddBusinessRules()
    {
    }

    protected virtual void SetStaticDefaultValues()
    {
      // Field initializers leave every Show flag true, and the lines below switch most of them
      // off. After this runs, GetShownColumns returns [1, 3, 4, 6, 7, 11, 25, 28]. ReportTitle is
      // written to its field directly; everything else goes through setters and raises
      // notifications before any handler is attached.
      this._ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.PODetails);
      this.ShowItemNameDescription = true;
      this.ShowCategoryOrder = false;
      this.ShowOrderNumber = true;
      this.ShowOrderDate = true;
      this.ShowRequestShipDate = false;
      this.ShowVendorName = true;
      this.ShowOrderStatus = true;
      this.ShowLocation = false;
      this.ShowPaymentTerms = false;
      this.ShowVendorOrderNumber = false;
      this.ShowCurrencyId = true;
      this.ShowProductCustom1 = false;
      this.ShowProductCustom2 = false;
      this.ShowProductCustom3 = false;
      this.ShowProductCustom4 = false;
      this.ShowProductCustom5 = false;
      this.ShowProductCustom6 = false;
      this.ShowProductCustom7 = false;
      this.ShowProductCustom8 = false;
      this.ShowProductCustom9 = false;
      this.ShowProductCustom10 = false;
      this.ShowPoCustom1 = false;
      this.ShowPoCustom2 = false;
      this.ShowPoCustom3 = false;
      this.ShowQuantity = true;
      this.ShowCuHUnitPrice = false;
      this.ShowCuFUnitPrice = false;
      this.ShowCuHSubtotal = true;
      this.ShowCuFSubtotal = false;
      // Grouping starts at 1 and the first sort key at 3; SortBy2 and SortBy3 keep null.
      this.GroupBy = 1;
      this.SortBy1 = 3;
      this.IsAutoSave = true;
      this.IsLandscape = false;
      this.ShowFullOptions = false;
    }


    /// <summary>
    /// Override the GetIdValue method and return the value of the Criteria's Id property.
    /// </summary>
    protected override object GetIdValue()
    {
      // New, unsaved objects all return 0 here until UpdateMetadataFromSavedReportSettings copies
      // an id from a record.
      return _SavedReportSettingsId;
    }


    #region Generated Column Selection Logic

    /// <summary>
    /// Each report column has a Show flag and an Enable flag with the same change pattern. The Show
    /// flag is used by GetShownColumns and UpdateShownColumns and is saved in the XML. Both start
    /// true; SetStaticDefaultValues then sets the Show flags for a new object, while the Enable
    /// flags are neither defaulted there nor written by ToXml.
    /// </summary>
    protected bool _ShowItemNameDescription = true;
    protected bool _EnableShowItemNameDescription = true;

    public bool ShowItemNameDescription
    {
      get { return _ShowItemNameDescription; }
      set
      {
        if (_ShowItemNameDescription != value)
        {
          _ShowItemNameDescription = value;
          this.PropertyHasChanged();
        }
      }
    }

    /// <summary>
    /// Column flags notify through PropertyHasChanged, unlike the filters, which call
    /// NonPersistentPropertyHasChanged with an explicit name.
    /// </summary>
    public bool EnableShowItemNameDescription
    {
      get { return _EnableShowItemNameDescription; }
      set
      {
        if (_EnableShowItemNameDescription != value)
        {
          _EnableShowItemNameDescription = value;
          this.PropertyHasChanged();
        }
      }
    }


    /// <summary>
    /// The true initializer is overridden to false by SetStaticDefaultValues, so category order (id
    /// 2) is hidden on a new object.
    /// </summary>
    protected bool _ShowCategoryOrder = true;
    protected bool _EnableShowCategoryOrder = true;

    public bool ShowCategoryOrder
    {
      get { return _ShowCategoryOrder; }
      set
      {
        if (_ShowCategoryOrder != value)
        {
          _ShowCategoryOrder = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowCategoryOrder
    {
      get { return _EnableShowCategoryOrder; }
      set
      {
        if (_EnableShowCategoryOrder != value)
        {
          _EnableShowCategoryOrder = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowOrderNumber = true;
    protected bool _EnableShowOrderNumber = true;

    public bool ShowOrderNumber
    {
      get { return _ShowOrderNumber; }
      set
      {
        if (_ShowOrderNumber != value)
        {
          _ShowOrderNumber = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowOrderNumber
    {
      get { return _EnableShowOrderNumber; }
      set
      {
        if (_EnableShowOrderNumber != value)
        {
          _EnableShowOrderNumber = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowOrderDate = true;
    protected bool _EnableShowOrderDate = true;

    public bool ShowOrderDate
    {
      get { return _ShowOrderDate; }
      set
      {
        if (_ShowOrderDate != value)
        {
          _ShowOrderDate = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowOrderDate
    {
      get { return _EnableShowOrderDate; }
      set
      {
        if (_EnableShowOrderDate != value)
        {
          _EnableShowOrderDate = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowRequestShipDate = true;
    protected bool _EnableShowRequestShipDate = true;

    public bool ShowRequestShipDate
    {
      get { return _ShowRequestShipDate; }
      set
      {
        if (_ShowRequestShipDate != value)
        {
          _ShowRequestShipDate = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowRequestShipDate
    {
      get { return _EnableShowRequestShipDate; }
      set
      {
        if (_EnableShowRequestShipDate != value)
        {
          _EnableShowRequestShipDate = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowVendorName = true;
    protected bool _EnableShowVendorName = true;

    public bool ShowVendorName
    {
      get { return _ShowVendorName; }
      set
      {
        if (_ShowVendorName != value)
        {
          _ShowVendorName = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowVendorName
    {
      get { return _EnableShowVendorName; }
      set
      {
        if (_EnableShowVendorName != value)
        {
          _EnableShowVendorName = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowOrderStatus = true;
    protected bool _EnableShowOrderStatus = true;

    public bool ShowOrderStatus
    {
      get { return _ShowOrderStatus; }
      set
      {
        if (_ShowOrderStatus != value)
        {
          _ShowOrderStatus = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowOrderStatus
    {
      get { return _EnableShowOrderStatus; }
      set
      {
        if (_EnableShowOrderStatus != value)
        {
          _EnableShowOrderStatus = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowLocation = true;
    protected bool _EnableShowLocation = true;

    public bool ShowLocation
    {
      get { return _ShowLocation; }
      set
      {
        if (_ShowLocation != value)
        {
          _ShowLocation = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowLocation
    {
      get { return _EnableShowLocation; }
      set
      {
        if (_EnableShowLocation != value)
        {
          _EnableShowLocation = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowPaymentTerms = true;
    protected bool _EnableShowPaymentTerms = true;

    public bool ShowPaymentTerms
    {
      get { return _ShowPaymentTerms; }
      set
      {
        if (_ShowPaymentTerms != value)
        {
          _ShowPaymentTerms = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowPaymentTerms
    {
      get { return _EnableShowPaymentTerms; }
      set
      {
        if (_EnableShowPaymentTerms != value)
        {
          _EnableShowPaymentTerms = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowVendorOrderNumber = true;
    protected bool _EnableShowVendorOrderNumber = true;

    public bool ShowVendorOrderNumber
    {
      get { return _ShowVendorOrderNumber; }
      set
      {
        if (_ShowVendorOrderNumber != value)
        {
          _ShowVendorOrderNumber = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowVendorOrderNumber
    {
      get { return _EnableShowVendorOrderNumber; }
      set
      {
        if (_EnableShowVendorOrderNumber != value)
        {
          _EnableShowVendorOrderNumber = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowCurrencyId = true;
    protected bool _EnableShowCurrencyId = true;

    public bool ShowCurrencyId
    {
      get { return _ShowCurrencyId; }
      set
      {
        if (_ShowCurrencyId != value)
        {
          _ShowCurrencyId = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowCurrencyId
    {
      get { return _EnableShowCurrencyId; }
      set
      {
        if (_EnableShowCurrencyId != value)
        {
          _EnableShowCurrencyId = value;
          this.PropertyHasChanged();
        }
      }
    }


    /// <summary>
    /// SetStaticDefaultValues switches off all ten product custom columns (ids 12 to 21) and all
    /// three purchase-order custom columns (ids 22 to 24) for new objects.
    /// </summary>
    protected bool _ShowProductCustom1 = true;
    protected bool _EnableShowProductCustom1 = true;

    public bool ShowProductCustom1
    {
      get { return _ShowProductCustom1; }
      set
      {
        if (_ShowProductCustom1 != value)
        {
          _ShowProductCustom1 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom1
    {
      get { return _EnableShowProductCustom1; }
      set
      {
        if (_EnableShowProductCustom1 != value)
        {
          _EnableShowProductCustom1 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom2 = true;
    protected bool _EnableShowProductCustom2 = true;

    public bool ShowProductCustom2
    {
      get { return _ShowProductCustom2; }
      set
      {
        if (_ShowProductCustom2 != value)
        {
          _ShowProductCustom2 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom2
    {
      get { return _EnableShowProductCustom2; }
      set
      {
        if (_EnableShowProductCustom2 != value)
        {
          _EnableShowProductCustom2 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom3 = true;
    protected bool _EnableShowProductCustom3 = true;

    public bool ShowProductCustom3
    {
      get { return _ShowProductCustom3; }
      set
      {
        if (_ShowProductCustom3 != value)
        {
          _ShowProductCustom3 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom3
    {
      get { return _EnableShowProductCustom3; }
      set
      {
        if (_EnableShowProductCustom3 != value)
        {
          _EnableShowProductCustom3 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom4 = true;
    protected bool _EnableShowProductCustom4 = true;

    public bool ShowProductCustom4
    {
      get { return _ShowProductCustom4; }
      set
      {
        if (_ShowProductCustom4 != value)
        {
          _ShowProductCustom4 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom4
    {
      get { return _EnableShowProductCustom4; }
      set
      {
        if (_EnableShowProductCustom4 != value)
        {
          _EnableShowProductCustom4 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom5 = true;
    protected bool _EnableShowProductCustom5 = true;

    public bool ShowProductCustom5
    {
      get { return _ShowProductCustom5; }
      set
      {
        if (_ShowProductCustom5 != value)
        {
          _ShowProductCustom5 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom5
    {
      get { return _EnableShowProductCustom5; }
      set
      {
        if (_EnableShowProductCustom5 != value)
        {
          _EnableShowProductCustom5 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom6 = true;
    protected bool _EnableShowProductCustom6 = true;

    public bool ShowProductCustom6
    {
      get { return _ShowProductCustom6; }
      set
      {
        if (_ShowProductCustom6 != value)
        {
          _ShowProductCustom6 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom6
    {
      get { return _EnableShowProductCustom6; }
      set
      {
        if (_EnableShowProductCustom6 != value)
        {
          _EnableShowProductCustom6 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom7 = true;
    protected bool _EnableShowProductCustom7 = true;

    public bool ShowProductCustom7
    {
      get { return _ShowProductCustom7; }
      set
      {
        if (_ShowProductCustom7 != value)
        {
          _ShowProductCustom7 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom7
    {
      get { return _EnableShowProductCustom7; }
      set
      {
        if (_EnableShowProductCustom7 != value)
        {
          _EnableShowProductCustom7 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom8 = true;
    protected bool _EnableShowProductCustom8 = true;

    public bool ShowProductCustom8
    {
      get { return _ShowProductCustom8; }
      set
      {
        if (_ShowProductCustom8 != value)
        {
          _ShowProductCustom8 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom8
    {
      get { return _EnableShowProductCustom8; }
      set
      {
        if (_EnableShowProductCustom8 != value)
        {
          _EnableShowProductCustom8 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom9 = true;
    protected bool _EnableShowProductCustom9 = true;

    public bool ShowProductCustom9
    {
      get { return _ShowProductCustom9; }
      set
      {
        if (_ShowProductCustom9 != value)
        {
          _ShowProductCustom9 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom9
    {
      get { return _EnableShowProductCustom9; }
      set
      {
        if (_EnableShowProductCustom9 != value)
        {
          _EnableShowProductCustom9 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowProductCustom10 = true;
    protected bool _EnableShowProductCustom10 = true;

    public bool ShowProductCustom10
    {
      get { return _ShowProductCustom10; }
      set
      {
        if (_ShowProductCustom10 != value)
        {
          _ShowProductCustom10 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowProductCustom10
    {
      get { return _EnableShowProductCustom10; }
      set
      {
        if (_EnableShowProductCustom10 != value)
        {
          _EnableShowProductCustom10 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowPoCustom1 = true;
    protected bool _EnableShowPoCustom1 = true;

    public bool ShowPoCustom1
    {
      get { return _ShowPoCustom1; }
      set
      {
        if (_ShowPoCustom1 != value)
        {
          _ShowPoCustom1 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowPoCustom1
    {
      get { return _EnableShowPoCustom1; }
      set
      {
        if (_EnableShowPoCustom1 != value)
        {
          _EnableShowPoCustom1 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowPoCustom2 = true;
    protected bool _EnableShowPoCustom2 = true;

    public bool ShowPoCustom2
    {
      get { return _ShowPoCustom2; }
      set
      {
        if (_ShowPoCustom2 != value)
        {
          _ShowPoCustom2 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowPoCustom2
    {
      get { return _EnableShowPoCustom2; }
      set
      {
        if (_EnableShowPoCustom2 != value)
        {
          _EnableShowPoCustom2 = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowPoCustom3 = true;
    protected bool _EnableShowPoCustom3 = true;

    public bool ShowPoCustom3
    {
      get { return _ShowPoCustom3; }
      set
      {
        if (_ShowPoCustom3 != value)
        {
          _ShowPoCustom3 = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowPoCustom3
    {
      get { return _EnableShowPoCustom3; }
      set
      {
        if (_EnableShowPoCustom3 != value)
        {
          _EnableShowPoCustom3 = value;
          this.PropertyHasChanged();
        }
      }
    }


    /// <summary>
    /// Quantity (id 25) stays on by default.
    /// </summary>
    protected bool _ShowQuantity = true;
    protected bool _EnableShowQuantity = true;

    public bool ShowQuantity
    {
      get { return _ShowQuantity; }
      set
      {
        if (_ShowQuantity != value)
        {
          _ShowQuantity = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowQuantity
    {
      get { return _EnableShowQuantity; }
      set
      {
        if (_EnableShowQuantity != value)
        {
          _EnableShowQuantity = value;
          this.PropertyHasChanged();
        }
      }
    }


    /// <summary>
    /// Of the four price columns (ids 26 to 29), only ShowCuHSubtotal is on by default.
    /// </summary>
    protected bool _ShowCuHUnitPrice = true;
    protected bool _EnableShowCuHUnitPrice = true;

    public bool ShowCuHUnitPrice
    {
      get { return _ShowCuHUnitPrice; }
      set
      {
        if (_ShowCuHUnitPrice != value)
        {
          _ShowCuHUnitPrice = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowCuHUnitPrice
    {
      get { return _EnableShowCuHUnitPrice; }
      set
      {
        if (_EnableShowCuHUnitPrice != value)
        {
          _EnableShowCuHUnitPrice = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowCuFUnitPrice = true;
    protected bool _EnableShowCuFUnitPrice = true;

    public bool ShowCuFUnitPrice
    {
      get { return _ShowCuFUnitPrice; }
      set
      {
        if (_ShowCuFUnitPrice != value)
        {
          _ShowCuFUnitPrice = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowCuFUnitPrice
    {
      get { return _EnableShowCuFUnitPrice; }
      set
      {
        if (_EnableShowCuFUnitPrice != value)
        {
          _EnableShowCuFUnitPrice = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowCuHSubtotal = true;
    protected bool _EnableShowCuHSubtotal = true;

    public bool ShowCuHSubtotal
    {
      get { return _ShowCuHSubtotal; }
      set
      {
        if (_ShowCuHSubtotal != value)
        {
          _ShowCuHSubtotal = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowCuHSubtotal
    {
      get { return _EnableShowCuHSubtotal; }
      set
      {
        if (_EnableShowCuHSubtotal != value)
        {
          _EnableShowCuHSubtotal = value;
          this.PropertyHasChanged();
        }
      }
    }


    protected bool _ShowCuFSubtotal = true;
    protected bool _EnableShowCuFSubtotal = true;

    public bool ShowCuFSubtotal
    {
      get { return _ShowCuFSubtotal; }
      set
      {
        if (_ShowCuFSubtotal != value)
        {
          _ShowCuFSubtotal = value;
          this.PropertyHasChanged();
        }
      }
    }

    public bool EnableShowCuFSubtotal
    {
      get { return _EnableShowCuFSubtotal; }
      set
      {
        if (_EnableShowCuFSubtotal != value)
        {
          _EnableShowCuFSubtotal = value;
          this.PropertyHasChanged();
        }
      }
    }


    /// <summary>
    /// Sets every Show flag from a list of column ids 1 to 29, using the same mapping as
    /// GetShownColumns. Any id missing from the list turns its column off, ids outside 1 to 29 are
    /// ignored, duplicates have no extra effect, and a null list throws. Example: [3, 25] shows
    /// only the order number and quantity columns and hides the other 27.
    /// </summary>
    public void UpdateShownColumns(List<int> selectedColumns)
    {
      this.ShowItemNameDescription = selectedColumns.Contains(1);
      this.ShowCategoryOrder = selectedColumns.Contains(2);
      this.ShowOrderNumber = selectedColumns.Contains(3);
      this.ShowOrderDate = selectedColumns.Contains(4);
      this.ShowRequestShipDate = selectedColumns.Contains(5);
      this.ShowVendorName = selectedColumns.Contains(6);
      this.ShowOrderStatus = selectedColumns.Contains(7);
      this.ShowLocation = selectedColumns.Contains(8);
      this.ShowPaymentTerms = selectedColumns.Contains(9);
      this.ShowVendorOrderNumber = selectedColumns.Contains(10);
      this.ShowCurrencyId = selectedColumns.Contains(11);
      this.ShowProductCustom1 = selectedColumns.Contains(12);
      this.ShowProductCustom2 = selectedColumns.Contains(13);
      this.ShowProductCustom3 = selectedColumns.Contains(14);
      this.ShowProductCustom4 = selectedColumns.Contains(15);
      this.ShowProductCustom5 = selectedColumns.Contains(16);
      this.ShowProductCustom6 = selectedColumns.Contains(17);
      this.ShowProductCustom7 = selectedColumns.Contains(18);
      this.ShowProductCustom8 = selectedColumns.Contains(19);
      this.ShowProductCustom9 = selectedColumns.Contains(20);
      this.ShowProductCustom10 = selectedColumns.Contains(21);
      this.ShowPoCustom1 = selectedColumns.Contains(22);
      this.ShowPoCustom2 = selectedColumns.Contains(23);
      this.ShowPoCustom3 = selectedColumns.Contains(24);
      this.ShowQuantity = selectedColumns.Contains(25);
      this.ShowCuHUnitPrice = selectedColumns.Contains(26);
      this.ShowCuFUnitPrice = selectedColumns.Contains(27);
      this.ShowCuHSubtotal = selectedColumns.Contains(28);
      this.ShowCuFSubtotal = selectedColumns.Contains(29);
    }
    public List<int> GetShownColumns()
    {
      // Inverse of UpdateShownColumns: ids come out in ascending order, one per shown column, so
      // UpdateShownColumns(GetShownColumns()) leaves every flag unchanged. With no column shown,
      // the list is empty. Changing an id means changing both methods.
      List<int> selectedColumns = new System.Collections.Generic.List<int>();
      if (this.ShowItemNameDescription) selectedColumns.Add(1);
      if (this.ShowCategoryOrder) selectedColumns.Add(2);
      if (this.ShowOrderNumber) selectedColumns.Add(3);
      if (this.ShowOrderDate) selectedColumns.Add(4);
      if (this.ShowRequestShipDate) selectedColumns.Add(5);
      if (this.ShowVendorName) selectedColumns.Add(6);
      if (this.ShowOrderStatus) selectedColumns.Add(7);
      if (this.ShowLocation) selectedColumns.Add(8);
      if (this.ShowPaymentTerms) selectedColumns.Add(9);
      if (this.ShowVendorOrderNumber) selectedColumns.Add(10);
      if (this.ShowCurrencyId) selectedColumns.Add(11);
      if (this.ShowProductCustom1) selectedColumns.Add(12);
      if (this.ShowProductCustom2) selectedColumns.Add(13);
      if (this.ShowProductCustom3) selectedColumns.Add(14);
      if (this.ShowProductCustom4) selectedColumns.Add(15);
      if (this.ShowProductCustom5) selectedColumns.Add(16);
      if (this.ShowProductCustom6) selectedColumns.Add(17);
      if (this.ShowProductCustom7) selectedColumns.Add(18);
      if (this.ShowProductCustom8) selectedColumns.Add(19);
      if (this.ShowProductCustom9) selectedColumns.Add(20);
      if (this.ShowProductCustom10) selectedColumns.Add(21);
      if (this.ShowPoCustom1) selectedColumns.Add(22);
      if (this.ShowPoCustom2) selectedColumns.Add(23);
      if (this.ShowPoCustom3) selectedColumns.Add(24);
      if (this.ShowQuantity) selectedColumns.Add(25);
      if (this.ShowCuHUnitPrice) selectedColumns.Add(26);
      if (this.ShowCuFUnitPrice) selectedColumns.Add(27);
      if (this.ShowCuHSubtotal) selectedColumns.Add(28);
      if (this.ShowCuFSubtotal) selectedColumns.Add(29);
      return selectedColumns;
    }

    #endregion

    #region Generated Data Access

    /// <summary>
    /// Returns the <see cref="SqlErrorParser"/> used by the DataPortal_xxx methods to parse any
    /// SqlException thrown when updating the database.
    /// Because InFlow requires parsing by SQL Server user, inheriting classes should only use
    /// the public SqlErrorParser instance.
    /// </summary>
    /// <returns>The ISqlErrorParser.</returns>
    protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      return SqlErrorParser.PublicInstance;
    }

    /// <summary>
    /// Initializes a new object with its default values and checks the validation rules.
    /// </summary>
    [RunLocal()]
    protected override void DataPortal_Create()
    {
      // Runs after the constructor's SetStaticDefaultValues. DoSetDefaultValues is empty, so by
      // default create only checks the rules again. RunLocal keeps this call on the client.
      this.DoSetDefaultValues();
      ValidationRules.CheckRules();
    }
    /// <summary>
    /// Empty hook for additional create-time defaults, called before the rules check.
    /// </summary>
    public virtual void DoSetDefaultValues()
    {
    }
    /// <summary>
    /// Loads the object from its saved report settings.  The DataPortal_FetchBody method holds the actual logic;
    /// this method adds the exception handling and checks the validation rules.
    /// </summary>
    /// <param name="criteria">Criteria.</param>
    protected virtual void DataPortal_Fetch(GenReportPurchaseOrderDetailsParam.Criteria criteria)
    {
      // Translation rule used by the data methods: a ServerReturnedException passes through
      // unchanged, and a SqlException is replaced by what the SQL error parser returns. Anything
      // else is wrapped in a ServerReturnedException that keeps the message and the original
      // exception as its inner exception.
      try
      {
        this.DataPortal_FetchBody(criteria);
      }
      catch (Exception ex)
      {
        if (ex is ServerReturnedException)
        {
          throw;
        }
        else if (ex is SqlException)
        {
          throw (DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this));
        }
        else
        {
          throw new ServerReturnedException(ex.Message, ex);
        }

      }
      // Reached only when loading succeeded, so the rules are checked against the loaded values.
      ValidationRules.CheckRules();
    }
    /// <summary>
    /// The actual logic of the fetch method.  The purpose of this method is to allow inheriting classes to extend the logic of the Fetch method without interferring with exception handling logic.
    /// </summary>
    /// <param name="criteria">Criteria.</param>
    protected virtual void DataPortal_FetchBody(GenReportPurchaseOrderDetailsParam.Criteria criteria)
    {
      // Criteria carries either a preloaded settings record or an id. With a record, no read is
      // needed; otherwise the record is fetched by id.
      SavedReportSettings s = criteria.SavedReport;
      if (s == null)
      {
        s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
      }
      // Throws OperationException if the record's type is not PODetails.
      this.UpdateFromSavedReportSettings(s);
    }
    /// <summary>
    /// Factory Method.  Updates the method values to the database.  Factory method.  It marked transactional because it is the first 
    /// method called when a client updates the database and it must have Transactional Attribute to instantiate a database connection.
    /// </summary>
    [Csla.Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert()
    {
      // Runs in a TransactionScope, so the settings save inside commits or rolls back as one unit.
      try
      {
        this.DataPortal_InsertBody();
      }
      catch (Exception ex)
      {
        if (ex is ServerReturnedException)
        {
          throw;
        }
        else if (ex is SqlException)
        {
          throw (DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this));
        }
        else
        {
          throw new ServerReturnedException(ex.Message, ex);
        }

      }
    }
    protected virtual void DataPortal_InsertBody()
    {
      // Builds the record from the current state, saves it, and copies metadata back from the
      // returned record, which supplies the new SavedReportSettingsId. The reassignment is needed
      // because Save returns a different object.
      SavedReportSettings s = this.GetReportSettings();
      s = s.Save();
      UpdateMetadataFromSavedReportSettings(s);
    }
    /// <summary>
    /// Factory Method.  Updates the method values to the database.  Factory method.  It marked transactional because it is the first 
    /// method called when a client updates the database and it must have Transactional Attribute to instantiate a database connection.
    /// </summary>
    [Csla.Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {
      try
      {
        this.DataPortal_UpdateBody();
      }
      catch (Exception ex)
      {
        // Unlike fetch, insert and delete, this path also lets a DataPortalException through
        // unwrapped.
        if (ex is ServerReturnedException || ex is DataPortalException)
        {
          throw;
        }
        else if (ex is SqlException)
        {
          throw (DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this));
        }
        else
        {
          throw new ServerReturnedException(ex.Message, ex);
        }

      }
    }
    protected virtual void DataPortal_UpdateBody()
    {
      // Loads the existing record by the id this object already holds, overwrites it through
      // UpdateReportSettings, saves it, and copies metadata from s back into this object. This
      // requires an id set by an earlier fetch or insert.
      using (ConnectionManager connMgr = ConnectionManager.GetManager())
      {
        SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
        UpdateReportSettings(s);
        s.Save();
        UpdateMetadataFromSavedReportSettings(s);
      }
    }
    /// <summary>
    /// Deletes the saved report settings of this object.
    /// </summary>
    [Csla.Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
      // Builds an id criteria from this object's own id and reuses the delete path with its
      // exception handling.
      DataPortal_Delete(new GenReportPurchaseOrderDetailsParam.Criteria(this._SavedReportSettingsId));
    }

    /// <summary>
    /// Factory Method.  Deletes Selected Child.  Factory method.  It marked transactional because it is the first 
    /// method called when a client updates the database and it must have Transactional Attribute to instantiate a database connection.
    /// </summary>
    /// <param name="criteria">Criteria.</param>

    [Csla.Transactional(TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Delete(GenReportPurchaseOrderDetailsParam.Criteria criteria)
    {
      try
      {
        this.DataPortal_DeleteBody(criteria);
      }
      catch (Exception ex)
      {
        if (ex is ServerReturnedException)
        {
          throw;
        }
        else if (ex is SqlException)
        {
          throw (DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this));
        }
        else
        {
          throw new ServerReturnedException(ex.Message, ex);
        }

      }
    }
    protected virtual void DataPortal_DeleteBody(GenReportPurchaseOrderDetailsParam.Criteria criteria)
    {
      // Uses only criteria.Id; the SavedReport field of the criteria is not read on this path.
      SavedReportSettings.DeleteSavedReportSettings(criteria.Id);
    }
    #endregion

    #endregion

    /// <summary>
    /// One logger shared by all instances, named after ReportPurchaseOrderDetailsParam.
    /// </summary>
    [NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(ReportPurchaseOrderDetailsParam));


    #region Generated Nested Classes

    #region  Criteria

    /// <summary>
    /// Used by Data Portal load the object with information about its type.
    /// </summary>
    [Serializable()]
    protected class Criteria : CriteriaBase
    {
      /// <summary>
      /// Each constructor fills only one of the two fields: the id constructor leaves the record
      /// null, and the record constructor leaves the id at 0. DataPortal_FetchBody checks the
      /// record first and falls back to the id.
      /// </summary>
      protected int _id;
      protected SavedReportSettings _savedReport = null;
      public int Id
      {
        get { return _id; }
      }

      /// <summary>
      /// Passing typeof(ReportPurchaseOrderDetailsParam) to CriteriaBase tells the data portal
      /// which type to create for the fetch or delete.
      /// </summary>
      public Criteria(int id)
        : base(typeof(ReportPurchaseOrderDetailsParam))
      {
        this._id = id;
      }
      /// <summary>
      /// Lets a caller that already holds a settings record load it without a second read.
      /// </summary>
      public Criteria(SavedReportSettings s)
        : base(typeof(ReportPurchaseOrderDetailsParam))
      {
        this._savedReport = s;
      }
      public SavedReportSettings SavedReport
      {
        get { return _savedReport; }

      }
    }

    #endregion


    #endregion

  }
}
