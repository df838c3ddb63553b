/*
 * Holds the settings for the product cost report (filters, title, description, grouping, sort keys
 * and per-column show flags) as a CSLA editable business object, and stores them as a
 * SavedReportSettings record. Saving goes through Save, which stamps the last-modifying user, lets
 * the data portal run DataPortal_Insert or DataPortal_Update inside a transaction scope, and then
 * runs the after-save hook on the object the portal returns. Inserts and updates serialize the
 * settings with ToXml into the record's Data and copy the record's metadata, including its id,
 * back into this object. A fetch takes a record from Criteria, checks its report type, and reads
 * the XML back through SavedReportSettingsDeserializer. Column visibility has two forms, the Show
 * flags and a list of ReportColumns values, and UpdateShownColumns and GetShownColumns convert
 * between them.
 */
using System;
using System.Xml;
using System.Data.SqlClient;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Base class whose generic argument, ReportProductCostParam, is the concrete type that the
    /// CSLA machinery creates and clones and that Save returns. The constructor is protected, so
    /// instances come from that type. Serializable is needed because CSLA's data portal and Clone
    /// move the object by serialization, so every instance field must be serializable or marked
    /// NonSerialized.
    /// </summary>
    [Serializable()]
    public class GenReportProductCostParam : RenrenexBusinessBase<ReportProductCostParam>, IRenrenexBusinessBase, IReportParam
    {
        #region Static Fields
        //Declare a log
        [NonSerialized]
        protected static readonly log4net.ILog log
            = log4net.LogManager.GetLogger(typeof(ReportProductCostParam));

        /// <summary>
        /// Data portal criteria with two separate forms. One carries a saved-settings id and leaves
        /// SavedReport null; the other carries an already loaded SavedReportSettings and leaves Id
        /// at 0. DataPortal_FetchBody chooses between them by testing SavedReport for null, while
        /// DataPortal_DeleteBody reads only Id. Passing ReportProductCostParam to CriteriaBase
        /// tells the data portal which type to create for the call.
        /// </summary>
        [Serializable]
        protected class Criteria : CriteriaBase
        {
            /// <summary>
            /// Saved-settings key; it stays 0 when the settings-based constructor is used.
            /// </summary>
            protected int _id;

            public int Id
            { get { return _id; } }

            /// <summary>
            /// Preloaded record. When it is set, a fetch applies it directly instead of reading the
            /// database by id; it is null when the id constructor is used.
            /// </summary>
            protected SavedReportSettings _savedReport;
            
            /// <summary>
            /// Id form, used to fetch by key and by DataPortal_DeleteSelf to delete the current
            /// record.
            /// </summary>
            public Criteria(int id)
                : base(typeof(ReportProductCostParam))
            {
                _id = id;
            }

            /// <summary>
            /// Settings form, which lets a caller hand in a record it already holds so the fetch
            /// only applies it. A null argument makes the fetch fall back to a lookup by Id, which
            /// is 0 in this form.
            /// </summary>
            public Criteria(SavedReportSettings s)
                : base(typeof(ReportProductCostParam))
            {
                _savedReport = s;
            }
            
            /// <summary>
            /// Read by DataPortal_FetchBody; null there means the record is loaded by Id instead.
            /// </summary>
            public SavedReportSettings SavedReport
            {  get { return _savedReport; } }

        }

        #endregion

        #region Customizable Fields
        /// <summary>
        /// Key of the backing SavedReportSettings record. It starts at 0 for a new object and is
        /// set only by UpdateMetadataFromSavedReportSettings, after a fetch, insert or update.
        /// GetIdValue, DataPortal_UpdateBody and DataPortal_DeleteSelf all read it.
        /// </summary>
        protected int _SavedReportSettingsId;
        /// <summary>
        /// Exposed through Timestamp, which returns this array itself rather than a copy, so a
        /// caller that writes into the returned array changes this object's buffer.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        /// <summary>
        /// LastModUserId, LastModDttm, IsAutoSave and IsLandscape mirror fields of the saved record
        /// and are copied from it in UpdateMetadataFromSavedReportSettings. IsAutoSave and
        /// IsLandscape are also copied back to the record in UpdateReportSettings, and
        /// GenDoBeforeSave overwrites _LastModUserId before each save.
        /// </summary>
        protected int _LastModUserId;
        protected SmartDate _LastModDttm;
        protected bool _IsAutoSave;
        protected bool _IsLandscape;
        /// <summary>
        /// Free-text description. Setting it through its property also flags the description as
        /// manual, while SetAutoDescription clears that flag again.
        /// </summary>
        protected string _ReportDescription = string.Empty;
        //Customized - the filter fields.  (See the Summary ReportParam for the filters to replicate here).
        protected int? _FilterByCategoryId;
        /// <summary>
        /// Product id filter. The getter returns this same list instance and ToXml writes it, so
        /// in-place edits reach the saved XML without any change notification.
        /// </summary>
        protected List<int> _FilterByProdId = new List<int>();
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
        /// Status filter list; it has the same reference-based behavior as the product id list.
        /// </summary>
        protected List<int> _FilterByPoStatus = new List<int>();
        /// <summary>
        /// Starts as a fresh DateRange, so ToXml receives an object unless null is assigned through
        /// the setter, which accepts any value.
        /// </summary>
        protected DateRange _FilterByPoDate = new DateRange();
        /// <summary>
        /// The nullable id filters (category, location, currency, vendor, tax code) start as null.
        /// Their setters use lifted int? equality, so null to null raises nothing, while null to 0
        /// counts as a change and notifies.
        /// </summary>
        protected int? _FilterByPoLocationId;
        protected int? _FilterByPoCurrencyId;
        protected string _FilterByPoCustom1 = string.Empty;
        protected string _FilterByPoCustom2 = string.Empty;
        protected string _FilterByPoCustom3 = string.Empty;
        protected int? _FilterByPoVendorId;
        protected int? _FilterByPoOrderTaxCodeId;
        /// <summary>
        /// True when the description was typed in rather than generated. It is persisted both in
        /// the saved record's IsManualDescription and inside the XML.
        /// </summary>
        protected bool _IsManualDescription;
        //----
        protected string _ReportTitle = string.Empty;
        /// <summary>
        /// Grouping choice as an integer code. SetStaticDefaultValues sets it to 1 in the
        /// constructor, and it is saved to and restored from the XML.
        /// </summary>
        protected int _GroupBy;
        /// <summary>
        /// Up to three sort keys as integer codes; only SortBy1 gets a default (1), and the other
        /// two stay null.
        /// </summary>
        protected int? _SortBy1;
        protected int? _SortBy2;
        protected int? _SortBy3;
        /// <summary>
        /// Ids of the search criteria shown in the options panel. It is saved only inside the XML,
        /// not in the record's own fields, and its property raises no change notification.
        /// </summary>
        protected List<int> _ShownSearchCriteria = new List<int>();
        /// <summary>
        /// Each report column has a Show flag, which is saved in the XML and maps to a
        /// ReportColumns value, and an Enable flag. All of them start true here.
        /// SetStaticDefaultValues then turns most Show flags off, while the Enable flags stay true
        /// because no shown code sets them and ToXml does not write them.
        /// </summary>
        protected bool _ShowOrderNumber = true;
        protected bool _EnableShowOrderNumber = true;
        protected bool _ShowOrderDate = true;
        protected bool _EnableShowOrderDate = true;
        protected bool _ShowLocation = true;
        protected bool _EnableShowLocation = true;
        protected bool _ShowCategoryOrder = true;
        protected bool _EnableShowCategoryOrder = true;
        protected bool _ShowItemNameDescription = true;
        protected bool _EnableShowItemNameDescription = true;
        protected bool _ShowVendorName = true;
        protected bool _EnableShowVendorName = true;
        protected bool _ShowCurrencyId = true;
        protected bool _EnableShowCurrencyId = true;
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
        protected bool _ShowPoCustom1 = true;
        protected bool _EnableShowPoCustom1 = true;
        protected bool _ShowPoCustom2 = true;
        protected bool _EnableShowPoCustom2 = true;
        protected bool _ShowPoCustom3 = true;
        protected bool _EnableShowPoCustom3 = true;
        protected bool _ShowQuantity = true;
        protected bool _EnableShowQuantity = true;
        protected bool _ShowCuHBaseUnitCost = true;
        protected bool _EnableShowCuHBaseUnitCost = true;
        protected bool _ShowCuHSubtotal = true;
        protected bool _EnableShowCuHSubtotal = true;
        protected bool _ShowCuHPartialFreight = true;
        protected bool _EnableShowCuHPartialFreight = true;
        protected bool _ShowCuHPartialTax = true;
        protected bool _EnableShowCuHPartialTax = true;
        protected bool _ShowCuHPartialAncillary = true;
        protected bool _EnableShowCuHPartialAncillary = true;
        protected bool _ShowCuHCost = true;
        protected bool _EnableShowCuHCost = true;
        protected bool _ShowCuHUnitCost = true;
        protected bool _EnableShowCuHUnitCost = true;
        protected bool _ShowCuHCostsReceived = true;
        protected bool _EnableShowCuHCostsReceived = true;
        protected bool _ShowCuFBaseUnitCost = true;
        protected bool _EnableShowCuFBaseUnitCost = true;
        protected bool _ShowCuFSubtotal = true;
        protected bool _EnableShowCuFSubtotal = true;
        protected bool _ShowCuFPartialFreight = true;
        protected bool _EnableShowCuFPartialFreight = true;
        protected bool _ShowCuFPartialTax = true;
        protected bool _EnableShowCuFPartialTax = true;
        protected bool _ShowCuFPartialAncillary = true;
        protected bool _EnableShowCuFPartialAncillary = true;
        protected bool _ShowCuFCost = true;
        protected bool _EnableShowCuFCost = true;
        protected bool _ShowCuFUnitCost = true;
        protected bool _EnableShowCuFUnitCost = true;
        protected bool _ShowCuFCostsReceived = true;
        protected bool _EnableShowCuFCostsReceived = true;
        /// <summary>
        /// Whether the full options panel is shown. It is stored in the saved record's
        /// ShowFullOptions rather than in the XML.
        /// </summary>
        protected bool _ShowFullOptions;


    
        #endregion

        #region Declare Interface Properties
        /// <summary>
        /// DataObjectField(true, true) marks this as the primary key and an identity column for
        /// data-bound controls. The property is read-only; the value arrives only from a saved
        /// record.
        /// </summary>
        [System.ComponentModel.DataObjectField(true,true)]
        public virtual int SavedReportSettingsId
        {
            get { return _SavedReportSettingsId; }
        }

        /// <summary>
        /// Returns the field's array itself, so the bytes are shared with the caller.
        /// </summary>
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
        }

        /// <summary>
        /// Setter pattern used by the persistent metadata properties: assign and call
        /// PropertyHasChanged only when the value differs. Setting the same value again therefore
        /// neither marks the object dirty nor raises PropertyChanged. GenDoBeforeSave writes the
        /// field directly and bypasses this.
        /// </summary>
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
        /// SmartDate is a CSLA struct compared by value, so assigning an equal date raises nothing.
        /// </summary>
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
        /// Copied to the saved record by UpdateReportSettings; the constructor's defaults set it to
        /// true.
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

        /// <summary>
        /// Orientation flag copied to and from the saved record; it defaults to false.
        /// </summary>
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
        /// Null is turned into an empty string, so the field never holds null through this
        /// property. ToXml and the record's Description therefore always get a string.
        /// </summary>
        public virtual string ReportDescription
        {
            get { return _ReportDescription; }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                if (_ReportDescription != value)
                {
                    _ReportDescription = value;
                    // Any real change marks the description as manual by writing the field
                    // directly, without a notification for IsManualDescription. For example,
                    // setting "Q1 costs" over an empty description sets _IsManualDescription to
                    // true, and setting "Q1 costs" a second time changes nothing.
                    _IsManualDescription = true;
                    PropertyHasChanged("ReportDescription");
                }
            }
        }
        
        /// <summary>
        /// Stores a generated description without leaving it flagged as manual. Order matters: the
        /// ReportDescription setter turns the manual flag on whenever the text changes, so the flag
        /// must be cleared afterwards. Swapping the two lines would leave it true. If
        /// newDescription equals the current text, only the flag is cleared.
        /// </summary>
        protected virtual void SetAutoDescription(string newDescription)
        {
            ReportDescription = newDescription;
            IsManualDescription = false;
        }

        /// <summary>
        /// The filter properties report changes through NonPersistentPropertyHasChanged instead of
        /// the PropertyHasChanged used by the metadata and Show properties. ToXml still writes each
        /// filter into the saved XML, and it is restored on load.
        /// </summary>
        public virtual int? FilterByCategoryId
        {
            get { return _FilterByCategoryId; }
            set
            {
                if (_FilterByCategoryId != value)
                {
                    _FilterByCategoryId = value;
                    NonPersistentPropertyHasChanged("FilterByCategoryId");
                }
            }
        }
        /// <summary>
        /// The inequality test compares list references, not contents. Assigning a new list with
        /// the same ids still counts as a change, editing the returned list in place raises
        /// nothing, and null can be assigned.
        /// </summary>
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
        /// FilterByProductCustom1 to 10 and FilterByPoCustom1 to 3 share this shape. Null becomes
        /// an empty string, then an ordinal string comparison decides whether to store and notify,
        /// so null and the empty string count as the same value.
        /// </summary>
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

        /// <summary>
        /// Last of the ten product custom filters. Its name appears as a string both in
        /// GetFilterByOptions and in the matching ToXml call, and those strings must stay in step
        /// with the property name.
        /// </summary>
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
        /// List filter with the same reference-based change test as FilterByProdId.
        /// </summary>
        public virtual List<int> FilterByPoStatus
        {
            get { return _FilterByPoStatus; }
            set
            {
                if (_FilterByPoStatus != value)
                {
                    _FilterByPoStatus = value;
                    NonPersistentPropertyHasChanged("FilterByPoStatus");
                }
            }
        }

        /// <summary>
        /// Unlike the other filters, this setter has no equality check, so every assignment raises
        /// a notification, even of the instance already held.
        /// </summary>
        public virtual DateRange FilterByPoDate
        {
            get { return _FilterByPoDate; }
            set
            {
                _FilterByPoDate = value;
                NonPersistentPropertyHasChanged("FilterByPoDate");
            }
        }
        
        /// <summary>
        /// The location, currency, vendor and tax code filters are each written to the XML under
        /// their own property name, so renaming a property also changes the stored name.
        /// </summary>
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
        /// The PO custom text filters follow the same null-to-empty rule and ordinal comparison as
        /// the product custom filters.
        /// </summary>
        public virtual string FilterByPoCustom1
        {
            get { return _FilterByPoCustom1; }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                if (_FilterByPoCustom1 != value)
                {
                    _FilterByPoCustom1 = value;
                    NonPersistentPropertyHasChanged("FilterByPoCustom1");
                }
            }
        }

        public virtual string FilterByPoCustom2
        {
            get { return _FilterByPoCustom2; }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                if (_FilterByPoCustom2 != value)
                {
                    _FilterByPoCustom2 = value;
                    NonPersistentPropertyHasChanged("FilterByPoCustom2");
                }
            }
        }

        public virtual string FilterByPoCustom3
        {
            get { return _FilterByPoCustom3; }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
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

        public virtual int? FilterByPoOrderTaxCodeId
        {
            get { return _FilterByPoOrderTaxCodeId; }
            set
            {
                if (_FilterByPoOrderTaxCodeId != value)
                {
                    _FilterByPoOrderTaxCodeId = value;
                    NonPersistentPropertyHasChanged("FilterByPoOrderTaxCodeId");
                }
            }
        }

        /// <summary>
        /// Report title. The constructor seeds it by writing the field directly from the display
        /// text of the ProductCost report. It is copied to the saved record's Name and also written
        /// into the XML, so it is stored twice.
        /// </summary>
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
        /// Setting this through the property does not touch ReportDescription. The description
        /// setter is what turns the flag on, and SetAutoDescription is what turns it off.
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
        /// No range check is made; any integer is stored and saved.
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
        /// The sort keys accept any int or null without checks.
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
        /// Plain property with no null normalization and no change notification, unlike the filter
        /// properties; a null assigned here reaches ToXml as is.
        /// </summary>
        public List<int> ShownSearchCriteria
        {
            get { return _ShownSearchCriteria; }
            set { _ShownSearchCriteria = value; }
        }

        /// <summary>
        /// Also without notification. Only UpdateReportSettings and
        /// UpdateMetadataFromSavedReportSettings move it to and from the saved record.
        /// </summary>
        public bool ShowFullOptions
        {
            get { return _ShowFullOptions; }
            set { _ShowFullOptions = value; }
        }
    
        /// <summary>
        /// Returns a new list on each call with 21 filter names, in the same order ToXml writes
        /// them. Each entry is the name of a filter property of this class and equals the name
        /// string ToXml passes for it, so callers may modify the list freely without affecting this
        /// object.
        /// </summary>
        public virtual List<string> GetFilterByOptions()
        {
            //Auto - Generate a list of all the filter fields (for all filters available in this report).
            return new List<string>
            {
                "FilterByCategoryId","FilterByProdId",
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
                "FilterByPoStatus","FilterByPoDate",
                "FilterByPoLocationId","FilterByPoCurrencyId",
                "FilterByPoCustom1",
                "FilterByPoCustom2",
                "FilterByPoCustom3",
                "FilterByPoVendorId","FilterByPoOrderTaxCodeId",

                };
        }
        /// <summary>
        /// No filter is selected by default: each call returns a new empty list.
        /// </summary>
        public virtual List<string> GetDefaultFilterByOptions()
        {
            List<string> defaults = new List<string>();
            return defaults;
        }
        
        /// <summary>
        /// Fills a record from this object. Title and description go to Name and Description,
        /// ReportType is fixed so that UpdateFromSavedReportSettings will accept the record later,
        /// and the whole filter and column state goes into Data as XML. The shown code does not
        /// copy LastModUserId, LastModDttm or the id here.
        /// </summary>
        public virtual void UpdateReportSettings(SavedReportSettings s)
        {
            s.Name = ReportTitle;
            s.Description = ReportDescription;
            s.IsManualDescription = IsManualDescription;
            // Stamps the record with the running software's version constant.
            s.SoftwareVersion = InFlowConstants.SoftwareVersion;
            // Must equal the string tested in UpdateFromSavedReportSettings. If one is changed
            // without the other, records written by this method will be rejected when loaded.
            s.ReportType = "ProductCost";
            s.IsAutoSave = IsAutoSave;
            s.IsLandscape = IsLandscape;
            s.ShowFullOptions = ShowFullOptions;
            // Serialized last, after all metadata has been copied, by calling ToXml on the current
            // state.
            s.Data = ToXml();
        }
        /// <summary>
        /// Loads a saved record into this object in two steps: metadata fields first, then the XML
        /// in Data through SavedReportSettingsDeserializer. A record of any other report type
        /// throws OperationException before any field is changed.
        /// </summary>
        public virtual void UpdateFromSavedReportSettings(
            SavedReportSettings s)
        {
            if (s.ReportType != "ProductCost")
            {
                throw new OperationException("Error loading report settings",
                    "Saved report settings have an invalid type");
            }
            // The metadata goes straight into the fields, so this step raises no change
            // notifications.
            UpdateMetadataFromSavedReportSettings(s);
            // Runs after the metadata copy, so anything the deserializer sets on this object takes
            // effect last.
            SavedReportSettingsDeserializer.FromXml(this, s.Data);
        }

        /// <summary>
        /// Copies the record's metadata into the backing fields without going through the setters,
        /// so nothing is marked dirty and no PropertyChanged is raised. Copying the id is what
        /// makes a freshly inserted object point at its new record.
        /// </summary>
        protected virtual void UpdateMetadataFromSavedReportSettings(
            SavedReportSettings s)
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
        /// Builds a fresh record through NewSavedReportSettings and fills it from the current
        /// state; DataPortal_InsertBody uses it.
        /// </summary>
        public virtual SavedReportSettings GetReportSettings()
        {
            SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
            UpdateReportSettings(s);
            return s;
        }
        
        /// <summary>
        /// Writes the current settings as an XML document with root element SavedReportSettings.
        /// The order is: the 21 filters, then title, description, manual flag, grouping, the three
        /// sort keys, the 37 Show flags, and ShownSearchCriteria. Each value is passed with its own
        /// property name as a string, and the Enable flags are not written.
        /// </summary>
        public virtual string ToXml()
        {
            // The memory stream receives the UTF-8 bytes, and the text is read back from it once
            // the writer has flushed.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                //Customized.
                XmlTextWriter xml = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
                // Emits the XML declaration, which names the writer's UTF-8 encoding.
                xml.WriteStartDocument();
                xml.WriteStartElement("SavedReportSettings");
                // WriteXmlProperty is given values of several types in this method (int?,
                // List<int>, string, DateRange, bool and int), each paired with its property name.
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCategoryId, "FilterByCategoryId", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProdId, "FilterByProdId", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom1, "FilterByProductCustom1", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom2, "FilterByProductCustom2", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom3, "FilterByProductCustom3", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom4, "FilterByProductCustom4", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom5, "FilterByProductCustom5", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom6, "FilterByProductCustom6", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom7, "FilterByProductCustom7", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom8, "FilterByProductCustom8", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom9, "FilterByProductCustom9", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom10, "FilterByProductCustom10", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoStatus, "FilterByPoStatus", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoDate, "FilterByPoDate", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoLocationId, "FilterByPoLocationId", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoCurrencyId, "FilterByPoCurrencyId", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoCustom1, "FilterByPoCustom1", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoCustom2, "FilterByPoCustom2", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoCustom3, "FilterByPoCustom3", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoVendorId, "FilterByPoVendorId", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPoOrderTaxCodeId, "FilterByPoOrderTaxCodeId", xml);

                // The report metadata follows the filters. Title and description are kept here as
                // well as in the record's Name and Description.
                SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle,"ReportTitle",xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription,"ReportDescription",xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xml);
                // The Show flags follow, in the same column order that GetShownColumns uses.
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderNumber, "ShowOrderNumber", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderDate, "ShowOrderDate", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCategoryOrder, "ShowCategoryOrder", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowItemNameDescription, "ShowItemNameDescription", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorName, "ShowVendorName", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCurrencyId, "ShowCurrencyId", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom1, "ShowProductCustom1", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom2, "ShowProductCustom2", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom3, "ShowProductCustom3", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom4, "ShowProductCustom4", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom5, "ShowProductCustom5", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom6, "ShowProductCustom6", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom7, "ShowProductCustom7", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom8, "ShowProductCustom8", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom9, "ShowProductCustom9", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom10, "ShowProductCustom10", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowPoCustom1, "ShowPoCustom1", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowPoCustom2, "ShowPoCustom2", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowPoCustom3, "ShowPoCustom3", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantity, "ShowQuantity", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHBaseUnitCost, "ShowCuHBaseUnitCost", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHSubtotal, "ShowCuHSubtotal", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHPartialFreight, "ShowCuHPartialFreight", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHPartialTax, "ShowCuHPartialTax", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHPartialAncillary, "ShowCuHPartialAncillary", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHCost, "ShowCuHCost", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHUnitCost, "ShowCuHUnitCost", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHCostsReceived, "ShowCuHCostsReceived", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFBaseUnitCost, "ShowCuFBaseUnitCost", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFSubtotal, "ShowCuFSubtotal", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFPartialFreight, "ShowCuFPartialFreight", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFPartialTax, "ShowCuFPartialTax", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFPartialAncillary, "ShowCuFPartialAncillary", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFCost, "ShowCuFCost", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFUnitCost, "ShowCuFUnitCost", xml);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFCostsReceived, "ShowCuFCostsReceived", xml);
                
                // Shown search criteria go last; this list is not part of GetFilterByOptions.
                SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xml);

                // Closes the root element before the document end is written.
                xml.WriteEndElement(); //root
                xml.WriteEndDocument();
                // Flush pushes the writer's buffered output into the stream. Without it, the read
                // below could see a truncated document.
                xml.Flush();
                // After writing, the stream sits at its end, so it is rewound and the read starts
                // at the first byte.
                stream.Position = 0;
                // Reads the bytes back as a string. This StreamReader constructor also detects
                // byte order marks, so the UTF-8 preamble written by the writer is not left at the
                // start of the returned text.
                using (System.IO.StreamReader reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        #region Customizable Support Methods

        /// <summary>
        /// Hooks an optional PropertyChanged handler supplied by DoGetPropertyChangedEventHandler.
        /// It runs from the constructor, and because deserialization does not run the constructor,
        /// OnDeserialized calls it again to hook the handler on the new instance.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            //Hook up a property changed method for EditableRoot 
            //and EditableSwitchable; other authorization types
            //receive a null handler and PropertyChanged will not be hooked.
            System.ComponentModel.PropertyChangedEventHandler handler = 
                DoGetPropertyChangedEventHandler();
            // With the handler returned by this class, which is null, nothing is subscribed.
            if (handler != null)
            {
                this.PropertyChanged += handler;
            }
        }

        /// <summary>
        /// Override point that returns the handler to attach. This class returns null, so no
        /// handler is attached unless a derived type overrides it.
        /// </summary>
        protected virtual System.ComponentModel.PropertyChangedEventHandler 
            DoGetPropertyChangedEventHandler()
        {
            return null; 
        }

        /// <summary>
        /// Called by CSLA after the object has been deserialized, for example after Clone or a data
        /// portal transfer, so the handler is attached again on the new copy.
        /// </summary>
        protected override void OnDeserialized(
            System.Runtime.Serialization.StreamingContext context)
        {
            //Manually rehook child events
            AddPropertyChangedHandler();
        }

        #endregion

        #endregion

        #region Constructors
        
        /// <summary>
        /// Protected, so objects come from the data portal or the concrete type. The order is
        /// defaults first, then the handler, then the rule check, so the property changes made
        /// while setting defaults do not reach the handler.
        /// </summary>
        protected GenReportProductCostParam()
        { 
            // This is a virtual call from a constructor. An override in a derived type runs before
            // that type's constructor body, so it can rely only on field initializers.
            SetStaticDefaultValues();
            
            //Manually add event handler
            AddPropertyChangedHandler();
            
            //Required for all c-tors so that broken rule list configured.
            ValidationRules.CheckRules();
        }

        #endregion

        #region Authorization Rules

        /// <summary>
        /// No authorization rules are registered; the four Can methods below all return true.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        #endregion

        #region Optional Methods

        /// <summary>
        /// All four permission checks allow the action unconditionally; a derived type can override
        /// them to restrict access.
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
        
        /// <summary>
        /// CSLA's Clone returns a copy made by serialization, typed as ReportProductCostParam, and
        /// this method exposes it through the IReportParam interface.
        /// </summary>
        public IReportParam CloneReportParam()
        {
            return base.Clone();
        }

        //This function appears redundant, but isn't, thanks to C#'s generic and
        //covariance restrictions in this scenario.
        public override ReportProductCostParam Save()
        {
            // Runs before the save, so the last-modifying user id is already in place when the
            // data portal takes this object. It runs even if the save then fails.
            GenDoBeforeSave();

            try
            {
                // CSLA's Save returns the object coming back from the data portal, which can be a
                // different instance from this one, so callers must continue with the returned
                // object.
                ReportProductCostParam retVal = base.Save();
                // The after-save hook runs on the returned object, so anything it sets lands on
                // the instance the caller keeps.
                retVal.GenDoAfterSave();
                return retVal;
            }
            catch (Csla.Validation.ValidationException ex)
            {
                // Attaches the failing object to the exception so a handler can show its broken
                // rules. The bare throw keeps the original stack trace.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        /// <summary>
        /// Interface form of Save; the same before-save and after-save hooks run.
        /// </summary>
        public IReportParam SaveReportParam()
        {
            return Save();
        }

        /// <summary>
        /// Writes the current session's user id straight into the field, without a change
        /// notification, and then calls the derived hook. Internal, so only code in this assembly
        /// can override it.
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            _LastModUserId = CurrentSession.LoggedInUserId;
            DoBeforeSave();
        }
        /// <summary>
        /// Calls DoAfterSave on the object returned from the save.
        /// </summary>
        internal virtual void GenDoAfterSave()
        {
            DoAfterSave();
        }

        /// <summary>
        /// Empty hooks for derived types, called around each Save.
        /// </summary>
        internal virtual void DoBeforeSave()
        {
        }
        internal virtual void DoAfterSave()
        {
        }

        /// <summary>
        /// Empty hook; nothing in this class calls it.
        /// </summary>
        public virtual void UpdateDataAfterLoading()
        {
        }
             

        //Handle broken rules by query + aggregation.
        //Csla's native BrokenRules functionality isn't comprehensive, because
        //BrokenRulesCollection doesn't include child object's broken rules like
        //this function is designed to do.
        //Native limitation always returns the parent broken rule if any children
        //(at any level) have broken rules.
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
        {
            // Builds a new list on each call, so changing it does not affect the object's broken
            // rules.
            List<Csla.Validation.BrokenRule> brokenRules =
                new List<Csla.Validation.BrokenRule>();

            // Copies every rule currently broken on this object. AddBusinessRules here adds none,
            // so the list stays empty unless a derived type registers rules.
            brokenRules.AddRange(BrokenRulesCollection);

            return brokenRules;
        }
        #endregion


        #region Business Rules

        /// <summary>
        /// Registers no validation rules, so the CheckRules calls in the constructor, create and
        /// fetch find nothing to break unless a derived type overrides this.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        #endregion

        #region Customizable Rules
        
        /// <summary>
        /// Set nested static values here.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
            // The title is written to the field directly, without notification, from the display
            // text of the ProductCost report.
            _ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.ProductCost);
            // The Show defaults go through the setters. Values that match the initializers (true)
            // raise nothing, and the ones switched to false raise a change. Of the 37 Show flags,
            // 10 end up on: order number, order date, vendor name, quantity, and the CuH base unit
            // cost, subtotal, partial freight, partial tax, cost and unit cost.
            ShowOrderNumber = true;
            ShowOrderDate = true;
            ShowLocation = false;
            ShowCategoryOrder = false;
            ShowItemNameDescription = false;
            ShowVendorName = true;
            ShowCurrencyId = false;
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
            ShowPoCustom1 = false;
            ShowPoCustom2 = false;
            ShowPoCustom3 = false;
            ShowQuantity = true;
            ShowCuHBaseUnitCost = true;
            ShowCuHSubtotal = true;
            ShowCuHPartialFreight = true;
            ShowCuHPartialTax = true;
            ShowCuHPartialAncillary = false;
            ShowCuHCost = true;
            ShowCuHUnitCost = true;
            ShowCuHCostsReceived = false;
            ShowCuFBaseUnitCost = false;
            ShowCuFSubtotal = false;
            ShowCuFPartialFreight = false;
            ShowCuFPartialTax = false;
            ShowCuFPartialAncillary = false;
            ShowCuFCost = false;
            ShowCuFUnitCost = false;
            ShowCuFCostsReceived = false;
            // GroupBy and SortBy1 start at 1, while SortBy2 and SortBy3 stay null.
            GroupBy = 1;
            SortBy1 = 1;
            // IsAutoSave goes from false to true here and so raises PropertyHasChanged;
            // IsLandscape and ShowFullOptions keep their initial false.
            IsAutoSave = true;
            IsLandscape = false;
            ShowFullOptions = false;
        }
                
        /// <summary>
        /// CSLA uses this value as the object's identity. It is 0 until a saved record's id has
        /// been copied in.
        /// </summary>
        protected override object GetIdValue()
        {
            return _SavedReportSettingsId;
        }
        
        /// <summary>
        /// Show flag pattern for every report column below: PropertyHasChanged is called only when
        /// the value changes. ToXml writes each flag, and each flag maps to one ReportColumns value
        /// in UpdateShownColumns and GetShownColumns.
        /// </summary>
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
        /// Enable flag pattern. It has the same change test and notification as the Show flags, but
        /// it is not written to the XML and the column list methods do not use it.
        /// </summary>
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

        /// <summary>
        /// The CuH group has eight columns: base unit cost, subtotal, partial freight, partial tax,
        /// partial ancillary, cost, unit cost and costs received. Only partial ancillary and costs
        /// received default to off.
        /// </summary>
        public bool ShowCuHBaseUnitCost
        {
            get { return _ShowCuHBaseUnitCost; }
            set
            {
                if (_ShowCuHBaseUnitCost != value)
                {
                    _ShowCuHBaseUnitCost = value;
                    PropertyHasChanged("ShowCuHBaseUnitCost");
                }
            }
        }

        public bool EnableShowCuHBaseUnitCost
        {
            get { return _EnableShowCuHBaseUnitCost; }
            set
            {
                if (_EnableShowCuHBaseUnitCost != value)
                {
                    _EnableShowCuHBaseUnitCost = value;
                    PropertyHasChanged("EnableShowCuHBaseUnitCost");
                }
            }
        }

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

        public bool ShowCuHPartialFreight
        {
            get { return _ShowCuHPartialFreight; }
            set
            {
                if (_ShowCuHPartialFreight != value)
                {
                    _ShowCuHPartialFreight = value;
                    PropertyHasChanged("ShowCuHPartialFreight");
                }
            }
        }

        public bool EnableShowCuHPartialFreight
        {
            get { return _EnableShowCuHPartialFreight; }
            set
            {
                if (_EnableShowCuHPartialFreight != value)
                {
                    _EnableShowCuHPartialFreight = value;
                    PropertyHasChanged("EnableShowCuHPartialFreight");
                }
            }
        }

        public bool ShowCuHPartialTax
        {
            get { return _ShowCuHPartialTax; }
            set
            {
                if (_ShowCuHPartialTax != value)
                {
                    _ShowCuHPartialTax = value;
                    PropertyHasChanged("ShowCuHPartialTax");
                }
            }
        }

        public bool EnableShowCuHPartialTax
        {
            get { return _EnableShowCuHPartialTax; }
            set
            {
                if (_EnableShowCuHPartialTax != value)
                {
                    _EnableShowCuHPartialTax = value;
                    PropertyHasChanged("EnableShowCuHPartialTax");
                }
            }
        }

        public bool ShowCuHPartialAncillary
        {
            get { return _ShowCuHPartialAncillary; }
            set
            {
                if (_ShowCuHPartialAncillary != value)
                {
                    _ShowCuHPartialAncillary = value;
                    PropertyHasChanged("ShowCuHPartialAncillary");
                }
            }
        }

        public bool EnableShowCuHPartialAncillary
        {
            get { return _EnableShowCuHPartialAncillary; }
            set
            {
                if (_EnableShowCuHPartialAncillary != value)
                {
                    _EnableShowCuHPartialAncillary = value;
                    PropertyHasChanged("EnableShowCuHPartialAncillary");
                }
            }
        }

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

        public bool ShowCuHUnitCost
        {
            get { return _ShowCuHUnitCost; }
            set
            {
                if (_ShowCuHUnitCost != value)
                {
                    _ShowCuHUnitCost = value;
                    PropertyHasChanged("ShowCuHUnitCost");
                }
            }
        }

        public bool EnableShowCuHUnitCost
        {
            get { return _EnableShowCuHUnitCost; }
            set
            {
                if (_EnableShowCuHUnitCost != value)
                {
                    _EnableShowCuHUnitCost = value;
                    PropertyHasChanged("EnableShowCuHUnitCost");
                }
            }
        }

        public bool ShowCuHCostsReceived
        {
            get { return _ShowCuHCostsReceived; }
            set
            {
                if (_ShowCuHCostsReceived != value)
                {
                    _ShowCuHCostsReceived = value;
                    PropertyHasChanged("ShowCuHCostsReceived");
                }
            }
        }

        public bool EnableShowCuHCostsReceived
        {
            get { return _EnableShowCuHCostsReceived; }
            set
            {
                if (_EnableShowCuHCostsReceived != value)
                {
                    _EnableShowCuHCostsReceived = value;
                    PropertyHasChanged("EnableShowCuHCostsReceived");
                }
            }
        }

        /// <summary>
        /// The CuF group has the same eight columns as the CuH group, and all of them default to
        /// off.
        /// </summary>
        public bool ShowCuFBaseUnitCost
        {
            get { return _ShowCuFBaseUnitCost; }
            set
            {
                if (_ShowCuFBaseUnitCost != value)
                {
                    _ShowCuFBaseUnitCost = value;
                    PropertyHasChanged("ShowCuFBaseUnitCost");
                }
            }
        }

        public bool EnableShowCuFBaseUnitCost
        {
            get { return _EnableShowCuFBaseUnitCost; }
            set
            {
                if (_EnableShowCuFBaseUnitCost != value)
                {
                    _EnableShowCuFBaseUnitCost = value;
                    PropertyHasChanged("EnableShowCuFBaseUnitCost");
                }
            }
        }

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

        public bool ShowCuFPartialFreight
        {
            get { return _ShowCuFPartialFreight; }
            set
            {
                if (_ShowCuFPartialFreight != value)
                {
                    _ShowCuFPartialFreight = value;
                    PropertyHasChanged("ShowCuFPartialFreight");
                }
            }
        }

        public bool EnableShowCuFPartialFreight
        {
            get { return _EnableShowCuFPartialFreight; }
            set
            {
                if (_EnableShowCuFPartialFreight != value)
                {
                    _EnableShowCuFPartialFreight = value;
                    PropertyHasChanged("EnableShowCuFPartialFreight");
                }
            }
        }

        public bool ShowCuFPartialTax
        {
            get { return _ShowCuFPartialTax; }
            set
            {
                if (_ShowCuFPartialTax != value)
                {
                    _ShowCuFPartialTax = value;
                    PropertyHasChanged("ShowCuFPartialTax");
                }
            }
        }

        public bool EnableShowCuFPartialTax
        {
            get { return _EnableShowCuFPartialTax; }
            set
            {
                if (_EnableShowCuFPartialTax != value)
                {
                    _EnableShowCuFPartialTax = value;
                    PropertyHasChanged("EnableShowCuFPartialTax");
                }
            }
        }

        public bool ShowCuFPartialAncillary
        {
            get { return _ShowCuFPartialAncillary; }
            set
            {
                if (_ShowCuFPartialAncillary != value)
                {
                    _ShowCuFPartialAncillary = value;
                    PropertyHasChanged("ShowCuFPartialAncillary");
                }
            }
        }

        public bool EnableShowCuFPartialAncillary
        {
            get { return _EnableShowCuFPartialAncillary; }
            set
            {
                if (_EnableShowCuFPartialAncillary != value)
                {
                    _EnableShowCuFPartialAncillary = value;
                    PropertyHasChanged("EnableShowCuFPartialAncillary");
                }
            }
        }

        public bool ShowCuFCost
        {
            get { return _ShowCuFCost; }
            set
            {
                if (_ShowCuFCost != value)
                {
                    _ShowCuFCost = value;
                    PropertyHasChanged("ShowCuFCost");
                }
            }
        }

        public bool EnableShowCuFCost
        {
            get { return _EnableShowCuFCost; }
            set
            {
                if (_EnableShowCuFCost != value)
                {
                    _EnableShowCuFCost = value;
                    PropertyHasChanged("EnableShowCuFCost");
                }
            }
        }

        public bool ShowCuFUnitCost
        {
            get { return _ShowCuFUnitCost; }
            set
            {
                if (_ShowCuFUnitCost != value)
                {
                    _ShowCuFUnitCost = value;
                    PropertyHasChanged("ShowCuFUnitCost");
                }
            }
        }

        public bool EnableShowCuFUnitCost
        {
            get { return _EnableShowCuFUnitCost; }
            set
            {
                if (_EnableShowCuFUnitCost != value)
                {
                    _EnableShowCuFUnitCost = value;
                    PropertyHasChanged("EnableShowCuFUnitCost");
                }
            }
        }

        public bool ShowCuFCostsReceived
        {
            get { return _ShowCuFCostsReceived; }
            set
            {
                if (_ShowCuFCostsReceived != value)
                {
                    _ShowCuFCostsReceived = value;
                    PropertyHasChanged("ShowCuFCostsReceived");
                }
            }
        }

        public bool EnableShowCuFCostsReceived
        {
            get { return _EnableShowCuFCostsReceived; }
            set
            {
                if (_EnableShowCuFCostsReceived != value)
                {
                    _EnableShowCuFCostsReceived = value;
                    PropertyHasChanged("EnableShowCuFCostsReceived");
                }
            }
        }

        /// <summary>
        /// Sets all 37 Show flags from a list of ReportColumns values. Duplicates are harmless, and
        /// values that match no column are ignored. Each flag goes through its setter, so only
        /// flags that actually change raise a notification. For example, a list holding only
        /// OrderNumber and Quantity leaves those two on and turns the other 35 off.
        /// </summary>
        public void UpdateShownColumns(List<int> selectedColumns)
        {
            // Each Show flag is set to whether the list contains its value, so any column missing
            // from the list is turned off. An empty list hides every column, and a null list
            // throws.
            ShowOrderNumber = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.OrderNumber);
            ShowOrderDate = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.OrderDate);
            ShowLocation = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.Location);
            ShowCategoryOrder = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CategoryOrder);
            ShowItemNameDescription = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ItemNameDescription);
            ShowVendorName = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.VendorName);
            ShowCurrencyId = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CurrencyId);
            ShowProductCustom1 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom1);
            ShowProductCustom2 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom2);
            ShowProductCustom3 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom3);
            ShowProductCustom4 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom4);
            ShowProductCustom5 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom5);
            ShowProductCustom6 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom6);
            ShowProductCustom7 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom7);
            ShowProductCustom8 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom8);
            ShowProductCustom9 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom9);
            ShowProductCustom10 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.ProductCustom10);
            ShowPoCustom1 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.PoCustom1);
            ShowPoCustom2 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.PoCustom2);
            ShowPoCustom3 = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.PoCustom3);
            ShowQuantity = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.Quantity);
            ShowCuHBaseUnitCost = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuHBaseUnitCost);
            ShowCuHSubtotal = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuHSubtotal);
            ShowCuHPartialFreight = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuHPartialFreight);
            ShowCuHPartialTax = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuHPartialTax);
            ShowCuHPartialAncillary = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuHPartialAncillary); 
            ShowCuHCost = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuHCost);
            ShowCuHUnitCost = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuHUnitCost);
            ShowCuHCostsReceived = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuHCostsReceived); 
            ShowCuFBaseUnitCost = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuFBaseUnitCost);
            ShowCuFSubtotal = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuFSubtotal);
            ShowCuFPartialFreight = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuFPartialFreight);
            ShowCuFPartialTax = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuFPartialTax);
            ShowCuFPartialAncillary = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuFPartialAncillary);
            ShowCuFCost = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuFCost);
            ShowCuFUnitCost = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuFUnitCost);
            ShowCuFCostsReceived = selectedColumns.Contains((int)GenReportProductCostInfo.ReportColumns.CuFCostsReceived);
        }

        /// <summary>
        /// Inverse of UpdateShownColumns: returns a new list with the value of every column whose
        /// Show flag is on, in a fixed order from order number to CuF costs received, whatever
        /// order the flags were set in. With the constructor defaults it holds 10 values, starting
        /// with OrderNumber, OrderDate, VendorName and Quantity. With every flag off it is empty,
        /// and passing the result back to UpdateShownColumns leaves all flags as they were.
        /// </summary>
        public List<int> GetShownColumns()
        {
            List<int> returnList = new List<int>();
            if (ShowOrderNumber) returnList.Add((int)GenReportProductCostInfo.ReportColumns.OrderNumber);
            if (ShowOrderDate) returnList.Add((int)GenReportProductCostInfo.ReportColumns.OrderDate);
            if (ShowLocation) returnList.Add((int)GenReportProductCostInfo.ReportColumns.Location);
            if (ShowCategoryOrder) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CategoryOrder);
            if (ShowItemNameDescription) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ItemNameDescription);
            if (ShowVendorName) returnList.Add((int)GenReportProductCostInfo.ReportColumns.VendorName);
            if (ShowCurrencyId) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CurrencyId);
            if (ShowProductCustom1) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom1);
            if (ShowProductCustom2) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom2);
            if (ShowProductCustom3) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom3);
            if (ShowProductCustom4) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom4);
            if (ShowProductCustom5) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom5);
            if (ShowProductCustom6) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom6);
            if (ShowProductCustom7) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom7);
            if (ShowProductCustom8) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom8);
            if (ShowProductCustom9) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom9);
            if (ShowProductCustom10) returnList.Add((int)GenReportProductCostInfo.ReportColumns.ProductCustom10);
            if (ShowPoCustom1) returnList.Add((int)GenReportProductCostInfo.ReportColumns.PoCustom1);
            if (ShowPoCustom2) returnList.Add((int)GenReportProductCostInfo.ReportColumns.PoCustom2);
            if (ShowPoCustom3) returnList.Add((int)GenReportProductCostInfo.ReportColumns.PoCustom3);
            if (ShowQuantity) returnList.Add((int)GenReportProductCostInfo.ReportColumns.Quantity);
            if (ShowCuHBaseUnitCost) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuHBaseUnitCost);
            if (ShowCuHSubtotal) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuHSubtotal);
            if (ShowCuHPartialFreight) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuHPartialFreight);
            if (ShowCuHPartialTax) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuHPartialTax);
            if (ShowCuHPartialAncillary) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuHPartialAncillary); 
            if (ShowCuHCost) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuHCost);
            if (ShowCuHUnitCost) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuHUnitCost);
            if (ShowCuHCostsReceived) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuHCostsReceived); 
            if (ShowCuFBaseUnitCost) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuFBaseUnitCost);
            if (ShowCuFSubtotal) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuFSubtotal);
            if (ShowCuFPartialFreight) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuFPartialFreight);
            if (ShowCuFPartialTax) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuFPartialTax);
            if (ShowCuFPartialAncillary) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuFPartialAncillary);
            if (ShowCuFCost) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuFCost);
            if (ShowCuFUnitCost) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuFUnitCost);
            if (ShowCuFCostsReceived) returnList.Add((int)GenReportProductCostInfo.ReportColumns.CuFCostsReceived);

            return returnList;
        }



        /// <summary>
        /// Shared parser that turns a SqlException into the exception thrown from the data portal
        /// methods; a derived type can override this to supply another parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal makes the CSLA data portal run this method on the client, without a server
        /// trip, when a new object is created.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // The defaults from SetStaticDefaultValues are already in place from the constructor.
            // This hook runs after them, so any values it sets win.
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Empty hook for derived types, called only from DataPortal_Create.
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }

        /// <summary>
        /// Fetch wrapper that translates failures. A ServerReturnedException passes through
        /// unchanged, a SqlException is converted by the SQL error parser with this object passed
        /// in, and anything else becomes a ServerReturnedException carrying the original message.
        /// Rules are checked only after a successful fetch.
        /// </summary>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                {
                    //Never neeeds to double - wrap within the server
                    throw;
                }

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex 
                        as SqlException,this);
                }
                // The original exception is kept as the inner exception, so its type and stack
                // trace stay available.
                throw new ServerReturnedException(ex.Message, ex);
            }

            //Called to run the rules and populate with any rule errors
            //Executed from the server when new object
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Uses the record carried in the criteria when there is one, which avoids a second read,
        /// and otherwise loads the record by id.
        /// </summary>
        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            SavedReportSettings s = criteria.SavedReport;
            if (s == null)
            {
                // Loads by Criteria.Id; a criteria built from a null record arrives here with Id
                // 0.
                s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
            }
            // Throws OperationException if the record belongs to another report type, and
            // DataPortal_Fetch then handles it like any other failure.
            UpdateFromSavedReportSettings(s);
        }
        
        /// <summary>
        /// The insert runs inside a TransactionScope, so the record save joins one transaction.
        /// Failures are translated the same way as in DataPortal_Fetch.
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
                if (ex is ServerReturnedException)
                {
                    //Never neeeds to double - wrap within the server
                    throw;
                }

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex 
                        as SqlException,this);
                }
                throw new ServerReturnedException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Creates a new record from the current state, saves it, and copies its metadata back.
        /// CSLA's Save returns the saved object, so s is replaced with it before the copy. That
        /// makes _SavedReportSettingsId point at the inserted record for later updates and deletes.
        /// </summary>
        protected virtual void DataPortal_InsertBody()
        { 
            SavedReportSettings s = GetReportSettings();
            s = s.Save();
            UpdateMetadataFromSavedReportSettings(s);
        }
        
        
        /// <summary>
        /// The update also runs in a TransactionScope. Unlike fetch, insert and delete, it also
        /// lets a DataPortalException pass through unwrapped.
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
                if (ex is ServerReturnedException || ex is DataPortalException)
                {
                    //Never neeeds to double - wrap within the server
                    throw;
                }

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex 
                        as SqlException,this);
                }
                throw new ServerReturnedException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Reloads the existing record by the stored id, overwrites it from the current state,
        /// saves it, and copies the metadata of s back into the fields.
        /// </summary>
        protected virtual void DataPortal_UpdateBody()
        {
            // The manager is created before the load and save and is disposed when the block ends,
            // whether they succeed or throw.
            using (ConnectionManager manager = ConnectionManager.GetManager())
            {
                // Loads the stored record by the id copied in by the last fetch, insert or update.
                SavedReportSettings s
                    = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
                UpdateReportSettings(s);
                s.Save();
                UpdateMetadataFromSavedReportSettings(s);
            }
        }


        /// <summary>
        /// Builds an id criteria from the current key and runs the same path as a delete by
        /// criteria, so both use the same error translation.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(new Criteria(_SavedReportSettingsId));
        }
        
        /// <summary>
        /// Delete by criteria inside a TransactionScope, with the same exception translation as
        /// fetch and insert.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                {
                    //Never neeeds to double - wrap within the server
                    throw;
                }

                if (ex is SqlException)
                {
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex 
                        as SqlException,this);
                }
                throw new ServerReturnedException(ex.Message, ex);
            }
        }


        protected virtual void DataPortal_DeleteBody(
            Criteria criteria)
        { 
            // Only Criteria.Id is used here; the record itself is removed through
            // SavedReportSettings.
            SavedReportSettings.DeleteSavedReportSettings(criteria.Id);
        }


        #endregion


    }
}
