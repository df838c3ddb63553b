/*
 * Holds the options for a customer order history report (filters, grouping, sort keys and which of
 * 40 columns to show) as a CSLA editable root object, and stores them through a
 * SavedReportSettings record rather than a table of its own. On save, the title, description and
 * layout flags are copied into that record's own fields, and the filters, sort settings and column
 * flags are packed into an XML string by ToXml. On load, the record's report type is checked, the
 * same metadata fields are copied back, and then the XML is handed to
 * SavedReportSettingsDeserializer. The data portal methods wrap these steps, passing a
 * SqlException through a SqlErrorParser and wrapping other failures in ServerReturnedException.
 * Column flags can also be set or read as a list of column numbers from 1 to 40.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Runtime.Serialization;
using System.Data.SqlClient;
using log4net;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// GenReportCustomerOrderHistoryParam:  (editable root object).<br />
  /// This is a generated base class of <see cref="ReportCustomerOrderHistoryParam"/> business object.
  /// <para>This class is a root object.</para>
  /// </summary>
  [Serializable]
  public class GenReportCustomerOrderHistoryParam : RenrenexBusinessBase<ReportCustomerOrderHistoryParam>, IReportParam
  {

    #region Business Properties
    
    /// <summary>
    /// Key of the SavedReportSettings record behind this object. It stays 0 until an insert or
    /// fetch copies the id back in UpdateMetadataFromSavedReportSettings, and GetIdValue and
    /// DataPortal_DeleteSelf both read it.
    /// </summary>
    protected int _SavedReportSettingsId;
    /// <summary>
    /// Gets the Saved Report Settings Id.
    /// </summary>
    /// <value>The Saved Report Settings Id.</value>
    [System.ComponentModel.DataObjectField(true, true)]
    public virtual int SavedReportSettingsId
    {
      get { return _SavedReportSettingsId; }
    }
    
    /// <summary>
    /// Starts as eight zero bytes and has no setter. The getter hands out the array itself, so a
    /// caller who changes its elements changes this object's copy.
    /// </summary>
    protected byte[] _Timestamp = new byte[8];
    /// <summary>
    /// Gets the Timestamp.
    /// </summary>
    /// <value>The Timestamp.</value>
    public virtual byte[] Timestamp
    {
      get { return _Timestamp; }
    }

    /// <summary>
    /// Written by the setter below and by GenDoBeforeSave and
    /// UpdateMetadataFromSavedReportSettings. The last two assign the field directly and so raise
    /// no change notification.
    /// </summary>
    protected int _LastModUserId;
    /// <summary>
    /// Gets or sets the Last Mod User Id.
    /// </summary>
    /// <value>The Last Mod User Id.</value>
    public virtual int LastModUserId
    {
      get { return _LastModUserId; }
      set
      {
        // Reports a change only when the value really differs, so setting the current value again
        // does not mark the object dirty.
        if (_LastModUserId != value)
        {
          _LastModUserId = value;
          PropertyHasChanged("LastModUserId");
        }
      }
    }

    /// <summary>
    /// Filled from the saved record after a fetch, insert or update. UpdateReportSettings does not
    /// send it back, so assigning it here does not change what is stored.
    /// </summary>
    protected SmartDate _LastModDttm;
    /// <summary>
    /// Gets or sets the Last Mod Dttm.
    /// </summary>
    /// <value>The Last Mod Dttm.</value>
    public virtual SmartDate LastModDttm
    {
      get
      {
        return _LastModDttm;
      }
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
    /// Copied to SavedReportSettings.IsAutoSave as a record field rather than into the XML.
    /// SetStaticDefaultValues turns it on for new objects.
    /// </summary>
    protected bool _IsAutoSave;
    /// <summary>
    /// Gets or sets the Is Auto Save.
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
    /// Stored the same way as IsAutoSave, as a field of the saved record and not inside the XML
    /// data.
    /// </summary>
    protected bool _IsLandscape;
    /// <summary>
    /// Gets or sets the Is Landscape.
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
    /// Starts empty, and the setter turns null into empty, so the getter never returns null after a
    /// setter call.
    /// </summary>
    protected string _ReportDescription = string.Empty;
    /// <summary>
    /// Gets or sets the Report Description.
    /// </summary>
    /// <value>The Report Description.</value>
    public virtual string ReportDescription
    {
      get
      {
        return _ReportDescription;
      }
      set
      {
        // Null becomes the empty string before the comparison. Setting null over an empty
        // description therefore counts as no change and raises no event.
        if (value == null)
        {
          value = string.Empty;
        }
        if (_ReportDescription != value)
        {
          _ReportDescription = value;
          // Any real change through this setter marks the description as typed by hand. The field
          // is set directly, so no IsManualDescription change event fires from here.
          _IsManualDescription = true;

          PropertyHasChanged("ReportDescription");
        }
      }
    }

    /// <summary>
    /// Applies a generated description while keeping the manual flag clear. Callers that build
    /// automatic text should use this rather than the ReportDescription setter.
    /// </summary>
    protected virtual void SetAutoDescription(string newDescription)
    {
      // This goes through the setter, which sets the manual flag to true whenever the text
      // changes.
      ReportDescription = newDescription;
      // Runs after the setter so it undoes that flag. Swapping the two lines would leave a
      // generated description flagged as manual. If the text was already equal, the setter does
      // nothing and this line still clears the flag.
      IsManualDescription = false;
    }

    #endregion

    #region Non-Persistant Business Properties
    
    /// <summary>
    /// Filter values that are never stored as columns of their own. They reach storage only as
    /// entries in the XML built by ToXml.
    /// </summary>
    protected List<int> _FilterByOrderStatus = new List<int>();
    public virtual List<int> FilterByOrderStatus
    {
      get { return _FilterByOrderStatus; }
      set
      {
        // The comparison is by reference. Adding to or removing from the current list in place
        // raises no change event; only assigning a different list object does.
        if (_FilterByOrderStatus != value)
        {
          _FilterByOrderStatus = value;
          NonPersistentPropertyHasChanged("FilterByOrderStatus");
        }
      }
    }
    
    /// <summary>
    /// Starts as a new DateRange, so the getter returns an object until someone assigns null.
    /// </summary>
    protected DateRange _FilterByInvoiceDate = new DateRange();
    public virtual DateRange FilterByInvoiceDate
    {
      get { return _FilterByInvoiceDate; }
      // Unlike most setters here, this one does not compare first. Every assignment, even of the
      // same instance, raises NonPersistentPropertyHasChanged.
      set
      {
        _FilterByInvoiceDate = value;
        NonPersistentPropertyHasChanged("FilterByInvoiceDate");
      }
    }
    
    protected DateRange _FilterByOrderDate = new DateRange();
    public virtual DateRange FilterByOrderDate
    {
      get { return _FilterByOrderDate; }
      set
      {
        _FilterByOrderDate = value;
        NonPersistentPropertyHasChanged("FilterByOrderDate");
      }
    }
    
    protected string _FilterBySoCustom1 = string.Empty;
    public virtual string FilterBySoCustom1
    {
      get { return _FilterBySoCustom1; }
      set
      {
        // Like the other text filters, null is stored as the empty string, so ToXml writes an
        // empty value and never a missing one.
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterBySoCustom1 != value)
        {
          _FilterBySoCustom1 = value;
          NonPersistentPropertyHasChanged("FilterBySoCustom1");
        }
      }
    }
    
    protected string _FilterBySoCustom2 = string.Empty;
    public virtual string FilterBySoCustom2
    {
      get { return _FilterBySoCustom2; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterBySoCustom2 != value)
        {
          _FilterBySoCustom2 = value;
          NonPersistentPropertyHasChanged("FilterBySoCustom2");
        }
      }
    }
    
    protected string _FilterBySoCustom3 = string.Empty;
    public virtual string FilterBySoCustom3
    {
      get { return _FilterBySoCustom3; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterBySoCustom3 != value)
        {
          _FilterBySoCustom3 = value;
          NonPersistentPropertyHasChanged("FilterBySoCustom3");
        }
      }
    }
    
    /// <summary>
    /// Null means no location filter. The setter below tells null apart from an explicit 0.
    /// </summary>
    protected int? _FilterBySoLocationId;
    public virtual int? FilterBySoLocationId
    {
      get { return _FilterBySoLocationId; }
      set
      {
        // GetValueOrDefault alone would see null and 0 as equal (both 0). The added HasValue check
        // catches that case. For example, changing null to 0 gives 0 != 0 false but false != true
        // true, so the event fires.
        if (_FilterBySoLocationId.GetValueOrDefault() != value.GetValueOrDefault() || _FilterBySoLocationId.HasValue != value.HasValue)
        {
          _FilterBySoLocationId = value;
          NonPersistentPropertyHasChanged("FilterBySoLocationId");
        }
      }
    }
    
    /// <summary>
    /// Nullable customer filter, with the same null-versus-zero change check as
    /// FilterBySoLocationId.
    /// </summary>
    protected int? _FilterBySoCustomerId;
    public virtual int? FilterBySoCustomerId
    {
      get { return _FilterBySoCustomerId; }
      set
      {
        if (_FilterBySoCustomerId.GetValueOrDefault() != value.GetValueOrDefault() || _FilterBySoCustomerId.HasValue != value.HasValue)
        {
          _FilterBySoCustomerId = value;
          NonPersistentPropertyHasChanged("FilterBySoCustomerId");
        }
      }
    }
    
    /// <summary>
    /// Nullable payment terms filter, compared the same way as the other nullable ids.
    /// </summary>
    protected int? _FilterBySoPaymentTermsId;
    public virtual int? FilterBySoPaymentTermsId
    {
      get { return _FilterBySoPaymentTermsId; }
      set
      {
        if (_FilterBySoPaymentTermsId.GetValueOrDefault() != value.GetValueOrDefault() || _FilterBySoPaymentTermsId.HasValue != value.HasValue)
        {
          _FilterBySoPaymentTermsId = value;
          NonPersistentPropertyHasChanged("FilterBySoPaymentTermsId");
        }
      }
    }
    
    /// <summary>
    /// Payment method is held as text and normalised from null to empty, unlike the id-based
    /// filters above it.
    /// </summary>
    protected string _FilterByPaymentMethod = string.Empty;
    public virtual string FilterByPaymentMethod
    {
      get { return _FilterByPaymentMethod; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByPaymentMethod != value)
        {
          _FilterByPaymentMethod = value;
          NonPersistentPropertyHasChanged("FilterByPaymentMethod");
        }
      }
    }
    
    /// <summary>
    /// Nullable category filter. Null and 0 are treated as different values by the change check.
    /// </summary>
    protected int? _FilterByCategoryId;
    public virtual int? FilterByCategoryId
    {
      get { return _FilterByCategoryId; }
      set
      {
        if (_FilterByCategoryId.GetValueOrDefault() != value.GetValueOrDefault() || _FilterByCategoryId.HasValue != value.HasValue)
        {
          _FilterByCategoryId = value;
          NonPersistentPropertyHasChanged("FilterByCategoryId");
        }
      }
    }
    
    /// <summary>
    /// List of product ids. As with FilterByOrderStatus, changes inside the list are not reported.
    /// </summary>
    protected List<int> _FilterByProdId = new List<int>();
    public virtual List<int> FilterByProdId
    {
      get { return _FilterByProdId; }
      set
      {
        if (_FilterByProdId != value)
        {
          _FilterByProdId = value;
          NonPersistentPropertyHasChanged("FilterByProdId");
        }
      }
    }
    
    /// <summary>
    /// The ten product custom-field filters that follow share one pattern: null becomes empty and
    /// only real changes are reported. Each is written to the XML under its own property name.
    /// </summary>
    protected string _FilterByProductCustom1 = string.Empty;
    public virtual string FilterByProductCustom1
    {
      get { return _FilterByProductCustom1; }
      set
      {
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
    
    protected string _FilterByProductCustom2 = string.Empty;
    public virtual string FilterByProductCustom2
    {
      get { return _FilterByProductCustom2; }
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
    
    protected string _FilterByProductCustom3 = string.Empty;
    public virtual string FilterByProductCustom3
    {
      get { return _FilterByProductCustom3; }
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
    
    protected string _FilterByProductCustom4 = string.Empty;
    public virtual string FilterByProductCustom4
    {
      get { return _FilterByProductCustom4; }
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
    
    protected string _FilterByProductCustom5 = string.Empty;
    public virtual string FilterByProductCustom5
    {
      get { return _FilterByProductCustom5; }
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
    
    protected string _FilterByProductCustom6 = string.Empty;
    public virtual string FilterByProductCustom6
    {
      get { return _FilterByProductCustom6; }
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
    
    protected string _FilterByProductCustom7 = string.Empty;
    public virtual string FilterByProductCustom7
    {
      get { return _FilterByProductCustom7; }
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
    
    protected string _FilterByProductCustom8 = string.Empty;
    public virtual string FilterByProductCustom8
    {
      get { return _FilterByProductCustom8; }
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
    
    protected string _FilterByProductCustom9 = string.Empty;
    public virtual string FilterByProductCustom9
    {
      get { return _FilterByProductCustom9; }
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
    
    protected string _FilterByProductCustom10 = string.Empty;
    public virtual string FilterByProductCustom10
    {
      get { return _FilterByProductCustom10; }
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
    
    /// <summary>
    /// The ten customer custom-field filters repeat the same pattern as the product ones and are
    /// also listed by name in GetFilterByOptions.
    /// </summary>
    protected string _FilterByCustomerCustom1 = string.Empty;
    public virtual string FilterByCustomerCustom1
    {
      get { return _FilterByCustomerCustom1; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom1 != value)
        {
          _FilterByCustomerCustom1 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom1");
        }
      }
    }
    
    protected string _FilterByCustomerCustom2 = string.Empty;
    public virtual string FilterByCustomerCustom2
    {
      get { return _FilterByCustomerCustom2; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom2 != value)
        {
          _FilterByCustomerCustom2 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom2");
        }
      }
    }
    
    protected string _FilterByCustomerCustom3 = string.Empty;
    public virtual string FilterByCustomerCustom3
    {
      get { return _FilterByCustomerCustom3; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom3 != value)
        {
          _FilterByCustomerCustom3 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom3");
        }
      }
    }
    
    protected string _FilterByCustomerCustom4 = string.Empty;
    public virtual string FilterByCustomerCustom4
    {
      get { return _FilterByCustomerCustom4; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom4 != value)
        {
          _FilterByCustomerCustom4 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom4");
        }
      }
    }
    
    protected string _FilterByCustomerCustom5 = string.Empty;
    public virtual string FilterByCustomerCustom5
    {
      get { return _FilterByCustomerCustom5; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom5 != value)
        {
          _FilterByCustomerCustom5 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom5");
        }
      }
    }
    
    protected string _FilterByCustomerCustom6 = string.Empty;
    public virtual string FilterByCustomerCustom6
    {
      get { return _FilterByCustomerCustom6; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom6 != value)
        {
          _FilterByCustomerCustom6 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom6");
        }
      }
    }
    
    protected string _FilterByCustomerCustom7 = string.Empty;
    public virtual string FilterByCustomerCustom7
    {
      get { return _FilterByCustomerCustom7; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom7 != value)
        {
          _FilterByCustomerCustom7 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom7");
        }
      }
    }
    
    protected string _FilterByCustomerCustom8 = string.Empty;
    public virtual string FilterByCustomerCustom8
    {
      get { return _FilterByCustomerCustom8; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom8 != value)
        {
          _FilterByCustomerCustom8 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom8");
        }
      }
    }
    
    protected string _FilterByCustomerCustom9 = string.Empty;
    public virtual string FilterByCustomerCustom9
    {
      get { return _FilterByCustomerCustom9; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom9 != value)
        {
          _FilterByCustomerCustom9 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom9");
        }
      }
    }
    
    protected string _FilterByCustomerCustom10 = string.Empty;
    public virtual string FilterByCustomerCustom10
    {
      get { return _FilterByCustomerCustom10; }
      set
      {
        if (value == null)
        {
          value = string.Empty;
        }
        if (_FilterByCustomerCustom10 != value)
        {
          _FilterByCustomerCustom10 = value;
          NonPersistentPropertyHasChanged("FilterByCustomerCustom10");
        }
      }
    }
    
    /// <summary>
    /// Title shown for the report. UpdateReportSettings stores it as the record's Name, and ToXml
    /// also writes it into the XML.
    /// </summary>
    protected string _ReportTitle = string.Empty;
    public virtual string ReportTitle
    {
      get { return _ReportTitle; }
      set
      {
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
    
    /// <summary>
    /// True once the description has been edited through the ReportDescription setter.
    /// SetAutoDescription sets it back to false.
    /// </summary>
    protected bool _IsManualDescription = false;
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
    /// Stored as a plain number. SetStaticDefaultValues sets it to 1, and ToXml writes it.
    /// </summary>
    protected int _GroupBy;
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
    /// First sort key. Null means no sort at this level, and SetStaticDefaultValues sets 1 for new
    /// objects.
    /// </summary>
    protected int? _SortBy1;
    public virtual int? SortBy1
    {
      get { return _SortBy1; }
      set
      {
        if (_SortBy1.GetValueOrDefault() != value.GetValueOrDefault() || _SortBy1.HasValue != value.HasValue)
        {
          _SortBy1 = value;
          NonPersistentPropertyHasChanged("SortBy1");
        }
      }
    }
    
    /// <summary>
    /// Second and third sort keys start as null and use the same null-aware change check as
    /// SortBy1.
    /// </summary>
    protected int? _SortBy2 = null;
    public virtual int? SortBy2
    {
      get { return _SortBy2; }
      set
      {
        if (_SortBy2.GetValueOrDefault() != value.GetValueOrDefault() || _SortBy2.HasValue != value.HasValue)
        {
          _SortBy2 = value;
          NonPersistentPropertyHasChanged("SortBy2");
        }
      }
    }
    
    protected int? _SortBy3 = null;
    public virtual int? SortBy3
    {
      get { return _SortBy3; }
      set
      {
        if (_SortBy3.GetValueOrDefault() != value.GetValueOrDefault() || _SortBy3.HasValue != value.HasValue)
        {
          _SortBy3 = value;
          NonPersistentPropertyHasChanged("SortBy3");
        }
      }
    }

    /// <summary>
    /// Written to the XML by ToXml but its setter raises no change event. Replacing it does not
    /// mark the object as changed.
    /// </summary>
    protected List<int> _ShownSearchCriteria = new List<int>();
    public List<int> ShownSearchCriteria
    {
      get { return _ShownSearchCriteria; }
      // No null guard here. Whatever is assigned is what ToXml later passes to WriteXmlProperty.
      set
      {
        _ShownSearchCriteria = value;
      }
    }

    /// <summary>
    /// Stored in the saved record's ShowFullOptions field, not in the XML. Its setter raises no
    /// change event.
    /// </summary>
    protected bool _ShowFullOptions = false;
    public bool ShowFullOptions
    {
      get { return _ShowFullOptions; }
      set
      {
        _ShowFullOptions = value;
      }
    }

    #endregion




    /// <summary>
    /// Returns a new list of the 32 filter property names on every call. The strings must match the
    /// property names exactly, because each one is also the element name ToXml writes.
    /// </summary>
    public virtual List<string> GetFilterByOptions()
    {
      List<string> options = new List<string>
      {

        "FilterByOrderStatus",
        "FilterByInvoiceDate",
        "FilterByOrderDate",
        "FilterBySoCustom1",
        "FilterBySoCustom2",
        "FilterBySoCustom3",
        "FilterBySoLocationId",
        "FilterBySoCustomerId",
        "FilterBySoPaymentTermsId",
        "FilterByPaymentMethod",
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
        "FilterByCustomerCustom1",
        "FilterByCustomerCustom2",
        "FilterByCustomerCustom3",
        "FilterByCustomerCustom4",
        "FilterByCustomerCustom5",
        "FilterByCustomerCustom6",
        "FilterByCustomerCustom7",
        "FilterByCustomerCustom8",
        "FilterByCustomerCustom9",
        "FilterByCustomerCustom10"
      };
      // The caller gets a fresh list each time, so changing it does not affect later calls.
      return options;
    }

    /// <summary>
    /// Returns a new empty list, meaning no filter is preselected for this report.
    /// </summary>
    public virtual List<string> GetDefaultFilterByOptions()
    {
      List<string> options = new List<string>();
      return options;
    }

    /// <summary>
    /// Copies this object's state into a SavedReportSettings record. The id and last-modified
    /// fields are not copied here; they flow the other way, from the record after it is saved.
    /// </summary>
    public virtual void UpdateReportSettings(SavedReportSettings s)
    {
      // The title becomes the record's Name, and UpdateMetadataFromSavedReportSettings reads it
      // back from that same Name.
      s.Name = ReportTitle;
      s.Description = ReportDescription;
      s.IsManualDescription = IsManualDescription;
      // Stamps the current software version constant onto the record each time settings are
      // written.
      s.SoftwareVersion = InFlowConstants.SoftwareVersion;
      // This literal must stay identical to the one checked in UpdateFromSavedReportSettings, or
      // reports saved here could not be loaded.
      s.ReportType = "CustomerOrderHistory";
      s.IsAutoSave = IsAutoSave;
      s.IsLandscape = IsLandscape;
      s.ShowFullOptions = ShowFullOptions;

      // The XML is built last, from the current property values, and becomes the record's Data
      // payload.
      s.Data = ToXml();
    }

    /// <summary>
    /// Loads this object from a saved record. It is called by DataPortal_FetchBody and can also be
    /// called directly on an existing object.
    /// </summary>
    public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
    {
      // The type is checked before any field is touched. A record of another report type causes an
      // exception and leaves this object unchanged.
      if (s.ReportType != "CustomerOrderHistory")
      {
        throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
      }

      // Metadata goes first and the XML second. ToXml also writes ReportTitle, ReportDescription
      // and IsManualDescription, so those three names appear in both places.
      UpdateMetadataFromSavedReportSettings(s);

      // Hands the stored XML to the deserializer with this object as the target.
      SavedReportSettingsDeserializer.FromXml(this, s.Data);
    }

    /// <summary>
    /// Writes straight to the backing fields. This skips change events and the setters' rules: a
    /// null Description is kept as null, and _IsManualDescription takes the stored value instead of
    /// being forced to true.
    /// </summary>
    protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
    {
      _ReportTitle = s.Name;
      _ReportDescription = s.Description;
      _IsManualDescription = s.IsManualDescription;

      // These three values come only from the record. Copying them back after an insert or update
      // is how this object learns its new id and modification stamp.
      _LastModUserId = s.LastModUserId;
      _LastModDttm = s.LastModDttm;
      _SavedReportSettingsId = s.SavedReportSettingsId;

      // These three flags are stored as record fields, not in the XML, so they are restored here
      // and nowhere else.
      _IsAutoSave = s.IsAutoSave;
      _IsLandscape = s.IsLandscape;
      _ShowFullOptions = s.ShowFullOptions;
    }

    /// <summary>
    /// Builds a fresh record from the current state. DataPortal_InsertBody uses it, so an insert
    /// always creates a new SavedReportSettings.
    /// </summary>
    public virtual SavedReportSettings GetReportSettings()
    {
      SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
      UpdateReportSettings(s);
      return s;
    }

    /// <summary>
    /// Serialises the filters, title, description, grouping, sort keys, 40 column flags and
    /// ShownSearchCriteria into one XML document under a SavedReportSettings root element. The
    /// Enable flags and the record-level fields such as IsAutoSave are not included.
    /// </summary>
    public virtual string ToXml()
    {
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        // The writer targets a memory stream, so the bytes are written in UTF-8 and turned back
        // into a string further down.
        System.Xml.XmlTextWriter xmlString = new System.Xml.XmlTextWriter(ms, Encoding.UTF8);
        xmlString.WriteStartDocument();
        // Each property becomes a child element of this root, and the element name is the second
        // argument of each WriteXmlProperty call.
        xmlString.WriteStartElement("SavedReportSettings");

        // The element names passed here are the names the loader will see in the XML, so renaming
        // a property without keeping its string breaks older saved reports.
        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvoiceDate, "FilterByInvoiceDate", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderDate, "FilterByOrderDate", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom1, "FilterBySoCustom1", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom2, "FilterBySoCustom2", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom3, "FilterBySoCustom3", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoLocationId, "FilterBySoLocationId", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustomerId, "FilterBySoCustomerId", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoPaymentTermsId, "FilterBySoPaymentTermsId", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPaymentMethod, "FilterByPaymentMethod", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCategoryId, "FilterByCategoryId", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProdId, "FilterByProdId", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom1, "FilterByProductCustom1", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom2, "FilterByProductCustom2", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom3, "FilterByProductCustom3", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom4, "FilterByProductCustom4", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom5, "FilterByProductCustom5", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom6, "FilterByProductCustom6", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom7, "FilterByProductCustom7", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom8, "FilterByProductCustom8", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom9, "FilterByProductCustom9", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom10, "FilterByProductCustom10", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom1, "FilterByCustomerCustom1", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom2, "FilterByCustomerCustom2", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom3, "FilterByCustomerCustom3", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom4, "FilterByCustomerCustom4", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom5, "FilterByCustomerCustom5", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom6, "FilterByCustomerCustom6", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom7, "FilterByCustomerCustom7", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom8, "FilterByCustomerCustom8", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom9, "FilterByCustomerCustom9", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom10, "FilterByCustomerCustom10", xmlString);

        // Title, description and manual flag are written into the XML as well as into the record
        // fields that UpdateReportSettings fills.
        SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xmlString);

        // GroupBy and the three nullable sort keys follow. A null SortBy value is passed on to
        // WriteXmlProperty as null.
        SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xmlString);

        // The 40 column flags are written in the same order as the column numbers used by
        // UpdateShownColumns and GetShownColumns.
        SavedReportSettingsDeserializer.WriteXmlProperty(ShowItemNameDescription, "ShowItemNameDescription", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCategoryOrder, "ShowCategoryOrder", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderNumber, "ShowOrderNumber", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowPONumber, "ShowPONumber", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderDate, "ShowOrderDate", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerName, "ShowCustomerName", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentTerms, "ShowPaymentTerms", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentMethod, "ShowPaymentMethod", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderStatus, "ShowOrderStatus", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom1, "ShowSoCustom1", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom2, "ShowSoCustom2", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom3, "ShowSoCustom3", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom1, "ShowProductCustom1", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom2, "ShowProductCustom2", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom3, "ShowProductCustom3", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom4, "ShowProductCustom4", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom5, "ShowProductCustom5", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom6, "ShowProductCustom6", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom7, "ShowProductCustom7", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom8, "ShowProductCustom8", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom9, "ShowProductCustom9", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom10, "ShowProductCustom10", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom1, "ShowCustomerCustom1", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom2, "ShowCustomerCustom2", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom3, "ShowCustomerCustom3", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom4, "ShowCustomerCustom4", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom5, "ShowCustomerCustom5", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom6, "ShowCustomerCustom6", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom7, "ShowCustomerCustom7", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom8, "ShowCustomerCustom8", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom9, "ShowCustomerCustom9", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom10, "ShowCustomerCustom10", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantity, "ShowQuantity", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHSubtotal, "ShowCuHSubtotal", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHCost, "ShowCuHCost", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHProfit, "ShowCuHProfit", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFSubtotal, "ShowCuFSubtotal", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHUnitAmount, "ShowCuHUnitAmount", xmlString);

        SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFUnitAmount, "ShowCuFUnitAmount", xmlString);

        // ShownSearchCriteria is the last element written before the root is closed.
        SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xmlString);

        // Closing the root and then the document completes the XML; without these, the string
        // would be cut off.
        xmlString.WriteEndElement();
        xmlString.WriteEndDocument();
        // Flush pushes the writer's buffered output into the stream. Without it, part or all of
        // the XML might not be in the stream yet.
        xmlString.Flush();
        // The stream is rewound to position 0 because ReadToEnd starts reading from the current
        // position, which is at the end after writing.
        ms.Position = 0;

        string xml;
        // Reading through a UTF-8 StreamReader decodes the bytes; a leading byte order mark
        // written by the UTF-8 writer is taken as an encoding marker and does not appear in the
        // text.
        using (System.IO.StreamReader tr = new System.IO.StreamReader(ms, Encoding.UTF8))
        {
          xml = tr.ReadToEnd();
        }

        return xml;
      }
    }

    /// <summary>
    /// Subscribes the handler from DoGetPropertyChangedEventHandler to PropertyChanged. When that
    /// hook returns null, nothing is attached.
    /// </summary>
    protected virtual void AddPropertyChangedHandler()
    {
      PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
      if (handler != null)
      {
        PropertyChanged += handler;
      }
    }

    /// <summary>
    /// Returns null in this class. Subclasses override it to supply a PropertyChanged handler, and
    /// that handler is attached at construction and after deserialization.
    /// </summary>
    protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
    {
      return null;
    }

    /// <summary>
    /// Deserialization does not run the constructor, so the handler is attached again here for
    /// objects that were rebuilt from a serialized form.
    /// </summary>
    protected override void OnDeserialized(StreamingContext context)
    {
      AddPropertyChangedHandler();
    }

    /// <summary>
    /// Protected so that instances come from the factory and data portal paths. Each step below
    /// runs in a fixed order.
    /// </summary>
    protected GenReportCustomerOrderHistoryParam()
    { /* require use of factory method */ 
      // Defaults are set before the handler is attached, so the property changes made while
      // setting defaults do not reach that handler.
      SetStaticDefaultValues();
      AddPropertyChangedHandler();
      // No rules are added in AddBusinessRules in this class, so this check matters only when a
      // subclass adds rules.
      ValidationRules.CheckRules();
    }

    #region Factory Methods

    /// <summary>
    /// Lets code that works with IReportParam copy the object without knowing its concrete type.
    /// </summary>
    public IReportParam CloneReportParam()
    {
      return Clone();
    }


    /// <summary>
    /// Runs the before-save hooks, saves through the CSLA base class, and then runs the after-save
    /// hooks on the object that Save returns, which is the instance callers should keep using.
    /// </summary>
    public override ReportCustomerOrderHistoryParam Save()
    {
      // Runs before validation and the data portal call, so the user id it sets is already in
      // place when the insert or update runs.
      GenDoBeforeSave();

      try
      {
        ReportCustomerOrderHistoryParam ret = base.Save();
        // The after-save hooks are called on ret, the returned object, and not on this.
        ret.GenDoAfterSave();
        return ret;
      }
      catch (Csla.Validation.ValidationException ex)
      {
        // Attaches this object to the exception before rethrowing, so a handler further up can
        // reach the object that failed validation.
        ex.Data["BusinessObject"] = this;
        // A bare throw keeps the original stack trace.
        throw;
      }
    }

    /// <summary>
    /// IReportParam entry point for saving. It returns the result of Save, which may be a different
    /// instance from this.
    /// </summary>
    public IReportParam SaveReportParam()
    {
      return Save();
    }

    /// <summary>
    /// Records the logged-in user as the last modifier and then calls the DoBeforeSave hook.
    /// </summary>
    internal virtual void GenDoBeforeSave()
    {
#pragma warning disable 612,618
      _LastModUserId = CurrentSession.LoggedInUserId;
#pragma warning restore 612,618

      DoBeforeSave();

    }

    internal virtual void GenDoAfterSave()
    {
     DoAfterSave();
    }

    /// <summary>
    /// Empty hook for subclasses. It runs after the user id is stamped and before the save.
    /// </summary>
    internal virtual void DoBeforeSave()
    {
    }

    /// <summary>
    /// Empty hook for subclasses. Save calls it on the returned object after a successful save.
    /// </summary>
    internal virtual void DoAfterSave()
    {
    }

