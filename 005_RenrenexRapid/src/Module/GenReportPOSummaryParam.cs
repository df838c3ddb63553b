/*
 * Holds the settings for the POSummary report type as a CSLA business object: filters, grouping,
 * sort keys, title and description, layout flags, and an on/off flag for each of 31 report
 * columns. They are stored as a SavedReportSettings record, with some values in that record's own
 * columns and an XML copy of the rest in its Data field. Property setters turn null strings into
 * empty ones and raise a change notification only when the value really differs. CSLA's Save,
 * after stamping the current user, routes to DataPortal_Insert or DataPortal_Update, which fill a
 * SavedReportSettings through UpdateReportSettings and ToXml, save it, and copy its id and audit
 * fields back. Loading runs the other way: DataPortal_Fetch takes a SavedReportSettings, either
 * handed over directly or looked up by id, checks its report type, copies its metadata, then
 * passes its XML to SavedReportSettingsDeserializer.FromXml. The column flags can also be read and
 * set as a list of numeric column ids from 1 to 31.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Serializable is needed because CSLA moves objects through the data portal and makes clones
    /// by serialization. The generic argument ReportPOSummaryParam is the type that Save and the
    /// data portal hand back, so callers receive that subclass and not this generated base.
    /// </summary>
    [Serializable]
    public class GenReportPOSummaryParam : RenrenexBusinessBase<ReportPOSummaryParam>, IReportParam
    {
        /// <summary>
        /// The key and audit fields are filled from a SavedReportSettings record by
        /// UpdateMetadataFromSavedReportSettings, and no public setter changes the key.
        /// GenDoBeforeSave also writes _LastModUserId from the current session.
        /// </summary>
        protected int _SavedReportSettingsId;
        protected int _LastModUserId;
        protected SmartDate _LastModDttm;
        
        /// <summary>
        /// These layout flags are copied to and from SavedReportSettings columns by
        /// UpdateReportSettings and UpdateMetadataFromSavedReportSettings. They are not part of the
        /// XML body. The constructor sets IsAutoSave to true and IsLandscape to false.
        /// </summary>
        protected bool _IsAutoSave;
        protected bool _IsLandscape;
        
        /// <summary>
        /// These are nullable filter ids. The setters compare them with C#'s lifted != on int?, so
        /// going from null to null raises nothing, while going from null to 5 or from 5 to null
        /// raises a notification. ToXml writes all four.
        /// </summary>
        protected int? _FilterByPoLocationId;
        protected int? _FilterByPoVendorId;
        protected int? _FilterByPoPaymentTermsId;
        protected int? _FilterByPoCurrencyId;

        /// <summary>
        /// The ReportDescription setter sets this to true on any real change, and
        /// SetAutoDescription clears it. It is stored both as a SavedReportSettings column and
        /// inside the XML.
        /// </summary>
        protected bool _IsManualDescription;
        /// <summary>
        /// Grouping and sort keys are held as plain ints. The constructor sets GroupBy to
        /// GroupBy.VendorName and SortBy1 to ReportColumns.OrderNumber, both cast to int, and
        /// leaves SortBy2 and SortBy3 null.
        /// </summary>
        protected int _GroupBy;
        protected int? _SortBy1;
        protected int? _SortBy2;
        protected int? _SortBy3;

        /// <summary>
        /// It is changed only through a plain setter with no notification, and it is persisted
        /// through SavedReportSettings.ShowFullOptions, not through the XML.
        /// </summary>
        protected bool _ShowFullOptions;

        /// <summary>
        /// Gets the SavedReportSettingsId value.
        /// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
        public virtual int SavedReportSettingsId
        {
            // This is read-only here. It is 0 until UpdateMetadataFromSavedReportSettings copies
            // in the id of a fetched or inserted record, and GetIdValue reports the same field as
            // the CSLA identity.
            get { return _SavedReportSettingsId; }
        }

        /// <summary>
        /// The array starts as 8 bytes. The getter returns the array object itself, not a copy, so
        /// anything a caller writes through it lands in this field.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        /// <summary>
        /// Gets the Timestamp value.
        /// </summary>
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

        /// <summary>
        /// Gets and sets the LastModUserId value.
        /// </summary>
        public virtual int LastModUserId
        {
            get { return _LastModUserId; }
            set
            {
                // This setter pattern is used all through the class. The field is assigned and
                // CSLA's PropertyHasChanged is called only when the new value differs, so
                // assigning the current value does not mark the object dirty or rerun rules for
                // it.
                if (_LastModUserId != value)
                {
                    _LastModUserId = value;
                    PropertyHasChanged("LastModUserId");
                }
            }
        }

        /// <summary>
        /// Gets and sets the LastModDttm value.
        /// </summary>
        public virtual SmartDate LastModDttm
        {
            get { return _LastModDttm; }
            set
            {
                // SmartDate is compared with its own != operator, so setting an equal date raises
                // no notification.
                if (_LastModDttm != value)
                {
                    _LastModDttm = value;
                    PropertyHasChanged("LastModDttm");
                }
            }
        }

        /// <summary>
        /// UpdateReportSettings copies this into SavedReportSettings.IsAutoSave, and
        /// UpdateMetadataFromSavedReportSettings copies it back. ToXml does not write it.
        /// </summary>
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

        /// <summary>
        /// The description starts as an empty string, so reading it before any load never gives
        /// null.
        /// </summary>
        protected string _ReportDescription = string.Empty;
        public virtual string ReportDescription
        {
            get { return _ReportDescription; }
            set
            {
                // Null is stored as empty, so assigning null to a description that is already
                // empty counts as no change and leaves IsManualDescription alone.
                if (value == null) value = string.Empty;
                if (_ReportDescription != value)
                {
                    _ReportDescription = value;
                    // Any actual change marks the description as manual, including a change made
                    // by SetAutoDescription. The flag is written straight to the field, so no
                    // IsManualDescription notification is raised from here.
                    _IsManualDescription = true;
                    PropertyHasChanged("ReportDescription");
                }
            }
        }

        /// <summary>
        /// The order of the two steps matters. The ReportDescription setter forces
        /// IsManualDescription to true, so the flag has to be cleared afterwards. If newDescription
        /// equals the current text, the setter changes nothing, but the flag is still cleared.
        /// </summary>
        protected virtual void SetAutoDescription(string newDescription)
        {
            this.ReportDescription = newDescription;
            this.IsManualDescription = false;
        }

        /// <summary>
        /// The list starts empty rather than null, so ToXml always has a list to write for this
        /// filter.
        /// </summary>
        protected List<int> _FilterByPoStatus = new List<int>();
        public virtual List<int> FilterByPoStatus
        {
            get { return _FilterByPoStatus; }
            set
            {
                // This compares list references, not contents. Assigning a different list with the
                // same items still notifies, while adding to or removing from the current list in
                // place raises nothing.
                if (_FilterByPoStatus != value)
                {
                    _FilterByPoStatus = value;
                    NonPersistentPropertyHasChanged("FilterByPoStatus");
                }
            }
        }

        /// <summary>
        /// This starts as a new DateRange so that ToXml has a value to write even when no date
        /// filter was set.
        /// </summary>
        protected DateRange _FilterByPoDate = new DateRange();
        public virtual DateRange FilterByPoDate
        {
            get { return _FilterByPoDate; }
            set
            {
                // There is no equality check, so every assignment raises a notification, even one
                // that passes the same DateRange instance again.
                _FilterByPoDate = value;
                NonPersistentPropertyHasChanged("FilterByPoDate");
            }
        }

        public virtual int? FilterByPoLocationId
        {
            get { return _FilterByPoLocationId; }
            set
            {
                if (_FilterByPoLocationId != value)
                {
                    _FilterByPoLocationId = value;
                    NonPersistentPropertyHasChanged("FilterByPoLocationId");
                }
            }
        }

        /// <summary>
        /// The custom text filters start empty and follow the same null-to-empty, change-only
        /// pattern as ReportDescription. They call NonPersistentPropertyHasChanged where
        /// ReportDescription calls PropertyHasChanged.
        /// </summary>
        protected string _FilterByPoCustom1 = string.Empty;
        public virtual string FilterByPoCustom1
        {
            get { return _FilterByPoCustom1; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByPoCustom1 != value)
                {
                    _FilterByPoCustom1 = value;
                    NonPersistentPropertyHasChanged("FilterByPoCustom1");
                }
            }
        }

        protected string _FilterByPoCustom2 = string.Empty;
        public virtual string FilterByPoCustom2
        {
            get { return _FilterByPoCustom2; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByPoCustom2 != value)
                {
                    _FilterByPoCustom2 = value;
                    NonPersistentPropertyHasChanged("FilterByPoCustom2");
                }
            }
        }

        protected string _FilterByPoCustom3 = string.Empty;
        public virtual string FilterByPoCustom3
        {
            get { return _FilterByPoCustom3; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByPoCustom3 != value)
                {
                    _FilterByPoCustom3 = value;
                    NonPersistentPropertyHasChanged("FilterByPoCustom3");
                }
            }
        }

        public virtual int? FilterByPoVendorId
        {
            get { return _FilterByPoVendorId; }
            set
            {
                if (_FilterByPoVendorId != value)
                {
                    _FilterByPoVendorId = value;
                    NonPersistentPropertyHasChanged("FilterByPoVendorId");
                }
            }
        }

        /// <summary>
        /// The ten vendor custom filters share that pattern. Each one is named in
        /// GetFilterByOptions and written by ToXml under its own property name.
        /// </summary>
        protected string _FilterByVendorCustom1 = string.Empty;
        public virtual string FilterByVendorCustom1
        {
            get { return _FilterByVendorCustom1; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom1 != value)
                {
                    _FilterByVendorCustom1 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom1");
                }
            }
        }

        protected string _FilterByVendorCustom2 = string.Empty;
        public virtual string FilterByVendorCustom2
        {
            get { return _FilterByVendorCustom2; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom2 != value)
                {
                    _FilterByVendorCustom2 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom2");
                }
            }
        }

        protected string _FilterByVendorCustom3 = string.Empty;
        public virtual string FilterByVendorCustom3
        {
            get { return _FilterByVendorCustom3; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom3 != value)
                {
                    _FilterByVendorCustom3 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom3");
                }
            }
        }

        protected string _FilterByVendorCustom4 = string.Empty;
        public virtual string FilterByVendorCustom4
        {
            get { return _FilterByVendorCustom4; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom4 != value)
                {
                    _FilterByVendorCustom4 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom4");
                }
            }
        }

        protected string _FilterByVendorCustom5 = string.Empty;
        public virtual string FilterByVendorCustom5
        {
            get { return _FilterByVendorCustom5; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom5 != value)
                {
                    _FilterByVendorCustom5 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom5");
                }
            }
        }

        protected string _FilterByVendorCustom6 = string.Empty;
        public virtual string FilterByVendorCustom6
        {
            get { return _FilterByVendorCustom6; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom6 != value)
                {
                    _FilterByVendorCustom6 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom6");
                }
            }
        }

        protected string _FilterByVendorCustom7 = string.Empty;
        public virtual string FilterByVendorCustom7
        {
            get { return _FilterByVendorCustom7; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom7 != value)
                {
                    _FilterByVendorCustom7 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom7");
                }
            }
        }

        protected string _FilterByVendorCustom8 = string.Empty;
        public virtual string FilterByVendorCustom8
        {
            get { return _FilterByVendorCustom8; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom8 != value)
                {
                    _FilterByVendorCustom8 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom8");
                }
            }
        }

        protected string _FilterByVendorCustom9 = string.Empty;
        public virtual string FilterByVendorCustom9
        {
            get { return _FilterByVendorCustom9; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom9 != value)
                {
                    _FilterByVendorCustom9 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom9");
                }
            }
        }

        protected string _FilterByVendorCustom10 = string.Empty;
        public virtual string FilterByVendorCustom10
        {
            get { return _FilterByVendorCustom10; }
            set
            {
                if (value == null) value = string.Empty;
                if (_FilterByVendorCustom10 != value)
                {
                    _FilterByVendorCustom10 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom10");
                }
            }
        }

        /// <summary>
        /// Like the other nullable ids, null is an ordinary value here, and moving between null and
        /// a number counts as a change.
        /// </summary>
        public virtual int? FilterByPoPaymentTermsId
        {
            get { return _FilterByPoPaymentTermsId; }
            set
            {
                if (_FilterByPoPaymentTermsId != value)
                {
                    _FilterByPoPaymentTermsId = value;
                    NonPersistentPropertyHasChanged("FilterByPoPaymentTermsId");
                }
            }
        }

        public virtual int? FilterByPoCurrencyId
        {
            get { return _FilterByPoCurrencyId; }
            set
            {
                if (_FilterByPoCurrencyId != value)
                {
                    _FilterByPoCurrencyId = value;
                    NonPersistentPropertyHasChanged("FilterByPoCurrencyId");
                }
            }
        }

        /// <summary>
        /// The title starts empty here, but the constructor replaces it with the display text for
        /// EnumReports.Enum.POSummary. UpdateReportSettings copies it into
        /// SavedReportSettings.Name.
        /// </summary>
        protected string _ReportTitle = string.Empty;
        public virtual string ReportTitle
        {
            get { return _ReportTitle; }
            set
            {
                if (value == null) value = string.Empty;
                if (_ReportTitle != value)
                {
                    _ReportTitle = value;
                    NonPersistentPropertyHasChanged("ReportTitle");
                }
            }
        }

        /// <summary>
        /// A change through this setter raises a notification, unlike the direct field write made
        /// by the ReportDescription setter.
        /// </summary>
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
        /// GroupBy is 0 until SetStaticDefaultValues assigns the default grouping during
        /// construction.
        /// </summary>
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
        /// The sort levels are nullable so a level can be left unset. Only SortBy1 gets a default.
        /// </summary>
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
        /// The setter stores whatever list it is given and raises no notification. ToXml still
        /// writes the current list into the saved XML.
        /// </summary>
        protected List<int> _ShownSearchCriteria = new List<int>();
        public List<int> ShownSearchCriteria
        {
            get { return _ShownSearchCriteria; }
            set { _ShownSearchCriteria = value; }
        }

        /// <summary>
        /// Each report column has a Show flag and an EnableShow flag, and both start true. The Show
        /// flags report changes through CSLA's PropertyHasChanged. The constructor then assigns
        /// every Show flag, so this initial true lasts only until SetStaticDefaultValues runs.
        /// </summary>
        protected bool _ShowOrderNumber = true;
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
        /// UpdateShownColumns, GetShownColumns, ToXml and SetStaticDefaultValues do not touch the
        /// EnableShow flags, so they keep whatever value a caller sets, starting at true.
        /// </summary>
        protected bool _EnableShowOrderNumber = true;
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

        protected bool _ShowOrderStatus = true;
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

        protected bool _EnableShowOrderStatus = true;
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

        /// <summary>
        /// This is column id 3 in UpdateShownColumns and GetShownColumns, and it is off after
        /// construction.
        /// </summary>
        protected bool _ShowLocation = true;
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

        protected bool _EnableShowLocation = true;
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

        protected bool _ShowVendorName = true;
        public bool ShowVendorName
        {
            get { return _ShowVendorName; }
            set
            {
                if (_ShowVendorName != value)
                {
                    _ShowVendorName = value;
                    PropertyHasChanged("ShowVendorName");
                }
            }
        }

        protected bool _EnableShowVendorName = true;
        public bool EnableShowVendorName
        {
            get { return _EnableShowVendorName; }
            set
            {
                if (_EnableShowVendorName != value)
                {
                    _EnableShowVendorName = value;
                    PropertyHasChanged("EnableShowVendorName");
                }
            }
        }

        /// <summary>
        /// This is column id 5, and it is off after construction.
        /// </summary>
        protected bool _ShowVendorOrderNumber = true;
        public bool ShowVendorOrderNumber
        {
            get { return _ShowVendorOrderNumber; }
            set
            {
                if (_ShowVendorOrderNumber != value)
                {
                    _ShowVendorOrderNumber = value;
                    PropertyHasChanged("ShowVendorOrderNumber");
                }
            }
        }

        protected bool _EnableShowVendorOrderNumber = true;
        public bool EnableShowVendorOrderNumber
        {
            get { return _EnableShowVendorOrderNumber; }
            set
            {
                if (_EnableShowVendorOrderNumber != value)
                {
                    _EnableShowVendorOrderNumber = value;
                    PropertyHasChanged("EnableShowVendorOrderNumber");
                }
            }
        }

        protected bool _ShowOrderDate = true;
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

        protected bool _EnableShowOrderDate = true;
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

        /// <summary>
        /// This is column id 7, and it is on after construction.
        /// </summary>
        protected bool _ShowRequestShipDate = true;
        public bool ShowRequestShipDate
        {
            get { return _ShowRequestShipDate; }
            set
            {
                if (_ShowRequestShipDate != value)
                {
                    _ShowRequestShipDate = value;
                    PropertyHasChanged("ShowRequestShipDate");
                }
            }
        }

        protected bool _EnableShowRequestShipDate = true;
        public bool EnableShowRequestShipDate
        {
            get { return _EnableShowRequestShipDate; }
            set
            {
                if (_EnableShowRequestShipDate != value)
                {
                    _EnableShowRequestShipDate = value;
                    PropertyHasChanged("EnableShowRequestShipDate");
                }
            }
        }

        protected bool _ShowPaymentTerms = true;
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

        protected bool _EnableShowPaymentTerms = true;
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

        protected bool _ShowDueDate = true;
        public bool ShowDueDate
        {
            get { return _ShowDueDate; }
            set
            {
                if (_ShowDueDate != value)
                {
                    _ShowDueDate = value;
                    PropertyHasChanged("ShowDueDate");
                }
            }
        }

        protected bool _EnableShowDueDate = true;
        public bool EnableShowDueDate
        {
            get { return _EnableShowDueDate; }
            set
            {
                if (_EnableShowDueDate != value)
                {
                    _EnableShowDueDate = value;
                    PropertyHasChanged("EnableShowDueDate");
                }
            }
        }

        /// <summary>
        /// This is column id 10, the last of the fixed order columns, and it is on after
        /// construction.
        /// </summary>
        protected bool _ShowCurrencyId = true;
        public bool ShowCurrencyId
        {
            get { return _ShowCurrencyId; }
            set
            {
                if (_ShowCurrencyId != value)
                {
                    _ShowCurrencyId = value;
                    PropertyHasChanged("ShowCurrencyId");
                }
            }
        }

        protected bool _EnableShowCurrencyId = true;
        public bool EnableShowCurrencyId
        {
            get { return _EnableShowCurrencyId; }
            set
            {
                if (_EnableShowCurrencyId != value)
                {
                    _EnableShowCurrencyId = value;
                    PropertyHasChanged("EnableShowCurrencyId");
                }
            }
        }

        /// <summary>
        /// The three PO custom columns use ids 11 to 13 and all start off.
        /// </summary>
        protected bool _ShowPoCustom1 = true;
        public bool ShowPoCustom1
        {
            get { return _ShowPoCustom1; }
            set
            {
                if (_ShowPoCustom1 != value)
                {
                    _ShowPoCustom1 = value;
                    PropertyHasChanged("ShowPoCustom1");
                }
            }
        }

        protected bool _EnableShowPoCustom1 = true;
        public bool EnableShowPoCustom1
        {
            get { return _EnableShowPoCustom1; }
            set
            {
                if (_EnableShowPoCustom1 != value)
                {
                    _EnableShowPoCustom1 = value;
                    PropertyHasChanged("EnableShowPoCustom1");
                }
            }
        }

        protected bool _ShowPoCustom2 = true;
        public bool ShowPoCustom2
        {
            get { return _ShowPoCustom2; }
            set
            {
                if (_ShowPoCustom2 != value)
                {
                    _ShowPoCustom2 = value;
                    PropertyHasChanged("ShowPoCustom2");
                }
            }
        }

        protected bool _EnableShowPoCustom2 = true;
        public bool EnableShowPoCustom2
        {
            get { return _EnableShowPoCustom2; }
            set
            {
                if (_EnableShowPoCustom2 != value)
                {
                    _EnableShowPoCustom2 = value;
                    PropertyHasChanged("EnableShowPoCustom2");
                }
            }
        }

        protected bool _ShowPoCustom3 = true;
        public bool ShowPoCustom3
        {
            get { return _ShowPoCustom3; }
            set
            {
                if (_ShowPoCustom3 != value)
                {
                    _ShowPoCustom3 = value;
                    PropertyHasChanged("ShowPoCustom3");
                }
            }
        }

        protected bool _EnableShowPoCustom3 = true;
        public bool EnableShowPoCustom3
        {
            get { return _EnableShowPoCustom3; }
            set
            {
                if (_EnableShowPoCustom3 != value)
                {
                    _EnableShowPoCustom3 = value;
                    PropertyHasChanged("EnableShowPoCustom3");
                }
            }
        }

        /// <summary>
        /// The ten vendor custom columns use ids 14 to 23 in numeric order, so VendorCustom10 is
        /// 23. All of them start off.
        /// </summary>
        protected bool _ShowVendorCustom1 = true;
        public bool ShowVendorCustom1
        {
            get { return _ShowVendorCustom1; }
            set
            {
                if (_ShowVendorCustom1 != value)
                {
                    _ShowVendorCustom1 = value;
                    PropertyHasChanged("ShowVendorCustom1");
                }
            }
        }

        protected bool _EnableShowVendorCustom1 = true;
        public bool EnableShowVendorCustom1
        {
            get { return _EnableShowVendorCustom1; }
            set
            {
                if (_EnableShowVendorCustom1 != value)
                {
                    _EnableShowVendorCustom1 = value;
                    PropertyHasChanged("EnableShowVendorCustom1");
                }
            }
        }

        protected bool _ShowVendorCustom2 = true;
        public bool ShowVendorCustom2
        {
            get { return _ShowVendorCustom2; }
            set
            {
                if (_ShowVendorCustom2 != value)
                {
                    _ShowVendorCustom2 = value;
                    PropertyHasChanged("ShowVendorCustom2");
                }
            }
        }

        protected bool _EnableShowVendorCustom2 = true;
        public bool EnableShowVendorCustom2
        {
            get { return _EnableShowVendorCustom2; }
            set
            {
                if (_EnableShowVendorCustom2 != value)
                {
                    _EnableShowVendorCustom2 = value;
                    PropertyHasChanged("EnableShowVendorCustom2");
                }
            }
        }

        protected bool _ShowVendorCustom3 = true;
        public bool ShowVendorCustom3
        {
            get { return _ShowVendorCustom3; }
            set
            {
                if (_ShowVendorCustom3 != value)
                {
                    _ShowVendorCustom3 = value;
                    PropertyHasChanged("ShowVendorCustom3");
                }
            }
        }

        protected bool _EnableShowVendorCustom3 = true;
        public bool EnableShowVendorCustom3
        {
            get { return _EnableShowVendorCustom3; }
            set
            {
                if (_EnableShowVendorCustom3 != value)
                {
                    _EnableShowVendorCustom3 = value;
                    PropertyHasChanged("EnableShowVendorCustom3");
                }
            }
        }

        protected bool _ShowVendorCustom4 = true;
        public bool ShowVendorCustom4
        {
            get { return _ShowVendorCustom4; }
            set
            {
                if (_ShowVendorCustom4 != value)
                {
                    _ShowVendorCustom4 = value;
                    PropertyHasChanged("ShowVendorCustom4");
                }
            }
        }

        protected bool _EnableShowVendorCustom4 = true;
        public bool EnableShowVendorCustom4
        {
            get { return _EnableShowVendorCustom4; }
            set
            {
                if (_EnableShowVendorCustom4 != value)
                {
                    _EnableShowVendorCustom4 = value;
                    PropertyHasChanged("EnableShowVendorCustom4");
                }
            }
        }

        protected bool _ShowVendorCustom5 = true;
        public bool ShowVendorCustom5
        {
            get { return _ShowVendorCustom5; }
            set
            {
                if (_ShowVendorCustom5 != value)
                {
                    _ShowVendorCustom5 = value;
                    PropertyHasChanged("ShowVendorCustom5");
                }
            }
        }

        protected bool _EnableShowVendorCustom5 = true;
        public bool EnableShowVendorCustom5
        {
            get { return _EnableShowVendorCustom5; }
            set
            {
                if (_EnableShowVendorCustom5 != value)
                {
                    _EnableShowVendorCustom5 = value;
                    PropertyHasChanged("EnableShowVendorCustom5");
                }
            }
        }

        protected bool _ShowVendorCustom6 = true;
        public bool ShowVendorCustom6
        {
            get { return _ShowVendorCustom6; }
            set
            {
                if (_ShowVendorCustom6 != value)
                {
                    _ShowVendorCustom6 = value;
                    PropertyHasChanged("ShowVendorCustom6");
                }
            }
        }

        protected bool _EnableShowVendorCustom6 = true;
        public bool EnableShowVendorCustom6
        {
            get { return _EnableShowVendorCustom6; }
            set
            {
                if (_EnableShowVendorCustom6 != value)
                {
                    _EnableShowVendorCustom6 = value;
                    PropertyHasChanged("EnableShowVendorCustom6");
                }
            }
        }

        protected bool _ShowVendorCustom7 = true;
        public bool ShowVendorCustom7
        {
            get { return _ShowVendorCustom7; }
            set
            {
                if (_ShowVendorCustom7 != value)
                {
                    _ShowVendorCustom7 = value;
                    PropertyHasChanged("ShowVendorCustom7");
                }
            }
        }

        protected bool _EnableShowVendorCustom7 = true;
        public bool EnableShowVendorCustom7
        {
            get { return _EnableShowVendorCustom7; }
            set
            {
                if (_EnableShowVendorCustom7 != value)
                {
                    _EnableShowVendorCustom7 = value;
                    PropertyHasChanged("EnableShowVendorCustom7");
                }
            }
        }

        protected bool _ShowVendorCustom8 = true;
        public bool ShowVendorCustom8
        {
            get { return _ShowVendorCustom8; }
            set
            {
                if (_ShowVendorCustom8 != value)
                {
                    _ShowVendorCustom8 = value;
                    PropertyHasChanged("ShowVendorCustom8");
                }
            }
        }

        protected bool _EnableShowVendorCustom8 = true;
        public bool EnableShowVendorCustom8
        {
            get { return _EnableShowVendorCustom8; }
            set
            {
                if (_EnableShowVendorCustom8 != value)
                {
                    _EnableShowVendorCustom8 = value;
                    PropertyHasChanged("EnableShowVendorCustom8");
                }
            }
        }

        protected bool _ShowVendorCustom9 = true;
        public bool ShowVendorCustom9
        {
            get { return _ShowVendorCustom9; }
            set
            {
                if (_ShowVendorCustom9 != value)
                {
                    _ShowVendorCustom9 = value;
                    PropertyHasChanged("ShowVendorCustom9");
                }
            }
        }

        protected bool _EnableShowVendorCustom9 = true;
        public bool EnableShowVendorCustom9
        {
            get { return _EnableShowVendorCustom9; }
            set
            {
                if (_EnableShowVendorCustom9 != value)
                {
                    _EnableShowVendorCustom9 = value;
                    PropertyHasChanged("EnableShowVendorCustom9");
                }
            }
        }

        protected bool _ShowVendorCustom10 = true;
        public bool ShowVendorCustom10
        {
            get { return _ShowVendorCustom10; }
            set
            {
                if (_ShowVendorCustom10 != value)
                {
                    _ShowVendorCustom10 = value;
                    PropertyHasChanged("ShowVendorCustom10");
                }
            }
        }

        protected bool _EnableShowVendorCustom10 = true;
        public bool EnableShowVendorCustom10
        {
            get { return _EnableShowVendorCustom10; }
            set
            {
                if (_EnableShowVendorCustom10 != value)
                {
                    _EnableShowVendorCustom10 = value;
                    PropertyHasChanged("EnableShowVendorCustom10");
                }
            }
        }

        /// <summary>
        /// The four CuH columns use ids 24 to 27. After construction, Total, Paid and Balance are
        /// on and Extra is off.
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

        protected bool _ShowCuHExtra = true;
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

        protected bool _EnableShowCuHExtra = true;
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
        /// The four CuF columns use ids 28 to 31 and all start off.
        /// </summary>
        protected bool _ShowCuFTotal = true;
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

        protected bool _EnableShowCuFTotal = true;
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

        protected bool _ShowCuFPaid = true;
        public bool ShowCuFPaid
        {
            get { return _ShowCuFPaid; }
            set
            {
                if (_ShowCuFPaid != value)
                {
                    _ShowCuFPaid = value;
                    PropertyHasChanged("ShowCuFPaid");
                }
            }
        }

        protected bool _EnableShowCuFPaid = true;
        public bool EnableShowCuFPaid
        {
            get { return _EnableShowCuFPaid; }
            set
            {
                if (_EnableShowCuFPaid != value)
                {
                    _EnableShowCuFPaid = value;
                    PropertyHasChanged("EnableShowCuFPaid");
                }
            }
        }

        protected bool _ShowCuFBalance = true;
        public bool ShowCuFBalance
        {
            get { return _ShowCuFBalance; }
            set
            {
                if (_ShowCuFBalance != value)
                {
                    _ShowCuFBalance = value;
                    PropertyHasChanged("ShowCuFBalance");
                }
            }
        }

        protected bool _EnableShowCuFBalance = true;
        public bool EnableShowCuFBalance
        {
            get { return _EnableShowCuFBalance; }
            set
            {
                if (_EnableShowCuFBalance != value)
                {
                    _EnableShowCuFBalance = value;
                    PropertyHasChanged("EnableShowCuFBalance");
                }
            }
        }

        protected bool _ShowCuFExtra = true;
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

        protected bool _EnableShowCuFExtra = true;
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
        /// Turns a list of numeric column ids into the 31 Show flags. Each flag becomes true
        /// exactly when its id, from 1 to 31 in declaration order, is in the list. Every flag is
        /// assigned, so columns missing from the list are switched off. Ids outside 1 to 31 are
        /// ignored, duplicates have no extra effect, and a null list throws NullReferenceException
        /// at the first Contains. Example: {4, 1, 24} turns on ShowOrderNumber, ShowVendorName and
        /// ShowCuHTotal and turns off the other 28.
        /// </summary>
        public void UpdateShownColumns(List<int> selectedColumns)
        {
            // Each assignment goes through the property setter, so only the flags that actually
            // flip raise PropertyHasChanged.
            ShowOrderNumber = selectedColumns.Contains(1);
            ShowOrderStatus = selectedColumns.Contains(2);
            ShowLocation = selectedColumns.Contains(3);
            ShowVendorName = selectedColumns.Contains(4);
            ShowVendorOrderNumber = selectedColumns.Contains(5);
            ShowOrderDate = selectedColumns.Contains(6);
            ShowRequestShipDate = selectedColumns.Contains(7);
            ShowPaymentTerms = selectedColumns.Contains(8);
            ShowDueDate = selectedColumns.Contains(9);
            ShowCurrencyId = selectedColumns.Contains(10);
            ShowPoCustom1 = selectedColumns.Contains(11);
            ShowPoCustom2 = selectedColumns.Contains(12);
            ShowPoCustom3 = selectedColumns.Contains(13);
            ShowVendorCustom1 = selectedColumns.Contains(14);
            ShowVendorCustom2 = selectedColumns.Contains(15);
            ShowVendorCustom3 = selectedColumns.Contains(16);
            ShowVendorCustom4 = selectedColumns.Contains(17);
            ShowVendorCustom5 = selectedColumns.Contains(18);
            ShowVendorCustom6 = selectedColumns.Contains(19);
            ShowVendorCustom7 = selectedColumns.Contains(20);
            ShowVendorCustom8 = selectedColumns.Contains(21);
            ShowVendorCustom9 = selectedColumns.Contains(22);
            ShowVendorCustom10 = selectedColumns.Contains(23);
            ShowCuHTotal = selectedColumns.Contains(24);
            ShowCuHPaid = selectedColumns.Contains(25);
            ShowCuHBalance = selectedColumns.Contains(26);
            ShowCuHExtra = selectedColumns.Contains(27);
            ShowCuFTotal = selectedColumns.Contains(28);
            ShowCuFPaid = selectedColumns.Contains(29);
            ShowCuFBalance = selectedColumns.Contains(30);
            ShowCuFExtra = selectedColumns.Contains(31);

            return;
        }

        /// <summary>
        /// This is the inverse of UpdateShownColumns. It builds a new list holding the id of each
        /// Show flag that is true, always in ascending order. A round trip therefore normalizes the
        /// input: UpdateShownColumns({24, 1, 1, 99}) followed by GetShownColumns() gives {1, 24}.
        /// On a freshly constructed object it returns {1, 2, 4, 6, 7, 9, 10, 24, 25, 26}.
        /// </summary>
        public List<int> GetShownColumns()
        {
            List<int> result = new List<int>();

            // These ids must stay in step with the ones in UpdateShownColumns. Changing one side
            // alone would make a list produced here switch on different columns when it is passed
            // back.
            if (ShowOrderNumber) { result.Add(1); }
            if (ShowOrderStatus) { result.Add(2); }
            if (ShowLocation) { result.Add(3); }
            if (ShowVendorName) { result.Add(4); }
            if (ShowVendorOrderNumber) { result.Add(5); }
            if (ShowOrderDate) { result.Add(6); }
            if (ShowRequestShipDate) { result.Add(7); }
            if (ShowPaymentTerms) { result.Add(8); }
            if (ShowDueDate) { result.Add(9); }
            if (ShowCurrencyId) { result.Add(10); }
            if (ShowPoCustom1) { result.Add(11); }
            if (ShowPoCustom2) { result.Add(12); }
            if (ShowPoCustom3) { result.Add(13); }
            if (ShowVendorCustom1) { result.Add(14); }
            if (ShowVendorCustom2) { result.Add(15); }
            if (ShowVendorCustom3) { result.Add(16); }
            if (ShowVendorCustom4) { result.Add(17); }
            if (ShowVendorCustom5) { result.Add(18); }
            if (ShowVendorCustom6) { result.Add(19); }
            if (ShowVendorCustom7) { result.Add(20); }
            if (ShowVendorCustom8) { result.Add(21); }
            if (ShowVendorCustom9) { result.Add(22); }
            if (ShowVendorCustom10) { result.Add(23); }
            if (ShowCuHTotal) { result.Add(24); }
            if (ShowCuHPaid) { result.Add(25); }
            if (ShowCuHBalance) { result.Add(26); }
            if (ShowCuHExtra) { result.Add(27); }
            if (ShowCuFTotal) { result.Add(28); }
            if (ShowCuFPaid) { result.Add(29); }
            if (ShowCuFBalance) { result.Add(30); }
            if (ShowCuFExtra) { result.Add(31); }

            return result;
        }

        /// <summary>
        /// This flag is persisted only through SavedReportSettings.ShowFullOptions, and its setter
        /// raises no notification.
        /// </summary>
        public bool ShowFullOptions
        {
            get { return _ShowFullOptions; }
            set { _ShowFullOptions = value; }
        }

        /// <summary>
        /// Returns a new list of 19 filter property names. Each name matches a property on this
        /// class and also the element name that ToXml passes for it. Because the method is virtual,
        /// a derived class can return a different set.
        /// </summary>
        public virtual List<string> GetFilterByOptions()
        {
            List<string> result = new List<string>()
            {
                "FilterByPoStatus"
                , "FilterByPoDate"
                , "FilterByPoLocationId"
                , "FilterByPoCustom1"
                , "FilterByPoCustom2"
                , "FilterByPoCustom3"
                , "FilterByPoVendorId"
                , "FilterByPoPaymentTermsId"
                , "FilterByPoCurrencyId"

                , "FilterByVendorCustom1"
                , "FilterByVendorCustom2"
                , "FilterByVendorCustom3"
                , "FilterByVendorCustom4"
                , "FilterByVendorCustom5"
                , "FilterByVendorCustom6"
                , "FilterByVendorCustom7"
                , "FilterByVendorCustom8"
                , "FilterByVendorCustom9"
                , "FilterByVendorCustom10"
            };

            return result;
        }

        /// <summary>
        /// Returns a new empty list on every call, so a caller can add to it without affecting
        /// later calls.
        /// </summary>
        public virtual List<string> GetDefaultFilterByOptions()
        {
            List<string> result = new List<string>()
            {
            };
            return result;
        }

        /// <summary>
        /// Copies this object's state onto s. The title, description, manual flag and layout flags
        /// go into SavedReportSettings columns, ReportType is fixed to POSummary, and Data receives
        /// the full XML from ToXml. SoftwareVersion takes the constant the code names. The id and
        /// audit fields of s are left as they are, so the same method serves both a new record and
        /// one loaded for update.
        /// </summary>
        public virtual void UpdateReportSettings(SavedReportSettings s)
        {
            s.Name = this.ReportTitle;
            s.Description = this.ReportDescription;
            s.IsManualDescription = this.IsManualDescription;
            s.SoftwareVersion = InFlowConstants.SoftwareVersion;
            // This literal must match the check in UpdateFromSavedReportSettings, or the saved
            // record could not be loaded back into this type.
            s.ReportType = "POSummary";
            s.IsAutoSave = this.IsAutoSave;
            s.IsLandscape = this.IsLandscape;
            s.ShowFullOptions = this.ShowFullOptions;
            s.Data = this.ToXml();
        }

        /// <summary>
        /// This is the load path for a stored record: reject a record of any other report type,
        /// copy the column metadata, then apply the XML body. The title, description and
        /// IsManualDescription come from both sources, because ToXml also writes them into the XML.
        /// </summary>
        public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
        {
            //go throguh the type, make sure it is for a POSummaryReportParam
            if (s.ReportType != "POSummary")
            {
                // The exception is thrown before any field is touched, so a record of the wrong
                // type leaves this object unchanged.
                throw new OperationException("Error loading report settings",
                       "Saved report settings have an invalid type");
            }

            // Metadata is applied first, so the id and audit fields are already set even if
            // reading the XML then throws.
            this.UpdateMetadataFromSavedReportSettings(s);

            //now parse the xml and import all of the values
            SavedReportSettingsDeserializer.FromXml(this, s.Data);
        }

        /// <summary>
        /// Writes the backing fields directly and bypasses the setters. No change notifications are
        /// raised, strings are taken as they come without null-to-empty conversion, and copying the
        /// description does not set IsManualDescription. It is used after a fetch and after an
        /// insert or update to pull the record's id, last-modifying user and timestamp back into
        /// this object.
        /// </summary>
        protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
        {
            this._ReportTitle = s.Name;
            this._ReportDescription = s.Description;
            this._IsManualDescription = s.IsManualDescription;
            this._LastModUserId = s.LastModUserId;
            this._LastModDttm = s.LastModDttm;
            this._SavedReportSettingsId = s.SavedReportSettingsId;
            this._IsAutoSave = s.IsAutoSave;
            this._IsLandscape = s.IsLandscape;
            this._ShowFullOptions = s.ShowFullOptions;

            return;

        }

        /// <summary>
        /// Builds a fresh SavedReportSettings through its factory method and fills it.
        /// DataPortal_InsertBody uses this for a record that has no id yet.
        /// </summary>
        public virtual SavedReportSettings GetReportSettings()
        {
            SavedReportSettings result = SavedReportSettings.NewSavedReportSettings();
            this.UpdateReportSettings(result);
            return result;
        }

        /// <summary>
        /// Serializes the filters, sort and group keys, title, description and the 31 Show flags
        /// into one XML document rooted at SavedReportSettings. Each value is written by
        /// SavedReportSettingsDeserializer.WriteXmlProperty under an element name equal to its
        /// property name. The layout flags, the ids and the EnableShow flags are not included here;
        /// UpdateReportSettings stores the layout flags separately.
        /// </summary>
        public virtual string ToXml()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The writer encodes UTF-8 bytes into the memory stream, and WriteStartDocument
                // adds the XML declaration.
                XmlTextWriter writer = new XmlTextWriter(ms, UTF8Encoding.UTF8);
                writer.WriteStartDocument();
                writer.WriteStartElement("SavedReportSettings");

                // The filters are written first, then the general settings, then the Show flags in
                // column-id order, and finally ShownSearchCriteria.
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoStatus, "FilterByPoStatus", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoDate, "FilterByPoDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoLocationId, "FilterByPoLocationId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom1, "FilterByPoCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom2, "FilterByPoCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom3, "FilterByPoCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoVendorId, "FilterByPoVendorId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoPaymentTermsId, "FilterByPoPaymentTermsId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCurrencyId, "FilterByPoCurrencyId", writer);

                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom1, "FilterByVendorCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom2, "FilterByVendorCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom3, "FilterByVendorCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom4, "FilterByVendorCustom4", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom5, "FilterByVendorCustom5", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom6, "FilterByVendorCustom6", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom7, "FilterByVendorCustom7", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom8, "FilterByVendorCustom8", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom9, "FilterByVendorCustom9", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom10, "FilterByVendorCustom10", writer);

                // general settings
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3", writer);

                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderNumber, "ShowOrderNumber", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderStatus, "ShowOrderStatus", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowLocation, "ShowLocation", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorName, "ShowVendorName", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorOrderNumber, "ShowVendorOrderNumber", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderDate, "ShowOrderDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowRequestShipDate, "ShowRequestShipDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPaymentTerms, "ShowPaymentTerms", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowDueDate, "ShowDueDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCurrencyId, "ShowCurrencyId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom1, "ShowPoCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom2, "ShowPoCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom3, "ShowPoCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom1, "ShowVendorCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom2, "ShowVendorCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom3, "ShowVendorCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom4, "ShowVendorCustom4", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom5, "ShowVendorCustom5", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom6, "ShowVendorCustom6", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom7, "ShowVendorCustom7", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom8, "ShowVendorCustom8", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom9, "ShowVendorCustom9", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom10, "ShowVendorCustom10", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHTotal, "ShowCuHTotal", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHPaid, "ShowCuHPaid", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHBalance, "ShowCuHBalance", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHExtra, "ShowCuHExtra", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFTotal, "ShowCuFTotal", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFPaid, "ShowCuFPaid", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFBalance, "ShowCuFBalance", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFExtra, "ShowCuFExtra", writer);

                // Although its setter raises no notification, ShownSearchCriteria is still saved
                // with the rest of the settings.
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria", writer);

                // This closes the root element, and WriteEndDocument then closes anything still
                // left open.
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Flush pushes buffered output into the stream. Without it, the read below could
                // miss the end of the document.
                writer.Flush();
                // The stream is rewound to the start. Otherwise ReadToEnd would begin after the
                // written data and return an empty string.
                ms.Position = 0;

                string result;
                // StreamReader decodes the bytes back into a string. By default it recognizes and
                // skips the UTF-8 byte-order mark that this encoding writes, so the result begins
                // with the XML declaration.
                using (StreamReader reader = new StreamReader(ms, UTF8Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
                return result;
            }
        }

        /// <summary>
        /// Attaches the handler returned by DoGetPropertyChangedEventHandler to PropertyChanged, or
        /// nothing when it returns null. It runs from the constructor and again from
        /// OnDeserialized, because deserialization does not run the constructor. Without the second
        /// call, an object rebuilt from serialized data, such as a clone, would have no handler
        /// attached.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler handler = this.DoGetPropertyChangedEventHandler();
            if (handler != null)
            {
                this.PropertyChanged += handler;
            }
        }

        /// <summary>
        /// This is a hook for derived classes. The base returns null, so by default no handler is
        /// attached.
        /// </summary>
        protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return null; //do nothing
        }

        /// <summary>
        /// CSLA calls this after deserialization, including the deserialization step inside Clone.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        /// <summary>
        /// No authorization rules are registered here, and each of the Can methods below returns
        /// true without any check.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        /// <summary>
        /// Can the user add a new GenReportPOSummaryParam object?
        /// </summary>
        /// <returns>A value indicating whether the user can add an object.</returns>
        public virtual bool CanAddObject()
        {
            return true;
        }

        /// <summary>
        /// Can the user retrieve GenReportPOSummaryParam objects?
        /// </summary>
        /// <returns>A value indicating whether the user can get the object.</returns>
        public virtual bool CanGetObject()
        {
            return true;
        }

        /// <summary>
        /// Can the user delete GenReportPOSummaryParam objects?
        /// </summary>
        /// <returns>A value indicating whether the user can delete the object.</returns>
        public virtual bool CanDeleteObject()
        {
            return true;
        }

        /// <summary>
        /// Can the user change GenReportPOSummaryParam objects?
        /// </summary>
        /// <returns>A value indicating whether the user can change the object.</returns>
        public virtual bool CanEditObject()
        {
            return true;
        }


        #region Constructor (protected)
        /// <summary>
        /// Constructor is protected to allow inheritence.
        /// </summary>
        protected GenReportPOSummaryParam()
        {
            // The steps run in a fixed order: defaults, then the handler, then the rules. The
            // setters called inside SetStaticDefaultValues fire PropertyHasChanged before any
            // custom handler is attached, so that handler never sees the initial values.
            // SetStaticDefaultValues is virtual, so a derived override runs before the derived
            // constructor body.
            this.SetStaticDefaultValues();
            this.AddPropertyChangedHandler();

            // Runs every validation rule once, so BrokenRulesCollection reflects the defaults.
            // This class adds no rules of its own in AddBusinessRules.
            this.ValidationRules.CheckRules();
        }
        #endregion

        #region Clone
        /// <summary>
        /// CSLA's Clone makes a deep copy by serialization. The copy is returned as
        /// ReportPOSummaryParam and exposed here through the IReportParam interface.
        /// </summary>
        public IReportParam CloneReportParam()
        {
            return this.Clone();
        }
        #endregion

        #region Save
        /// <summary>
        /// Stamps the current user and runs the before-save hook, then lets CSLA's Save route to
        /// DataPortal_Insert or DataPortal_Update. The after-save hook runs on the object that Save
        /// returns. Callers should use that returned object from then on, not this one.
        /// </summary>
        public override ReportPOSummaryParam Save()
        {
            this.GenDoBeforeSave();
            try
            {
                ReportPOSummaryParam result = base.Save();
                result.GenDoAfterSave();
                return result;
            }
            catch (Csla.Validation.ValidationException e)
            {
                //add reference to the failed object
                e.Data["BusinessObject"] = this;
                // When the object is invalid, CSLA throws ValidationException from Save. This
                // object is attached to it under the BusinessObject key so handlers can reach the
                // failed object, and the bare throw keeps the original stack trace. The
                // before-save stamp has already been applied at this point.
                throw;
            }
        }

        /// <summary>
        /// This is an interface wrapper around Save. As with Save, the caller must keep the
        /// returned object.
        /// </summary>
        public IReportParam SaveReportParam()
        {
            return this.Save();
        }

        /// <summary>
        /// The user id is written to the backing field, so no change notification is raised.
        /// DoBeforeSave then runs after this stamp.
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            //fill in hidden fields:
            _LastModUserId = CurrentSession.LoggedInUserId;

            this.DoBeforeSave();
        }

        /// <summary>
        /// This runs only when base.Save succeeded, and on the object it returned.
        /// </summary>
        internal virtual void GenDoAfterSave()
        {
            this.DoAfterSave();
        }

        /// <summary>
        /// Both hooks are empty and meant to be overridden. They are internal virtual, so only code
        /// in this assembly can override or call them.
        /// </summary>
        internal virtual void DoBeforeSave()
        {
            //place any code that need to be performed before saving here.
            return;
        }

        internal virtual void DoAfterSave()
        {
            //place any code that need to be performed after saving here.
            return;
        }
        #endregion

        #region Business Rules

        /// <summary>
        /// Updates the backing fields for the object as required for post-processing after loading.
        /// </summary>
        public virtual void UpdateDataAfterLoading()
        {
            //do nothing
        }

        /// <summary>
        /// Gets the business rule violations for this GenReportPOSummaryParam
        /// </summary>
        /// <returns>The list of broken rules</returns>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            // Copies CSLA's broken-rule entries into a new list, so the caller can change that
            // list without touching the object's own collection.
            List<BrokenRule> result = new List<BrokenRule>();

            //add the rule broken rules for this object
            result.AddRange(this.BrokenRulesCollection);

            return result;
        }

        /// <summary>
        /// Called by the constructor to add required validation rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }
        #endregion

        #region SetStaticDefaultValues
        /// <summary>
        /// Seeds the values that do not depend on application or user settings. The title is set
        /// through its field and every other value through its setter. Ten Show flags end up true
        /// and the other 21 false.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
            //do any code to set the initial values that is not affected by the application's
            // settings or user's settings. Called by the constructors

            _ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.POSummary);

            ShowOrderNumber = true;
            ShowOrderStatus = true;
            ShowLocation = false;
            ShowVendorName = true;
            ShowVendorOrderNumber = false;
            ShowOrderDate = true;
            ShowRequestShipDate = true;
            ShowPaymentTerms = false;
            ShowDueDate = true;
            ShowCurrencyId = true;
            ShowPoCustom1 = false;
            ShowPoCustom2 = false;
            ShowPoCustom3 = false;
            ShowVendorCustom1 = false;
            ShowVendorCustom2 = false;
            ShowVendorCustom3 = false;
            ShowVendorCustom4 = false;
            ShowVendorCustom5 = false;
            ShowVendorCustom6 = false;
            ShowVendorCustom7 = false;
            ShowVendorCustom8 = false;
            ShowVendorCustom9 = false;
            ShowVendorCustom10 = false;
            ShowCuHTotal = true;
            ShowCuHPaid = true;
            ShowCuHBalance = true;
            ShowCuHExtra = false;
            ShowCuFTotal = false;
            ShowCuFPaid = false;
            ShowCuFBalance = false;
            ShowCuFExtra = false;

            // The enum members are cast because GroupBy and SortBy1 are stored as ints. SortBy1's
            // value comes from the ReportColumns enum, whose numbering is defined there and not by
            // the literal ids in UpdateShownColumns.
            GroupBy = (int)GenReportPOSummaryInfo.GroupBy.VendorName;
            SortBy1 = (int)GenReportPOSummaryInfo.ReportColumns.OrderNumber;

            // New objects therefore default to autosave on and portrait layout.
            IsAutoSave = true;
            IsLandscape = false;

            ShowFullOptions = false;

            return;
        }
        #endregion

        #region GetIdValue
        protected override object GetIdValue()
        {
            // The id is 0 for an object that has not yet been inserted or loaded.
            return _SavedReportSettingsId;
        }
        #endregion

        #region Data Access

        /// <summary>
        /// The logger is static, so a single instance is shared by every object and it is named
        /// after ReportPOSummaryParam.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportPOSummaryParam));

        /// <summary>
        /// Used as a parameter to retrieve an object with a specific primary key
        /// </summary>
        [Serializable()]
        protected class Criteria : CriteriaBase
        {
            /// <summary>
            /// Only the id constructor sets this. The SavedReportSettings constructor leaves it at
            /// 0.
            /// </summary>
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            /// <summary>
            /// This is null when the id constructor is used, and DataPortal_FetchBody checks it to
            /// decide whether to load the record by id.
            /// </summary>
            protected SavedReportSettings _savedReport;

            /// <summary>
            /// Passing ReportPOSummaryParam to CriteriaBase tells the data portal which type to
            /// create for the fetch.
            /// </summary>
            public Criteria(int id) : base(typeof(ReportPOSummaryParam))
            {
                _id = id;
            }

            /// <summary>
            /// Construct a criteria with a SavedReportSettings object. This means that the 
            /// search is on the basis of a filter instead of just the ID
            /// </summary>
            /// <param name="s"></param>
            public Criteria(SavedReportSettings s) : base(typeof(ReportPOSummaryParam))
            {
                _savedReport = s;
            }

            public SavedReportSettings SavedReport
            {
                get { return _savedReport; }
            }
        }

        /// <summary>
        /// The method is virtual so a derived class can supply its own parser. The default is the
        /// shared PublicInstance.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// Used by Csla.DataPortal CreateBody the UI calls to object instantiation.
        /// </summary>
        [Csla.RunLocal]
        protected override void DataPortal_Create()
        {
            // The hook runs first and the rules second, so validation sees whatever
            // DoSetDefaultValues set. RunLocal makes the data portal run this in the calling
            // process, and the constructor's static defaults are already in place by then.
            this.DoSetDefaultValues();

            this.ValidationRules.CheckRules();
        }

        /// <summary>
        /// This is empty in this class and is public, so other code can also call it to reapply
        /// defaults.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {

        }

        /// <summary>
        /// CSLA using reflection, called this when the UI calls [TypeName].GetTypeName()
        /// </summary>
        /// <param name="criteria">The GenReportPOSummaryParam primary key.</param>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            // This exception policy is shared by fetch, insert, update and delete. A
            // ServerReturnedException passes through unchanged. A SqlException is replaced by
            // whatever the SQL error parser builds from it. Any other exception is wrapped in a
            // ServerReturnedException that keeps its message and holds the original as the inner
            // exception.
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception e)
            {

                //for ServerReturnedExceptions, just rethrow them
                if (e is ServerReturnedException)
                {
                    throw;
                }

                if (e is System.Data.SqlClient.SqlException)
                {
                    // The parser receives this object together with the exception, and the object
                    // it returns is what gets thrown.
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
                }

                throw new ServerReturnedException(e.Message, e);
            }

            // This is reached only when the fetch succeeded, and it reruns every rule against the
            // loaded values.
            this.ValidationRules.CheckRules();
        }

        /// <summary>
        /// A criteria that carries a SavedReportSettings skips the database lookup. Otherwise the
        /// record is loaded by Criteria.Id. In both cases UpdateFromSavedReportSettings throws for
        /// a record of another report type.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            SavedReportSettings s = criteria.SavedReport;
            if (s == null)
            {
                s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
            }
            this.UpdateFromSavedReportSettings(s);
        }

        /// <summary>
        /// CSLA using reflection, called this when the object is inserted.
        /// </summary>
        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            // Transactional with TransactionScope makes CSLA run this inside a System.Transactions
            // scope, so the record save below is committed only if no exception escapes.
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception e)
            {

                //for ServerReturnedExceptions, just rethrow them
                if (e is ServerReturnedException)
                {
                    //when we have ServerReturnedException, we use that as the return data, and thus
                    //we are not supposed to serialize the rest of the object data.
                    throw;
                }

                if (e is System.Data.SqlClient.SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
                }

                throw new ServerReturnedException(e.Message, e);
            }
        }

        protected virtual void DataPortal_InsertBody()
        {
            // For a new record, settings are built from scratch and saved. The id and audit fields
            // are then read from the object that Save returned, which is why s is reassigned.
            SavedReportSettings s = GetReportSettings();
            s = s.Save();
            this.UpdateMetadataFromSavedReportSettings(s);
        }

        /// <summary>
        /// CSLA using reflection, called this when the object is updated.
        /// </summary>
        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            // The policy matches insert, except that a Csla.DataPortalException is also rethrown
            // untouched instead of being wrapped.
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception e)
            {

                //for ServerReturnedExceptions, just rethrow them
                if (e is ServerReturnedException || e is Csla.DataPortalException)
                {
                    //when we have ServerReturnedException, we use that as the return data, and thus
                    //we are not supposed to serialize the rest of the object data.
                    throw;
                }

                if (e is System.Data.SqlClient.SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
                }

                throw new ServerReturnedException(e.Message, e);
            }
        }

        protected virtual void DataPortal_UpdateBody()
        {
            // The current record is loaded by this object's id, overwritten from this object,
            // saved, and then the metadata fields are copied back, all inside the
            // ConnectionManager's using block.
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
                this.UpdateReportSettings(s);
                s.Save();
                this.UpdateMetadataFromSavedReportSettings(s);
            }
        }

        /// <summary>
        /// CSLA using reflection, called this when the object is deleted.
        /// </summary>
        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Builds an id criteria from this object's key and calls DataPortal_Delete directly,
            // so a self-delete gets the same exception handling as a delete by criteria.
            DataPortal_Delete(new Criteria(_SavedReportSettingsId));
        }

        /// <summary>
        /// CSLA using reflection, called this when UI calls [TypeName].DeleteTypeName
        /// </summary>
        /// <param name="criteria">The GenReportPOSummaryParam primary key.</param>
        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            // Both DeleteSelf and a delete by criteria run through this wrapper.
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception e)
            {

                //for ServerReturnedExceptions, just rethrow them
                if (e is ServerReturnedException)
                {
                    //when we have ServerReturnedException, we use that as the return data, and thus
                    //we are not supposed to serialize the rest of the object data.
                    throw;
                }

                if (e is System.Data.SqlClient.SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
                }

                throw new ServerReturnedException(e.Message, e);
            }
        }

        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            // Only Criteria.Id is used here. The SavedReport carried by a criteria plays no part
            // in deletion.
            GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
        }

        #endregion
    }
}
