/*
 * Holds the settings of an inventory-by-location report as a CSLA business object, and stores them
 * as one SavedReportSettings record rather than in columns of its own. Save stamps the user and
 * sends the object through the data portal. The insert and update bodies build or re-read a
 * SavedReportSettings through UpdateReportSettings, put the filter, sort and show values into its
 * Data with ToXml, save it, and copy the id and audit values back through
 * UpdateMetadataFromSavedReportSettings. Loading runs the other way: DataPortal_FetchBody takes a
 * given record or fetches one by id, and UpdateFromSavedReportSettings checks the report type,
 * copies the metadata and passes the XML to SavedReportSettingsDeserializer. The fetch, insert,
 * update and delete paths each wrap their body so that SQL errors go through a parser and other
 * failures reach the caller as ServerReturnedException.
 */
using System;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// Serializable so the whole parameter set, including the filter and criteria lists, can be
  /// copied by the data portal and by CloneReportParam. The static logger is not part of any copy.
  /// </summary>
  [Serializable]
  public class GenReportInventoryByLocationParam : Renrenex.Rapid.Base.RenrenexBusinessBase<ReportInventoryByLocationParam>, Renrenex.Rapid.Base.IReportParam
  {
    // Member variables ('Fields')
    #region Member variables ('Fields')
    [NonSerialized] protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Renrenex.Rapid.Module.ReportInventoryByLocationParam));

    // Columns
    protected byte[] _Timestamp = new byte[8];
    /// <summary>
    /// Key of the backing SavedReportSettings record. It stays zero on a new object until an insert
    /// copies the real id back through UpdateMetadataFromSavedReportSettings. GetIdValue returns
    /// it, and the update and delete paths use it to find the record.
    /// </summary>
    protected int _SavedReportSettingsId;
    /// <summary>
    /// GenDoBeforeSave overwrites this before each save with the logged-in session user. It writes
    /// the field directly, so no change notification is raised for that stamp.
    /// </summary>
    protected int _LastModUserId;
    protected Csla.SmartDate _LastModDttm;
    /// <summary>
    /// IsAutoSave, IsLandscape and ShowFullOptions are stored only as fields of the saved record.
    /// ToXml does not write them.
    /// </summary>
    protected bool _IsAutoSave;
    protected bool _IsLandscape;
    /// <summary>
    /// The setter stores null as an empty string. Any real change made through the setter also
    /// marks the description as manual.
    /// </summary>
    protected string _ReportDescription = string.Empty;
    /// <summary>
    /// Nullable, so an unset category filter is distinct from every id. The value is written to the
    /// XML exactly as held.
    /// </summary>
    protected System.Nullable<int> _FilterByCategoryId;
    /// <summary>
    /// Created empty for each instance. Its setter compares references, so ids added to this same
    /// list raise no change notification.
    /// </summary>
    protected System.Collections.Generic.List<int> _FilterByProdId = new System.Collections.Generic.List<int>();
    /// <summary>
    /// The ten custom-field filters share one shape: null is stored as an empty string, and each
    /// value goes to the XML under its own property name.
    /// </summary>
    protected string _FilterByProductCustom1 = string.Empty;
    protected string _FilterByProductCustom2 = string.Empty;
    protected string _FilterByProductCustom3 = string.Empty;
    protected string _FilterByProductCustom4 = string.Empty;
    protected string _FilterByProductCustom5 = string.Empty;
    protected string _FilterByProductCustom6 = string.Empty;
    protected string _FilterByProductCustom7 = string.Empty;
    protected string _FilterByProductCustom8 = string.Empty;
    protected string _FilterByProductCustom9 = string.Empty;
    protected string _FilterByProductCustom10 = string.Empty;
    /// <summary>
    /// The location filter is nullable like the category filter, and it is the last entry that
    /// GetFilterByOptions returns.
    /// </summary>
    protected System.Nullable<int> _FilterByInvLocationId;
    protected bool _OptionIncludeZeroes;
    /// <summary>
    /// The constructor defaults the title to the display text of the report enum. The saved record
    /// keeps it as its Name.
    /// </summary>
    protected string _ReportTitle = string.Empty;
    /// <summary>
    /// The ReportDescription setter sets this to true and SetAutoDescription sets it to false. It
    /// is stored both on the record and in the XML.
    /// </summary>
    protected bool _IsManualDescription;
    /// <summary>
    /// SetStaticDefaultValues gives GroupBy and SortBy1 fixed numeric defaults. SortBy2 and SortBy3
    /// start null. All four are serialized as plain numbers.
    /// </summary>
    protected int _GroupBy;
    protected System.Nullable<int> _SortBy1;
    protected System.Nullable<int> _SortBy2;
    protected System.Nullable<int> _SortBy3;
    /// <summary>
    /// A plain list with no change notification. ToXml writes it as the last element.
    /// </summary>
    protected System.Collections.Generic.List<int> _ShownSearchCriteria = new System.Collections.Generic.List<int>();
    protected bool _ShowFullOptions;

    // Enable flags
    protected bool _ShowItemNameDescription = true;
    /// <summary>
    /// Each Show flag is paired with an Enable flag. ToXml writes only the Show flags and the saved
    /// record holds neither, so this class does not persist the Enable values.
    /// </summary>
    protected bool _EnableShowItemNameDescription = true;
    protected bool _ShowCategoryOrder = true;
    protected bool _EnableShowCategoryOrder = true;
    protected bool _ShowLocation = true;
    protected bool _EnableShowLocation = true;
    protected bool _ShowProductCustom1 = true;
    protected bool _EnableShowProductCustom1 = true;
    protected bool _ShowProductCustom2 = true;
    protected bool _EnableShowProductCustom2 = true;
    protected bool _ShowProductCustom3 = true;
    protected bool _EnableShowProductCustom3 = true;
    protected bool _ShowProductCustom4 = true;
    protected bool _EnableShowProductCustom4 = true;
    protected bool _ShowProductCustom5 = true;
    protected bool _EnableShowProductCustom5 = true;
    protected bool _ShowProductCustom6 = true;
    protected bool _EnableShowProductCustom6 = true;
    protected bool _ShowProductCustom7 = true;
    protected bool _EnableShowProductCustom7 = true;
    protected bool _ShowProductCustom8 = true;
    protected bool _EnableShowProductCustom8 = true;
    protected bool _ShowProductCustom9 = true;
    protected bool _EnableShowProductCustom9 = true;
    protected bool _ShowProductCustom10 = true;
    protected bool _EnableShowProductCustom10 = true;
    protected bool _ShowQuantity = true;
    protected bool _EnableShowQuantity = true;
    #endregion
    // Properties
    #region Properties
    /////////////////////////////////////////////
    //
    // ' Database columns'
    //
    /////////////////////////////////////////////
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int SavedReportSettingsId
    {
      get => _SavedReportSettingsId;
    }

    /// <summary>
    /// A read-only 8-byte buffer returned by reference, so callers see and can change the same
    /// array. None of the load paths in this class write into it.
    /// </summary>
    public virtual byte[] Timestamp
    {
      get => _Timestamp;
    }

    public virtual int LastModUserId
    {
      get => _LastModUserId;
      set
      {
        // Assigning the current value does nothing, so repeated sets signal no change. The
        // notifying setters below all use this same guard.
        if (_LastModUserId != value)
        {
          _LastModUserId = value;
          // The database-column properties and the Show and Enable flags signal with
          // PropertyHasChanged. The filter and option properties use
          // NonPersistentPropertyHasChanged.
          PropertyHasChanged("LastModUserId");
        }

      }
    }

    public virtual Csla.SmartDate LastModDttm
    {
      get => _LastModDttm;
      set
      {
        // SmartDate values are compared with the struct's own inequality operator. Only a
        // different date passes the guard.
        if (_LastModDttm != value)
        {
          _LastModDttm = value;
          PropertyHasChanged("LastModDttm");
        }

      }
    }

    public virtual bool IsAutoSave
    {
      get => _IsAutoSave;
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
      get => _IsLandscape;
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
      get => _ReportDescription;
      set
      {
        // Null becomes an empty string before the comparison, so setting null on an empty
        // description is a no-op and does not mark it manual.
        if (value == null)
        {
          value = string.Empty;
        }

        if (_ReportDescription != value)
        {
          _ReportDescription = value;
          // Every change that reaches this point, including one from SetAutoDescription, marks the
          // description manual. It writes the field directly, so no IsManualDescription
          // notification fires here.
          _IsManualDescription = true;
          PropertyHasChanged("ReportDescription");
        }

      }
    }

    /// <summary>
    /// Sets the automatic description that is shown if user has not entered a manual description
    /// </summary>
    protected virtual void SetAutoDescription(string newDescription)
    {
      // The order matters. The ReportDescription setter has just set the manual flag if the text
      // changed, so the flag must be cleared after it; swapped, an automatic description would be
      // stored as manual. If newDescription equals the current text, the setter leaves the flag
      // alone and this step still clears it.
      ReportDescription = newDescription;
      IsManualDescription = false;
    }

    /////////////////////////////////////////////
    //
    // ' Non database columns'
    //
    /////////////////////////////////////////////
    public virtual System.Nullable<int> FilterByCategoryId
    {
      get => _FilterByCategoryId;
      set
      {
        // Nullable comparison: null against a value counts as a change, and two nulls are equal.
        // Clearing a filter that is already clear therefore signals nothing.
        if (_FilterByCategoryId != value)
        {
          _FilterByCategoryId = value;
          NonPersistentPropertyHasChanged("FilterByCategoryId");
        }

      }
    }

    public virtual System.Collections.Generic.List<int> FilterByProdId
    {
      get => _FilterByProdId;
      set
      {
        // Compares by reference, not by contents. A different list holding the same ids counts as
        // a change, changing the current list in place raises nothing, and null is accepted and
        // stored.
        if (!ReferenceEquals(_FilterByProdId, value))
        {
          _FilterByProdId = value;
          NonPersistentPropertyHasChanged("FilterByProdId");
        }

      }
    }

    public virtual string FilterByProductCustom1
    {
      get => _FilterByProductCustom1;
      set
      {
        // As with ReportDescription, null becomes empty before the guard, so null and "" are
        // treated as the same filter value.
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom1 != value)
        {
          _FilterByProductCustom1 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom1");
        }

      }
    }

    public virtual string FilterByProductCustom2
    {
      get => _FilterByProductCustom2;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom2 != value)
        {
          _FilterByProductCustom2 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom2");
        }

      }
    }

    public virtual string FilterByProductCustom3
    {
      get => _FilterByProductCustom3;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom3 != value)
        {
          _FilterByProductCustom3 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom3");
        }

      }
    }

    public virtual string FilterByProductCustom4
    {
      get => _FilterByProductCustom4;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom4 != value)
        {
          _FilterByProductCustom4 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom4");
        }

      }
    }

    public virtual string FilterByProductCustom5
    {
      get => _FilterByProductCustom5;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom5 != value)
        {
          _FilterByProductCustom5 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom5");
        }

      }
    }

    public virtual string FilterByProductCustom6
    {
      get => _FilterByProductCustom6;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom6 != value)
        {
          _FilterByProductCustom6 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom6");
        }

      }
    }

    public virtual string FilterByProductCustom7
    {
      get => _FilterByProductCustom7;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom7 != value)
        {
          _FilterByProductCustom7 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom7");
        }

      }
    }

    public virtual string FilterByProductCustom8
    {
      get => _FilterByProductCustom8;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom8 != value)
        {
          _FilterByProductCustom8 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom8");
        }

      }
    }

    public virtual string FilterByProductCustom9
    {
      get => _FilterByProductCustom9;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom9 != value)
        {
          _FilterByProductCustom9 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom9");
        }

      }
    }

    public virtual string FilterByProductCustom10
    {
      get => _FilterByProductCustom10;
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }

        if (_FilterByProductCustom10 != value)
        {
          _FilterByProductCustom10 = value;
          NonPersistentPropertyHasChanged("FilterByProductCustom10");
        }

      }
    }

    public virtual System.Nullable<int> FilterByInvLocationId
    {
      get => _FilterByInvLocationId;
      set
      {
        if (_FilterByInvLocationId != value)
        {
          _FilterByInvLocationId = value;
          NonPersistentPropertyHasChanged("FilterByInvLocationId");
        }

      }
    }

    public virtual bool OptionIncludeZeroes
    {
      get => _OptionIncludeZeroes;
      set
      {
        if (_OptionIncludeZeroes != value)
        {
          _OptionIncludeZeroes = value;
          NonPersistentPropertyHasChanged("OptionIncludeZeroes");
        }

      }
    }

    public virtual string ReportTitle
    {
      get => _ReportTitle;
      set
      {
        // Null is stored as empty. The constructor sets the default title on the field, so that
        // default never passes through this setter.
        if (value == null)
        {
          value = string.Empty;
        }

        if (_ReportTitle != value)
        {
          _ReportTitle = value;
          NonPersistentPropertyHasChanged("ReportTitle");
        }

      }
    }

    public virtual bool IsManualDescription
    {
      get => _IsManualDescription;
      set
      {
        // The public setter lets callers mark a description manual or automatic without changing
        // its text. SetAutoDescription uses it after setting the text.
        if (_IsManualDescription != value)
        {
          _IsManualDescription = value;
          NonPersistentPropertyHasChanged("IsManualDescription");
        }

      }
    }

    public virtual int GroupBy
    {
      get => _GroupBy;
      set
      {
        if (_GroupBy != value)
        {
          _GroupBy = value;
          NonPersistentPropertyHasChanged("GroupBy");
        }

      }
    }

    public virtual System.Nullable<int> SortBy1
    {
      get => _SortBy1;
      set
      {
        // The three sort keys are independent nullable values. Nothing here checks that they
        // differ from each other or from GroupBy.
        if (_SortBy1 != value)
        {
          _SortBy1 = value;
          NonPersistentPropertyHasChanged("SortBy1");
        }

      }
    }

    public virtual System.Nullable<int> SortBy2
    {
      get => _SortBy2;
      set
      {
        if (_SortBy2 != value)
        {
          _SortBy2 = value;
          NonPersistentPropertyHasChanged("SortBy2");
        }

      }
    }

    public virtual System.Nullable<int> SortBy3
    {
      get => _SortBy3;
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
    /// Gets or Sets the list of search criteria to show
    /// </summary>
    public System.Collections.Generic.List<int> ShownSearchCriteria
    {
      // Plain get and set with no guard or notification. The caller's list object itself is
      // stored, not a copy.
      get => _ShownSearchCriteria;
      set => _ShownSearchCriteria = value;
    }

    /// <summary>
    /// Gets or Sets whether to show all filter fields, by default we do not
    /// </summary>
    public bool ShowFullOptions
    {
      // No notification is raised. The value reaches storage only through the saved record's
      // ShowFullOptions field.
      get => _ShowFullOptions;
      set => _ShowFullOptions = value;
    }

    /// <summary>
    /// Gets a list of fields which can be filtered by
    /// </summary>
    public virtual System.Collections.Generic.List<string> GetFilterByOptions()
    {
      // Returns a new list on each call, so callers may change it freely. The thirteen names match
      // the filter property names and the element names that ToXml writes.
      return new System.Collections.Generic.List<string>() {"FilterByCategoryId", 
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
        "FilterByInvLocationId"
      };
    }

    /// <summary>
    /// Gets a list of fields which are filtered by default
    /// </summary>
    public virtual System.Collections.Generic.List<string> GetDefaultFilterByOptions()
    {
      // Returns an empty list, so no filter is preselected for this report.
      System.Collections.Generic.List<string> retVal = new System.Collections.Generic.List<string>();

      return retVal;
    }
    #endregion
    // Database manipulation
    #region Saved Report Settings mapping
    public virtual void UpdateReportSettings(Renrenex.Rapid.Module.SavedReportSettings s)
    {
      // The record takes its Name from the title, along with the description and the manual flag.
      // These three are written again inside the XML below.
      s.Name = ReportTitle;
      s.Description = ReportDescription;
      s.IsManualDescription = IsManualDescription;
      // Every write stamps the current software version constant onto the record.
      s.SoftwareVersion = Renrenex.Rapid.Base.InFlowConstants.SoftwareVersion;
      // This must match the exact string checked in UpdateFromSavedReportSettings, or a record
      // written here cannot be loaded back into this type.
      s.ReportType = "InventoryByLocation";
      s.IsAutoSave = IsAutoSave;
      s.IsLandscape = IsLandscape;
      s.ShowFullOptions = ShowFullOptions;
      // ToXml runs last and captures the current filters, sorting, Show flags and
      // ShownSearchCriteria as one string.
      s.Data = ToXml();
    }

    public virtual void UpdateFromSavedReportSettings(Renrenex.Rapid.Module.SavedReportSettings s)
    {
      // Stops a record of another report type from being loaded into this object. The comparison
      // is exact and case-sensitive, and nothing has changed when the exception is thrown.
      if (s.ReportType != "InventoryByLocation")
      {
        throw new Renrenex.Rapid.Base.OperationException("Error loading report settings", "Saved report settings have an invalid type");
      }

      // The metadata is copied first, then the XML goes to the deserializer with this object as
      // the target. The XML also holds ReportTitle, ReportDescription and IsManualDescription, so
      // if the deserializer applies them, the XML values are the ones that remain.
      UpdateMetadataFromSavedReportSettings(s);
      Renrenex.Rapid.Module.SavedReportSettingsDeserializer.FromXml(this, s.Data);
    }

    protected virtual void UpdateMetadataFromSavedReportSettings(Renrenex.Rapid.Module.SavedReportSettings s)
    {
      // Writes fields directly, not through the setters. No notification is raised, null is not
      // turned into empty, and the description is marked manual only if the record says so. This
      // is how the id and audit values come back after fetch, insert and update.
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
    /// Gets a new Saved Report Settings Object, with the values contained in the current object.
    /// A save is not called.
    /// </summary>
    public virtual Renrenex.Rapid.Module.SavedReportSettings GetReportSettings()
    {
      // The record is created new and filled but not saved. DataPortal_InsertBody saves the one it
      // gets here.
      Renrenex.Rapid.Module.SavedReportSettings retVal = Renrenex.Rapid.Module.SavedReportSettings.NewSavedReportSettings();
      UpdateReportSettings(retVal);
      return retVal;
    }

    public virtual string ToXml()
    {
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        // Encodes the document as UTF-8 into the in-memory stream. The writer is not disposed on
        // its own; its output is flushed below.
        System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(ms, System.Text.Encoding.UTF8);
        xw.WriteStartDocument();
        // One root element holds a child for each value, written by the helper in the order of the
        // calls below.
        xw.WriteStartElement("SavedReportSettings");
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCategoryId, "FilterByCategoryId", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProdId, "FilterByProdId", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom1, "FilterByProductCustom1", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom2, "FilterByProductCustom2", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom3, "FilterByProductCustom3", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom4, "FilterByProductCustom4", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom5, "FilterByProductCustom5", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom6, "FilterByProductCustom6", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom7, "FilterByProductCustom7", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom8, "FilterByProductCustom8", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom9, "FilterByProductCustom9", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom10, "FilterByProductCustom10", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvLocationId, "FilterByInvLocationId", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(OptionIncludeZeroes, "OptionIncludeZeroes", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xw);
        // Only the Show flags are written from here on. The matching Enable flags are left out.
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowItemNameDescription, "ShowItemNameDescription", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowCategoryOrder, "ShowCategoryOrder", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom1, "ShowProductCustom1", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom2, "ShowProductCustom2", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom3, "ShowProductCustom3", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom4, "ShowProductCustom4", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom5, "ShowProductCustom5", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom6, "ShowProductCustom6", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom7, "ShowProductCustom7", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom8, "ShowProductCustom8", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom9, "ShowProductCustom9", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom10, "ShowProductCustom10", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantity, "ShowQuantity", xw);
        Renrenex.Rapid.Module.SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xw);
        xw.WriteEndElement();
        xw.WriteEndDocument();
        // The flush comes before rewinding because the writer buffers its output. Without it the
        // stream could hold a truncated or empty document.
        xw.Flush();
        // Rewinds so the reader starts at the first byte, not at the end where writing stopped.
        ms.Position = 0;
        // Decodes the same bytes back into a string as UTF-8. Disposing the reader also closes the
        // memory stream.
        using (System.IO.StreamReader sr = new System.IO.StreamReader(ms, System.Text.Encoding.UTF8))
        {
          string retVal = sr.ReadToEnd();
          return retVal;
        }
      }
    }

    protected virtual void AddPropertyChangedHandler()
    {
      // Subclasses supply the handler by overriding DoGetPropertyChangedEventHandler. Attaching it
      // from one place gives the constructor and the deserialization path the same result.
      System.ComponentModel.PropertyChangedEventHandler ph = DoGetPropertyChangedEventHandler();
      // With the base hook returning null, the event stays untouched and nothing is attached.
      if (!ReferenceEquals(ph, null))
        PropertyChanged += ph;
    }

    protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

    /// <summary>
    /// Constructors do not run when an object is rebuilt from a serialized copy, as in Clone or a
    /// data portal round trip. Without this override such copies would lose the handler that the
    /// constructor attached to new objects.
    /// </summary>
    protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
    {
      // this method is called when the business object is deserialized
      // and in this case whenever a mobile call is made past and back
      // so we need to add the event handler again (weird isn't it)
      AddPropertyChangedHandler();
    }
    #endregion

    // Authorization
    #region Authorization
    protected override void AddAuthorizationRules()
    {

    }

    /// <summary>
    /// Allows for custom security checks to determine whether
    /// an object can be added.
    /// </summary>
    /// <returns>True when user has the right, False otherwise.</returns>
    /// <remarks>
    /// If override in child classes, 
    /// call this base-implementation last for highest priority.
    /// </remarks>
    public virtual bool CanAddObject()
    {
      // Every permission check in this class returns true. Restrictions can only come from
      // overrides.
      return true;
    }

    /// <summary>
    /// Allows for custom security checks to determine whether
    /// an object can be read.
    /// </summary>
    /// <returns>True when user has the right, False otherwise.</returns>
    /// <remarks>
    /// If override in child classes, 
    /// call this base-implementation last for highest priority.
    /// </remarks>
    public virtual bool CanGetObject()
    {
      return true;
    }

    /// <summary>
    /// Allows for custom security checks to determine whether
    /// an object can be deleted.
    /// </summary>
    /// <returns>True when user has the right, False otherwise.</returns>
    /// <remarks>
    /// If override in child classes, 
    /// call this base-implementation last for highest priority.
    /// </remarks>
    public virtual bool CanDeleteObject()
    {
      return true;
    }

    /// <summary>
    /// Allows for custom security checks to determine whether
    /// an object can be updated.
    /// </summary>
    /// <returns>True when user has the right, False otherwise.</returns>
    /// <remarks>
    /// If override in child classes, 
    /// call this base-implementation last for highest priority.
    /// </remarks>
    public virtual bool CanEditObject()
    {
      return true;
    }

    #endregion

    // Constructor
    #region Constructor

    protected GenReportInventoryByLocationParam()
    {
      // Defaults are set before the handler is attached, so their changes never reach it. Rules
      // are checked last, so they see the defaulted values.
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// Performs a clone of the object
    /// </summary>
    public Renrenex.Rapid.Base.IReportParam CloneReportParam()
    {
      // Uses the CSLA base Clone, which copies through serialization. The lists are copied deeply,
      // and OnDeserialized re-attaches the handler on the copy.
      return Clone();
    }
    #endregion
    // Saving
    #region Saving

    public override Renrenex.Rapid.Module.ReportInventoryByLocationParam Save()
    {
      // This runs before the try, so the user stamp is applied even if the save then fails. A
      // failure in the hook is not tagged by the catch below.
      GenDoBeforeSave();
      try
      {
        // base.Save sends the object through the data portal and returns the saved object, which
        // may be a different instance. The after-save hook runs on that returned instance, so
        // callers must keep using retVal.
        var retVal = base.Save();
        retVal.GenDoAfterSave();
        return retVal;
      }
      catch (Csla.Validation.ValidationException e)
      {
        // Attaches the failing object to the exception so a handler higher up can show its broken
        // rules. The bare throw keeps the original stack trace.
        e.Data["BusinessObject"] = this;
        throw;
      }
    }

    /// <summary>
    /// Saves the report parameters back to the database.  Updates the generic entry in the database with the 
    /// serialized parameter information.
    /// </summary>
    public Renrenex.Rapid.Base.IReportParam SaveReportParam()
    {
      // Returns the result of Save as IReportParam, so interface callers also get the new instance
      // rather than this one.
      return (Renrenex.Rapid.Base.IReportParam)Save();
    }

    internal virtual void GenDoBeforeSave()
    {
      // The user id is written to the field before the subclass hook runs, so DoBeforeSave already
      // sees the stamped value.
      _LastModUserId = Renrenex.Rapid.Base.CurrentSession.LoggedInUserId;
      DoBeforeSave();
    }

    internal virtual void GenDoAfterSave()
    {
      // Called on the instance returned by the data portal, not on the object that started the
      // save.
      DoAfterSave();
    }

    internal virtual void DoBeforeSave()
    {
    }

    internal virtual void DoAfterSave()
    {
    }

    /// <summary>
    /// An empty hook for subclasses. Nothing in this class calls it.
    /// </summary>
    public virtual void UpdateDataAfterLoading()
    {
    }
    #endregion
    // Business rules
    #region Business rules
    /// <summary>
    /// Gets the list of broken rules, being the union 
    /// of the broken rules from the rule manager and 
    /// from the validation rules.
    /// </summary>
    public virtual System.Collections.Generic.List<Csla.Validation.BrokenRule> GetFullBrokenRules()
    {
      // Copies the rules into a new list, so callers can change the result without touching the
      // rule collection. Only BrokenRulesCollection contributes here.
      System.Collections.Generic.List<Csla.Validation.BrokenRule> rv = new System.Collections.Generic.List<Csla.Validation.BrokenRule>();
      rv.AddRange(BrokenRulesCollection);
      return rv;
    }

    protected override void AddBusinessRules()
    {
    }
    #endregion
    // Object defaults
    #region Object defaults
    protected virtual void SetStaticDefaultValues()
    {
      // The title is written to the field from the enum's display text, so it is set without any
      // notification.
      _ReportTitle = Renrenex.Rapid.Base.EnumReports.GetEnumDisplay(Renrenex.Rapid.Base.EnumReports.Enum.InventoryByLocation);
      // The Show setters skip values equal to the field initializers. The true assignments here
      // signal nothing, while the ten custom-field flags change from true to false and each raises
      // PropertyHasChanged.
      ShowItemNameDescription = true;
      ShowCategoryOrder = true;
      ShowLocation = true;
      ShowProductCustom1 = false;
      ShowProductCustom2 = false;
      ShowProductCustom3 = false;
      ShowProductCustom4 = false;
      ShowProductCustom5 = false;
      ShowProductCustom6 = false;
      ShowProductCustom7 = false;
      ShowProductCustom8 = false;
      ShowProductCustom9 = false;
      ShowProductCustom10 = false;
      ShowQuantity = true;
      // Fixed numeric defaults for grouping and the first sort key. SortBy2 and SortBy3 stay null.
      GroupBy = 2;
      SortBy1 = 1;
      // Auto-save starts on, and the layout starts in portrait with the short filter list.
      IsAutoSave = true;
      IsLandscape = false;
      ShowFullOptions = false;
    }
    #endregion
    // Object ID value
    protected override object GetIdValue()
    {
      // The record key is the object's identity value. Every unsaved object reports zero until the
      // insert copies the real id back.
      return _SavedReportSettingsId;
    }

    #region Show Fields

    /// <summary>
    /// Gets whether we should show the Item Name and Description fields
    /// </summary>
    public bool ShowItemNameDescription
    {
      get => _ShowItemNameDescription;
      set
      {
        // The Show and Enable properties share this guard and notification pattern. Nothing links
        // a Show flag to its Enable flag, so code can still set a Show flag whose Enable is false.
        if (value != _ShowItemNameDescription)
        {
          _ShowItemNameDescription = value;
          PropertyHasChanged("ShowItemNameDescription");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowItemNameDescription field
    /// </summary>
    public bool EnableShowItemNameDescription
    {
      get => _EnableShowItemNameDescription;
      set
      {
        if (value != _EnableShowItemNameDescription)
        {
          _EnableShowItemNameDescription = value;
          PropertyHasChanged("EnableShowItemNameDescription");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the Category/Order field
    /// </summary>
    public bool ShowCategoryOrder
    {
      get => _ShowCategoryOrder;
      set
      {
        if (value != _ShowCategoryOrder)
        {
          _ShowCategoryOrder = value;
          PropertyHasChanged("ShowCategoryOrder");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowCategoryOrder field
    /// </summary>
    public bool EnableShowCategoryOrder
    {
      get => _EnableShowCategoryOrder;
      set
      {
        if (value != _EnableShowCategoryOrder)
        {
          _EnableShowCategoryOrder = value;
          PropertyHasChanged("EnableShowCategoryOrder");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the Location field
    /// </summary>
    public bool ShowLocation
    {
      get => _ShowLocation;
      set
      {
        if (value != _ShowLocation)
        {
          _ShowLocation = value;
          PropertyHasChanged("ShowLocation");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowLocation field
    /// </summary>
    public bool EnableShowLocation
    {
      get => _EnableShowLocation;
      set
      {
        if (value != _EnableShowLocation)
        {
          _EnableShowLocation = value;
          PropertyHasChanged("EnableShowLocation");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom1 field
    /// </summary>
    public bool ShowProductCustom1
    {
      get => _ShowProductCustom1;
      set
      {
        if (value != _ShowProductCustom1)
        {
          _ShowProductCustom1 = value;
          PropertyHasChanged("ShowProductCustom1");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom1 field
    /// </summary>
    public bool EnableShowProductCustom1
    {
      get => _EnableShowProductCustom1;
      set
      {
        if (value != _EnableShowProductCustom1)
        {
          _EnableShowProductCustom1 = value;
          PropertyHasChanged("EnableShowProductCustom1");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom2 field
    /// </summary>
    public bool ShowProductCustom2
    {
      get => _ShowProductCustom2;
      set
      {
        if (value != _ShowProductCustom2)
        {
          _ShowProductCustom2 = value;
          PropertyHasChanged("ShowProductCustom2");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom2 field
    /// </summary>
    public bool EnableShowProductCustom2
    {
      get => _EnableShowProductCustom2;
      set
      {
        if (value != _EnableShowProductCustom2)
        {
          _EnableShowProductCustom2 = value;
          PropertyHasChanged("EnableShowProductCustom2");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom3 field
    /// </summary>
    public bool ShowProductCustom3
    {
      get => _ShowProductCustom3;
      set
      {
        if (value != _ShowProductCustom3)
        {
          _ShowProductCustom3 = value;
          PropertyHasChanged("ShowProductCustom3");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom3 field
    /// </summary>
    public bool EnableShowProductCustom3
    {
      get => _EnableShowProductCustom3;
      set
      {
        if (value != _EnableShowProductCustom3)
        {
          _EnableShowProductCustom3 = value;
          PropertyHasChanged("EnableShowProductCustom3");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom4 field
    /// </summary>
    public bool ShowProductCustom4
    {
      get => _ShowProductCustom4;
      set
      {
        if (value != _ShowProductCustom4)
        {
          _ShowProductCustom4 = value;
          PropertyHasChanged("ShowProductCustom4");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom4 field
    /// </summary>
    public bool EnableShowProductCustom4
    {
      get => _EnableShowProductCustom4;
      set
      {
        if (value != _EnableShowProductCustom4)
        {
          _EnableShowProductCustom4 = value;
          PropertyHasChanged("EnableShowProductCustom4");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom5 field
    /// </summary>
    public bool ShowProductCustom5
    {
      get => _ShowProductCustom5;
      set
      {
        if (value != _ShowProductCustom5)
        {
          _ShowProductCustom5 = value;
          PropertyHasChanged("ShowProductCustom5");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom5 field
    /// </summary>
    public bool EnableShowProductCustom5
    {
      get => _EnableShowProductCustom5;
      set
      {
        if (value != _EnableShowProductCustom5)
        {
          _EnableShowProductCustom5 = value;
          PropertyHasChanged("EnableShowProductCustom5");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom6 field
    /// </summary>
    public bool ShowProductCustom6
    {
      get => _ShowProductCustom6;
      set
      {
        if (value != _ShowProductCustom6)
        {
          _ShowProductCustom6 = value;
          PropertyHasChanged("ShowProductCustom6");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom6 field
    /// </summary>
    public bool EnableShowProductCustom6
    {
      get => _EnableShowProductCustom6;
      set
      {
        if (value != _EnableShowProductCustom6)
        {
          _EnableShowProductCustom6 = value;
          PropertyHasChanged("EnableShowProductCustom6");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom7 field
    /// </summary>
    public bool ShowProductCustom7
    {
      get => _ShowProductCustom7;
      set
      {
        if (value != _ShowProductCustom7)
        {
          _ShowProductCustom7 = value;
          PropertyHasChanged("ShowProductCustom7");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom7 field
    /// </summary>
    public bool EnableShowProductCustom7
    {
      get => _EnableShowProductCustom7;
      set
      {
        if (value != _EnableShowProductCustom7)
        {
          _EnableShowProductCustom7 = value;
          PropertyHasChanged("EnableShowProductCustom7");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom8 field
    /// </summary>
    public bool ShowProductCustom8
    {
      get => _ShowProductCustom8;
      set
      {
        if (value != _ShowProductCustom8)
        {
          _ShowProductCustom8 = value;
          PropertyHasChanged("ShowProductCustom8");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom8 field
    /// </summary>
    public bool EnableShowProductCustom8
    {
      get => _EnableShowProductCustom8;
      set
      {
        if (value != _EnableShowProductCustom8)
        {
          _EnableShowProductCustom8 = value;
          PropertyHasChanged("EnableShowProductCustom8");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom9 field
    /// </summary>
    public bool ShowProductCustom9
    {
      get => _ShowProductCustom9;
      set
      {
        if (value != _ShowProductCustom9)
        {
          _ShowProductCustom9 = value;
          PropertyHasChanged("ShowProductCustom9");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom9 field
    /// </summary>
    public bool EnableShowProductCustom9
    {
      get => _EnableShowProductCustom9;
      set
      {
        if (value != _EnableShowProductCustom9)
        {
          _EnableShowProductCustom9 = value;
          PropertyHasChanged("EnableShowProductCustom9");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the ProductCustom10 field
    /// </summary>
    public bool ShowProductCustom10
    {
      get => _ShowProductCustom10;
      set
      {
        if (value != _ShowProductCustom10)
        {
          _ShowProductCustom10 = value;
          PropertyHasChanged("ShowProductCustom10");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowProductCustom10 field
    /// </summary>
    public bool EnableShowProductCustom10
    {
      get => _EnableShowProductCustom10;
      set
      {
        if (value != _EnableShowProductCustom10)
        {
          _EnableShowProductCustom10 = value;
          PropertyHasChanged("EnableShowProductCustom10");
        }
      }
    }

    /// <summary>
    /// Gets whether we should show the Quantity field
    /// </summary>
    public bool ShowQuantity
    {
      get => _ShowQuantity;
      set
      {
        if (value != _ShowQuantity)
        {
          _ShowQuantity = value;
          PropertyHasChanged("ShowQuantity");
        }
      }
    }

    /// <summary>
    /// Gets whether we should be able to set the ShowQuantity field
    /// </summary>
    public bool EnableShowQuantity
    {
      get => _EnableShowQuantity;
      set
      {
        if (value != _EnableShowQuantity)
        {
          _EnableShowQuantity = value;
          PropertyHasChanged("EnableShowQuantity");
        }
      }
    }

    /// <summary>
    /// Updates current 'show' fields using a list of 'selected'(to be kept shown) fields
    /// </summary>
    public void UpdateShownColumns(System.Collections.Generic.List<int> selectedColumns)
    {
      // Overwrites every Show flag, so any number missing from the list hides its column. For
      // example, [1, 3, 14] keeps item name, location and quantity shown and hides the other
      // eleven. Numbers outside 1 to 14 are ignored, duplicates do no harm, the Enable flags are
      // not checked, and a null list throws.
      ShowItemNameDescription = selectedColumns.Contains(1);
      ShowCategoryOrder = selectedColumns.Contains(2);
      ShowLocation = selectedColumns.Contains(3);
      ShowProductCustom1 = selectedColumns.Contains(4);
      ShowProductCustom2 = selectedColumns.Contains(5);
      ShowProductCustom3 = selectedColumns.Contains(6);
      ShowProductCustom4 = selectedColumns.Contains(7);
      ShowProductCustom5 = selectedColumns.Contains(8);
      ShowProductCustom6 = selectedColumns.Contains(9);
      ShowProductCustom7 = selectedColumns.Contains(10);
      ShowProductCustom8 = selectedColumns.Contains(11);
      ShowProductCustom9 = selectedColumns.Contains(12);
      ShowProductCustom10 = selectedColumns.Contains(13);
      ShowQuantity = selectedColumns.Contains(14);
    }

    /// <summary>
    /// Gets a list of fields which are shown (using the enum values)
    /// </summary>
    public System.Collections.Generic.List<int> GetShownColumns()
    {
      // Uses the same numbering as UpdateShownColumns and builds the list in ascending order. The
      // defaults give [1, 2, 3, 14], and passing any result back to UpdateShownColumns leaves
      // every flag as it was.
      System.Collections.Generic.List<int> retVal = new System.Collections.Generic.List<int>();
      if (ShowItemNameDescription)
        retVal.Add(1);
      if (ShowCategoryOrder)
        retVal.Add(2);
      if (ShowLocation)
        retVal.Add(3);
      if (ShowProductCustom1)
        retVal.Add(4);
      if (ShowProductCustom2)
        retVal.Add(5);
      if (ShowProductCustom3)
        retVal.Add(6);
      if (ShowProductCustom4)
        retVal.Add(7);
      if (ShowProductCustom5)
        retVal.Add(8);
      if (ShowProductCustom6)
        retVal.Add(9);
      if (ShowProductCustom7)
        retVal.Add(10);
      if (ShowProductCustom8)
        retVal.Add(11);
      if (ShowProductCustom9)
        retVal.Add(12);
      if (ShowProductCustom10)
        retVal.Add(13);
      if (ShowQuantity)
        retVal.Add(14);

      return retVal;
    }
    #endregion
    #region Data access
    protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
    {
      // Returns the shared parser instance. The fetch, insert, update and delete wrappers all use
      // it to turn SqlException into the exception they throw.
      return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
    }

    /// <summary>
    /// RunLocal makes creation run in the calling process without a trip to the data portal server.
    /// </summary>
    [Csla.RunLocalAttribute()]
    protected override void DataPortal_Create()
    {
      // Subclass defaults are applied after the constructor's static defaults, and then the rules
      // are checked again.
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }

    public virtual void DoSetDefaultValues()
    {
    }

    /// <summary>
    /// Holds either an id or a record that is already loaded. The other member keeps its default,
    /// zero or null, and DataPortal_FetchBody prefers the record when there is one.
    /// </summary>
    [Serializable]
    protected class Criteria : Csla.CriteriaBase
    {
      protected int _id;
      protected Renrenex.Rapid.Module.SavedReportSettings _savedReport;

      public int Id
      {
        get => _id;
      }

      /// <summary>
      /// The business type passed to the base tells the data portal which class to create for this
      /// criteria.
      /// </summary>
      public Criteria(int id) : base(typeof(ReportInventoryByLocationParam))
      {
        _id = id;
      }

      public Criteria(Renrenex.Rapid.Module.SavedReportSettings s) : base(typeof(ReportInventoryByLocationParam))
      {
        _savedReport = s;
      }

      public Renrenex.Rapid.Module.SavedReportSettings SavedReport
      {
        get => _savedReport;
      }
    }

    /// <summary>
    /// ServerReturnedException passes through unchanged. A SqlException becomes whatever exception
    /// the parser returns, and anything else is wrapped with its message, keeping the original as
    /// the inner exception. Rules are checked only after a successful load.
    /// </summary>
    protected virtual void DataPortal_Fetch(Renrenex.Rapid.Module.GenReportInventoryByLocationParam.Criteria criteria)
    {
      // use our 'safe' body
      try
      {
        DataPortal_FetchBody(criteria);
      }
      catch (Exception e)
      {
        if (e is Renrenex.Rapid.Base.ServerReturnedException)
        {
          throw;
        }

        var sqlException = e as System.Data.SqlClient.SqlException;
        if (!ReferenceEquals(sqlException, null))
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(sqlException, this);
        }

        throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
      }

      ValidationRules.CheckRules();
    }

    protected virtual void DataPortal_FetchBody(Renrenex.Rapid.Module.GenReportInventoryByLocationParam.Criteria criteria)
    {
      // get the data from the database
      Renrenex.Rapid.Module.SavedReportSettings existingRow = criteria.SavedReport;
      // A record supplied in the criteria skips the database read. Otherwise the record is loaded
      // by criteria.Id.
      if (ReferenceEquals(existingRow, null))
      {
        existingRow = Renrenex.Rapid.Module.SavedReportSettings.GetSavedReportSettings(criteria.Id);
      }

      // load properties
      UpdateFromSavedReportSettings(existingRow);
    }

    /// <summary>
    /// The data portal runs the insert inside a System.Transactions TransactionScope that covers
    /// the nested record save.
    /// </summary>
    [Csla.TransactionalAttribute(Csla.TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert()
    {
      // use our 'safe' body
      try
      {
        DataPortal_InsertBody();
      }
      catch (Exception e)
      {
        if (e is Renrenex.Rapid.Base.ServerReturnedException)
        {
          throw;
        }

        var sqlException = e as System.Data.SqlClient.SqlException;
        if (!ReferenceEquals(sqlException, null))
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(sqlException, this);
        }

        throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
      }
    }

    protected virtual void DataPortal_InsertBody()
    {
      // Builds a new unsaved record from the current values, saves it, and keeps the returned
      // instance, which holds the new key. Copying its metadata back sets _SavedReportSettingsId,
      // so later updates and deletes can find the record.
      Renrenex.Rapid.Module.SavedReportSettings newRecord = GetReportSettings();
      newRecord = newRecord.Save();
      UpdateMetadataFromSavedReportSettings(newRecord);
    }

    [Csla.TransactionalAttribute(Csla.TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {
      // use our 'safe' body
      try
      {
        DataPortal_UpdateBody();
      }
      catch (Exception e)
      {
        // Unlike the fetch, insert and delete wrappers, this one also passes
        // Csla.DataPortalException through unchanged, for example one raised by the nested record
        // fetch or save.
        if ((e is Renrenex.Rapid.Base.ServerReturnedException) || e is Csla.DataPortalException)
        {
          throw;
        }

        var sqlException = e as System.Data.SqlClient.SqlException;
        if (!ReferenceEquals(sqlException, null))
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(sqlException, this);
        }

        throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
      }
    }

    protected virtual void DataPortal_UpdateBody()
    {
      // The connection manager stays open for the whole read, modify and save sequence and is
      // disposed when the block ends.
      using (var cm = Renrenex.Rapid.Base.ConnectionManager.GetManager())
      {
        // The record is re-read by the current key, overwritten with this object's values, and
        // saved. Its metadata, including the last-modified values, is then copied back from that
        // row.
        Renrenex.Rapid.Module.SavedReportSettings existingRow = Renrenex.Rapid.Module.SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
        UpdateReportSettings(existingRow);
        existingRow.Save();
        UpdateMetadataFromSavedReportSettings(existingRow);
      }
    }

    [Csla.TransactionalAttribute(Csla.TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
      // Builds id criteria from the current key and reuses the delete path, including its error
      // handling.
      DataPortal_Delete(new Renrenex.Rapid.Module.GenReportInventoryByLocationParam.Criteria(_SavedReportSettingsId));
    }

    [Csla.TransactionalAttribute(Csla.TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Delete(Renrenex.Rapid.Module.GenReportInventoryByLocationParam.Criteria criteria)
    {
      // use our 'safe' body
      try
      {
        DataPortal_DeleteBody(criteria);
      }
      catch (Exception e)
      {
        if (e is Renrenex.Rapid.Base.ServerReturnedException)
        {
          throw;
        }

        var sqlException = e as System.Data.SqlClient.SqlException;
        if (!ReferenceEquals(sqlException, null))
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(sqlException, this);
        }

        throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
      }
    }

    protected virtual void DataPortal_DeleteBody(Renrenex.Rapid.Module.GenReportInventoryByLocationParam.Criteria criteria)
    {
      // Deletes by id through the static call. A criteria built from a record instead of an id
      // would bring id zero here.
      Renrenex.Rapid.Module.GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
    }

    #endregion
  }
}