/// <summary>
/// Empty by default. Nothing in this class calls it.
/// </summary>
public virtual void UpdateDataAfterLoading()
{
}

    /// <summary>
    /// Copies the current broken rules into a new list, so callers can change the result without
    /// touching the object's BrokenRulesCollection.
    /// </summary>
    public virtual List<BrokenRule> GetFullBrokenRules()
    {
      List<BrokenRule> errors = new List<BrokenRule>();
      errors.AddRange(BrokenRulesCollection);
      return errors;
    }

    #endregion

    #region Authorization Rules

    /// <summary>
    /// No authorization rules are registered, and each Can method below returns true.
    /// </summary>
    protected override void AddAuthorizationRules()
    {
    }

    /// <summary>
    /// Returns true. Subclasses can override this and the other Can methods to restrict access.
    /// </summary>
    public virtual bool CanAddObject()
    {
      bool result = true;



      return result;
    }

    public virtual bool CanGetObject()
    {
      bool result = true;



      return result;
    }

    public virtual bool CanDeleteObject()
    {
      bool result = true;



      return result;
    }

    public virtual bool CanEditObject()
    {
      bool result = true;



      return result;
    }

    #endregion

    #region Validation Rules

    /// <summary>
    /// No validation rules are added here, so the CheckRules calls in this class find nothing to
    /// break unless a subclass adds rules.
    /// </summary>
    protected override void AddBusinessRules()
    {
    }

    #endregion

    #region Data Access

    /// <summary>
    /// Sets the defaults for a new object. It runs from the constructor, so every instance starts
    /// from these values. Because field initializers set every Show flag to true, this method
    /// explicitly turns off the columns that should start hidden.
    /// </summary>
    protected virtual void SetStaticDefaultValues()
    {
      // The title is written to the field directly, so it raises no change event, and it comes
      // from the report's display name in EnumReports.
      _ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.CustomerOrderHistory);

      // Seven columns end up on by default: ItemNameDescription, CategoryOrder, OrderNumber,
      // OrderDate, OrderStatus, Quantity and CuHSubtotal. GetShownColumns on a new object
      // therefore returns 1, 2, 3, 5, 10, 34 and 35.
      ShowItemNameDescription = true;

      ShowCategoryOrder = true;

      ShowOrderNumber = true;

      // Assigning false here changes the flag from its field default of true, so
      // PropertyHasChanged fires for each column switched off.
      ShowPONumber = false;

      ShowOrderDate = true;

      ShowLocation = false;

      ShowCustomerName = false;

      ShowPaymentTerms = false;

      ShowPaymentMethod = false;

      ShowOrderStatus = true;

      ShowSoCustom1 = false;

      ShowSoCustom2 = false;

      ShowSoCustom3 = false;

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

      ShowQuantity = true;

      ShowCuHSubtotal = true;

      ShowCuHCost = false;

      ShowCuHProfit = false;

      ShowCuFSubtotal = false;

      ShowCuHUnitAmount = false;

      ShowCuFUnitAmount = false;

      
      // GroupBy goes from 0 to 1 and SortBy1 from null to 1. Both setters see a real change and
      // raise NonPersistentPropertyHasChanged.
      GroupBy = 1;
      
      SortBy1 = 1;
      // IsLandscape and ShowFullOptions are already false, so setting them again changes nothing.
      // IsAutoSave goes from false to true.
      IsAutoSave = true;
      IsLandscape = false;
      ShowFullOptions = false;
  }
      /// <summary>
      /// CSLA uses this value as the object's identity. It is 0 for an object that has not been
      /// inserted or fetched yet.
      /// </summary>
      protected override object GetIdValue()
    { 
      return _SavedReportSettingsId;
    }

    #region Factory Methods
    
    /// <summary>
    /// RunLocal makes CSLA run creation in the calling process instead of sending it to a remote
    /// data portal.
    /// </summary>
    [Csla.RunLocal]
    protected override void DataPortal_Create()
    {
      // The static defaults were already set by the constructor. DoSetDefaultValues is an extra
      // hook for subclasses and does nothing here.
      DoSetDefaultValues();
      ValidationRules.CheckRules();
    }
    public virtual void DoSetDefaultValues()
    {
    }


    /// <summary>
    /// Loads the object through DataPortal_FetchBody and maps the failures. Rules are checked only
    /// when loading succeeds.
    /// </summary>
    protected virtual void DataPortal_Fetch(GenReportCustomerOrderHistoryParam.Criteria criteria)
    {
      try
      {
        DataPortal_FetchBody(criteria);
      }
      catch (Exception ex)
      {
        // An exception that is already a ServerReturnedException is rethrown unchanged so it is
        // not wrapped twice.
        if(ex is ServerReturnedException) 
        {      
          throw;
        } 
        // A SqlException is turned into whatever exception the parser builds for this object, and
        // that exception is thrown instead.
        if (ex is SqlException) 
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        } 
        // Any other exception is wrapped, keeping its message and the original as the inner
        // exception.
        throw new ServerReturnedException(ex.Message, ex);
      }
      ValidationRules.CheckRules();
    }

    /// <summary>
    /// The criteria carries either a loaded SavedReportSettings or just an id, depending on which
    /// Criteria constructor built it.
    /// </summary>
    protected virtual void DataPortal_FetchBody(GenReportCustomerOrderHistoryParam.Criteria criteria)
    {
      SavedReportSettings savedsetting = criteria.SavedReport;
      // A criteria built from an id has no record attached, so the record is loaded by that id
      // here.
      if (savedsetting == null)
      {
        savedsetting = SavedReportSettings.GetSavedReportSettings(criteria.Id);
      }
      // Throws OperationException if the loaded record belongs to another report type.
      // DataPortal_Fetch then wraps that exception in ServerReturnedException.
      UpdateFromSavedReportSettings(savedsetting);

    }

    /// <summary>
    /// The insert runs inside a TransactionScope, so the nested SavedReportSettings save takes part
    /// in that transaction.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Insert()
    {
      try
      {
        DataPortal_InsertBody();
      }
      catch (Exception ex)
      {
        if(ex is ServerReturnedException) 
        {      
          throw;
        } 
        if (ex is SqlException) 
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        } 
        throw new ServerReturnedException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Inserting this object means creating and saving a new SavedReportSettings record. This class
    /// has no table of its own.
    /// </summary>
    protected virtual void DataPortal_InsertBody()
    {
      SavedReportSettings savedsetting = GetReportSettings();
      // The variable is reassigned because CSLA's Save returns the saved object, which holds the
      // id and stamps created by the insert.
      savedsetting = savedsetting.Save();
      // Copying back from the saved record gives this object its new SavedReportSettingsId, so
      // later updates and deletes point to the same row.
      UpdateMetadataFromSavedReportSettings(savedsetting);

    }

    /// <summary>
    /// Same error mapping as insert, except that Csla.DataPortalException is also rethrown
    /// unchanged.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_Update()
    {
      try
      {
        DataPortal_UpdateBody();
      }
      catch (Exception ex)
      {
        if(ex is ServerReturnedException || ex is Csla.DataPortalException) 
        {      
          throw;
        } 
        if (ex is SqlException) 
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        } 
        throw new ServerReturnedException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Reloads the stored record by this object's id, writes the current state into it, and saves
    /// it. The id must come from an earlier fetch or insert.
    /// </summary>
    protected virtual void DataPortal_UpdateBody()
    {
      // The using block keeps one ConnectionManager open around the load and the save, and
      // releases it when the block ends.
      using (ConnectionManager cm = ConnectionManager.GetManager())
      {
        SavedReportSettings savedsetting = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
        // Overwrites the record's name, description, flags, version, type and XML. The id stays as
        // loaded, so the existing row is the one updated.
        UpdateReportSettings(savedsetting);
        savedsetting.Save();
        UpdateMetadataFromSavedReportSettings(savedsetting);

      }
    }
    /// <summary>
    /// Returns the shared parser used by every catch block here. Subclasses can override it to
    /// supply a different one.
    /// </summary>
    protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser()
    { 
      return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance; 
    }

    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
      // Deleting self removes the record under the current id, going through DataPortal_Delete so
      // the same error mapping applies.
      DataPortal_Delete(new Criteria(_SavedReportSettingsId));
    }

    /// <summary>
    /// Runs the delete under a TransactionScope and maps failures the same way as fetch and insert.
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected virtual void DataPortal_Delete(GenReportCustomerOrderHistoryParam.Criteria criteria)
    {
      try
      {
        DataPortal_DeleteBody(criteria);
      }
      catch (Exception ex)
      {
        if(ex is ServerReturnedException) 
        {      
          throw;
        } 
        if (ex is SqlException) 
        {
          throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
        } 
        throw new ServerReturnedException(ex.Message, ex);
      }
    }

    protected virtual void DataPortal_DeleteBody(GenReportCustomerOrderHistoryParam.Criteria criteria)
    {
      // The delete removes the SavedReportSettings record that holds this object's data.
      GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);

      
    }


    
#endregion

#endregion


    #region Serializable
  /// <summary>Fetch criteria for GenReportCustomerOrderHistoryParam.</summary>
  [Serializable()]
  protected class Criteria :
    CriteriaBase
  {
    
    /// <summary>
    /// Stays 0 when the criteria is built from a SavedReportSettings instance. In that case
    /// DataPortal_FetchBody does not use it.
    /// </summary>
    protected int _id = 0;
    public int Id
    {
      get { return _id;}
    }
    #region Constructors

    /// <summary>
    /// Builds criteria for loading by id. SavedReport stays null, so the fetch goes to
    /// SavedReportSettings.GetSavedReportSettings.
    /// </summary>
    public Criteria(int id) : base(typeof(ReportCustomerOrderHistoryParam))
    {
      _id = id;

    }
    
    
    protected SavedReportSettings _savedReport;
    /// <summary>
    /// Builds criteria around a record the caller already has, so the fetch skips the database
    /// lookup and loads straight from it.
    /// </summary>
    public Criteria(SavedReportSettings s) : base(typeof(ReportCustomerOrderHistoryParam))
    {            
      _savedReport = s;
    }
    public SavedReportSettings SavedReport
    {
      get { return _savedReport; }
    }
    #endregion
  }

    #endregion
    
    #region Column Show/Enable Properties

    /// <summary>
    /// Each column has a Show flag, saved in the XML, and an Enable flag. Both start as true, and
    /// both setters call PropertyHasChanged.
    /// </summary>
    protected bool _ShowItemNameDescription = true;
    /// <summary>
    /// The Enable flags are not written by ToXml and are not read by any method in this class.
    /// </summary>
    protected bool _EnableShowItemNameDescription = true;
    /// <summary>
    /// The same pattern repeats for all 40 columns: the setter compares, assigns, and reports the
    /// change by the property's own name.
    /// </summary>
    public bool ShowItemNameDescription
    {
      get { return _ShowItemNameDescription; }
      set
      {
        if (_ShowItemNameDescription != value)
        {
          _ShowItemNameDescription = value;

          PropertyHasChanged("ShowItemNameDescription");
        }
      }
    }

    public bool EnableShowItemNameDescription
    {
      get { return _EnableShowItemNameDescription; }
      set
      {
        if (_EnableShowItemNameDescription != value)
        {
          _EnableShowItemNameDescription = value;

          PropertyHasChanged("EnableShowItemNameDescription");
        }
      }
    }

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

          PropertyHasChanged("ShowCategoryOrder");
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

          PropertyHasChanged("EnableShowCategoryOrder");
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

          PropertyHasChanged("ShowOrderNumber");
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

          PropertyHasChanged("EnableShowOrderNumber");
        }
      }
    }

    /// <summary>
    /// Starts as true from this initializer, but SetStaticDefaultValues sets it to false when the
    /// object is built.
    /// </summary>
    protected bool _ShowPONumber = true;
    protected bool _EnableShowPONumber = true;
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

          PropertyHasChanged("ShowOrderDate");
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

          PropertyHasChanged("EnableShowOrderDate");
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

          PropertyHasChanged("ShowLocation");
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

          PropertyHasChanged("EnableShowLocation");
        }
      }
    }

    protected bool _ShowCustomerName = true;
    protected bool _EnableShowCustomerName = true;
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

          PropertyHasChanged("ShowPaymentTerms");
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

          PropertyHasChanged("EnableShowPaymentTerms");
        }
      }
    }

    protected bool _ShowPaymentMethod = true;
    protected bool _EnableShowPaymentMethod = true;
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

          PropertyHasChanged("ShowOrderStatus");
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

          PropertyHasChanged("EnableShowOrderStatus");
        }
      }
    }

    protected bool _ShowSoCustom1 = true;
    protected bool _EnableShowSoCustom1 = true;
    public bool ShowSoCustom1
    {
      get { return _ShowSoCustom1; }
      set
      {
        if (_ShowSoCustom1 != value)
        {
          _ShowSoCustom1 = value;

          PropertyHasChanged("ShowSoCustom1");
        }
      }
    }

    public bool EnableShowSoCustom1
    {
      get { return _EnableShowSoCustom1; }
      set
      {
        if (_EnableShowSoCustom1 != value)
        {
          _EnableShowSoCustom1 = value;

          PropertyHasChanged("EnableShowSoCustom1");
        }
      }
    }

    protected bool _ShowSoCustom2 = true;
    protected bool _EnableShowSoCustom2 = true;
    public bool ShowSoCustom2
    {
      get { return _ShowSoCustom2; }
      set
      {
        if (_ShowSoCustom2 != value)
        {
          _ShowSoCustom2 = value;

          PropertyHasChanged("ShowSoCustom2");
        }
      }
    }

    public bool EnableShowSoCustom2
    {
      get { return _EnableShowSoCustom2; }
      set
      {
        if (_EnableShowSoCustom2 != value)
        {
          _EnableShowSoCustom2 = value;

          PropertyHasChanged("EnableShowSoCustom2");
        }
      }
    }

    protected bool _ShowSoCustom3 = true;
    protected bool _EnableShowSoCustom3 = true;
    public bool ShowSoCustom3
    {
      get { return _ShowSoCustom3; }
      set
      {
        if (_ShowSoCustom3 != value)
        {
          _ShowSoCustom3 = value;

          PropertyHasChanged("ShowSoCustom3");
        }
      }
    }

    public bool EnableShowSoCustom3
    {
      get { return _EnableShowSoCustom3; }
      set
      {
        if (_EnableShowSoCustom3 != value)
        {
          _EnableShowSoCustom3 = value;

          PropertyHasChanged("EnableShowSoCustom3");
        }
      }
    }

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

          PropertyHasChanged("ShowProductCustom1");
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

          PropertyHasChanged("EnableShowProductCustom1");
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

          PropertyHasChanged("ShowProductCustom2");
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

          PropertyHasChanged("EnableShowProductCustom2");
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

          PropertyHasChanged("ShowProductCustom3");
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

          PropertyHasChanged("EnableShowProductCustom3");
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

          PropertyHasChanged("ShowProductCustom4");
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

          PropertyHasChanged("EnableShowProductCustom4");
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

          PropertyHasChanged("ShowProductCustom5");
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

          PropertyHasChanged("EnableShowProductCustom5");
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

          PropertyHasChanged("ShowProductCustom6");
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

          PropertyHasChanged("EnableShowProductCustom6");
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

          PropertyHasChanged("ShowProductCustom7");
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

          PropertyHasChanged("EnableShowProductCustom7");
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

          PropertyHasChanged("ShowProductCustom8");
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

          PropertyHasChanged("EnableShowProductCustom8");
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

          PropertyHasChanged("ShowProductCustom9");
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

          PropertyHasChanged("EnableShowProductCustom9");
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

          PropertyHasChanged("ShowProductCustom10");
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

          PropertyHasChanged("EnableShowProductCustom10");
        }
      }
    }

    protected bool _ShowCustomerCustom1 = true;
    protected bool _EnableShowCustomerCustom1 = true;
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
    protected bool _EnableShowCustomerCustom2 = true;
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
    protected bool _EnableShowCustomerCustom3 = true;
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
    protected bool _EnableShowCustomerCustom4 = true;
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
    protected bool _EnableShowCustomerCustom5 = true;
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
    protected bool _EnableShowCustomerCustom6 = true;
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
    protected bool _EnableShowCustomerCustom7 = true;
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
    protected bool _EnableShowCustomerCustom8 = true;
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
    protected bool _EnableShowCustomerCustom9 = true;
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
    protected bool _EnableShowCustomerCustom10 = true;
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
    /// The Quantity flag and the Cu amount flags after it are columns 34 to 40 in
    /// UpdateShownColumns and GetShownColumns.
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

          PropertyHasChanged("ShowQuantity");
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

          PropertyHasChanged("EnableShowQuantity");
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

          PropertyHasChanged("ShowCuHSubtotal");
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

          PropertyHasChanged("EnableShowCuHSubtotal");
        }
      }
    }

    protected bool _ShowCuHCost = true;
    protected bool _EnableShowCuHCost = true;
    public bool ShowCuHCost
    {
      get { return _ShowCuHCost; }
      set
      {
        if (_ShowCuHCost != value)
        {
          _ShowCuHCost = value;

          PropertyHasChanged("ShowCuHCost");
        }
      }
    }

    public bool EnableShowCuHCost
    {
      get { return _EnableShowCuHCost; }
      set
      {
        if (_EnableShowCuHCost != value)
        {
          _EnableShowCuHCost = value;

          PropertyHasChanged("EnableShowCuHCost");
        }
      }
    }

    protected bool _ShowCuHProfit = true;
    protected bool _EnableShowCuHProfit = true;
    public bool ShowCuHProfit
    {
      get { return _ShowCuHProfit; }
      set
      {
        if (_ShowCuHProfit != value)
        {
          _ShowCuHProfit = value;

          PropertyHasChanged("ShowCuHProfit");
        }
      }
    }

    public bool EnableShowCuHProfit
    {
      get { return _EnableShowCuHProfit; }
      set
      {
        if (_EnableShowCuHProfit != value)
        {
          _EnableShowCuHProfit = value;

          PropertyHasChanged("EnableShowCuHProfit");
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

          PropertyHasChanged("ShowCuFSubtotal");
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

          PropertyHasChanged("EnableShowCuFSubtotal");
        }
      }
    }

    protected bool _ShowCuHUnitAmount = true;
    protected bool _EnableShowCuHUnitAmount = true;
    public bool ShowCuHUnitAmount
    {
      get { return _ShowCuHUnitAmount; }
      set
      {
        if (_ShowCuHUnitAmount != value)
        {
          _ShowCuHUnitAmount = value;

          PropertyHasChanged("ShowCuHUnitAmount");
        }
      }
    }

    public bool EnableShowCuHUnitAmount
    {
      get { return _EnableShowCuHUnitAmount; }
      set
      {
        if (_EnableShowCuHUnitAmount != value)
        {
          _EnableShowCuHUnitAmount = value;

          PropertyHasChanged("EnableShowCuHUnitAmount");
        }
      }
    }

    protected bool _ShowCuFUnitAmount = true;
    protected bool _EnableShowCuFUnitAmount = true;
    public bool ShowCuFUnitAmount
    {
      get { return _ShowCuFUnitAmount; }
      set
      {
        if (_ShowCuFUnitAmount != value)
        {
          _ShowCuFUnitAmount = value;

          PropertyHasChanged("ShowCuFUnitAmount");
        }
      }
    }

    public bool EnableShowCuFUnitAmount
    {
      get { return _EnableShowCuFUnitAmount; }
      set
      {
        if (_EnableShowCuFUnitAmount != value)
        {
          _EnableShowCuFUnitAmount = value;

          PropertyHasChanged("EnableShowCuFUnitAmount");
        }
      }
    }

    /// <summary>
    /// Sets every column flag from a list of column numbers: a number in the list turns its column
    /// on, and a missing number turns it off. For example, [3, 35] leaves only ShowOrderNumber and
    /// ShowCuHSubtotal true.
    /// </summary>
    public void UpdateShownColumns(List<int> selectedColumns)
    {
      // Numbers outside 1 to 40 and repeated numbers have no extra effect. An empty list turns off
      // all 40 columns.
      ShowItemNameDescription = selectedColumns.Contains(1);
      ShowCategoryOrder = selectedColumns.Contains(2);
      ShowOrderNumber = selectedColumns.Contains(3);
      ShowPONumber = selectedColumns.Contains(4);
      ShowOrderDate = selectedColumns.Contains(5);
      ShowLocation = selectedColumns.Contains(6);
      ShowCustomerName = selectedColumns.Contains(7);
      ShowPaymentTerms = selectedColumns.Contains(8);
      ShowPaymentMethod = selectedColumns.Contains(9);
      ShowOrderStatus = selectedColumns.Contains(10);
      ShowSoCustom1 = selectedColumns.Contains(11);
      ShowSoCustom2 = selectedColumns.Contains(12);
      ShowSoCustom3 = selectedColumns.Contains(13);
      ShowProductCustom1 = selectedColumns.Contains(14);
      ShowProductCustom2 = selectedColumns.Contains(15);
      ShowProductCustom3 = selectedColumns.Contains(16);
      ShowProductCustom4 = selectedColumns.Contains(17);
      ShowProductCustom5 = selectedColumns.Contains(18);
      ShowProductCustom6 = selectedColumns.Contains(19);
      ShowProductCustom7 = selectedColumns.Contains(20);
      ShowProductCustom8 = selectedColumns.Contains(21);
      ShowProductCustom9 = selectedColumns.Contains(22);
      ShowProductCustom10 = selectedColumns.Contains(23);
      ShowCustomerCustom1 = selectedColumns.Contains(24);
      ShowCustomerCustom2 = selectedColumns.Contains(25);
      ShowCustomerCustom3 = selectedColumns.Contains(26);
      ShowCustomerCustom4 = selectedColumns.Contains(27);
      ShowCustomerCustom5 = selectedColumns.Contains(28);
      ShowCustomerCustom6 = selectedColumns.Contains(29);
      ShowCustomerCustom7 = selectedColumns.Contains(30);
      ShowCustomerCustom8 = selectedColumns.Contains(31);
      ShowCustomerCustom9 = selectedColumns.Contains(32);
      ShowCustomerCustom10 = selectedColumns.Contains(33);
      ShowQuantity = selectedColumns.Contains(34);
      ShowCuHSubtotal = selectedColumns.Contains(35);
      ShowCuHCost = selectedColumns.Contains(36);
      ShowCuHProfit = selectedColumns.Contains(37);
      ShowCuFSubtotal = selectedColumns.Contains(38);
      ShowCuHUnitAmount = selectedColumns.Contains(39);
      // Each setter raises its event only for columns whose value actually changes.
      ShowCuFUnitAmount = selectedColumns.Contains(40);
    }

    /// <summary>
    /// Does the reverse of UpdateShownColumns. It returns the numbers of the columns that are on,
    /// in ascending order without repeats, so passing the result back to UpdateShownColumns changes
    /// nothing.
    /// </summary>
    public List<int> GetShownColumns()
    {
      // A new list is built on each call, so changing it does not affect the flags.
      List<int> selectedColumns = new List<int>();
      if (ShowItemNameDescription)
      {
        selectedColumns.Add(1);
      }
      if (ShowCategoryOrder)
      {
        selectedColumns.Add(2);
      }
      if (ShowOrderNumber)
      {
        selectedColumns.Add(3);
      }
      if (ShowPONumber)
      {
        selectedColumns.Add(4);
      }
      if (ShowOrderDate)
      {
        selectedColumns.Add(5);
      }
      if (ShowLocation)
      {
        selectedColumns.Add(6);
      }
      if (ShowCustomerName)
      {
        selectedColumns.Add(7);
      }
      if (ShowPaymentTerms)
      {
        selectedColumns.Add(8);
      }
      if (ShowPaymentMethod)
      {
        selectedColumns.Add(9);
      }
      if (ShowOrderStatus)
      {
        selectedColumns.Add(10);
      }
      if (ShowSoCustom1)
      {
        selectedColumns.Add(11);
      }
      if (ShowSoCustom2)
      {
        selectedColumns.Add(12);
      }
      if (ShowSoCustom3)
      {
        selectedColumns.Add(13);
      }
      if (ShowProductCustom1)
      {
        selectedColumns.Add(14);
      }
      if (ShowProductCustom2)
      {
        selectedColumns.Add(15);
      }
      if (ShowProductCustom3)
      {
        selectedColumns.Add(16);
      }
      if (ShowProductCustom4)
      {
        selectedColumns.Add(17);
      }
      if (ShowProductCustom5)
      {
        selectedColumns.Add(18);
      }
      if (ShowProductCustom6)
      {
        selectedColumns.Add(19);
      }
      if (ShowProductCustom7)
      {
        selectedColumns.Add(20);
      }
      if (ShowProductCustom8)
      {
        selectedColumns.Add(21);
      }
      if (ShowProductCustom9)
      {
        selectedColumns.Add(22);
      }
      if (ShowProductCustom10)
      {
        selectedColumns.Add(23);
      }
      if (ShowCustomerCustom1)
      {
        selectedColumns.Add(24);
      }
      if (ShowCustomerCustom2)
      {
        selectedColumns.Add(25);
      }
      if (ShowCustomerCustom3)
      {
        selectedColumns.Add(26);
      }
      if (ShowCustomerCustom4)
      {
        selectedColumns.Add(27);
      }
      if (ShowCustomerCustom5)
      {
        selectedColumns.Add(28);
      }
      if (ShowCustomerCustom6)
      {
        selectedColumns.Add(29);
      }
      if (ShowCustomerCustom7)
      {
        selectedColumns.Add(30);
      }
      if (ShowCustomerCustom8)
      {
        selectedColumns.Add(31);
      }
      if (ShowCustomerCustom9)
      {
        selectedColumns.Add(32);
      }
      if (ShowCustomerCustom10)
      {
        selectedColumns.Add(33);
      }
      if (ShowQuantity)
      {
        selectedColumns.Add(34);
      }
      if (ShowCuHSubtotal)
      {
        selectedColumns.Add(35);
      }
      if (ShowCuHCost)
      {
        selectedColumns.Add(36);
      }
      if (ShowCuHProfit)
      {
        selectedColumns.Add(37);
      }
      if (ShowCuFSubtotal)
      {
        selectedColumns.Add(38);
      }
      if (ShowCuHUnitAmount)
      {
        selectedColumns.Add(39);
      }
      if (ShowCuFUnitAmount)
      {
        selectedColumns.Add(40);
      }
      // Returns an empty list when every column is off.
      return selectedColumns;
    }

    #endregion

    /// <summary>
    /// A logger keyed to the ReportCustomerOrderHistoryParam type, shared by all instances.
    /// </summary>
    [NonSerialized]
    protected static readonly ILog log = LogManager.GetLogger(typeof(ReportCustomerOrderHistoryParam));
  }
}
